/*
 * Receives CSTA logical-device feature events through one method per event type and records each
 * one as an informational log entry; no handler changes any state of its own. Every method builds
 * its message from a hand-written prefix naming the operation plus the argument's ToString(), and
 * passes it to the shared LoggingManager singleton. The handlers are therefore independent of each
 * other and may be called in any order.
 */
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using Galdevia.SBCC.Diagnostics;
    using System.Diagnostics;

    /// <summary>
    /// The WebService namespace and name are part of the published SOAP contract, so clients that
    /// still use the old values stop matching if either one changes; the binding declares WS-I
    /// Basic Profile 1.1 conformance.
    /// </summary>
    [WebService(Namespace = "http://www.ecma-international.org/standards/ecma-348/csta-wsdl/ed3", Name = "csta-service")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class LogicalDeviceFeaturesEventsService : SoapHttpClientProtocol, LogicalDeviceEvents.ILogicalDeviceFeaturesEventsInterface
    {
        #region ILogicalDeviceFeaturesEventsInterface Members

        /// <summary>
        /// A null argument makes the ToString call throw NullReferenceException before anything is
        /// logged, and the same holds for every handler below.
        /// </summary>
        public void CSTAAgentBusyEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AgentBusyEvent AgentBusyEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAgentBusyEvent: " + AgentBusyEvent.ToString());
        }

        /// <summary>
        /// AgentLoggedOffEvent declares no ToString override, so object.ToString returns the full
        /// type name. The entry therefore reads "CSTAAgentLoggedOffEvent:
        /// Galdevia...LogicalDeviceEvents.AgentLoggedOffEvent", with no agentID, device or cause
        /// values in it.
        /// </summary>
        public void CSTAAgentLoggedOffEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AgentLoggedOffEvent AgentLoggedOffEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAgentLoggedOffEvent: " + AgentLoggedOffEvent.ToString());
        }

        public void CSTAAgentLoggedOnEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AgentLoggedOnEvent AgentLoggedOnEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAgentLoggedOnEvent: " + AgentLoggedOnEvent.ToString());
        }

        public void CSTAAgentNotReadyEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AgentNotReadyEvent AgentNotReadyEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAgentNotReadyEvent: " + AgentNotReadyEvent.ToString());
        }

        public void CSTAAgentReadyEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AgentReadyEvent AgentReadyEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAgentReadyEvent: " + AgentReadyEvent.ToString());
        }

        /// <summary>
        /// The pendingAgentState and cause values of this event do not reach the log text. Their
        /// Specified flags, which mark whether the XML carried each value, are also never read
        /// here.
        /// </summary>
        public void CSTAAgentWorkingAfterCallEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AgentWorkingAfterCallEvent AgentWorkingAfterCallEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAgentWorkingAfterCallEvent: " + AgentWorkingAfterCallEvent.ToString());
        }

        /// <summary>
        /// AutoAnswerEvent also has no ToString override, so numberOfRings and autoAnswerOn do not
        /// appear in the entry.
        /// </summary>
        public void CSTAAutoAnswerEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AutoAnswerEvent AutoAnswerEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAutoAnswerEvent: " + AutoAnswerEvent.ToString());
        }

        public void CSTAAutoWorkModeEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.AutoWorkModeEvent AutoWorkModeEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAAutoWorkModeEvent: " + AutoWorkModeEvent.ToString());
        }

        public void CSTACallBackEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.CallBackEvent CallBackEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTACallBackEvent: " + CallBackEvent.ToString());
        }

        public void CSTACallBackMessageEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.CallBackMessageEvent CallBackMessageEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTACallBackMessageEvent: " + CallBackMessageEvent.ToString());
        }

        public void CSTACallerIDStatusEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.CallerIDStatusEvent CallerIDStatusEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTACallerIDStatusEvent: " + CallerIDStatusEvent.ToString());
        }

        public void CSTADoNotDisturbEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.DoNotDisturbEvent DoNotDisturbEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTADoNotDisturbEvent: " + DoNotDisturbEvent.ToString());
        }

        /// <summary>
        /// Of the event's fields, only the type name is logged, so forwardTo, ringCount and
        /// ringDuration are not recorded. ringCount holds meaningful data only when
        /// ringCountSpecified is true.
        /// </summary>
        public void CSTAForwardingEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.ForwardingEvent ForwardingEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTAForwardingEvent: " + ForwardingEvent.ToString());
        }

        /// <summary>
        /// Each prefix is a separate string literal, so renaming a handler method does not change
        /// the text written for it.
        /// </summary>
        public void CSTARouteingEvent(Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.LogicalDeviceEvents.RouteingEvent RouteingEvent)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTARouteingEvent: " + RouteingEvent.ToString());
        }

        #endregion
    }
}
