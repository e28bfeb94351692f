namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MessageWaitingCaps {
    
        private bool deviceForMsgField;
    
        private bool deviceForMsgFieldSpecified;
    
        private bool privateDataField;
    
        private bool privateDataFieldSpecified;
    
        public bool deviceForMsg {
            get {
                return this.deviceForMsgField;
            }
            set {
                this.deviceForMsgField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceForMsgSpecified {
            get {
                return this.deviceForMsgFieldSpecified;
            }
            set {
                this.deviceForMsgFieldSpecified = value;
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
