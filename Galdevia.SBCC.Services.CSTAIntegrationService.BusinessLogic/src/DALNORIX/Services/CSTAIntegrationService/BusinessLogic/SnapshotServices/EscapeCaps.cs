namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class EscapeCaps {
        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool swFunctionSupportsSendingField;

        private bool swFunctionSupportsSendingFieldSpecified;

        private bool swFunctionSupportsReceivingField;

        private bool swFunctionSupportsReceivingFieldSpecified;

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

        public bool swFunctionSupportsSending {
            get {
                return this.swFunctionSupportsSendingField;
            }
            set {
                this.swFunctionSupportsSendingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swFunctionSupportsSendingSpecified {
            get {
                return this.swFunctionSupportsSendingFieldSpecified;
            }
            set {
                this.swFunctionSupportsSendingFieldSpecified = value;
            }
        }

        public bool swFunctionSupportsReceiving {
            get {
                return this.swFunctionSupportsReceivingField;
            }
            set {
                this.swFunctionSupportsReceivingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swFunctionSupportsReceivingSpecified {
            get {
                return this.swFunctionSupportsReceivingFieldSpecified;
            }
            set {
                this.swFunctionSupportsReceivingFieldSpecified = value;
            }
        }
    }
}
