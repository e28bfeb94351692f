/*
 * Wraps a generated WCF client for the historical reporting service, so the web client can list,
 * configure, run, schedule and maintain reports while seeing one consistent set of exceptions. A
 * constructor reads the service address from the app settings, builds a user-name security header
 * from the caller's credentials and gets the proxy from ProxyFactory. The second constructor also
 * sets a per-operation timeout and can turn off event-log writes. Each public method forwards one
 * call to the proxy and passes communication and timeout failures through HandleException, which
 * sorts them by type and message text into ServiceException kinds or a wrapping
 * ApplicationException. The proxy is the only connection state the methods share: Dispose closes
 * or aborts it and clears it, so no service method may be called after that.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Security;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Net;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// This class acts as agent for the services provided by the HistoricalReportingService
    /// </summary>
    public sealed class HistoricalReportingServiceAgent : ServiceAgentBase, IHistoricalReportingAgent, IDisposable
    {
        /// <summary>
        /// Proxy to webservice
        /// </summary>
        private HistoricalReportingServiceClient serviceProxy;

        /// <summary>
        /// Set once at construction and never changed: the four-argument constructor copies its
        /// suppressEvents argument here, while the two-argument constructor leaves it false. When
        /// true, LoadStandardReportParameterDataset, GetScheduleProperties,
        /// GetMaintenanceProperties and HandleException skip their EventLogger calls, but trace-log
        /// entries through LoggingManager are still written.
        /// </summary>
        private readonly bool m_suppressEvents;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="username">the user's name</param>
        /// <param name="passwordHash">the password hash to be inserted in the SOAP header</param>
        public HistoricalReportingServiceAgent(string username, SecureString passwordHash)
        {
            // Any failure while building credentials, reading the address or creating the proxy
            // lands in the catch below. Every construction failure is therefore recorded in both
            // logs before it reaches the caller. Unlike the four-argument constructor, this one
            // sets no operation timeout itself.
            try
            {
                // Create an identity and a user message header
                var identity = new UserIdentity(username, SecurityCommon.RecoverSecureString(passwordHash));

                var securityHeader = new UserNameSecurityData { Identity = identity, BrowserSessionId = string.Empty };

                string serviceAddress;
                // The address setting is required. When the key is missing the indexer returns
                // null and an ApplicationException is thrown, which the catch below logs and
                // rethrows, so no agent can exist without a service address.
                if (ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"] != null)
                {
                    serviceAddress = ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"];
                }
                else
                {
                    throw new System.ApplicationException("Historical reporting service URL was not available");
                }

                //Get service proxy with credentials
                serviceProxy = ProxyFactory.CreateProxy<HistoricalReportingServiceClient, HistoricalReportingService>(serviceAddress, securityHeader);
            }
            catch (Exception ex)
            {
                // The event-log entry is written without condition here because this constructor
                // has no way to suppress events. The four-argument constructor makes the same
                // write conditional.
                EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Error, EventLogger.EventLogCategory.SourceName, 2008, "Exception: " + ex.ToString());
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw rethrows the original exception with its stack trace intact.
                // Construction failures are not translated by HandleException, so callers see the
                // raw exception type.
                throw;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="username">the user's name</param>
        /// <param name="passwordHash">the password hash to be inserted in the SOAP header</param>
        public HistoricalReportingServiceAgent(string username, SecureString passwordHash, int timeoutMs, bool suppressEvents)
        {
            // Builds the proxy exactly as the two-argument constructor does, then sets the
            // channel's OperationTimeout from timeoutMs. For example, a timeoutMs of 30000 gives
            // every later operation 30 seconds before WCF raises TimeoutException, which the
            // service methods hand to HandleException.
            try
            {
                // Create an identity and a user message header
                UserIdentity identity = new UserIdentity(username, SecurityCommon.RecoverSecureString(passwordHash));

                UserNameSecurityData securityHeader = new UserNameSecurityData { Identity = identity, BrowserSessionId = string.Empty };

                string serviceAddress;
                if (ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"] != null)
                {
                    serviceAddress = ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"];
                }
                else
                {
                    throw new System.ApplicationException("Historical reporting service URL was not available");
                }

                //Get service proxy with credentials
                serviceProxy = ProxyFactory.CreateProxy<HistoricalReportingServiceClient, HistoricalReportingService>(serviceAddress, securityHeader);

                //Set the standard timeout
                serviceProxy.InnerChannel.OperationTimeout = TimeSpan.FromMilliseconds(timeoutMs);
                // Assigned last, after the proxy and timeout are in place. A readonly field can
                // only be set in a constructor, and if any earlier step throws, the constructor
                // rethrows and the object is never handed out.
                m_suppressEvents = suppressEvents;
            }
            catch (Exception ex)
            {
                // The catch tests the suppressEvents argument rather than m_suppressEvents. A
                // failure before the assignment above leaves the field still false, so testing the
                // field would log the event even though the caller asked for silence.
                if (!suppressEvents)
                {
                	EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Error, EventLogger.EventLogCategory.SourceName, 2008, "Exception: " + ex.ToString());
                }
                // The trace-log entry is written even when events are suppressed, so a
                // construction failure always leaves a record somewhere.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            // The null check turns a second Dispose into a no-op: the finally below clears
            // serviceProxy, so a repeat call goes straight to SuppressFinalize.
            if (serviceProxy != null)
            {
                try
                {
                    // Close on a faulted WCF channel throws, so a faulted proxy is aborted
                    // instead. Any other state gets an orderly Close.
                    if (serviceProxy.State == CommunicationState.Faulted)
                    {
                        serviceProxy.Abort();
                    }
                    else
                    {
                        serviceProxy.Close();
                    }
                }
                catch (CommunicationException)
                {
                    // Close can itself fail with a communication error or a timeout; Abort then
                    // tears the channel down without waiting, so Dispose does not throw in these
                    // two cases. Other exception types from Close still propagate, though the
                    // finally clears the field first.
                    serviceProxy.Abort();
                }
                catch (TimeoutException)
                {
                    serviceProxy.Abort();
                }
                finally
                {
                    // Once the reference is cleared, any service method called after Dispose
                    // dereferences null and throws NullReferenceException. None of their catch
                    // clauses translate that exception.
                    serviceProxy = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reads the host part of the endpoint address the proxy was created with, leaving out
        /// scheme, port and path. No message is sent to the service. A failure, such as a null
        /// proxy after Dispose, is traced and rethrown unchanged instead of going through
        /// HandleException.
        /// </summary>
        public string GetHostname()
        {
            try
            {
                Uri uri = serviceProxy.Endpoint.Address.Uri;
                return uri.Host;
            }
            catch (Exception ex)
            {
                //Log the exception and rethrow
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets report listing available for the user.
        /// </summary>
        /// <returns>the list of available reports</returns>
        public ReportList ListReports(int userID)
        {
            // Only CommunicationException and its subtypes, such as SecurityAccessDeniedException
            // and fault exceptions, and TimeoutException are translated by HandleException. Every
            // other exception type reaches the caller unchanged; the same holds for the methods below.
            try
            {
                return serviceProxy.ListReports(userID);
            }
            catch (CommunicationException e)
            {
                // Both catch clauses pass the same message text. HandleException tells the
                // failures apart by exception type and message, not by this text, which only
                // becomes the message of the returned exception.
                throw HandleException("HistoricalReportingService.ListReports failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.ListReports failed", e);
            }
        }

        /// <summary>
        /// Loads a standard parameter set for a given report.
        /// </summary>
        /// <param name="reportID">the report identifier</param>
        /// <returns>a report parameters object</returns>
        public ReportParameters LoadStandardReportParameterDataset(int reportID)
        {
            try
            {
                // Two information events bracket the service call. The first is written before the
                // request and the second only after a successful return, so a failed call leaves
                // just the first. Both are skipped when events are suppressed.
                if (!this.m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Information, EventLogger.EventLogCategory.LogDebugHIGH, 3016);
                }
                ReportParameters parameterData = serviceProxy.LoadStandardReportParameterDataset(reportID);
                if (!this.m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Information, EventLogger.EventLogCategory.LogPerformance, 1016, 1000);
                }
                return parameterData;
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.LoadStandardReportParameterDataset failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.LoadStandardReportParameterDataset failed", e);
            }
        }

        /// <summary>
        /// Loads a previously save parameter set for a given report.
        /// </summary>
        /// <param name="reportParameterID">the report parameters identifier</param>
        /// <param name="userID">the user's identifier</param>
        /// <returns>a report saved parameters object</returns>
        public ReportSavedParameters LoadSavedReportParameterSet(int reportParameterID, int userID)
        {
            try
            {
                // Both identifiers are forwarded as given; the agent does no checking of its own,
                // so any rejection comes back from the service as a translated exception.
                return serviceProxy.LoadSavedReportParameterSet(reportParameterID, userID);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.LoadSavedReportParameterSet failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.LoadSavedReportParameterSet failed", e);
            }
        }

        /// <summary>
        /// Saves the a report parameter set
        /// </summary>
        /// <param name="reportSavedParamaters">the report parameters object to save</param>
        /// <returns>the identifier for the saved entry</returns>
        public int SaveReportParamaters(ReportSavedParameters reportSavedParamaters)
        {
            try
            {
                // Calls the same proxy operation as SaveReportParameters further down. The two
                // agent methods differ only in the message text handed to HandleException.
                return serviceProxy.SaveReportParameters(reportSavedParamaters);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.SaveReportParamaters failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.SaveReportParamaters failed", e);
            }
        }

        /// <summary>
        /// Gets the last run reports of a user.
        /// </summary>
        /// <param name="userID">the user's identifier</param>
        /// <returns>the last run reports</returns>
        public LastRunReport[] GetLastRunReports(int userID)
        {
            try
            {
                return serviceProxy.GetLastRunReports(userID);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetLastRunReports failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetLastRunReports failed", e);
            }
        }

        /// <summary>
        /// Gets all last run tasks.
        /// </summary>
        /// <returns>the last run tasks</returns>
        public LastRunReport[] GetAllLastRunTasks()
        {
            try
            {
                return serviceProxy.GetAllLastRunTasks();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetAllLastRunTasks failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetAllLastRunTasks failed", e);
            }
        }

        /// <summary>
        /// Gets the report file content.
        /// </summary>
        /// <param name="savedParameters">the report parameters</param>
        /// <returns>the report content</returns>
        public byte[] GetReportFileContent(ReportSavedParameters savedParameters, string connectionId, int priority)
        {
            try
            {
                // The proxy wraps the three arguments into one request message and returns the
                // byte array from the response. WebException is caught as well; it does not derive
                // from CommunicationException, so HandleException sends it through its
                // message-text checks and it ends as a cancellation, timeout, out-of-memory or
                // wrapping ApplicationException.
                return serviceProxy.GetReportFileContent(savedParameters, connectionId, priority);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetReportFileContent failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetReportFileContent failed", e);
            }
            catch (WebException e)
            {
                throw HandleException("HistoricalReportingService.GetReportFileContent failed", e);
            }
        }

        /// <summary>
        /// Gets the server-side path to the generated report file
        /// </summary>
        /// <param name="savedParameters">the report parameters</param>
        /// <param name="connectionId">the ID that will be used to track the connection</param>
        /// <returns>the server-side path</returns>
        public string GetReportFilePath(ReportSavedParameters savedParameters, string connectionId, int priority)
        {
            // Catches WebException as well as CommunicationException and TimeoutException, as
            // GetReportFileContent does. connectionId is the value CancelReportFileContent takes to
            // cancel or dequeue this request.
            try
            {
                return serviceProxy.GetReportFilePath(savedParameters, connectionId, priority);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetReportFilePath failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetReportFilePath failed", e);
            }
            catch (WebException e)
            {
                throw HandleException("HistoricalReportingService.GetReportFilePath failed", e);
            }
        }

        /// <summary>
        /// Initializes the report file content on the report server
        /// </summary>
        public string InitializeReportFileContent()
        {
            try
            {
                // The returned string is passed back unchanged; the agent keeps no copy of it and
                // does not link it to later calls.
                return serviceProxy.InitializeReportFileContent();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.InitializeReportFileContent failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.InitializeReportFileContent failed", e);
            }

        }

        /// <summary>
        /// Cancels a report connection or removes the connection from the queue
        /// </summary>
        public void CancelReportFileContent(string connectionId)
        {
            try
            {
                // The operation returns nothing, so the absence of an exception is the only sign
                // that the cancel request was accepted.
                serviceProxy.CancelReportFileContent(connectionId);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.CancelReportFileContent failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.CancelReportFileContent failed", e);
            }
        }

        /// <summary>
        /// Gets the number of active report connections
        /// </summary>
        public int GetReportConnectionActiveSize()
        {
            try
            {
                // Both counts come from the service on every call and nothing is cached in the
                // agent, so two calls in a row may return different values.
                return serviceProxy.GetReportConnectionActiveSize();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionActiveSize failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionActiveSize failed", e);
            }
        }

        /// <summary>
        /// Gets queue positions remaning in the queue
        /// </summary>
        public int GetReportConnectionQueueSize()
        {
            try
            {
                return serviceProxy.GetReportConnectionQueueSize();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionQueueSize failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetReportConnectionQueueSize failed", e);
            }
        }

        /// <summary>
        /// Gets the list of available agent values for report targets.
        /// </summary>
        /// <param name="targets">the report targets</param>
        /// <param name="userID">the requesting user's identifier</param>
        /// <returns>a list of available agent values</returns>
        public MultiValueParameter[] GetTargetValues(ReportTargets targets, int userID)
        {
            try
            {
                return serviceProxy.GetTargetValues(targets, userID);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetTargetValues failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetTargetValues failed", e);
            }
        }

        /// <summary>
        /// Gets the supervisors excluding the provided userid, the one logged in.
        /// </summary>
        /// <returns>the list of supervisors</returns>
        public MultiValueParameter[] GetAllSupervisors(int excludeUserId)
        {
            try
            {
                // excludeUserId is only passed through. Any leaving-out of that user happens on
                // the service side, since the returned array is not filtered here.
                return serviceProxy.GetAllSupervisors(excludeUserId);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetAllSupervisors failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetAllSupervisors failed", e);
            }
        }

        /// <summary>
        /// Gets task filters for GetTargetValues
        /// </summary>
        /// <returns>a list of all target filters</returns>
        public ReportTargetFilter[] GetTargetFilters()
        {
            try
            {
                return serviceProxy.GetTargetFilters();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetTargetFilters failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetTargetFilters failed", e);
            }
        }

        /// <summary>
        /// Saves report parameter values
        /// </summary>
        /// <param name="savedParameters">Saved Report Parameters</param>
        /// <returns>A success indicator</returns>
        public int SaveReportParameters(ReportSavedParameters savedParameters)
        {
            try
            {
                return serviceProxy.SaveReportParameters(savedParameters);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.SaveReportParameters failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.SaveReportParameters failed", e);
            }
        }

        /// <summary>
        /// Update existing Report Parameters
        /// </summary>
        /// <param name="updatedParameters">Existing Report Parameters</param>
        public void UpdateReportParameters(ReportSavedParameters updatedParameters)
        {
            try
            {
                serviceProxy.UpdateReportParameters(updatedParameters);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.UpdateReportParameters failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.UpdateReportParameters failed", e);
            }
        }

        /// <summary>
        /// Sends lastRunReport to the service's AddLastRunReport operation. It returns nothing, so
        /// an exception is the only sign of failure, and failures are translated like those of the
        /// other operations.
        /// </summary>
        public void AddLastRunReport(LastRunReport lastRunReport)
        {
            try
            {
                serviceProxy.AddLastRunReport(lastRunReport);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.AddLastRunReport failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.AddLastRunReport failed", e);
            }
        }

        /// <summary>
        /// Delete Saved Report
        /// </summary>
        /// <param name="reportParameterID">Saved Report Parameter ID</param>
        public int DeleteSavedReport(int reportParameterID, int userID)
        {
            try
            {
                // The integer from the service is returned unchanged; the agent gives it no
                // meaning of its own.
                return serviceProxy.DeleteSavedReport(reportParameterID, userID);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.DeleteSavedReport failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.DeleteSavedReport failed", e);
            }
        }

        /// <summary>
        /// Get Scheduled Reports
        /// </summary>
        public ScheduledReport[] GetScheduledReports(int userID)
        {
            try
            {
                return serviceProxy.GetScheduledReports(userID);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetScheduledReports failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetScheduledReports failed", e);
            }
        }

        /// <summary>
        /// Get Schedule Properties
        /// </summary>
        public ScheduledReport GetScheduleProperties(int scheduledReportID)
        {
            try
            {
                if (!this.m_suppressEvents)
                {
                    // The call is bracketed by the same two suppressible events as in
                    // LoadStandardReportParameterDataset, and the second is skipped if the call
                    // throws.
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Information, EventLogger.EventLogCategory.LogDebugHIGH, 3016);
                }
                ScheduledReport schedule = serviceProxy.GetScheduleProperties(scheduledReportID);
                if (!this.m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Information, EventLogger.EventLogCategory.LogPerformance, 1016, 1000);
                }
                return schedule;
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetScheduleProperties failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetScheduleProperties failed", e);
            }
        }

        /// <summary>
        /// Update Schedule Properties
        /// </summary>
        public void UpdateScheduleProperties(ScheduledReport scheduledReport)
        {
            try
            {
                serviceProxy.UpdateScheduleProperties(scheduledReport);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.UpdateScheduleProperties failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.UpdateScheduleProperties failed", e);
            }
        }

        /// <summary>
        /// Gets maintenance tasks
        /// </summary>
        public MaintenanceTask[] GetMaintenanceTasks()
        {
            try
            {
                return serviceProxy.GetMaintenanceTasks();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceTasks failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceTasks failed", e);
            }
        }

        /// <summary>
        /// Gets the maintenance properties
        /// </summary>
        /// <param name="taskId">Maintenance task id</param>
        public MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            try
            {
                if (!this.m_suppressEvents)
                {
                    // Same event bracketing as above; with m_suppressEvents set, this method
                    // writes no event-log entries, even on failure, because HandleException checks
                    // the same flag.
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Information, EventLogger.EventLogCategory.LogDebugHIGH, 3016);
                }
                MaintenanceTask task = serviceProxy.GetMaintenanceProperties(taskId);
                if (!this.m_suppressEvents)
                {
                    EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Information, EventLogger.EventLogCategory.LogPerformance, 1016, 1000);
                }
                return task;
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceProperties failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetMaintenanceProperties failed", e);
            }
        }

        /// <summary>
        /// Sets the maintenance properties
        /// </summary>
        /// <param name="maintenanceTask">Maintenance task to save</param>
        /// <returns>The maintenance task id of the newly saved record</returns>
        public int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            try
            {
                // The service's return value is passed back as is; the agent does not check it
                // before returning.
                return serviceProxy.SetMaintenanceProperties(maintenanceTask);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.SetMaintenanceProperties failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.SetMaintenanceProperties failed", e);
            }
        }

        /// <summary>
        /// Delete maintenance
        /// </summary>
        /// <param name="taskID">Maintenance task id</param>
        public void DeleteMaintenance(int taskID)
        {
            try
            {
                serviceProxy.DeleteMaintenance(taskID);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.DeleteMaintenance failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.DeleteMaintenance failed", e);
            }
        }

        /// <summary>
        /// Restarts the reporting service.
        /// </summary>
        public void Restart()
        {
            try
            {
                // Restart goes through the same channel as every other call. When the
                // four-argument constructor set one, the operation timeout limits how long this
                // request may take.
                serviceProxy.Restart();
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.Restart failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.Restart failed", e);
            }
        }

        /// <summary>
        /// Forwards the parameter object to the service's GetCLIs operation and returns its array
        /// unchanged. Communication and timeout failures are translated as in every other method.
        /// </summary>
        public CLI[] GetCLIs(CLIParameters reportParameters)
        {
            try
            {
                return serviceProxy.GetCLIs(reportParameters);
            }
            catch (CommunicationException e)
            {
                throw HandleException("HistoricalReportingService.GetCLIs failed", e);
            }
            catch (TimeoutException e)
            {
                throw HandleException("HistoricalReportingService.GetCLIs failed", e);
            }
        }

        /// <summary>
        /// Builds the exception each caller throws but does not throw it, so the thrown exception's
        /// stack trace starts in the calling method. Access-denied failures are checked first, then
        /// message text in a fixed order: cancellation, timeout, out of memory. Only the final
        /// fallback keeps the original exception and writes to the logs; each ServiceException
        /// branch carries only the caller's message and a type.
        /// </summary>
        private ApplicationException HandleException(string message, Exception ex)
        {
            // SecurityAccessDeniedException derives from CommunicationException, so it arrives
            // through each caller's first catch clause. For example, a message "User logon not
            // enabled for this account" lowercases to contain the tested phrase and gives
            // LogonNotEnabled, while any other access-denied text gives InvalidUsernameOrPassword.
            if (ex is SecurityAccessDeniedException)
            {
                string lowerMsg = ex.Message.ToLower();
                if (lowerMsg.Contains("user logon not enabled"))
                {
                    return new ServiceException(message, ServiceException.ServiceExceptionType.LogonNotEnabled);
                }
                return new ServiceException(message, ServiceException.ServiceExceptionType.InvalidUsernameOrPassword);
            }
            else
            {
                string lowerMsg = ex.Message.ToLower();
                // Lowercasing makes every phrase match regardless of case. Cancellation is tested
                // before timeouts, so a message that mentions both a user cancellation and a
                // timeout is reported as UserCancelledOperation.
                if (lowerMsg.Contains("operation cancelled by user"))
                {
                    return new ServiceException(message, ServiceException.ServiceExceptionType.UserCancelledOperation);
                }
                else if (ex is TimeoutException || lowerMsg.Contains("operation has timed out") || lowerMsg.Contains("the timeout period elapsed") || ex is InvalidOperationException)
                {
                    // A TimeoutException matches by type whatever its text. A
                    // CommunicationException or WebException matches here only by message; for
                    // example, "The operation has timed out" lowercases to contain "operation has
                    // timed out" and becomes TimeoutOnOperation.
                    return new ServiceException(message, ServiceException.ServiceExceptionType.TimeoutOnOperation);
                }
                else
                {
                    // Out of memory is recognised only from the message text, not from the
                    // exception type, and only after the cancellation and timeout checks have
                    // failed.
                    if (lowerMsg.Contains("outofmemory"))
                    {
                        return new ServiceException(message, ServiceException.ServiceExceptionType.OutOfMemory);
                    }
                    // Only this fallback writes to the trace log and, unless suppressed, the event
                    // log. The classified ServiceException cases above return without logging
                    // anything.
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    if (!this.m_suppressEvents)
                    {
                    	EventLogger.Log(EventLogger.EventLogSource.SourceName, EventLogEntryType.Error, EventLogger.EventLogCategory.SourceName, 2008, "Exception: " + ex.ToString());
                    }
                    // The original exception is kept as InnerException, so callers can still
                    // inspect the underlying communication or web error.
                    return new ApplicationException(message, ex);
                }
            }
        }
    }
}
