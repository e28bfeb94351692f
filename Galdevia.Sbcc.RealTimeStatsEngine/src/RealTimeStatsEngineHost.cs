/*
 * Runs the real-time statistics engine: Start opens two data tiers, builds a statistics cache
 * around an ASA engine and an alarms manager, hands that cache to a stat fulfilment host, and
 * starts four worker threads of its own. Call lists and agent activities arrive through public
 * methods into two queues guarded by one lock. Worker threads drain those queues into the cache,
 * refresh every cached statistic every half second, and periodically persist and purge finished
 * calls and agent activities. The remaining public methods pass configuration, statistics, alarm
 * and management requests through to the cache, the ASA engine, the alarms manager or small
 * dictionaries held here. Stop halts the threads in roughly the reverse order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeManagement.DataContract;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache;
using Galdevia.Sbcc.RealTimeStatsEngine.CallRecordPersistence;
using Galdevia.Sbcc.RealTimeStatsEngine.DataTier;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.Rtce.AlarmsManager;
using Galdevia.Sbcc.StatFulfilmentEngine;
using Galdevia.Sbcc.Statistics;
using Galdevia.Sbcc.Statistics.Entities;

namespace Galdevia.Sbcc.RealTimeStatsEngine
{
    /// <summary>
    /// The real-time statistics engine behind the statistics and management services. It owns the
    /// statistics cache, the ASA statistics engine, the alarms manager, the stat fulfilment engine and the
    /// call end processing, feeds them from the queues the DataAnalyser fills (calls, agent activities) on
    /// worker threads, and answers the services' requests through them.
    /// </summary>
    public class RealTimeStatsEngineHost
    {
        /// <summary>
        /// The call-event and agent-activity loops sleep this long when their queue is empty, so a
        /// newly queued item waits about 100 ms at most and a stop request is seen within about the
        /// same time; BackgroundLoop sleeps in slices of five times this value.
        /// </summary>
        private const int WorkerIdleMilliseconds = 100;
        /// <summary>
        /// Pause after each fulfilment pass, so one cycle lasts the pass's own time plus 500 ms.
        /// </summary>
        private const int FulfilmentPeriodMilliseconds = 500;
        /// <summary>
        /// Cap on _stackTraces; once 100 entries are held, each new one pushes out the oldest.
        /// </summary>
        private const int MaxStackTraceItems = 100;

        /// <summary>
        /// Taken when the host is constructed, not in Start, so EngineRunningTime counts from
        /// construction and is not reset by Stop and Start.
        /// </summary>
        private readonly DateTime _startTime = DateTime.Now;
        private StatisticsEngine _asaEngine;
        private AlarmsManager _alarmsManager;
        private StatisticsCache _statsCache;
        /// <summary>
        /// Last trunk group id handed out by AddTrunkGroup; it starts at 0, so the first trunk
        /// group given a new id gets 1.
        /// </summary>
        private int _trunkGroupIds;
        private StatFulfilmentEngineHost _statFulfilment;
        private readonly CallEndProcessing _callEndProcessing = new CallEndProcessing();
        private readonly CallRecordDataPersistence _callRecordPersistence = new CallRecordDataPersistence();
        private readonly DataAccessorDataAnalyzer _dataTierDataAnalyzer = new DataAccessorDataAnalyzer();
        private readonly DataAccessorClient _dataTierClient = new DataAccessorClient();

        /// <summary>
        /// Moves from BootStrap to Ready or NoDataConnection in Start and to NoOperationActive in
        /// Stop; AddHuntGroupState and InitializeCache test it against Ready.
        /// </summary>
        private CacheStatus _cacheStatus = CacheStatus.BootStrap;

        /// <summary>
        /// The key is true for a call sent through AddCallListEvent and false for one sent through
        /// UpdateCallListEvent; ProcessCallList copies it onto the call list.
        /// </summary>
        private readonly Queue<KeyValuePair<bool, CallList>> _callListQueue = new Queue<KeyValuePair<bool, CallList>>();
        private readonly Queue<AgentActivity> _agentActivityQueue = new Queue<AgentActivity>();
        /// <summary>
        /// Guards both queues, all three enqueue counters and the call-list and activity dequeue
        /// counters; _callEndsDeQueued alone is counted with Interlocked outside it.
        /// </summary>
        private readonly object _queueLock = new object();
        private long _callListEnQueued, _callListDeQueued, _callEndsEnQueued, _callEndsDeQueued, _activitiesEnQueued, _activitiesDeQueued;
        private long _callRecordsPersisted, _callRecordsPersistedFailed, _statsServed;
        private float _fulfilmentLoopMilliseconds;

        /// <summary>
        /// Keyed by each registration's uniqueID and read or changed only under _registrationLock.
        /// </summary>
        private readonly Dictionary<Guid, DataAnalyzerRegistration> _registrations = new Dictionary<Guid, DataAnalyzerRegistration>();
        /// <summary>
        /// Licence service proxies keyed by the licence host address; all access locks on the
        /// dictionary itself.
        /// </summary>
        private readonly Dictionary<string, ISbccLicenceContract> _daProxies = new Dictionary<string, ISbccLicenceContract>();
        private readonly Dictionary<int, SwitchConnectionStatus> _switchLinkStatus = new Dictionary<int, SwitchConnectionStatus>();
        /// <summary>
        /// The lock on this dictionary also guards _extensionHuntGroups, so an extension and its
        /// hunt group list change together.
        /// </summary>
        private readonly Dictionary<int, Extension> _extensions = new Dictionary<int, Extension>();
        /// <summary>
        /// Extension id to the hunt group ids it belongs to; AddExtensionToHuntGroup keeps each
        /// list free of duplicates.
        /// </summary>
        private readonly Dictionary<int, List<int>> _extensionHuntGroups = new Dictionary<int, List<int>>();
        private readonly List<VMSelection> _vmSelections = new List<VMSelection>();
        private readonly List<string> _stackTraces = new List<string>();
        private readonly object _registrationLock = new object();
        /// <summary>
        /// When true, GetDAHostEndpointService caches the channels it creates so later calls for
        /// the same host reuse them.
        /// </summary>
        private bool _useSimpleDAProxy = true;
        private bool _connectionSectionSealed;

        private Thread _callEventsThread, _agentActivityThread, _fulfilmentThread, _backgroundThread;
        /// <summary>
        /// Volatile so that each loop sees a stop flag cleared on another thread at its next check.
        /// </summary>
        private volatile bool _callEventsRunning, _agentActivityRunning, _fulfilmentRunning, _backgroundRunning;

        #region start and stop

        /// <summary>
        /// Opens the data tiers, builds the engine parts, loads the cache and starts the worker threads.
        /// </summary>
        public void Start()
        {
            _cacheStatus = CacheStatus.BootStrap;
            // Both connections are tried before the check, so a failure of the first does not stop
            // the second from opening, and the logged message carries both tiers' last exceptions.
            bool dataAnalyzerTier = _dataTierDataAnalyzer.InitDataConnection();
            bool clientTier = _dataTierClient.InitDataConnection();
            if (!dataAnalyzerTier || !clientTier)
            {
                _cacheStatus = CacheStatus.NoDataConnection;
                WriteEventLogEntry("No connection to the database: " + _dataTierClient.LastException + " " + _dataTierDataAnalyzer.LastException, EventLogEntryType.Error, 33600);
            }

            // The cache takes the ASA engine and the alarms manager by reference, so both must
            // exist before it is built; the fulfilment host takes the cache, so it comes last.
            _asaEngine = new StatisticsEngine();
            _alarmsManager = new AlarmsManager();
            _statsCache = new StatisticsCache(ref _asaEngine, ref _alarmsManager);
            _statsCache.InitializeCache(_dataTierDataAnalyzer, _dataTierClient);
            _statFulfilment = new StatFulfilmentEngineHost(ref _statsCache);
            // Without a data connection the cache is still built and the threads still start, but
            // the status stays NoDataConnection, so InitializeCache answers false and hunt group
            // states are only queued.
            if (_cacheStatus != CacheStatus.NoDataConnection)
            {
                _cacheStatus = CacheStatus.Ready;
            }

            // The threads start only after the cache exists, because every worker loop reads
            // _statsCache from its first pass.
            StartAsaEngineThread();
            StartAlarmsEngineThread();
            StartCallEndsProcessingThread();
            StartStatFulfilmentThread();
            StartBackgroundTasksThread();
        }

        public void Stop()
        {
            // The background persistence thread stops first and the ASA engine last. Each
            // JoinWorker waits up to 2 s, so stopping the four host threads can take about 8 s
            // when they are slow to finish.
            StopBackgroundTasksThread();
            StopStartStatFulfilmentThread();
            StopCallEndsEventThread();
            StopAlarmsEngineThread();
            StopAsaEngineThread();
            // From here on AddHuntGroupState queues states instead of applying them.
            _cacheStatus = CacheStatus.NoOperationActive;
        }

        public CacheStatus CacheOperationStatus
        {
            get { return _cacheStatus; }
        }

        public bool InitializeCache()
        {
            // Loads nothing: it reports only whether Start left the cache Ready.
            return _cacheStatus == CacheStatus.Ready;
        }

        public TimeSpan EngineRunningTime()
        {
            return DateTime.Now - _startTime;
        }

        public void StartAsaEngineThread()
        {
            // The running check keeps a repeated call from starting a second processing thread;
            // _asaEngine is created in Start, so these methods need Start to have run first.
            if (!_asaEngine.IsProcessingThreadRunning()) _asaEngine.StartEventThread();
        }

        public void StopAsaEngineThread()
        {
            if (_asaEngine.IsProcessingThreadRunning()) _asaEngine.StopEventThread();
        }

        public void StartAlarmsEngineThread()
        {
            _alarmsManager.StartAlarmWorker();
        }

        public void StopAlarmsEngineThread()
        {
            _alarmsManager.StopAlarmWorker();
        }

        public void StartCallEndsProcessingThread()
        {
            // The call-event and agent-activity workers share one queue lock and are started and
            // stopped as a pair.
            StartWorker(ref _callEventsThread, ref _callEventsRunning, CallEventsLoop, "CallEventsProcessing");
            StartWorker(ref _agentActivityThread, ref _agentActivityRunning, AgentActivityLoop, "AgentActivityProcessing");
        }

        public void StopCallEndsEventThread()
        {
            // Both flags are cleared before either join, so the two loops wind down at the same
            // time rather than one after the other.
            _callEventsRunning = false;
            _agentActivityRunning = false;
            JoinWorker(_callEventsThread);
            JoinWorker(_agentActivityThread);
        }

        public void StartStatFulfilmentThread()
        {
            StartWorker(ref _fulfilmentThread, ref _fulfilmentRunning, FulfilmentLoop, "StatFulfilment");
        }

        public void StopStartStatFulfilmentThread()
        {
            _fulfilmentRunning = false;
            JoinWorker(_fulfilmentThread);
        }

        public void StartBackgroundTasksThread()
        {
            StartWorker(ref _backgroundThread, ref _backgroundRunning, BackgroundLoop, "BackgroundTasks");
        }

        public void StopBackgroundTasksThread()
        {
            _backgroundRunning = false;
            JoinWorker(_backgroundThread);
        }

        private static void StartWorker(ref Thread thread, ref bool running, ThreadStart loop, string name)
        {
            // A thread that is still alive is left as it is and its flag is not touched, so a
            // second start request does not create a second thread.
            if (thread != null && thread.IsAlive) return;
            running = true;
            thread = new Thread(loop);
            thread.Name = name;
            // Background threads do not keep the process alive, so one still running after its
            // join has timed out does not block process exit.
            thread.IsBackground = true;
            thread.Start();
        }

        private static void JoinWorker(Thread thread)
        {
            // Waits at most 2 s; a thread still running after that is left to finish its current
            // pass on its own.
            if (thread != null && thread.IsAlive) thread.Join(2000);
        }

        #endregion

        #region worker loops

        private void CallEventsLoop()
        {
            while (_callEventsRunning)
            {
                // The default pair with a null value marks an empty queue; EnqueueCallList never
                // queues a null call list, so a null Value means only that nothing was dequeued.
                KeyValuePair<bool, CallList> item = new KeyValuePair<bool, CallList>(false, null);
                lock (_queueLock)
                {
                    if (_callListQueue.Count > 0)
                    {
                        // Dequeuing happens under the lock and processing outside it, so producers
                        // are not held up while the cache does its work.
                        item = _callListQueue.Dequeue();
                        _callListDeQueued++;
                    }
                }
                if (item.Value == null)
                {
                    Thread.Sleep(WorkerIdleMilliseconds);
                    continue;
                }
                try
                {
                    ProcessCallList(item.Value, item.Key);
                }
                catch (Exception e)
                {
                    // An exception drops only the current call list; it is recorded and the loop
                    // carries on with the next item.
                    AddStackTrace(e.ToString());
                }
            }
        }

        /// <summary>
        /// Adds the call to the cache and runs each of this copy's call ends through the call end
        /// processing; the ends' own flags (IsNew, FirstQueued, FirstAnswered ...) keep a repeated end
        /// from being counted twice. The watermark counts the updates sent and is no index into the
        /// ends. The call's identity does not travel with its ends, so each end takes it from the call,
        /// and the data tier keeps its queue start and answer time for the stored end; the ends are taken
        /// before the cache prunes the copy's end list.
        /// </summary>
        private void ProcessCallList(CallList callList, bool isNewCall)
        {
            // The new-call flag from the queue pair is stored on the call list so the cache can
            // tell a first sighting from an update.
            callList.IsNewCall = isNewCall;
            List<CallEnd> ends = new List<CallEnd>();
            if (callList.EndList != null)
            {
                foreach (CallEnd callEnd in callList.EndList)
                {
                    callEnd.CallListUID = callList.CallListUID;
                    callEnd.CallID = callList.CallID;
                    callEnd.CategoryID = callList.CategoryID;
                    callEnd.CallCreateDate = callList.CreateDate;
                    ends.Add(callEnd);
                }
            }
            _statsCache.AddCallListItem(callList);
            foreach (CallEnd callEnd in ends)
            {
                // Ends are counted as dequeued only here, while EnqueueCallList counts them when
                // queued; a list with three ends adds 3 to each counter, so the gap between the
                // two counters is ends not yet processed.
                Interlocked.Increment(ref _callEndsDeQueued);
                // End times are kept before the end is evaluated; BackgroundLoop forgets them once
                // the call has left the cache.
                _dataTierDataAnalyzer.KeepEndTimes(callEnd);
                _callEndProcessing.EvaluateCallEndEvent(callEnd, _statsCache, _asaEngine);
            }
        }

        private void AgentActivityLoop()
        {
            while (_agentActivityRunning)
            {
                AgentActivity activity = null;
                lock (_queueLock)
                {
                    if (_agentActivityQueue.Count > 0)
                    {
                        activity = _agentActivityQueue.Dequeue();
                        _activitiesDeQueued++;
                    }
                }
                if (activity == null)
                {
                    Thread.Sleep(WorkerIdleMilliseconds);
                    continue;
                }
                try
                {
                    // The agent's state is set before the activity is queued for persistence, so
                    // the cache shows the new state while the record still waits to be written.
                    _statsCache.SetAgentActivityStateDirect(activity);
                    _statsCache.AddAgentActivityRecordToQueue(activity);
                    // The talk tracking follows the agent's activities as they start; an ended
                    // activity (EndAgentActivity) would start its tracking again from its start.
                    if (activity.isAdded) _statsCache.StartAgentTimeTracking(activity);
                }
                catch (Exception e)
                {
                    AddStackTrace(e.ToString());
                }
            }
        }

        private void FulfilmentLoop()
        {
            while (_fulfilmentRunning)
            {
                Stopwatch watch = Stopwatch.StartNew();
                try
                {
                    // Every cached statistic is refreshed on every pass; an exception ends the
                    // pass early and the statistics not yet reached wait for the next one.
                    foreach (Statistic stat in _statsCache.GetSafeStatisticCache())
                    {
                        _statFulfilment.UpdateStatistics(stat);
                        Interlocked.Increment(ref _statsServed);
                    }
                    // Stale registrations are cleared only after the updates, so a statistic still
                    // in the pass's list is served once more before its registration is cleaned.
                    _statsCache.CleanupStaleStatRegistrations();
                }
                catch (Exception e)
                {
                    AddStackTrace(e.ToString());
                }
                // Holds the duration of the most recent pass, including one cut short by an
                // exception, for PerformanceStatFulfilmentExecutionLoopTime.
                _fulfilmentLoopMilliseconds = watch.ElapsedMilliseconds;
                Thread.Sleep(FulfilmentPeriodMilliseconds);
            }
        }

        /// <summary>
        /// Persists new and completed calls and purges the completed ones from the cache, persists the
        /// completed agent activities, and ties the stored alarms to the statistics the clients have asked
        /// for since.
        /// </summary>
        private void BackgroundLoop()
        {
            while (_backgroundRunning)
            {
                try
                {
                    _statsCache.AssociateReHydratedAlarms();
                    List<CallList> newCalls = _statsCache.GetNewCallListItems();
                    // New calls are written before completed ones, so a call that is new and
                    // complete in the same pass has its new record stored first.
                    _callRecordPersistence.WriteNewCallRecords(newCalls, _dataTierDataAnalyzer);
                    // The cache hands out a call's completed copies once it has the id its new call was stored with.
                    foreach (CallList call in newCalls)
                    {
                        if (call.NewCallPersisted) _statsCache.SetCallListRefCallListID(call.CallListUID, call.CallListID);
                    }
                    List<CallList> completed = _statsCache.GetCompletedCallListItems();
                    _callRecordPersistence.WriteCompletedCallRecords(completed, _dataTierDataAnalyzer);
                    foreach (CallList call in completed)
                    {
                        // Each completed call is counted once per pass, as persisted or as failed,
                        // according to the flag its write left on it.
                        if (call.CompletedCallPersisted) _callRecordsPersisted++;
                        else _callRecordsPersistedFailed++;
                    }
                    // Purging follows the writes, so a completed call is written before it is
                    // removed from the cache.
                    _statsCache.PurgeCompletedCallListItems();
                    // This runs after the purge, so the end times of calls just purged are dropped
                    // here, while calls still in the cache keep theirs.
                    _dataTierDataAnalyzer.ForgetEndTimes(call => !_statsCache.CallListItemExists(call));
                    PersistAgentActivities();
                }
                catch (Exception e)
                {
                    AddStackTrace(e.ToString());
                }
                // Ten sleeps of 500 ms give about 5 s between passes; the flag is checked between
                // the sleeps, so a stop is seen within 500 ms, well inside JoinWorker's 2 s wait.
                for (int i = 0; i < 10 && _backgroundRunning; i++) Thread.Sleep(WorkerIdleMilliseconds * 5);
            }
        }

        /// <summary>
        /// The agent activities queued for persistence go into the cache's per-agent lists (an end closing
        /// its activity); the completed ones (ended, or without a call and expired) are stored, marked
        /// persisted with the stored row's id, and removed from the lists. One the cache gave a record id
        /// already (a stale one, stored before) is not stored again.
        /// </summary>
        private void PersistAgentActivities()
        {
            _statsCache.MoveAgentActivityRecordsToAgentLists();
            List<AgentActivity> completed = _statsCache.GetCompletedAgentActivities();
            foreach (AgentActivity activity in completed)
            {
                // Because of the short-circuit, an activity that already has a record id is marked
                // persisted without AddAgentActivity being called; one whose store call returns
                // false keeps its persisted flag unchanged.
                if (activity.AgentActivityRecordId > 0 || _dataTierDataAnalyzer.AddAgentActivity(activity)) activity.hasBeenPersisted = true;
            }
            _statsCache.RemoveCompletedAgentActivities(completed);
        }

        #endregion

        #region configuration from the DataAnalyser

        /// <summary>
        /// A switch the DataAnalyser found sends no id yet (-1, its AddSwitchToDatabase): it takes the id of
        /// the cached switch with its name and address, or is stored to get one. A known switch sent with a
        /// phone-system log-on keeps that log-on, stored and cached. Answers the switch's id.
        /// </summary>
        public int AddSwitchUnit(SwitchUnit switchUnit)
        {
            // Example: a switch sent with -1 that the cache does not know gets 0 here, is stored,
            // and the data tier's id, say 12, is cached and returned. The else below binds to the
            // second if, so a switch whose id came from the cache lookup also takes the log-on
            // path when it brings a user name.
            if (switchUnit.SwitchID <= 0) switchUnit.SwitchID = _statsCache.GetSwitchUnitId(switchUnit);
            if (switchUnit.SwitchID <= 0) switchUnit.SwitchID = _dataTierDataAnalyzer.AddSwitch(switchUnit);
            else if (!string.IsNullOrEmpty(switchUnit.SSIUserName))
            {
                _dataTierDataAnalyzer.UpdateSwitchLogOn(switchUnit);
                foreach (SwitchUnit unit in _statsCache.GetSwitchCache())
                {
                    if (unit.SwitchID == switchUnit.SwitchID)
                    {
                        unit.SSIUserName = switchUnit.SSIUserName;
                        unit.SSIPassword = switchUnit.SSIPassword;
                    }
                }
            }
            // A switch still without a positive id is not cached, and that id is returned as it
            // is.
            if (switchUnit.SwitchID > 0) _statsCache.AddSwitchUnitToCache(switchUnit);
            return switchUnit.SwitchID;
        }

        public bool RemoveSwitch(SwitchUnit switchUnit)
        {
            // Marks the first cached unit with the id destroyed in place; it stays in the cache,
            // and GetPersistedSwitchConfigurationList skips it from then on.
            foreach (SwitchUnit unit in _statsCache.GetSwitchCache())
            {
                if (unit.SwitchID == switchUnit.SwitchID)
                {
                    unit.DestroyDate = DateTime.Now;
                    return true;
                }
            }
            return false;
        }

        public List<SwitchUnit> GetSwitchCache()
        {
            return _statsCache.GetSwitchCache();
        }

        /// <summary>
        /// An agent received over the wire has not run its constructor: the cache keeps a constructed
        /// agent with the data members the DataAnalyser sent. An agent new to the DataAnalyser comes with
        /// no id (0): it takes the id of the live agent of its switch with its name, or is stored as a CSR
        /// user to get one. Answers the agent's id, as the DataAnalyser's data pump reads it.
        /// </summary>
        public int AddAgent(Agent received)
        {
            // Only these members are copied onto a freshly constructed agent; any other member
            // keeps the value the constructor gives it.
            Agent agent = new Agent();
            agent.AgentID = received.AgentID;
            agent.FullName = received.FullName;
            agent.Username = received.Username;
            agent.ShortName = received.ShortName;
            agent.EmailID = received.EmailID;
            agent.Extension = received.Extension;
            agent.SwitchID = received.SwitchID;
            agent.CreateDate = received.CreateDate;
            agent.DestroyDate = received.DestroyDate;
            agent.DDIAnswered = received.DDIAnswered;
            agent.DDIInternalAnswered = received.DDIInternalAnswered;
            agent.Missed = received.Missed;
            agent.Outgoing = received.Outgoing;
            agent.State = received.State;
            agent.StateTime = received.StateTime;
            // A missing marker keeps the constructor's value instead of being overwritten with
            // null.
            if (received.MarkerInfo != null) agent.MarkerInfo = received.MarkerInfo;
            if (agent.AgentID <= 0)
            {
                // A switch with no cached agents is searched as an empty list; the match is a
                // cached agent whose Username equals the received ShortName.
                Agent known = (_statsCache.GetAgentCache(agent.SwitchID) ?? new List<Agent>()).Find(a => a.Username == agent.ShortName);
                agent.AgentID = known != null ? known.AgentID : _dataTierDataAnalyzer.AddAgent(agent);
            }
            // An agent that could be neither matched nor stored is not cached, and the caller gets
            // -1.
            if (agent.AgentID <= 0) return -1;
            _statsCache.AddAgentToCache(agent);
            return agent.AgentID;
        }

        public bool RemoveAgent(Agent agent)
        {
            // True only when the cache reports a positive result for setting the destroy date.
            return _statsCache.SetAgentDestroyDate(agent) > 0;
        }

        public List<Agent> GetAgentCache(int switchIdentifier)
        {
            return _statsCache.GetAgentCache(switchIdentifier);
        }

        /// <summary>
        /// As for agents, the cache keeps a constructed hunt group with the data members sent; a hunt
        /// group with no id (0) takes the id of the live one of its switch with its name, or is stored to
        /// get one. Answers the hunt group's id.
        /// </summary>
        public int AddHuntGroup(HG received)
        {
            HG huntGroup = new HG();
            huntGroup.HGID = received.HGID;
            huntGroup.Name = received.Name;
            huntGroup.Extension = received.Extension;
            huntGroup.SwitchID = received.SwitchID;
            huntGroup.AgentHuntGroup = received.AgentHuntGroup;
            huntGroup.CreateDate = received.CreateDate;
            huntGroup.DestroyDate = received.DestroyDate;
            if (huntGroup.HGID <= 0)
            {
                // As with agents, a switch with no cached hunt groups is searched as an empty
                // list; here the match is on Name.
                HG known = (_statsCache.GetHuntGroupCache(huntGroup.SwitchID) ?? new List<HG>()).Find(h => h.Name == huntGroup.Name);
                huntGroup.HGID = known != null ? known.HGID : _dataTierDataAnalyzer.AddHuntGroup(huntGroup);
            }
            // A hunt group still without an id is not cached and -1 is returned.
            if (huntGroup.HGID <= 0) return -1;
            _statsCache.AddHuntGroupToCache(huntGroup);
            return huntGroup.HGID;
        }

        public bool RemoveHuntGroup(HG huntGroup)
        {
            return _statsCache.SetHuntGroupDestroyed(huntGroup) > 0;
        }

        public List<HG> GetHuntGroupCache(int switchIdentifier)
        {
            return _statsCache.GetHuntGroupCache(switchIdentifier);
        }

        public bool AddHuntGroupState(HGState huntGroupState)
        {
            // Any status but Ready, that is BootStrap, NoDataConnection or NoOperationActive after
            // Stop, sends the state to the cache's pre-initialisation queue and answers false.
            if (_cacheStatus != CacheStatus.Ready)
            {
                _statsCache.AddPreCacheInitHuntGroupStateToQueue(huntGroupState);
                return false;
            }
            _statsCache.SetHuntGroupState(huntGroupState);
            return true;
        }

        public void AddHuntGroupToAsaEngine(int huntGroupId, int viewId)
        {
            _statsCache.AddHuntGroupToAsaEngineView(huntGroupId, viewId);
        }

        public bool AddAgentToHuntGroup(AgentToHG agentToHuntGroup)
        {
            return _statsCache.AddAgentsHuntGroupMembership(agentToHuntGroup);
        }

        public bool RemoveAgentsFromHuntGroup(AgentToHG agentToHuntGroup)
        {
            // Answers true whatever the cache did with the request.
            _statsCache.SetAgentsInHuntGroupDestroyed(agentToHuntGroup);
            return true;
        }

        public List<AgentToHGSimple> GetHuntGroupMembershipCache(int switchIdentifier)
        {
            return _statsCache.GetHuntGroupMembershipCache(switchIdentifier);
        }

        public int AddExtension(Extension extension)
        {
            lock (_extensions)
            {
                // The indexer replaces an extension already held under the same id. The answer is
                // the number of extensions held, not an id: adding ids 5, 9 and then 5 again
                // answers 1, 2, 2.
                _extensions[extension.ExtensionID] = extension;
                return _extensions.Count;
            }
        }

        public bool RemoveExtension(Extension extension)
        {
            lock (_extensions)
            {
                // The extension's hunt group memberships go with it, under the same lock.
                _extensionHuntGroups.Remove(extension.ExtensionID);
                return _extensions.Remove(extension.ExtensionID);
            }
        }

        public bool AddExtensionToHuntGroup(ExtensionToHG extensionToHuntGroup)
        {
            // Only a null request or a null list answers false; otherwise the answer is true even
            // if the list is empty or every pair is already held.
            if (extensionToHuntGroup == null || extensionToHuntGroup.ExtHGList == null) return false;
            lock (_extensions)
            {
                foreach (ExtensionHG item in extensionToHuntGroup.ExtHGList)
                {
                    List<int> huntGroups;
                    // The extension does not need to have been added through AddExtension for its
                    // memberships to be kept.
                    if (!_extensionHuntGroups.TryGetValue(item.ExtensionID, out huntGroups))
                    {
                        huntGroups = new List<int>();
                        _extensionHuntGroups.Add(item.ExtensionID, huntGroups);
                    }
                    if (!huntGroups.Contains(item.HGID)) huntGroups.Add(item.HGID);
                }
            }
            return true;
        }

        public bool RemoveExtensionFromHG(ExtensionToHG extensionToHuntGroup)
        {
            if (extensionToHuntGroup == null || extensionToHuntGroup.ExtHGList == null) return false;
            bool removed = false;
            lock (_extensions)
            {
                foreach (ExtensionHG item in extensionToHuntGroup.ExtHGList)
                {
                    List<int> huntGroups;
                    if (_extensionHuntGroups.TryGetValue(item.ExtensionID, out huntGroups))
                    {
                        // True if at least one pair was removed; a list left empty stays in the
                        // dictionary.
                        removed |= huntGroups.Remove(item.HGID);
                    }
                }
            }
            return removed;
        }

        /// <summary>
        /// Trunk groups are not stored: one sent with no id (0) takes the id of the one with its name, or
        /// the next one. Answers the trunk group's id, as the DataAnalyser's data pump reads it.
        /// </summary>
        public int AddTrunkGroup(TrunkGroup trunkGroup)
        {
            if (trunkGroup.TrunkGroupID <= 0)
            {
                int known = _statsCache.GetTrunkGroupId(trunkGroup);
                // Interlocked gives concurrent callers distinct ids; with no matching name in the
                // cache, the first two trunk groups sent this way get 1 and 2, and the value is
                // narrowed to short.
                trunkGroup.TrunkGroupID = (short)(known > 0 ? known : Interlocked.Increment(ref _trunkGroupIds));
            }
            _statsCache.AddTrunkGroupToCache(trunkGroup);
            // The answer is whatever id the cache reports for the trunk group after it has been
            // added.
            return _statsCache.GetTrunkGroupId(trunkGroup);
        }

        /// <summary>
        /// The cache has no removal for trunk and voicemail groups; the answer says whether it knows the group.
        /// </summary>
        public bool RemoveTrunkGroup(TrunkGroup trunkGroup)
        {
            return _statsCache.GetTrunkGroupId(trunkGroup) > 0;
        }

        public int AddVMGroup(VMGroup vmGroup)
        {
            _statsCache.AddVMGroupToCache(vmGroup);
            // The answer is the id the cache reports once the group has been added.
            return _statsCache.GetVMGroupId(vmGroup);
        }

        public bool RemoveVMGroup(VMGroup vmGroup)
        {
            // Nothing is removed; the answer is true when the cache holds a positive id for the
            // group.
            return _statsCache.GetVMGroupId(vmGroup) > 0;
        }

        public short AddVMSelection(VMSelection selection)
        {
            lock (_vmSelections)
            {
                // Selections are appended without a duplicate check, and the answer is the count
                // after adding, narrowed to short: the third selection added answers 3.
                _vmSelections.Add(selection);
                return (short)_vmSelections.Count;
            }
        }

        public void SetHuntGroupNewVoiceMessageCount(int huntGroupId, int newMessages)
        {
            _statsCache.SetHuntGroupNewVoiceMessageCount(huntGroupId, newMessages);
        }

        public void SetLineCongestionStatus(int trunkId, bool congested)
        {
            // The flag picks between the cache's set and remove operations for the trunk's
            // congestion state.
            if (congested) _statsCache.SetLineCongestionState(trunkId);
            else _statsCache.RemoveLineCongestionState(trunkId);
        }

        public List<int> GetLineCongestionStatus()
        {
            return _statsCache.GetLineCongestionState();
        }

        public void SetCallPurgeTime(int timeToLive)
        {
            _statsCache.SetCallPurgeTime(timeToLive);
        }

        #endregion

        #region calls and agent activities

        public void AddCallListEvent(CallList callList)
        {
            EnqueueCallList(callList, true);
        }

        public void UpdateCallListEvent(CallList callList)
        {
            EnqueueCallList(callList, false);
        }

        private void EnqueueCallList(CallList callList, bool isNewCall)
        {
            // A null call list is dropped without being counted.
            if (callList == null) return;
            lock (_queueLock)
            {
                _callListQueue.Enqueue(new KeyValuePair<bool, CallList>(isNewCall, callList));
                _callListEnQueued++;
                if (callList.EndList != null)
                {
                    // Ends are counted when their call list is queued; ProcessCallList counts them
                    // again as they are processed.
                    _callEndsEnQueued += callList.EndList.Count;
                }
            }
        }

        public void AddAgentActivityToQueue(AgentActivity activity)
        {
            if (activity == null) return;
            lock (_queueLock)
            {
                _agentActivityQueue.Enqueue(activity);
                _activitiesEnQueued++;
            }
        }

        public int GetAgentActivityStatus(int agentId, int huntGroupId)
        {
            // The cache's agent state result is cast to int for the service.
            return (int)_statsCache.GetAgentStateStatistic(agentId, huntGroupId);
        }

        public bool SetAgentActivityStatus(int agentId, int huntGroupId, int activityId, string reasonCode, string reasonDescription, int originalHuntGroupId)
        {
            // The activity is applied on the calling thread and never enters the activity queue,
            // so this method neither queues it for persistence nor starts its time tracking;
            // activityId is narrowed to short.
            AgentActivity activity = new AgentActivity();
            activity.AgentID = agentId;
            activity.HGID = huntGroupId;
            activity.ActivityID = (short)activityId;
            activity.ReasonCode = reasonCode;
            activity.ReasonDescription = reasonDescription;
            activity.StartDate = DateTime.Now;
            activity.isAdded = true;
            return _statsCache.SetAgentActivityStateDirect(activity);
        }

        #endregion

        #region statistics

        public List<StatResult> AddStatRequest(List<StatRequest> statRequest)
        {
            return _statsCache.GetStatistics(statRequest);
        }

        public void ClearAllStats(int userId)
        {
            // The cache's statistics are reset, then the ASA engine's, and the reset is recorded
            // as a user reset with userId, which GetLastResetTime reads back.
            _statsCache.ResetStatistics();
            _asaEngine.ClearStat();
            _statsCache.ResetStatsTime(ResetStatsEnum.User, userId);
        }

        public bool ResetVolatileStats(ResetVolatileStatsMsg resetMessage)
        {
            return _statsCache.ResetVolatileStats(resetMessage);
        }

        public LastStatsReset GetLastResetTime()
        {
            return _statsCache.GetResetStatsTime();
        }

        public List<SupervisorViews> GetViewDefinitions()
        {
            // The supervisor views' dictionary values are copied into a new list for the caller.
            return new List<SupervisorViews>(_dataTierClient.GetSupervisorsViews().Values);
        }

        public List<StatDefinition> GetStatsRot()
        {
            List<StatDefinition> definitions = new List<StatDefinition>();
            foreach (Statistic stat in _statsCache.GetSafeStatisticCache())
            {
                StatDefinition definition = new StatDefinition();
                definition.statId = stat.StatId;
                definition.viewId = stat.ViewId;
                definition.parentId = stat.ParentId;
                definition.targetId = stat.TargetId;
                definition.StatGroupId = stat.StatGroupId;
                definition.CallType = stat.CallType;
                definition.StatHashValue = stat.StatHashValue;
                definition.StatViewHashValue = stat.StatViewHashValue;
                // A statistic with no alarm list reports 0 alarms.
                definition.NumberOfAlarms = stat.AlarmList == null ? 0 : stat.AlarmList.Count;
                definitions.Add(definition);
            }
            return definitions;
        }

        public Dictionary<short, string> GetStatIDName()
        {
            return _dataTierClient.FillStatLookup();
        }

        public ThresholdSecondsValue GetViewThreshold(int viewId)
        {
            ViewThreshold threshold = _asaEngine.GetViewThreshold(viewId);
            // A view without a threshold in the ASA engine answers null.
            if (threshold == null) return null;
            ThresholdSecondsValue value = new ThresholdSecondsValue();
            value.viewId = viewId;
            value.asaSecondsValue = threshold.AnswerThresholdSeconds;
            value.lostSecondsValue = threshold.LostCallThresholdSeconds;
            value.minimumTalkTimeSecondsValue = threshold.MinTalkTime;
            value.maximumTalkTimeSecondsValue = threshold.MaxTalkTime;
            return value;
        }

        public bool UpdateViewThreshold(ThresholdSecondsValue values)
        {
            if (values == null) return false;
            ViewThreshold threshold = _asaEngine.GetViewThreshold(values.viewId);
            // The view's existing internal and external call flags are kept; a view with no
            // threshold gets both set to true. Any non-null request answers true.
            bool includeInternal = threshold == null || threshold.IncludeInternalCalls;
            bool includeExternal = threshold == null || threshold.IncludeExternalCalls;
            _asaEngine.CreateViewThreshold(values.viewId, includeInternal, includeExternal, values.asaSecondsValue,
                values.lostSecondsValue, values.minimumTalkTimeSecondsValue, values.maximumTalkTimeSecondsValue);
            return true;
        }

        public CallWaitingSnapshot GetCallWaitingSnapshot(int callId)
        {
            return _statsCache.MgtGetCallWaitingSnapshot(callId);
        }

        #endregion

        #region alarms

        public int AddAlarm(AddAlarmRequest alarmRequest)
        {
            // The alarm is stored first; only a positive id is written back onto the request and
            // added to the cache, while an id of 0 or less is returned with the cache left
            // untouched.
            int alarmId = _dataTierClient.AddAlarm(alarmRequest);
            if (alarmId > 0)
            {
                alarmRequest.alarmId = alarmId;
                _statsCache.NewAlarmExistingCache(alarmRequest);
            }
            return alarmId;
        }

        public void DeleteAlarm(DeleteAlarmRequest alarmRequest)
        {
            // The stored alarm is deleted before the cached one.
            _dataTierClient.DeleteAlarm(alarmRequest);
            _statsCache.RemoveAlarmExistingCache(alarmRequest);
        }

        public void DeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest)
        {
            _statsCache.DeleteAlarmEx(alarmDeletionRequest);
        }

        public void RefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList)
        {
            _statsCache.RefreshAlarmTriggerLevel(alarmsRefreshList);
        }

        public List<AddAlarmRequest> GetAlarms()
        {
            return _statsCache.GetAlarms();
        }

        public long GetAlarmsCount() { return _alarmsManager.GetNumberOfAlarms(); }
        public long GetAlarmsNotificationsCount() { return _alarmsManager.GetNumberOfStatsInQueue(); }
        public long GetTotalAlarmsRaisedCount() { return _alarmsManager.GetTotalNumberOfAlarmsRaised(); }
        /// <summary>
        /// These two answer the same counts as the Mgt methods below.
        /// </summary>
        public long GetAgentStateAlarmsCount() { return MgtGetTimeInStateAgentAlarmsCount(); }
        public long GetHGStateAlarmsCount() { return MgtGetTimeInStateHuntGroupAlarmsCount(); }

        public long MgtGetTimeInStateAgentAlarmsCount()
        {
            return CountAlarms(AlarmBehaviour.TimeInAgentState);
        }

        public long MgtGetTimeInStateHuntGroupAlarmsCount()
        {
            return CountAlarms(AlarmBehaviour.TimeInHuntGroupState);
        }

        private long CountAlarms(AlarmBehaviour behaviour)
        {
            long count = 0;
            List<AddAlarmRequest> alarms = _statsCache.GetAlarms();
            if (alarms != null)
            {
                foreach (AddAlarmRequest alarm in alarms)
                {
                    // Counts the cached alarms with the given behaviour; a null alarm list counts
                    // 0.
                    if (alarm.alarmBehaviour == behaviour) count++;
                }
            }
            return count;
        }

        #endregion

        #region DataAnalyser registrations and licence hosts

        public long AddDataAnalyzerRegistration(DataAnalyzerRegistration registration)
        {
            if (registration == null) return -1;
            lock (_registrationLock)
            {
                // An empty id is replaced by a new one written back onto the caller's object; a
                // registration with an id already held replaces the old one. The answer is the
                // count: two distinct registrations answer 1 and 2, and registering the first
                // again answers 2.
                if (registration.uniqueID == Guid.Empty) registration.uniqueID = Guid.NewGuid();
                _registrations[registration.uniqueID] = registration;
                return _registrations.Count;
            }
        }

        public DataAnalyzerRegistration[] GetDataAnalyzerRegistrations()
        {
            lock (_registrationLock)
            {
                DataAnalyzerRegistration[] registrations = new DataAnalyzerRegistration[_registrations.Count];
                // The array is a snapshot taken under the lock, but the registration objects in it
                // are the ones held here.
                _registrations.Values.CopyTo(registrations, 0);
                return registrations;
            }
        }

        public int GetDARegistrationsCount()
        {
            lock (_registrationLock) { return _registrations.Count; }
        }

        public bool UnRegisterDataAnalyzer(Guid uniqueId)
        {
            lock (_registrationLock)
            {
                DataAnalyzerRegistration registration;
                if (_registrations.TryGetValue(uniqueId, out registration))
                {
                    // The proxy lock is taken inside the registration lock here, so any code that
                    // needs both locks should take them in this order.
                    if (!string.IsNullOrEmpty(registration.licenceHost)) RemoveDAHostEndpointServiceProxy(registration.licenceHost);
                    return _registrations.Remove(uniqueId);
                }
            }
            return false;
        }

        public bool RefreshManagedSwitchList(DASwitchRegistrationListUpdate update)
        {
            if (update == null) return false;
            lock (_registrationLock)
            {
                DataAnalyzerRegistration registration;
                if (_registrations.TryGetValue(update.uniqueID, out registration))
                {
                    // The registration's switch list is replaced whole by the update's list.
                    registration.managedSwitchList = update.managedSwitchList;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives the licence service of a DataAnalyser (its callback address), creating the channel on
        /// first use; a null proxy when no channel can be made.
        /// </summary>
        public void GetDAHostEndpointService(string licenceHost, out ISbccLicenceContract licenceService)
        {
            licenceService = null;
            if (string.IsNullOrEmpty(licenceHost)) return;
            lock (_daProxies)
            {
                if (_daProxies.TryGetValue(licenceHost, out licenceService))
                {
                    ICommunicationObject channel = licenceService as ICommunicationObject;
                    // A cached proxy is reused when it is not a communication object or is Opened
                    // or Created; in any other state, such as Faulted or Closed, it is dropped and
                    // a new channel is made.
                    if (channel == null || channel.State == CommunicationState.Opened || channel.State == CommunicationState.Created) return;
                    _daProxies.Remove(licenceHost);
                }
                try
                {
                    BasicHttpBinding binding = new BasicHttpBinding();
                    // Calls through the new channel time out after 30 s of sending.
                    binding.SendTimeout = TimeSpan.FromSeconds(30);
                    ChannelFactory<ISbccLicenceContract> factory = new ChannelFactory<ISbccLicenceContract>(binding, new EndpointAddress(licenceHost));
                    licenceService = factory.CreateChannel();
                    // With reuse turned off, each call creates a channel that is not cached,
                    // though entries cached earlier are still handed out while usable.
                    if (_useSimpleDAProxy) _daProxies[licenceHost] = licenceService;
                }
                catch (Exception e)
                {
                    // On any failure, for example an address that cannot be parsed, the caller
                    // gets a null proxy and the exception is recorded.
                    licenceService = null;
                    AddStackTrace(e.ToString());
                }
            }
        }

        public void RemoveDAHostEndpointServiceProxy(string licenceHost)
        {
            if (string.IsNullOrEmpty(licenceHost)) return;
            lock (_daProxies)
            {
                ISbccLicenceContract proxy;
                if (_daProxies.TryGetValue(licenceHost, out proxy))
                {
                    _daProxies.Remove(licenceHost);
                    ICommunicationObject channel = proxy as ICommunicationObject;
                    // Abort ends the channel at once, without waiting on it and without the
                    // exception Close raises on a faulted channel.
                    if (channel != null) channel.Abort();
                }
            }
        }

        public bool UtiliseSimpleDAProxy(bool useProxy)
        {
            // Turning reuse off leaves channels already cached in place; ClearDAProxyCache is what
            // removes them.
            _useSimpleDAProxy = useProxy;
            return _useSimpleDAProxy;
        }

        public int ClearDAProxyCache()
        {
            lock (_daProxies)
            {
                // The answer is the number of proxies aborted and cleared.
                int count = _daProxies.Count;
                foreach (ISbccLicenceContract proxy in _daProxies.Values)
                {
                    ICommunicationObject channel = proxy as ICommunicationObject;
                    if (channel != null) channel.Abort();
                }
                _daProxies.Clear();
                return count;
            }
        }

        /// <summary>
        /// The switch connections the DataAnalysers are to manage: the switches in the cache whose status
        /// matches the filter (Agnostic: all).
        /// </summary>
        public List<SwitchConnectionDetails> GetPersistedSwitchConfigurationList(SwitchConfigurationStatus filter)
        {
            List<SwitchConnectionDetails> list = new List<SwitchConnectionDetails>();
            foreach (SwitchUnit unit in _statsCache.GetSwitchCache())
            {
                // Switches marked destroyed by RemoveSwitch or ManageSwitchRegistration are left
                // out whatever the filter.
                if (unit.DestroyDate != DateTime.MinValue) continue;
                if (filter != SwitchConfigurationStatus.Agnostic && unit.Status != filter) continue;
                SwitchConnectionDetails details = new SwitchConnectionDetails();
                details.switchID = unit.SwitchID;
                details.switchName = unit.Name;
                details.ipAddress = unit.IP;
                details.serviceName = unit.SSIUserName;
                details.servicePassword = unit.SSIPassword;
                details.currentStatus = unit.Status;
                list.Add(details);
            }
            return list;
        }

        public bool ManageSwitchRegistration(ModifySwitchManagementRequest request)
        {
            if (request == null) return false;
            foreach (SwitchUnit unit in _statsCache.GetSwitchCache())
            {
                if (unit.SwitchID != request.SwitchRecordId) continue;
                // DeleteSwitch marks the switch destroyed and NonActive, which drops it from the
                // configuration list; any other operation sets it Pending. Only the first cached
                // unit with the id is changed.
                switch (request.RequestOperation)
                {
                    case SwitchManagementOperation.DeleteSwitch:
                        unit.DestroyDate = DateTime.Now;
                        unit.Status = SwitchConfigurationStatus.NonActive;
                        break;
                    default:
                        unit.Status = SwitchConfigurationStatus.Pending;
                        break;
                }
                return true;
            }
            return false;
        }

        public void SetDASwitchLinkStatus(SwitchConnectionStatus linkStatus)
        {
            if (linkStatus == null) return;
            // One status per switch id; a later report replaces the earlier one.
            lock (_switchLinkStatus) { _switchLinkStatus[linkStatus.switchID] = linkStatus; }
        }

        public void UpdateSwitchInfo(SwitchInformationUpdate switchInfo)
        {
            if (switchInfo == null) return;
            foreach (SwitchUnit unit in _statsCache.GetSwitchCache())
            {
                // Every cached unit with the id is overwritten in place; the loop does not stop at
                // the first match.
                if (unit.SwitchID != switchInfo.switchID) continue;
                unit.Name = switchInfo.switchName;
                unit.IP = switchInfo.ipAddress;
                unit.FirmwareVersion = switchInfo.firmWareVersion;
                unit.MacAddressUpper = switchInfo.macAddressUpper;
                unit.MacAddressLower = switchInfo.macAddressLower;
                unit.DomainName = switchInfo.domain;
                unit.LastConfigMerge = switchInfo.lastConfigMerge;
                unit.Status = switchInfo.status;
                unit.DAIP = switchInfo.daIPAddress;
            }
        }

        #endregion

        #region diagnostics and management

        public void AddStackTrace(string trace)
        {
            lock (_stackTraces)
            {
                // At 100 entries the oldest is removed before the new one is added, so index 0 is
                // always the oldest trace held.
                if (_stackTraces.Count >= MaxStackTraceItems) _stackTraces.RemoveAt(0);
                // The "s" format gives a sortable local timestamp in front of each trace.
                _stackTraces.Add(DateTime.Now.ToString("s") + " " + trace);
            }
            // Every trace is also written to the trace source as an error, outside the list lock.
            RealtimeUtilities.RealtimeTraceSource.TraceEvent(TraceEventType.Error, 33800, trace);
        }

        public int GetCountStackTraceItems()
        {
            lock (_stackTraces) { return _stackTraces.Count; }
        }

        public string GetStackTraceItem(int index)
        {
            lock (_stackTraces)
            {
                // An index outside the list answers fixed text instead of throwing.
                return index >= 0 && index < _stackTraces.Count ? _stackTraces[index] : "Stack Trace Unavailable";
            }
        }

        public void WriteEventLogEntry(string message, EventLogEntryType type, int eventId)
        {
            // Entries go to the trace source, not the Windows event log, with the entry type
            // mapped to a trace event type.
            RealtimeUtilities.RealtimeTraceSource.TraceEvent(ToTraceEventType(type), eventId, message);
        }

        private static TraceEventType ToTraceEventType(EventLogEntryType type)
        {
            switch (type)
            {
                case EventLogEntryType.Error: return TraceEventType.Error;
                case EventLogEntryType.Warning: return TraceEventType.Warning;
                // Every other entry type, including Information and the audit types, is traced as
                // Information.
                default: return TraceEventType.Information;
            }
        }

        public string GetInputQueueCountersInfo(bool enableTableCounters)
        {
            StringBuilder info = new StringBuilder();
            // The queue counters and queue lengths are read under the queue lock so that they
            // agree with each other; the cache's counters are read afterwards, outside the lock.
            lock (_queueLock)
            {
                info.AppendFormat("CallList EnQueued = {0} DeQueued = {1} Waiting = {2}; ", _callListEnQueued, _callListDeQueued, _callListQueue.Count);
                info.AppendFormat("CallEnds EnQueued = {0} DeQueued = {1}; ", _callEndsEnQueued, _callEndsDeQueued);
                info.AppendFormat("Activities EnQueued = {0} DeQueued = {1} Waiting = {2}", _activitiesEnQueued, _activitiesDeQueued, _agentActivityQueue.Count);
            }
            if (enableTableCounters)
            {
                info.AppendFormat("; CallMasters Created = {0} Purged = {1}; Stats Registered = {2}",
                    _statsCache.PerformanceTotalCallMastersCreated(), _statsCache.PerformanceTotalCallMastersPurged(),
                    _statsCache.PerformanceCurrentStatFulfilmentRegistrationRequestsCounter());
                info.AppendFormat("; Activity Records Queued = {0} DeQueued = {1}",
                    _statsCache.PerformanceAgentActivitiesQueuedCounter(), _statsCache.PerformanceAgentActivitiesDeQueuedCounter());
            }
            return info.ToString();
        }

        /// <summary>
        /// Interlocked.Read keeps these 64-bit reads from being torn, even in a 32-bit process.
        /// </summary>
        public long GetCallListEnQueuedCount() { return Interlocked.Read(ref _callListEnQueued); }
        public long GetCallListDeQueuedCount() { return Interlocked.Read(ref _callListDeQueued); }
        public long GetCallEndsEnQueuedCount() { return Interlocked.Read(ref _callEndsEnQueued); }
        public long GetCallEndsDeQueuedCount() { return Interlocked.Read(ref _callEndsDeQueued); }
        public long GetActivitiesEnQueuedCount() { return Interlocked.Read(ref _activitiesEnQueued); }
        public long GetActivitiesDeQueuedCount() { return Interlocked.Read(ref _activitiesDeQueued); }
        public long GetCurrentStatsWaterMark() { return _statsCache.PerformanceCurrentStatFulfilmentRegistrationRequestsCounter(); }
        public long GetTotalsStatsServedCounter() { return Interlocked.Read(ref _statsServed); }
        /// <summary>
        /// The duration of the last fulfilment pass, as the fulfilment thread last wrote it.
        /// </summary>
        public float PerformanceStatFulfilmentExecutionLoopTime() { return _fulfilmentLoopMilliseconds; }
        public long MgtGetCallRecordsPersistedCount() { return _callRecordsPersisted; }
        public long MgtGetCallRecordsPersistedFailedCount() { return _callRecordsPersistedFailed; }

        public string CheckPoint()
        {
            // The checkpoint always includes the cache's table counters.
            return string.Format("Status = {0}; Running = {1}; {2}; Alarms = {3}; Registrations = {4}",
                _cacheStatus, EngineRunningTime(), GetInputQueueCountersInfo(true), GetAlarmsCount(), GetDARegistrationsCount());
        }

        public string RefreshTraceSettings()
        {
            RealtimeUtilities.RefreshConfigFileSettigs();
            return "Trace settings refreshed";
        }

        public string ValidateConnectionStringData()
        {
            // The sealed marker reflects only the flag set by SealConnectionSectionData.
            return "Data tier connected = " + _dataTierClient.isConnected() + (_connectionSectionSealed ? " (sealed)" : string.Empty);
        }

        public Dictionary<int, string> CheckClientOperationDataTier()
        {
            Dictionary<int, string> status = new Dictionary<int, string>();
            // Keys 0 to 3 hold the connected flag, the connection detail, the server version and
            // the last exception, in that order.
            status.Add(0, _dataTierClient.isConnected().ToString());
            status.Add(1, _dataTierClient.ConnectionDetail);
            status.Add(2, _dataTierClient.ServerVersion);
            status.Add(3, _dataTierClient.LastException);
            return status;
        }

        /// <summary>
        /// The connection strings section stays as the configuration file holds it; these only record the request.
        /// </summary>
        public void OpenConnectionSectionData()
        {
            _connectionSectionSealed = false;
        }

        public void SealConnectionSectionData()
        {
            _connectionSectionSealed = true;
        }

        #endregion
    }
}
