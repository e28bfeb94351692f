namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallLinkageOptions {
        private bool callLinkageFeatureSupportedField;

        private bool callLinkageFeatureSupportedFieldSpecified;

        private bool threadLinkageFeatureSupportedField;

        private bool threadLinkageFeatureSupportedFieldSpecified;

        public bool callLinkageFeatureSupported {
            get {
                return this.callLinkageFeatureSupportedField;
            }
            set {
                this.callLinkageFeatureSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLinkageFeatureSupportedSpecified {
            get {
                return this.callLinkageFeatureSupportedFieldSpecified;
            }
            set {
                this.callLinkageFeatureSupportedFieldSpecified = value;
            }
        }

        public bool threadLinkageFeatureSupported {
            get {
                return this.threadLinkageFeatureSupportedField;
            }
            set {
                this.threadLinkageFeatureSupportedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool threadLinkageFeatureSupportedSpecified {
            get {
                return this.threadLinkageFeatureSupportedFieldSpecified;
            }
            set {
                this.threadLinkageFeatureSupportedFieldSpecified = value;
            }
        }
    }
}
