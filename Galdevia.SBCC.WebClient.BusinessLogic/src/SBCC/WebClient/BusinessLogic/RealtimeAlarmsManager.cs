/*
 * Queues alarm add and delete requests from callers and sends them one at a time, in arrival
 * order, on a single foreground worker thread owned by a lazily built singleton. Callers wrap each
 * request in an AlarmUpdate and pass it to PerformUpdate. PerformUpdate enqueues it under a shared
 * lock and signals an auto-reset event. The worker then wakes, drains the queue and calls
 * RealtimeCalculationManager for each entry. Start must be called before anything is processed,
 * and Stop (or Dispose) signals the worker, waits for it to drain and exit, and closes the event.
 * Each failed update is logged and kept in ManagementException while the worker carries on, and a
 * running average of call time feeds the debug properties.
 */
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Security;
using System.Threading;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Real Time Stats Alarms Manager
    /// </summary>
    public sealed class RealtimeAlarmsManager : IDisposable
    {
        /// <summary>
        /// Type of update token
        /// </summary>
        public enum AlarmUpdateType
        {
            /// <summary>
            /// The worker switches on this value to decide which single request property of an
            /// AlarmUpdate to send and which service call to make.
            /// </summary>
            AddAlarm,
            DeleteAlarmByCriteria,
            DeleteAlarmById
        }

        /// <summary>
        /// Alarm update
        /// </summary>
        public class AlarmUpdate
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="username">Username</param>
            /// <param name="passwordHash">Password hash</param>
            /// <param name="sessionId">Session id</param>
            /// <param name="addAlarmRequest">Add alarm request</param>
            public AlarmUpdate(string username, SecureString passwordHash, string sessionId, AddAlarmRequest addAlarmRequest)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;

                // The overload chosen by the request's static type fixes Type here, and the
                // worker's switch relies on it to know which request property is filled; the other
                // two are set to null below.
                this.type = AlarmUpdateType.AddAlarm;

                this.addAlarmRequest = addAlarmRequest;
                this.deleteAlarmRequestByCriteria = null;
                this.deleteAlarmRequestById = null;
            }
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="username">Username</param>
            /// <param name="passwordHash">Password hash</param>
            /// <param name="sessionId">Session id</param>
            /// <param name="deleteAlarmRequest">Delete alarm by criteria request</param>
            public AlarmUpdate(string username, SecureString passwordHash, string sessionId, DeleteAlarmRequest deleteAlarmRequest)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;

                this.type = AlarmUpdateType.DeleteAlarmByCriteria;

                this.addAlarmRequest = null;
                this.deleteAlarmRequestByCriteria = deleteAlarmRequest;
                this.deleteAlarmRequestById = null;
            }
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="username">Username</param>
            /// <param name="passwordHash">Password hash</param>
            /// <param name="sessionId">Session id</param>
            /// <param name="deleteAlarmRequest">Delete alarm by id request</param>
            public AlarmUpdate(string username, SecureString passwordHash, string sessionId, RemoveAlarmRequestEx deleteAlarmRequest)
            {
                this.username = username;
                this.passwordHash = passwordHash;
                this.sessionId = sessionId;

                this.type = AlarmUpdateType.DeleteAlarmById;

                this.addAlarmRequest = null;
                this.deleteAlarmRequestById = deleteAlarmRequest;
                this.deleteAlarmRequestByCriteria = null;
            }
            /// <summary>
            /// Username
            /// </summary>
            public string Username
            {
                get
                {
                    return username;
                }
            }
            /// <summary>
            /// Password hash
            /// </summary>
            public SecureString PasswordHash
            {
                get
                {
                    return passwordHash;
                }
            }
            /// <summary>
            /// Session id
            /// </summary>
            public string SessionId
            {
                get
                {
                    return sessionId;
                }
            }
            /// <summary>
            /// Type
            /// </summary>
            public AlarmUpdateType Type
            {
                get
                {
                    return type;
                }
            }

            /// <summary>
            /// AddAlarmRequest
            /// </summary>
            public AddAlarmRequest AddAlarmRequest
            {
                // Returns the stored request object itself, so the alarm id the worker writes into
                // it after a successful add is visible to anyone holding this update or the same
                // request.
                get
                {
                    return addAlarmRequest;
                }
            }
            /// <summary>
            /// DeleteAlarmRequest
            /// </summary>
            public DeleteAlarmRequest DeleteAlarmRequestByCriteria
            {
                get
                {
                    return deleteAlarmRequestByCriteria;
                }
            }
            /// <summary>
            /// DeleteAlarmRequestEx
            /// </summary>
            public RemoveAlarmRequestEx DeleteAlarmRequestById
            {
                get
                {
                    return deleteAlarmRequestById;
                }
            }
            /// <summary>
            /// All fields are readonly and set once by a constructor; only the referenced request
            /// objects can change later, as the worker does with the add request's alarmId.
            /// </summary>
            private readonly string username;
            private readonly SecureString passwordHash;
            private readonly string sessionId;
            private readonly AlarmUpdateType type;
            private readonly AddAlarmRequest addAlarmRequest;
            private readonly DeleteAlarmRequest deleteAlarmRequestByCriteria;
            private readonly RemoveAlarmRequestEx deleteAlarmRequestById;
        }
        /// <summary>
        /// Realtime alarm
        /// </summary>
        public class RealtimeAlarm
        {
            /// <summary>
            /// Current alarm status
            /// </summary>
            public AlarmStatusResult StatusResult;
            /// <summary>
            /// Realtime view index
            /// </summary>
            public int ViewIndex;
            /// <summary>
            /// Formatted display value of the current stat value
            /// </summary>
            public string FormattedCurrentValue;
            /// <summary>
            /// Stat result
            /// </summary>
            public StatResult StatisticResult;
        }

        /// <summary>
        /// Settings override the field initializers, which run before this body: the interval
        /// defaults to 8000 and tracing to false. A present but malformed value makes int.Parse or
        /// bool.Parse throw, which escapes to Instance, where it is logged and rethrown while
        /// m_manager stays null, so the next call tries again.
        /// </summary>
        private RealtimeAlarmsManager()
        {
            if (ConfigurationManager.AppSettings["RealtimeAlarmsUpdateIntervalMs"] != null)
            {
                m_updateIntervalMs = int.Parse(ConfigurationManager.AppSettings["RealtimeAlarmsUpdateIntervalMs"]);
            }
            if (ConfigurationManager.AppSettings["SupervisorViewPerformanceTracingEnabled"] != null)
            {
                m_performanceTracingEnabled = bool.Parse(ConfigurationManager.AppSettings["SupervisorViewPerformanceTracingEnabled"]);
            }
            // The thread is only created here; Start launches it.
            m_alarmsManagementThread = new Thread(ManagementThreadRun);
            m_alarmsManagementThread.Priority = ThreadPriority.BelowNormal;
            m_alarmsManagementThread.IsBackground = false; // Ensure it can not be silent killed.
            m_alarmsManagementThread.Name = "AlarmsManagementThread";
        }
        /// <summary>
        /// Singleton
        /// </summary>
        public static RealtimeAlarmsManager Instance
        {
            get
            {
                try
                {
                    // Double-checked locking: the unlocked test skips the lock once the instance
                    // exists, the second test under the lock stops two racing first callers from
                    // each building one, and the volatile field makes the fully built object
                    // visible to other threads.
                    if (m_manager == null)
                    {
                        lock (m_syncInstanceObject)
                        {
                            if (m_manager == null)
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "RealtimeAlarmsManager created");
                                m_manager = new RealtimeAlarmsManager();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                    throw;
                }
                return m_manager;
            }
        }
        /// <summary>
        /// Dtor
        /// </summary>
        ~RealtimeAlarmsManager()
        {
            // With disposing false nothing is done, so a finalized instance never touches the
            // thread or the event.
            Dispose(false);
        }
        /// <summary>
        /// IDispose implementaion
        /// </summary>
        public void Dispose()
        {
            // Exceptions from stopping the worker are logged and swallowed here, unlike Start and
            // Stop, which rethrow.
            try
            {
                // Dispose of unmanaged resources.
                Dispose(true);
                // Suppress finalization.
                GC.SuppressFinalize(this);
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
            }
        }
        /// <summary>
        /// Data intervals in milliseconds (so, data update occurs once in ...)
        /// </summary>
        public int UpdateIntervalMs
        {
            get
            {
                // Only exposed to callers; the worker loop below does not read it and wakes on
                // queued updates instead.
                return m_updateIntervalMs;
            }
        }
        /// <summary>
        /// Error
        /// </summary>
        public Exception ManagementException
        {
            // Holds the last exception recorded by the worker, from a single update or from one
            // that ended the loop; nothing here clears it, so it may describe an old error.
            get { return m_alarmsManagementThreadException; }
        }
        /// <summary>
        /// Debug queue size
        /// </summary>
        public int DebugQueueSize
        {
            get
            {
                // Read without m_syncQueueObject, so it is only a momentary figure while callers
                // enqueue or the worker dequeues.
                return m_queueUpdates.Count;
            }
        }
        /// <summary>
        /// Debug update count
        /// </summary>
        public long DebugUpdateCount
        {
            get
            {
                // Read without m_syncAverageObject, like the average below, so the two may come
                // from different updates.
                return m_updateCount;
            }
        }
        /// <summary>
        /// Debug average update time
        /// </summary>
        public float DebugAverageUpdateTimeMs
        {
            get
            {
                return m_averageUpdateTimeMs;
            }
        }
        /// <summary>
        /// Start library work
        /// </summary>
        public void Start()
        {
            try
            {
                // The flag makes repeated Start calls do nothing after the first, since
                // Thread.Start throws on a thread that was already started.
                if (!m_alarmsManagementThreadRun)
                {
                    m_alarmsManagementThreadRun = true;
                    m_alarmsManagementThread.Start();
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }
        /// <summary>
        /// Stop library work
        /// </summary>
        public void Stop()
        {
            try
            {
                if (m_alarmsManagementThreadRun)
                {
                    // The flag is cleared before the event is set, so the woken worker drains what
                    // is left, finds the flag false and leaves its loop. Join then blocks until
                    // that has happened, so updates queued before Stop are sent before it returns.
                    m_alarmsManagementThreadRun = false;
                    m_processEvent.Set();
                    // Wait for internal thread end.
                    m_alarmsManagementThread.Join();
                    m_alarmsManagementThread = null;

                    // The event is closed only after Join, because until then the worker may still
                    // wait on it; a later PerformUpdate still enqueues but then fails on Set,
                    // which is logged and rethrown.
                    m_processEvent.Close();
                    m_processEvent.Dispose();
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Perform an update
        /// NOTE: Update is queued and processed by the management thread
        /// </summary>
        public void PerformUpdate(AlarmUpdate update)
        {
            try
            {
                // Enqueue under the lock the worker uses to dequeue, then Set outside it. If the
                // worker is busy, the event stays signalled, so its next WaitOne returns at once
                // and the item is not missed; several Sets before a wait collapse into one wake,
                // which is why the worker drains the whole queue each time.
                lock (m_syncQueueObject)
                {
                    m_queueUpdates.Enqueue(update);
                }
                m_processEvent.Set();
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }
        /// <summary>
        /// Perform updates
        /// NOTE: Updates are queued and processed by the management thread
        /// </summary>
        public void PerformUpdate(AlarmUpdate[] updates)
        {
            try
            {
                // All entries go in under one lock, so they sit together in array order. A null
                // array throws in foreach before anything is queued; a null entry is queued and
                // later fails in the worker's switch, where it is logged as a single-update error.
                lock (m_syncQueueObject)
                {
                    foreach (AlarmUpdate update in updates)
                    {
                        m_queueUpdates.Enqueue(update);
                    }
                }
                m_processEvent.Set();
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }
        /// <summary>
        /// Perform remove all updates from queue
        /// NOTE: Pending alarm update requests that were not processed yet are discarded.
        /// </summary>
        public void RemoveAllUpdates()
        {
            // The event is left as it is; if it was signalled, the worker wakes, finds the queue
            // empty and waits again.
            try
            {
                lock (m_syncQueueObject)
                {
                    // The worker holds the same lock only while taking an update, so an update
                    // already being sent is never removed.
                    m_queueUpdates.Clear();
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Run management thread
        /// </summary>
        private void ManagementThreadRun()
        {
            try
            {
                // Checked only after a full drain, so Stop takes effect once the queue is empty.
                while (m_alarmsManagementThreadRun)
                {
                    // Wait for data to process
                    m_processEvent.WaitOne();

                    {
                        // Each update is taken under the queue lock and sent outside it, so
                        // PerformUpdate and RemoveAllUpdates do not wait for the service calls.
                        while (true)
                        {
                            // Get queue head
                            AlarmUpdate update;
                            lock (m_syncQueueObject)
                            {
                                // An empty queue ends this drain and sends the worker back to
                                // WaitOne.
                                if (m_queueUpdates.Count == 0)
                                {
                                    break;
                                }
                                update = m_queueUpdates.Dequeue();
                            }

                            try
                            {
                                // The timer covers only the service call; a failing call skips the
                                // average update below because the exception jumps straight to the
                                // catch.
                                Stopwatch timer = new Stopwatch();
                                timer.Start();

                                try
                                {
                                    switch (update.Type)
                                    {
                                        case AlarmUpdateType.AddAlarm:
                                            // The id returned by the service is written back into
                                            // the caller's request object.
                                            int addAlarmId = RealtimeCalculationManager.AddAlarm(update.AddAlarmRequest);
                                            update.AddAlarmRequest.alarmId = addAlarmId;
                                            break;
                                        case AlarmUpdateType.DeleteAlarmByCriteria:
                                            RealtimeCalculationManager.DeleteAlarm(update.DeleteAlarmRequestByCriteria);
                                            break;
                                        case AlarmUpdateType.DeleteAlarmById:
                                            RealtimeCalculationManager.DeleteAlarm(update.DeleteAlarmRequestById);
                                            break;
                                        default:
                                            // Reached only for a Type value outside the three
                                            // names, which the constructors never set.
                                            throw new ApplicationException("Invalid update type in realtime alarms manager");
                                    }
                                }
                                catch (ServiceException e)
                                {
                                    // SupervisorErrorMessageAvailable error may be treated in a speceific way
                                    ServiceException.ServiceExceptionType faultType = e.Type;
                                    // Rethrown unchanged, so a service fault reaches the
                                    // per-update catch below like any other exception.
                                    throw;
                                }
                                // Store average wait time
                                lock (m_syncAverageObject)
                                {
                                    // m_updateCount counter overflow
                                    if (m_updateCount == long.MaxValue)
                                    {
                                        // Starting over at long.MaxValue keeps the increment from
                                        // wrapping to a negative count, at the cost of dropping
                                        // the history.
                                        m_updateCount = 0;
                                        m_averageUpdateTimeMs = 0;
                                    }
                                    // Update counter and new average value
                                    ++m_updateCount;
                                    // Incremental mean: with 2 earlier updates averaging 10 ms and
                                    // a 40 ms call, the count becomes 3 and the average (2 × 10 +
                                    // 40) / 3 = 20 ms. The long values are combined with the float
                                    // average, so the arithmetic is done in float.
                                    m_averageUpdateTimeMs = ((m_updateCount - 1) * m_averageUpdateTimeMs + timer.ElapsedMilliseconds) / m_updateCount;
                                }
                                // Performance tracing
                                if (m_performanceTracingEnabled)
                                {
                                    Dictionary<string, object> data = new Dictionary<string, object>();
                                    // Read without the queue lock, so it is only a momentary
                                    // count of the updates still waiting.
                                    data.Add("QueueSize", m_queueUpdates.Count);
                                    // Count and average are read after leaving
                                    // m_syncAverageObject, but only this thread writes them, so
                                    // these are the values just computed.
                                    data.Add("UpdateCount", m_updateCount);
                                    data.Add("AverageUpdateTimeMs", m_averageUpdateTimeMs);
                                    // Logged at the Critical level, with the three values attached
                                    // as data.
                                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Thread Performance: " + this.GetType().Name, data);
                                }
                            }
                            catch (Exception e)
                            {
                                // The failed update is not requeued. The error goes into
                                // ManagementException, the log and the event log, and the loop
                                // moves on to the next update.
                                m_alarmsManagementThreadException = e;
                                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                                EventLogger.LogNonResource(EventLogger.EventLogSource.RealtimeStatsWebsite, EventLogEntryType.Error, e.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Reached only when something outside the per-update handler throws, which ends
                // the worker; Start will not restart it because the run flag stays set. A
                // ThreadAbortException is not recorded.
                if (!(e is ThreadAbortException))
                {
                    m_alarmsManagementThreadException = e;
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.RealtimeStatsWebsite, EventLogEntryType.Error, e.ToString());
                }
            }
        }
        /// <summary>
        /// Implemetation of Disposable pattern
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only the explicit Dispose path stops the worker. If Start was never called, Stop
            // does nothing because the run flag is false, and the thread reference is still
            // dropped here.
            if (disposing)
            {
                if (m_alarmsManagementThread != null)
                {
                    Stop();
                    m_alarmsManagementThread = null;
                }
            }
        }

        /// <summary>
        /// Static locks used by the single instance: one for construction, one for the update queue
        /// and one for the timing statistics.
        /// </summary>
        private static readonly object m_syncInstanceObject = new object();
        private static readonly object m_syncQueueObject = new object();
        private static readonly object m_syncAverageObject = new object();

        private static volatile RealtimeAlarmsManager m_manager;
        private readonly bool m_performanceTracingEnabled;
        private Thread m_alarmsManagementThread;
        /// <summary>
        /// Written by Start and Stop and read by the worker's loop condition without a lock.
        /// </summary>
        private bool m_alarmsManagementThreadRun;
        private Exception m_alarmsManagementThreadException;
        /// <summary>
        /// Changed only under m_syncQueueObject; only the Count reads for debugging and tracing
        /// happen without it.
        /// </summary>
        private readonly Queue<AlarmUpdate> m_queueUpdates = new Queue<AlarmUpdate>();
        private readonly int m_updateIntervalMs = 8000;// Update stats every 8 seconds
        /// <summary>
        /// Starts unsignalled, so the worker blocks until the first PerformUpdate or Stop.
        /// </summary>
        private readonly AutoResetEvent m_processEvent = new AutoResetEvent(false);
        /// <summary>
        /// Both statistics are written only by the worker, under m_syncAverageObject.
        /// </summary>
        private float m_averageUpdateTimeMs;
        private long m_updateCount;
    }
}
