using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security.Permissions;
using Galdevia.SBCC.Diagnostics;


namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class QueuedEvent
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string monitorCrossRefID;

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ConnectionID queuedConnection;

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SubjectDeviceID queue;

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public CallingDeviceID callingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CalledDeviceID calledDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public RedirectionDeviceID lastRedirectionDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public long numberQueued;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberQueuedSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public long callsInFront;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callsInFrontSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public LocalConnectionState localConnectionInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localConnectionInfoSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public CorrelatorData correlatorData;

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public UserData userData;

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public EventCause cause;

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ServicesPermitted servicesPermitted;

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public NetworkCallingDeviceID networkCallingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public NetworkCalledDeviceID networkCalledDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public AssociatedCallingDeviceID associatedCallingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public AssociatedCalledDeviceID associatedCalledDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public CallCharacteristics callCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public ConnectionInformation queuedConnectionInfo;

        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public CallLinkageData callLinkageData;

        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string subjectOfCall;

        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute("messageInfoItem", IsNullable=false)]
        public MessageInfoItem[] messageInfo;

        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string languagePreferences;

        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceHistoryListItem[] deviceHistory;

        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public CSTACommonArguments extensions;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class RetrievedEvent
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string monitorCrossRefID;

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ConnectionID retrievedConnection;

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SubjectDeviceID retrievingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalConnectionState localConnectionInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localConnectionInfoSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CorrelatorData correlatorData;

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EventCause cause;

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ServicesPermitted servicesPermitted;

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CallCharacteristics callCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ConnectionInformation retrievedConnectionInfo;

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CallLinkageData callLinkageData;

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string languagePreferences;

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public CSTACommonArguments extensions;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class ServiceInitiatedEvent
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string monitorCrossRefID;

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ConnectionID initiatedConnection;

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SubjectDeviceID initiatingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public LocalConnectionState localConnectionInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localConnectionInfoSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public CorrelatorData correlatorData;

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public EventCause cause;

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ServicesPermitted servicesPermitted;

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public CallCharacteristics callCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ConnectionInformation initiatedConnectionInfo;

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public NetworkCallingDeviceID networkCallingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public NetworkCalledDeviceID networkCalledDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public AssociatedCallingDeviceID associatedCallingDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public CallLinkageData callLinkageData;

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string subjectOfCall;

        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("messageInfoItem", IsNullable=false)]
        public MessageInfoItem[] messageInfo;

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string languagePreferences;

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public CSTACommonArguments extensions;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class TransferedEvent
    {
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string monitorCrossRefID;

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ConnectionID primaryOldCall;

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ConnectionID secondaryOldCall;

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SubjectDeviceID transferringDevice;

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public SubjectDeviceID transferredToDevice;

        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("connectionListItem", IsNullable=false)]
        public ConnectionListItem[] transferredConnections;

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public LocalConnectionState localConnectionInfo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localConnectionInfoSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public CorrelatorData correlatorData;

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public UserData userData;

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ChargingInfo chargingInfo;

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public EventCause cause;

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public ServicesPermitted servicesPermitted;

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public MediaCallCharacteristics mediaCallCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public CallCharacteristics callCharacteristics;

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public CallLinkageDataList callLinkageDataList;

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string languagePreferences;

        [System.Xml.Serialization.XmlArrayAttribute(Order=16)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public DeviceHistoryListItem[] deviceHistory;

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public CSTACommonArguments extensions;
    }
}

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents;

    [System.Web.Services.WebServiceBindingAttribute(ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebServiceAttribute(Namespace="http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3", Name="csta-service")]
    public class CallControlFeaturesEventsService : System.Web.Services.Protocols.SoapHttpClientProtocol, ICallControlFeaturesEventsPortBinding
    {
        public void CSTABridgedevent(BridgedEvent BridgedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTABridgedevent: " + BridgedEvent.ToString());
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void CSTACallClearedevent(CallClearedEvent CallClearedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTACallClearedevent: " + CallClearedEvent.ToString());
        }

        public void CSTAConferencedevent(ConferencedEvent ConferencedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAConferencedevent: " + ConferencedEvent.ToString());
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void CSTAConnectionClearedevent(ConnectionClearedEvent ConnectionClearedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAConnectionClearedevent: " + ConnectionClearedEvent.ToString());
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void CSTADeliveredevent(DeliveredEvent DeliveredEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTADeliveredevent: " + DeliveredEvent.calledDevice.deviceIdentifier.Value + " from " + DeliveredEvent.callingDevice.deviceIdentifier.Value);
        }

        public void CSTADigitsDialedevent(DigitsDialedEvent DigitsDialedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTADigitsDialedevent: " + DigitsDialedEvent.ToString());
        }

        public void CSTADivertedevent(DivertedEvent DivertedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTADivertedevent: " + DivertedEvent.ToString());
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void CSTAEstablishedevent(EstablishedEvent EstablishedEvent)
        {
            string dialNumber = EstablishedEvent.lastRedirectionDevice != null ? EstablishedEvent.lastRedirectionDevice.numberDialed.Value : null;
            if (string.IsNullOrEmpty(dialNumber))
            {
                dialNumber = EstablishedEvent.calledDevice.deviceIdentifier.Value;
            }

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAEstablishedevent: " + dialNumber + " from " + EstablishedEvent.callingDevice.deviceIdentifier.Value + " answered by " + EstablishedEvent.answeringDevice.deviceIdentifier.Value);
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void CSTAFailedevent(FailedEvent FailedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAFailedevent " + FailedEvent.calledDevice.deviceIdentifier.Value + " from " + FailedEvent.callingDevice.deviceIdentifier.Value + " - failed on " + FailedEvent.failingDevice.deviceIdentifier.Value);
        }

        public void CSTAHeldevent(HeldEvent HeldEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAHeldevent: " + HeldEvent.ToString());
        }

        public void CSTANetworkCapabilitiesChangedevent(NetworkCapabilitiesChangedEvent NetworkCapabilitiesChangedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTANetworkCapabilitiesChangedevent: " + NetworkCapabilitiesChangedEvent.ToString());
        }

        public void CSTANetworkReachedevent(NetworkReachedEvent NetworkReachedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTANetworkReachedEvent: " + NetworkReachedEvent.ToString());
        }

        public void CSTAOfferedevent(OfferedEvent OfferedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAOfferedevent: " + OfferedEvent.ToString());
        }

        public void CSTAOriginatedevent(OriginatedEvent OriginatedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAOriginatedEvent: " + OriginatedEvent.callingDevice.deviceIdentifier.Value);
        }

        public void CSTAQueuedevent(QueuedEvent QueuedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAQueuedevent: " + QueuedEvent.ToString());
        }

        public void CSTARetrievedevent(RetrievedEvent RetrievedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTARetrievedevent: " + RetrievedEvent.ToString());
        }

        public void CSTAServiceInitiatedevent(ServiceInitiatedEvent ServiceInitiatedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAServiceInitiatedevent: " + ServiceInitiatedEvent.ToString());
        }

        public void CSTATransferredevent(TransferedEvent TransferedEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTATransferredevent: " + TransferedEvent.ToString());
        }
    }
}
