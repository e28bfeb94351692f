namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class StartCDRTransmissionCaps {
        private bool transferModeTransferAtEndOfCallField;

        private bool transferModeTransferAtEndOfCallFieldSpecified;

        private bool transferModeTransferOnRequestField;

        private bool transferModeTransferOnRequestFieldSpecified;

        private bool transferModeTransferOnThresholdReachedField;

        private bool transferModeTransferOnThresholdReachedFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        public bool transferModeTransferAtEndOfCall {
            get {
                return this.transferModeTransferAtEndOfCallField;
            }
            set {
                this.transferModeTransferAtEndOfCallField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferModeTransferAtEndOfCallSpecified {
            get {
                return this.transferModeTransferAtEndOfCallFieldSpecified;
            }
            set {
                this.transferModeTransferAtEndOfCallFieldSpecified = value;
            }
        }

        public bool transferModeTransferOnRequest {
            get {
                return this.transferModeTransferOnRequestField;
            }
            set {
                this.transferModeTransferOnRequestField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferModeTransferOnRequestSpecified {
            get {
                return this.transferModeTransferOnRequestFieldSpecified;
            }
            set {
                this.transferModeTransferOnRequestFieldSpecified = value;
            }
        }

        public bool transferModeTransferOnThresholdReached {
            get {
                return this.transferModeTransferOnThresholdReachedField;
            }
            set {
                this.transferModeTransferOnThresholdReachedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transferModeTransferOnThresholdReachedSpecified {
            get {
                return this.transferModeTransferOnThresholdReachedFieldSpecified;
            }
            set {
                this.transferModeTransferOnThresholdReachedFieldSpecified = value;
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
    }
}
