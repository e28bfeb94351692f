using System;
using System.Xml.Serialization;

namespace Galdevia.Sbcc.CSTA
{
    /// <summary>
    /// Enum used for the CSTA event type.
    /// </summary>
    public enum CSTAEventTypes
    {
        /// <summary>
        /// CSTA SCA AcceptCall.
        /// </summary>
        AcceptCall,

        /// <summary>
        /// CSTA PK Activate
        /// </summary>
        Activate,

        /// <summary>
        /// CSTA SCA AgentBusyEvent.
        /// </summary>
        AgentBusyEvent,

        /// <summary>
        /// CSTA SCA AgentLoggedOffEvent.
        /// </summary>
        AgentLoggedOffEvent,

        /// <summary>
        /// CSTA SCA AgentLoggedOnEvent.
        /// </summary>
        AgentLoggedOnEvent,

        /// <summary>
        /// CSTA SCA AgentNotReadyEvent.
        /// </summary>
        AgentNotReadyEvent,

        /// <summary>
        /// CSTA SCA AgentReadyEvent.
        /// </summary>
        AgentReadyEvent,

        /// <summary>
        /// CSTA SCA AgentWorkingAfterCallEvent.
        /// </summary>
        AgentWorkingAfterCallEvent,

        /// <summary>
        /// CSTA Call Control AlternateCall.
        /// </summary>
        AlternateCall,

        /// <summary>
        /// CSTA VM AnswerCall.
        /// </summary>
        AnswerCall,

        /// <summary>
        /// CSTA Common ApplicationSessionTerminated.
        /// </summary>
        ApplicationSessionTerminated,

        /// <summary>
        /// CSTA Base AssociateData.
        /// </summary>
        AssociateData,

        /// <summary>
        /// CSTA Media AttachMediaService.
        /// </summary>
        AttachMediaService,

        /// <summary>
        /// CSTA SCA AutoAnswerEvent.
        /// </summary>
        AutoAnswerEvent,

        /// <summary>
        /// CSTA SCA AutoWorkModeEvent.
        /// </summary>
        AutoWorkModeEvent,

        /// <summary>
        /// CSTA PK BackInServiceEvent
        /// </summary>
        BackInServiceEvent,

        /// <summary>
        /// CSTA PK BookmarkReachedEvent
        /// </summary>
        BookmarkReachedEvent,

        /// <summary>
        /// CSTA Call Control BridgedEvent.
        /// </summary>
        BridgedEvent,

        /// <summary>
        /// CSTA PK ButtonInformationEvent
        /// </summary>
        ButtonInformationEvent,

        /// <summary>
        /// CSTA PK ButtonPressEvent
        /// </summary>
        ButtonPressEvent,

        /// <summary>
        /// CSTA PK ButtonPress
        /// </summary>
        ButtonPress,

        /// <summary>
        /// CSTA UserCollaboration CallBackCallRelated.
        /// </summary>
        CallBackCallRelated,

        /// <summary>
        /// CSTA UserCollaboration CallBackEvent.
        /// </summary>
        CallBackEvent,

        /// <summary>
        /// CSTA UserCollaboration CallBackMessageCallRelated.
        /// </summary>
        CallBackMessageCallRelated,

        /// <summary>
        /// CSTA UserCollaboration CallBackMessageEvent.
        /// </summary>
        CallBackMessageEvent,

        /// <summary>
        /// CSTA UserCollaboration CallBackMessageNonCallRelated.
        /// </summary>
        CallBackMessageNonCallRelated,

        /// <summary>
        /// CSTA UserCollaboration CallBackNonCallRelated.
        /// </summary>
        CallBackNonCallRelated,

        /// <summary>
        /// CSTA Call Control CallClearedEvent.
        /// </summary>
        CallClearedEvent,

        /// <summary>
        /// CSTA Events CallConnectionIdentifiers.
        /// </summary>
        CallConnectionIdentifiers,

        /// <summary>
        /// CSTA CallControl
        /// </summary>
        CallControl,

        /// <summary>
        /// CSTA CallInformation CallDetailRecord.
        /// </summary>
        CallDetailRecord,

        /// <summary>
        /// CSTA CallInformation CallDetailRecordsNotification.
        /// </summary>
        CallDetailRecordsNotification,

        /// <summary>
        /// CSTA CallInformation CallDetailRecordsReport.
        /// </summary>
        CallDetailRecordsReport,

        /// <summary>
        /// CSTA Call Information CallInformationEvent.
        /// </summary>
        CallInformationEvent,

        /// <summary>
        /// CSTA UserCollaboration CallerIdStatusEvent.
        /// </summary>
        CallerIdStatusEvent,

        /// <summary>
        /// CSTA UserCollaboration CampOnCall.
        /// </summary>
        CampOnCall,

        /// <summary>
        /// CSTA UserCollaboration CancelCallBackMessage.
        /// </summary>
        CancelCallBackMessage,

        /// <summary>
        /// CSTA UserCollaboration CancelCallBack.
        /// </summary>
        CancelCallBack,

        /// <summary>
        /// CSTA CT CancelTelephonyTones
        /// </summary>
        CancelTelephonyTones,

        /// <summary>
        /// CSTA Base CapabilityExchange.
        /// </summary>
        CapabilityExchange,

        /// <summary>
        /// CSTA SCA ChangeConnectionInformation.
        /// </summary>
        ChangeConnectionInformation,

        /// <summary>
        /// CSTA SCA ChangeMonitorFilter.
        /// </summary>
        ChangeMonitorFilter,

        /// <summary>
        /// CSTA Messaging ChangeSystemStatusFilter
        /// </summary>
        ChangeSystemStatusFilter,

        /// <summary>
        /// CSTA Call Information ChargeInfo.
        /// </summary>
        ChargeInfo,

        /// <summary>
        /// CSTA Call Information ChargingEvent.
        /// </summary>
        ChargingEvent,

        /// <summary>
        /// CSTA SCA ClearCall.
        /// </summary>
        ClearCall,

        /// <summary>
        /// CSTA SCA ClearConnection.
        /// </summary>
        ClearConnection,

        /// <summary>
        /// CSTA VM ClearMessage..
        /// </summary>
        Clear,

        /// <summary>
        /// CSTA PK CompletedEvent
        /// </summary>
        CompletedEvent,

        /// <summary>
        /// CSTA SCA ConcatenateMessage.
        /// </summary>
        ConcatenateMessage,

        /// <summary>
        /// CSTA SCA ConferenceCall.
        /// </summary>
        ConferenceCall,

        /// <summary>
        /// CSTA Call Control ConferencedEvent.
        /// </summary>
        ConferencedEvent,

        /// <summary>
        /// CSTA Call Control ConnectionClearedEvent.
        /// </summary>
        ConnectionClearedEvent,

        /// <summary>
        /// CSTA Types ConnectionStates
        /// </summary>
        ConnectionStates,

        /// <summary>
        /// CSTA Types ConnectionStates_revised090402
        /// </summary>
        ConnectionStates_revised090402,

        /// <summary>
        /// CSTA SCA ConsultationCall.
        /// </summary>
        ConsultationCall,

        /// <summary>
        /// CSTA CstaObjects
        /// </summary>
        CstaObjects,

        /// <summary>
        /// CSTA CSTA
        /// </summary>
        Csta,

        /// <summary>
        /// CSTA Types DataCallTypes.
        /// </summary>
        DataCallTypes,

        /// <summary>
        /// CSTA PK DataCollected
        /// </summary>
        DataCollected,

        /// <summary>
        /// CSTA PK DataCollectionResumed
        /// </summary>
        DataCollectionResumed,

        /// <summary>
        /// CSTA PK DataCollectionSuspended
        /// </summary>
        DataCollectionSuspended,

        /// <summary>
        /// CSTA PK DataCollection
        /// </summary>
        DataCollection,

        /// <summary>
        /// CSTA PK DataPathResumed
        /// </summary>
        DataPathResumed,

        /// <summary>
        /// CSTA PK DataPathSuspended
        /// </summary>
        DataPathSuspended,

        /// <summary>
        /// CSTA PK Deactivate
        /// </summary>
        Deactivate,

        /// <summary>
        /// CSTA SCA DeflectCall.
        /// </summary>
        DeflectCall,

        /// <summary>
        /// CSTA VM DeleteMessage.
        /// </summary>
        DeleteMessage,

        /// <summary>
        /// CSTA Call Control DeliveredEvent.
        /// </summary>
        DeliveredEvent,

        /// <summary>
        /// CSTA Media DetachMediaService.
        /// </summary>
        DetachMediaService,

        /// <summary>
        /// CSTA Event DeviceCapabilitiesChangedEvent.
        /// </summary>
        DeviceCapabilitiesChangedEvent,

        /// <summary>
        /// CSTA Types DeviceFeatureTypes.
        /// </summary>
        DeviceFeatureTypes,

        /// <summary>
        /// CSTA Types DeviceIdentifiers
        /// </summary>
        DeviceIdentifiers,

        /// <summary>
        /// CSTA MD DialDigits
        /// </summary>
        DialDigits,

        /// <summary>
        /// CSTA PK DigitsDialedEvent
        /// </summary>
        DigitsDialedEvent,

        /// <summary>
        /// CSTA PK DigitsGeneratedEvent
        /// </summary>
        DigitsGeneratedEvent,

        /// <summary>
        /// CSTA SCA DirectedPickupCall.
        /// </summary>
        DirectedPickupCall,

        /// <summary>
        /// CSTA PK DisplayUpdatedEvent
        /// </summary>
        DisplayUpdatedEvent,

        /// <summary>
        /// CSTA SCA DivertedEvent.
        /// </summary>
        DivertedEvent,

        /// <summary>
        /// CSTA SCA DoNotDisturbEvent.
        /// </summary>
        DoNotDisturbEvent,

        /// <summary>
        /// CSTA VM DtmfDetectedEvent.
        /// </summary>
        DtmfDetectedEvent,

        /// <summary>
        /// CSTA VM EmptiedEvent.
        /// </summary>
        EmptiedEvent,

        /// <summary>
        /// CSTA VM Empty.
        /// </summary>
        Empty,

        /// <summary>
        /// CSTA PK Enqueue
        /// </summary>
        Enqueue,

        /// <summary>
        /// CSTA SCA Error.
        /// </summary>
        Error,

        /// <summary>
        /// CSTA AI EscapeRegisterAbort
        /// </summary>
        EscapeRegisterAbort,

        /// <summary>
        /// CSTA AI EscapeRegisterCancel
        /// </summary>
        EscapeRegisterCancel,

        /// <summary>
        /// CSTA AI EscapeRegister
        /// </summary>
        EscapeRegister,

        /// <summary>
        /// CSTA Types EscapeTypes
        /// </summary>
        EscapeTypes,

        /// <summary>
        /// CSTA AI Escape
        /// </summary>
        Escape,

        /// <summary>
        /// CSTA SCA EstablishedEvent.
        /// </summary>
        EstablishedEvent,

        /// <summary>
        /// CSTA Types EventCause.
        /// </summary>
        EventCause,

        /// <summary>
        /// CSTA Common ExtensionTypes.
        /// </summary>
        ExtensionTypes,

        /// <summary>
        /// CSTA Call Control FailedEvent.
        /// </summary>
        FailedEvent,

        /// <summary>
        /// CSTA FastData FastData
        /// </summary>
        FastData,

        /// <summary>
        /// CSTA Call Control ForwardingEvent.
        /// </summary>
        ForwardingEvent,

        /// <summary>
        /// CSTA PK GenerateDigits
        /// </summary>
        GenerateDigits,

        /// <summary>
        /// CSTA CT GenerateTelephonyTones
        /// </summary>
        GenerateTelephonyTones,

        /// <summary>
        /// CSTA SCA GetAgentState.
        /// </summary>
        GetAgentState,

        /// <summary>
        /// CSTA CT GetAuditoryApparatusInformation
        /// </summary>
        GetAuditoryApparatusInformation,

        /// <summary>
        /// CSTA SCA GetAutoAnswer.
        /// </summary>
        GetAutoAnswer,

        /// <summary>
        /// CSTA SCA GetAutoWorkMode.
        /// </summary>
        GetAutoWorkMode,

        /// <summary>
        /// CSTA PK GetButtonInformation
        /// </summary>
        GetButtonInformation,

        /// <summary>
        /// CSTA UserCollaboration GetCallerIdStatus.
        /// </summary>
        GetCallerIdStatus,

        /// <summary>
        /// CSTA CSTA GetCstaFeatures
        /// </summary>
        GetCstaFeatures,

        /// <summary>
        /// CSTA PK GetDisplay
        /// </summary>
        GetDisplay,

        /// <summary>
        /// CSTA SCA GetDoNotDisturb.
        /// </summary>
        GetDoNotDisturb,

        /// <summary>
        /// CSTA SCA GetForwarding.
        /// </summary>
        GetForwarding,

        /// <summary>
        /// CSTA PK GetHookswitchStatus
        /// </summary>
        GetHookswitchStatus,

        /// <summary>
        /// CSTA UserCollaboration GetLampInformation
        /// </summary>
        GetLampInformation,

        /// <summary>
        /// CSTA PK GetLampMode
        /// </summary>
        GetLampMode,

        /// <summary>
        /// CSTA SCA GetLastNumberDialed.
        /// </summary>
        GetLastNumberDialed,

        /// <summary>
        /// CSTA UserCollaboration GetLogicalDeviceInformation.
        /// </summary>
        GetLogicalDeviceInformation,

        /// <summary>
        /// CSTA VM GetMessageWaitingIndicator.
        /// </summary>
        GetMessageWaitingIndicator,

        /// <summary>
        /// CSTA CT GetMicrophoneGain
        /// </summary>
        GetMicrophoneGain,

        /// <summary>
        /// CSTA CT GetMicrophoneMute
        /// </summary>
        GetMicrophoneMute,

        /// <summary>
        /// CSTA UserCollaboration GetPhysicalDeviceInformation.
        /// </summary>
        GetPhysicalDeviceInformation,

        /// <summary>
        /// CSTA CT GetRingerStatus
        /// </summary>
        GetRingerStatus,

        /// <summary>
        /// CSTA MD GetRouteingMode.
        /// </summary>
        GetRouteingMode,

        /// <summary>
        /// CSTA CT GetSpeakerMute
        /// </summary>
        GetSpeakerMute,

        /// <summary>
        /// CSTA CT GetSpeakerVolume
        /// </summary>
        GetSpeakerVolume,

        /// <summary>
        /// CSTA Messaging GetSwitchingFunctionCapabilities.
        /// </summary>
        GetSwitchingFunctionCapabilities,

        /// <summary>
        /// CSTA Messaging GetSwitchingFunctionDevices.
        /// </summary>
        GetSwitchingFunctionDevices,

        /// <summary>
        /// CSTA SCA GroupPickupCall.
        /// </summary>
        GroupPickupCall,

        /// <summary>
        /// CSTA Call Control HeldEvent.
        /// </summary>
        HeldEvent,

        /// <summary>
        /// CSTA SCA HoldCall.
        /// </summary>
        HoldCall,

        /// <summary>
        /// CSTA PK HookswitchEvent
        /// </summary>
        HookswitchEvent,

        /// <summary>
        /// CSTA PK InterruptionDetectedEvent
        /// </summary>
        InterruptionDetectedEvent,

        /// <summary>
        /// CSTA SCA IntrudeCall.
        /// </summary>
        IntrudeCall,

        /// <summary>
        /// CSTA AI IoRegisterAbort
        /// </summary>
        IoRegisterAbort,

        /// <summary>
        /// CSTA AI IoRegisterCancel
        /// </summary>
        IoRegisterCancel,

        /// <summary>
        /// CSTA AI IoRegister
        /// </summary>
        IoRegister,

        /// <summary>
        /// CSTA SCA JoinCall.
        /// </summary>
        JoinCall,

        /// <summary>
        /// CSTA UserCollaboration LampModeEvent
        /// </summary>
        LampModeEvent,

        /// <summary>
        /// CSTA SCA MakeCall.
        /// </summary>
        MakeCall,

        /// <summary>
        /// CSTA SCA MakePredictiveCall.
        /// </summary>
        MakePredictiveCall,

        /// <summary>
        /// CSTA Media MediaAttachedEvent.
        /// </summary>
        MediaAttachedEvent,

        /// <summary>
        /// CSTA Media MediaDetachedEvent.
        /// </summary>
        MediaDetachedEvent,

        /// <summary>
        /// CSTA CSTA MediaServices
        /// </summary>
        MediaServices,

        /// <summary>
        /// CSTA Event MessageWaitingEvent.
        /// </summary>
        MessageWaitingEvent,

        /// <summary>
        /// CSTA Common MessageWaiting.
        /// </summary>
        MessageWaiting,

        /// <summary>
        /// CSTA CT MicrophoneGainEvent
        /// </summary>
        MicrophoneGainEvent,

        /// <summary>
        /// CSTA CT MicrophoneMuteEvent
        /// </summary>
        MicrophoneMuteEvent,

        /// <summary>
        /// CSTA SCA MonitorStart.
        /// </summary>
        MonitorStart,

        /// <summary>
        /// CSTA SCA MonitorStop.
        /// </summary>
        MonitorStop,

        /// <summary>
        /// CSTA AI MyEnvelope
        /// </summary>
        MyEnvelope,

        /// <summary>
        /// CSTA Event NetworkCapabilitiesChangedEvent.
        /// </summary>
        NetworkCapabilitiesChangedEvent,

        /// <summary>
        /// CSTA Event NetworkReachedEvent.
        /// </summary>
        NetworkReachedEvent,

        /// <summary>
        /// CSTA Event NotRecognizedEvent.
        /// </summary>
        NotRecognizedEvent,

        /// <summary>
        /// CSTA PK OfferedEvent
        /// </summary>
        OfferedEvent,

        /// <summary>
        /// CSTA Call Control OriginatedEvent.
        /// </summary>
        OriginatedEvent,

        /// <summary>
        /// CSTA SCA OutOfServiceEvent.
        /// </summary>
        OutOfServiceEvent,

        /// <summary>
        /// CSTA SCA ParkCall.
        /// </summary>
        ParkCall,

        /// <summary>
        /// CSTA SCA PartiallyInServiceEvent.
        /// </summary>
        PartiallyInServiceEvent,

        /// <summary>
        /// CSTA Types PhysicalDeviceFeatures.
        /// </summary>
        PhysicalDeviceFeatures,

        /// <summary>
        /// CSTA VM PlayEvent.
        /// </summary>
        PlayEvent,

        /// <summary>
        /// CSTA VM PlayMessage.
        /// </summary>
        PlayMessage,

        /// <summary>
        /// CSTA AI PrivateDataVersionSelection
        /// </summary>
        PrivateDataVersionSelection,

        /// <summary>
        /// CSTA AI PrivateEvent
        /// </summary>
        PrivateEvent,

        /// <summary>
        /// CSTA SA QueryVoiceAttribute.
        /// </summary>
        QueryVoiceAttribute,

        /// <summary>
        /// CSTA PK QueueService
        /// </summary>
        QueueService,

        /// <summary>
        /// CSTA PK QueuedEvent
        /// </summary>
        QueuedEvent,

        /// <summary>
        /// CSTA SCA ReRoute.
        /// </summary>
        ReRoute,

        /// <summary>
        /// CSTA PK RecognizedEvent
        /// </summary>
        RecognizedEvent,

        /// <summary>
        /// CSTA SCA ReconnectCall.
        /// </summary>
        ReconnectCall,

        /// <summary>
        /// CSTA VM RecordEvent.
        /// </summary>
        RecordEvent,

        /// <summary>
        /// CSTA VM RecordMessage.
        /// </summary>
        RecordMessage,

        /// <summary>
        /// CSTA VM Reposition.
        /// </summary>
        Reposition,

        /// <summary>
        /// CSTA Event RequestSystemStatus.
        /// </summary>
        RequestSystemStatus,

        /// <summary>
        /// CSTA Common ResetApplicationSessionTimer.
        /// </summary>
        ResetApplicationSessionTimer,

        /// <summary>
        /// CSTA PK ResumeDataCollection
        /// </summary>
        ResumeDataCollection,

        /// <summary>
        /// CSTA PK ResumeDataPath
        /// </summary>
        ResumeDataPath,

        /// <summary>
        /// CSTA VM Resume.
        /// </summary>
        Resume,

        /// <summary>
        /// CSTA SCA RetrieveCall.
        /// </summary>
        RetrieveCall,

        /// <summary>
        /// CSTA Call Control RetrievedEvent.
        /// </summary>
        RetrievedEvent,

        /// <summary>
        /// CSTA VM ReviewEvent.
        /// </summary>
        ReviewEvent,

        /// <summary>
        /// CSTA VM Review.
        /// </summary>
        Review,

        /// <summary>
        /// CSTA CT RingerStatusEvent
        /// </summary>
        RingerStatusEvent,

        /// <summary>
        /// CSTA SA RouteEnd.
        /// </summary>
        RouteEnd,

        /// <summary>
        /// CSTA SA RouteRegisterAbort.
        /// </summary>
        RouteRegisterAbort,

        /// <summary>
        /// CSTA SA RouteRegisterCancel.
        /// </summary>
        RouteRegisterCancel,

        /// <summary>
        /// CSTA SA RouteRegister.
        /// </summary>
        RouteRegister,

        /// <summary>
        /// CSTA SA RouteReject.
        /// </summary>
        RouteReject,

        /// <summary>
        /// CSTA SA RouteRequest.
        /// </summary>
        RouteRequest,

        /// <summary>
        /// CSTA SA RouteSelect.
        /// </summary>
        RouteSelect,

        /// <summary>
        /// CSTA SA RouteUsed.
        /// </summary>
        RouteUsed,

        /// <summary>
        /// CSTA MD RouteingEvent
        /// </summary>
        RouteingEvent,

        /// <summary>
        /// CSTA Common Security.
        /// </summary>
        Security,

        /// <summary>
        /// CSTA FastData SendBroadcastData
        /// </summary>
        SendBroadcastData,

        /// <summary>
        /// CSTA FastData SendData
        /// </summary>
        SendData,

        /// <summary>
        /// CSTA VM SendMessage.
        /// </summary>
        SendMessage,

        /// <summary>
        /// CSTA FastData SendMulticastData
        /// </summary>
        SendMulticastData,

        /// <summary>
        /// CSTA CallInformation SendStoredCallDetailRecords.
        /// </summary>
        SendStoredCallDetailRecords,

        /// <summary>
        /// CSTA SCA SendUserInformation.
        /// </summary>
        SendUserInformation,

        /// <summary>
        /// CSTA Event ServiceCompletionFailureEvent.
        /// </summary>
        ServiceCompletionFailureEvent,

        /// <summary>
        /// CSTA Event ServiceInitiatedEvent.
        /// </summary>
        ServiceInitiatedEvent,

        /// <summary>
        /// CSTA SCA SetAgentState.
        /// </summary>
        SetAgentState,

        /// <summary>
        /// CSTA SCA SetAutoAnswer.
        /// </summary>
        SetAutoAnswer,

        /// <summary>
        /// CSTA SCA SetAutoWorkMode.
        /// </summary>
        SetAutoWorkMode,

        /// <summary>
        /// CSTA PK SetButtonInformation
        /// </summary>
        SetButtonInformation,

        /// <summary>
        /// CSTA UserCollaboration SetCallerIdStatus.
        /// </summary>
        SetCallerIdStatus,

        /// <summary>
        /// CSTA PK SetDisplay
        /// </summary>
        SetDisplay,

        /// <summary>
        /// CSTA SCA SetDoNotDisturb.
        /// </summary>
        SetDoNotDisturb,

        /// <summary>
        /// CSTA SCA SetForwarding.
        /// </summary>
        SetForwarding,

        /// <summary>
        /// CSTA PK SetHookswitchStatus
        /// </summary>
        SetHookswitchStatus,

        /// <summary>
        /// CSTA PK SetLampMode
        /// </summary>
        SetLampMode,

        /// <summary>
        /// CSTA VM SetMessageWaitingIndicator.
        /// </summary>
        SetMessageWaitingIndicator,

        /// <summary>
        /// CSTA CT SetMicrophoneGain
        /// </summary>
        SetMicrophoneGain,

        /// <summary>
        /// CSTA CT SetMicrophoneMute
        /// </summary>
        SetMicrophoneMute,

        /// <summary>
        /// CSTA CT SetRingerStatus
        /// </summary>
        SetRingerStatus,

        /// <summary>
        /// CSTA MD SetRouteingMode.
        /// </summary>
        SetRouteingMode,

        /// <summary>
        /// CSTA CT SetSpeakerMute
        /// </summary>
        SetSpeakerMute,

        /// <summary>
        /// CSTA CT SetSpeakerVolume
        /// </summary>
        SetSpeakerVolume,

        /// <summary>
        /// CSTA SA SetVoiceAttribute.
        /// </summary>
        SetVoiceAttribute,

        /// <summary>
        /// CSTA VM SilenceTimeoutExpiredEvent.
        /// </summary>
        SilenceTimeoutExpiredEvent,

        /// <summary>
        /// CSTA SCA SingleStepConferenceCall.
        /// </summary>
        SingleStepConferenceCall,

        /// <summary>
        /// CSTA SCA SingleStepTransfer.
        /// </summary>
        SingleStepTransfer,

        /// <summary>
        /// CSTA CallInformation SnapshotCallData.
        /// </summary>
        SnapshotCallData,

        /// <summary>
        /// CSTA CallControl SnapshotCall.
        /// </summary>
        SnapshotCall,

        /// <summary>
        /// CSTA Event SnapshotDeviceData.
        /// </summary>
        SnapshotDeviceData,

        /// <summary>
        /// CSTA Event SnapshotDevice.
        /// </summary>
        SnapshotDevice,

        /// <summary>
        /// CSTA CT SpeakerMuteEvent
        /// </summary>
        SpeakerMuteEvent,

        /// <summary>
        /// CSTA CT SpeakerVolumeEvent
        /// </summary>
        SpeakerVolumeEvent,

        /// <summary>
        /// CSTA PK SpeechDetectedEvent
        /// </summary>
        SpeechDetectedEvent,

        /// <summary>
        /// CSTA AI StartApplicationSession
        /// </summary>
        StartApplicationSession,

        /// <summary>
        /// CSTA CallInformation StartCallDetailRecordsTransmission.
        /// </summary>
        StartCallDetailRecordsTransmission,

        /// <summary>
        /// CSTA PK StartDataCollection
        /// </summary>
        StartDataCollection,

        /// <summary>
        /// CSTA PK StartDataPath
        /// </summary>
        StartDataPath,

        /// <summary>
        /// CSTA VM Start.
        /// </summary>
        Start,

        /// <summary>
        /// CSTA VM StartedEvent.
        /// </summary>
        StartedEvent,

        /// <summary>
        /// CSTA SCA StatusReporting.
        /// </summary>
        StatusReporting,

        /// <summary>
        /// CSTA AI StopApplicationSession
        /// </summary>
        StopApplicationSession,

        /// <summary>
        /// CSTA CallInformation StopCallDetailRecordsTransmission.
        /// </summary>
        StopCallDetailRecordsTransmission,

        /// <summary>
        /// CSTA PK StopDataCollection
        /// </summary>
        StopDataCollection,

        /// <summary>
        /// CSTA PK StopDataPath
        /// </summary>
        StopDataPath,

        /// <summary>
        /// CSTA Event StopEvent.
        /// </summary>
        StopEvent,

        /// <summary>
        /// CSTA Event Stop.
        /// </summary>
        Stop,

        /// <summary>
        /// CSTA PK SuspendDataCollection
        /// </summary>
        SuspendDataCollection,

        /// <summary>
        /// CSTA PK SuspendDataPath
        /// </summary>
        SuspendDataPath,

        /// <summary>
        /// CSTA VM SuspendPlayEvent.
        /// </summary>
        SuspendPlayEvent,

        /// <summary>
        /// CSTA VM SuspendRecordEvent.
        /// </summary>
        SuspendRecordEvent,

        /// <summary>
        /// CSTA VM Suspend.
        /// </summary>
        Suspend,

        /// <summary>
        /// CSTA Messaging SwitchingFunctionDevices.
        /// </summary>
        SwitchingFunctionDevices,

        /// <summary>
        /// CSTA Messaging SwitchingFunctionObjects.
        /// </summary>
        SwitchingFunctionObjects,

        /// <summary>
        /// CSTA Messaging SwitchingFunctionsCapabilitiesChanged.
        /// </summary>
        SwitchingFunctionsCapabilitiesChanged,

        /// <summary>
        /// CSTA Messaging SwitchingFunctionsDevicesChanged.
        /// </summary>
        SwitchingFunctionsDevicesChanged,

        /// <summary>
        /// CSTA VM SynthesizeMessage.
        /// </summary>
        SynthesizeMessage,

        /// <summary>
        /// CSTA SA SystemRegisterAbort.
        /// </summary>
        SystemRegisterAbort,

        /// <summary>
        /// CSTA SA SystemRegisterCancel.
        /// </summary>
        SystemRegisterCancel,

        /// <summary>
        /// CSTA SA SystemRegister.
        /// </summary>
        SystemRegister,

        /// <summary>
        /// CSTA Common SystemStatus.
        /// </summary>
        SystemStatus,

        /// <summary>
        /// CSTA CT TelephonyTonesGeneratedEvent
        /// </summary>
        TelephonyTonesGeneratedEvent,

        /// <summary>
        /// CSTA SCA TransferCall.
        /// </summary>
        TransferCall,

        /// <summary>
        /// CSTA Call Control TransferedEvent.
        /// </summary>
        TransferedEvent,

        /// <summary>
        /// CSTA CSTA Unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// CSTA SA VoiceAttributeChangedEvent.
        /// </summary>
        VoiceAttributeChangedEvent,

        /// <summary>
        /// CSTA A VoiceErrorOccurredEvent
        /// </summary>
        VoiceErrorOccurredEvent,
        CSTA_CALL_ESTABLISHED = EstablishedEvent,
        CSTA_DELIVERED = DeliveredEvent,
        CSTA_ROUTE_USED = RouteUsed,
        CSTA_CALL_CLEARED = CallClearedEvent,
        CSTA_CONFERENCED = ConferencedEvent,
        CSTA_FAILED = FailedEvent,
    }


    /// <summary>
    /// Enum containing the EventCauses.
    /// </summary>
    public enum EventCause
    {
        /// <summary>
        /// EventCause ACDBusy.
        /// </summary>
        aCDBusy,

        /// <summary>
        /// EventCause ACDForward.
        /// </summary>
        aCDForward,

        /// <summary>
        /// EventCause ACDSaturated.
        /// </summary>
        aCDSaturated,

        /// <summary>
        /// EventCause activation.
        /// </summary>
        activation,

        /// <summary>
        /// EventCause ActiveParticipation.
        /// </summary>
        activeParticipation,

        /// <summary>
        /// EventCause AlertTimeExpired.
        /// </summary>
        alertTimeExpired,

        /// <summary>
        /// EventCause Alternate.
        /// </summary>
        alternate,

        /// <summary>
        /// EventCause AutoWork.
        /// </summary>
        autoWork,

        /// <summary>
        /// EventCause Babble.
        /// </summary>
        babble,

        /// <summary>
        /// EventCause BadAttribute.
        /// </summary>
        badAttribute,

        /// <summary>
        /// EventCause BadGrammar.
        /// </summary>
        badGrammar,

        /// <summary>
        /// EventCause BadURI.
        /// </summary>
        badURI,

        /// <summary>
        /// EventCause BadVoice.
        /// </summary>
        badVoice,

        /// <summary>
        /// EventCause Blocked.
        /// </summary>
        blocked,

        /// <summary>
        /// EventCause Busy.
        /// </summary>
        busy,

        /// <summary>
        /// EventCause BusyOverflow.
        /// </summary>
        busyOverflow,

        /// <summary>
        /// EventCause CalendarOverflow.
        /// </summary>
        calendarOverflow,

        /// <summary>
        /// EventCause CallBack.
        /// </summary>
        callBack,

        /// <summary>
        /// EventCause CallCancelled.
        /// </summary>
        callCancelled,

        /// <summary>
        /// EventCause CallForward.
        /// </summary>
        callForward,

        /// <summary>
        /// EventCause CallForwardImmediate.
        /// </summary>
        callForwardImmediate,

        /// <summary>
        /// EventCause CallForwardBusy.
        /// </summary>
        callForwardBusy,

        /// <summary>
        /// EventCause CallForwardNoAnswer.
        /// </summary>
        callForwardNoAnswer,

        /// <summary>
        /// EventCause CallNotAnswered.
        /// </summary>
        callNotAnswered,

        /// <summary>
        /// EventCause CallPickup.
        /// </summary>
        callPickup,

        /// <summary>
        /// EventCause CampOn.
        /// </summary>
        campOn,

        /// <summary>
        /// EventCause CampOnTrunks.
        /// </summary>
        campOnTrunks,

        /// <summary>
        /// EventCause CapacityOverflow.
        /// </summary>
        capacityOverflow,

        /// <summary>
        /// EventCause CharacterCountReached.
        /// </summary>
        characterCountReached,

        /// <summary>
        /// EventCause Conference.
        /// </summary>
        conference,

        /// <summary>
        /// EventCause Consultation.
        /// </summary>
        consultation,

        /// <summary>
        /// EventCause DestDetected.
        /// </summary>
        destDetected,

        /// <summary>
        /// EventCause DestNotObtainable.
        /// </summary>
        destNotObtainable,

        /// <summary>
        /// EventCause DestOutOfOrder.
        /// </summary>
        destOutOfOrder,

        /// <summary>
        /// EventCause Distributed.
        /// </summary>
        distributed,

        /// <summary>
        /// EventCause DistributionDelay.
        /// </summary>
        distributionDelay,

        /// <summary>
        /// EventCause DoNotDisturb.
        /// </summary>
        doNotDisturb,

        /// <summary>
        /// EventCause DTMFDigitDetected.
        /// </summary>
        dTMFDigitDetected,

        /// <summary>
        /// EventCause DuplicateDTMF.
        /// </summary>
        duplicateDTMF,

        /// <summary>
        /// EventCause DurationExceeded.
        /// </summary>
        durationExceeded,

        /// <summary>
        /// EventCause EarlyStop.
        /// </summary>
        earlyStop,

        /// <summary>
        /// EventCause EmptyQueue.
        /// </summary>
        emptyQueue,

        /// <summary>
        /// EventCause EndOfMessageDetected.
        /// </summary>
        endOfMessageDetected,

        /// <summary>
        /// EventCause EnteringDistribution.
        /// </summary>
        enteringDistribution,

        /// <summary>
        /// EventCause ForcedPause.
        /// </summary>
        forcedPause,

        /// <summary>
        /// EventCause ForcedTransition.
        /// </summary>
        forcedTransition,

        /// <summary>
        /// EventCause IncompatibleDestination.
        /// </summary>
        incompatibleDestination,

        /// <summary>
        /// EventCause InterdigitTimeout.
        /// </summary>
        interdigitTimeout,

        /// <summary>
        /// EventCause Intrude.
        /// </summary>
        intrude,

        /// <summary>
        /// EventCause InvalidAccountCode.
        /// </summary>
        invalidAccountCode,

        /// <summary>
        /// EventCause InvalidConnection.
        /// </summary>
        invalidConnection,

        /// <summary>
        /// EventCause InvalidConnectionState.
        /// </summary>
        invalidConnectionState,

        /// <summary>
        /// EventCause InvalidNumberFormat.
        /// </summary>
        invalidNumberFormat,

        /// <summary>
        /// EventCause JoinCall.
        /// </summary>
        joinCall,

        /// <summary>
        /// EventCause KeyOperation.
        /// </summary>
        keyOperation,

        /// <summary>
        /// EventCause KeyOperationInUse.
        /// </summary>
        keyOperationInUse,

        /// <summary>
        /// EventCause Lockout.
        /// </summary>
        lockout,

        /// <summary>
        /// EventCause Maintenance.
        /// </summary>
        maintenance,

        /// <summary>
        /// EventCause MakeCall.
        /// </summary>
        makeCall,

        /// <summary>
        /// EventCause MakePredictiveCall.
        /// </summary>
        makePredictiveCall,

        /// <summary>
        /// EventCause MaxTimeout.
        /// </summary>
        maxTimeout,

        /// <summary>
        /// EventCause MessageDurationExceeded.
        /// </summary>
        messageDurationExceeded,

        /// <summary>
        /// EventCause MessageSizeExceeded.
        /// </summary>
        messageSizeExceeded,

        /// <summary>
        /// EventCause MultipleAlerting.
        /// </summary>
        multipleAlerting,

        /// <summary>
        /// EventCause MultipleQueuing.
        /// </summary>
        multipleQueuing,

        /// <summary>
        /// EventCause NetworkCongestion.
        /// </summary>
        networkCongestion,

        /// <summary>
        /// EventCause NetworkDialling.
        /// </summary>
        networkDialling,

        /// <summary>
        /// EventCause NetworkNotObtainable.
        /// </summary>
        networkNotObtainable,

        /// <summary>
        /// EventCause NetworkOutOfOrder.
        /// </summary>
        networkOutOfOrder,

        /// <summary>
        /// EventCause NetworkSignal.
        /// </summary>
        networkSignal,

        /// <summary>
        /// EventCause NewCall.
        /// </summary>
        newCall,

        /// <summary>
        /// EventCause NextMessage.
        /// </summary>
        nextMessage,

        /// <summary>
        /// EventCause NoAvailableAgents.
        /// </summary>
        noAvailableAgents,

        /// <summary>
        /// EventCause Normal.
        /// </summary>
        normal,

        /// <summary>
        /// EventCause NormalClearing.
        /// </summary>
        normalClearing,

        /// <summary>
        /// EventCause NoAudioSaved.
        /// </summary>
        noAudioSaved,

        /// <summary>
        /// EventCause NoQueue.
        /// </summary>
        noQueue,

        /// <summary>
        /// EventCause NoRule.
        /// </summary>
        noRule,

        /// <summary>
        /// EventCause NoSpeechDetected.
        /// </summary>
        noSpeechDetected,

        /// <summary>
        /// EventCause NotAvaliableBearerService.
        /// </summary>
        notAvaliableBearerService,

        /// <summary>
        /// EventCause NotSupportedBearerService.
        /// </summary>
        notSupportedBearerService,

        /// <summary>
        /// EventCause NumberChanged.
        /// </summary>
        numberChanged,

        /// <summary>
        /// EventCause NumberUnallocated.
        /// </summary>
        numberUnallocated,

        /// <summary>
        /// EventCause OutOfGrammar.
        /// </summary>
        outOfGrammar,

        /// <summary>
        /// EventCause Overflow.
        /// </summary>
        overflow,

        /// <summary>
        /// EventCause Override.
        /// </summary>
        @override,

        /// <summary>
        /// EventCause Park.
        /// </summary>
        park,

        /// <summary>
        /// EventCause PathReplacement.
        /// </summary>
        pathReplacement,

        /// <summary>
        /// EventCause QueueCleared.
        /// </summary>
        queueCleared,

        /// <summary>
        /// EventCause QueueTimeOverflow.
        /// </summary>
        queueTimeOverflow,

        /// <summary>
        /// EventCause Recall.
        /// </summary>
        recall,

        /// <summary>
        /// EventCause RecallBusy.
        /// </summary>
        recallBusy,

        /// <summary>
        /// EventCause RecallForwarded.
        /// </summary>
        recallForwarded,

        /// <summary>
        /// EventCause RecallNoAnswer.
        /// </summary>
        recallNoAnswer,

        /// <summary>
        /// EventCause RecallResourcesNotAvailable.
        /// </summary>
        recallResourcesNotAvailable,

        /// <summary>
        /// EventCause Redirected.
        /// </summary>
        redirected,

        /// <summary>
        /// EventCause RemainsInQueue.
        /// </summary>
        remainsInQueue,

        /// <summary>
        /// EventCause ReorderTone.
        /// </summary>
        reorderTone,

        /// <summary>
        /// EventCause Reserved.
        /// </summary>
        reserved,

        /// <summary>
        /// EventCause ResourcesNotAvailable.
        /// </summary>
        resourcesNotAvailable,

        /// <summary>
        /// EventCause SelectedTrunkBusy.
        /// </summary>
        selectedTrunkBusy,

        /// <summary>
        /// EventCause SilentParticipation.
        /// </summary>
        silentParticipation,

        /// <summary>
        /// EventCause SingleStepConference.
        /// </summary>
        singleStepConference,

        /// <summary>
        /// EventCause SingleStepTransfer.
        /// </summary>
        singleStepTransfer,

        /// <summary>
        /// EventCause SpeechDetected.
        /// </summary>
        speechDetected,

        /// <summary>
        /// EventCause Suspend.
        /// </summary>
        suspend,

        /// <summary>
        /// EventCause SwitchingFunctionTerminated.
        /// </summary>
        switchingFunctionTerminated,

        /// <summary>
        /// EventCause TerminationCharacterReceived.
        /// </summary>
        terminationCharacterReceived,

        /// <summary>
        /// EventCause Timeout.
        /// </summary>
        timeout,

        /// <summary>
        /// EventCause Transfer.
        /// </summary>
        transfer,

        /// <summary>
        /// EventCause TrunksBusy.
        /// </summary>
        trunksBusy,

        /// <summary>
        /// EventCause UnauthorisedBearerService.
        /// </summary>
        unauthorisedBearerService,

        /// <summary>
        /// EventCause UnknownOverflow.
        /// </summary>
        unknownOverflow,
        UF_UNKNOWN = unknownOverflow,
        UF_DESTINATION_NOT_OBTAINABLE = destNotObtainable,
    }

    /// <summary>
    /// Enum used for the Pending Agent State.
    /// </summary>
    public enum PendingAgentState
    {
        /// <summary>
        /// Agent Not Ready.
        /// </summary>
        agentNotReady,

        /// <summary>
        /// No Agent State.
        /// </summary>
        agentNull,

        /// <summary>
        /// Agent Ready.
        /// </summary>
        agentReady,

        /// <summary>
        /// Agent WorkingAfterCall.
        /// </summary>
        agentWorkingAfterCall
    }

    /// <summary>
    /// Enum used for the Local Connection State.
    /// </summary>
    public enum LocalConnectionState
    {
        /// <summary>
        /// Local state Null.
        /// </summary>
        @null,

        /// <summary>
        /// Local state Initiated.
        /// </summary>
        initiated,

        /// <summary>
        /// Local state Alerting.
        /// </summary>
        alerting,

        /// <summary>
        /// Local state Connected.
        /// </summary>
        connected,

        /// <summary>
        /// Local state Hold.
        /// </summary>
        hold,

        /// <summary>
        /// Local state Queued.
        /// </summary>
        queued,

        /// <summary>
        /// Local state Fail.
        /// </summary>
        fail,
        LCS_CONNECT = connected,
        LCS_INITIATE = initiated,
        LCS_DELIVER = alerting,
        LCS_IDLE = @null,
    }


    /// <summary>
    /// Enum used for the DeviceId type of number.
    /// </summary>
    public enum DeviceIdTypeOfNumber
    {
        /// <summary>
        /// TypeOfNumber value Dialing.
        /// </summary>
        dialingNumber,

        /// <summary>
        /// TypeOfNumber value Device.
        /// </summary>
        deviceNumber,

        /// <summary>
        /// TypeOfNumber value Implicit.
        /// </summary>
        implicitPublic,

        /// <summary>
        /// TypeOfNumber value Unknown
        /// </summary>
        [XmlEnum("explicitPublic:unknown")]
        explicitPublicunknown,

        /// <summary>
        /// TypeOfNumber value International.
        /// </summary>
        [XmlEnum("explicitPublic:international")]
        explicitPublicinternational,

        /// <summary>
        /// TypeOfNumber value National.
        /// </summary>
        [XmlEnum("explicitPublic:national")]
        explicitPublicnational,

        /// <summary>
        /// TypeOfNumber value NetworkSpecific.
        /// </summary>
        [XmlEnum("explicitPublic:networkspecific")]
        explicitPublicnetworkspecific,

        /// <summary>
        /// TypeOfNumber value Subscriber.
        /// </summary>
        [XmlEnum("explicitPublic:subscriber")]
        explicitPublicsubscriber,

        /// <summary>
        /// TypeOfNumber value Abbreviated.
        /// </summary>
        [XmlEnum("explicitPublic:abbreviated")]
        explicitPublicabbreviated,

        /// <summary>
        /// TypeOfNumber value Implicit.
        /// </summary>
        implicitPrivate,

        /// <summary>
        /// TypeOfNumber value Unknown.
        /// </summary>
        [XmlEnum("explicitPrivate:unknown")]
        explicitPrivateunknown,

        /// <summary>
        /// TypeOfNumber value Level3RegionalNumber.
        /// </summary>
        [XmlEnum("explicitPrivate:level3RegionalNumber")]
        explicitPrivatelevel3RegionalNumber,

        /// <summary>
        /// TypeOfNumber value Level2RegionalNumber.
        /// </summary>
        [XmlEnum("explicitPrivate:level2RegionalNumber")]
        explicitPrivatelevel2RegionalNumber,

        /// <summary>
        /// TypeOfNumber value Level1RegionalNumber.
        /// </summary>
        [XmlEnum("explicitPrivate:level1RegionalNumber")]
        explicitPrivatelevel1RegionalNumber,

        /// <summary>
        /// TypeOfNumber value PTNSpecificNumber.
        /// </summary>
        [XmlEnum("explicitPrivate:pTNSpecificNumber")]
        explicitPrivatepTNSpecificNumber,

        /// <summary>
        /// TypeOfNumber value LocalNumber.
        /// </summary>
        [XmlEnum("explicitPrivate:localNumber")]
        explicitPrivatelocalNumber,

        /// <summary>
        /// TypeOfNumber value Abbreviated.
        /// </summary>
        [XmlEnum("explicitPrivate:abbreviated")]
        explicitPrivateabbreviated,

        /// <summary>
        /// TypeOfNumber value Other.
        /// </summary>
        other
    }

}
