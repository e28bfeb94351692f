using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.Caching;
using System.Windows;
using System.Security;
using System.Configuration;

using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.CacheItemTypes;

using Galdevia.SBCC.Diagnostics.DataAccess;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Access for identifying the list of historical report names and their locations, retrieving a blank
    /// parameter set for a given report, retrieving a previously set of parameters, saving parameter sets
    /// and schedules, and executing the reports.  All methods are synchronous and should be called from
    /// the context of an asynchronous server thread (Ajax, for example)
    /// </summary>
    public static class HistoricalReportManager
    {
        /// <summary>
        /// Creates every service agent, both the shared anonymous one and the per-user ones built
        /// from a username and password hash.
        /// </summary>
        private static readonly ServiceAgentFactory m_serviceAgentFactory;
        // This instance of the service agent will be used only to make synchronous calls, therefore an arbitrary
        // timeout can be used.
        private static readonly IHistoricalReportingAgent m_anonymousServiceAgent;
        /// <summary>
        /// Holds the last failure from a background cancel thread. It is static and shared by all
        /// users, it is never reset, and a later failure overwrites it.
        /// </summary>
        private static Exception m_cancelReportException;

        private const string m_localHostname = "LOCALHOST";
        private const string m_localIP = "127.0.0.1";
        private static readonly int m_methodTimeoutMs;

        /// <summary>
        /// Provided for safety for non-specified timeouts
        /// </summary>
        /// <remarks>
        /// 1000ms * 60s * 70m = 4,200,000
        /// </remarks>
        static HistoricalReportManager()
        {
            // Default of 4,200,000 ms (70 minutes), used when the app setting is missing. A
            // present but non-numeric setting makes int.Parse throw, and the type then fails to
            // initialise.
            m_methodTimeoutMs = 4200000;
            try
            {
                // Only overrides the default when the key exists, so an absent setting keeps the
                // 70 minute timeout.
                if (ConfigurationManager.AppSettings["HistoricalReportingMethodTimeoutMs"] != null)
                {
                    m_methodTimeoutMs = int.Parse(ConfigurationManager.AppSettings["HistoricalReportingMethodTimeoutMs"]);
                }

                // The factory is created after the timeout is read. If anything in this block
                // throws, the error is logged and rethrown, and every later use of the class
                // raises TypeInitializationException.
                m_serviceAgentFactory = new ServiceAgentFactory();
                m_anonymousServiceAgent = m_serviceAgentFactory.GetHistoricalServiceAgent();
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// May hold an exception from any earlier cancel, not necessarily the caller's own. It is
        /// null until a cancel has failed.
        /// </summary>
        public static Exception CancelReportException
        {
            get
            {
                return m_cancelReportException;
            }
        }

        /// <summary>
        /// Given a username and a password hash, this method retrieves the list of reports that are available for execution
        /// </summary>
        /// <param name="username">The username of the client whose credentials should be used when executing methods on the entity service</param>
        /// <param name="hashedPassword">The hash of the password of the client whose credentials should be used when executing methods on the entity service</param>
        /// <returns>List of available reports</returns>
        /// <exception cref="CommunicationException">Thrown if there was an error while communicating with the historical report service</exception>
        public static ReportList ListReports(string username, SecureString hashedPassword, int userId)
        {
            // The credentials are checked before the session agent is created, because the agent
            // is built from them only when the session has none yet.
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }
            if (hashedPassword == null)
            {
                throw new ArgumentNullException("hashedPassword", "Password hash cannot be empty");
            }

            // The per-session agent is created lazily on first use. Later calls reuse it even if
            // other credentials are passed, until ChangePassword replaces it.
            if (SessionState.HistoricalServiceAgent == null)
            {
                SessionState.HistoricalServiceAgent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword);
            }

            return SessionState.HistoricalServiceAgent.ListReports(userId);
        }

        /// <summary>
        /// Given a previously defined report parameter set, this method retrieves the default
        /// report name, time range, and interval parameters for that set
        /// </summary>
        /// <param name="reportID">Parameter set to query for parameters (required and non-empty)</param>
        /// <returns>The values for the previously defined report parameter set</returns>
        /// <exception cref="CommunicationException">Thrown if there was an error while communicating with the historical report service</exception>
        public static ReportParameters LoadStandardReportParameterDataset(int reportID)
        {
            // Uses the shared agent created without user credentials, so this call needs no
            // session.
            IHistoricalReportingAgent agent = m_anonymousServiceAgent;
            return agent.LoadStandardReportParameterDataset(reportID);
        }

        /// <summary>
        /// Given a previously defined report parameter set, this method retrieves the report name,
        /// server target, time range, and interval parameters
        /// </summary>
        /// <param name="parameterID">Parameter set to query for parameters</param>
        /// <returns>The values for the previously defined report parameter set</returns>
        public static ReportSavedParameters LoadSavedReportParameterSet(int parameterID, int userId)
        {
            // Relies on a session agent already created by ListReports, AddLastRunReport or
            // ChangePassword. Otherwise SessionState.HistoricalServiceAgent is null and this
            // throws NullReferenceException. The same applies to the other methods that use the
            // session agent directly.
            return SessionState.HistoricalServiceAgent.LoadSavedReportParameterSet(parameterID, userId);
        }

        /// <summary>
        /// Takes the specified parameter set and stores it in the database for later retrieval
        /// </summary>
        /// <param name="reportSavedParamaters">Parameter set to be stored</param>
        /// <returns>The ID under which this parameter set has been stored</returns>
        /// <exception cref="CommunicationException">Thrown if there was an error while communicating with the historical report service</exception>
        public static int SaveReportParamaters(ReportSavedParameters reportSavedParamaters)
        {
            if (reportSavedParamaters == null)
            {
                throw new ArgumentNullException("reportSavedParamaters", "Report parameters must be non-null");
            }

            return SessionState.HistoricalServiceAgent.SaveReportParamaters(reportSavedParamaters);
        }

        /// <summary>
        /// Returns a list of the most recent reports executed by this user.
        /// </summary>
        /// <param name="userID">The user whose reports to retrieve.</param>
        /// <returns>The list of most recently executed reports</returns>
        public static List<LastRunReport> GetLastRunReports(int userID)
        {
            // The service result is copied into a new List so callers get a mutable list of their
            // own.
            return new List<LastRunReport>(
                SessionState.HistoricalServiceAgent.GetLastRunReports(userID));
        }

        /// <summary>
        /// Returns a list of all saved last runs
        /// </summary>
        public static List<LastRunReport> GetAllLastRunTasks()
        {
            return new List<LastRunReport>(SessionState.HistoricalServiceAgent.GetAllLastRunTasks());
        }

        /// <summary>
        /// Executes the report pointed to by the provided parameter set.  The response time
        /// is a function of the complexity of the underlying report and the size of the
        /// data set in the database.  The timeout for this operation grows with the number
        /// of queued report requests.
        /// </summary>
        /// <returns>Raw binary of report file</returns>
        /// <exception cref="CommunicationException">Thrown if there was an error while communicating with the historical report service</exception>
        /// <exception cref="ReportExecutionException">Thrown if there was an error while executing the report on the remote server</exception>
        public static byte[] GetReportFileContent(
            string username,
            SecureString hashedPassword,
            ReportSavedParameters savedParameters,
            Guid connectionId,
            int priority)
        {
            // Validation order decides which exception the caller sees when several arguments are
            // bad: the username is checked first, the password hash last.
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }
            if (savedParameters == null)
            {
                throw new ArgumentNullException("savedParameters", "Report parameters must be non-null");
            }
            if (Guid.Empty == connectionId)
            {
                throw new ArgumentException("Connection Id be non-empty", "connectionId");
            }
            if (hashedPassword == null)
            {
                throw new ArgumentNullException("hashedPassword", "Password hash cannot be empty");
            }

            // depends upon the number of requests in the queue
            int reportMethodTimeoutMs = (GetReportConnectionQueueSize() + 1) * m_methodTimeoutMs;

            // A dedicated agent is created with the enlarged timeout and disposed after the call.
            // The shared session agent keeps its own timeout. For example, with 2 requests queued
            // and the default setting, the timeout is (2 + 1) * 4,200,000 = 12,600,000 ms. A long
            // queue or a large setting can overflow int and make the timeout negative.
            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword, reportMethodTimeoutMs))
            {
                return agent.GetReportFileContent(savedParameters, connectionId.ToString(), priority);
            }
        }

        /// <summary>
        /// Returns the path where the executed report lies.
        /// </summary>
        public static string GetReportFilePath(string username, SecureString hashedPassword, ReportSavedParameters savedParameters, Guid connectionId, int priority)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }
            if (savedParameters == null)
            {
                throw new ArgumentNullException("savedParameters", "Report parameters must be non-null");
            }
            if (Guid.Empty == connectionId)
            {
                throw new ArgumentException("Connection Id be non-empty", "connectionId");
            }
            if (hashedPassword == null)
            {
                throw new ArgumentNullException("hashedPassword", "Password hash cannot be empty");
            }

            // depends upon the number of requests in the queue
            int reportMethodTimeoutMs = (GetReportConnectionQueueSize() + 1) * m_methodTimeoutMs;

            // Same per-call agent and queue-scaled timeout as GetReportFileContent. Only the path
            // is returned, and the file is left in place.
            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword, reportMethodTimeoutMs))
            {
                return agent.GetReportFilePath(savedParameters, connectionId.ToString(), priority);
            }
        }

        /// <summary>
        /// Executes the report pointed to by the provided parameter set.  The response time
        /// is a function of the complexity of the underlying report and the size of the
        /// data set in the database.  If the reporting service runs on the local host, the
        /// report file is read from disk and deleted afterwards.
        /// </summary>
        /// <returns>Raw binary of report file - or null if no report file path was returned</returns>
        /// <exception cref="CommunicationException">Thrown if there was an error while
        /// communicating with the historical report service</exception>
        /// <exception cref="ReportExecutionException">Thrown if there was an error
        /// while executing the report on the remote server</exception>
        public static byte[] GetReport(
            string username,
            SecureString hashedPassword,
            ReportSavedParameters savedParameters,
            Guid connectionId,
            int priority)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("Username must be non-null and non-empty", "username");
            }
            if (savedParameters == null)
            {
                throw new ArgumentNullException("savedParameters", "Report parameters must be non-null");
            }
            if (Guid.Empty == connectionId)
            {
                throw new ArgumentException("Connection Id be non-empty", "connectionId");
            }
            if (hashedPassword == null)
            {
                throw new ArgumentNullException("hashedPassword", "Password hash cannot be empty");
            }

            // Stays null when the local service returns an empty path. Callers must handle a null
            // result.
            byte[] reportFileBytes = null;

            // depends upon the number of requests in the queue
            int reportMethodTimeoutMs = (GetReportConnectionQueueSize() + 1) * m_methodTimeoutMs;

            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword, reportMethodTimeoutMs))
            {
                // The hostname is upper-cased so "localhost" in any casing matches the constant.
                // An IPv6 loopback or the machine's own name does not match and takes the remote
                // branch.
                string hostname = agent.GetHostname().ToUpper();

                // When the service runs on this machine, the report file is read straight from
                // disk instead of sending its bytes over the service channel.
                if (m_localHostname.Equals(hostname) || m_localIP.Equals(hostname))
                {
                    string reportFilePath = agent.GetReportFilePath(savedParameters, connectionId.ToString(), priority);
                    if (!string.IsNullOrEmpty(reportFilePath))
                    {
                        FileStream reportFileStream = null;
                        try
                        {

                            reportFileStream = System.IO.File.Open(reportFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                            byte[] inputBuffer = new byte[reportFileStream.Length];
                            // A single Read call with no check of the returned count. The buffer
                            // is sized from Length, so files of 2 GB or more overflow the array
                            // size.
                            reportFileStream.Read(inputBuffer, 0, inputBuffer.Length);

                            reportFileBytes = inputBuffer;
                        }
                        finally
                        {
                            if (reportFileStream != null)
                            {
                                reportFileStream.Close();
                                reportFileStream.Dispose();
                            }

                            // The file is deleted in finally, even when opening or reading failed,
                            // so a failed read still removes the report. If Delete itself throws,
                            // that exception replaces any earlier one.
                            System.IO.File.Delete(reportFilePath);
                        }
                    }
                }
                else
                {
                    // Remote service: the file content is returned over the service channel
                    // instead.
                    reportFileBytes = agent.GetReportFileContent(savedParameters, connectionId.ToString(), priority);
                }
            }

            return reportFileBytes;
        }

        public static string InitializeReportFileContent()
        {
            // Uses the session agent, which must already exist.
            return SessionState.HistoricalServiceAgent.InitializeReportFileContent();
        }

        /// <summary>
        /// Cancel the report execution associated with this connection id
        /// </summary>
        /// <param name="connectionId">The connection id</param>
        /// <exception cref="ArgumentException">Thrown if the connection id is an empty guid</exception>
        public static void CancelReportFileContent(Guid connectionId)
        {
            if (Guid.Empty == connectionId)
            {
                throw new ArgumentException("Connection Id be non-empty", "connectionId");
            }

            IHistoricalReportingAgent serviceAgent = m_anonymousServiceAgent;

            // The cancel runs on its own thread and this method returns at once. The caller never
            // sees a failure directly; it only shows up later in CancelReportException and the
            // logs.
            Thread serverThread = new Thread(new ThreadStart(delegate()
            {
                try
                {
                    serviceAgent.CancelReportFileContent(connectionId.ToString());
                }
                catch (Exception e)
                {
                    // A thread abort is swallowed silently and does not count as a cancel failure.
                    if (!(e is ThreadAbortException))
                    {
                        m_cancelReportException = e;

                        LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());

                        // Write logs in event log if source is not configured.
                        EventLogger.LogNonResource(EventLogger.EventLogSource.ActiveX, EventLogEntryType.Error, e.ToString());
                    }
                }
            }));

            serverThread.Name = "CancelReportThread";
            // A background thread, so a pending cancel does not keep the process alive at
            // shutdown.
            serverThread.IsBackground = true;
            serverThread.Start();
        }

        /// <summary>
        /// Gets the number of connections in the active queue.  These are the executing reports.
        /// We start with reportConnections queueSize = 0, queue method and enqueue a service request (increment the queueSize)
        /// The report queue service is executing a report service, when it finishes and dequeues and 
        /// executes another report service request then we increment the number of active connections (activeSize) and decrement the queueSize
        /// </summary>
        public static int GetReportConnectionActiveSize()
        {
            // Uses the shared anonymous agent, so this works without a session.
            IHistoricalReportingAgent agent = m_anonymousServiceAgent;
            return agent.GetReportConnectionActiveSize();
        }

        /// <summary>
        /// Gets the number of enqueued report execution requests.  These are the reports that have been started and are waiting to begin execution.
        /// We start with reportConnections queueSize = 0, queue method and enqueue a service request (increment the queueSize)
        /// The report queue service is executing a report service, when it finishes and dequeues and 
        /// executes another report service request then we increment the number of active connections (activeSize) and decrement the queueSize
        /// </summary>
        public static int GetReportConnectionQueueSize()
        {
            IHistoricalReportingAgent agent = m_anonymousServiceAgent;
            // This value scales every report timeout, so it is read once per report request before
            // that request's agent is created.
            return agent.GetReportConnectionQueueSize();
        }

        /* ===========================================================================================================
         * ===========================================================================================================
         * ========================================= REPORT TARGET SELECTION =========================================
         * ===========================================================================================================
         * ===========================================================================================================
         */
        public static List<MultiValueParameter> GetTargetValues(ReportTargets targets, int userId)
        {
            // These methods need an existing session agent.
            return new List<MultiValueParameter>(
                SessionState.HistoricalServiceAgent.GetTargetValues(targets, userId));
        }

        /// <summary>
        /// Returns the list of all supervisor users
        /// </summary>
        /// <returns>List of all supervisor users</returns>
        public static List<MultiValueParameter> GetAllSupervisors(int excludeUserId)
        {
            return new List<MultiValueParameter>(
                SessionState.HistoricalServiceAgent.GetAllSupervisors(excludeUserId));
        }

        /// <summary>
        /// Needs an existing session agent, like the other session-based calls.
        /// </summary>
        public static List<ReportTargetFilter> GetTargetFilters()
        {
            return new List<ReportTargetFilter>(SessionState.HistoricalServiceAgent.GetTargetFilters());
        }


        /* ===========================================================================================================
         * ===========================================================================================================
         * ======================================= SAVED REPORT ADMINISTRATION =======================================
         * ===========================================================================================================
         * ===========================================================================================================
         */
        public static int SaveReportParameters(ReportSavedParameters savedParameters)
        {
            if (savedParameters == null)
            {
                throw new ArgumentNullException("savedParameters", "Report parameters must be non-null");
            }

            // Calls the same service method as SaveReportParamaters above.
            return SessionState.HistoricalServiceAgent.SaveReportParamaters(savedParameters);
        }

        public static void UpdateReportParameters(ReportSavedParameters updatedParameters)
        {
            if (updatedParameters == null)
            {
                throw new ArgumentNullException("updatedParameters", "Report parameters must be non-null");
            }
            SessionState.HistoricalServiceAgent.UpdateReportParameters(updatedParameters);
        }

        /* ===========================================================================================================
         * ===========================================================================================================
         * ===================================== LAST RUN REPORT ADMINISTRATION ======================================
         * ===========================================================================================================
         * ===========================================================================================================
         */
        public static void AddLastRunReport(string username, SecureString hashedPassword, LastRunReport lastRunReport)
        {
            if (lastRunReport == null)
            {
                throw new ArgumentNullException("lastRunReport", "Last run report parameters must be non-null");
            }

            // Creates the session agent when missing. A null username or hash is passed through
            // unchecked to the factory.
            if (SessionState.HistoricalServiceAgent == null)
            {
                SessionState.HistoricalServiceAgent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword);
            }

            SessionState.HistoricalServiceAgent.AddLastRunReport(lastRunReport);
        }

        /// <summary>
        /// Removes the saved report parameter set
        /// </summary>
        /// <param name="parameterID">The saved parameter set to remove</param>
        public static int DeleteSavedReport(int parameterID, int userId)
        {
            return SessionState.HistoricalServiceAgent.DeleteSavedReport(parameterID, userId);
        }

        /* ===========================================================================================================
         * ===========================================================================================================
         * ========================================= SCHEDULED REPORT MANAGEMENT======================================
         * ===========================================================================================================
         * ===========================================================================================================
         */

        /// <summary>
        /// Retrieves the list of all schedules which are acting upon the user's saved reports
        /// </summary>
        public static List<ScheduledReport> GetScheduledReports(int userID)
        {
            return new List<ScheduledReport>(
                SessionState.HistoricalServiceAgent.GetScheduledReports(userID));
        }

        /// <summary>
        /// Retrieves the schedule information for the specified previously saved reports
        /// </summary>
        public static ScheduledReport GetScheduleProperties(int scheduledReportID)
        {
            return SessionState.HistoricalServiceAgent.GetScheduleProperties(scheduledReportID);
        }

        /// <summary>
        /// Replaces the previously set scheduling parameters
        /// </summary>
        public static void UpdateScheduleProperties(ScheduledReport scheduledReport)
        {
            if (scheduledReport == null)
            {
                throw new ArgumentNullException("scheduledReport", "Report schedule must be non-null");
            }
            SessionState.HistoricalServiceAgent.UpdateScheduleProperties(scheduledReport);
        }


        /* ===========================================================================================================
         * ===========================================================================================================
         * ========================================= APPLICATION CONTROL AND MAINTENANCE =============================
         * ===========================================================================================================
         * ===========================================================================================================
         */

        /// <summary>
        /// Retrieves the set of database maintenance tasks that are currently defined
        /// </summary>
        public static List<MaintenanceTask> GetMaintenanceTasks()
        {
            // Uses the shared agent, so the list can be read without a session.
            IHistoricalReportingAgent agent = m_anonymousServiceAgent;
            return new List<MaintenanceTask>(agent.GetMaintenanceTasks());
        }

        /// <summary>
        /// Retrieves the modification time, execution interval, and next scheduled execution of the specified maintenance task
        /// </summary>
        public static MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            return SessionState.HistoricalServiceAgent.GetMaintenanceProperties(taskId);
        }

        /// <summary>
        /// Replaces the stored modification time, execution interval, and earliest execution time for the specified maintenance task
        /// </summary>
        /// <returns>Maintenance Task Id</returns>
        public static int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            if (maintenanceTask == null)
            {
                throw new ArgumentNullException("maintenanceTask", "Maintenance task must be non-null");
            }

            return SessionState.HistoricalServiceAgent.SetMaintenanceProperties(maintenanceTask);
        }

        /// <summary>
        /// Replaces the stored modification time, execution interval, and earliest execution time for the specified maintenance task
        /// </summary>
        /// <returns>Maintenance Task Id</returns>
        public static int SetMaintenanceProperties(string username, SecureString hashedPassword, MaintenanceTask maintenanceTask)
        {
            if (maintenanceTask == null)
            {
                throw new ArgumentNullException("maintenanceTask", "Maintenance task must be non-null");
            }

            // A per-call agent built from the given credentials is disposed when the call ends.
            // The session agent is left untouched.
            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword))
            {
                return agent.SetMaintenanceProperties(maintenanceTask);
            }
        }

        /// <summary>
        /// Deletes the specified maintenance task from the database and application server
        /// </summary>
        /// <param name="taskID">The maintenance task to delete</param>
        public static void DeleteMaintenance(string username, SecureString hashedPassword, int taskID)
        {
            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword))
            {
                agent.DeleteMaintenance(taskID);
            }
        }

        /// <summary>
        /// Deletes the specified maintenance task from the database and application server
        /// </summary>
        /// <param name="taskID">The maintenance task to delete</param>
        public static void DeleteMaintenance(int taskID)
        {
            SessionState.HistoricalServiceAgent.DeleteMaintenance(taskID);
        }

        /// <summary>
        /// Runs through a per-call agent with the given credentials, disposed when the call ends.
        /// </summary>
        public static void Restart(string username, SecureString hashedPassword)
        {
            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword))
            {
                agent.Restart();
            }
        }


        /// <summary>
        /// The results are copied into a list before the agent is disposed, so the caller's list
        /// does not depend on it.
        /// </summary>
        public static List<CLI> GetCLIs(string username, SecureString hashedPassword, CLIParameters reportParameters)
        {
            using (IHistoricalReportingAgent agent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword))
            {
                return new List<CLI>(agent.GetCLIs(reportParameters));
            }
        }

        public static void ChangePassword(string username, SecureString hashedPassword)
        {
            // Only a session that already has an agent is refreshed. When there is none, nothing
            // is created here, and the next lazy creation uses the new hash.
            if (SessionState.HistoricalServiceAgent != null)
            {
                // The old agent is disposed before replacement. If the factory then throws, the
                // session keeps a disposed agent.
                SessionState.HistoricalServiceAgent.Dispose();
                SessionState.HistoricalServiceAgent = m_serviceAgentFactory.GetHistoricalServiceAgent(username, hashedPassword);
            }
        }
    }
}
