namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents
{
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentLoggedOffEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID agentDeviceField;

        private string agentIDField;

        private DeviceID acdGroupField;

        private byte[] agentPasswordField;

        private EventCause causeField;

        private bool causeFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID agentDevice
        {
            get
            {
                return this.agentDeviceField;
            }
            set
            {
                this.agentDeviceField = value;
            }
        }

        /// <remarks/>
        public string agentID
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

        /// <remarks/>
        public DeviceID acdGroup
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        public byte[] agentPassword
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

        /// <remarks/>
        public EventCause cause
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

        /// <remarks/>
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentLoggedOnEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID agentDeviceField;

        private string agentIDField;

        private DeviceID acdGroupField;

        private byte[] agentPasswordField;

        private EventCause causeField;

        private bool causeFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID agentDevice
        {
            get
            {
                return this.agentDeviceField;
            }
            set
            {
                this.agentDeviceField = value;
            }
        }

        /// <remarks/>
        public string agentID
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

        /// <remarks/>
        public DeviceID acdGroup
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "hexBinary")]
        public byte[] agentPassword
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

        /// <remarks/>
        public EventCause cause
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

        /// <remarks/>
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentNotReadyEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID agentDeviceField;

        private string agentIDField;

        private DeviceID acdGroupField;

        private EventCause causeField;

        private bool causeFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID agentDevice
        {
            get
            {
                return this.agentDeviceField;
            }
            set
            {
                this.agentDeviceField = value;
            }
        }

        /// <remarks/>
        public string agentID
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

        /// <remarks/>
        public DeviceID acdGroup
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

        /// <remarks/>
        public EventCause cause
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

        /// <remarks/>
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentReadyEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID agentDeviceField;

        private string agentIDField;

        private DeviceID acdGroupField;

        private EventCause causeField;

        private bool causeFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID agentDevice
        {
            get
            {
                return this.agentDeviceField;
            }
            set
            {
                this.agentDeviceField = value;
            }
        }

        /// <remarks/>
        public string agentID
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

        /// <remarks/>
        public DeviceID acdGroup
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

        /// <remarks/>
        public EventCause cause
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

        /// <remarks/>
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AgentWorkingAfterCallEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID agentDeviceField;

        private string agentIDField;

        private DeviceID acdGroupField;

        private pendingAgentStateEnum pendingAgentStateField;

        private bool pendingAgentStateFieldSpecified;

        private EventCause causeField;

        private bool causeFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID agentDevice
        {
            get
            {
                return this.agentDeviceField;
            }
            set
            {
                this.agentDeviceField = value;
            }
        }

        /// <remarks/>
        public string agentID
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

        /// <remarks/>
        public DeviceID acdGroup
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

        /// <remarks/>
        public pendingAgentStateEnum pendingAgentState
        {
            get
            {
                return this.pendingAgentStateField;
            }
            set
            {
                this.pendingAgentStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pendingAgentStateSpecified
        {
            get
            {
                return this.pendingAgentStateFieldSpecified;
            }
            set
            {
                this.pendingAgentStateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EventCause cause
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

        /// <remarks/>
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AutoAnswerEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID invokingDeviceField;

        private bool autoAnswerOnField;

        private long numberOfRingsField;

        private bool numberOfRingsFieldSpecified;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID invokingDevice
        {
            get
            {
                return this.invokingDeviceField;
            }
            set
            {
                this.invokingDeviceField = value;
            }
        }

        /// <remarks/>
        public bool autoAnswerOn
        {
            get
            {
                return this.autoAnswerOnField;
            }
            set
            {
                this.autoAnswerOnField = value;
            }
        }

        /// <remarks/>
        public long numberOfRings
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

        /// <remarks/>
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AutoWorkModeEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID invokingDeviceField;

        private bool autoWorkOnField;

        private long autoWorkIntervalField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID invokingDevice
        {
            get
            {
                return this.invokingDeviceField;
            }
            set
            {
                this.invokingDeviceField = value;
            }
        }

        /// <remarks/>
        public bool autoWorkOn
        {
            get
            {
                return this.autoWorkOnField;
            }
            set
            {
                this.autoWorkOnField = value;
            }
        }

        /// <remarks/>
        public long autoWorkInterval
        {
            get
            {
                return this.autoWorkIntervalField;
            }
            set
            {
                this.autoWorkIntervalField = value;
            }
        }

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallBackEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID originatingDeviceField;

        private SubjectDeviceID targetDeviceField;

        private bool callBackSetCanceledField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID originatingDevice
        {
            get
            {
                return this.originatingDeviceField;
            }
            set
            {
                this.originatingDeviceField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID targetDevice
        {
            get
            {
                return this.targetDeviceField;
            }
            set
            {
                this.targetDeviceField = value;
            }
        }

        /// <remarks/>
        public bool callBackSetCanceled
        {
            get
            {
                return this.callBackSetCanceledField;
            }
            set
            {
                this.callBackSetCanceledField = value;
            }
        }

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallBackMessageEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID originatingDeviceField;

        private SubjectDeviceID targetDeviceField;

        private bool callBackMsgSetCanceledField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID originatingDevice
        {
            get
            {
                return this.originatingDeviceField;
            }
            set
            {
                this.originatingDeviceField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID targetDevice
        {
            get
            {
                return this.targetDeviceField;
            }
            set
            {
                this.targetDeviceField = value;
            }
        }

        /// <remarks/>
        public bool callBackMsgSetCanceled
        {
            get
            {
                return this.callBackMsgSetCanceledField;
            }
            set
            {
                this.callBackMsgSetCanceledField = value;
            }
        }

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallerIDStatusEvent
    {

        private string monitorCrossRefIDField;

        private DeviceID deviceField;

        private bool callerIDProvidedField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public DeviceID device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }

        /// <remarks/>
        public bool callerIDProvided
        {
            get
            {
                return this.callerIDProvidedField;
            }
            set
            {
                this.callerIDProvidedField = value;
            }
        }

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class DoNotDisturbEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID deviceField;

        private bool doNotDisturbOnField;

        private CallOrigination callOriginationField;

        private DeviceID[] callingDeviceListField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }

        /// <remarks/>
        public bool doNotDisturbOn
        {
            get
            {
                return this.doNotDisturbOnField;
            }
            set
            {
                this.doNotDisturbOnField = value;
            }
        }

        /// <remarks/>
        public CallOrigination callOrigination
        {
            get
            {
                return this.callOriginationField;
            }
            set
            {
                this.callOriginationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("callingDevice", IsNullable = false)]
        public DeviceID[] callingDeviceList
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ForwardingEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID deviceField;

        private ForwardingType forwardingTypeField;

        private bool forwardingTypeFieldSpecified;

        private bool forwardStatusField;

        private DeviceID forwardToField;

        private ForwardDefault forwardDefaultField;

        private bool forwardDefaultFieldSpecified;

        private short ringCountField;

        private bool ringCountFieldSpecified;

        private string ringDurationField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }

        /// <remarks/>
        public ForwardingType forwardingType
        {
            get
            {
                return this.forwardingTypeField;
            }
            set
            {
                this.forwardingTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardingTypeSpecified
        {
            get
            {
                return this.forwardingTypeFieldSpecified;
            }
            set
            {
                this.forwardingTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool forwardStatus
        {
            get
            {
                return this.forwardStatusField;
            }
            set
            {
                this.forwardStatusField = value;
            }
        }

        /// <remarks/>
        public DeviceID forwardTo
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

        /// <remarks/>
        public ForwardDefault forwardDefault
        {
            get
            {
                return this.forwardDefaultField;
            }
            set
            {
                this.forwardDefaultField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool forwardDefaultSpecified
        {
            get
            {
                return this.forwardDefaultFieldSpecified;
            }
            set
            {
                this.forwardDefaultFieldSpecified = value;
            }
        }

        /// <remarks/>
        public short ringCount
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

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ringDuration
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

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class RouteingEvent
    {

        private string monitorCrossRefIDField;

        private SubjectDeviceID deviceField;

        private bool routeingModeField;

        private CSTACommonArguments extensionsField;

        /// <remarks/>
        public string monitorCrossRefID
        {
            get
            {
                return this.monitorCrossRefIDField;
            }
            set
            {
                this.monitorCrossRefIDField = value;
            }
        }

        /// <remarks/>
        public SubjectDeviceID device
        {
            get
            {
                return this.deviceField;
            }
            set
            {
                this.deviceField = value;
            }
        }

        /// <remarks/>
        public bool routeingMode
        {
            get
            {
                return this.routeingModeField;
            }
            set
            {
                this.routeingModeField = value;
            }
        }

        /// <remarks/>
        public CSTACommonArguments extensions
        {
            get
            {
                return this.extensionsField;
            }
            set
            {
                this.extensionsField = value;
            }
        }
    }

}
