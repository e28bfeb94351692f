/*
 * Computes answer and lost-call statistics for hunt groups and their agents from a stream of call
 * events. Callers first build views with CreateViewThreshold. InitializeInternalRelationships then
 * creates one monitored entity per hunt group and per agent and wires their statistic change
 * events, and StartEventThread starts a background thread. AddCallEvent queues events from any
 * thread, and the thread drains the queue. A call presented to a hunt group is parked in a pending
 * table until an answer, a loss or its deadline releases it to that hunt group's entity. Statistic
 * changes flow back through sinks that keep per-agent totals and raise StatSnapShotUpdatedEvent,
 * while the query methods sum the entities' figures per view.
 */
namespace Galdevia.Sbcc.Statistics
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Diagnostics;

    using Galdevia.Sbcc.Statistics.Entities;
    using Galdevia.Sbcc.Statistics.Asa;
    using Galdevia.Sbcc.Statistics.Interfaces;


    /// <summary>
    /// Implements IAsaStatSnapShotEventInterface through StatSnapShotUpdatedEvent. Each instance
    /// owns its own dictionaries, queue and locks, but the shutdown and initializing flags below
    /// are static and therefore shared by every instance in the process.
    /// </summary>
    public class StatisticsEngine : Galdevia.Sbcc.Statistics.Interfaces.IAsaStatSnapShotEventInterface
    {  
        #region data and properties

        /// <summary>
        /// Backing delegate for StatSnapShotUpdatedEvent. The add and remove accessors replace it
        /// as a whole, and FireAsaSnapShotStatUpdateEvent reads it once to take the listener list.
        /// </summary>
        private EventHandler<Galdevia.Sbcc.Statistics.Interfaces.AsaStatSnapShotChangedEventArgs> _statSnapShotChangedEvent; 

        /// <summary>
        /// Views keyed by view id. CreateViewThreshold fills it, and initialization,
        /// AddHuntGroupToAsa and the queries read it.
        /// </summary>
        Dictionary<int, ViewThreshold> _viewThresholds; 
        /// <summary>
        /// Hunt-group entities keyed by hunt group id, created with a second constructor argument
        /// of true. Each carries LongestLostCallThreshold, the largest lost-call threshold of any
        /// view it belongs to, which ProcessCallEvent uses as the pending deadline.
        /// </summary>
        Dictionary<int, StatMonitoredEntity> _huntGroups; 
        /// <summary>
        /// Agent entities keyed by agent id, created with false. One entity serves an agent in
        /// every hunt group and view that lists it.
        /// </summary>
        Dictionary<int, StatMonitoredEntity> _csrEntities;
        /// <summary>
        /// Running totals keyed by agent id, then view id, then hunt group id. Each leaf list holds
        /// three statistics in a fixed order: Both at 0, Incoming at 1 and Internal at 2.
        /// ASAStat_StatValueUpdatedEventSink indexes by that order.
        /// </summary>
        Dictionary<int, Dictionary<int, Dictionary<int, List<AsaStatistic>>>> _csrViewHGASAStats;

        #endregion

        #region Thread stuff

        /// <summary>
        /// Background thread running ProcessEventQueue. It is null before StartEventThread and
        /// after StopEventThread.
        /// </summary>
        Thread _mainThread;
        // Flag to signal and terminate the main processing thread
        static bool _shutDownFlag = false;
        // Flag to prevent processing until the internal re-construction is complete
        static bool _stillInitializing = false;
        // Syncronizing Object for Queue
        object _eventQueueListLockObj;

        // syncronization object for view list
        object _viewListLockObj;
        /// <summary>
        /// Guards _huntGroups. Where locks nest, the code takes _viewListLockObj before this one
        /// and this one before _csrEntitiesLockObj, and takes _huntGroupPresentedLockObj before
        /// this one. New nesting should keep that order so two threads can't wait on each other.
        /// </summary>
        object _huntGroupsLockObj;
        object _csrEntitiesLockObj;
        /// <summary>
        /// Guards only the lookup and creation of the nested containers in _csrViewHGASAStats. The
        /// statistics lists it returns are updated after it is released.
        /// </summary>
        object _csrViewHGStatsLockObj;
        /// <summary>
        /// Guards _huntGroupPresented. It is held across the whole expiry sweep and while pending
        /// entries are handed on. Monitor locks are re-entrant, so ProcessHuntGroupPresentedPending
        /// can take it again on the same thread.
        /// </summary>
        object _huntGroupPresentedLockObj;
        // Queue page ready event
        ManualResetEvent _eventQueueResetEvent;
        // thread clean shut down event
        ManualResetEvent _cleanShutDownEvent;
        /// <summary>
        /// Call events waiting for the processing thread, in arrival order. AddCallEvent enqueues
        /// and GetNextEvent dequeues, both under _eventQueueListLockObj.
        /// </summary>
        Queue<CallEvent> _EventQueue;
        /// <summary>
        /// Calls presented to a hunt group, keyed by CallRefGuid, each with a deadline in
        /// _lostThresholdExpireTime. An entry leaves when its call is answered, when it is lost and
        /// the next sweep runs, or when its deadline passes.
        /// </summary>
        Dictionary<Guid, CallEvent> _huntGroupPresented;
        #endregion

        #region Normalized Sync event

        /// <summary>
        /// Subscribers receive an AsaSnapShot holding ASA percentage, ASA time and GOS each time a
        /// hunt-group view statistic changes.
        /// </summary>
        public event EventHandler<AsaStatSnapShotChangedEventArgs> StatSnapShotUpdatedEvent
        {
            add
            {
                EventHandler<AsaStatSnapShotChangedEventArgs> newStatSnapShotEvent;
                EventHandler<AsaStatSnapShotChangedEventArgs> currEvent = _statSnapShotChangedEvent;
                // This is a lock-free update. It combines the handler with a snapshot of the field
                // and installs the result only if the field still holds that snapshot. If another
                // thread changed the field meanwhile, CompareExchange returns the newer value and
                // the loop retries with it, so no concurrent add or remove is lost.
                do
                {
                    newStatSnapShotEvent = currEvent;
                    EventHandler<AsaStatSnapShotChangedEventArgs> newEvent = (EventHandler<AsaStatSnapShotChangedEventArgs>)
                        Delegate.Combine(newStatSnapShotEvent, value);
                    currEvent = System.Threading.Interlocked.CompareExchange(ref _statSnapShotChangedEvent, newEvent, newStatSnapShotEvent);
                } while (!object.ReferenceEquals(currEvent, newStatSnapShotEvent));
            }

            remove
            {
                EventHandler<AsaStatSnapShotChangedEventArgs> newStatSnapShotEvent;
                EventHandler<AsaStatSnapShotChangedEventArgs> currEvent = _statSnapShotChangedEvent;
                // Same compare-and-swap loop as add, but using Delegate.Remove. Removing a handler
                // that isn't subscribed leaves the list as it was, and removing the last one sets
                // the field to null.
                do
                {
                    newStatSnapShotEvent = currEvent;
                    EventHandler<AsaStatSnapShotChangedEventArgs> newEvent = (EventHandler<AsaStatSnapShotChangedEventArgs>)
                        Delegate.Remove(newStatSnapShotEvent, value);
                    currEvent = System.Threading.Interlocked.CompareExchange(ref _statSnapShotChangedEvent, newEvent, newStatSnapShotEvent);
                } while (!object.ReferenceEquals(currEvent, newStatSnapShotEvent));
            }
        }

        #endregion

        /// <summary>
        /// The sizes passed below are initial capacities only; the dictionaries and queue grow past
        /// them. Because the shutdown flag is static, constructing an engine clears it for every
        /// instance.
        /// </summary>
        public StatisticsEngine()
        {
            _viewThresholds = new Dictionary<int, ViewThreshold>(30);
            _huntGroups = new Dictionary<int, StatMonitoredEntity>(60);
            _csrEntities = new Dictionary<int, StatMonitoredEntity>(120);

            this._csrViewHGASAStats = new Dictionary<int, Dictionary<int, Dictionary<int, List<AsaStatistic>>>>();

            this._EventQueue = new Queue<CallEvent>(20);
            this._huntGroupPresented = new Dictionary<Guid, CallEvent>(20);

            _eventQueueResetEvent = new ManualResetEvent(false);
            _cleanShutDownEvent = new ManualResetEvent(false);
            _shutDownFlag = false;

            _viewListLockObj = new object();
            _eventQueueListLockObj = new object();
            _huntGroupsLockObj = new object();
            _csrEntitiesLockObj = new object();
            _csrViewHGStatsLockObj = new object();
            _huntGroupPresentedLockObj = new object();

            // Thread start, stop and fault messages go to the Windows application event log under
            // this source. The trace sources carry everything else.
            _applicationEventLog = new EventLog();
            _applicationEventLog.Source = "Galdevia IPOCCR Realtime Calculation Service";
        }

        #region Internals

        /// <summary>
        /// Starts the processing thread only once; while _mainThread is set, further calls just
        /// trace. The static shutdown flag is cleared first so that a loop started after
        /// StopEventThread does not exit at once.
        /// </summary>
        public void StartEventThread()
        {
            StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Start, 1000, "ASA Stats Engine Event Thread Start Request");

            if (this._mainThread == null)
            {
                StatisticsEngine._shutDownFlag = false;
                StatEngineTrace._statsEngineTrace.TraceInformation("Starting the ASA Event Thread");
                ThreadStart processCallData = new ThreadStart(this.ProcessEventQueue);
                this._mainThread = new Thread(processCallData);
                this._mainThread.Name = "ASA Engine Thread";
                this._mainThread.Priority = ThreadPriority.Normal;
                this._mainThread.Start();
            }

            StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Resume, 1000, "Stats Engine Event Thread Start Return");
            StatEngineTrace._statsEngineTrace.Flush();
        }

        /// <summary>
        /// Signals the loop to finish and waits at most 6000 ms for it to set _cleanShutDownEvent.
        /// The loop exits only with an empty queue, so a long backlog can outlast this wait. The
        /// thread reference is dropped either way, after which IsProcessingThreadRunning reports
        /// false and a later StartEventThread creates a new thread.
        /// </summary>
        public void StopEventThread()
        {
            if (this._mainThread != null && this._mainThread.IsAlive)
            {
                // The flag is static, so setting it ends the processing loops of all engines in
                // the process, not only this one.
                StatisticsEngine._shutDownFlag = true;
                // Wakes the loop if it is waiting, so it sees the flag without sitting out its 3
                // second wait.
                this._eventQueueResetEvent.Set();
                this._cleanShutDownEvent.WaitOne((int)System.TimeSpan.FromSeconds(6).TotalMilliseconds, false);
                this._mainThread = null;
            }

            // The trace sources are flushed even when no thread was running, so buffered trace
            // output is written on every stop.
            StatEngineTrace._statsEngineTrace.Flush();
            StatEngineTrace._asaOverFlowAnsTrace.Flush();
            StatEngineTrace._asaOverFlowConsolidateTrace.Flush();
            StatEngineTrace._statsMonitoredEntityTrace.Flush();
        }

        /// <summary>
        /// True only while a thread started by StartEventThread is alive and StopEventThread has
        /// not cleared the reference.
        /// </summary>
        public bool IsProcessingThreadRunning()
        {
            if (this._mainThread != null && this._mainThread.IsAlive)
            {
                return true;
            }
            return false;
        }
        
        EventLog _applicationEventLog;        

        /// <summary>
        /// Thread body. It handles queued events one at a time and runs the expiry sweep over
        /// pending presented calls before each event and after every pass, idle passes included.
        /// </summary>
        private void ProcessEventQueue()
        {
            StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Start, 1001, "ASA Stats Engine ProcessEventQueue");

            StatEngineTrace._statsEngineTrace.TraceInformation("Main ASA Engine Event Queue Processing is started");
            
            this._applicationEventLog.WriteEntry("The ASA-GOS Thread has entered the running state", EventLogEntryType.Information, 33604);

            try
            {
                while (true)
                {                    

                    // Count is read without the queue lock. A stale nonzero value only makes
                    // GetNextEvent return null for this pass, since it checks again under the
                    // lock.
                    if (_EventQueue.Count == 0)
                    {			
                        // Shutdown is honoured only when the queue is empty, so events already
                        // queued are processed before the thread ends.
                        if (StatisticsEngine._shutDownFlag)
                        {
                            break;
                        }						
                        this._eventQueueResetEvent.Reset();
                        // Waits for AddCallEvent or StopEventThread to set the handle, for at most
                        // 3000 ms. The timeout means deadlines in _huntGroupPresented are still
                        // checked about every 3 seconds while no events arrive.
                        this._eventQueueResetEvent.WaitOne(3000, true); 
                    }
                    else
                    {
                        // Releases expired pending calls to their hunt groups before the next
                        // queued event is handled.
                        ProcessHuntGroupPresentedPendingLostCallExipired();

                        // GetNextEvent returns null during initialization; ProcessCallEvent
                        // ignores null, so the event stays queued until
                        // InitializeInternalRelationships finishes.
                        this.ProcessCallEvent(this.GetNextEvent());
                    }
                    // Second sweep of the pass. On idle passes it is the only one and runs right
                    // after each wait, so a lost call marked with a deadline of now is handed on
                    // straight after its event.
                    ProcessHuntGroupPresentedPendingLostCallExipired();
                }

                this._applicationEventLog.WriteEntry("The ASA-GOS processing thread is stopping", EventLogEntryType.Information, 30100);

                // Lets StopEventThread return before its timeout. This is not reached when the
                // loop ends through the catch below, and StopEventThread then waits the full 6
                // seconds.
                this._cleanShutDownEvent.Set();
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Resume, 1001, "Exiting ProcessEventQueue");
                StatEngineTrace._statsEngineTrace.TraceInformation("Event Queue processing loop is shutting down");
            }

            catch (Exception ex)
            {
                // Any exception that escapes the inner handlers ends the thread. Only its message
                // is logged, and IsProcessingThreadRunning then returns false.
                this._applicationEventLog.WriteEntry("ASA-GOS processing faulted ex:" + ex.Message, EventLogEntryType.Error, 30000);
            }
        }

        /// <summary>
        /// Returns the next queued event, or null when the queue is empty or
        /// InitializeInternalRelationships is running.
        /// </summary>
        private CallEvent GetNextEvent()
        {
            CallEvent stackCallEvent = null;
            if (_stillInitializing)
            {
                return stackCallEvent;
            }
            lock (this._eventQueueListLockObj)
            {

                if (_EventQueue.Count > 0)
                {
                    stackCallEvent = _EventQueue.Dequeue();
                }
                else
                {
                    // AddCallEvent enqueues under this same lock and sets the handle only
                    // afterwards. Any event queued after this reset therefore sets the handle
                    // again, and its wake-up is not lost.
                    this._eventQueueResetEvent.Reset();
                }
            }

            return stackCallEvent;
        }
        
        /// <summary>
        /// Finds pending presented calls whose deadline has passed and hands each one on, or drops
        /// it if its status is CallLostToHG.
        /// </summary>
        private void ProcessHuntGroupPresentedPendingLostCallExipired()
        {
            // Quick check without the lock. An entry added just after this check waits for the
            // next sweep.
            if (_huntGroupPresented.Count > 0)
            {
                // Expired entries are collected first and acted on after the scan, because handing
                // one on removes it from _huntGroupPresented. A dictionary can't change while its
                // values are being enumerated.
                List<CallEvent> evictList = new List<CallEvent>();

                try
                {
                    lock(_huntGroupPresentedLockObj)
                    {
                        DateTime currTime = DateTime.Now;
                        
                        foreach (CallEvent stackCallEvent in _huntGroupPresented.Values)
                        {		                
                            // A deadline of DateTime.MinValue would never expire here. Entries
                            // added by ProcessCallEvent always receive a real deadline.
                            if(stackCallEvent._lostThresholdExpireTime != DateTime.MinValue)
                            {
                                if (stackCallEvent._lostThresholdExpireTime < currTime)
                                {
                                    // Calls already marked lost keep the wait time that
                                    // PreprocessHuntGroupPresentedLostCallOnPending computed. All
                                    // other expired calls get the seconds component of how far the
                                    // clock has passed their deadline.
                                    if (!stackCallEvent.CallLost)
                                    {
                                        TimeSpan timeout = currTime.Subtract(stackCallEvent._lostThresholdExpireTime);
                                        stackCallEvent.CallPresentedTimeSeconds = timeout.Seconds;
                                    }
                                    evictList.Add(stackCallEvent);
                                }
                            }
                        }

                        foreach(CallEvent stackCallEvent in evictList)
                        {
                            // Entries with status CallLostToHG are simply removed. All others go
                            // through ProcessHuntGroupPresentedPending, which removes them and,
                            // when their status is CallPresentedToHG, reports them to their hunt
                            // group.
                            if (stackCallEvent.CallStatus == CallStatusEnum.CallLostToHG)
                            {
                                this._huntGroupPresented.Remove(stackCallEvent.CallRefGuid);
                            }
                            else
                            {
                                ProcessHuntGroupPresentedPending(stackCallEvent);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure ends this sweep. Entries not yet handled stay in the table and are
                    // tried again on the next sweep.
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 2049, ex.Message);
                }

            }
        }

        /// <summary>
        /// Takes one pending presented call out of _huntGroupPresented and passes it to the hunt
        /// group named by its ViaSource. It is called by the sweep, by answer preprocessing, and
        /// directly with an answered event.
        /// </summary>
        private void ProcessHuntGroupPresentedPending(CallEvent callEvent)
        {
            try
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2044,
                    "ProcessHuntGroupPresentedPending CallEvent - CallId:{0} Target:{1} Via:{2} CallEndRef:{3} CallRed:{4} AnswerTime: {5}", 
                    callEvent.CallId, callEvent.TargetId, callEvent.ViaSource, callEvent.CallEndRefGuid, callEvent.CallRefGuid, callEvent.AnswerTimeSeconds);

                StatMonitoredEntity huntGroup = null;

                // On the answer path the passed event has status CallAnswered, so only the trace
                // in the else branch runs; PreprocessHuntGroupPresentedAnswerOnPending has already
                // handed the pending entry on.
                if (callEvent.CallStatus == CallStatusEnum.CallPresentedToHG)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose, 2046,
                        "Call Presented To HG event Type re hydrating event as superceeded- targetting via HG");

                    CallEvent presented = null;
                    lock (this._huntGroupPresentedLockObj)
                    {
                        // The lookup and removal happen under the lock in one step. A second call
                        // for the same CallRefGuid then finds nothing, so a call is reported to
                        // its hunt group at most once.
                        if (this._huntGroupPresented.ContainsKey(callEvent.CallRefGuid))
                        {
                            presented = this._huntGroupPresented[callEvent.CallRefGuid];
                        }
                        if (presented != null)
                        {
                            this._huntGroupPresented.Remove(callEvent.CallRefGuid);
                        }
                    }

                    // If the entry was already gone, nothing is reported.
                    if (presented != null)
                    {
                        lock(this._huntGroupsLockObj)
                        {
                            // The hunt group is chosen by the event's ViaSource. An unknown hunt
                            // group means the call is dropped after removal, leaving only a trace.
                            this._huntGroups.TryGetValue(callEvent.ViaSource, out huntGroup); 
                        }
                        if (huntGroup != null)
                        {
                            StatEngineTrace._statsEngineTrace.TraceInformation("Target for HuntGroup Presented Call Event found");
                            if (callEvent.CallStatus == CallStatusEnum.CallPresentedToHG)
                            {
                                huntGroup.EvaluateNotificationData(callEvent);
                            }
                        }
                        else
                        {
                            StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose, 2047,
                                "Target for Call Event was not found found");
                        }
                    }
                }
                else
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose,
                        2044,
                        "Event stored, should have been a HGP but was not");
                }
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 2048, ex.Message);
            }
        }

        /// <summary>
        /// On an answer, records how long the matching presented call waited, moves its deadline
        /// to now and hands it on to its hunt group at once.
        /// </summary>
        private void PreprocessHuntGroupPresentedAnswerOnPending(CallEvent answerCallEvent)
        {
            try
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2060,
                    "Preprocessing HGP on AnswerCall Event - CallId:{0} Target:{1} Via:{2} CallEndRef:{3} CallRed:{4} AnswerTime: {5}",
                    answerCallEvent.CallId, answerCallEvent.TargetId, answerCallEvent.ViaSource, answerCallEvent.CallEndRefGuid, answerCallEvent.CallRefGuid, answerCallEvent.AnswerTimeSeconds);

                lock(this._huntGroupPresentedLockObj)
                {
                    if (this._huntGroupPresented.ContainsKey(answerCallEvent.CallRefGuid))
                    {
                        // The wait is the difference between the two events' SwitchEventTime
                        // values. For example, a call presented at 10:00:05 and answered at
                        // 10:00:17 waited 12 seconds.
                        TimeSpan calculatedCallPresentedToHG = answerCallEvent.SwitchEventTime.Subtract((DateTime)this._huntGroupPresented[answerCallEvent.CallRefGuid].SwitchEventTime);

                        // The whole difference is stored in seconds.
                        this._huntGroupPresented[answerCallEvent.CallRefGuid].CallPresentedTimeSeconds = (int)calculatedCallPresentedToHG.TotalSeconds;

                        // If ProcessHuntGroupPresentedPending does not remove the entry, this
                        // deadline of now makes the next sweep pick it up.
                        this._huntGroupPresented[answerCallEvent.CallRefGuid]._lostThresholdExpireTime = DateTime.Now;

                        StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2061,
                                    "Preprocessing HGP Total Time in queue before anwser for call Id: CallId:{0} Queued Time: {1} seconds",
                                    answerCallEvent.CallId, (int)calculatedCallPresentedToHG.TotalSeconds);

                        // Called while the presented lock is still held; the re-entrant lock lets
                        // it remove the entry and look up the hunt group.
                        ProcessHuntGroupPresentedPending(this._huntGroupPresented[answerCallEvent.CallRefGuid]);
                    }
                }
                                
                
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 2064, ex.Message);
            }
        }

        /// <summary>
        /// On a lost-call event, records how long the matching presented call waited, marks it lost
        /// and sets its deadline to now. Handing it to the hunt group is left to the next sweep.
        /// </summary>
        private void PreprocessHuntGroupPresentedLostCallOnPending(CallEvent lostCallEvent)
        {
            try
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2060,
                    "Preprocessing HGP on LostCall Event - CallId:{0} Target:{1} Via:{2} CallEndRef:{3} CallRed:{4} AnswerTime: {5}",
                    lostCallEvent.CallId, lostCallEvent.TargetId, lostCallEvent.ViaSource, lostCallEvent.CallEndRefGuid, lostCallEvent.CallRefGuid, lostCallEvent.AnswerTimeSeconds);

                lock (this._huntGroupPresentedLockObj)
                {
                    // A lost event with no pending presented call for its CallRefGuid changes
                    // nothing here.
                    if (this._huntGroupPresented.ContainsKey(lostCallEvent.CallRefGuid))
                    {
                        // For example, a call presented at 10:00:05 and lost at 10:00:35 gets a
                        // CallPresentedTimeSeconds of 30.
                        TimeSpan calculatedCallPresentedToHG = lostCallEvent.SwitchEventTime.Subtract((DateTime)this._huntGroupPresented[lostCallEvent.CallRefGuid].SwitchEventTime);

                        this._huntGroupPresented[lostCallEvent.CallRefGuid].CallPresentedTimeSeconds = (int)calculatedCallPresentedToHG.TotalSeconds;

                        // CallLost stops the sweep from overwriting the 30 seconds with its
                        // overrun time.
                        this._huntGroupPresented[lostCallEvent.CallRefGuid].CallLost = true;

                        // A deadline of now expires on the sweep that runs as soon as this event's
                        // handling returns to the loop.
                        this._huntGroupPresented[lostCallEvent.CallRefGuid]._lostThresholdExpireTime = DateTime.Now;

                        StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2061,
                                    "Preprocessing HGP Total Time in queue before lost for call Id: CallId:{0} Queued Time: {1} seconds",
                                    lostCallEvent.CallId, (int)calculatedCallPresentedToHG.TotalSeconds);
                    }
                }


            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 2064, ex.Message);
            }
        }

        /// <summary>
        /// Routes one event by its CallStatus. Presented calls are parked in _huntGroupPresented,
        /// lost calls go to the target agent or the hunt group, and answered calls release the
        /// pending entry and then go to the agent. Null, as GetNextEvent returns during
        /// initialization, is ignored.
        /// </summary>
        private void ProcessCallEvent(CallEvent callEvent)
        {

            if (callEvent != null)
            {
                try
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Start, 2000,
                        "ASA Engine Process Call Event");

                    StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2000,
                    "CallEvent - CallId:{0} Target:{1} Via:{2} CallEndRef:{3} CallRed:{4} AnswerTime: {5} AgentAnsTime: {6}",
                    callEvent.CallId, callEvent.TargetId, callEvent.ViaSource, callEvent.CallEndRefGuid, callEvent.CallRefGuid, callEvent.AnswerTimeSeconds, callEvent.AgentTimeToAnswer);

                    // Events without a CallEndRefGuid are dropped before any status handling. This
                    // includes answered events, which then never release their pending entry.
                    if (callEvent.CallEndRefGuid == System.Guid.Empty)
                    {
                        StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2000,
                            "Rejecting call event as the endref is an empty guid - callRefGuid = " + callEvent.CallRefGuid.ToString());
                        return; 
                    }

                    StatMonitoredEntity huntGroup;
                    huntGroup = null;

                    if (callEvent.CallStatus == CallStatusEnum.CallPresentedToHG)
                    {
                        StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2001,
                                "Call Presented To HG event Type storing event- targetting via HG");

                        lock (this._huntGroupPresentedLockObj)
                        {
                            // Only the first presented event per CallRefGuid is kept. A repeat is
                            // ignored, and the first event's deadline stands.
                            if (!this._huntGroupPresented.ContainsKey(callEvent.CallRefGuid))
                            {
                                DateTime now = System.DateTime.Now;

                                // Deadline in seconds used when the hunt group is unknown to the
                                // engine.
                                int presentedCapSeconds = 2;
                                // Takes _huntGroupsLockObj so this read excludes writers that
                                // take the same lock.
                                lock (this._huntGroupsLockObj)
                                {
                                    if (this._huntGroups.ContainsKey(callEvent.ViaSource))
                                    {
                                        // For example, a hunt group whose largest view lost-call
                                        // threshold is 45 gets a deadline of 10:00:45 for a call
                                        // presented at 10:00:00.
                                        presentedCapSeconds = this._huntGroups[callEvent.ViaSource].LongestLostCallThreshold;
                                    }
                                }
                                callEvent._lostThresholdExpireTime = now.AddSeconds(presentedCapSeconds);
                                this._huntGroupPresented.Add(callEvent.CallRefGuid, callEvent);
                            }
                        }
                    }

                    // The pending presented entry is updated before the loss is counted here. The
                    // entry's own report to the hunt group comes on the next sweep.
                    if (callEvent.CallStatus == CallStatusEnum.CallLostToHG)
                    {

                        //pre-process related HGP
                        PreprocessHuntGroupPresentedLostCallOnPending(callEvent);

                        lock (this._csrEntitiesLockObj)
                        {
                            // Despite its name, huntGroup here holds the agent entity found by
                            // TargetId.
                            this._csrEntities.TryGetValue(callEvent.TargetId, out huntGroup); 
                        }
                        if (huntGroup != null)
                        {
                            StatEngineTrace._statsEngineTrace.TraceInformation("Target agent for Call Event found");
                            huntGroup.EvaluateNotificationData(callEvent);
                        }
                        else
                        {                            
                            // With no agent found, only a TargetId of 0 falls back to the hunt
                            // group given by ViaSource. A nonzero unknown target is dropped
                            // without a trace.
                            if (callEvent.TargetId == 0)
                            {
                                lock (this._huntGroupsLockObj)
                                {
                                    this._huntGroups.TryGetValue(callEvent.ViaSource, out huntGroup);
                                }
                                if (huntGroup != null)
                                {
                                    StatEngineTrace._statsEngineTrace.TraceInformation("Target agent for special hunt group lost Event found");
                                    huntGroup.EvaluateNotificationData(callEvent);
                                }
                            }                                                
                        }
                    }

                }
                catch (Exception ex2)
                {
                    // A failure in the block above is traced, and the answered branch below still
                    // runs because it has its own try.
                    StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 2001, ex2.Message);
                }

                try
                {

                    StatMonitoredEntity currHG = null;
                    if (callEvent.CallStatus == CallStatusEnum.CallAnswered)
                    {
                        StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2002,
                                 "Call Event CallAnswered - targeting via CSR");

                        // Releases the matching pending entry to its hunt group with its measured
                        // wait, before the agent entity sees the answer.
                        PreprocessHuntGroupPresentedAnswerOnPending(callEvent);

                        ProcessHuntGroupPresentedPending(callEvent);
                        
                        lock (this._csrEntitiesLockObj)
                        {
                            // Answered calls are credited to the agent entity named by TargetId.
                            // Unlike the lost path, there is no hunt-group fallback here.
                            this._csrEntities.TryGetValue(callEvent.TargetId, out currHG); 
                        }
                        if (currHG != null)
                        {
                            StatEngineTrace._statsEngineTrace.TraceInformation("Target agent for Call Event found");
                            currHG.EvaluateNotificationData(callEvent);
                        }
                        else
                        {
                            StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose,
                                2002, "Target for Call Event was not found found");
                        }
                    }
                }
                catch (Exception ex2)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 2001, ex2.Message);
                }

            }

        }

        /// <summary>
        /// Adds a view or, if the view id is already known, adds one more parent hunt group and its
        /// agents to it. For an existing view, the flags, thresholds and talk times passed here are
        /// ignored, and the values from the first call stay.
        /// </summary>
        public void CreateViewThreshold(int viewID, bool includeInternal, bool includeExternal, int answerSecondsThreshold, int lostCallSecondsThreshold, int parentId, List<int> generationOneRelated, int minTalkTime, int maxTalkTime)
        {
            ViewThreshold vthresh = null;

            try
            {
                lock (this._viewListLockObj)
                {
                    if (this._viewThresholds.TryGetValue(viewID, out vthresh))
                    {
                        if (vthresh != null)
                        {
                            vthresh.AddParentAndLevelOneEntities(parentId, generationOneRelated);       
                        }
                    }
                    else
                    {
                        vthresh = new ViewThreshold(viewID, includeInternal, includeExternal, answerSecondsThreshold, lostCallSecondsThreshold, minTalkTime, maxTalkTime);
                        if (vthresh != null)
                        {
                            vthresh.AddParentAndLevelOneEntities(parentId, generationOneRelated);
                            this._viewThresholds.Add(viewID, vthresh);
                        }
                    }
                }

                lock(this._huntGroupsLockObj)
                {
                    // Raises the hunt group's lost-call deadline to this view's threshold only if
                    // the hunt group already exists; hunt groups created later pick it up in
                    // InitializeInternalRelationships or AddHuntGroupToAsa.
                    if (_huntGroups.ContainsKey(parentId))
                    {
                        // For example, if hunt group 3 is at 20 seconds and this view's lost
                        // threshold is 30, it is raised to 30. A 10 second view leaves it at 20.
                        if (_huntGroups[parentId].LongestLostCallThreshold < lostCallSecondsThreshold)
                        {
                            _huntGroups[parentId].LongestLostCallThreshold = lostCallSecondsThreshold;
                        }
                    }
                }
            }
            catch(Exception ex2)
            {
                // Errors are traced and not rethrown, so the caller gets no sign that a view or
                // parent was not added.
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 2001, ex2.Message);
            }            
        }

        /// <summary>
        /// Adds a view with no parents or agents. Unlike the other overload, it throws on a
        /// duplicate view id, takes no lock and leaves hunt-group thresholds alone.
        /// </summary>
        public void CreateViewThreshold(int viewID, bool includeInternal, bool includeExternal, int answerSecondsThreshold, int lostCallSecondsThreshold, int minTalkTime, int maxTalkTime)
        {
            ViewThreshold vthresh = new ViewThreshold(viewID, includeInternal, includeExternal, answerSecondsThreshold, lostCallSecondsThreshold, minTalkTime, maxTalkTime);
            if (vthresh != null)
            {
                if (_viewThresholds.ContainsKey(viewID))
                {
                    throw new Exception("Duplicate - View ID already exists in the view threshold collection");
                }
                _viewThresholds.Add(viewID, vthresh);
            }

          }

        /// <summary>
        /// Queues an event from any thread and wakes the processing thread. A null event fails at
        /// ToString in the trace call; the exception is traced and nothing is queued.
        /// </summary>
        public void AddCallEvent(CallEvent callEvent)
        {
            try
            {
                lock (this._eventQueueListLockObj)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2102,
                         "ASAEngine AddCallEvent:" + callEvent.ToString());

                    _EventQueue.Enqueue(callEvent);
                }

                // The handle is set after the lock is released. The thread also wakes every 3
                // seconds on its own.
                _eventQueueResetEvent.Set();
                                                    
            }
            catch (Exception ex4)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 1004, ex4.Message);
            }
        }


        /// <summary>
        /// True once at least one view exists; InitializeInternalRelationships throws when there is
        /// none.
        /// </summary>
        public bool CheckInitialViewLoad()
        {
            if (_viewThresholds.Count > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Adds one hunt group to an existing view at run time and seeds its statistics and its
        /// agents' statistics with the given answered and lost counts. Nothing happens if the view
        /// is unknown. The view collection is not locked here.
        /// </summary>
        public void AddHuntGroupToAsa(int huntGroupId, int viewId, AsaSeed seed)
        {            
            StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5102, "ASAEng AddHuntGroupToAsa HuntGroup Id = " +
                huntGroupId.ToString() + " ViewID = " + viewId.ToString()
                + " Seed Data Ans =" + seed.InternalAnsweredCalls.ToString() + seed.IncomingAnsweredCalls.ToString()
                + " Seed Data Lost =" + seed.InternalLostCalls.ToString() + seed.IncomingLostCalls.ToString());

            ViewThreshold threshold = null;
            _viewThresholds.TryGetValue(viewId, out threshold);
            if (threshold != null)
            {
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5102,
                    "ASAEng AddHuntGroupToAsa View Exits  ViewID = " + viewId.ToString()
                    + " View Thresholds Lost = " + threshold.LostCallThresholdSeconds.ToString()
                    + " Answer Threshold = " + threshold.AnswerThresholdSeconds.ToString());

                StatMonitoredEntity parentStat = null;
                lock (this._huntGroupsLockObj)
                {
                    if (!this._huntGroups.TryGetValue(huntGroupId, out parentStat))
                    {
                        // Created only if initialization or an earlier call did not already make
                        // it. An existing entity gets this view's statistics added alongside its
                        // others.
                        parentStat = new StatMonitoredEntity(huntGroupId, true);
                        _huntGroups.Add(huntGroupId, parentStat);
                        StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5102, "ASAEng AddHuntGroupToAsa Creating new StatMonEnity and Adding HuntGroup Id:" + huntGroupId.ToString());
                    }
                }
                if (parentStat != null)
                {
                    lock (this._huntGroupsLockObj)
                    {
                        if (_huntGroups.ContainsKey(huntGroupId))
                        {
                            // Raised to at least this view's lost-call threshold, as in
                            // InitializeInternalRelationships. Calls already pending keep the
                            // deadline they were given.
                            if (_huntGroups[huntGroupId].LongestLostCallThreshold < threshold.LostCallThresholdSeconds)
                            {
                                _huntGroups[huntGroupId].LongestLostCallThreshold = threshold.LostCallThresholdSeconds;
                            }
                        }
                    }

                    AsaStatistic[] huntGroupViewStatsArray = parentStat.AddViewStat(threshold);
                    foreach (AsaStatistic curr in huntGroupViewStatsArray)
                    {
                        // Hunt-group statistics feed the engine sink, which keeps the per-agent
                        // totals and raises snapshots.
                        curr.StatValueUpdatedEvent += new EventHandler<AsaStatChangedEventArgs>(ASAStat_StatValueUpdatedEventSink);
                        // Each statistic is seeded according to its source. Internal and Incoming
                        // take their own counts, and Both takes the sums; for example, internal
                        // answered 4 and incoming answered 6 seed Both with 10 answered.
                        switch (curr.CallSource)
                        {
                            case CallSourceEnum.Internal:
                                curr.DynamicSeeding(seed.InternalAnsweredCalls, seed.InternalLostCalls);
                                break;
                            case CallSourceEnum.Incoming:
                                curr.DynamicSeeding(seed.IncomingAnsweredCalls, seed.IncomingLostCalls);
                                break;
                            case CallSourceEnum.Both:
                                curr.DynamicSeeding((seed.InternalAnsweredCalls + seed.IncomingAnsweredCalls), (seed.InternalLostCalls + seed.IncomingLostCalls));
                                break;
                        }
                    }

                    //Create GenOne Stats as well if it does not exist
                    foreach (int currId in seed.Agents.Keys)
                    {
                        // Agents come only from the keys of seed.Agents, so each one has its own
                        // seed entry to read below.
                        StatMonitoredEntity genOneStat = null;
                        lock (this._csrEntitiesLockObj)
                        {
                            if (!this._csrEntities.TryGetValue(currId, out genOneStat))
                            {
                                // An agent already known from another hunt group or view is
                                // reused, so its single entity collects statistics for every view
                                // it is in.
                                genOneStat = new StatMonitoredEntity(currId, false);
                                _csrEntities.Add(currId, genOneStat);
                            }
                        }

                        AsaStatistic[] agentViewStatsArray = genOneStat.AddViewStat(threshold);
                        foreach (AsaStatistic curr in agentViewStatsArray)
                        {
                            StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5103,
                               "ASAEng AddHuntGroupToAsa Sinking Agent Stats notification for Agent Id " + currId + " Stat Source" + curr.CallSource);
                            // Agent statistic changes go to the hunt group's subscriber sink.
                            // Unlike InitializeInternalRelationships, stat_StatValueUpdatedEvent is
                            // not attached here, so overflow answers by these agents are not
                            // forwarded.
                            curr.StatValueUpdatedEvent += parentStat.GetSubscribersSink();

                            // Same source rule as for the hunt group, but using this agent's own
                            // seed counts.
                            switch (curr.CallSource)
                            {
                                case CallSourceEnum.Internal:
                                    curr.DynamicSeeding(seed.Agents[currId].InternalAnsweredCalls, seed.Agents[currId].InternalLostCalls);
                                    break;
                                case CallSourceEnum.Incoming:
                                    curr.DynamicSeeding(seed.Agents[currId].IncomingAnsweredCalls, seed.Agents[currId].IncomingLostCalls);
                                    break;
                                case CallSourceEnum.Both:
                                    curr.DynamicSeeding((seed.Agents[currId].InternalAnsweredCalls + seed.Agents[currId].IncomingAnsweredCalls), (seed.Agents[currId].InternalLostCalls + seed.Agents[currId].IncomingLostCalls));
                                    break;
                            }
                        }
                    }
                }

            }
            else
            {
                // An unknown view id changes nothing apart from this trace.
                StatEngineTrace._statsMonitoredEntityTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 5102, "ASAEng AddHuntGroupToAsa View not found in _viewThresholds VIewId = " + viewId);
            }
        }

        /// <summary>
        /// Returns null for an unknown view id, and also if the lookup throws.
        /// </summary>
        public ViewThreshold GetViewThreshold(int viewID)
        {
            ViewThreshold vthresh = null;

            try
            {
                lock (this._viewListLockObj)
                {
                    this._viewThresholds.TryGetValue(viewID, out vthresh); 
                }
            }
            catch (Exception ex3)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(System.Diagnostics.TraceEventType.Error, 2101, ex3.Message);
            }

            return vthresh;
        }

        /// <summary>
        /// Returns the engine's own dictionary, not a copy, so changes a caller makes are changes
        /// to the engine's views.
        /// </summary>
        public Dictionary<int, ViewThreshold> GetViewThresholds()
        {
            return this._viewThresholds;
        }

        public AsaStatistic GetStatDataForViewId(int viewId)
        {
            return GetStatDataForViewId(viewId, CallSourceEnum.Both);
        }

        /// <summary>
        /// Sums the hunt-group figures of every first-generation id of the view for the given
        /// source. For an unknown view, viewData is null; the resulting exception is traced and the
        /// empty accumulator is returned.
        /// </summary>
        public AsaStatistic GetStatDataForViewId(int viewId, CallSourceEnum filterOn)
        {
            AsaStatistic accumulator = null;
            try
            {
                accumulator = new AsaStatistic();

                ViewThreshold viewData = GetViewThreshold(viewId);

                List<int> genOneIdList = viewData.GetFirstGenerationList();

                accumulator.AccumulateData(GetStatDataForViewId(viewId, genOneIdList, filterOn));
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1004, ex.Message);
            }

            return accumulator;
        }

        public AsaData GetStatDataForViewId(int viewId, List<int> subjectIdList)
        {
            return  GetStatDataForViewId(viewId, subjectIdList, CallSourceEnum.Both);
        }
        /// <summary>
        /// For each id in subjectIdList that is found in _huntGroups, adds that hunt group's
        /// figures for the view and source. Ids that aren't hunt groups are skipped, and an empty
        /// list gives a result with only ViewID, CallSource and the mask set.
        /// </summary>
        public AsaData GetStatDataForViewId(int viewId, List<int> subjectIdList, CallSourceEnum filterOn)
        {
            AsaData result = new AsaData();
            result.ViewID = viewId;
            result.CallSource = filterOn;
            result.statMask = AsaStatElementsConst.AllElements;            
            try
            {                
                StatMonitoredEntity hunt = null;
                lock (this._huntGroupsLockObj)
                {                
                    // The hunt-group lock is held for the whole loop, so AddHuntGroupToAsa and
                    // initialization cannot add entities partway through the sum.
                    foreach (int id in subjectIdList)
                    {                    
                        hunt = null;
                        if (_huntGroups.TryGetValue(id, out hunt))
                        {
                            result.AddValues(hunt.GetStatElementsDetailForViewId(viewId, filterOn));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 2201, ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Sums the per-agent figures that one hunt-group entity keeps for the view, one agent id
        /// at a time. An unknown hunt group gives an empty result. Unlike the other overloads,
        /// ViewID and CallSource are not set on the result.
        /// </summary>
        public AsaData GetStatDataForViewId(int viewId, int huntGroupConstraint, List<int> agentIdList, CallSourceEnum filterOn)
        {
            StatEngineTrace._statsMonitoredEntityTrace.TraceInformation("ASA GetStatDataForViewId START *******");
            AsaData result = new AsaData();
            result.statMask = AsaStatElementsConst.AllElements;
            try
            {
                lock (this._huntGroupsLockObj)
                {
                    StatMonitoredEntity hunt = null;
                    if (_huntGroups.TryGetValue(huntGroupConstraint, out hunt))
                    {
                        StatEngineTrace._asaStatTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2401, "GetStatDataForViewId for viewId = "
                            + viewId + " HuntGroup Constraint = " + huntGroupConstraint + " AgentListCount = " + agentIdList.Count);

                        foreach (int id in agentIdList)
                        {
                            StatEngineTrace._asaStatTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2401,
                                "GetStatDataForViewId Processing AgentIdList for viewId = " + viewId + " HuntGroup Constraint = " + huntGroupConstraint + " AgentId = " + id);

                            result.AddValues(hunt.GetStatElementsDetailForCSRHuntGroupViewId(viewId, id, filterOn));
                        }
                    }
                    else
                    {
                        StatEngineTrace._asaStatTrace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 2402,
                                "GetStatDataForViewId the hunt group was not present in the _huntGroups collection for viewId = " + viewId + " HuntGroup Constraint = " + huntGroupConstraint + " AgentListCount = " + agentIdList.Count);

                    }
                }
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 2201, ex.Message);
            }

            StatEngineTrace._statsMonitoredEntityTrace.TraceInformation("ASA GetStatDataForViewId END *******");

            return result;
        }

        /// <summary>
        /// Turns the stored views into entities and event wiring. It must follow the
        /// CreateViewThreshold calls and throws when there are none.
        /// </summary>
        public void InitializeInternalRelationships()
        {
            // Makes GetNextEvent hand out nothing until the wiring is complete. The flag is
            // static, so this pauses the processing loops of all engines, and it is cleared on
            // every exit path, including the throw below and a caught failure.
            _stillInitializing = true;
            //Generation Zero is the view/HuntGroup
            if (_viewThresholds.Count <= 0)
            {
                _stillInitializing = false;
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1042,
                    "Init Relationships, view thresholds collection has no data, throwing exception");
                throw new Exception("There are no view thresholds to construct the relationships from, use CreateViewThreshold to populate, with parents and members");
            }

            try
            {
                // All three locks are held for the whole build, so queries, AddHuntGroupToAsa and
                // the nine-argument CreateViewThreshold wait until it ends.
                lock (this._viewListLockObj)
                {

                    lock (this._huntGroupsLockObj)
                    {
                        lock (this._csrEntitiesLockObj)
                        {

                            foreach (ViewThreshold threshold in this._viewThresholds.Values)
                            {
                                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose,
                                    10000, "View Threshold Id = " + threshold.ViewID.ToString());

                                foreach (int parentId in threshold.GetFirstGenerationList())
                                {
                                    StatMonitoredEntity parentStat = null;
                                    // A hunt group that appears in several views gets one entity,
                                    // with one set of statistics per view added below.
                                    if (!this._huntGroups.TryGetValue(parentId, out parentStat))
                                    {
                                        parentStat = new StatMonitoredEntity(parentId, true);
                                        _huntGroups.Add(parentId, parentStat);
                                        StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose, 10100, "Adding Parent Entity Id = " + parentId.ToString());
                                    }
                                    if (parentStat != null)
                                    {
                                        if (_huntGroups.ContainsKey(parentId))
                                        {
                                            // Keeps the highest lost-call threshold across views,
                                            // which becomes the pending deadline for calls
                                            // presented to this hunt group. For example, views
                                            // with 20 and 45 give 45.
                                            if (_huntGroups[parentId].LongestLostCallThreshold < threshold.LostCallThresholdSeconds)
                                            {
                                                _huntGroups[parentId].LongestLostCallThreshold = threshold.LostCallThresholdSeconds;

                                                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose,
                                                10110, "Setting highest LostCallTHreshold watermark for HG Id " + parentId.ToString() + "To Seconds = " + threshold.LostCallThresholdSeconds.ToString());
                                            }
                                        }

                                        AsaStatistic[] huntGroupViewStatsArray = parentStat.AddViewStat(threshold);
                                        foreach (AsaStatistic curr in huntGroupViewStatsArray)
                                        {
                                            // Hunt-group statistic changes reach
                                            // ASAStat_StatValueUpdatedEventSink, which keeps the
                                            // agent totals and raises snapshots.
                                            curr.StatValueUpdatedEvent += new EventHandler<AsaStatChangedEventArgs>(ASAStat_StatValueUpdatedEventSink);                                            
                                        }

                                        StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose,
                                                10120, "Hooked Sink for Stats on parent");

                                        // These are the agents under this hunt group in this view.
                                        // An agent under several hunt groups shares one entity,
                                        // which gets statistics added once per view and hunt group
                                        // pair.
                                        foreach (int childId in threshold.GetGenerationOne(parentId))
                                        {
                                            StatMonitoredEntity genOneStat = null;
                                            if (!this._csrEntities.TryGetValue(childId, out genOneStat))
                                            {
                                                genOneStat = new StatMonitoredEntity(childId, false);
                                                _csrEntities.Add(childId, genOneStat);
                                                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose, 10130, "Adding Generation One Id " + childId.ToString()
                                                    + " to Parent Id" + parentId.ToString());

                                            }

                                            AsaStatistic[] agentViewStatsArray = genOneStat.AddViewStat(threshold);
                                            foreach (AsaStatistic curr in agentViewStatsArray)
                                            {
                                                // Agent statistic changes go to the sink that the
                                                // hunt-group entity returns, and also to
                                                // stat_StatValueUpdatedEvent for overflow handling.
                                                curr.StatValueUpdatedEvent += parentStat.GetSubscribersSink();

                                                //Notify engine it might need to persit data because of some agent activity
                                                curr.StatValueUpdatedEvent += new EventHandler<AsaStatChangedEventArgs>(stat_StatValueUpdatedEvent);
                                            }

                                            StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose,
                                                10140, "Sinking Child Stat Notification Event");
                                        }
                                    }

                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the entities and handlers built so far in place. It is traced
                // but not rethrown.
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1006, ex.Message);
                _stillInitializing = false;
            }

            _stillInitializing = false;
        }

        /// <summary>
        /// Forwards overflow-agent events from agent statistics to the hunt group named by
        /// ViaSource. Answered and lost events with AnsweredByOverflowAgent set are passed on;
        /// other events are traced and ignored.
        /// </summary>
        void stat_StatValueUpdatedEvent(object sender, AsaStatChangedEventArgs e)
        {
            if ((e.AsaStatData.CallEvent == CallStatusEnum.CallAnswered) && e.AsaStatData.AnsweredByOverflowAgent)
            {
                // An overflow event naming an unknown hunt group is dropped.
                if (_huntGroups.ContainsKey(e.AsaStatData.ViaSource))
                {
                    StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5099, "ASAOverflow stat_StatValueUpdatedEvent CallAnswered Overflow agent " +
                        "CSR Enity " + e.EntityID + " ASA Data = " + e.AsaStatData.ToString());
                    
                    //If event has not been handled yet - Default for OverFlow events
                    if (e.HandledCount < 1)
                    {                        
                        // HandledCount marks the args as forwarded. If the same args object
                        // reaches this handler again through another subscription, it is not
                        // forwarded a second time.
                        e.HandledCount++;
                        _huntGroups[e.AsaStatData.ViaSource].OverflowChildStatValueUpdatedEvent(sender, e);
                    }
                }
            }
            else if (e.AsaStatData.CallEvent == CallStatusEnum.CallLostToHG)
            {
                // A lost event without AnsweredByOverflowAgent falls through here with no trace.
                if (e.AsaStatData.AnsweredByOverflowAgent)
                {
                    if ((e.HandledCount < 1) && _huntGroups.ContainsKey(e.AsaStatData.ViaSource))
                    {
                        e.HandledCount++;
                        StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose,
                        5099, "ASAOverflow stat_StatValueUpdatedEvent CallLostToHG Overflow agent " +
                        "CSR Enity " + e.EntityID + " ASA Data = " + e.AsaStatData.ToString());
                        _huntGroups[e.AsaStatData.ViaSource].OverflowChildStatValueUpdatedEvent(sender, e);
                    }
                }
            }
            else
            {
                StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5099,
                    "ASAOverflow stat_StatValueUpdatedEvent-Ignore CSR Enity " + e.EntityID + " ASA Data = " + e.AsaStatData.ToString());
            }
        }

        /// <summary>
        /// Public lookup that never creates the agent level. It returns null when the agent has no
        /// totals yet.
        /// </summary>
        public List<AsaStatistic> GetASAStatsForCSRByViewHuntGroup(int entityId, int parentId, int viewId)
        {
            return GetASAStatsForCSRByViewHuntGroup(entityId, parentId, viewId, false);
        }

        /// <summary>
        /// Finds or creates the three-statistic list for one agent, view and hunt group.
        /// </summary>
        private List<AsaStatistic> GetASAStatsForCSRByViewHuntGroup(int entityId, int parentId, int viewId, bool enableContainerCreation)
        {
            Dictionary<int, Dictionary<int, List<AsaStatistic>>> csrEntityStats = null;
            List<AsaStatistic> statListValue = null;

            try
            {
                //Only syncronize the investigation of the data.. not on reading/writing
                lock (this._csrViewHGStatsLockObj)
                {
                    if (!this._csrViewHGASAStats.TryGetValue(entityId, out csrEntityStats))
                    {
                        // The flag gates only the agent level. Once an agent has a container,
                        // missing view and hunt-group levels are created even when the flag is
                        // false.
                        if (!enableContainerCreation)
                        {
                            return statListValue;
                        }
                        
                        csrEntityStats = new Dictionary<int, Dictionary<int, List<AsaStatistic>>>();                        
                        this._csrViewHGASAStats.Add(entityId, csrEntityStats);                        
                    }

                    Dictionary<int, List<AsaStatistic>> viewHGAsaPair = null;                    
                    if (!csrEntityStats.TryGetValue(viewId, out viewHGAsaPair))
                    {
                        viewHGAsaPair = new Dictionary<int, List<AsaStatistic>>();
                        csrEntityStats.Add(viewId, viewHGAsaPair);
                    }
                    if (!viewHGAsaPair.TryGetValue(parentId, out statListValue))
                    {
                        // The order Both, Incoming, Internal is the index contract used by
                        // ASAStat_StatValueUpdatedEventSink.
                        statListValue = new List<AsaStatistic>();
                        AsaStatistic asa = new AsaStatistic();
                        asa.CallSource = CallSourceEnum.Both;
                        statListValue.Add(asa);
                        asa = new AsaStatistic();
                        asa.CallSource = CallSourceEnum.Incoming;
                        statListValue.Add(asa);
                        asa = new AsaStatistic();
                        asa.CallSource = CallSourceEnum.Internal;
                        statListValue.Add(asa);
                        viewHGAsaPair.Add(parentId, statListValue);
                    }
                }
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 2055, ex.Message);
            }

            // Null when the agent level was missing and creation was off, or when an exception
            // occurred.
            return statListValue;
        }

        /// <summary>
        /// Sink for hunt-group statistics. It adds the change to the agent's running totals, then
        /// publishes a snapshot built from the sender.
        /// </summary>
        private void ASAStat_StatValueUpdatedEventSink(object sender, AsaStatChangedEventArgs e)
        {
            //maintain the stats so that the ASAsnapshot can be called in the async thread pool
            //only for CSR Entity (Generation One) 
            try
            {
                //skip on aggregation if the ids match ie for HG (where stat id = parnet id)
                if (e.AsaStatData.EntityID != e.AsaStatData.ViaSource)
                {
                    // For example, EntityID 7 via hunt group 3 in view 12 with source Incoming
                    // accumulates into _csrViewHGASAStats[7][12][3] at index 1.
                    List<AsaStatistic> atomStat = GetASAStatsForCSRByViewHuntGroup(e.AsaStatData.EntityID, e.AsaStatData.ViaSource, e.AsaStatData.ViewID, true);
                    if (atomStat != null)
                    {
                        if (e.AsaStatData.CallSource == CallSourceEnum.Both)
                        {
                            atomStat[0].AccumulateData(e.AsaStatData);
                        }
                        else if (e.AsaStatData.CallSource == CallSourceEnum.Incoming)
                        {
                            atomStat[1].AccumulateData(e.AsaStatData);
                        }
                        else if (e.AsaStatData.CallSource == CallSourceEnum.Internal)
                        {
                            atomStat[2].AccumulateData(e.AsaStatData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1006, ex.Message);
            }


            //Notify pending subscribers for updated values, that need to be written
            try
            {
                // The snapshot has its own try, so it is still published when accumulation failed
                // or was skipped.
                AsaSnapShot snapShot = new AsaSnapShot();

                snapShot.ViewID = e.ViewID;
                snapShot.EntityID = e.EntityID;

                // A sender that doesn't implement IAsAStatisticInterface raises no snapshot.
                IAsAStatisticInterface asa = sender as IAsAStatisticInterface;
                if (asa != null)
                {
                    snapShot.AsaPercentValue = asa.GetASAPercentage();
                    snapShot.AsaValue = asa.GetASAT();
                    snapShot.GosValue = asa.GetGOS();
                    AsaStatSnapShotChangedEventArgs asaEvntArgs = new AsaStatSnapShotChangedEventArgs();
                    asaEvntArgs.AsaSnapShot = snapShot;
                    this.FireAsaSnapShotStatUpdateEvent(asaEvntArgs);
                }
            }
            catch (Exception ex)
            {
                StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1006, ex.Message);
            }
        }

        /// <summary>
        /// Calls each subscriber in turn on the calling thread, passing this engine as sender and
        /// the same args object to all of them.
        /// </summary>
        internal void FireAsaSnapShotStatUpdateEvent(AsaStatSnapShotChangedEventArgs statisticsEventArgs)
        {
            // Null means no subscriber, and nothing is called.
            if (this._statSnapShotChangedEvent != null)
            {
                Delegate[] eventListeners = null;
                try
                {
                    //make a copy of the invocation list in case of a 
                    //lock up within a subscriber
                    eventListeners = this._statSnapShotChangedEvent.GetInvocationList();
                }
                catch (System.MemberAccessException ex)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1007, ex.Message);
                }
                catch (System.NullReferenceException ex2)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1008, ex2.Message);
                }

                try
                {
                    //Notify outside callers of requested updates
                    if (eventListeners != null)
                    {
                        // The loop runs inside one try. An exception from a subscriber arrives
                        // wrapped in TargetInvocationException and ends delivery of this snapshot
                        // to the subscribers after it.
                        foreach (Delegate del in eventListeners)
                        {
                            object[] argList = new object[] { this, statisticsEventArgs };
                            del.DynamicInvoke(argList);
                        }
                    }
                    else
                    {
                        StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Verbose, 1009, "There are no ASASnapSHotEvent subscribers");
                    }
                }
                catch (System.MemberAccessException ex3)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1010, ex3.Message);
                }
                catch (System.Reflection.TargetException ex4)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1011, ex4.Message);
                }
                catch (System.Reflection.TargetInvocationException ex5)
                {
                    StatEngineTrace._statsEngineTrace.TraceEvent(TraceEventType.Error, 1012, ex5.Message);
                }
            }
        }

        #endregion

        #region Clear Data
        /// <summary>
        /// Clears the statistics of every hunt-group and agent entity. Holding the queue lock keeps
        /// AddCallEvent from queuing and GetNextEvent from dequeuing meanwhile. Events already
        /// queued, pending presented calls and the per-agent totals in _csrViewHGASAStats are left
        /// as they are.
        /// </summary>
        public void ClearStat()
        {
            lock (this._eventQueueListLockObj)
            {
                lock (this._huntGroupsLockObj)
                {
                    lock (this._csrEntitiesLockObj)
                    {
                        foreach (KeyValuePair<int, StatMonitoredEntity> hunt in _huntGroups)
                        {
                            hunt.Value.ClearStat();
                        }
                        foreach (KeyValuePair<int, StatMonitoredEntity> agent in _csrEntities)
                        {
                            agent.Value.ClearStat();
                        }
                    }
                }
            }
        }
        #endregion
    }

}
