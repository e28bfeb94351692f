namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.VoicemailEvents {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://voicemail.common.galdevia.com/")]
    public enum targetTypes {
        
        /// <remarks/>
        userMailbox,
        
        /// <remarks/>
        huntGroup,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://voicemail.common.galdevia.com/")]
    public enum voicemailStatus {
        
        /// <remarks/>
        statusUnknown,
        
        /// <remarks/>
        statusConnected,
        
        /// <remarks/>
        statusDisconnected,
    }

#pragma warning disable // Disable all warnings
     
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://voicemail.common.galdevia.com/")]
    public enum voicemailStates {
        
        /// <remarks/>
        stateNone,
        
        /// <remarks/>
        stateNew,
        
        /// <remarks/>
        stateUnopenend,
        
        /// <remarks/>
        stateOld,
        
        /// <remarks/>
        stateSaved,
        
        /// <remarks/>
        stateDeleted,
        
        /// <remarks/>
        stateTemporary,
        
        /// <remarks/>
        stateArchived,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://voicemail.common.galdevia.com/")]
    public enum VoicemailEmailModeType {
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Copy,
        
        /// <remarks/>
        Forward,
        
        /// <remarks/>
        Alert,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AVM-VoicemailServicesEventsPort", Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3")]
    public interface IAVMVoicemailServicesEventsPortBinding {

        /// <remarks/>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-Message-State-Changed-Event", RequestElementName="AVM-MessageStateChangedEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMMessageStateChangedEvent([System.Xml.Serialization.XmlElementAttribute("messageId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("newState", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] voicemailStates newState, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool newStateSpecified);
        
        /// <remarks/>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-New-Message-Event", RequestElementName="AVM-NewMessageEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMNewMessageEvent([System.Xml.Serialization.XmlElementAttribute("dateTime", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long dateTime, [System.Xml.Serialization.XmlElementAttribute("device", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID device, [System.Xml.Serialization.XmlElementAttribute("extensions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute("length", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long length, [System.Xml.Serialization.XmlElementAttribute("messageId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("senderDevice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID senderDevice, [System.Xml.Serialization.XmlElementAttribute("servicesPermitted", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ServicesPermitted servicesPermitted, [System.Xml.Serialization.XmlElementAttribute("target", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] targetTypes target, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool targetSpecified, [System.Xml.Serialization.XmlElementAttribute("targetDevice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID targetDevice, [System.Xml.Serialization.XmlElementAttribute("state", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] voicemailStates state, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified, [System.Xml.Serialization.XmlElementAttribute("targetName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string targetName, [System.Xml.Serialization.XmlElementAttribute("privacy", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool privacy, [System.Xml.Serialization.XmlElementAttribute("priority", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool priority);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-Played-Event", RequestElementName="AVM-PlayedEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMPlayedEvent([System.Xml.Serialization.XmlElementAttribute("cause", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute("connection", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute("extensions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute("messageId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("playingDevice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID playingDevice, [System.Xml.Serialization.XmlElementAttribute("servicesPermitted", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ServicesPermitted servicesPermitted);

        /// <remarks/>
        [System.Security.Permissions.EnvironmentPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted=true)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-Snapshot-Event", RequestElementName="AVM-SnapshotEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMSnapshotEvent([System.Xml.Serialization.XmlElementAttribute("extensions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("snapshotDataList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AVMsnapshotData[] snapshotDataList);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-Stop-Event", RequestElementName="AVM-StopEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMStopEvent([System.Xml.Serialization.XmlElementAttribute("cause", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute("chargedDevice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID chargedDevice, [System.Xml.Serialization.XmlElementAttribute("connection", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute("duration", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long duration, [System.Xml.Serialization.XmlElementAttribute("extensions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute("messageId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("servicesPermitted", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ServicesPermitted servicesPermitted);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-Suspend-Event", RequestElementName="AVM-SuspendEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMSuspendEvent([System.Xml.Serialization.XmlElementAttribute("cause", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute("chargedDevice", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID chargedDevice, [System.Xml.Serialization.XmlElementAttribute("connection", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ConnectionID connection, [System.Xml.Serialization.XmlElementAttribute("duration", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long duration, [System.Xml.Serialization.XmlElementAttribute("extensions", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments extensions, [System.Xml.Serialization.XmlElementAttribute("messageId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] long messageId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID, [System.Xml.Serialization.XmlElementAttribute("servicesPermitted", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.ServicesPermitted servicesPermitted);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-Get-VoicemailConfig-Event", RequestElementName="AVM-GetVoicemailConfigEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMGetVoicemailConfigEvent([System.Xml.Serialization.XmlElementAttribute("arguments", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute("device", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.DeviceID device, [System.Xml.Serialization.XmlElementAttribute("voicemailOn", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool voicemailOn, [System.Xml.Serialization.XmlElementAttribute("voicemailCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string voicemailCode, [System.Xml.Serialization.XmlElementAttribute("voicemailEmailMode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] VoicemailEmailModeType voicemailEmailMode, [System.Xml.Serialization.XmlElementAttribute("enableRingback", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool enableRingback, [System.Xml.Serialization.XmlElementAttribute("emailAddress", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string emailAddress, [System.Xml.Serialization.XmlElementAttribute("monitorCrossRefID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string monitorCrossRefID);
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("AVM-VoicemailStatus-Event", RequestElementName="AVM-VoicemailStatusEvent", RequestNamespace="http://voicemail.common.galdevia.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, OneWay=true)]
        [System.Web.Services.WebMethodAttribute()]
        void AVMVoicemailStatusEvent([System.Xml.Serialization.XmlElementAttribute("arguments", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.CSTACommonArguments arguments, [System.Xml.Serialization.XmlElementAttribute("switches", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] switches, [System.Xml.Serialization.XmlElementAttribute("voicemailStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] voicemailStatus voicemailStatus, [System.Xml.Serialization.XmlElementAttribute("cause", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents.EventCause cause, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified), System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, [System.Xml.Serialization.XmlElementAttribute("iisConfigured", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool iisConfigured, [System.Xml.Serialization.XmlElementAttribute("embaddedVMMode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool embaddedVMMode);
    }
    
#pragma warning restore // Restore warnings
    }
