using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using System.Security;
using System.Configuration;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// The purpose of this class is to send asynchronous updates to each supervisor's
    /// view. Because of the delays introduced by each update, supervisor actions need
    /// to be stored temporarily. This allows iPCIs to continue working properly while
    /// updates are a little delayed, instead of stalling while they wait for updates
    /// to be complete.
    /// </summary>
    public sealed class SupervisorViewManager : IDisposable
    {
        /// <summary>
        /// Volatile so the unlocked null check in Instance never sees a reference to a half-built
        /// object. The instance is created at most once, under m_syncInstanceObject.
        /// </summary>
        private static volatile SupervisorViewManager m_manager = null;
        private static readonly object m_syncInstanceObject = new object();
        /// <summary>
        /// Guards m_queueUpdates. The worker holds it only while taking each update, so enqueue and
        /// clear do not wait while a batch is being sent.
        /// </summary>
        private static readonly object m_syncQueueObject = new object();
        /// <summary>
        /// Guards the running-average pair so the count and the average always change together.
        /// </summary>
        private static readonly object m_syncAverageObject = new object();

        // This element temporarily stores updates to be performed
        private readonly Queue<ViewUpdate> m_queueUpdates = new Queue<ViewUpdate>();

        // This reset event is used to notify the management thread that work needs to be done
        private readonly AutoResetEvent m_processEvent = new AutoResetEvent(false);

        // Management thread element
        private Thread m_managementThread = null;
        /// <summary>
        /// Set before the thread starts and cleared in Stop before the thread is woken. The worker
        /// tests it only after each wake-up, so it exits after finishing the current batch.
        /// </summary>
        private bool m_managementThreadRun = false;
        /// <summary>
        /// Keeps only the most recent failure and is never cleared.
        /// </summary>
        private Exception m_managementThreadException = null;

        /// <summary>
        /// SupervisorViewManager and ViewSettingsManager read the same app setting, so one switch
        /// controls tracing in both.
        /// </summary>
        private readonly bool m_performanceTracingEnabled = false;
        private float m_averageUpdateTimeMs = 0;
        private Int64 m_updateCount = 0;

        /// <summary>
        /// Constructor - private to force use of singleton pattern
        /// </summary>
        private SupervisorViewManager()
        {
            // A missing key leaves tracing off. bool.Parse accepts only "true" or "false",
            // ignoring case and surrounding whitespace. Any other value throws FormatException,
            // which Instance logs and rethrows.
            if (ConfigurationManager.AppSettings["SupervisorViewPerformanceTracingEnabled"] != null)
            {
                m_performanceTracingEnabled =
                    bool.Parse(ConfigurationManager.AppSettings["SupervisorViewPerformanceTracingEnabled"]);
            }

            // The thread is created here but runs only once Start is called. A Thread object can
            // be started only once.
            m_managementThread = new Thread(new ThreadStart(ManagementThreadRun));
            m_managementThread.Priority = ThreadPriority.BelowNormal;
            // A foreground thread keeps the process alive until Stop lets it leave its loop.
            m_managementThread.IsBackground = false;
            m_managementThread.Name = "SupervisorViewManagementThread";
        }

        /// <summary>
        /// Access method for singleton pattern
        /// </summary>
        /// <returns>Retrieve single instance of object</returns>
        public static SupervisorViewManager Instance
        {
            get
            {
                try
                {
                    // Double-checked locking. The outer test skips the lock once the instance
                    // exists. The inner test stops two callers that both saw null from each
                    // building an instance.
                    if (m_manager == null)
                    {
                        lock (m_syncInstanceObject)
                        {
                            if (m_manager == null)
                            {
                                // Logged before construction, so this entry appears even when the
                                // constructor throws.
                                LoggingManager.Instance.AddEntry(
                                    TraceEventType.Verbose, "SupervisorViewManager created");
                                m_manager = new SupervisorViewManager();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    throw;
                }

                // Getting the instance does not start the worker; Start must still be called.
                return (m_manager);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SupervisorViewManager()
        {
            // Does nothing when called from the finalizer. The thread and event are released only
            // on an explicit Dispose.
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
            // Holds the last exception raised by an update or by the worker loop. A value here
            // does not by itself mean the thread has stopped.
            get { return (m_managementThreadException); }
        }

        /// <summary>
        /// Property access for debugging count of updates in the queue
        /// </summary>
        public int DebugQueueSize
        {
            // Read without taking the queue lock, so it is only a momentary count.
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
                    // The flag is raised before the thread starts, so the loop condition holds
                    // when the thread first tests it.
                    m_managementThreadRun = true;
                    // After Stop this field is null, so a second Start throws here. Stop ends this
                    // instance for good.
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
                    // The flag is cleared before the thread is woken, so the loop sees false after
                    // WaitOne returns and exits.
                    m_managementThreadRun = false;
                    // Wakes a worker blocked in WaitOne. Without it, Join would wait forever on an
                    // empty queue.
                    m_processEvent.Set();
                    // Blocks until any batch in progress has finished, including its remote calls.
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
        /// This function prefroms the requested supervisor view update
        /// </summary>
        public void PerformUpdate(ViewUpdate update)
        {
            try
            {
                lock (m_syncQueueObject)
                {
                    // A null update is accepted here. It fails only on the worker, where it is
                    // logged and skipped.
                    m_queueUpdates.Enqueue(update);
                }

                // Signalled after the lock is released. Several Sets before the worker wakes
                // collapse into one, which is enough because the worker drains the whole queue on
                // each wake-up.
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
                    // The worker holds this lock only while taking an update. Updates still
                    // waiting are dropped; an update already taken is still
                    // attempted.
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
        /// The supervisor view management thread - retrieve updates from the update queue
        /// </summary>
        private void ManagementThreadRun()
        {
            try
            {
                ViewUpdate currentUpdate;
                Stopwatch stopWatch;

                // The flag is tested only between batches. The Set in Stop is what lets a waiting
                // thread reach this test.
                while (m_managementThreadRun)
                {
                    // Wait to be signalled
                    m_processEvent.WaitOne();

                    // Process all updates
                    while (true)
                    {
                        // Each update is taken under the lock and sent outside it. Updates arriving
                        // meanwhile are drained in this loop, and their Set leaves the event
                        // signalled, so the next WaitOne returns at once.
                        lock (m_syncQueueObject)
                        {
                            if (m_queueUpdates.Count == 0)
                            {
                                break;
                            }
                            // Extract the update
                            currentUpdate = m_queueUpdates.Dequeue();
                        }

                            // Per-update handler: a failure is recorded and the loop moves on to
                            // the next update instead of ending the thread.
                            try
                            {
                                // Start timer for performance tracking
                                stopWatch = new Stopwatch();
                                stopWatch.Start();

                                // Perfrom the update
                                try
                                {
                                    // Dispatch uses only Type. Fields the chosen constructor did
                                    // not set read as 0 or null.
                                    switch (currentUpdate.Type)
                                    {
                                        case ViewUpdateType.CreateHuntGroup:
                                            ManagementServiceManager.CreateHuntGroupView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.ViewId, currentUpdate.TargetId, currentUpdate.SortOrder);
                                            // Runs only if the management service call returned
                                            // normally. If that call throws, the hunt group is not
                                            // passed to RealtimeCalculationManager.
                                            RealtimeCalculationManager.AddHuntGroupToASA(currentUpdate.TargetId,
                                                currentUpdate.ViewId);
                                            break;
                                        case ViewUpdateType.UpdateHuntGroup:
                                            ManagementServiceManager.UpdateHuntGroupView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.ViewId, currentUpdate.TargetId, currentUpdate.SortOrder);
                                            break;
                                        case ViewUpdateType.RemoveHuntGroup:
                                            ManagementServiceManager.DeleteHuntGroupView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.ViewId, currentUpdate.TargetId);
                                            break;
                                        case ViewUpdateType.CreateStatistic:
                                            ManagementServiceManager.CreateStatLookupView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.ViewId, currentUpdate.ViewComponent,
                                                    currentUpdate.TargetId, currentUpdate.SortOrder);
                                            break;
                                        case ViewUpdateType.UpdateStatistic:
                                            ManagementServiceManager.UpdateStatLookupView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.ViewId, currentUpdate.ViewComponent,
                                                    currentUpdate.TargetId, currentUpdate.SortOrder);
                                            break;
                                        case ViewUpdateType.RemoveStatistic:
                                            ManagementServiceManager.DeleteStatLookupView(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.ViewId, currentUpdate.ViewComponent,
                                                    currentUpdate.TargetId);
                                            break;
                                        case ViewUpdateType.UpdateDashboardPane:
                                            ManagementServiceManager.UpdateDashboardPane(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.DashboardPane);
                                            break;
                                        case ViewUpdateType.UpdateDashboardGoal:
                                            ManagementServiceManager.UpdateDashboardGoal(currentUpdate.Username,
                                                currentUpdate.PasswordHash, currentUpdate.SessionId,
                                                    currentUpdate.DashboardGoal);
                                            break;
                                        default:
                                            // Caught by the per-update handler below, logged, and
                                            // the update is dropped.
                                            throw new ApplicationException("Invalid update type in supervisor view manager");
                                    }
                                }
                                catch (Diagnostics.ServiceException e)
                                {
                                    // Ignore service exceptions because the user is probably logged out
                                    switch (e.Type)
                                    {
                                        // These types end only this update: it is dropped, logged
                                        // at Information level, and still counted in the timing
                                        // average. Other service exception types are rethrown.
                                        case Diagnostics.ServiceException.ServiceExceptionType.PasswordChanged:
                                        case Diagnostics.ServiceException.ServiceExceptionType.UserNotLoggedIn:
                                            LoggingManager.Instance.AddEntry(
                                                TraceEventType.Information, "Supervisor view update failed",
                                                "Reason", "Your account password has been changed. Please login again.");
                                            break;
                                        case Diagnostics.ServiceException.ServiceExceptionType.MaxSeatsReached:
                                            LoggingManager.Instance.AddEntry(
                                                TraceEventType.Information, "Supervisor view update failed",
                                                "Reason", "No licenses are available for your user role");
                                            break;
                                        default:
                                            // Rethrown to the per-update handler, which skips the
                                            // timing below and stores the exception.
                                            throw;
                                    }
                                }

                                // Performance tracking
                                lock (m_syncAverageObject)
                                {
                                    // Handle overflow by resetting statistic count
                                    if (m_updateCount == Int64.MaxValue)
                                    {
                                        // Reset at Int64.MaxValue so the increment below cannot
                                        // wrap to a negative count. After the reset, the next
                                        // update sets the count to 1 and the average to that
                                        // update's own time.
                                        m_updateCount = 0;
                                        m_averageUpdateTimeMs = 0.0f;
                                    }

                                    // Calculate average update time
                                    ++m_updateCount;
                                    // Running mean without keeping a total. With 2 earlier updates
                                    // averaging 10 ms and one taking 14 ms, the count becomes 3
                                    // and the average (2 × 10 + 14) / 3 ≈ 11.33 ms. The arithmetic
                                    // is done in float, so precision falls as the count grows.
                                    m_averageUpdateTimeMs = (float)(((m_updateCount - 1) * m_averageUpdateTimeMs +
                                        stopWatch.ElapsedMilliseconds) / m_updateCount);
                                }

                                if (m_performanceTracingEnabled)
                                {
                                    Dictionary<string, object> performanceDetails = new Dictionary<string, object>();
                                    // Read without the queue lock, so it is only a momentary
                                    // count of the updates not yet taken.
                                    performanceDetails.Add("QueueSize", m_queueUpdates.Count);
                                    performanceDetails.Add("UpdateCount", m_updateCount);
                                    performanceDetails.Add("AverageUpdateTimeMs", m_averageUpdateTimeMs);
                                    // Written at Critical level for every update while tracing is
                                    // on.
                                    LoggingManager.Instance.AddEntry(TraceEventType.Critical,
                                        "Thread Performance: " + GetType().Name, performanceDetails);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Log the exception and continue with the next update
                                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                                m_managementThreadException = ex;

                                // Log exception to event log
                                EventLogger.LogNonResource(EventLogger.EventLogSource.SupervisorViewManager,
                                    EventLogEntryType.Error, ex.ToString());
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Ignore thread abort exceptions
                if ((ex is System.Threading.ThreadAbortException) == false)
                {
                    // Any exception other than a thread abort that reaches here ends the loop,
                    // after which queued updates are no longer sent. A ThreadAbortException is
                    // rethrown automatically at the end of this catch, so the thread still ends.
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
            // Stop and the thread field are managed objects, so they are touched only on an
            // explicit Dispose, never from the finalizer.
            if (disposing)
            {
                // The field is null after a completed Stop or an earlier Dispose, so repeat calls
                // do nothing. If the thread was never started, Stop does nothing and the field is
                // simply cleared.
                if (m_managementThread != null)
                {
                    Stop();
                    m_managementThread = null;
                }
            }
        }

        /// <summary>
        /// Immutable queued request. Type must match the constructor used, since the worker reads
        /// only the fields that Type selects.
        /// </summary>
        public class ViewUpdate
        {
            private readonly string username;
            private readonly SecureString passwordHash;
            private readonly string sessionId;
            private readonly ViewUpdateType type;
            private readonly int targetId = 0;
            private readonly int viewId = 0;
            private readonly RealtimeViewComponent.ViewComponent viewComponent;
            private readonly int sortOrder = 0;
            private readonly ServiceAgents.managementService.DashboardPane dashboardPane = null;
            private readonly ServiceAgents.managementService.DashboardGoal dashboardGoal = null;

            // Constructor for adding new statistics
            public ViewUpdate(string username, SecureString passwordHash, string sessionId,
                ViewUpdateType type, int targetId, int viewId, RealtimeViewComponent.ViewComponent viewComponent,
                int sortOrder)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = type;
                this.targetId = targetId;
                this.viewId = viewId;
                this.viewComponent = viewComponent;
                this.sortOrder = sortOrder;
            }

            // Constructor for adding new hunt groups
            public ViewUpdate(string username, SecureString passwordHash, string sessionId,
                ViewUpdateType type, int targetId, int viewId, int sortOrder)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = type;
                this.targetId = targetId;
                this.viewId = viewId;
                // The hunt-group constructors fix the component to HuntGroups. The dashboard
                // constructors leave it at the enum default.
                this.viewComponent = RealtimeViewComponent.ViewComponent.HuntGroups;
                this.sortOrder = sortOrder;
            }

            // Constructor for removing hunt groups
            public ViewUpdate(string username, SecureString passwordHash, string sessionId,
                ViewUpdateType type, int targetId, int viewId)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = type;
                this.targetId = targetId;
                this.viewId = viewId;
                this.viewComponent = RealtimeViewComponent.ViewComponent.HuntGroups;
                // Deletion sends no sort order, so 0 is stored.
                this.sortOrder = 0;
            }

            // Constructor for dashboard panes
            public ViewUpdate(string username, SecureString passwordHash, string sessionId,
                ViewUpdateType type, ServiceAgents.managementService.DashboardPane dashboardPane)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = type;
                // targetId, viewId and sortOrder stay 0 for dashboard updates.
                this.dashboardPane = dashboardPane;
            }

            // Constructor for dashboard goals
            public ViewUpdate(string username, SecureString passwordHash, string sessionId,
                ViewUpdateType type, ServiceAgents.managementService.DashboardGoal dashboardGoal)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;
                this.type = type;
                this.dashboardGoal = dashboardGoal;
            }

            public string Username { get { return (username); } }
            public SecureString PasswordHash { get { return (passwordHash); } }
            public string SessionId { get { return (sessionId); } }
            public ViewUpdateType Type { get { return (type); } }

            public int TargetId { get { return (targetId); } }
            public int ViewId { get { return (viewId); } }
            public RealtimeViewComponent.ViewComponent ViewComponent { get { return (viewComponent); } }
            public int SortOrder { get { return (sortOrder); } }

            public ServiceAgents.managementService.DashboardPane DashboardPane { get { return (dashboardPane); } }
            public ServiceAgents.managementService.DashboardGoal DashboardGoal { get { return (dashboardGoal); } }
        }

        public enum ViewUpdateType
        {
            CreateHuntGroup,
            UpdateHuntGroup,
            RemoveHuntGroup,
            CreateStatistic,
            UpdateStatistic,
            RemoveStatistic,
            UpdateDashboardPane,
            UpdateDashboardGoal,
            AddHuntGroup = CreateHuntGroup,
            AddStatistic = CreateStatistic,
            DashboardPaneUpdate = UpdateDashboardPane,
            DashboardGoalUpdate = UpdateDashboardGoal
        }
    }
}
