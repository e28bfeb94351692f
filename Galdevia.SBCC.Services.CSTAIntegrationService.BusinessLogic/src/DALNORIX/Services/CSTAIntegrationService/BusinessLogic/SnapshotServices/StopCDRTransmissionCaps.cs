namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class StopCDRTransmissionCaps {
        private bool cdrTermReasonEndOfDataField;

        private bool cdrTermReasonEndOfDataFieldSpecified;

        private bool cdrTermReasonErrorField;

        private bool cdrTermReasonErrorFieldSpecified;

        private bool cdrTermReasonThresholdReachedField;

        private bool cdrTermReasonThresholdReachedFieldSpecified;

        private bool cdrTermReasonOtherField;

        private bool cdrTermReasonOtherFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool privateDataInAckField;

        private bool privateDataInAckFieldSpecified;

        private bool swFunctionSupportsSendingField;

        private bool swFunctionSupportsSendingFieldSpecified;

        private bool swFunctionSupportsReceivingField;

        private bool swFunctionSupportsReceivingFieldSpecified;

        public bool cdrTermReasonEndOfData {
            get {
                return this.cdrTermReasonEndOfDataField;
            }
            set {
                this.cdrTermReasonEndOfDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonEndOfDataSpecified {
            get {
                return this.cdrTermReasonEndOfDataFieldSpecified;
            }
            set {
                this.cdrTermReasonEndOfDataFieldSpecified = value;
            }
        }

        public bool cdrTermReasonError {
            get {
                return this.cdrTermReasonErrorField;
            }
            set {
                this.cdrTermReasonErrorField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonErrorSpecified {
            get {
                return this.cdrTermReasonErrorFieldSpecified;
            }
            set {
                this.cdrTermReasonErrorFieldSpecified = value;
            }
        }

        public bool cdrTermReasonThresholdReached {
            get {
                return this.cdrTermReasonThresholdReachedField;
            }
            set {
                this.cdrTermReasonThresholdReachedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonThresholdReachedSpecified {
            get {
                return this.cdrTermReasonThresholdReachedFieldSpecified;
            }
            set {
                this.cdrTermReasonThresholdReachedFieldSpecified = value;
            }
        }

        public bool cdrTermReasonOther {
            get {
                return this.cdrTermReasonOtherField;
            }
            set {
                this.cdrTermReasonOtherField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cdrTermReasonOtherSpecified {
            get {
                return this.cdrTermReasonOtherFieldSpecified;
            }
            set {
                this.cdrTermReasonOtherFieldSpecified = value;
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
