using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Galdevia.DALNORIX.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents
{

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class MediaClass {

        [XmlElement(Order=0)]
        public bool voice;

        [XmlIgnore()]
        public bool voiceSpecified;

        [XmlElement(Order=1)]
        public bool data;

        [XmlIgnore()]
        public bool dataSpecified;

        [XmlElement(Order=2)]
        public bool image;

        [XmlIgnore()]
        public bool imageSpecified;

        [XmlElement(Order=3)]
        public bool audio;

        [XmlIgnore()]
        public bool audioSpecified;

        [XmlElement(Order=4)]
        public bool other;

        [XmlIgnore()]
        public bool otherSpecified;

        [XmlElement(Order=5)]
        public bool notKnown;

        [XmlIgnore()]
        public bool notKnownSpecified;

        [XmlElement(Order=6)]
        public bool chat;

        [XmlIgnore()]
        public bool chatSpecified;

        [XmlElement(Order=7)]
        public bool email;

        [XmlIgnore()]
        public bool emailSpecified;

        [XmlElement(Order=8)]
        public bool message;

        [XmlIgnore()]
        public bool messageSpecified;

        [XmlElement(Order=9)]
        public bool im;

        [XmlIgnore()]
        public bool imSpecified;

        [XmlElement(Order=10)]
        public bool sms;

        [XmlIgnore()]
        public bool smsSpecified;

        [XmlElement(Order=11)]
        public bool mms;

        [XmlIgnore()]
        public bool mmsSpecified;
    }

  // MediaCallCharacteristics determines the candidate media call characteristics.
  // The connectionRate determines the maximum connection rate required for a data call, in kilobits per second. The value shall be supplied for data calls.
  // The bitRate indicates whether the rate required on an existing circuit-switched connection, or the non-circuit-switched bandwidth can be varied. The default value is constant. The value shall be supplied for data calls.
  // The delayTolerance determines the maximum allowed end-to-end delay, measured in milliseconds. The value shall be supplied for data calls.
  // The switchingSubDomainCCIEType and switchingSubDomainInformationElements contain the Q.931 coding of the Call Characteristics Information Element. Refer to CallCharacteristics data type for more details.

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DebuggerStepThrough]
    public class MediaCallCharacteristics {

        [XmlElement(Order=0)]
        public MediaClass mediaClass;

        [XmlElement(Order=1)]
        public long connectionRate;

        [XmlIgnore()]
        public bool connectionRateSpecified;

        [XmlElement(Order=2)]
        [DefaultValue(bitRateEnum.constant)]
        public bitRateEnum bitRate;

        [XmlElement(Order=3)]
        public long delayTolerance;

        [XmlIgnore()]
        public bool delayToleranceSpecified;

        [XmlElement(Order=4)]
        public switchingSubDomainCCIETypeEnum switchingSubDomainCCIEType;

        [XmlIgnore()]
        public bool switchingSubDomainCCIETypeSpecified;

        [XmlElement(Order=5)]
        public string switchingSubDomainInformationElements;

        public MediaCallCharacteristics() {
            this.bitRate = bitRateEnum.constant;
        }
    }

  // The VoiceServices structure enables or disables the VoiceUnit service requests. If an element is omitted then it is not considered and the value of the respective service remains unchanged. If provided and set to true it enables the use of the service for the specified object. If provided and set to false it disables the use of the service for the specified object.
    [Serializable]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DebuggerStepThrough]
    public class VoiceServices {

        [XmlElement(Order=0)]
        public bool activate;

        [XmlIgnore()]
        public bool activateSpecified;

        [XmlElement(Order=1)]
        public bool clear;

        [XmlIgnore()]
        public bool clearSpecified;

        [XmlElement(Order=2)]
        public bool deactivate;

        [XmlIgnore()]
        public bool deactivateSpecified;

        [XmlElement(Order=3)]
        public bool concatenateMessage;

        [XmlIgnore()]
        public bool concatenateMessageSpecified;

        [XmlElement(Order=4)]
        public bool deleteMessage;

        [XmlIgnore()]
        public bool deleteMessageSpecified;

        [XmlElement(Order=5)]
        public bool playMessage;

        [XmlIgnore()]
        public bool playMessageSpecified;

        [XmlElement(Order=6)]
        public bool queryVoiceAttribute;

        [XmlIgnore()]
        public bool queryVoiceAttributeSpecified;

        [XmlElement(Order=7)]
        public bool recordMessage;

        [XmlIgnore()]
        public bool recordMessageSpecified;

        [XmlElement(Order=8)]
        public bool reposition;

        [XmlIgnore()]
        public bool repositionSpecified;

        [XmlElement(Order=9)]
        public bool resume;

        [XmlIgnore()]
        public bool resumeSpecified;

        [XmlElement(Order=10)]
        public bool review;

        [XmlIgnore()]
        public bool reviewSpecified;

        [XmlElement(Order=11)]
        public bool setVoiceAttribute;

        [XmlIgnore()]
        public bool setVoiceAttributeSpecified;

        [XmlElement(Order=12)]
        public bool stop;

        [XmlIgnore()]
        public bool stopSpecified;

        [XmlElement(Order=13)]
        public bool suspend;

        [XmlIgnore()]
        public bool suspendSpecified;

        [XmlElement(Order=14)]
        public bool synthesizeMessage;

        [XmlIgnore()]
        public bool synthesizeMessageSpecified;
    }

    // RouteingServices provides for controlling routeing services to be performed for calls at a specified (device) object
  // Each requested service, denoted by the TRUE value, may be enabled (default) or disabled
  // Elements of the set that are subordinate to "RouteingServices" are eliminated once they are wholly used, or replaced by a record with value "FALSE"
  // The effect of the elements is as indicated in the table below:
  // Element Effect if present Effect if omitted
  // retained
  // routeRegister Route registration is enabled unchanged
  // routeRegisterCancel Cancellation of route registration is enabled unchanged
  // retained
  // routeRegisterAbort Abortion of route registration is enabled unchanged
  // reRoute Route allocation is enabled unchanged
  // reRouteDone reRoute service has been disabled false
  // routeEnd Abortion of the incoming call portion of an inter-switching unit for a switched virtual circuit (SVC) service set connection is enabled unchanged
  // routeReject Rejection of the incoming call portion of an inter-switching unit SVC service set connection (e.g. in conditions of incompatible originating and destination rule usage) is enabled unchanged
  // routeRequest Requesting re-routeing for an incoming call portion of an inter-switching unit for an SVC service set connection is enabled unchanged
  // routeSelect Route selection is enabled unchanged
  // routeUsed Indication of actual use of a route is enabled unchanged
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class RouteingServices {

        [XmlElement(Order=0)]
        public bool routeRegister;

        [XmlIgnore()]
        public bool routeRegisterSpecified;

        [XmlElement(Order=1)]
        public bool routeRegisterCancel;

        [XmlIgnore()]
        public bool routeRegisterCancelSpecified;

        [XmlElement(Order=2)]
        public bool routeRegisterAbort;

        [XmlIgnore()]
        public bool routeRegisterAbortSpecified;

        [XmlElement(Order=3)]
        public bool reRoute;

        [XmlIgnore()]
        public bool reRouteSpecified;

        [XmlElement(Order=4)]
        public bool routeEnd;

        [XmlIgnore()]
        public bool routeEndSpecified;

        [XmlElement(Order=5)]
        public bool routeReject;

        [XmlIgnore()]
        public bool routeRejectSpecified;

        [XmlElement(Order=6)]
        public bool routeRequest;

        [XmlIgnore()]
        public bool routeRequestSpecified;

        [XmlElement(Order=7)]
        public bool routeSelect;

        [XmlIgnore()]
        public bool routeSelectSpecified;

        [XmlElement(Order=8)]
        public bool routeUsed;

        [XmlIgnore()]
        public bool routeUsedSpecified;
    }

   
   // MediaAttachmentServices enables or disables services that allow changing the media attachments for the specified calls. Each requested service, denoted by the TRUE value, may be enabled (default), disabled. Elements of the set that are subordinate to "MediaAttatchmentSqervices" are eliminated once they are wholly used, or replaced by a record with value "FALSE" If an element is omitted then its service is unchanged; otherwise the effect of the elements is as indicated in the table below
  // Element Effect if present Effect if omitted
  // attachMediaService CSTA service attachMedia
  // detachMediaService CSTA service detachMedia
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class MediaAttachmentServices {

        [XmlElement(Order=0)]
        public bool attachMediaService;

        [XmlIgnore()]
        public bool attachMediaServiceSpecified;

        [XmlElement(Order=1)]
        public bool detachMediaService;

        [XmlIgnore()]
        public bool detachMediaServiceSpecified;
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class CallAssociatedServices {

        [XmlElement(Order=0)]
        public bool associateData;

        [XmlIgnore()]
        public bool associateDataSpecified;

        [XmlElement(Order=1)]
        public bool cancelTelephonyTones;

        [XmlIgnore()]
        public bool cancelTelephonyTonesSpecified;

        [XmlElement(Order=2)]
        public bool generateDigits;

        [XmlIgnore()]
        public bool generateDigitsSpecified;

        [XmlElement(Order=3)]
        public bool generateTelephonyTones;

        [XmlIgnore()]
        public bool generateTelephonyTonesSpecified;

        [XmlElement(Order=4)]
        public bool sendUserInformation;

        [XmlIgnore()]
        public bool sendUserInformationSpecified;

        [XmlElement(Order=5)]
        public bool changeConnectionInformation;

        [XmlIgnore()]
        public bool changeConnectionInformationSpecified;
    }

  // The CallControlServices structure controls the telephony services permitted for the specified device object for adding or changing the state of the call at a specified (device) object.
  // The CSTA APDU will be rejected if the device object requests for an unsupported service.
  // Each requested service, denoted by a TRUE value, may be enabled or disabled.
  // The set only identifies those supported services that have to be identified exceptionally (e.g. for a specific object), or indicate the result for a service or permitted services (e.g. by return of the service values, in complete or an extract subset form).
  // The set elements and their respective effects are indicated in the table below:
  // Element Effect if present Effect if omitted
  // acceptCall acceptCall service enabled unchanged
  // alternateCall alternateCall enabled unchanged
  // answerCall answerCall enabled, retained unchanged
  // callBack callBack enabled unchanged
  // callBackMessage callBackMessage enabled unchanged
  // campOnCall campOnCall enabled unchanged
  // clearCall clearCall enabled unchanged
  // clearConnection clearConnection enabled unchanged
  // conferenceCall conferenceCall enabled unchanged
  // consulationCall consultationCall enabled unchanged
  // deflectCall deflectCall enabled unchanged
  // dialDigits DialDigits enabled unchanged
  // directedPickupCall directedPickupCall enabled unchanged
  // groupPickupCall groupPickupCall enabled unchanged
  // holdCall holdCall enabled unchanged
  // intrudeCall intrudeCall enabled unchanged
  // joinCall joinCall enabled unchanged
  // makeCall makeCall enabled unchanged
  // makePredictiveCall makePredictiveCall enabled unchanged
  // parkCall parkCall enabled unchanged
  // reconnectCall reconnectCall enabled unchanged
  // retrieveCall retrieveCall enabled unchanged
  // sendMessage sendMessage enabled unchanged
  // singleStepConference singleStepConference enabled unchanged
  // singleStepTransfer singleStepTransfer enabled unchanged
  // transferCall transferCall enabled unchanged
    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class CallControlServices {

        [XmlElement(Order=0)]
        public bool acceptCall;

        [XmlIgnore()]
        public bool acceptCallSpecified;

        [XmlElement(Order=1)]
        public bool alternateCall;

        [XmlIgnore()]
        public bool alternateCallSpecified;

        [XmlElement(Order=2)]
        public bool answerCall;

        [XmlIgnore()]
        public bool answerCallSpecified;

        [XmlElement(Order=3)]
        public bool callBack;

        [XmlIgnore()]
        public bool callBackSpecified;

        [XmlElement(Order=4)]
        public bool callBackMessage;

        [XmlIgnore()]
        public bool callBackMessageSpecified;

        [XmlElement(Order=5)]
        public bool campOnCall;

        [XmlIgnore()]
        public bool campOnCallSpecified;

        [XmlElement(Order=6)]
        public bool clearCall;

        [XmlIgnore()]
        public bool clearCallSpecified;

        [XmlElement(Order=7)]
        public bool clearConnection;

        [XmlIgnore()]
        public bool clearConnectionSpecified;

        [XmlElement(Order=8)]
        public bool conferenceCall;

        [XmlIgnore()]
        public bool conferenceCallSpecified;

        [XmlElement(Order=9)]
        public bool consultationCall;

        [XmlIgnore()]
        public bool consultationCallSpecified;

        [XmlElement(Order=10)]
        public bool deflectCall;

        [XmlIgnore()]
        public bool deflectCallSpecified;

        [XmlElement(Order=11)]
        public bool dialDigits;

        [XmlIgnore()]
        public bool dialDigitsSpecified;

        [XmlElement(Order=12)]
        public bool directedPickupCall;

        [XmlIgnore()]
        public bool directedPickupCallSpecified;

        [XmlElement(Order=13)]
        public bool groupPickupCall;

        [XmlIgnore()]
        public bool groupPickupCallSpecified;

        [XmlElement(Order=14)]
        public bool holdCall;

        [XmlIgnore()]
        public bool holdCallSpecified;

        [XmlElement(Order=15)]
        public bool intrudeCall;

        [XmlIgnore()]
        public bool intrudeCallSpecified;

        [XmlElement(Order=16)]
        public bool joinCall;

        [XmlIgnore()]
        public bool joinCallSpecified;

        [XmlElement(Order=17)]
        public bool makeCall;

        [XmlIgnore()]
        public bool makeCallSpecified;

        [XmlElement(Order=18)]
        public bool makePredictiveCall;

        [XmlIgnore()]
        public bool makePredictiveCallSpecified;

        [XmlElement(Order=19)]
        public bool parkCall;

        [XmlIgnore()]
        public bool parkCallSpecified;

        [XmlElement(Order=20)]
        public bool reconnectCall;

        [XmlIgnore()]
        public bool reconnectCallSpecified;

        [XmlElement(Order=21)]
        public bool retrieveCall;

        [XmlIgnore()]
        public bool retrieveCallSpecified;

        [XmlElement(Order=22)]
        public bool sendMessage;

        [XmlIgnore()]
        public bool sendMessageSpecified;

        [XmlElement(Order=23)]
        public bool singleStepConference;

        [XmlIgnore()]
        public bool singleStepConferenceSpecified;

        [XmlElement(Order=24)]
        public bool singleStepTransfer;

        [XmlIgnore()]
        public bool singleStepTransferSpecified;

        [XmlElement(Order=25)]
        public bool transferCall;

        [XmlIgnore()]
        public bool transferCallSpecified;
    }

    // The ServicesPermitted structure contains the supported CSTA services that do not need to be identified exceptionally (e.g. for a specific object)
  // Each requested service, denoted by the TRUE value, may be enabled or disabled.
  // If an element is omitted then the corresponding service is disabled. Only elements for the supported services are required to be returned. The CSTA APDU will be rejected if the request for a service is denied for that object
  [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class ServicesPermitted {

        [XmlElement(Order=0)]
        public CallControlServices callControlServices;

        [XmlElement(Order=1)]
        public CallAssociatedServices callAssociatedServices;

        [XmlElement(Order=2)]
        public MediaAttachmentServices mediaAttachementServices;

        [XmlElement(Order=3)]
        public RouteingServices routeingServices;

        [XmlElement(Order=4)]
        public VoiceServices voiceServices;
    }

   // The type UserData contains the arbitrary user data attached to a call.
  // For string type, instances of the type UserData containing the characters ’,’left single quote’, ’justone right quote’ or ’.right
   // single quote’ shall be represented as specified by 10.2.1.
    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class UserData {

        [XmlElement(Order=0)]
        public string @string;

        [XmlElement(Order=1)]
        public UserDataPrivate @private;
    }
    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class UserDataPrivate {

        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any;
    }

    // The type CorrelatorData contains the correlator data string provided at the API to tag the request.
  // For string type, instances of the type TCorrelatorData containing the characters ’,’left single quote’, ’just one right quote’ or’.right
   // single quote’ shall be represented as specified by 10.2.1.
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CorrelatorData {

        [XmlElement(Order=0)]
        public string @string;

        [XmlElement(Order=1)]
        public CorrelatorDataPrivate @private;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class CorrelatorDataPrivate {

        [XmlAnyElement(Order=0)]
        public System.Xml.XmlElement[] Any;
    }
    [Serializable]
    [DebuggerStepThrough]
    [XmlInclude(typeof(AssociatedCallingDeviceID))]
    [XmlInclude(typeof(NetworkCallingDeviceID))]
    [XmlInclude(typeof(CalledDeviceID))]
    [XmlInclude(typeof(AssociatedCalledDeviceID))]
    [XmlInclude(typeof(CallingDeviceID))]
    [XmlInclude(typeof(SubjectDeviceID))]
    [XmlInclude(typeof(NetworkCalledDeviceID))]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ExtendedDeviceID {

        [XmlElement(Order=0)]
        public DeviceID deviceIdentifier;

        [XmlElement(Order=1)]
        public Empty notKnown;

        [XmlElement(Order=2)]
        public Empty restricted;
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class AssociatedCalledDeviceID : ExtendedDeviceID {
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class AssociatedCallingDeviceID : ExtendedDeviceID {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class NetworkCalledDeviceID : ExtendedDeviceID {
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class NetworkCallingDeviceID : ExtendedDeviceID {
    }

    [Serializable]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    public class CalledDeviceID : ExtendedDeviceID {
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class SubjectDeviceID : ExtendedDeviceID {
    }

    [Serializable]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [XmlType(Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class CallingDeviceID : ExtendedDeviceID {
    }
    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    public class CallClearedEvent {

        [XmlElement(Order=0)]
        public string monitorCrossRefID;

        [XmlElement(Order=1)]
        public ConnectionID clearedCall;

        [XmlElement(Order=2)]
        public CorrelatorData correlatorData;

        [XmlElement(Order=3)]
        public UserData userData;

        [XmlElement(Order=4)]
        public EventCause cause;

        [XmlElement(Order=5)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [XmlElement(Order=6)]
        public CallCharacteristics callCharacteristics;

        [XmlElement(Order=7)]
        public CallLinkageData callLinkageData;

        [XmlElement(Order=8)]
        public string languagePreferences;

        [XmlElement(Order=9)]
        public CSTACommonArguments extensions;
    }

    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DesignerCategory("code")]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DebuggerStepThrough]
    public class ConferencedEvent {

        [XmlElement(Order=0)]
        public string monitorCrossRefID;

        [XmlElement(Order=1)]
        public ConnectionID primaryOldCall;

        [XmlElement(Order=2)]
        public ConnectionID secondaryOldCall;

        [XmlElement(Order=3)]
        public SubjectDeviceID conferencingDevice;

        [XmlElement(Order=4)]
        public SubjectDeviceID addedParty;

        [XmlArray(Order=5)]
        [XmlArrayItem("connectionListItem", IsNullable=false)]
        public ConnectionListItem[] conferenceConnections;

        [XmlElement(Order=6)]
        public LocalConnectionState localConnectionInfo;

        [XmlIgnore()]
        public bool localConnectionInfoSpecified;

        [XmlElement(Order=7)]
        public CorrelatorData correlatorData;

        [XmlElement(Order=8)]
        public UserData userData;

        [XmlElement(Order=9)]
        public EventCause cause;

        [XmlElement(Order=10)]
        public ServicesPermitted servicesPermitted;

        [XmlElement(Order=11)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [XmlElement(Order=12)]
        public CallCharacteristics callCharacteristics;

        [XmlElement(Order=13)]
        public CallLinkageDataList callLinkageDataList;

        [XmlElement(Order=14)]
        public string languagePreferences;

        [XmlArrayItem(IsNullable=false)]
        [XmlArray(Order=15)]
        public DeviceHistoryListItem[] deviceHistory;

        [XmlElement(Order=16)]
        public CSTACommonArguments extensions;
    }

    [Serializable]
    [GeneratedCode("wsdl", "2.0.50727.3038")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [DebuggerStepThrough]
    public class ConnectionClearedEvent {

        [XmlElement(Order=0)]
        public string monitorCrossRefID;

        [XmlElement(Order=1)]
        public ConnectionID droppedConnection;

        [XmlElement(Order=2)]
        public SubjectDeviceID releasingDevice;

        [XmlElement(Order=3)]
        public LocalConnectionState localConnectionInfo;

        [XmlIgnore()]
        public bool localConnectionInfoSpecified;

        [XmlElement(Order=4)]
        public CorrelatorData correlatorData;

        [XmlElement(Order=5)]
        public UserData userData;

        [XmlElement(Order=6)]
        public ChargingInfo chargingInfo;

        [XmlElement(Order=7)]
        public EventCause cause;

        [XmlElement(Order=8)]
        public ServicesPermitted servicesPermitted;

        [XmlElement(Order=9)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [XmlElement(Order=10)]
        public CallCharacteristics callCharacteristics;

        [XmlElement(Order=11)]
        public ConnectionInformation droppedConnectionInfo;

        [XmlElement(Order=12)]
        public CallLinkageData callLinkageData;

        [XmlElement(Order=13)]
        public string languagePreferences;

        [XmlArray(Order=14)]
        [XmlArrayItem(IsNullable=false)]
        public DeviceHistoryListItem[] deviceHistory;

        [XmlElement(Order=15)]
        public CSTACommonArguments extensions;
    }
}
