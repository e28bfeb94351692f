using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum EncodingAlgorithm
  {
    aDPCM6K,
    aDPCM8K,
    muLawPCM6K,
    aLawPCM6K
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum EventCause
  {
    aCDBusy,
    aCDForward,
    aCDSaturated,
    activation,
    activeParticipation,
    alertTimeExpired,
    alternate,
    autoWork,
    babble,
    badAttribute,
    badGrammar,
    badURI,
    badVoice,
    blocked,
    busy,
    busyOverflow,
    calendarOverflow,
    callBack,
    callCancelled,
    callForward,
    callForwardImmediate,
    callForwardBusy,
    callForwardNoAnswer,
    callNotAnswered,
    callPickup,
    campOn,
    campOnTrunks,
    capacityOverflow,
    characterCountReached,
    conference,
    consultation,
    destDetected,
    destNotObtainable,
    destOutOfOrder,
    distributed,
    distributionDelay,
    doNotDisturb,
    dTMFDigitDetected,
    duplicateDTMF,
    durationExceeded,
    earlyStop,
    emptyQueue,
    endOfMessageDetected,
    enteringDistribution,
    forcedPause,
    forcedTransition,
    incompatibleDestination,
    interdigitTimeout,
    intrude,
    invalidAccountCode,
    invalidConnection,
    invalidConnectionState,
    invalidNumberFormat,
    joinCall,
    keyOperation,
    keyOperationInUse,
    lockout,
    maintenance,
    makeCall,
    makePredictiveCall,
    maxTimeout,
    messageDurationExceeded,
    messageSizeExceeded,
    multipleAlerting,
    multipleQueuing,
    networkCongestion,
    networkDialling,
    networkNotObtainable,
    networkOutOfOrder,
    networkSignal,
    newCall,
    nextMessage,
    noAvailableAgents,
    normal,
    normalClearing,
    noAudioSaved,
    noQueue,
    noRule,
    noSpeechDetected,
    notAvailableBearerService,
    notSupportedBearerService,
    numberChanged,
    numberUnallocated,
    outOfGrammar,
    overflow,
    @override,
    park,
    pathReplacement,
    queueCleared,
    queueTimeOverflow,
    recall,
    recallBusy,
    recallForwarded,
    recallNoAnswer,
    recallResourcesNotAvailable,
    redirected,
    remainsInQueue,
    reorderTone,
    reserved,
    resourcesNotAvailable,
    selectedTrunkBusy,
    silentParticipation,
    singleStepConference,
    singleStepTransfer,
    speechDetected,
    suspend,
    switchingFunctionTerminated,
    terminationCharacterReceived,
    timeout,
    transfer,
    trunksBusy,
    unauthorisedBearerService,
    unknownOverflow
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum ForwardDefault
  {
    forwardingTypeAndForwardDN,
    forwardingType,
    forwardDN
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum ForwardingType
  {
    forwardImmediate,
    forwardBusy,
    forwardNoAns,
    forwardDND,
    forwardBusyInt,
    forwardBusyExt,
    forwardNoAnsInt,
    forwardNoAnsExt,
    forwardImmInt,
    forwardImmExt,
    forwardDNDInt,
    forwardDNDExt
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum IgnoreUnsupportedParameters
  {
    ignoreParameters,
    rejectMessage
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType
  {
    deviceIdentifier,
    notKnown,
    restricted
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType1
  {
    globallyUniqueCallLinkageID,
    subDomainCallLinkageID
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType2
  {
    globallyUniqueThreadID,
    subDomainThreadID
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType3
  {
    notKnown,
    notRequired,
    notSpecified,
    numberDialed,
    restricted
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType4
  {
    deviceID,
    notKnown,
    restricted
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType5
  {
    noCountAvailable,
    noListAvailable,
    retryCount
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType6
  {
    computerProvided,
    switchProvided
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemChoiceType7
  {
    nonOperator,
    @operator
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemsChoiceType
  {
    autoInterruptible,
    babbleTimeout,
    currentGain,
    currentPosition,
    currentSpeed,
    currentState,
    currentVolume,
    duration,
    encodingAlgorithm,
    endSilence,
    filename,
    grammars,
    innerXml,
    interdigitTimeout,
    language,
    maxTimeout,
    mode,
    preflush,
    rejectionThreshold,
    retainAudio,
    samplingRate,
    silenceTimeout
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4", IncludeInSchema = false)]
  public enum ItemsChoiceType1
  {
    autoInterruptible,
    babbleTimeout,
    currentGain,
    currentSpeed,
    currentVolume,
    endSilence,
    grammars,
    innerXml,
    interdigitTimeout,
    language,
    maxTimeout,
    mode,
    preflush,
    rejectionThreshold,
    retainAudio,
    silenceTimeout
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum LampBrightness
  {
    unspecified,
    dim,
    bright
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum LocalConnectionState
  {
    @null,
    initiated,
    alerting,
    connected,
    hold,
    queued,
    fail
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum MediaClassComponents
  {
    voice,
    data,
    image,
    audio,
    other,
    notKnown,
    chat,
    email,
    message,
    im,
    sms,
    mms
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum MediaServiceType
  {
    cstaVoiceUnit,
    dataModem,
    digitalDataIsochronousIeee1394,
    digitalDataIsochronousGeoport,
    digitalDataIsochronousIeeeAtm,
    digitalDataIsochronousIeeeIsdn,
    digitalDataApi,
    ectfS100MediaServicesDefault,
    ectfS100MediaServicesAppServices,
    cstaIVRScript1,
    cstaIVRScript2,
    cstaIVRScript3,
    cstaIVRScript4,
    cstaIVRScript5,
    cstaIVRScript6,
    cstaIVRScript7,
    cstaIVRScript8,
    cstaIVRScript9,
    cstaIVRScript10,
    liveSoundCaptureAnalog,
    liveSoundTransmitAnalog,
    liveSoundCaptureIeee1394,
    liveSoundTransmitIeee1394,
    liveSoundCaptureTransmitGeoport,
    liveSoundCaptureTransmitAtm,
    liveSoundCaptureTransmitISDN,
    soundCaptureTransmitADPCM,
    soundCaptureTransmitApi,
    usb,
    sfSpecific1,
    sfSpecific2,
    sfSpecific3,
    sfSpecific4,
    sfSpecific5,
    sfSpecific6,
    sfSpecific7,
    sfSpecific8,
    sfSpecific9,
    sfSpecific10
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum MicGainInc
  {
    increment,
    decrement
  }

  [GeneratedCode("System.Web.Services", "2.0.50727.3053")]
  public delegate void ModifyCallLogEntryCompletedEventHandler(object sender, ModifyCallLogEntryCompletedEventArgs e);

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum MonitorType
  {
    call,
    device
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum NamedDeviceTypes
  {
    acd,
    acdGroup,
    button,
    buttonGroup,
    conferenceBridge,
    line,
    lineGroup,
    @operator,
    operatorGroup,
    parkingDevice,
    station,
    stationGroup,
    trunk,
    trunkGroup,
    other,
    otherGroup
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum OperationErrors
  {
    generic,
    atLeastOneConditionalParameterNotProvided,
    featureAlreadySet,
    invalidMsgID,
    invalidParameterValue,
    invalidAccountCode,
    invalidAgentGroup,
    invalidAgentIdentifier,
    invalidAgentPassword,
    invalidAgentState,
    invalidAlertTime,
    invalidAllocationState,
    invalidAuthCode,
    invalidAutoAnswer,
    invalidBitRate,
    invalidButtonIdentifier,
    invalidCallType,
    invalidConnectionRate,
    invalidConsultPurpose,
    invalidCorrelatorData,
    invalidCrossRefID,
    invalidDelayTolerance,
    invalidDestination,
    invalidDestinationDetect,
    invalidDoNotDisturb,
    invalidEscapeCrossRefID,
    invalidFeature,
    invalidFile,
    invalidFlowDirection,
    invalidForwardingDestination,
    invalidForwardingFlag,
    invalidForwardingType,
    invalidHookswitchType,
    invalidHookswitchComponent,
    invalidLampMode,
    invalidLampID,
    invalidMessageWaitingSetting,
    invalidMicrophoneGain,
    invalidMicrophoneMute,
    invalidMonitorCrossRefID,
    invalidMonitorFilter,
    invalidMonitorObject,
    invalidMonitorType,
    invalidNumberOFChannels,
    invalidParticipationType,
    invalidRemainRetry,
    invalidRingCount,
    invalidRingPattern,
    invalidRingVolume,
    invalidRouteingAlgorithm,
    invalidRouteingCrossRefID,
    invalidRouteRegistrationCrossRefID,
    invalidSpeakerVolume,
    invalidSpeakerMute,
    invalidSwitchingSubdomainCharsType,
    invalidObjectType,
    invalidActiveCallObject,
    invalidCalledDeviceObjectType,
    invalidCallingDeviceObjectType,
    invalidCallToBePickedUpObjectType,
    invalidCallToDivertObjectType,
    invalidCallToParkObjectType,
    invalidDestinationDeviceObject,
    invalidHeldCallObject,
    invalidMonitorObjectType,
    invalidParkToObjectType,
    messageIDRequired,
    notDifferentDevices,
    notSameDevice,
    objectNotKnown,
    invalidCallID,
    invalidActiveCallID,
    invalidHeldCallID,
    invalidConnectionID,
    invalidActiveConnectionID,
    invalidHeldConnectionID,
    invalidDeviceID,
    invalidActiveDeviceID,
    invalidCalledDeviceID,
    invalidCallingDeviceID,
    invalidCallToParkDeviceID,
    invalidDestinationDeviceID,
    invalidDivertingDeviceID,
    invalidHeldDeviceID,
    invalidParkToDeviceID,
    invalidPickUpDeviceID,
    parameterNotSupported,
    accountCodeNotSupported,
    agentGroupNotSupported,
    agentPasswordNotSupported,
    agentStateNotSupported,
    alertTimeNotSupported,
    allocationNotSupported,
    authorisationCodeNotSupported,
    autoAnswerNotSupported,
    bitRateNotSupported,
    buttonNotSupported,
    callTypeNotSupported,
    charactersToSendNotSupported,
    connectionRateNotSupported,
    connectionReservationNotSupported,
    consultPurposeNotSupported,
    correlatorDataNotSupported,
    delayToleranceNotSupported,
    destinationDetectNotSupported,
    digitModeNotSupported,
    errorValueNotSupported,
    flowDirectionNotSupported,
    forwardingDestinationNotSupported,
    lampNotSupported,
    monitorTypeNotSupported,
    numberOfChannelsNotSupported,
    parameterTypeNotSupported,
    priorityNotSupported,
    privateDataNotSupported,
    pulseDurationNotSupported,
    pulseRateNotSupported,
    remainRetryNotSupported,
    ringCountNotSupported,
    routeUsedNotSupported,
    securityNotSupported,
    swSubdomainCCIETypeNotSupported,
    toneDurationNotSupported,
    sysStatRegIDNotSupported,
    userDataNotSupported,
    privilegeViolationSpecifiedDevice,
    privilegeViolationActiveDevice,
    privilegeViolationCalledDevice,
    privilegeViolationCallingDevice,
    privilegeViolationCallToParkDevice,
    privilegeViolationDestinationDevice,
    privilegeViolationOnDivertingDevice,
    privilegeViolationHeldDevice,
    privilegeViolationOnParkToDevice,
    privilegeViolationPickUpDevice,
    routeingTimerExpired,
    requestIncompatibleWithObject,
    requestIncompatibleWithConnection,
    requestIncompatibleWithActiveConnection,
    requestIncompatibleWithHeldConnection,
    requestIncompatibleWithDevice,
    requestIncompatibleWithCalledDevice,
    requestIncompatibleWithCallingDevice,
    requestIncompatibleWithSubjectDevice,
    requestIncompatibleWithActiveDevice,
    requestIncompatibleWithCallToParkDevice,
    requestIncompatibleWithDestinationDevice,
    requestIncompatibleWithDivertingDevice,
    requestIncompatibleWithHeldDevice,
    requestIncompatibleWithMedia,
    requestIncompatibleWithParkToDevice,
    requestIncompatibleWithPickupDevice,
    serviceNotSupported,
    securityViolation,
    valueOutOfRange,
    agentStateOutOfRange,
    alertTimeOutOfRange,
    allocationOutOfRange,
    autoAnswerOutOfRange,
    bitRateOutOfRange,
    callTypeOutOfRange,
    connectionRateOutOfRange,
    connectionReservoationOutOfRange,
    consultPurposeOutOfRange,
    correlatorDataOutOfRange,
    delayToleranceOutOfRange,
    destinationDetectOutOfRange,
    digitModeOutOfRange,
    doNotDisturbOutOfRange,
    flowDirectionOutOfRange,
    forwardingFlagOutOfRange,
    forwardingTypeOutOfRange,
    hookswitchComponentOutOfRange,
    hookswitchTypeOutOfRange,
    lampModeOutOfRange,
    messageWaitingSettingOutOfRange,
    micGainOutOfRange,
    micMuteOutOfRange,
    monitorTypeOutOfRange,
    numberOfChannelsOutOfRange,
    participationTypeOutOfRange,
    pulseDurationOutOfRange,
    pulseRateOutOfRange,
    ringCountOutOfRange,
    ringPatternOutOfRange,
    ringVolumnOutOfRange,
    routeingAlgorithmOutOfRange,
    speakerMuteOutOfRange,
    speakerVolumeOutOfRange,
    switchingCcittTypeOutOfRange,
    systemStatusOutOfRange,
    toneCharacterOutOfRange,
    toneDurationOutOfRange
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum ParticipationType
  {
    silent,
    active,
    none
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum PendingAgentState
  {
    agentNotReady,
    agentNull,
    agentReady,
    agentWorkingAfterCall
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum PerformanceManagementErrors
  {
    generic,
    performanceLimitExceeded
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum PrivateDataInfoErrors
  {
    cSTAPrivateDataInfoError
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum ReasonForTerm
  {
    normalClearing,
    unsuccessfulCallAttempt,
    abnormalTermination,
    callTransferred,
    other
  }

  [GeneratedCode("System.Web.Services", "2.0.50727.3053")]
  public delegate void ReceiveCallLogEventsCompletedEventHandler(object sender, AsyncCompletedEventArgs e);

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum RejectCause
  {
    busyOverflow,
    queueTimeOverflow,
    capacityOverflow,
    calendarOverflow,
    unknownOverflow
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum ReqAgentState
  {
    loggedOn,
    loggedOff,
    notReady,
    ready,
    workingAfterCall
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum ReqDeviceCategory
  {
    acd,
    groupACD,
    groupHunt,
    groupPick,
    groupUser,
    groupOther,
    networkInterface,
    park,
    routeingDevice,
    station,
    voiceUnit,
    other
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum RingMode
  {
    ringing,
    notRinging
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum SecurityErrors
  {
    generic,
    sequenceNumberViolated,
    timeStampViolated,
    securityInfoViolated
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum SecurityMode
  {
    allEvents,
    allAcks,
    allServReqs
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum SelectValue
  {
    normal,
    leastCost,
    emergency,
    aCD,
    userDefined
  }

  [GeneratedCode("System.Web.Services", "2.0.50727.3053")]
  public delegate void SendStoredCallLogCompletedEventHandler(object sender, SendStoredCallLogCompletedEventArgs e);

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum SignallingCondition
  {
    callDelivered,
    callEstablished
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum SignallingConditionsAction
  {
    destinationDetection,
    remainConnected
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum SimpleCallState
  {
    callNull,
    callPending,
    callOriginated,
    callDelivered,
    callDeliveredHeld,
    callReceived,
    callEstablished,
    callEstablishedHeld,
    callReceivedOnHold,
    callEstablishedOnHold,
    callQueued,
    callQueuedHeld,
    callFailed,
    callFailedHeld,
    callBlocked
  }

  [Serializable]
  [GeneratedCode("System.Xml", "2.0.50727.3082")]
  [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
  public enum StateIncompatibilityErrors
  {
    generic,
    invalidObjectState,
    invalidDeviceState,
    connectedCallExists,
    invalidActiveDeviceState,
    invalidCalledDeviceState,
    invalidCallingDeviceState,
    invalidCallToParkDeviceState,
    invalidDestinationDeviceState,
    invalidDivertingDeviceState,
    invalidHeldDeviceState,
    invalidParkToDeviceState,
    invalidConnectionState,
    invalidActiveConnectionState,
    invalidConnectionIDForActiveCall,
    invalidHeldConnectionState,
    noActiveCall,
    noCallToAnswer,
    noCallToClear,
    noCallToComplete,
    noConnectionToClear,
    noHeldCall,
    incorrectMsgState,
    beginningOfMsg,
    endOfMsg,
    msgSuspended,
    notAbleToPlay,
    notAbleToResume
  }
}
