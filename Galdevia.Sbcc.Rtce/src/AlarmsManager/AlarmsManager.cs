/*
 * Evaluates user-defined alarms against a stream of real-time stat notifications. Producers call
 * AddStatNotification, which enqueues the stat under one lock and signals a manual-reset event. A
 * single worker thread started by StartAlarmWorker drains the queue one item per pass and selects
 * the registered alarms whose stat reference and view match. It then hands that snapshot to a
 * thread-pool item that calls ValidateCondition on each alarm. Alarms live in a list guarded by a
 * second lock, and each alarm's condition-changed event feeds a raised-alarms counter, while adds
 * and removes are reported through PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using Galdevia.Sbcc.Rtce.AlarmsManager.Alarms;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RTHelpers.Utilities;

/*
 * AlarmsManager class creates a background thread to process all the alarms that the user has defined.
 * Every stat item comes in via AddStatNotification() and upon that call, the Thread is awakened to process the alarm.
 * */

namespace Galdevia.Sbcc.Rtce.AlarmsManager
{
    public class AlarmsManager : INotifyPropertyChanged
    {
        /*
         * Alarms Thread & event related members to process alarms.
         * */
        private Thread _alarmThread;
        /// <summary>
        /// One flag per AlarmsManager instance; the constructor and Start clear it and Stop sets
        /// it for this manager only.
        /// </summary>
        private bool _shutDownFlag;
        /// <summary>
        /// Guards both the feed queue and the Reset of _queueResetEvent, so a producer's enqueue
        /// and the worker's empty check cannot interleave.
        /// </summary>
        private object _feedQueueListLockObj;
        /// <summary>
        /// Guards _alarms; every search, add and remove takes it, and PropertyChanged handlers for
        /// add and remove run while it is held.
        /// </summary>
        private object _alarmsListLockObj;
        /// <summary>
        /// Manual-reset, so once set it stays signalled and the worker keeps looping until
        /// GetNextStatItem finds the queue empty and resets it; one Set can therefore drain many
        /// queued items.
        /// </summary>
        private ManualResetEvent _queueResetEvent;
        private Queue<RealTimeStatNotification> _alarmEventsFeed;

        /*
         * List of alarms that this maanger class maintains.
         * */
        private List<Alarm> _alarms;

        /*
         * Counters
         * */
        private long _numberOfAlarms;
        /// <summary>
        /// Approximate depth: incremented on each enqueue but overwritten with the real Count after
        /// each dequeue, so with 3 queued and one dequeued it reads 2.
        /// </summary>
        private long _numberOfStatsInQueue;
        /// <summary>
        /// Counts every non-null stat taken from the queue, whether or not any alarm matched it.
        /// </summary>
        private long _totalNumberOfStatsProcessed;
        /// <summary>
        /// Incremented once per condition-changed event from any registered alarm, regardless of
        /// the new state the event carries.
        /// </summary>
        private long _totalAlarmsRaised;

        public AlarmsManager()
        {
            _feedQueueListLockObj = new object();
            _alarmsListLockObj = new object();
            this._alarmEventsFeed = new Queue<RealTimeStatNotification>();
            this._alarms = new List<Alarm>();
            _shutDownFlag = false;
            // Starts unsignalled so the worker blocks in WaitOne until the first notification
            // arrives or StopAlarmWorker wakes it.
            _queueResetEvent = new ManualResetEvent(false);
            _numberOfAlarms = 0;
            _numberOfStatsInQueue = 0;
            _totalNumberOfStatsProcessed = 0;
            _totalAlarmsRaised = 0;
        }

        #region == Public Methods ==
        public long GetNumberOfAlarms()
        {
            // Interlocked.Read gives an untorn 64-bit read even in a 32-bit process, where a plain
            // long read could observe half of a concurrent update.
            return Interlocked.Read(ref this._numberOfAlarms);
        }

        public long GetTotalStatsProcessed()
        {
            return Interlocked.Read(ref this._totalNumberOfStatsProcessed);
        }

        public long GetNumberOfStatsInQueue()
        {
            return Interlocked.Read(ref this._numberOfStatsInQueue);
        }

        public long GetTotalNumberOfAlarmsRaised()
        {
            return Interlocked.Read(ref this._totalAlarmsRaised);
        }

        public void ResetCounters()
        {
            // Only the raised and processed totals are cleared; the alarm count and queue depth
            // describe live state and are left as they are.
            this._totalAlarmsRaised = 0;
            this._totalNumberOfStatsProcessed = 0;
        }

        public void AddAlarm(Alarm alarm)
        {
            lock (this._alarmsListLockObj)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55102, "Alarm manager AddAlarm to internal alarm collection alarmId = " + alarm.AlarmID + " Stat Ref Id = " + alarm.StatTypeRef + " ViewID = " + alarm.ViewId + " Target = " + alarm.HuntGroupId + " Agent = " + alarm.AgentId);
                // The handler is attached on every call and IDs are not checked for duplicates, so
                // adding the same alarm object twice stores two entries, subscribes twice and
                // counts each raise twice.
                alarm.AlarmConditionChangedEvent += new EventHandler<AlarmRaisedEventArgs>(this.alarm_AlarmConditionMet);
                this._alarms.Add(alarm);
                Interlocked.Increment(ref this._numberOfAlarms);

                // Notification to UI only when property changes on the alarm.
                PropertyChangedHandler(alarm, "Add");
            }
        }

        /// <summary>
        /// Runs on whatever thread raised the alarm's event, hence the Interlocked increment. A
        /// null sender is ignored; AlarmState is only logged, so every event from a registered
        /// alarm counts as a raise.
        /// </summary>
        void alarm_AlarmConditionMet(object sender, AlarmRaisedEventArgs e)
        {
            // Alarm condition raised - so increment counters.
            if (sender != null)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55105, "Alarm Raised Condition Met Alarm ID = " + e.AlarmID + " Alarm Condition = " +e.AlarmState);
                Interlocked.Increment(ref this._totalAlarmsRaised);
            }
        }

        public void RemoveAlarm(int alarmID)
        {
            lock (this._alarmsListLockObj)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55103, "Alarm manager RemoveAlarm from internal alarm collection alarmId = " + alarmID);
                // RemoveAll visits every entry, so all alarms carrying this ID are removed, each
                // unsubscribed, decremented and reported; an unknown ID changes nothing.
                this._alarms.RemoveAll(
                                        delegate(Alarm alarmToRemove)
                                        {
                                            if (alarmToRemove.AlarmID == alarmID)
                                            {
                                                // A newly built delegate still detaches the earlier
                                                // subscription, because delegates compare equal when
                                                // they share target and method.
                                                alarmToRemove.AlarmConditionChangedEvent -= new EventHandler<AlarmRaisedEventArgs>(this.alarm_AlarmConditionMet);
                                                Interlocked.Decrement(ref this._numberOfAlarms);

                                                // Notification to UI only when property changes on the alarm.
                                                PropertyChangedHandler(alarmToRemove, "Remove");
                                                return true;
                                            }
                                            return false;
                                        }                                    
                                    );

            }
        }

        /// <summary>
        /// Used by the alarmsManager User Control once it gets a reply from the RTDS for the new alarm levels out of range
        /// </summary>
        /// <param name="alarmID">alarm ID </param>
        /// <param name="cautionLevel">new adjusted caution parameter</param>
        /// <param name="criticalLevel">new adjusted critical parameter</param>
        public void RefreshAlarmLevels(int alarmID, float cautionLevel, float criticalLevel)
        {
            lock (this._alarmsListLockObj)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55106, "Alarm manager RefreshAlarmLevels alarmId = " + alarmID);
                // Find returns the first match only; when the ID is absent the call silently does
                // nothing and raises no notification.
                Alarm alarmToRefresh = this._alarms.Find(
                                                            delegate(Alarm tempAlarm)
                                                            {
                                                                if (tempAlarm.AlarmID == alarmID)
                                                                {
                                                                    return true;
                                                                }
                                                                return false;
                                                            }
                                                        );
                if (alarmToRefresh != null)
                {
                    // The levels are written onto the live alarm under the list lock only;
                    // validation on pool threads does not take that lock, so a check already
                    // running may use the levels from before or after this call.
                    alarmToRefresh.CautionValue = cautionLevel;
                    alarmToRefresh.CriticalValue = criticalLevel;
                }
            }
        }

        public Alarm GetAlarm(int alarmID)
        {
            Alarm alarmItem = null;
            lock (this._alarmsListLockObj)
            {
                Alarm alarmToRetrieve = this._alarms.Find(
                                                            delegate(Alarm tempAlarm) 
                                                            { 
                                                                if (tempAlarm.AlarmID == alarmID)
                                                                {
                                                                    return true;
                                                                }
                                                                return false; 
                                                            }
                                                        );
                // Unlike RefreshAlarmLevels, a missing ID is treated as an error here, and the
                // ArgumentException names the alarmID parameter.
                if (alarmToRetrieve == null)
                {
                    throw new ArgumentException("The alarm ID was not found", "alarmID");
                }
                alarmItem = alarmToRetrieve;
            }

            // The returned object is the same instance the manager evaluates, so changes made
            // through it affect later checks.
            return alarmItem;
        }

        public List<Alarm> GetAlarmsByStatID(long statID)
        {
            List<Alarm> alarmItem;
            lock (this._alarmsListLockObj)
            {
                // FindAll builds a new list, so callers can iterate it without the lock, although
                // its elements are the shared alarm instances; no match yields an empty list, not
                // null.
                alarmItem = this._alarms.FindAll(
                                                    delegate(Alarm alarm)
                                                    {
                                                        return (alarm.StatTypeRef == statID);
                                                    }
                                                );
            }
            return alarmItem;
        }

        public List<Alarm> GetStateTimeAlarms()
        {
            List<Alarm> alarmItem;
            lock (this._alarmsListLockObj)
            {
                alarmItem = this._alarms.FindAll(
                                                    delegate(Alarm alarm)
                                                    {
                                                        // Only the two elapsed-state-time behaviours
                                                        // qualify; every other behaviour is excluded.
                                                        return ((alarm.AlarmBehaviour == AlarmBehaviour.ElapsedAgentStateTime) || (alarm.AlarmBehaviour == AlarmBehaviour.ElapsedHuntGroupStateTime));
                                                    }
                                                );
            }
            return alarmItem;
        }

        public void AddStatNotification(RealTimeStatNotification alarmFeed)
        {
            // Always do an add first then check for alarms.
            lock (this._feedQueueListLockObj)
            {
                this._alarmEventsFeed.Enqueue(alarmFeed);
                Interlocked.Increment(ref this._numberOfStatsInQueue);
            }
            // Set follows the enqueue, so the item is already visible when the worker wakes. If
            // the worker emptied the queue and reset the event in between, this Set only causes
            // one extra pass that finds nothing and resets again.
            this._queueResetEvent.Set();
        }

        public void StartAlarmWorker()
        {
            // A second call while a thread reference exists does nothing, so a single worker
            // dequeues items in arrival order.
            if (this._alarmThread == null)
            {
                ThreadStart jobForAlarmThread = new ThreadStart(this.RunAlarm);
                // The thread is left as a foreground thread, so the process keeps running while
                // its loop is active until StopAlarmWorker ends it.
                this._alarmThread = new Thread(jobForAlarmThread);
                this._alarmThread.Name = "RTC Alarms Thread";
                this._alarmThread.Priority = ThreadPriority.Normal;
                _shutDownFlag = false;
                this._alarmThread.Start();
            }
        }

        public void StopAlarmWorker()
        {
            if (this._alarmThread != null)
            {
                if (this._alarmThread.IsAlive)
                {
                    // The flag must be set before the Set: a worker woken first could see the flag
                    // still false, empty the queue, reset the event and block again with nothing
                    // left to wake it.
                    _shutDownFlag = true;
                    this._queueResetEvent.Set();
                    // Waits at most 5 seconds; the worker sleeps 2 seconds after leaving its loop,
                    // so a normal stop takes at least about 2 seconds. The reference is cleared
                    // even if Join timed out.
                    this._alarmThread.Join(5000);
                    this._alarmThread = null;
                }
            }
        }

        #endregion
 
        #region == Monitor the Queue ==
        /*
        * Monitor the Feed Queue & process all the alarms.
        * */
       private void RunAlarm()
        {
            // Each pass handles at most one item; while the event stays signalled WaitOne returns
            // at once, so a backlog of N items takes N passes plus one that finds the queue empty
            // and resets the event.
            while (!_shutDownFlag)
            {
                _queueResetEvent.WaitOne();
                try
                {
                    // Exceptions from dequeueing or matching are logged, and the loop continues
                    // with the next pass instead of ending the thread.
                    ProcessAlarms(GetNextStatItem());
                }
                catch (Exception ex)
                {
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 55104, "RunAlarm faulted, ex: " + ex.Message);
                }
            }
            Thread.Sleep(2000);
        }

        private RealTimeStatNotification GetNextStatItem()
        {
            RealTimeStatNotification statItem = null;
            lock (this._feedQueueListLockObj)
            {
                // The empty check and the Reset share the producers' lock, so the event is reset
                // only when the queue really is empty at that moment.
                if (this._alarmEventsFeed.Count > 0)
                {
                    statItem = this._alarmEventsFeed.Dequeue();
                    // Resynchronises the gauge to the real Count rather than decrementing it.
                    _numberOfStatsInQueue = this._alarmEventsFeed.Count;
                }
                else
                {
                    this._queueResetEvent.Reset();
                }
            }

            return statItem;
        }

        private void ProcessAlarms(RealTimeStatNotification statItem)
        {
            // Null means GetNextStatItem found the queue empty, so nothing is counted or checked.
            if (statItem != null)
            {
                Interlocked.Increment(ref _totalNumberOfStatsProcessed);
                List<Alarm> alarmsListToProcess;
                lock (this._alarmsListLockObj)
                {
                    // The match is taken as a snapshot under the lock; validation later runs on
                    // that copy outside the lock.
                    alarmsListToProcess = _alarms.FindAll(
                                                            delegate(Alarm alarm)
                                                            {
                                                                bool result = false;

                                                                // For alarm behaviors other than Elapsed, no need to treat Grid, 3D, etc. as separate objects.
                                                                // Only check stat type ref ID and view IDs, and then look at which alarm behavior it is.
                                                                if (alarm.StatTypeRef == statItem.StatReferenceID && alarm.ViewId == statItem.ViewId)
                                                                {
                                                                    // Both branches yield true, so every alarm with a
                                                                    // matching stat reference and view is selected
                                                                    // whatever its behaviour.
                                                                    if (alarm.AlarmBehaviour == AlarmBehaviour.ElapsedAgentStateTime)
                                                                    {
                                                                        result = true;       // don't condition on agent ID now.
                                                                    }
                                                                    else
                                                                        result = true;
                                                                }
                                                                return result;
                                                            }
                                                        );
                }
                
                // When nothing matches no work item is queued, though the stat has already been
                // counted as processed.
                if (alarmsListToProcess.Count > 0)
                {
                    ThreadPoolParameterWrapper alarmJob = new ThreadPoolParameterWrapper(statItem, alarmsListToProcess);
                    WaitCallback process = delegate(object state)
                    {
                        BackGroundAlarmChecker((ThreadPoolParameterWrapper)state);
                    };
                    // Each stat gets its own pool work item, so checks for successive stats can
                    // run concurrently and complete out of order, and an alarm removed after the
                    // snapshot may still be validated once.
                    ThreadPool.QueueUserWorkItem(process, alarmJob);
                }
            }
        }

        /// <summary>
        /// WaitCallback accepts a single state object, so the stat and its matched alarm list are
        /// bundled to travel together to the pool thread.
        /// </summary>
        private class ThreadPoolParameterWrapper
        {
            private RealTimeStatNotification _statItem;
            private List<Alarm> _alarmsList;

            public RealTimeStatNotification StatItem
            {
                get
                {
                    return _statItem;
                }
                set
                {
                    _statItem = value;
                }
            }

            public List<Alarm> AlarmsList
            {
                get
                {
                    return _alarmsList;
                }
                set
                {
                    _alarmsList = value;
                }
            }

            public ThreadPoolParameterWrapper(RealTimeStatNotification statContext, List<Alarm> alarmsList)
            {
                this.StatItem = statContext;
                this.AlarmsList = alarmsList;
            }
        }

        /// <summary>
        /// Called via ThreadPool to process alarm condition. 
        /// </summary>
        /// <param name="job"></param>
        private static void BackGroundAlarmChecker(object job)
        {
            // The cast relies on ProcessAlarms being the only place that queues this method,
            // always with a wrapper as state.
            ThreadPoolParameterWrapper alarmJob = (ThreadPoolParameterWrapper)job;
            try
            {
                // An exception from one alarm is logged and skips the remaining alarms in this
                // job; jobs for other stats are unaffected.
                alarmJob.AlarmsList.ForEach(delegate(Alarm alarm) { alarm.ValidateCondition(alarmJob.StatItem); });
           }
            catch (Exception ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, 55106, "Alarm manager BackGroundAlarmChecker Exception = " + ex.Message);
            }
        }
        #endregion

        #region == Interface Handlers ==
        /// <summary>
        /// The sender is the alarm rather than the manager, and the name carries the action "Add"
        /// or "Remove" instead of a property name. It runs on the caller's thread while the alarms
        /// lock is held.
        /// </summary>
        private void PropertyChangedHandler(Alarm sender, String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Payload of each alarm's AlarmConditionChangedEvent; the manager itself reads only
        /// AlarmID and AlarmState, and only for tracing.
        /// </summary>
        public class AlarmRaisedEventArgs : EventArgs
        {
            private int _alarmID;
            private AlarmStatus _alarmState;
            private object _objTag;
            private string _description;
            private int _callID;

            #region == Properties ==
            /// <summary>
            /// used to refer back to the associated alarm
            /// </summary>
            public object ObjTag
            {
                get
                {
                    return this._objTag;
                }
                set
                {
                    this._objTag = value;
                }
            }

            public string Description
            {
                get
                {
                    return this._description;
                }
                set
                {
                    this._description = value;
                }
            }

            public int CallID
            {
                get
                {
                    return this._callID;
                }
                set
                {
                    this._callID = value;
                }
            }

            /// <summary>
            /// AlarmID refers to the in-memory alarm ID that has been issued by the AlarmManager
            /// </summary>
            public int AlarmID
            {
                get
                {
                    return this._alarmID;
                }
                set
                {
                    this._alarmID = value;
                }
            }

            /// <summary>
            /// Alarm state could only be Inactive, Caution or Critical
            /// </summary>
            public AlarmStatus AlarmState
            {
                get
                {
                    return this._alarmState;
                }
                set
                {
                    this._alarmState = value;
                }
            }
            #endregion

            /// <summary>
            /// Only ID and state are set here; ObjTag and Description stay null and CallID stays 0
            /// until assigned.
            /// </summary>
            public AlarmRaisedEventArgs(int alarmID, AlarmStatus alarmState)
            {
                this.AlarmID = alarmID;
                this.AlarmState = alarmState;
            }
        }

        #endregion

    }
}
