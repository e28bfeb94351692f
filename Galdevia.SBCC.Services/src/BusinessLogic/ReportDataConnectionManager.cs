using System;
using System.Configuration;
using System.Data.Common;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using Galdevia.SBCC.Services.DataAccess;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Services.BusinessLogic
{
    /// <summary>
    /// Connection manager which tracks, limits and optionally cancels reporting
    /// database connections and accompanying prepared commands.
    /// </summary>
    public static class ReportDataConnectionManager
    {
        /// <summary>
        /// Default of one means report queries run strictly one at a time unless
        /// MaximumReportDataConnections is set.
        /// </summary>
        private const int m_defaultMaximumConnections = 1;
        /// <summary>
        /// 24 hours; an unopened, closed or broken connection younger than this is never tidied up,
        /// so this bounds how long such an entry keeps its slot.
        /// </summary>
        private const int m_defaultConnectionLifetimeMs = 24 * 60 * 60 * 1000; // Bounds blocking time of connection
        private const Boolean m_defaultCancelKillEnabled = false;
        private const int m_defaultCancelTimeoutMs = 30 * 1000;     // 30 seconds (How long to leave comand to cancel without proceeding to killing)
        private const int m_defaultResumeKillDelayMs = 2 * 1000;    // When we've killed a command what's the optimal time to let it die before resuming with a new connection
        /// <summary>
        /// Passed straight to OpenConnection as the attempt count on every GetConnection.
        /// </summary>
        private const int m_defaultRetryCountPostKill = 3;          // If SQL connection is not available, e.g. after killing id, retry this many times
        private const string m_settingKillEnabled = "1";
        private const string m_specialMaximumConnections = "#";

        /// <summary>
        /// These readonly fields start at the defaults and are overwritten only by the static
        /// constructor, so each setting left out of configuration keeps its default.
        /// </summary>
        private static readonly int m_maximumConnections = m_defaultMaximumConnections;
        private static readonly int m_connectionLifetimeMs = m_defaultConnectionLifetimeMs;
        private static readonly Boolean m_cancelKillEnabled = m_defaultCancelKillEnabled;
        private static readonly int m_cancelTimeoutMs = m_defaultCancelTimeoutMs;
        private static readonly int m_resumeKillDelayMs = m_defaultResumeKillDelayMs;
        private static readonly int m_retryCountPostKill = m_defaultRetryCountPostKill;

        /// <summary>
        /// The five dictionaries are keyed by the same connection Id and are only ever added to or
        /// removed from together under m_syncReportConnections; code indexes them without checking,
        /// so an Id present in one must be present in all.
        /// </summary>
        private static readonly Dictionary<Guid, ReportDataConnectionDataAccessObject.ReportDataConnection> m_reportConnections
            = new Dictionary<Guid, ReportDataConnectionDataAccessObject.ReportDataConnection>();
        private static readonly object m_syncReportConnections = new object();
        /// <summary>
        /// Taken before m_syncReportConnections wherever both are held (CloseConnection, and the
        /// callers of Cancel and Close), which keeps lock order consistent; it also serialises
        /// every cancel, kill and close sequence.
        /// </summary>
        private static readonly object m_syncKillConnections = new object();

        // Timer variables to help deal with stuck connection management
        private static readonly Dictionary<Guid, DateTime> m_connectionCreationTimes
            = new Dictionary<Guid, DateTime>();
        private static readonly Dictionary<Guid, Boolean> m_connectionOpened
            = new Dictionary<Guid, Boolean>();

        private static readonly Dictionary<Guid, List<DbCommand>> m_connectionCommands
            = new Dictionary<Guid, List<DbCommand>>();
        private static readonly Dictionary<Guid, Boolean> m_connectionCancelled
            = new Dictionary<Guid, Boolean>();

        /// <summary>
        /// Counts connections actually handed out; a slot is taken in GetConnection and given back
        /// either there on failure or in CloseConnection when the connection had been opened.
        /// </summary>
        private static readonly FairSemaphore m_reportConnectionLimit;
        /// <summary>
        /// Set after a kill so that the next successful GetConnection waits ResumeKillDelayMs
        /// first; read and cleared under m_syncReportConnections.
        /// </summary>
        private static Boolean m_delayNextConnection = false;

        /// <summary>
        /// Statically initializes the connection manager.
        /// </summary>
        /// <remarks>
        /// Settings:
        /// MaximumReportDataConnections	Maximum number of connections in use at once. If #, uses the processor count, halved when even
        /// ConnectionLifetimeMs	                        Age after which an unopened, closed or broken connection is tidied up
        /// EnableGaldeviaSBCCManager	                If 1, forced releases cancel the commands and, if needed, kill the database process
        /// CancellationTimeoutMs	                Amount of time to wait after cancelling commands before killing the database process
        /// ResumeKillDelayMs	                        Delay before handing out the next connection after a kill
        /// PostKillConnectionRetries	        Number of attempts made to open a connection
        /// </remarks>
        static ReportDataConnectionManager()
        {
            try
            {
                if (ConfigurationManager.AppSettings["MaximumReportDataConnections"] != null)
                {
                    if (m_specialMaximumConnections.Equals(ConfigurationManager.AppSettings["MaximumReportDataConnections"]))
                    {
                        // With "#", 8 processors give 4 connections, 6 give 3, but 3 give 3
                        // because odd counts are not halved; 2 gives 1.
                        m_maximumConnections = Environment.ProcessorCount;
                        if (m_maximumConnections < 1)
                        {
                            m_maximumConnections = 1;
                        }
                        if (m_maximumConnections % 2 == 0)
                        {
                            m_maximumConnections = m_maximumConnections / 2;
                        }
                    }
                    else
                    {
                        // No range check: a value below 1 goes straight to FairSemaphore, and a
                        // non-numeric value throws here.
                        m_maximumConnections = Int32.Parse(ConfigurationManager.AppSettings["MaximumReportDataConnections"]);
                    }
                }

                if (ConfigurationManager.AppSettings["ConnectionLifetimeMs"] != null)
                {
                    m_connectionLifetimeMs = Int32.Parse(ConfigurationManager.AppSettings["ConnectionLifetimeMs"]);
                }

                if (ConfigurationManager.AppSettings["EnableGaldeviaSBCCManager"] != null)
                {
                    // Only the exact string "1" enables cancel and kill; any other value,
                    // including "true", disables it.
                    m_cancelKillEnabled = m_settingKillEnabled.Equals(ConfigurationManager.AppSettings["EnableGaldeviaSBCCManager"]);
                }

                if (ConfigurationManager.AppSettings["CancellationTimeoutMs"] != null)
                {
                    m_cancelTimeoutMs = Int32.Parse(ConfigurationManager.AppSettings["CancellationTimeoutMs"]);
                }

                if (ConfigurationManager.AppSettings["ResumeKillDelayMs"] != null)
                {
                    m_resumeKillDelayMs = Int32.Parse(ConfigurationManager.AppSettings["ResumeKillDelayMs"]);
                }

                if (ConfigurationManager.AppSettings["PostKillConnectionRetries"] != null)
                {
                    m_retryCountPostKill = Int32.Parse(ConfigurationManager.AppSettings["PostKillConnectionRetries"]);
                }
                // Built last so it uses the final maximum; if any setting fails to parse, the
                // exception is logged and rethrown, the type initializer fails, and every later
                // use of this class throws TypeInitializationException.
                m_reportConnectionLimit = new FairSemaphore(m_maximumConnections);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the number of report connection requests which are waiting
        /// for the connection.
        /// </summary>
        /// <remarks>
        /// Useful for performance logging or diagnostics.
        /// </remarks>
        public static int ConnectionQueueSize
        {
            get
            {
                return m_reportConnectionLimit.QueueSize;
            }
        }

        /// <summary>
        /// Gets the number of report connection requests which are not waiting
        /// and therefore actively using a connection.
        /// </summary>
        /// <remarks>
        /// Useful for performance logging or diagnostics.
        /// </remarks>
        public static int ConnectionActiveSize
        {
            get
            {
                // Reports the semaphore's SpinCount as the number of connections in use.
                return m_reportConnectionLimit.SpinCount;
            }
        }

        /// <summary>
        /// Stores the specified command against the connection it is using.
        /// </summary>
        /// <param name="id">Report connection Id.</param>
        /// <param name="command">The command this connection is executing.</param>
        /// <remarks>
        /// This is allow the commands to be cancelled as a whole when the connection
        /// and its threaded use is terminated.
        /// </remarks>
        public static void AddCommand(Guid id, DbCommand command)
        {
            try
            {
                lock (m_syncReportConnections)
                {
                    // Commands can only be attached to a connection that is still registered;
                    // after a release or tidy-up the Id is gone and this throws.
                    if (m_reportConnections.ContainsKey(id))
                    {
                        m_connectionCommands[id].Add(command);
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Added database command to existing connection", "ConnectionId", id);
                    }
                    else
                    {
                        throw new ApplicationException("Invalid connection Id");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Creates a new report database connection.
        /// </summary>
        /// <returns>Report connection Id for subsequent calls</returns>
        /// <remarks>
        /// The connection is not returned, instead you
        /// must obtain it using specific calls to the manger's GetConnection()
        /// method. If you believe the parent reference to the returned database
        /// connection is lost, you should release the connection based on its
        /// connection Id.
        /// </remarks>
        public static Guid CreateConnection()
        {
            try
            {
                // Tidying runs before taking the lock because it takes m_syncKillConnections,
                // which must never be acquired while m_syncReportConnections is held.
                TidyAbandonedConnections();
                lock (m_syncReportConnections)
                {
                    ReportDataConnectionDataAccessObject.ReportDataConnection connection
                        = new ReportDataConnectionDataAccessObject.ReportDataConnection();

                    m_reportConnections.Add(connection.ID, connection);
                    m_connectionCreationTimes.Add(connection.ID, DateTime.Now);
                    m_connectionOpened.Add(connection.ID, false);
                    m_connectionCommands.Add(connection.ID, new List<DbCommand>());
                    m_connectionCancelled.Add(connection.ID, false);
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Created connection", "ConnectionId", connection.ID);
                    return connection.ID;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets an existing report database connection.
        /// </summary>
        /// <param name="id">The report connection Id.</param>
        /// <param name="priority">The priority of the request (lower numbers mean 
        /// a higher priority).</param>
        /// <returns>The database connection or null if the connection could not
        /// be obtained due to internal error, or the connection was cancelled
        /// due to abandonment.</returns>
        /// <remarks>
        /// Threads request connections and connections may be abandoned by long
        /// request timeouts.
        /// </remarks>
        public static DbConnection GetConnection(Guid id, int priority)
        {
            try
            {
                // This first check is made without the lock only to avoid queuing on the semaphore
                // for an Id already gone; the Id is checked again under the lock after the wait,
                // because it may be released while this thread waits.
                if (m_reportConnections.ContainsKey(id))
                {
                    // Blocks, ordered by priority, until a slot is free; every path below that
                    // does not hand out a connection must release this slot again.
                    m_reportConnectionLimit.WaitOne(priority);
                    lock (m_syncReportConnections)
                    {
                        if (m_reportConnections.ContainsKey(id))
                        {
                            if (m_connectionCancelled[id] == false)
                            {
                                if (m_delayNextConnection)
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Delay obtaining connection", "ConnectionId", id);
                                    // Sleeps while holding m_syncReportConnections, so every other
                                    // caller that needs the connection tables is held up for the
                                    // whole resume delay.
                                    Thread.Sleep(m_resumeKillDelayMs);
                                    m_delayNextConnection = false;
                                }
                                ReportDataConnectionDataAccessObject.ReportDataConnection connection
                                    = m_reportConnections[id];

                                connection.OpenConnection(m_retryCountPostKill);

                                if (connection.Connection != null)
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Otained connection", "ConnectionId", id);
                                    // Marks the slot as owned by this connection so
                                    // CloseConnection knows to release it.
                                    m_connectionOpened[id] = true;
                                    return connection.Connection;
                                }
                                else
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Attempted to obtained connection which could not be opened", "ConnectionId", id);
                                    // OpenConnection left no connection, so the slot is given back
                                    // here; m_connectionOpened stays false so CloseConnection will
                                    // not release it a second time.
                                    m_reportConnectionLimit.Release();
                                    return null;
                                }
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Attempted to obtain cancelled connection", "ConnectionId", id);
                                m_reportConnectionLimit.Release();
                                return null;
                            }
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Failed to obtain connection", "ConnectionId", id);
                            m_reportConnectionLimit.Release();
                            return null;
                        }
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Failed to obtain connection", "ConnectionId", id);
                    return null;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Releases an existing report database connection.
        /// </summary>
        /// <param name="id">The report connection Id.</param>
        /// <param name="force">Indicates whether the release is simply a 
        /// return (force is false) or whether the release is part of an
        /// abandonment (force is true).</param>
        /// <remarks>
        /// Only if forced to cancel will the connection manager cancel any
        /// abandoned commands which are presumed active (i.e. actually serving
        /// a report).
        /// </remarks>
        public static void ReleaseConnection(Guid id, Boolean force)
        {
            try
            {
                // Written under the lock and only for a registered Id, since CloseConnection only
                // clears registered Ids.
                lock (m_syncReportConnections)
                {
                    if (m_reportConnections.ContainsKey(id))
                    {
                        m_connectionCancelled[id] = true; // Don't let any other threads use the connection.
                    }
                }

                Boolean connectionOpen = VerifyConnectionOpen(id);
                // The background cancel-and-kill path is used only when the kill option is on, the
                // release is forced and the connection was actually opened; every other release
                // cancels and closes at once on the calling thread.
                if (!m_cancelKillEnabled || !force || !connectionOpen)
                {
                    lock (m_syncKillConnections)
                    {
                        CancelConnectionCommands(id);
                        CloseConnection(id);
                    }
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Cancelled connection (non-forced)", "ConnectionId", id);
                }
                else
                {
                    // Cancel the commands in the background and kill the database
                    // process if the cancellation does not close the connection.
                    ThreadStart cancelAction = delegate
                        {
                            try
                            {
                                lock (m_syncKillConnections)
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Attempting to cancelled connection (forced)", "ConnectionId", id);
                                    CancelConnectionCommands(id);
                                    // Sleeps holding m_syncKillConnections, so every other release
                                    // and tidy-up waits behind this one for the full cancellation
                                    // timeout.
                                    Thread.Sleep(m_cancelTimeoutMs);

                                    Boolean cancelled = VerifyCancelConnectionCommands(id);
                                    if (!cancelled)
                                    {
                                        // Reached only if the connection is still not Closed after
                                        // the timeout.
                                        KillConnectionCommands(id);
                                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Killed connection (forced)", "ConnectionId", id);
                                    }
                                    CloseConnection(id);
                                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Cancelled connection (forced)", "ConnectionId", id);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A ThreadAbortException is re-raised by the runtime after this
                                // block anyway, so only other failures are logged.
                                if (!(ex is ThreadAbortException))
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                                    EventLogger.LogNonResource(EventLogger.EventLogSource.ReportDataConnectionManager, EventLogEntryType.Error, ex.ToString());
                                }
                            }
                        };

                    Thread cancelThread = new Thread(cancelAction);
                    cancelThread.Name = "ReportDataConnectionManagerCancelThread";
                    cancelThread.Priority = ThreadPriority.Highest;
                    // Background, so a pending cancel or kill does not keep the process alive at
                    // shutdown.
                    cancelThread.IsBackground = true;
                    cancelThread.Start();
                }
                // Runs after a background cancel has only been started, so it may tidy other
                // connections while that one is still being cancelled.
                TidyAbandonedConnections();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Clears the database cache.
        /// </summary>
        /// <remarks>
        /// This guarantees that queries will actually run on the database without
        /// possibility of any lingering data being inherited from a previous query.
        /// </remarks>
        public static void ClearDatabaseCache()
        {
            try
            {
                ReportDataConnectionDataAccessObject.ClearDatabaseCache();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        private static Boolean VerifyConnectionOpen(Guid id)
        {
            Boolean connected = false;
            lock (m_syncReportConnections)
            {
                if (m_reportConnections.ContainsKey(id) &&
                    m_reportConnections[id].Connection != null &&
                    m_connectionOpened[id])
                {
                    connected = true;
                }
            }
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Connection open state", "ConnectionId", id, "Open", connected);
            return connected;
        }

        private static void KillConnectionCommands(Guid id)
        {
            lock (m_syncReportConnections)
            {
                if (m_reportConnections.ContainsKey(id))
                {
                    ReportDataConnectionDataAccessObject.ReportDataConnection connection
                        = m_reportConnections[id];
                    DbConnection dbConnection = connection.Connection;
                    if (dbConnection != null)
                    {
                        Int16 processId = connection.ProcessId;
                        // A kill is issued only when exactly one tracked connection has this
                        // process id; a duplicate id could make the kill end another report's
                        // session, so it is skipped with a warning.
                        if (IsProcessIdUnique(processId))
                        {
                            m_delayNextConnection = true;
                            ReportDataConnectionDataAccessObject.KillProcess(processId);
                            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Kill SQL process", "ConnectionId", id, "ProcessId", processId);
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "SQL connection with specified process ID was not unique",
                                "ProcessId", processId, "ConnectionId", id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The parameter is boxed as IEquatable&lt;Int16&gt;, so Equals takes the Int16 overload
        /// directly; a count of 1 means only the connection itself matched.
        /// </summary>
        private static Boolean IsProcessIdUnique(IEquatable<Int16> processId)
        {
            Boolean unique = true;
            int matchingProcessIds = 0;
            lock (m_syncReportConnections)
            {
                foreach (ReportDataConnectionDataAccessObject.ReportDataConnection connection in m_reportConnections.Values)
                {
                    if (connection.Connection != null)
                    {
                        if (processId.Equals(connection.ProcessId))
                        {
                            matchingProcessIds++;
                            if (matchingProcessIds > 1) // we know this one's not unique! So go no further...
                            {
                                break;
                            }
                        }
                    }
                }
            }
            if (matchingProcessIds > 1) unique = false;
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Process unique state", "ProcessId", processId, "Unique", unique);
            return unique;
        }

        private static Boolean VerifyCancelConnectionCommands(Guid id)
        {
            Boolean cancelled = true;
            lock (m_syncReportConnections)
            {
                if (m_reportConnections.ContainsKey(id))
                {
                    DbConnection connection = m_reportConnections[id].Connection;
                    // A connection that was never created counts as cancelled, as does one whose
                    // state has reached Closed.
                    if (connection != null && !connection.State.Equals(ConnectionState.Closed))
                    {
                        cancelled = false;
                    }
                }
            }
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Cancelled state", "ConnectionId", id, "Cancelled", cancelled);
            return cancelled;
        }

        private static void CloseConnection(Guid id)
        {
            lock (m_syncKillConnections)
            {
                lock (m_syncReportConnections)
                {
                    if (m_reportConnections.ContainsKey(id))
                    {
                        DbConnection connection = m_reportConnections[id].Connection;
                        if (connection != null)
                        {
                            ConnectionState state = connection.State;
                            if (!ConnectionState.Closed.Equals(state))
                            {
                                connection.Close();
                                connection.Dispose();
                            }

                            // A connection that was never opened never took a slot in
                            // GetConnection, so releasing here would let more than the configured
                            // maximum run at once.
                            if (m_connectionOpened[id]) // Only decrement the count if the connection was opened.
                            {
                                m_reportConnectionLimit.Release();
                            }
                        }
                        // All five entries are removed together so that the shared-key rule across
                        // the dictionaries holds.
                        m_reportConnections.Remove(id);
                        m_connectionCreationTimes.Remove(id);
                        m_connectionOpened.Remove(id);
                        m_connectionCommands.Remove(id);
                        m_connectionCancelled.Remove(id);
                    }
                }
            }
        }

        private static void CancelConnectionCommands(Guid id)
        {
            lock (m_syncReportConnections)
            {
                if (m_reportConnections.ContainsKey(id))
                {
                    foreach (DbCommand command in m_connectionCommands[id])
                    {
                        command.Cancel();
                        command.Dispose();
                    }
                    // The cancelled commands are dropped, so a later cancel on the same Id does
                    // not cancel or dispose them again.
                    m_connectionCommands[id] = new List<DbCommand>();
                }
            }
        }

        private static void TidyAbandonedConnections()
        {
            List<Guid> unusedKeys = new List<Guid>();

            lock (m_syncReportConnections)
            {
                // Ids are collected under the lock and only closed once the foreach is done, since
                // closing removes them from m_reportConnections and would break this enumeration.
                foreach (Guid id in m_reportConnections.Keys)
                {
                    DbConnection connection = m_reportConnections[id].Connection;
                    if (connection != null)
                    {
                        ConnectionState state = connection.State;
                        // An open, executing or connecting connection is never tidied whatever its
                        // age; only Closed or Broken ones, or ones never opened, older than the
                        // lifetime, are removed.
                        if ((ConnectionState.Closed.Equals(state) || ConnectionState.Broken.Equals(state))
                            && DateTime.Now - m_connectionCreationTimes[id] > TimeSpan.FromMilliseconds(m_connectionLifetimeMs))
                        {
                            unusedKeys.Add(id);
                        }
                    }
                    else
                    {
                        if (DateTime.Now - m_connectionCreationTimes[id] > TimeSpan.FromMilliseconds(m_connectionLifetimeMs))
                        {
                            unusedKeys.Add(id);
                        }
                    }
                }
            }

            if (unusedKeys.Count > 0)
            {
                lock (m_syncKillConnections)
                {
                    foreach (Guid id in unusedKeys)
                    {
                        CancelConnectionCommands(id);
                        CloseConnection(id);
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Tidied-up an abandoned connection", "ConnectionId", id);
                    }
                }
            }
        }
    }
}
