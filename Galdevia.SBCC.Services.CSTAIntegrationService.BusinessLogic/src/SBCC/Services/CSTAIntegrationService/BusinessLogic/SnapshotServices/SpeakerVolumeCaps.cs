namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SpeakerVolumeCaps {
    
        private bool speakerVolumeAbsField;
    
        private bool speakerVolumeAbsFieldSpecified;
    
        private bool speakerVolumeIncField;
    
        private bool speakerVolumeIncFieldSpecified;
    
        private bool privateDataField;
    
        private bool privateDataFieldSpecified;
    
        public bool speakerVolumeAbs {
            get {
                return this.speakerVolumeAbsField;
            }
            set {
                this.speakerVolumeAbsField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeAbsSpecified {
            get {
                return this.speakerVolumeAbsFieldSpecified;
            }
            set {
                this.speakerVolumeAbsFieldSpecified = value;
            }
        }
    
        public bool speakerVolumeInc {
            get {
                return this.speakerVolumeIncField;
            }
            set {
                this.speakerVolumeIncField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool speakerVolumeIncSpecified {
            get {
                return this.speakerVolumeIncFieldSpecified;
            }
            set {
                this.speakerVolumeIncFieldSpecified = value;
            }
        }
    
        public bool privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified {
            get {
                return this.privateDataFieldSpecified;
            }
            set {
                this.privateDataFieldSpecified = value;
            }
        }
    }
}
