namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MaxLengthParameters {
        private long accountInfoField;

        private long authCodeField;

        private long agentIDField;

        private long agentPasswordField;

        private long callIDInConnectionIDField;

        private long correlatorDataField;

        private long privateDataField;

        private long deviceIdentifiersField;

        private long userDataField;

        private long buttonLabelField;

        private long lampLabelField;

        private short charactersToSendField;

        public long accountInfo {
            get {
                return this.accountInfoField;
            }
            set {
                this.accountInfoField = value;
            }
        }

        public long authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }

        public long agentID {
            get {
                return this.agentIDField;
            }
            set {
                this.agentIDField = value;
            }
        }

        public long agentPassword {
            get {
                return this.agentPasswordField;
            }
            set {
                this.agentPasswordField = value;
            }
        }

        public long callIDInConnectionID {
            get {
                return this.callIDInConnectionIDField;
            }
            set {
                this.callIDInConnectionIDField = value;
            }
        }

        public long correlatorData {
            get {
                return this.correlatorDataField;
            }
            set {
                this.correlatorDataField = value;
            }
        }

        public long privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }

        public long deviceIdentifiers {
            get {
                return this.deviceIdentifiersField;
            }
            set {
                this.deviceIdentifiersField = value;
            }
        }

        public long userData {
            get {
                return this.userDataField;
            }
            set {
                this.userDataField = value;
            }
        }

        public long buttonLabel {
            get {
                return this.buttonLabelField;
            }
            set {
                this.buttonLabelField = value;
            }
        }

        public long lampLabel {
            get {
                return this.lampLabelField;
            }
            set {
                this.lampLabelField = value;
            }
        }

        public short charactersToSend {
            get {
                return this.charactersToSendField;
            }
            set {
                this.charactersToSendField = value;
            }
        }
    }
}
