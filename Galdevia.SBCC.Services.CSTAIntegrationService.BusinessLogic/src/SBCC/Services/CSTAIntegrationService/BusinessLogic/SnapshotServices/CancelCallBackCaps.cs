namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CancelCallBackCaps {
    
        private bool privateDataField;
    
        private bool privateDataFieldSpecified;
    
        private bool privateDataInAckField;
    
        private bool privateDataInAckFieldSpecified;
    
        private bool ackModelMultiStepField;
    
        private bool ackModelMultiStepFieldSpecified;
    
        private bool supportsClearingField;
    
        private bool supportsClearingFieldSpecified;
    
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
    
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    
        public bool ackModelMultiStep {
            get {
                return this.ackModelMultiStepField;
            }
            set {
                this.ackModelMultiStepField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ackModelMultiStepSpecified {
            get {
                return this.ackModelMultiStepFieldSpecified;
            }
            set {
                this.ackModelMultiStepFieldSpecified = value;
            }
        }
    
        public bool supportsClearing {
            get {
                return this.supportsClearingField;
            }
            set {
                this.supportsClearingField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supportsClearingSpecified {
            get {
                return this.supportsClearingFieldSpecified;
            }
            set {
                this.supportsClearingFieldSpecified = value;
            }
        }
    }
}
