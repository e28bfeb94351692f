/*
 * Gives callers a typed gateway to the historical reporting web service. A constructor reads the
 * endpoint address from application settings, builds user-name credentials from the given name and
 * secure password, and asks ProxyFactory for one client proxy that every later call reuses. Each
 * interface method passes its arguments to that proxy unchanged and returns the service's result
 * as is. Communication and timeout failures, plus WebException for the two report file calls, go
 * to HandleException, which sorts them by exception type and message text into ServiceException
 * kinds or a logged ApplicationException. The m_suppressEvents flag is fixed at construction and
 * decides only whether event log entries are written; trace log entries do not depend on it.
 */
using System;
using System.Linq;
using Galdevia.SBCC.Diagnostics;

using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.IdentityModel.Selectors;

using System.Diagnostics;
using System.Configuration;
using System.ServiceModel.Configuration;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;

using Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess
{
    /// <summary>
    /// Wraps the generated historical reporting client. Each operation forwards to the proxy and
    /// turns a communication failure or timeout into a typed error through HandleException. All
    /// calls share one proxy, which lasts until Dispose.
    /// </summary>
    public sealed class HistoricalReportingServiceAgent : ServiceAgentBase, IHistoricalReportingAgent, IDisposable
    {
        /// <summary>
        /// The one channel shared by every operation. A constructor that finishes sets it to a
        /// non-null proxy, and Dispose puts it back to null.
        /// </summary>
        private HistoricalReportingServiceClient serviceProxy = null;
        /// <summary>
        /// Read by HandleException and by the three lookup methods that write start and complete
        /// entries. Being readonly, it can change only inside a constructor, and only the
        /// four-argument constructor sets it.
        /// </summary>
        private readonly bool m_suppressEvents = false;

        /// <summary>
        /// Events are never suppressed for agents made here, and the operation timeout is left as
        /// ProxyFactory set it up.
        /// </summary>
        public HistoricalReportingServiceAgent(string username, System.Security.SecureString passwordHash)
        {
            // Every step, including the configuration check, runs inside this try. Any
            // construction failure is therefore logged before it leaves the constructor, and
            // because it is rethrown the caller never receives a half-built agent.
            try
            {
                // The password is turned back into a plain string because UserIdentity takes it in
                // that form.
                UserIdentity identity = new UserIdentity(username, SecurityCommon.RecoverSecureString(passwordHash));
                // The security data carries both the identity and a session id, and ProxyFactory
                // receives them together as one object.
                UserNameSecurityData userNameSecurityData = new UserNameSecurityData();
                userNameSecurityData.Identity = identity;
                // The session id is set to an empty string explicitly rather than left at the
                // property's default.
                userNameSecurityData.BrowserSessionId = string.Empty;

                // This is assigned only on the branch that finds the setting; the other branch
                // throws, so the compiler sees it as assigned before ProxyFactory uses it.
                string endpointAddress;

                // The address setting is required. Only a missing key is rejected here; an empty
                // value gets past this check and is handed to ProxyFactory.
                if (ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"] != null)
                {
                    // The key is read twice, once for the test and once for the value. Under
                    // unchanged configuration both reads return the same string.
                    endpointAddress = ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"];
                }
                else
                {
                    // Thrown inside the try, so a missing setting still goes through the catch
                    // below and is written to both the event log and the trace log before the
                    // caller sees it.
                    throw new ApplicationException("Historical reporting service URL was not available");
                }

                // The generic arguments name the generated client class and its contract
                // interface. If this call throws, serviceProxy stays null and the exception is
                // logged and rethrown.
                serviceProxy =
                     ProxyFactory.CreateProxy<HistoricalReportingServiceClient, HistoricalReportingService>(endpointAddress, userNameSecurityData);
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, goes to the event log under the lookup
                // category. The same text goes to the trace log on the next line.
                EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Error,
                                EventLogger.EventLogCategory.HistoricalReportingService_Lookup, 2008, "Exception: " + ex.ToString());
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw keeps the original stack trace. Construction failures are not
                // passed through HandleException, so the caller sees the raw exception type rather
                // than a ServiceException.
                throw;
            }
        }

        /// <summary>
        /// Same as the first constructor, but it also sets the per-call timeout and can keep this
        /// agent out of the event log. The trace log is always written.
        /// </summary>
        public HistoricalReportingServiceAgent(string username, System.Security.SecureString passwordHash, int timeoutMs, bool suppressEvents)
        {
            // The credential and address steps match the first constructor. Only the timeout
            // assignment and the suppression flag are added after the proxy exists.
            try
            {
                // The password is turned into plain text before the address check, so this
                // conversion happens even when the setting turns out to be missing.
                UserIdentity identity = new UserIdentity(username, SecurityCommon.RecoverSecureString(passwordHash));
                UserNameSecurityData userNameSecurityData = new UserNameSecurityData();
                userNameSecurityData.Identity = identity;
                userNameSecurityData.BrowserSessionId = string.Empty;

                string endpointAddress;

                if (ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"] != null)
                {
                    endpointAddress = ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"];
                }
                else
                {
                    // Also thrown inside the try, so whether it reaches the event log depends on
                    // the suppressEvents argument, not on the field.
                    throw new ApplicationException("Historical reporting service URL was not available");
                }

                // This proxy must exist before the timeout can be applied to its InnerChannel on
                // the following line.
                serviceProxy =
                     ProxyFactory.CreateProxy<HistoricalReportingServiceClient, HistoricalReportingService>(endpointAddress, userNameSecurityData);

                // Applies to every later call made on this channel. For example, timeoutMs = 30000
                // gives a 30 second limit on each operation.
                serviceProxy.InnerChannel.OperationTimeout = TimeSpan.FromMilliseconds(timeoutMs);
                // Set only once the proxy exists, so the catch below tests the suppressEvents
                // parameter and not this field, which would still be false there.
                m_suppressEvents = suppressEvents;
            }
            catch (Exception ex)
            {
                // Under suppression, a construction failure still goes to the trace log and is
                // rethrown; only the event log entry is skipped.
                if (!suppressEvents)
                {
                    // The entry text is the same one the first constructor writes, so both
                    // constructors leave the same event log entry on failure.
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Error,
                                    EventLogger.EventLogCategory.HistoricalReportingService_Lookup, 2008, "Exception: " + ex.ToString());
                }
                // This trace entry is written whatever suppressEvents says, and it carries the
                // same full exception text.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // As in the first constructor, the exception is rethrown unchanged and is not
                // converted to a ServiceException.
                throw;
            }
        }

        /// <summary>
        /// Clearing the field makes a second Dispose do nothing. Any operation called after Dispose
        /// meets a null proxy rather than a ServiceException.
        /// </summary>
        public void Dispose()
        {
            if (serviceProxy != null)
            {
                try
                {
                    // Close shuts the channel down in an orderly way by talking to the service. It
                    // can fail if the channel is already faulted or the service does not answer in
                    // time.
                    serviceProxy.Close();
                }
                catch (CommunicationException)
                {
                    // Abort tears the channel down locally without contacting the service, so
                    // neither of these two failure kinds leaves Dispose. An exception of any other
                    // type from Close still propagates out of Dispose.
                    serviceProxy.Abort();
                }
                catch (TimeoutException)
                {
                    serviceProxy.Abort();
                }
                // Cleared only after Close or Abort has run. The guard above then skips all
                // channel work on any later Dispose.
                serviceProxy = null;
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns only the host part of the endpoint URI the proxy was built with, so the scheme,
        /// port and path are dropped.
        /// </summary>
        public string GetHostname()
        {
            try
            {
                // The address is read from the local endpoint description and no service call is
                // made. The only failures here are local ones, such as a proxy already cleared by
                // Dispose.
                Uri endpointAddress = serviceProxy.Endpoint.Address.Uri;
                return endpointAddress.Host;
            }
            catch (Exception ex)
            {
                // Only the trace log is written here, whatever m_suppressEvents says. The
                // exception is rethrown as is rather than passed through HandleException.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        #region Implementation of the IHistoricalReportingAgent interface
        /// <summary>
        /// Like the other interface methods, it returns the proxy's result unchanged. Only
        /// CommunicationException and TimeoutException are translated; any other exception type
        /// passes through untouched.
        /// </summary>
        public ReportList ListReports(int userID)
        {
            try
            {
                // SecurityAccessDeniedException derives from CommunicationException. A rejected
                // logon is therefore caught by the first handler and classified by HandleException
                // as a logon failure.
                return serviceProxy.ListReports(userID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.ListReports failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.ListReports failed", ex);
            }
        }

        /// <summary>
        /// This is one of the three lookups that bracket the service call with event log entries;
        /// the others are GetScheduleProperties and GetMaintenanceProperties.
        /// </summary>
        public ReportParameters LoadStandardReportParameterDataset(int reportID)
        {
            try
            {
                // Lookup start and complete entries are written only for this call,
                // GetScheduleProperties and GetMaintenanceProperties, and never when events are
                // suppressed. If the call fails, no complete entry is written.
                if (!m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Information,
                                    EventLogger.EventLogCategory.HistoricalReportingService_LookupStart, 3016);
                }
                // If this call throws, control jumps straight to the catch blocks. The start entry
                // above may already have been written.
                ReportParameters parameterSet = serviceProxy.LoadStandardReportParameterDataset(reportID);
                if (!m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Information,
                                    EventLogger.EventLogCategory.HistoricalReportingService_LookupComplete, 1016, 1000);
                }
                // The dataset the service returned is handed back without any check of its
                // content.
                return parameterSet;
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.LoadStandardReportParameterDataset failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.LoadStandardReportParameterDataset failed", ex);
            }
        }

        /// <summary>
        /// Both ids go to the service as given. This wrapper does not check how the parameter set
        /// relates to the user.
        /// </summary>
        public ReportSavedParameters LoadSavedReportParameterSet(int reportParameterID, int userID)
        {
            try
            {
                return serviceProxy.LoadSavedReportParameterSet(reportParameterID, userID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.LoadSavedReportParameterSet failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.LoadSavedReportParameterSet failed", ex);
            }
        }

        /// <summary>
        /// Calls the same service operation as SaveReportParameters below; the two differ only in
        /// the text of the failure message.
        /// </summary>
        public int SaveReportParamaters(ReportSavedParameters reportSavedParamaters)
        {
            try
            {
                // The int returned is the service's own result from the save operation, passed
                // through unchanged.
                return serviceProxy.SaveReportParameters(reportSavedParamaters);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.SaveReportParamaters failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.SaveReportParamaters failed", ex);
            }
        }

        /// <summary>
        /// Sends the user id with the request. GetAllLastRunTasks below sends no user id at all.
        /// </summary>
        public LastRunReport[] GetLastRunReports(int userID)
        {
            try
            {
                return serviceProxy.GetLastRunReports(userID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetLastRunReports failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetLastRunReports failed", ex);
            }
        }

        /// <summary>
        /// Takes no arguments, so nothing here narrows the result to one user.
        /// </summary>
        public LastRunReport[] GetAllLastRunTasks()
        {
            try
            {
                return serviceProxy.GetAllLastRunTasks();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetAllLastRunTasks failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetAllLastRunTasks failed", ex);
            }
        }

        /// <summary>
        /// Unlike most wrappers here, this method also catches System.Net.WebException, which is
        /// not a CommunicationException, so errors from the underlying web transport are classified
        /// too.
        /// </summary>
        public byte[] GetReportFileContent(ReportKind kind, ReportSavedParameters savedParameters, string connectionId, int priority)
        {
            try
            {
                return serviceProxy.GetReportFileContent(kind, savedParameters, connectionId, priority);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportFileContent failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportFileContent failed", ex);
            }
            catch (System.Net.WebException wex)
            {
                // A WebException whose message contains "operation has timed out" becomes a
                // TimeoutOnOperation ServiceException. Any other WebException is logged and
                // wrapped in an ApplicationException.
                throw HandleException("HistoricalReportingService.GetReportFileContent failed", wex);
            }
        }

        /// <summary>
        /// Uses the same parameters and the same three catch clauses as GetReportFileContent, but
        /// the service returns a string instead of a byte array.
        /// </summary>
        public string GetReportFilePath(ReportKind kind, ReportSavedParameters savedParameters, string connectionId, int priority)
        {
            try
            {
                return serviceProxy.GetReportFilePath(kind, savedParameters, connectionId, priority);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportFilePath failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportFilePath failed", ex);
            }
            catch (System.Net.WebException wex)
            {
                throw HandleException("HistoricalReportingService.GetReportFilePath failed", wex);
            }
        }

        /// <summary>
        /// Takes no arguments and returns the service's string unchanged.
        /// </summary>
        public string InitializeReportFileContent()
        {
            try
            {
                return serviceProxy.InitializeReportFileContent();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.InitializeReportFileContent failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.InitializeReportFileContent failed", ex);
            }
        }

        /// <summary>
        /// Returns nothing on success, so a failure is visible to the caller only as the exception
        /// HandleException builds.
        /// </summary>
        public void CancelReportFileContent(string connectionId)
        {
            try
            {
                serviceProxy.CancelReportFileContent(connectionId);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.CancelReportFileContent failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.CancelReportFileContent failed", ex);
            }
        }

        /// <summary>
        /// Each count is its own round trip on the shared channel, so reading this and the queue
        /// size takes two service calls.
        /// </summary>
        public int GetReportConnectionActiveSize()
        {
            try
            {
                return serviceProxy.GetReportConnectionActiveSize();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionActiveSize failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionActiveSize failed", ex);
            }
        }

        public int GetReportConnectionQueueSize()
        {
            try
            {
                return serviceProxy.GetReportConnectionQueueSize();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionQueueSize failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionQueueSize failed", ex);
            }
        }

        /// <summary>
        /// The target selection and the user id are both sent unchanged, and the service's array is
        /// returned as is.
        /// </summary>
        public MultiValueParameter[] GetTargetValues(ReportTargets targets, int userID)
        {
            try
            {
                return serviceProxy.GetTargetValues(targets, userID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetTargetValues failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetTargetValues failed", ex);
            }
        }

        /// <summary>
        /// Takes no arguments; the filter array comes straight from the service.
        /// </summary>
        public ReportTargetFilter[] GetTargetFilters()
        {
            try
            {
                return serviceProxy.GetTargetFilters();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetTargetFilters failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetTargetFilters failed", ex);
            }
        }

        public int SaveReportParameters(ReportSavedParameters savedParameters)
        {
            try
            {
                // The same proxy operation that SaveReportParamaters calls, with the same
                // pass-through of the returned int.
                return serviceProxy.SaveReportParameters(savedParameters);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.SaveReportParameters failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.SaveReportParameters failed", ex);
            }
        }

        public void UpdateReportParameters(ReportSavedParameters updatedParameters)
        {
            try
            {
                // Returns nothing, so the update's success shows only as the absence of an
                // exception.
                serviceProxy.UpdateReportParameters(updatedParameters);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.UpdateReportParameters failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.UpdateReportParameters failed", ex);
            }
        }

        public void AddLastRunReport(LastRunReport lastRunReport)
        {
            try
            {
                // Sends the record to the service unchanged; nothing here fills in or checks its
                // fields first.
                serviceProxy.AddLastRunReport(lastRunReport);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.AddLastRunReport failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.AddLastRunReport failed", ex);
            }
        }

        public int DeleteSavedReport(int reportParameterID, int userID)
        {
            try
            {
                // The int the service returns is passed back unchanged, and both ids are sent as
                // given.
                return serviceProxy.DeleteSavedReport(reportParameterID, userID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.DeleteSavedReport failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.DeleteSavedReport failed", ex);
            }
        }

        public ScheduledReport[] GetScheduledReports(int userID)
        {
            try
            {
                // Sends the user id and returns the service's array of scheduled reports
                // unchanged.
                return serviceProxy.GetScheduledReports(userID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetScheduledReports failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetScheduledReports failed", ex);
            }
        }

        public ScheduledReport GetScheduleProperties(int scheduledReportID)
        {
            try
            {
                if (!m_suppressEvents)
                {
                    // This is the same start and complete pair of entries that
                    // LoadStandardReportParameterDataset writes, under the same suppression rule.
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Information,
                                   EventLogger.EventLogCategory.HistoricalReportingService_LookupStart, 3016);
                }
                // A failure here skips the complete entry below, so only the start entry stays in
                // the event log.
                ScheduledReport report = serviceProxy.GetScheduleProperties(scheduledReportID);
                if (!m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Information,
                                    EventLogger.EventLogCategory.HistoricalReportingService_LookupComplete, 1016, 1000);
                }
                return report;
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetScheduleProperties failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetScheduleProperties failed", ex);
            }
        }

        /// <summary>
        /// Returns nothing, so the update's success shows only as the absence of an exception.
        /// </summary>
        public void UpdateScheduleProperties(ScheduledReport scheduledReport)
        {
            try
            {
                serviceProxy.UpdateScheduleProperties(scheduledReport);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.UpdateScheduleProperties failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.UpdateScheduleProperties failed", ex);
            }
        }

        /// <summary>
        /// Takes no arguments; unlike GetMaintenanceProperties it writes no start or complete
        /// entries.
        /// </summary>
        public MaintenanceTask[] GetMaintenanceTasks()
        {
            try
            {
                return serviceProxy.GetMaintenanceTasks();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceTasks failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceTasks failed", ex);
            }
        }

        public MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            try
            {
                if (!m_suppressEvents)
                {
                    // This is the same start and complete pair the other two lookups write,
                    // skipped entirely when events are suppressed.
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Information,
                                   EventLogger.EventLogCategory.HistoricalReportingService_LookupStart, 3016);
                }
                // A failure here jumps to the catch blocks before the complete entry is written.
                MaintenanceTask task = serviceProxy.GetMaintenanceProperties(taskId);
                if (!m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Information,
                                    EventLogger.EventLogCategory.HistoricalReportingService_LookupComplete, 1016, 1000);
                }
                return task;
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceProperties failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceProperties failed", ex);
            }
        }

        public int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            try
            {
                // The int the service returns is passed back unchanged.
                return serviceProxy.SetMaintenanceProperties(maintenanceTask);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.SetMaintenanceProperties failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.SetMaintenanceProperties failed", ex);
            }
        }

        public void DeleteMaintenance(int taskID)
        {
            try
            {
                // Returns nothing, so a failed delete is visible only as the exception
                // HandleException builds.
                serviceProxy.DeleteMaintenance(taskID);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.DeleteMaintenance failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.DeleteMaintenance failed", ex);
            }
        }

        /// <summary>
        /// Forwards the restart request to the remote service; failures are classified like every
        /// other call.
        /// </summary>
        public void Restart()
        {
            try
            {
                // Only the request is sent from here. Whatever the restart does happens on the
                // service side, and the channel this agent holds is left open.
                serviceProxy.Restart();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.Restart failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.Restart failed", ex);
            }
        }

        /// <summary>
        /// The parameter object is sent as given, and the service's string array comes back
        /// unchanged.
        /// </summary>
        public string[] GetCLIs(ReportParameterBase reportParameters)
        {
            try
            {
                return serviceProxy.GetCLIs(reportParameters);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("HistoricalReportingService.GetCLIs failed", ex);
            }
            catch (TimeoutException ex)
            {
                throw HandleException("HistoricalReportingService.GetCLIs failed", ex);
            }
        }

        #endregion

        /// <summary>
        /// Turns a failed service call into the exception the caller throws. It returns rather than
        /// throws, so each wrapper writes "throw HandleException(...)" and the compiler still sees
        /// that the method never falls through. Only errors it cannot classify are logged here;
        /// logon, cancellation and timeout errors reach the caller as ServiceException and are not
        /// logged.
        /// </summary>
        private System.ApplicationException HandleException(string message, Exception ex)
        {
            //First, so the security one...
            if (ex is System.ServiceModel.Security.SecurityAccessDeniedException)
            {
                // This test runs before the general text checks. A denied logon therefore never
                // counts as a cancellation or a timeout, even if its message held those phrases.
                string securityMessage = ex.Message.ToLower();
                // Lower-cased text is matched, so any capitalisation of this phrase gives
                // LogonNotEnabled. Every other access denial is reported as an invalid user name
                // or password.
                if (securityMessage.Contains("user logon not enabled"))
                {
                    return new ServiceException(message, ServiceException.ServiceExceptionType.LogonNotEnabled);
                }
                else
                {
                    return new ServiceException(message, ServiceException.ServiceExceptionType.InvalidUsernameOrPassword);
                }
            }

            // Lower-casing makes the text matches below case-insensitive; the phrases being
            // matched must therefore be written in lower case.
            string strMessage = ex.Message.ToLower();

            // Cancellation is checked before timeout, so a message that contains both phrases is
            // classified as a user cancellation.
            if (strMessage.Contains("operation cancelled by user"))
            {
                return new ServiceException(message, ServiceException.ServiceExceptionType.UserCancelledOperation);
            }
            else
                if (ex is TimeoutException || strMessage.Contains("operation has timed out") || strMessage.Contains("the timeout period elapsed") || ex is System.InvalidOperationException)
                {
                    // A TimeoutException qualifies by its type alone; a CommunicationException or
                    // WebException qualifies only through one of the two phrases. For example, a
                    // WebException reading "The operation has timed out" becomes
                    // TimeoutOnOperation and is not logged.
                    return new ServiceException(message, ServiceException.ServiceExceptionType.TimeoutOnOperation);
                }
                else
                {
                    // send the entry to the trace listener
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    // Only this branch writes to the event log, and only when events are not
                    // suppressed. The trace entry above is written either way.
                    if (!m_suppressEvents)
                    {
                        EventLogger.Log(EventLogger.EventLogSource.HistoricalReportingService, EventLogEntryType.Error,
                                    EventLogger.EventLogCategory.HistoricalReportingService_Lookup, 2008, "Exception: " + ex.ToString());
                    }
                    // The original exception is kept as the inner exception so its stack and fault
                    // detail survive.
                    return new ApplicationException(message, ex);
                }
        }
    }
}
