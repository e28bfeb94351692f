/*
 * Keeps a dictionary of time-in-state alarm subscriptions in step with the alarms manager and, on
 * each call to DoWork, queries the statistics cache for every subscription and feeds the result
 * back to the alarms manager. InitializeBridge must run first: the change handler ignores events
 * until the state-time alarm list is loaded, and DoWork does nothing while the cache is unset. An
 * "Add" change for an agent or hunt-group time-state alarm wraps a new TimeInState request in a
 * RealTimeAlarmRequestFeed keyed by alarm id, and a "Remove" change drops it. The handler and
 * DoWork share the dictionary by locking on it, and the per-type counts use Interlocked.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.Rtce.AlarmsManager;
using Galdevia.Sbcc.Rtce.AlarmsManager.Alarms;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    /// <summary>
    /// One bridge instance owns the subscription dictionary and the two counters. The alarms
    /// manager's PropertyChanged callback changes them, and DoWork reads them.
    /// </summary>
    public class StateTimeAlarmBridge
    {
        /// <summary>
        /// Values 5 and 11 are only matched in DoWork. Subscriptions built in the change handler
        /// take their statRef from the alarm's StatTypeRef, and only 6 and 12 fill in the agent or
        /// hunt-group fields there.
        /// </summary>
        private const int AgentStatRef = 5;                                                 // Statistic reference of agent states
        private const int AgentQueuedStatRef = 6;                                           // Statistic reference of agent time in state alarms
        private const int HuntGroupStatRef = 11;                                            // Statistic reference of hunt group states
        private const int HuntGroupQueuedStatRef = 12;                                      // Statistic reference of hunt group time in state alarms

        /// <summary>
        /// Stays null until InitializeBridge runs. DoWork checks it first, so calling DoWork before
        /// initialization is a no-op.
        /// </summary>
        private StatisticsCache _cache;                                                     // The statistics cache
        /// <summary>
        /// Prefix for the trace line written in InitializeBridge.
        /// </summary>
        private readonly string TraceDescription = "TimeInStateBridge";

        /// <summary>
        /// Created unsignalled, and nothing in this class sets it. So each WaitOne in DoWork lasts
        /// the full timeout and works as a short pause.
        /// </summary>
        private ManualResetEvent _timeInStateProcessingLoopWait;

        private AlarmsManager _alarmSubSystem;                                              // Alarms Manager Object
        /// <summary>
        /// Only read to check for null and to trace its count. A non-null list is what lets the
        /// change handler start acting on events.
        /// </summary>
        private List<Alarm> _timeStateBasedAlarmsList;                                      // List of all time based Alarms

        /// <summary>
        /// Changed from the alarms manager's PropertyChanged callback and read in DoWork. Changes
        /// and the copy taken by DoWork lock on the dictionary, and DoWork enumerates that copy.
        /// </summary>
        private Dictionary<int, RealTimeAlarmRequestFeed> _monitoredSubscriptions;          // List of Real Time subscription Requests - A request for every alarm from the alarm subsystem
                                                                                            // The key is the alarm ID from the alarm subsystem
        private long _subscriptionCountAgents;                                              // Agents monitored state subscription count
        /// <summary>
        /// Incremented on "Add" and decremented on "Remove" by stat reference. Alarms with any
        /// other StatTypeRef are added to the dictionary without changing either count.
        /// </summary>
        private long _subscriptionCountHuntGroups;                                          // Hung Group monitored state subscription count

        /// <summary>
        /// Interlocked.Read gives an untorn 64-bit read even on 32-bit platforms, where the handler
        /// thread may be writing at the same time.
        /// </summary>
        public long SubscriptionCountAgents // Property needed for Verbose outputs
        {
            get { return Interlocked.Read(ref _subscriptionCountAgents); }
        }
        public long SubscriptionCountHuntGroups // Property needed for Verbose outputs
        {
            get { return Interlocked.Read(ref _subscriptionCountHuntGroups); }
        }

        /// <summary>
        /// C'TOR
        /// </summary>
        public StateTimeAlarmBridge()
        {
            _subscriptionCountAgents = 0;
            _subscriptionCountHuntGroups = 0;
            // false means the event starts non-signalled. This is needed for the timed waits in
            // DoWork to pause rather than return at once.
            _timeInStateProcessingLoopWait = new ManualResetEvent(false);
            _cache = null;
            _alarmSubSystem = null;
            _timeStateBasedAlarmsList = null;
            // The capacity of 100 only presizes the dictionary. It grows beyond that as alarms are
            // added.
            _monitoredSubscriptions = new Dictionary<int, RealTimeAlarmRequestFeed>(100);
        }

        /// <summary>
        /// Initialize the bridge
        /// Subscribe for any changes in alarm subsystem
        /// </summary>
        /// <param name="cache">The Statistics Cache</param>
        /// <param name="alarmSubSystem">The Alarm Subsystem</param>
        public void InitializeBridge(ref StatisticsCache cache, ref AlarmsManager alarmSubSystem)
        {
            // The arguments are passed by ref, but only their current references are stored.
            // Reassigning the caller's variables later does not affect the bridge.
            _cache = cache;
            _alarmSubSystem = alarmSubSystem;

            // The handler is attached before the alarm list is fetched. Until the next line
            // assigns _timeStateBasedAlarmsList, the handler's null check makes it ignore any
            // event raised in between.
            _alarmSubSystem.PropertyChanged += new PropertyChangedEventHandler(alarmSubSystem_PropertyChanged);
            // The list is not turned into subscriptions here. The dictionary is only filled by
            // later "Add" changes.
            _timeStateBasedAlarmsList = _alarmSubSystem.GetStateTimeAlarms();
            RealtimeUtilities.TimeInStateTraceSource.TraceEvent(TraceEventType.Verbose,
                                                            (int)TimeInStateTraceEvents.TraceDebugMessage,
                                                            TraceDescription + " Initializing Bridge - Pre loaded Alarms Count = " + _timeStateBasedAlarmsList.Count);
        }
        
        /// <summary>
        /// Handles the PropertyChanged event of the alarmSubSystem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        void alarmSubSystem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Acts as the "initialized" flag. Events arriving before InitializeBridge has loaded
            // the list are dropped.
            if (_timeStateBasedAlarmsList != null)
            {
                // The sender is cast directly, so a sender that is not an Alarm throws
                // InvalidCastException inside the event raise.
                Alarm currentAlarm = (Alarm)sender;
                // Alarms with any other behaviour are ignored, whatever the property name.
                if (currentAlarm.AlarmBehaviour == AlarmBehaviour.Agent_Time_State ||
                    currentAlarm.AlarmBehaviour == AlarmBehaviour.HuntGroup_Time_State)
                {
                    // This is a time or time based alrm change was initiated
                    if (e.PropertyName == "Add")
                    {

                        // A repeated "Add" for the same AlarmID keeps the existing request and
                        // only writes the "already in" trace. The counters therefore stay at one
                        // per alarm id.
                        if (!_monitoredSubscriptions.ContainsKey(currentAlarm.AlarmID))
                        {
                            // Each subscription gets its own request object. DoWork and the feed
                            // read back results from this object.
                            TimeInState timeInStateRequest = new TimeInState(); // create a new request

                            // subjectState must exist before the type-specific branches below
                            // write to it.
                            timeInStateRequest.subjectState = new TimeInStateAlarm();

                            // Set the request with common parameters
                            timeInStateRequest.viewId = currentAlarm.ViewId;                            
                            // This value later picks the cache query in DoWork. For example,
                            // StatTypeRef 6 goes to the agent branch and 12 to the hunt-group
                            // branch.
                            timeInStateRequest.statRef = (int)currentAlarm.StatTypeRef;
                            timeInStateRequest.alarmId = currentAlarm.AlarmID;
                            
                            // Set the request with parameters from alarm
                            if (currentAlarm.StatTypeRef == AgentQueuedStatRef)
                            {
                                // An agent subscription also carries the hunt group id and the
                                // agent state that triggers the alarm.
                                timeInStateRequest.subjectType = StatGroup.Agent;
                                timeInStateRequest.subjectState.huntGroupID = currentAlarm.HuntGroupId;
                                timeInStateRequest.subjectState.agentID = currentAlarm.AgentId;
                                timeInStateRequest.subjectState.agentState = currentAlarm.AgentStateTrigger;
                                Interlocked.Increment(ref _subscriptionCountAgents);
                            }
                            else if (currentAlarm.StatTypeRef == HuntGroupQueuedStatRef)
                            {
                                // A hunt-group subscription sets agentID to 0 and carries the
                                // hunt-group state trigger instead of an agent state.
                                timeInStateRequest.subjectType = StatGroup.HuntGroup;
                                timeInStateRequest.subjectState.huntGroupID = currentAlarm.HuntGroupId;
                                timeInStateRequest.subjectState.agentID = 0;
                                timeInStateRequest.subjectState.huntGroupState = currentAlarm.HuntGroupStateTrigger;                              
                                Interlocked.Increment(ref _subscriptionCountHuntGroups);
                            }
                            // The feed's notification is built now from the request's current
                            // values. It is refreshed from the same request on each DoWork pass.
                            RealTimeAlarmRequestFeed realTimeRequestFeed = new RealTimeAlarmRequestFeed(ref timeInStateRequest);
                            // The write is locked so it cannot change the dictionary while DoWork
                            // copies its values.
                            lock (_monitoredSubscriptions) { _monitoredSubscriptions.Add(currentAlarm.AlarmID, realTimeRequestFeed); }

                            RealtimeUtilities.TimeInStateTraceSource.TraceEvent(TraceEventType.Verbose,
                                                                            (int)TimeInStateTraceEvents.TraceAlarmBridgeAdd,
                                                                            " TimeInStateBrdige - Adding Monitored Alarm to collection AlarmId = " +currentAlarm.AlarmID +
                                                                            " Agent = " + currentAlarm.AgentId +
                                                                            " HuntGroup = " + currentAlarm.HuntGroupId +
                                                                            " View Id = " + currentAlarm.ViewId +
                                                                            " CValue = " + currentAlarm.CautionValue +
                                                                            " CritValue = " + currentAlarm.CriticalValue +
                                                                            " StatRef = " + currentAlarm.StatTypeRef);
                        }
                        else
                        {
                            // Duplicate adds are only traced, with the same details as a new add.
                            RealtimeUtilities.TimeInStateTraceSource.TraceEvent(TraceEventType.Verbose,
                                                                            (int)TimeInStateTraceEvents.TraceAlarmBridgeAdd,
                                                                            " TimeInStateBrdige - Alarm already in monitored Alarm to collection AlarmId = " + currentAlarm.AlarmID +
                                                                            " Agent = " + currentAlarm.AgentId +
                                                                            " HuntGroup = " + currentAlarm.HuntGroupId +
                                                                            " View Id = " + currentAlarm.ViewId +
                                                                            " CValue = " + currentAlarm.CautionValue +
                                                                            " CritValue = " + currentAlarm.CriticalValue +
                                                                            " StatRef = " + currentAlarm.StatTypeRef);
                        }
                    }
                    else if (e.PropertyName == "Remove")
                    {
                        //If this is a request to remove generally we would expect the change to be sent from the RTCE
                        // However RTCE might not be enabled and we still want to remove the alarm from monitoring - therefor we do it here
                        if (_monitoredSubscriptions.ContainsKey(currentAlarm.AlarmID))
                        {
                            // The count matching the alarm's StatTypeRef is decremented. A
                            // "Remove" for an id not in the dictionary changes nothing.
                            if (currentAlarm.StatTypeRef == AgentQueuedStatRef)
                            {
                                Interlocked.Decrement(ref _subscriptionCountAgents);
                            }
                            else if (currentAlarm.StatTypeRef == HuntGroupQueuedStatRef)
                            {
                                Interlocked.Decrement(ref _subscriptionCountHuntGroups);
                            }
                            // If DoWork is looping over its copy, the removed request may still be
                            // processed once in that pass.
                            lock (_monitoredSubscriptions) { _monitoredSubscriptions.Remove(currentAlarm.AlarmID); }
                            RealtimeUtilities.TimeInStateTraceSource.TraceEvent(TraceEventType.Verbose,
                                                                            (int)TimeInStateTraceEvents.TraceAlarmBridgeRemove,
                                                                            " TimeInStateBrdige - Remove Monitored Alarm from collection AlarmId = " +currentAlarm.AlarmID +
                                                                            " Agent = " + currentAlarm.AgentId +
                                                                            " HuntGroup = " + currentAlarm.HuntGroupId +
                                                                            " View Id = " + currentAlarm.ViewId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performs the statistics query and Feeding from the Cache
        /// </summary>
        public void DoWork()
        {
            // DoWork does nothing until InitializeBridge has set the cache.
            if (_cache != null)   // Sanity Check for the system init
            {
                try
                {
                    //Process All Currently Monitored Alarms
                    if (_monitoredSubscriptions != null && _monitoredSubscriptions.Count > 0)
                    {
                        RealtimeUtilities.VerboseTimers.TraceEvent(TraceEventType.Verbose,
                                                             (int)TimeInStateTraceEvents.TraceTimeInStateAlarmsProcess,
                                                             "StateTimeAlarmBridge - DoWork Monitored Alarms Count = " + (_monitoredSubscriptions.Count));

                        // Counts requests in this pass for throttling. Every 100th request
                        // triggers a 50 ms pause.
                        int processAlarmCount = 0;  // Count part of the Alarms - will generate a delay in order to prevent system block

                        RealTimeAlarmRequestFeed[] requests;
                        // The values are copied to an array under the lock, so the loop below can
                        // run while the handler adds or removes entries.
                        lock (_monitoredSubscriptions)
                        {
                            requests = _monitoredSubscriptions.Values.ToArray();
                        }

                        foreach (RealTimeAlarmRequestFeed request in requests)
                        {
                            processAlarmCount++;
                            // For example, 250 requests pause after the 100th and the 200th,
                            // adding about 100 ms to the pass.
                            if (processAlarmCount % 100 == 0)
                            {
                                // The event is never signalled, so this always waits out the 50 ms
                                // timeout. exitContext true only matters inside a synchronization
                                // context.
                                _timeInStateProcessingLoopWait.WaitOne(50, true);
                            }

                            // Agent requests use either stat reference 5 or 6. A statRef matching
                            // neither the agent pair nor the hunt-group pair skips both cache
                            // queries but is still fed below.
                            if (request.TimeInStateRequest().statRef == AgentStatRef ||
                                request.TimeInStateRequest().statRef == AgentQueuedStatRef)
                            {
                                // The request object itself is passed to the cache. The trace that
                                // follows reads numberOfSeconds and agentState from that same
                                // object.
                                _cache.GetAgentTimeInCurrentState(request.TimeInStateRequest());
                                RealtimeUtilities.VerboseTimers.TraceEvent(TraceEventType.Verbose,
                                                                           (int)TimeInStateTraceEvents.TraceTimeInStateAlarmsProcess,
                                                                           "StateTimeAlarmBridge Alarm TimeInState Agent ID = " + request.TimeInStateRequest().subjectState.agentID +
                                                                           " Agent State = " + request.TimeInStateRequest().subjectState.agentState +
                                                                           " Time in state = " + request.TimeInStateRequest().numberOfSeconds);
                            }
                            else if (request.TimeInStateRequest().statRef == HuntGroupStatRef ||
                                request.TimeInStateRequest().statRef == HuntGroupQueuedStatRef)
                            {
                                // Hunt-group requests are queried the same way. This trace goes to
                                // the alarms trace source rather than the timers source.
                                _cache.GetHuntGroupTimeInCurrentState(request.TimeInStateRequest());
                                RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose,
                                                                           (int)AlarmTraceEvents.TraceTimeInStateAlarmsProcess,
                                                                           "StateTimeAlarmBridge Alarm TimeInState HG Id = " + request.TimeInStateRequest().subjectState.huntGroupID +
                                                                           " HG State = " + request.TimeInStateRequest().subjectState.huntGroupState +
                                                                           " Time in state = " + request.TimeInStateRequest().numberOfSeconds);

                            }

                            // If the alarms manager is null, the cache is still queried but
                            // nothing is fed.
                            if (_alarmSubSystem != null)  // Check if Alarm SubSystem is running 
                            {
                                // Update the result on the alarm feed
                                request.UpdateFeedResult();
                                // The same notification object per subscription is updated and
                                // passed to AddStatNotification on every pass. It is not a fresh
                                // copy each time.
                                RealtimeUtilities.VerboseTimers.TraceEvent(TraceEventType.Verbose,
                                                                           (int)TimeInStateTraceEvents.TraceTimeInStateAlarmsProcess,
                                                                           "StateTimeAlarmBridge Feeding Alarm System StatNotification Agent ID = " + request.TimeInStateRequest().subjectState.agentID +
                                                                           " Agent State = " + request.TimeInStateRequest().subjectState.agentState +
                                                                           " Time in state = " + request.TimeInStateRequest().numberOfSeconds);
                                
                                // Feed it to the alarm subsystem
                                _alarmSubSystem.AddStatNotification(request.AlarmStatNotificationFeed);
                            }
                        }
                    }
                }
                catch (InvalidOperationException rteInvalidOperation)
                {
                    // An exception from any request ends the rest of this pass. The remaining
                    // requests wait for the next DoWork call.
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Error, (int)AlarmTraceEvents.TraceTimeStateAlarmsProcessException, "Alarm DoEvents Exception  = " + rteInvalidOperation.Message);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged as Critical and also ends the pass, so the
                    // caller never sees it.
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Critical, (int)AlarmTraceEvents.TraceAlarmCacheAddStatGeneralException, "Alarm DoEvents General Exception  = " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Real Time Request Feed Class - Internal Class
        /// </summary>
        private class RealTimeAlarmRequestFeed
        {
            /// <summary>
            /// Shared with the cache, which DoWork asks to fill in the time-in-state values.
            /// </summary>
            private TimeInState _timeInState;                       // Request processed by the statistics cache
            /// <summary>
            /// Built once in the constructor and updated in place by UpdateFeedResult.
            /// </summary>
            private RealTimeStatNotification _alarmFeed;            // Resuls to be feed to the Alarm Subsystem

            /// <summary>
            /// This is a method, not a property. It returns the same request object on each call.
            /// </summary>
            public TimeInState TimeInStateRequest()                 // Property for accessing current request by Cache
            {
                return _timeInState;
            }

            public RealTimeStatNotification AlarmStatNotificationFeed  // Property for accessing the result to be fed to Alarm Subsystem
            {
                get { return _alarmFeed; }
            }

            /// <summary>
            /// The ref parameter only passes the reference in. The feed keeps that same object, so
            /// later cache updates to it show up in UpdateFeedResult.
            /// </summary>
            internal RealTimeAlarmRequestFeed(ref TimeInState timeInState)
            {
                _timeInState = timeInState;

                // Prepare the result feed - this will be updated when timein state is done
                _alarmFeed = new RealTimeStatNotification((long)timeInState.statRef, timeInState.alarmId, (float)_timeInState.numberOfSeconds);
                // The constructor copies the agent id, agent state, hunt group id and description.
                // huntGroupState is only set once UpdateFeedResult runs.
                _alarmFeed.TimeInState = new TimeInStateAlarm();
                _alarmFeed.TimeInState.agentID = _timeInState.subjectState.agentID;
                _alarmFeed.TimeInState.agentState = _timeInState.subjectState.agentState;
                _alarmFeed.TimeInState.huntGroupID = _timeInState.subjectState.huntGroupID;
                _alarmFeed.ViewId = _timeInState.viewId;
                _alarmFeed.TimeInState.description = _timeInState.subjectState.description;
            }
            /// <summary>
            /// Copies the latest seconds, states and description from the request into the
            /// notification. It is called just before each feed to the alarms manager.
            /// </summary>
            public void UpdateFeedResult()
            {
                // Both fields are set in the constructor, so the guard only matters if they are
                // later cleared.
                if (_alarmFeed != null && _timeInState != null)
                {
                    // numberOfSeconds is cast to float for the notification's current value. For
                    // example, 90 seconds in state becomes 90.0.
                    _alarmFeed.CurrentStatValue = (float)_timeInState.numberOfSeconds;
                    _alarmFeed.TimeInState.agentState = _timeInState.subjectState.agentState;
                    _alarmFeed.TimeInState.huntGroupState = _timeInState.subjectState.huntGroupState;
                    _alarmFeed.TimeInState.description = _timeInState.subjectState.description;
                }
            }
        }

    }
}
