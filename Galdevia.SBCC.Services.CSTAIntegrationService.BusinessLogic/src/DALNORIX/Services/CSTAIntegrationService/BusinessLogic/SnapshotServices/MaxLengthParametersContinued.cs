namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class MaxLengthParametersContinued {
        private long monitorCrossRefIDField;

        private long callQualifyingDataField;

        private long subDomainCallLinkageDataField;

        private long subDomainThreadIDField;

        private long ioDataField;

        private long messageInfoField;

        public long monitorCrossRefID {
            get {
                return this.monitorCrossRefIDField;
            }
            set {
                this.monitorCrossRefIDField = value;
            }
        }

        public long callQualifyingData {
            get {
                return this.callQualifyingDataField;
            }
            set {
                this.callQualifyingDataField = value;
            }
        }

        public long subDomainCallLinkageData {
            get {
                return this.subDomainCallLinkageDataField;
            }
            set {
                this.subDomainCallLinkageDataField = value;
            }
        }

        public long subDomainThreadID {
            get {
                return this.subDomainThreadIDField;
            }
            set {
                this.subDomainThreadIDField = value;
            }
        }

        public long ioData {
            get {
                return this.ioDataField;
            }
            set {
                this.ioDataField = value;
            }
        }

        public long messageInfo {
            get {
                return this.messageInfoField;
            }
            set {
                this.messageInfoField = value;
            }
        }
    }
}
