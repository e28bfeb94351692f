namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class GetAgentStateCaps {
    
        private bool acdGroupField;
    
        private bool acdGroupFieldSpecified;
    
        private bool privateDataField;
    
        private bool privateDataFieldSpecified;
    
        private bool agentStateListAgentIDInAckField;
    
        private bool agentStateListAgentIDInAckFieldSpecified;
    
        private bool agentGroupInAckField;
    
        private bool agentGroupInAckFieldSpecified;
    
        private bool pendingAgentStateInAckField;
    
        private bool pendingAgentStateInAckFieldSpecified;
    
        private bool agentStateConditionForcedPauseInAckField;
    
        private bool agentStateConditionForcedPauseInAckFieldSpecified;
    
        private bool agentStateConditionPauseInAckField;
    
        private bool agentStateConditionPauseInAckFieldSpecified;
    
        private bool privateDataInAckField;
    
        private bool privateDataInAckFieldSpecified;
    
        public bool acdGroup {
            get {
                return this.acdGroupField;
            }
            set {
                this.acdGroupField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdGroupSpecified {
            get {
                return this.acdGroupFieldSpecified;
            }
            set {
                this.acdGroupFieldSpecified = value;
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
    
        public bool agentStateListAgentIDInAck {
            get {
                return this.agentStateListAgentIDInAckField;
            }
            set {
                this.agentStateListAgentIDInAckField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateListAgentIDInAckSpecified {
            get {
                return this.agentStateListAgentIDInAckFieldSpecified;
            }
            set {
                this.agentStateListAgentIDInAckFieldSpecified = value;
            }
        }
    
        public bool agentGroupInAck {
            get {
                return this.agentGroupInAckField;
            }
            set {
                this.agentGroupInAckField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentGroupInAckSpecified {
            get {
                return this.agentGroupInAckFieldSpecified;
            }
            set {
                this.agentGroupInAckFieldSpecified = value;
            }
        }
    
        public bool pendingAgentStateInAck {
            get {
                return this.pendingAgentStateInAckField;
            }
            set {
                this.pendingAgentStateInAckField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateInAckSpecified {
            get {
                return this.pendingAgentStateInAckFieldSpecified;
            }
            set {
                this.pendingAgentStateInAckFieldSpecified = value;
            }
        }
    
        public bool agentStateConditionForcedPauseInAck {
            get {
                return this.agentStateConditionForcedPauseInAckField;
            }
            set {
                this.agentStateConditionForcedPauseInAckField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateConditionForcedPauseInAckSpecified {
            get {
                return this.agentStateConditionForcedPauseInAckFieldSpecified;
            }
            set {
                this.agentStateConditionForcedPauseInAckFieldSpecified = value;
            }
        }
    
        public bool agentStateConditionPauseInAck {
            get {
                return this.agentStateConditionPauseInAckField;
            }
            set {
                this.agentStateConditionPauseInAckField = value;
            }
        }
    
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentStateConditionPauseInAckSpecified {
            get {
                return this.agentStateConditionPauseInAckFieldSpecified;
            }
            set {
                this.agentStateConditionPauseInAckFieldSpecified = value;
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
