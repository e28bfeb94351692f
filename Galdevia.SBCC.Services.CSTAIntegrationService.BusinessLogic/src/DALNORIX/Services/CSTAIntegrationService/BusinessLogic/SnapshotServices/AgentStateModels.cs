namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentStateModels {
        private bool multiStateField;

        private bool multiStateFieldSpecified;

        private bool multiStateSemiIndependentLinkedField;

        private bool multiStateSemiIndependentLinkedFieldSpecified;

        private bool agentOrientedField;

        private bool agentOrientedFieldSpecified;

        public bool multiState {
            get {
                return this.multiStateField;
            }
            set {
                this.multiStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multiStateSpecified {
            get {
                return this.multiStateFieldSpecified;
            }
            set {
                this.multiStateFieldSpecified = value;
            }
        }

        public bool multiStateSemiIndependentLinked {
            get {
                return this.multiStateSemiIndependentLinkedField;
            }
            set {
                this.multiStateSemiIndependentLinkedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool multiStateSemiIndependentLinkedSpecified {
            get {
                return this.multiStateSemiIndependentLinkedFieldSpecified;
            }
            set {
                this.multiStateSemiIndependentLinkedFieldSpecified = value;
            }
        }

        public bool agentOriented {
            get {
                return this.agentOrientedField;
            }
            set {
                this.agentOrientedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentOrientedSpecified {
            get {
                return this.agentOrientedFieldSpecified;
            }
            set {
                this.agentOrientedFieldSpecified = value;
            }
        }
    }
}
