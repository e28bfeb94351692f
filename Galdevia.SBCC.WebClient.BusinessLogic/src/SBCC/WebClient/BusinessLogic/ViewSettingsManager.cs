using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Security;
using System.Configuration;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// The purpose of this class is to send asynchronous updates of view settings to the Management Service.
    /// This allows iPCIs to respond more quickly to user actions instead of stalling while waiting for the
    /// Management Service to persist settings to the database.
    /// </summary>
    public sealed class ViewSettingsManager : IDisposable
    {
        /// <summary>
        /// Same pattern as SupervisorViewManager: volatile for the unlocked check in Instance.
        /// </summary>
        private static volatile ViewSettingsManager m_manager = null;
        private static readonly object m_syncInstanceObject = new object();
        /// <summary>
        /// The worker holds this lock only while taking each update from the queue, so PerformUpdate
        /// and RemoveAllUpdates do not wait while settings are being sent.
        /// </summary>
        private static readonly object m_syncQueueObject = new object();
        private static readonly object m_syncAverageObject = new object();

        // This element temporarily stores updates to be performed
        private readonly Queue<SettingsUpdate> m_queueUpdates = new Queue<SettingsUpdate>();

        // This reset event is used to notify the management thread that work needs to be done
        private readonly AutoResetEvent m_processEvent = new AutoResetEvent(false);

        // Management thread element
        private Thread m_managementThread = null;
        private bool m_managementThreadRun = false;
        private Exception m_managementThreadException = null;

        private readonly bool m_performanceTracingEnabled = false;
        private float m_averageUpdateTimeMs = 0;
        private Int64 m_updateCount = 0;

        /// <summary>
        /// Constructor - private to force use of singleton pattern
        /// </summary>
        private ViewSettingsManager()
        {
            // The key is shared with SupervisorViewManager. A missing key means tracing is off. A
            // value bool.Parse rejects throws FormatException out of Instance.
            if (ConfigurationManager.AppSettings["SupervisorViewPerformanceTracingEnabled"] != null)
            {
                m_performanceTracingEnabled =
                    bool.Parse(ConfigurationManager.AppSettings["SupervisorViewPerformanceTracingEnabled"]);
            }

            // Not started until Start is called; a Thread can be started only once.
            m_managementThread = new Thread(new ThreadStart(ManagementThreadRun));
            m_managementThread.Priority = ThreadPriority.BelowNormal;
            // Foreground thread: keeps the process alive until Stop ends the loop.
            m_managementThread.IsBackground = false;
            m_managementThread.Name = "ViewSettingsManagementThread";
        }

        /// <summary>
        /// Access method for singleton pattern
        /// </summary>
        /// <returns>Retrieve single instance of object</returns>
        public static ViewSettingsManager Instance
        {
            get
            {
                try
                {
                    if (m_manager == null)
                    {
                        lock (m_syncInstanceObject)
                        {
                            // The second test stops two callers that both passed the outer check
                            // from each creating an instance.
                            if (m_manager == null)
                            {
                                LoggingManager.Instance.AddEntry(
                                    TraceEventType.Verbose, "ViewSettingsManager created");
                                m_manager = new ViewSettingsManager();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    throw;
                }

                // The worker is not running until Start is called.
                return (m_manager);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ViewSettingsManager()
        {
            // The finalizer path does nothing; cleanup happens only on an explicit Dispose.
            Dispose(false);
        }

        /// <summary>
        /// Dispose of resources explicitly
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Cleanup managed and nonmanaged resources
                Dispose(true);

                // Supress garbage collection
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Property access for the management thread exception, if one occurred
        /// </summary>
        public Exception Exception
        {
            // Last failure only, never cleared. A value here does not mean the worker has stopped.
            get { return (m_managementThreadException); }
        }

        /// <summary>
        /// Property access for debugging count of updates in the queue
        /// </summary>
        public int DebugQueueSize
        {
            get { return (m_queueUpdates.Count); }
        }

        /// <summary>
        /// Property access for total number of updates performed
        /// </summary>
        public Int64 DebugUpdateCount
        {
            get { return (m_updateCount); }
        }

        /// <summary>
        /// Property access for average time required to complete an update
        /// </summary>
        public float DebugAverageUpdateTimeMs
        {
            get { return (m_averageUpdateTimeMs); }
        }

        /// <summary>
        /// This function starts the thread
        /// </summary>
        public void Start()
        {
            try
            {
                // Start the management thread if it is stopped
                if (m_managementThreadRun == false)
                {
                    m_managementThreadRun = true;
                    // Once Stop has run, this field is null, so the instance cannot be started
                    // again.
                    m_managementThread.Start();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// This function stops the thread
        /// </summary>
        public void Stop()
        {
            try
            {
                // Stop the management thread
                if (m_managementThreadRun == true)
                {
                    // The flag is cleared first and the event set second, so the woken thread sees
                    // false and leaves the loop.
                    m_managementThreadRun = false;
                    m_processEvent.Set();
                    // Waits for any batch in progress to finish its service calls.
                    m_managementThread.Join();

                    // Cleanup
                    m_managementThread = null;
                    // After this point, a PerformUpdate call would Set a closed handle and throw.
                    m_processEvent.Close();
                    m_processEvent.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// This function prefroms the requested view settings update
        /// </summary>
        public void PerformUpdate(SettingsUpdate update)
        {
            try
            {
                lock (m_syncQueueObject)
                {
                    m_queueUpdates.Enqueue(update);
                }

                // Set outside the lock. Repeated Sets collapse into one wake-up, which drains the
                // whole queue.
                m_processEvent.Set();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// This function removes all updates currently in the queue (ie. due to cancel operation)
        /// </summary>
        public void RemoveAllUpdates()
        {
            try
            {
                lock (m_syncQueueObject)
                {
                    // Only updates still queued are dropped; one already taken by the worker is
                    // still sent.
                    m_queueUpdates.Clear();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// The view settings management thread - retrieve updates from the update queue
        /// </summary>
        private void ManagementThreadRun()
        {
            try
            {
                SettingsUpdate currentUpdate;
                Stopwatch stopWatch;

                while (m_managementThreadRun)
                {
                    // Wait to be signalled
                    m_processEvent.WaitOne();

                    // Process all updates
                    {
                        // Each update is taken under the lock and sent outside it. Updates arriving
                        // meanwhile are drained in this pass or the next.
                        while (true)
                        {
                            // Extract the update
                            lock (m_syncQueueObject)
                            {
                                if (m_queueUpdates.Count == 0)
                                {
                                    break;
                                }
                                currentUpdate = m_queueUpdates.Dequeue();
                            }

                            try
                            {
                                // Start timer for performance tracking
                                stopWatch = new Stopwatch();
                                stopWatch.Start();

                                // Perfrom the update
                                try
                                {
                                    switch (currentUpdate.Type)
                                    {
                                    // Each SettingsUpdate constructor sets Type itself, so the
                                    // payload read in each case is the one that was supplied.
                                    case SettingUpdateType.StatisticParameter:
                                        ManagementServiceManager.UpdateStatParameter(currentUpdate.Username,
                                            currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                currentUpdate.StatisticParameter);
                                        break;
                                    case SettingUpdateType.SupervisorViewSettings:
                                            ManagementServiceManager.UpdateSupervisorViewSettings(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.SupervisorViewSettings);
                                            // Reached only if the management service call returned
                                            // normally. If that call throws, SetASAThreshold is
                                            // not called.
                                            ThresholdSecondsValue thresholds = new ThresholdSecondsValue();
                                            // Copies the view id, ASA, lost-call and talk-time
                                            // limits from the saved settings into one thresholds
                                            // object.
                                            thresholds.viewId = currentUpdate.SupervisorViewSettings.ViewId;
                                            thresholds.asaSecondsValue = currentUpdate.SupervisorViewSettings.ASAThreshold;
                                            thresholds.lostSecondsValue = currentUpdate.SupervisorViewSettings.LostCallThreshold;
                                            thresholds.minimumTalkTimeSecondsValue = currentUpdate.SupervisorViewSettings.MinTalkTime;
                                            thresholds.maximumTalkTimeSecondsValue = currentUpdate.SupervisorViewSettings.MaxTalkTime;
                                            RealtimeCalculationManager.SetASAThreshold(thresholds);
                                            break;
                                    case SettingUpdateType.SupervisorView:
                                            ManagementServiceManager.UpdateSupervisorView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.SupervisorView);
                                            break;
                                    default:
                                            // Caught by the per-update handler below, logged, and
                                            // the update is dropped.
                                            throw new ApplicationException("Invalid update type in supervisor view settings manager");
                                    }
                                }
                                catch (Diagnostics.ServiceException e)
                                {
                                    // Ignore service exceptions because the user is probably logged out
                                    switch (e.Type)
                                    {
                                        // The update is dropped and logged at Information level,
                                        // and its timing is still recorded. Other service
                                        // exception types are rethrown.
                                        case Diagnostics.ServiceException.ServiceExceptionType.PasswordChanged:
                                        case Diagnostics.ServiceException.ServiceExceptionType.UserNotLoggedIn:
                                            LoggingManager.Instance.AddEntry(
                                                TraceEventType.Information, "View settings update failed",
                                                    "Reason", "Your account password has been changed. Please login again.");
                                            break;
                                        case Diagnostics.ServiceException.ServiceExceptionType.MaxSeatsReached:
                                            LoggingManager.Instance.AddEntry(
                                                TraceEventType.Information, "View settings update failed",
                                                    "Reason", "No licenses are available for your user role");
                                            break;
                                        default:
                                            throw;
                                    }
                                }

                                // Performance tracking
                                lock (m_syncAverageObject)
                                {
                                    // Handle overflow by resetting statistic count
                                    if (m_updateCount == Int64.MaxValue)
                                    {
                                        // Restart at Int64.MaxValue so the increment cannot wrap.
                                        // The next update sets the count to 1 and the average to
                                        // its own time.
                                        m_updateCount = 0;
                                        m_averageUpdateTimeMs = 0.0f;
                                    }

                                    // Calculate average update time
                                    ++m_updateCount;
                                    // Running mean: after 4 updates averaging 20 ms, a 30 ms
                                    // update gives (4 × 20 + 30) / 5 = 22 ms.
                                    m_averageUpdateTimeMs = (float)(((m_updateCount - 1) * m_averageUpdateTimeMs +
                                        stopWatch.ElapsedMilliseconds) / m_updateCount);
                                }

                                if (m_performanceTracingEnabled)
                                {
                                    Dictionary<string, object> performanceDetails = new Dictionary<string, object>();
                                    // Counts the updates still queued behind this one, read
                                    // without the queue lock, so it is approximate.
                                    performanceDetails.Add("QueueSize", m_queueUpdates.Count);
                                    performanceDetails.Add("UpdateCount", m_updateCount);
                                    performanceDetails.Add("AverageUpdateTimeMs", m_averageUpdateTimeMs);
                                    LoggingManager.Instance.AddEntry(TraceEventType.Critical,
                                        "Thread Performance: " + GetType().Name, performanceDetails);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Log the exception and continue with the next update
                                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                                // The loop continues with the next update. The event log entry
                                // below, like the one in the outer handler, is filed under the
                                // SupervisorViewManager source.
                                m_managementThreadException = ex;

                                // Log exception to event log
                                EventLogger.LogNonResource(EventLogger.EventLogSource.SupervisorViewManager,
                                    EventLogEntryType.Error, ex.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Ignore thread abort exceptions
                if ((ex is System.Threading.ThreadAbortException) == false)
                {
                    // Any exception other than a thread abort ends the loop for good, and queued
                    // settings are no longer sent. A ThreadAbortException is rethrown
                    // automatically at the end of this catch.
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    m_managementThreadException = ex;

                    // Log exception to event log
                    EventLogger.LogNonResource(EventLogger.EventLogSource.SupervisorViewManager,
                        EventLogEntryType.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Exlplicit resource cleanup function
        /// </summary>
        /// <param name="disposing">Are we disposing of resources</param>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Skipped after a completed Stop or an earlier Dispose. If the thread was never
                // started, Stop does nothing and the field is simply cleared.
                if (m_managementThread != null)
                {
                    Stop();
                    m_managementThread = null;
                }
            }
        }

        /// <summary>
        /// Immutable queued request. Each constructor sets Type to match its payload and leaves the
        /// other two payloads null.
        /// </summary>
        public class SettingsUpdate
        {
            private readonly string username;
            private readonly SecureString passwordHash;
            private readonly string sessionId;
            private readonly SettingUpdateType type;
            private readonly StatParameter statisticParameter = null;
            private readonly ViewSettings supervisorViewSettings = null;
            private readonly SupervisorView supervisorView = null;

            // Constructor for statistic parameters
            public SettingsUpdate(string username, SecureString passwordHash,
                string sessionId, StatParameter statisticParameter)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = SettingUpdateType.StatisticParameter;
                this.statisticParameter = statisticParameter;
                this.supervisorViewSettings = null;
                this.supervisorView = null;
            }

            // Constructor for new supervisor view settings updates
            public SettingsUpdate(string username, SecureString passwordHash,
                string sessionId, ViewSettings supervisorViewSettings)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = SettingUpdateType.SupervisorViewSettings;
                this.supervisorViewSettings = supervisorViewSettings;
                this.statisticParameter = null;
                this.supervisorView = null;
            }

            // Constructor for supervisor view updates
            public SettingsUpdate(string username, SecureString passwordHash,
                string sessionId, SupervisorView supervisorView)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = SettingUpdateType.SupervisorView;
                this.supervisorView = supervisorView;
                this.statisticParameter = null;
                this.supervisorViewSettings = null;
            }

            public string Username { get { return (username); } }
            public SecureString PasswordHash { get { return (passwordHash); } }
            public string SessionId { get { return (sessionId); } }
            public SettingUpdateType Type { get { return (type); } }

            public StatParameter StatisticParameter { get { return (statisticParameter); } }
            public ViewSettings SupervisorViewSettings { get { return (supervisorViewSettings); } }
            public SupervisorView SupervisorView { get { return (supervisorView); } }
        }

        public enum SettingUpdateType
        {
            SupervisorViewSettings,
            StatisticParameter,
            SupervisorView
        }
    }
}
