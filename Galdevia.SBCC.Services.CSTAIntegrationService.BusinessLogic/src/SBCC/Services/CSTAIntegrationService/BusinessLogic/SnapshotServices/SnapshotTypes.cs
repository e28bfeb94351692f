using System;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentLoggedOnCaps
    {

        private bool agentIDField;

        private bool agentIDFieldSpecified;

        private bool acdGroupField;

        private bool acdGroupFieldSpecified;

        private bool agentPasswordField;

        private bool agentPasswordFieldSpecified;

        private bool causeField;

        private bool causeFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool agentID
        {
            get
            {
                return this.agentIDField;
            }
            set
            {
                this.agentIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentIDSpecified
        {
            get
            {
                return this.agentIDFieldSpecified;
            }
            set
            {
                this.agentIDFieldSpecified = value;
            }
        }

        public bool acdGroup
        {
            get
            {
                return this.acdGroupField;
            }
            set
            {
                this.acdGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdGroupSpecified
        {
            get
            {
                return this.acdGroupFieldSpecified;
            }
            set
            {
                this.acdGroupFieldSpecified = value;
            }
        }

        public bool agentPassword
        {
            get
            {
                return this.agentPasswordField;
            }
            set
            {
                this.agentPasswordField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentPasswordSpecified
        {
            get
            {
                return this.agentPasswordFieldSpecified;
            }
            set
            {
                this.agentPasswordFieldSpecified = value;
            }
        }

        public bool cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified
        {
            get
            {
                return this.causeFieldSpecified;
            }
            set
            {
                this.causeFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentNotReadyCaps
    {

        private bool agentIDField;

        private bool agentIDFieldSpecified;

        private bool acdGroupField;

        private bool acdGroupFieldSpecified;

        private bool causeField;

        private bool causeFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool agentID
        {
            get
            {
                return this.agentIDField;
            }
            set
            {
                this.agentIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentIDSpecified
        {
            get
            {
                return this.agentIDFieldSpecified;
            }
            set
            {
                this.agentIDFieldSpecified = value;
            }
        }

        public bool acdGroup
        {
            get
            {
                return this.acdGroupField;
            }
            set
            {
                this.acdGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdGroupSpecified
        {
            get
            {
                return this.acdGroupFieldSpecified;
            }
            set
            {
                this.acdGroupFieldSpecified = value;
            }
        }

        public bool cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified
        {
            get
            {
                return this.causeFieldSpecified;
            }
            set
            {
                this.causeFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentReadyCaps
    {

        private bool agentIDField;

        private bool agentIDFieldSpecified;

        private bool acdGroupField;

        private bool acdGroupFieldSpecified;

        private bool causeField;

        private bool causeFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool agentID
        {
            get
            {
                return this.agentIDField;
            }
            set
            {
                this.agentIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentIDSpecified
        {
            get
            {
                return this.agentIDFieldSpecified;
            }
            set
            {
                this.agentIDFieldSpecified = value;
            }
        }

        public bool acdGroup
        {
            get
            {
                return this.acdGroupField;
            }
            set
            {
                this.acdGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdGroupSpecified
        {
            get
            {
                return this.acdGroupFieldSpecified;
            }
            set
            {
                this.acdGroupFieldSpecified = value;
            }
        }

        public bool cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified
        {
            get
            {
                return this.causeFieldSpecified;
            }
            set
            {
                this.causeFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentWorkingAfterCallCaps
    {

        private bool agentIDField;

        private bool agentIDFieldSpecified;

        private bool acdGroupField;

        private bool acdGroupFieldSpecified;

        private bool pendingAgentStateNotReadyField;

        private bool pendingAgentStateNotReadyFieldSpecified;

        private bool pendingAgentStateReadyField;

        private bool pendingAgentStateReadyFieldSpecified;

        private bool pendingAgentStateNullField;

        private bool pendingAgentStateNullFieldSpecified;

        private bool causeField;

        private bool causeFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool agentID
        {
            get
            {
                return this.agentIDField;
            }
            set
            {
                this.agentIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentIDSpecified
        {
            get
            {
                return this.agentIDFieldSpecified;
            }
            set
            {
                this.agentIDFieldSpecified = value;
            }
        }

        public bool acdGroup
        {
            get
            {
                return this.acdGroupField;
            }
            set
            {
                this.acdGroupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdGroupSpecified
        {
            get
            {
                return this.acdGroupFieldSpecified;
            }
            set
            {
                this.acdGroupFieldSpecified = value;
            }
        }

        public bool pendingAgentStateNotReady
        {
            get
            {
                return this.pendingAgentStateNotReadyField;
            }
            set
            {
                this.pendingAgentStateNotReadyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateNotReadySpecified
        {
            get
            {
                return this.pendingAgentStateNotReadyFieldSpecified;
            }
            set
            {
                this.pendingAgentStateNotReadyFieldSpecified = value;
            }
        }

        public bool pendingAgentStateReady
        {
            get
            {
                return this.pendingAgentStateReadyField;
            }
            set
            {
                this.pendingAgentStateReadyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateReadySpecified
        {
            get
            {
                return this.pendingAgentStateReadyFieldSpecified;
            }
            set
            {
                this.pendingAgentStateReadyFieldSpecified = value;
            }
        }

        public bool pendingAgentStateNull
        {
            get
            {
                return this.pendingAgentStateNullField;
            }
            set
            {
                this.pendingAgentStateNullField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateNullSpecified
        {
            get
            {
                return this.pendingAgentStateNullFieldSpecified;
            }
            set
            {
                this.pendingAgentStateNullFieldSpecified = value;
            }
        }

        public bool cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified
        {
            get
            {
                return this.causeFieldSpecified;
            }
            set
            {
                this.causeFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AutoAnswerCaps
    {

        private bool numberOfRingsField;

        private bool numberOfRingsFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool numberOfRings
        {
            get
            {
                return this.numberOfRingsField;
            }
            set
            {
                this.numberOfRingsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfRingsSpecified
        {
            get
            {
                return this.numberOfRingsFieldSpecified;
            }
            set
            {
                this.numberOfRingsFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AutoWorkModeCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallBackEventCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallBackMessageEventCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallerIDStatusCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DoNotDisturbCaps
    {

        private bool callOriginationParameterField;

        private bool callOriginationParameterFieldSpecified;

        private bool callOriginationInternalField;

        private bool callOriginationInternalFieldSpecified;

        private bool callOriginationExternalField;

        private bool callOriginationExternalFieldSpecified;

        private bool callingDeviceListField;

        private bool callingDeviceListFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool callOriginationParameter
        {
            get
            {
                return this.callOriginationParameterField;
            }
            set
            {
                this.callOriginationParameterField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginationParameterSpecified
        {
            get
            {
                return this.callOriginationParameterFieldSpecified;
            }
            set
            {
                this.callOriginationParameterFieldSpecified = value;
            }
        }

        public bool callOriginationInternal
        {
            get
            {
                return this.callOriginationInternalField;
            }
            set
            {
                this.callOriginationInternalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginationInternalSpecified
        {
            get
            {
                return this.callOriginationInternalFieldSpecified;
            }
            set
            {
                this.callOriginationInternalFieldSpecified = value;
            }
        }

        public bool callOriginationExternal
        {
            get
            {
                return this.callOriginationExternalField;
            }
            set
            {
                this.callOriginationExternalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callOriginationExternalSpecified
        {
            get
            {
                return this.callOriginationExternalFieldSpecified;
            }
            set
            {
                this.callOriginationExternalFieldSpecified = value;
            }
        }

        public bool callingDeviceList
        {
            get
            {
                return this.callingDeviceListField;
            }
            set
            {
                this.callingDeviceListField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callingDeviceListSpecified
        {
            get
            {
                return this.callingDeviceListFieldSpecified;
            }
            set
            {
                this.callingDeviceListFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ForwardingCaps
    {

        private bool forwardingTypeBusyField;

        private bool forwardingTypeBusyFieldSpecified;

        private bool forwardingTypeBusyIntField;

        private bool forwardingTypeBusyIntFieldSpecified;

        private bool forwardingTypeBusyExtField;

        private bool forwardingTypeBusyExtFieldSpecified;

        private bool forwardingTypeDNDField;

        private bool forwardingTypeDNDFieldSpecified;

        private bool forwardingTypeDNDIntField;

        private bool forwardingTypeDNDIntFieldSpecified;

        private bool forwardingTypeDNDExtField;

        private bool forwardingTypeDNDExtFieldSpecified;

        private bool forwardingTypeNoAnsField;

        private bool forwardingTypeNoAnsFieldSpecified;

        private bool forwardingTypeNoAnsIntField;

        private bool forwardingTypeNoAnsIntFieldSpecified;

        private bool forwardingTypeNoAnsExtField;

        private bool forwardingTypeNoAnsExtFieldSpecified;

        private bool forwardingTypeImmediateField;

        private bool forwardingTypeImmediateFieldSpecified;

        private bool forwardingTypeImmIntField;

        private bool forwardingTypeImmIntFieldSpecified;

        private bool forwardingTypeImmExtField;

        private bool forwardingTypeImmExtFieldSpecified;

        private bool forwardToField;

        private bool forwardToFieldSpecified;

        private bool forwardDefaultTypeAndDNField;

        private bool forwardDefaultTypeAndDNFieldSpecified;

        private bool forwardDefaultTypeField;

        private bool forwardDefaultTypeFieldSpecified;

        private bool forwardDefaultDNField;

        private bool forwardDefaultDNFieldSpecified;

        private bool ringCountField;

        private bool ringCountFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        private bool ringDurationField;

        private bool ringDurationFieldSpecified;

        public bool forwardingTypeBusy
        {
            get
            {
                return this.forwardingTypeBusyField;
            }
            set
            {
                this.forwardingTypeBusyField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeBusySpecified
        {
            get
            {
                return this.forwardingTypeBusyFieldSpecified;
            }
            set
            {
                this.forwardingTypeBusyFieldSpecified = value;
            }
        }

        public bool forwardingTypeBusyInt
        {
            get
            {
                return this.forwardingTypeBusyIntField;
            }
            set
            {
                this.forwardingTypeBusyIntField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeBusyIntSpecified
        {
            get
            {
                return this.forwardingTypeBusyIntFieldSpecified;
            }
            set
            {
                this.forwardingTypeBusyIntFieldSpecified = value;
            }
        }

        public bool forwardingTypeBusyExt
        {
            get
            {
                return this.forwardingTypeBusyExtField;
            }
            set
            {
                this.forwardingTypeBusyExtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeBusyExtSpecified
        {
            get
            {
                return this.forwardingTypeBusyExtFieldSpecified;
            }
            set
            {
                this.forwardingTypeBusyExtFieldSpecified = value;
            }
        }

        public bool forwardingTypeDND
        {
            get
            {
                return this.forwardingTypeDNDField;
            }
            set
            {
                this.forwardingTypeDNDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeDNDSpecified
        {
            get
            {
                return this.forwardingTypeDNDFieldSpecified;
            }
            set
            {
                this.forwardingTypeDNDFieldSpecified = value;
            }
        }

        public bool forwardingTypeDNDInt
        {
            get
            {
                return this.forwardingTypeDNDIntField;
            }
            set
            {
                this.forwardingTypeDNDIntField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeDNDIntSpecified
        {
            get
            {
                return this.forwardingTypeDNDIntFieldSpecified;
            }
            set
            {
                this.forwardingTypeDNDIntFieldSpecified = value;
            }
        }

        public bool forwardingTypeDNDExt
        {
            get
            {
                return this.forwardingTypeDNDExtField;
            }
            set
            {
                this.forwardingTypeDNDExtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeDNDExtSpecified
        {
            get
            {
                return this.forwardingTypeDNDExtFieldSpecified;
            }
            set
            {
                this.forwardingTypeDNDExtFieldSpecified = value;
            }
        }

        public bool forwardingTypeNoAns
        {
            get
            {
                return this.forwardingTypeNoAnsField;
            }
            set
            {
                this.forwardingTypeNoAnsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeNoAnsSpecified
        {
            get
            {
                return this.forwardingTypeNoAnsFieldSpecified;
            }
            set
            {
                this.forwardingTypeNoAnsFieldSpecified = value;
            }
        }

        public bool forwardingTypeNoAnsInt
        {
            get
            {
                return this.forwardingTypeNoAnsIntField;
            }
            set
            {
                this.forwardingTypeNoAnsIntField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeNoAnsIntSpecified
        {
            get
            {
                return this.forwardingTypeNoAnsIntFieldSpecified;
            }
            set
            {
                this.forwardingTypeNoAnsIntFieldSpecified = value;
            }
        }

        public bool forwardingTypeNoAnsExt
        {
            get
            {
                return this.forwardingTypeNoAnsExtField;
            }
            set
            {
                this.forwardingTypeNoAnsExtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeNoAnsExtSpecified
        {
            get
            {
                return this.forwardingTypeNoAnsExtFieldSpecified;
            }
            set
            {
                this.forwardingTypeNoAnsExtFieldSpecified = value;
            }
        }

        public bool forwardingTypeImmediate
        {
            get
            {
                return this.forwardingTypeImmediateField;
            }
            set
            {
                this.forwardingTypeImmediateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeImmediateSpecified
        {
            get
            {
                return this.forwardingTypeImmediateFieldSpecified;
            }
            set
            {
                this.forwardingTypeImmediateFieldSpecified = value;
            }
        }

        public bool forwardingTypeImmInt
        {
            get
            {
                return this.forwardingTypeImmIntField;
            }
            set
            {
                this.forwardingTypeImmIntField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeImmIntSpecified
        {
            get
            {
                return this.forwardingTypeImmIntFieldSpecified;
            }
            set
            {
                this.forwardingTypeImmIntFieldSpecified = value;
            }
        }

        public bool forwardingTypeImmExt
        {
            get
            {
                return this.forwardingTypeImmExtField;
            }
            set
            {
                this.forwardingTypeImmExtField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeImmExtSpecified
        {
            get
            {
                return this.forwardingTypeImmExtFieldSpecified;
            }
            set
            {
                this.forwardingTypeImmExtFieldSpecified = value;
            }
        }

        public bool forwardTo
        {
            get
            {
                return this.forwardToField;
            }
            set
            {
                this.forwardToField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardToSpecified
        {
            get
            {
                return this.forwardToFieldSpecified;
            }
            set
            {
                this.forwardToFieldSpecified = value;
            }
        }

        public bool forwardDefaultTypeAndDN
        {
            get
            {
                return this.forwardDefaultTypeAndDNField;
            }
            set
            {
                this.forwardDefaultTypeAndDNField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultTypeAndDNSpecified
        {
            get
            {
                return this.forwardDefaultTypeAndDNFieldSpecified;
            }
            set
            {
                this.forwardDefaultTypeAndDNFieldSpecified = value;
            }
        }

        public bool forwardDefaultType
        {
            get
            {
                return this.forwardDefaultTypeField;
            }
            set
            {
                this.forwardDefaultTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultTypeSpecified
        {
            get
            {
                return this.forwardDefaultTypeFieldSpecified;
            }
            set
            {
                this.forwardDefaultTypeFieldSpecified = value;
            }
        }

        public bool forwardDefaultDN
        {
            get
            {
                return this.forwardDefaultDNField;
            }
            set
            {
                this.forwardDefaultDNField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultDNSpecified
        {
            get
            {
                return this.forwardDefaultDNFieldSpecified;
            }
            set
            {
                this.forwardDefaultDNFieldSpecified = value;
            }
        }

        public bool ringCount
        {
            get
            {
                return this.ringCountField;
            }
            set
            {
                this.ringCountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringCountSpecified
        {
            get
            {
                return this.ringCountFieldSpecified;
            }
            set
            {
                this.ringCountFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }

        public bool ringDuration
        {
            get
            {
                return this.ringDurationField;
            }
            set
            {
                this.ringDurationField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ringDurationSpecified
        {
            get
            {
                return this.ringDurationFieldSpecified;
            }
            set
            {
                this.ringDurationFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class RouteingModeCaps
    {

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DeviceMaintEvtsList
    {

        private BackInServiceCaps backInServiceField;

        private DeviceCapsChangedCaps deviceCapsChangedField;

        private OutOfServiceCaps outOfServiceField;

        private PartiallyInServiceCaps partiallyInServiceField;

        public BackInServiceCaps backInService
        {
            get
            {
                return this.backInServiceField;
            }
            set
            {
                this.backInServiceField = value;
            }
        }

        public DeviceCapsChangedCaps deviceCapsChanged
        {
            get
            {
                return this.deviceCapsChangedField;
            }
            set
            {
                this.deviceCapsChangedField = value;
            }
        }

        public OutOfServiceCaps outOfService
        {
            get
            {
                return this.outOfServiceField;
            }
            set
            {
                this.outOfServiceField = value;
            }
        }

        public PartiallyInServiceCaps partiallyInService
        {
            get
            {
                return this.partiallyInServiceField;
            }
            set
            {
                this.partiallyInServiceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class BackInServiceCaps
    {

        private bool causeField;

        private bool causeFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified
        {
            get
            {
                return this.causeFieldSpecified;
            }
            set
            {
                this.causeFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DeviceCapsChangedCaps
    {

        private bool causeField;

        private bool causeFieldSpecified;

        private bool privateDataField;

        private bool privateDataFieldSpecified;

        public bool cause
        {
            get
            {
                return this.causeField;
            }
            set
            {
                this.causeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool causeSpecified
        {
            get
            {
                return this.causeFieldSpecified;
            }
            set
            {
                this.causeFieldSpecified = value;
            }
        }

        public bool privateData
        {
            get
            {
                return this.privateDataField;
            }
            set
            {
                this.privateDataField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataSpecified
        {
            get
            {
                return this.privateDataFieldSpecified;
            }
            set
            {
                this.privateDataFieldSpecified = value;
            }
        }
    }
}
