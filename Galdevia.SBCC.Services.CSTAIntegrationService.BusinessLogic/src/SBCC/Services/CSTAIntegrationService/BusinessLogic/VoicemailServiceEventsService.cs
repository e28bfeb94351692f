/*
 * Implements the voicemail event callbacks of IAVMVoicemailServicesEventsPortBinding, each of
 * which only writes an Information entry through LoggingManager and returns. No handler changes
 * state or returns data, and no parameter is read beyond those written into the log text. The
 * XmlIgnore Specified flags that travel beside messageId, newState, target, state and cause are
 * never consulted. Several handlers carry a LinkDemand for unrestricted EnvironmentPermission,
 * which places that permission check on the immediate caller when the call is linked.
 */
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.VoicemailEvents;
using System.Web.Services;
using System.Diagnostics;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControlEvents;
using System.Security.Permissions;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic {
    [System.Web.Services.WebServiceBindingAttribute(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.Web.Services.WebServiceAttribute(Namespace = "http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3", Name = "csta-service")]
    public class VoicemailServiceEventsService : System.Web.Services.Protocols.SoapHttpClientProtocol, IAVMVoicemailServicesEventsPortBinding {
        #region IAVMVoicemailServicesEventsPortBinding Members

        /// <summary>
        /// messageId and newState are concatenated without checking their Specified flags, so an
        /// absent messageId shows as 0. newState renders as its enum member name, or as a number
        /// when the value matches no named member.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void AVMMessageStateChangedEvent(long messageId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, string monitorCrossRefID, voicemailStates newState, [System.Xml.Serialization.XmlIgnoreAttribute()] bool newStateSpecified) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMMessageStateChangedEvent: " + messageId + " - " + newState);
        }

        /// <summary>
        /// Only dateTime reaches the log, as a raw long; the message id, devices, target and flags
        /// are dropped.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void AVMNewMessageEvent(long dateTime, DeviceID device, CSTACommonArguments extensions, long length, long messageId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, string monitorCrossRefID, DeviceID senderDevice, ServicesPermitted servicesPermitted, targetTypes target, [System.Xml.Serialization.XmlIgnoreAttribute()] bool targetSpecified, DeviceID targetDevice, voicemailStates state, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified, string targetName, bool privacy, bool priority) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMNewMessageEvent: " + dateTime);
        }

        /// <summary>
        /// Unlike the handlers marked above, this one has no EnvironmentPermission demand, and it
        /// logs just the event name.
        /// </summary>
        public void AVMPlayedEvent(EventCause cause, [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, ConnectionID connection, CSTACommonArguments extensions, long messageId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, string monitorCrossRefID, DeviceID playingDevice, ServicesPermitted servicesPermitted) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMPlayedEvent");
        }

        /// <summary>
        /// The snapshotDataList entries are not inspected, so neither their contents nor their
        /// number is visible in the log.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void AVMSnapshotEvent(CSTACommonArguments extensions, string monitorCrossRefID, AVMsnapshotData[] snapshotDataList) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMSnapshotEvent");
        }

        /// <summary>
        /// Stop and suspend take the same parameters and differ only in the name written to the
        /// log.
        /// </summary>
        public void AVMStopEvent(EventCause cause, [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, DeviceID chargedDevice, ConnectionID connection, long duration, CSTACommonArguments extensions, long messageId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, string monitorCrossRefID, ServicesPermitted servicesPermitted) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMStopEvent");
        }

        public void AVMSuspendEvent(EventCause cause, [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, DeviceID chargedDevice, ConnectionID connection, long duration, CSTACommonArguments extensions, long messageId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool messageIdSpecified, string monitorCrossRefID, ServicesPermitted servicesPermitted) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMSuspendEvent");
        }

        /// <summary>
        /// The configuration values, including voicemailCode and emailAddress, are received but
        /// none of them is written to the log.
        /// </summary>
        public void AVMGetVoicemailConfigEvent(CSTACommonArguments arguments, DeviceID device, bool voicemailOn, string voicemailCode, VoicemailEmailModeType voicemailEmailMode, bool enableRingback, string emailAddress, string monitorCrossRefID) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMGetVoicemailConfigEvent");
        }

        /// <summary>
        /// switches binds to a wrapper of non-nullable switch elements; its contents, the status,
        /// the cause and both boolean flags are left out of the log.
        /// </summary>
        public void AVMVoicemailStatusEvent(CSTACommonArguments arguments, [System.Xml.Serialization.XmlArrayItemAttribute("switch", IsNullable = false)] string[] switches, voicemailStatus voicemailStatus, EventCause cause, [System.Xml.Serialization.XmlIgnoreAttribute()] bool causeSpecified, bool iisConfigured, bool embaddedVMMode) {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "AVMVoicemailStatusEvent");
        }

        #endregion
    } 

}
