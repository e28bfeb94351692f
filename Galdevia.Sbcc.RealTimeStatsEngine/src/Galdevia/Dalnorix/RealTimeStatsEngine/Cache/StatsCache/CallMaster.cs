/*
 * Tracks one call in the real-time stats cache: it gathers the CallList legs that arrive for the
 * call, hands them out for database persistence in a fixed order, and decides when the object may
 * be purged. AddCallRecord takes the first leg flagged IsNewCall to fix the call's identity, then
 * appends later legs after pruning their partial call ends and noting any destroy date, which sets
 * a purge target some minutes ahead. GetCallRecordsReadyForPersistence first releases only the
 * first leg; once SetCallDataBaseId has supplied a positive id, it returns every leg not yet
 * completed-persisted. ReadyToPurge then checks the destroy time, purge target and persisted state
 * of the legs, with a configurable hours-based fallback. Nested helpers measure agent ring time
 * and record hunt-group overflow hops, and changes to the leg list, and loops over it, run under
 * _callRecordsLockObj.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System.Diagnostics;
using Galdevia.Sbcc.RTHelpers.Utilities;
using System.Threading;
using System.Configuration;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    /// <summary>
    /// Per-call aggregate holding the call's legs, identity values (CLI, dialled number, switch),
    /// timing anchors, overflow state, ring times and purge state; its timestamps use
    /// DateTime.MinValue to mean "not yet known".
    /// </summary>
    public class CallMaster
    {
        /// <summary>
        /// Keeps one AgentRingTime per agent id, so the seconds an agent's phone rang can be worked
        /// out as connect time minus the alerting time recorded for the same call end.
        /// </summary>
        public class AgentRingTimeCollection
        {
            /// <summary>
            /// Keyed by agent id; each agent holds only its latest call end, so a new call end
            /// replaces the earlier entry rather than adding a second one.
            /// </summary>
            private Dictionary<int, AgentRingTime> _agentRingTime;



            public AgentRingTimeCollection()
            {

                _agentRingTime = new Dictionary<int, AgentRingTime>();
            }

            /// <summary>
            /// Starts the ring clock for an agent. A repeated alert carrying the same call-end Guid
            /// keeps the original start time, while a different Guid replaces the entry; callId
            /// only feeds the trace text.
            /// </summary>
            public void AgentAlerting(int agentId, Guid callEnd, DateTime alertingStart, int callId)
            {
                if (_agentRingTime.ContainsKey(agentId))
                {
                    // Example: an alert at 10:00:00 for call end A followed by another at 10:00:05
                    // for A keeps 10:00:00; a later alert at 10:01:00 for call end B resets the
                    // start to 10:01:00.
                    if (_agentRingTime[agentId].CallEndGuid != callEnd)
                    {
                        // different call!
                        _agentRingTime[agentId] = new AgentRingTime(agentId, alertingStart, callEnd);
                        RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80100, "AgentAlerting New Call End AgentID = " + agentId.ToString() + " CallID = " + callId.ToString() + " Alerting Time Start = " + alertingStart.ToLongTimeString());

                    }
                    // else we don't care about double alerts
                }
                else
                {
                    _agentRingTime.Add(agentId, new AgentRingTime(agentId, alertingStart, callEnd));
                    RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80101, "AgentAlerting Adding Agent and AgentRingTime AgentID = " + agentId.ToString() + " CallID = " + callId.ToString() + " Alerting Time Start = " + alertingStart.ToLongTimeString());

                }
            }

            /// <summary>
            /// Returns the whole seconds the agent rang, or 0 when no alerting entry exists for the
            /// agent. The entry is not removed here, so a second connect for the same call end is
            /// measured from the same alerting start.
            /// </summary>
            public int AgentConnected(int agentId, Guid callEnd, DateTime connectedStart, int callId)
            {
                int noSeconds = 0;
                if (_agentRingTime.ContainsKey(agentId))
                {
                    noSeconds = _agentRingTime[agentId].AgentConnectedTime(agentId, connectedStart, callEnd, callId);
                    RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80102, "AgentConnected Agent Exists in _agentRingTime AgentId = " + agentId.ToString() + " CallID = " + callId.ToString() + " Connected Time Start = " + connectedStart.ToLongTimeString() + " No Seconds Alerting = " + noSeconds);
                    
                }
                else
                {
                    RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80103, "AgentConnected Agent Not Found in  _agentRingTime AgentId = " + agentId.ToString() + " CallID = " + callId.ToString() + " Connected Time Start = " + connectedStart.ToLongTimeString());
                    

                    // agent time not kept
                    // possibly because of out of order packets
                }
                return noSeconds;
            }

            /// <summary>
            /// Alerting and connect times for one agent on one call end; the parameterless
            /// constructor is private, so each instance is built with an agent id, an alerting
            /// start and a call-end Guid.
            /// </summary>
            internal class AgentRingTime
            {
                private DateTime _callAlertingStartTime;
                private DateTime _callConnectedStartTime;
                private DateTime _callEndTime;
                private Guid _callEnd;
                private int _agentId;

                private AgentRingTime()
                {

                }

                public Guid CallEndGuid
                {
                    get
                    {
                        return _callEnd;
                    }
                    set
                    {
                        _callEnd = value;
                    }
                }

                public DateTime CallConnectedTime
                {
                    get
                    {
                        return _callConnectedStartTime;
                    }
                    set
                    {
                        _callConnectedStartTime = value;
                    }
                }

                /// <summary>
                /// The connect time starts as MinValue and is filled in by AgentConnectedTime.
                /// </summary>
                public AgentRingTime(int agentId, DateTime startTime, Guid callEnd)
                {
                    _agentId = agentId;
                    _callAlertingStartTime = startTime;
                    _callConnectedStartTime = DateTime.MinValue;
                    _callEndTime = DateTime.MinValue;
                    _callEnd = callEnd;
                }

                /// <summary>
                /// Stores the connect time even when the Guid does not match, then returns 0 unless
                /// the call end matches and an alerting start exists. Math.Round on a double rounds
                /// halves to the even number, so 7.5 s gives 8 and 6.5 s gives 6; a connect earlier
                /// than the alert gives a negative count.
                /// </summary>
                public int AgentConnectedTime(int agentId, DateTime startTime,Guid callEnd, int callId)
                {
                    int noSeconds = 0;
                    _callConnectedStartTime = startTime;
                    
                    if (_callEnd == callEnd)
                    {
                        // The alerting start is MinValue only when the constructor was given
                        // MinValue, since no other code here changes it.
                        if (_callAlertingStartTime != DateTime.MinValue)
                        {
                            TimeSpan noTime = _callConnectedStartTime.Subtract(_callAlertingStartTime);
                            // Example: alerting at 10:00:00.000 and connect at 10:00:07.600 give
                            // 7.6 seconds, which rounds to 8.
                            noSeconds = (int)(Math.Round(noTime.TotalSeconds));
                            RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80107, "AgentConnectedTime Agent" + agentId.ToString() + " CallID = " + callId.ToString() + " Alerting Start = " + _callAlertingStartTime.ToLongTimeString() + " Connected Time Start = " + startTime.ToLongTimeString() + " No Seconds Alerting = " + noSeconds);
                        }
                        else
                        {
                            RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80107, "AgentConnectedTime  CallAlertingTime not set  Agent" + agentId.ToString() + " CallID = " + callId.ToString() + " Connected Time Start = " + startTime.ToLongTimeString() );
                        }
                    }
                    else
                    {
                        RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80106, "AgentConnectedTime  CallEndUID mismatch Agent" + agentId.ToString() + " CallID = " + callId.ToString() + " Connected Time Start = " + startTime.ToLongTimeString());
                    
                    }
                    return noSeconds;
                }
            }
        }

        /// <summary>
        /// One overflow episode: the host hunt group, the target the call first overflowed to, the
        /// start time, and the distinct destinations later passed to AddDestination.
        /// </summary>
        public class OverflowedCallWaiting
        {
            private readonly int _overflowedHost;
            /// <summary>
            /// Set only by the constructor; AddDestination does not change it, so it always holds
            /// the first target of the episode.
            /// </summary>
            private int _currentOverflowedTarget;
            private DateTime _endOverflowDateTime;
            private DateTime _startOverflowDateTime;
            /// <summary>
            /// Starts empty; the constructor does not put the first target in it, so only
            /// destinations added later count.
            /// </summary>
            private readonly List<int> _overflowHistory;

            public OverflowedCallWaiting(int overFlowParent, int overflowedTo, DateTime startOverflowTime)
            {
                _overflowedHost = overFlowParent;
                _currentOverflowedTarget = overflowedTo;
                _startOverflowDateTime = startOverflowTime;
                _overflowHistory = new List<int>(4);
            }

            public int OverflowedHost
            {
                get { return _overflowedHost; }
            }

            public int CurrentOverflowedTarget
            {
                get { return _currentOverflowedTarget; }
            }

            public DateTime EndOverflowDateTime
            {
                get { return _endOverflowDateTime; }
                set { _endOverflowDateTime = value; }
            }

            /// <summary>
            /// The number of distinct destinations given to AddDestination, which excludes the
            /// first target unless it was added again.
            /// </summary>
            public int UniqueuHops
            {
                get { return _overflowHistory.Count;}
            }
            /// <summary>
            /// The Contains check keeps the history free of duplicates, so UniqueuHops counts each
            /// destination once.
            /// </summary>
            public void AddDestination(int overflowDestination)
            {
                if (!_overflowHistory.Contains(overflowDestination))
                {
                    _overflowHistory.Add(overflowDestination);
                }
            }
        }

        #region flow data members

        /// <summary>
        /// Ring-time state for all agents alerted on this call; it is read only through
        /// SetAgentAlertingStatus and GetAgentAlertingStatus.
        /// </summary>
        private readonly AgentRingTimeCollection _ringTimeCollection;


        /// <summary>
        /// Legs in arrival order; index 0 is the earliest accepted leg, which GetFirstLegCallRecord
        /// may promote to first leg.
        /// </summary>
        private readonly List<CallList> _callRecords;
        /// <summary>
        /// Distinct hunt-group ids taken from the IsHGCall call ends of every accepted leg; the
        /// property hands out the live list, not a copy.
        /// </summary>
        private readonly List<int> _huntGroupHistory;
        /// <summary>
        /// Taken by every method that changes or loops over _callRecords, and also when the
        /// identity fields are set from the first leg.
        /// </summary>
        private readonly object _callRecordsLockObj;
        private readonly object _callDatabaseIdLockObj;
        private readonly ManualResetEvent _completedItemsWaitEvent;

        private string _callCLI;
        private string _numberDialled;
        private int _switchId;
        private DateTime _callCreatedTime;
        private DateTime _callQueueTime;

        /// <summary>
        /// Starts at -1; any value of 0 or less means no database id has been assigned yet.
        /// </summary>
        private long _callDatabaseId;
        private CallTypeEnum _callType;

        public List<int> CallHuntGroupHistory
        {
            get
            {
                return _huntGroupHistory;
            }
        }

        private DateTime _callDestroyedTime;
        private DateTime _callTransferTime;
        private CallSourceEnum _callSource;
        private Guid _callGuid;
        private Guid _callLostNotified;
        private Guid _callRefusedNotified;
        /// <summary>
        /// Result cached by ReadyToPurge; AssertPurgeState can set it back to false, so it is not
        /// latched.
        /// </summary>
        private bool _canBePurged;

        /// <summary>
        /// Counts accepted legs, the identity leg included; it is used to spot partial legs and to
        /// allow first-leg promotion.
        /// </summary>
        private int _countCallRecordsAdded;

        // HD#R1#4, 24/11/09, Add CreatedTime for CallMaster logging purpose
        private DateTime _createdTime;


        /// <summary>
        /// Incremented on every GetFirstLegCallRecord call; after more than three calls, with more
        /// than one leg added, the leg at index 0 is forced to be the first leg.
        /// </summary>
        private int _firstLegIterationRequestCount;
        /// <summary>
        /// Set once the first leg has been handed out for persistence; it switches
        /// GetCallRecordsReadyForPersistence to returning the other legs.
        /// </summary>
        private bool _firstLegPersisted;
        /// <summary>
        /// Time the last leg was accepted; the max-hours purge fallback measures from this value,
        /// not from the destroy time.
        /// </summary>
        private DateTime _lastAddtionTime;
        /// <summary>
        /// Non-null while an overflow episode is open; ClearCurrentOverflowedStatus moves it into
        /// _overflowStatusHistory.
        /// </summary>
        private OverflowedCallWaiting _overflowStatus;
        /// <summary>
        /// Created on the first ClearCurrentOverflowedStatus, so it stays null for calls that never
        /// overflowed.
        /// </summary>
        private List<OverflowedCallWaiting> _overflowStatusHistory;
        /// <summary>
        /// Minutes added to the current time when a destroyed leg arrives, to give the purge
        /// target; it defaults to 2 and can be changed through PurgeTimeToLive.
        /// </summary>
        private double _purgeMinutes;
        private DateTime _purgeTargetTime;
        /// <summary>
        /// When true, ReadyToPurge returns true without running the purge checks.
        /// </summary>
        private bool _selectedForPurge;
        private int _callId;

        // Agent Initiated Transfer/Conference
        private List<int> _agentInitiatedList;

        /// <summary>
        /// Shared by all instances: the hours after the last leg was added at which a call with
        /// unpersisted legs is purged anyway.
        /// </summary>
        private static double _purgeMaxHours;

        public int CallId
        {
            get
            {
                return _callId;
            }
        }

        public List<int> AgentInitiatedList
        {
            get
            {
                return _agentInitiatedList;
            }
        }
        #endregion Data members

        #region constructor
        static CallMaster()
        {
            _purgeMaxHours = 2;
            try
            {
                string hourstring = ConfigurationManager.AppSettings["CallMasterPurgeMaxHours"];
                if (!string.IsNullOrEmpty(hourstring))
                {
                    _purgeMaxHours = Convert.ToDouble(hourstring);
                }
            }
            catch (Exception exHour)
            {
                RealtimeUtilities.CacheTraceSource.TraceInformation("Error while reading purge max hours: " + exHour.Message);
            }
        }

        /// <summary>
        /// Each timestamp starts at MinValue as the "unset" marker and the database id at -1;
        /// CallGuid stays Guid.Empty until the first IsNewCall leg is accepted.
        /// </summary>
        public CallMaster()
        {

            // Created in the unsignalled state.
            _completedItemsWaitEvent = new ManualResetEvent(false);
            _callRecords = new List<CallList>(10);
            _ringTimeCollection = new AgentRingTimeCollection();
            _callRecordsLockObj = new object();
            _callDatabaseIdLockObj = new object();
            _countCallRecordsAdded = 0;
            _callDatabaseId = -1;
            _firstLegPersisted = false;
            _firstLegIterationRequestCount = 0;
            _createdTime = DateTime.Now; // HD#R1#4, Add CreatedTime for CallMaster logging purpose
            _canBePurged = false;
            _selectedForPurge = false;
            _callCreatedTime = DateTime.MinValue;
            _callQueueTime = DateTime.MinValue;
            _callDestroyedTime = DateTime.MinValue;
            _purgeTargetTime = DateTime.MinValue;
            _callTransferTime = DateTime.MinValue;
            _callLostNotified = Guid.Empty;
            _purgeMinutes = 2;
            _callType = CallTypeEnum.Unknwon;
            _callSource = CallSourceEnum.Unknwon;
            _callCLI = "";
            _numberDialled = "";
            _callId = 0;
            _switchId = 0;
            _huntGroupHistory = new List<int>();
            _agentInitiatedList = new List<int>();
            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 10001, "CallMaster Created");
        }

        #endregion constructor

        #region Properties

        public Guid CallGuid
        {
            get
            {
                return _callGuid;
            }
            set
            {
                _callGuid = value;
            }
        }

        /// <summary>
        /// Assigns without taking _callDatabaseIdLockObj and without stamping the legs;
        /// SetCallDataBaseId is the path that also gives legs their id.
        /// </summary>
        public long CallDatabaseId
        {
            get
            {
                return _callDatabaseId;
            }
            set
            {
                _callDatabaseId = value;
            }
        }


        /// <summary>
        /// Read only when a destroyed leg arrives, so changing it later does not move a purge
        /// target that is already set.
        /// </summary>
        public double PurgeTimeToLive
        {
            get
            {
                return _purgeMinutes;
            }
            set
            {
                _purgeMinutes = value;
            }
        }

        public bool SelectedForPurge
        {
            get
            {
                return _selectedForPurge;
            }
            set
            {
                _selectedForPurge = value;
            }
        }

        /// <summary>
        /// A getter with side effects: unless the call was selected for purge, it reruns
        /// AssertPurgeState, which returns without changes when its preconditions fail, so the
        /// previous cached answer comes back; once selected, it always returns true.
        /// </summary>
        public bool ReadyToPurge
        {
            get
            {
                if (!_selectedForPurge)
                {
                    AssertPurgeState();
                }
                else
                {
                    _canBePurged = true;
                }
                return _canBePurged;

            }
        }

        public Guid CallLostNotified
        {
            get
            {
                return _callLostNotified;
            }
            set
            {
                _callLostNotified = value;
            }
        }

        public Guid CallRefusedNotified
        {
            get
            {
                return _callRefusedNotified;
            }
            set
            {
                _callRefusedNotified = value;
            }
        }

        /// <summary>
        /// True between SetOverflowedStatus and ClearCurrentOverflowedStatus.
        /// </summary>
        public bool HasOverflowed
        {
            get
            {
                if (_overflowStatus != null)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion Properties

        #region methods

        /// <summary>
        /// Traves backwards down the overflow history to find the host
        /// </summary>
        /// <param name="TransferedFromHGId"></param>
        /// <returns></returns>
        public int GetOverflowHostFromHistory(int TransferedFromHGId)
        {
            // Loops over the closed episodes from oldest to newest and returns the host of the
            // first one whose first target matches; later destinations and any open episode are
            // not searched, and -1 means no match or no history.
            if (_overflowStatusHistory != null)
            {
                foreach (OverflowedCallWaiting status in _overflowStatusHistory)
                {
                    if (TransferedFromHGId == status.CurrentOverflowedTarget)
                    {
                        return status.OverflowedHost;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The first call opens an episode with the host, target and start time; calls made while
        /// it is open only record the destination, and their host and time arguments are ignored.
        /// </summary>
        public void SetOverflowedStatus(int hostHuntGroupId, int overflowedDestination, DateTime startOverflowTime)
        {
            if (_overflowStatus != null)
            {
                _overflowStatus.AddDestination(overflowedDestination);
            }
            else
            {
                _overflowStatus = new OverflowedCallWaiting(hostHuntGroupId, overflowedDestination, startOverflowTime);
            }
        }

        /// <summary>
        /// Returns 0 when no episode is open, which differs from the -1 that
        /// GetOverflowHostFromHistory uses for "not found".
        /// </summary>
        public int GetOverFlowedParent()
        {
            int retVal = 0;
            if (_overflowStatus != null)
            {
                retVal = _overflowStatus.OverflowedHost;
            }
            return retVal;
        }

        /// <summary>
        /// Moves the current status into history. After this HasOverflowed is false, and
        /// GetOverflowHostFromHistory can still find the host.
        /// </summary>
        public void ClearCurrentOverflowedStatus(DateTime endOverflowTime)
        {
            // Does nothing when no episode is open, so repeated calls do not add the same episode
            // to the history twice.
            if (_overflowStatus != null)
            {
                if (_overflowStatusHistory == null)
                {
                    _overflowStatusHistory = new List<OverflowedCallWaiting>();
                }
                _overflowStatusHistory.Add(_overflowStatus);
                _overflowStatus = null;
            }
        }

        public void SetAgentAlertingStatus(int agentId, Guid callEndNotifier, DateTime alteringTimeStart, int callId)
        {
            if (_ringTimeCollection != null)
            {
                _ringTimeCollection.AgentAlerting(agentId, callEndNotifier, alteringTimeStart, callId);
            }
        }

        /// <summary>
        /// Returns the ring seconds from the matching alert, or 0 when no alert or no matching call
        /// end was recorded for the agent.
        /// </summary>
        public int GetAgentAlertingStatus(int agentId, Guid callEndNotifier, DateTime connectedTimeStart, int callId)
        {
            int noSeconds = 0;
            if (_ringTimeCollection != null)
            {
                noSeconds = _ringTimeCollection.AgentConnected(agentId, callEndNotifier, connectedTimeStart, callId);

            }
            return noSeconds;
        }

        /// <summary>
        /// Decides _canBePurged. Nothing changes until a destroy time is known, the first leg has
        /// been handed out and the purge target has passed. Then the legs are checked: if none are
        /// pending, purging is allowed; otherwise it is allowed only once more than _purgeMaxHours
        /// have passed since the last leg was added. An exception is logged and leaves the flag as
        /// it was.
        /// </summary>
        private void AssertPurgeState()
        {
            try
            {
                if (_callDestroyedTime != DateTime.MinValue && _firstLegPersisted)
                {
                    // Example: with 2 purge minutes, a destroyed leg arriving at 10:00 sets the
                    // target to 10:02; a check at 10:01 changes nothing, and one at 10:03 goes on
                    // to verify the legs.
                    if (_purgeTargetTime != DateTime.MinValue && DateTime.Now > _purgeTargetTime)
                    {
                        // verify completed 
                        int itemsCausingVerificationIssue = 0;
                        lock (_callRecordsLockObj)
                        {
                            foreach (CallList workCallItem in _callRecords)
                            {
                                // A leg counts as settled if either its completed record was
                                // persisted or it carries a persisted timestamp; only legs with
                                // neither block a clean purge.
                                if (!workCallItem.CompletedCallPersisted && (workCallItem.PersistedTimeStamp == DateTime.MinValue))
                                {
                                    itemsCausingVerificationIssue++;
                                }
                            }
                        }
                        if (itemsCausingVerificationIssue == 0)
                        {
                            StringBuilder sbPurgeOK = new StringBuilder();
                            sbPurgeOK.Append(" CallMaster Purge State is ready Validation OK, purging CallMaster: CallGuid = " + _callGuid);
                            sbPurgeOK.Append(" CallRecordId = " + _callDatabaseId);
                            sbPurgeOK.Append(" TotalCall Lists = " + _callRecords.Count);
                            sbPurgeOK.Append(" Target Purge Time: " + _purgeTargetTime.ToLongTimeString());
                            sbPurgeOK.Append(" CallID = " + _callId.ToString());
                            sbPurgeOK.Append(" LastAddition = " + _lastAddtionTime.ToLongTimeString());
                            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 20100, sbPurgeOK.ToString());
                            _canBePurged = true;
                            // The counter is static and shared by all instances, so it is raised
                            // with Interlocked to stay correct when several threads check purge
                            // state.
                            System.Threading.Interlocked.Increment(ref PurgeStatesSetCleanly);
                        }
                        else
                        {
                            // 2013/12/18, another final room for allowing call master being purged
                            // if the last addition time is passed by _purgeMaxHours hours, purge no matter what (preventing from memory running out))
                            StringBuilder sbPurgeProblem = new StringBuilder();

                            sbPurgeProblem.Append(" CallMaster Purge Verification Failed State Expired, Call Not Completed CallMaster: CallGuid = " + _callGuid);
                            sbPurgeProblem.Append(" CallRecordId = " + _callDatabaseId);
                            sbPurgeProblem.Append(" TotalCall Lists = " + _callRecords.Count);
                            sbPurgeProblem.Append("Items causing verification issue = " + itemsCausingVerificationIssue.ToString());
                            sbPurgeProblem.Append(" Target Purge Time: " + _purgeTargetTime.ToLongTimeString());
                            sbPurgeProblem.Append(" CallID = " + _callId.ToString());
                            sbPurgeProblem.Append(" LastAddition = " + _lastAddtionTime.ToLongTimeString());
                            // Example: with unpersisted legs, the last leg added at 10:00 and
                            // _purgeMaxHours at 2, checks return false until just after 12:00,
                            // when the forced reclaim sets the flag.
                            TimeSpan ts = DateTime.Now.Subtract(_lastAddtionTime);
                            if (ts.TotalHours > _purgeMaxHours)
                            {
                                _canBePurged = true;
                                System.Threading.Interlocked.Increment(ref PurgeStatesSetHousekeeping);
                                sbPurgeProblem.Append(" Limbo Time Exceeds 2 hours force reclaim!");
                            }
                            else
                            {
                                _canBePurged = false;
                            }
                            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose , 20100, sbPurgeProblem.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Error, 20101, "AssertPurgeState Failed: ex = " + ex.Message);
            }
        }

        /// <summary>
        /// Ignores ids of 0 or less. The first positive id becomes the master's id, and every leg
        /// without an id gets the id passed in. Example: master at -1 and dbId 42 set master and
        /// legs to 42; a later dbId 43 leaves the master at 42 but stamps 43 on any newer legs
        /// still without an id.
        /// </summary>
        public void SetCallDataBaseId(long dbId)
        {
            if (dbId > 0)
            {
                if (_callDatabaseId <= 0)
                {
                    lock (_callDatabaseIdLockObj)
                    {
                        _callDatabaseId = dbId;
                    }
                }
                lock (_callRecordsLockObj)
                {
                    foreach (CallList cList in _callRecords)
                    {
                        if (cList.CallListID <= 0)
                        {
                            cList.CallListID = dbId;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts an IsNewCall leg only while the call has no identity, so later IsNewCall legs
        /// are dropped. Other legs are accepted only after the identity is known, so any leg that
        /// arrives before the first one is lost.
        /// </summary>
        public void AddCallRecord(CallList callListItem)
        {
            if (callListItem.IsNewCall)
            {
                if (_callGuid == Guid.Empty)
                {
                    lock (_callRecordsLockObj)
                    {

                        _callGuid = callListItem.CallListUID;
                        _callId = callListItem.CallID;

                        // Keeps a creation time that was already set, and starts the queue clock
                        // at the creation time so queue waits are measured from call creation
                        // until SetCallHuntGroupQueuingTimeStart moves it.
                        if (_callCreatedTime == DateTime.MinValue)
                        {
                            _callCreatedTime = callListItem.CreateDate;
                            _callQueueTime = _callCreatedTime;
                        }
                        _callCLI = callListItem.CLI;
                        _numberDialled = callListItem.NumberDialled;
                        _switchId = callListItem.SwitchID;

                        // The leg is appended before the hunt-group scan, so a fault in that scan,
                        // caught below, cannot stop it being recorded.
                        _callRecords.Add(callListItem);
                        _lastAddtionTime = DateTime.Now;
                        _countCallRecordsAdded++;
                        try
                        {
                            if (callListItem.EndList != null)
                            {
                                foreach (CallEnd cendItem in callListItem.EndList)
                                {
                                    if (cendItem.IsHGCall)
                                    {
                                        if (!_huntGroupHistory.Exists(hgId => hgId == cendItem.HGID))
                                        {
                                            _huntGroupHistory.Add(cendItem.HGID);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 10002, "CallMaster HuntGroup History Faulted" + ex.Message);
                        }
                        RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 10002, "CallMaster first identity: CallUid:" + callListItem.CallListUID + " CallId = " + callListItem.CallID);
                    }
                }
            }
            else
            {
                if (_callGuid != Guid.Empty)
                {
                    // we do not add new identity records
                    lock (_callRecordsLockObj)
                    {
                        if (callListItem.DestroyDate == DateTime.MinValue && _countCallRecordsAdded > 0)
                        {
                            // this call contains partial data, because the begincall was lost
                            // it is incorrectly populated blank with no call summary,
                            // this opinted persist will skip it in cache persistance loop
                            callListItem.NewCallPersisted = false;
                        }
                        // Only fills a missing creation time; it is normally already set from the
                        // first leg.
                        if (_callCreatedTime == DateTime.MinValue)
                        {
                            _callCreatedTime = callListItem.CreateDate;
                        }

                        _lastAddtionTime = DateTime.Now;
                        _countCallRecordsAdded++;

                        // Each destroyed leg moves the purge target to the current time plus
                        // _purgeMinutes, so the latest destroyed leg decides when purge checks may
                        // begin.
                        if (callListItem.DestroyDate != DateTime.MinValue)
                        {
                            _callDestroyedTime = callListItem.DestroyDate;
                            _purgeTargetTime = DateTime.Now.AddMinutes(_purgeMinutes);
                            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 10002, "CallMaster CallEnd: CallUid:" + callListItem.CallListUID + " CallId = " + callListItem.CallID + " Purge Time:" + _purgeTargetTime.ToLongTimeString());
                        }
                        try
                        {
                            // A null EndList makes RemoveAll throw; the catch logs it and
                            // processing goes on, so the leg is still added.
                            callListItem.EndList.RemoveAll(delegate(CallEnd callEnd)
                            {
                                bool shouldRemove = false;
                                // Ends kept are initiated transfers and conferences, pickups whose
                                // queue destination changed without the end flag, and any end with
                                // a destroy date; only ends without a destroy date that match none
                                // of the first two cases are removed.
                                if (callEnd.StateID == (int)CallStateEnum.InitiatedTransfer || callEnd.StateID == (int)CallStateEnum.InitiatedConference)
                                {
                                    // always keep async events, they have no destroy date and will confuse is
                                    // with incomplete call ends.
                                    shouldRemove = false;
                                }
                                else if (callEnd.StateID == (int)CallStateEnum.Call_Pickup && callEnd.QueueDestinationChanged && !callEnd.IEndFlag)
                                {
                                    shouldRemove = false;
                                }
                                else if (callEnd.DestroyDate == DateTime.MinValue)
                                {
                                    // this instance of callEnd is a partial, it represnts a subset of the 
                                    // call end that has been destroyed.
                                    // these partial call ends must be purged - they can jumble up analysis
                                    shouldRemove = true;
                                }
                                return shouldRemove;
                            });
                        }
                        catch (Exception ex)
                        {
                            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Error, 10003, "CallMaster CallEnd Pruning Call Ends - not destroyed or connected: CallUid:" + callListItem.CallListUID + " CallId = " + callListItem.CallID + " Exception = " + ex.Message);
                        }
                        

                        // This backfill runs after the destroy-date check above, so a filled-in
                        // date never sets _callDestroyedTime or the purge target; for example, a
                        // creation time of 10:00:00 gives a destroy date of 10:00:01.
                        if (callListItem.DestroyDate == DateTime.MinValue)
                        {
                            // this should clear up partially completed CDR generated by LACN restart.
                            callListItem.DestroyDate = callListItem.CreateDate.AddSeconds(1);
                        }
                        // Runs after pruning, so hunt groups that appear only on removed partial
                        // ends are not added to the history.
                        try
                        {
                            if (callListItem.EndList != null)
                            {
                                foreach (CallEnd cendItem in callListItem.EndList)
                                {
                                    if (cendItem.IsHGCall)
                                    {
                                        if (!_huntGroupHistory.Exists(hgId => hgId == cendItem.HGID))
                                        {
                                            _huntGroupHistory.Add(cendItem.HGID);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 10002, "CallMaster HuntGroup History Faulted" + ex.Message);
                        }
                        // Appended last, after pruning and the destroy-date backfill, so readers
                        // of _callRecords see the adjusted leg.
                        _callRecords.Add(callListItem);
                    }
                }
            }
        }

        public string CLI()
        {
            return _callCLI;
        }

        public string NumberDialled()
        {
            return _numberDialled;
        }

        public int SwitchId()
        {
            return _switchId;
        }

        /// <summary>
        /// Overwrites the CLI taken from the first leg; a later first leg cannot reset it, because
        /// identity is set only once.
        /// </summary>
        public void SetCLI(string cli)
        {
            _callCLI = cli;
        }

        public void SetNumberDialled(string numberDialled)
        {
            _numberDialled = numberDialled;
        }

        public void SetSwitchId(int switchId)
        {
            _switchId = switchId;
        }

        public CallTypeEnum GetCallType()
        {
            return _callType;
        }

        public void SetCallType(CallTypeEnum value)
        {
            _callType = value;
        }

        public CallSourceEnum GetCallSource()
        {
            return _callSource;
        }

        public void SetCallSource(CallSourceEnum value)
        {
            _callSource = value;
        }


        #region Call persistence 
        /// <summary>
        /// Returns the first leg in list order flagged IsNewCall, or null. After more than three
        /// requests, when more than one leg has been added, it flags the leg at index 0 as new and
        /// returns it whatever the search found; if index 0 was already the identity leg, the
        /// result is the same.
        /// </summary>
        public CallList GetFirstLegCallRecord()
        {
            CallList retVal = null;
            lock (_callRecordsLockObj)
            {
                _firstLegIterationRequestCount++;
                if (_callRecords.Count > 0)
                {
                    foreach (CallList cList in _callRecords)
                    {
                        if (cList.IsNewCall)
                        {
                            retVal = cList;
                            break;
                        }
                    }
                }
                // Example: the 1st to 3rd calls return the search result even if null; the 4th
                // call, with two legs added, returns _callRecords[0] flagged as new.
                if (this._countCallRecordsAdded > 1 && _firstLegIterationRequestCount > 3 && _callRecords.Count > 0)
                {
                    // promote to first leg usuaged

                    // the process of removing call ends that has no destroy date;
                    // facilitate the promotion of the next item to first leg.
                    // this protects metrics from Queue vs Call duration issues
                    _callRecords[0].IsNewCall = true;
                    retVal = _callRecords[0];
                    RealtimeUtilities.CallListTraceSource.TraceEvent(TraceEventType.Verbose, 10004, "CallMaster CallEnd: first leg promotion candiate selected:" + retVal.CallListUID + " CallId = " + retVal.CallID);

                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds a new list under the lock, holding the legs whose completed record is not yet
        /// persisted, so callers can loop over it without holding the lock; the leg objects
        /// themselves are shared.
        /// </summary>
        private List<CallList> GetCompletedCallLists()
        {
            List<CallList> callListCompleted = new List<CallList>();
            lock (_callRecordsLockObj)
            {
                foreach (CallList callListItem in _callRecords)
                {
                    if (!callListItem.CompletedCallPersisted)
                    {
                        callListCompleted.Add(callListItem);
                    }

                }
            }
            return callListCompleted;
        }

        /// <summary>
        /// Works in stages: before the first leg goes out, only the first leg is returned; after
        /// that, nothing is returned until a positive database id exists; then every leg whose
        /// completed record is not persisted is returned on each call until those legs are marked
        /// persisted.
        /// </summary>
        public List<CallList> GetCallRecordsReadyForPersistence()
        {
            List<CallList> retVal = new List<CallList>();

            if (_firstLegPersisted && _callDatabaseId > 0)
            {
                retVal.AddRange(GetCompletedCallLists());
            }
            else if (!_firstLegPersisted)
            {
                CallList firstList = GetFirstLegCallRecord();
                if (firstList != null && !firstList.CompletedCallPersisted)
                {
                    retVal.Add(firstList);
                    // The flag is set when the leg is handed out, not when it is stored, so the
                    // calls that follow return an empty list until SetCallDataBaseId provides the
                    // id.
                    _firstLegPersisted = true;
                }

            }
            return retVal;
        }
        #endregion call persistence

        public void RemoveCallListItems(List<CallList> removeList)
        {
            // not used anymore
        }

        public void RemoveCallListItem(CallList removeItem)
        {
            // not used anymore
        }
        #endregion methods

        #region Helpers
        /// <summary>
        /// Returns the live EndList of the leg added last, or null when there are no legs or that
        /// leg is null; callers share that list with the cached leg.
        /// </summary>
        public List<CallEnd> GetMostRecentCallEndsList()
        {
            int lastIndex = _callRecords.Count;

            if (lastIndex > 0)
            {
                if (_callRecords[lastIndex - 1] != null)
                {
                    return _callRecords[lastIndex - 1].EndList;
                }
            }
            return null;
        }

        /// <summary>
        /// With no creation time known, the result is measured from DateTime.MinValue and is
        /// therefore very large.
        /// </summary>
        public TimeSpan GetTimeSpanFromCreationTime(DateTime eventTime)
        {
            return eventTime.Subtract(_callCreatedTime);
        }

        public void ResetCallCreationTime(DateTime eventTime)
        {
            _callCreatedTime = eventTime;
        }

        public void SetCallHuntGroupQueuingTimeStart(DateTime eventTime)
        {
            _callQueueTime = eventTime;
        }

        public void SetCallTransferTime(DateTime eventTime)
        {
            _callTransferTime = eventTime;
        }

        /// <summary>
        /// On the first read without a transfer time, the creation time is stored as the transfer
        /// time, so later reads measure from it until SetCallTransferTime replaces it. Example:
        /// created at 10:00 with no transfer, an event at 10:05 gives five minutes.
        /// </summary>
        public TimeSpan GetCallTransferTime(DateTime eventTime)
        {

            if (_callTransferTime == DateTime.MinValue)
            {
                _callTransferTime = _callCreatedTime;
            }
            return eventTime.Subtract(_callTransferTime);
        }
        /// <summary>
        /// Falls back to the creation time in the same way as GetCallTransferTime and stores it, so
        /// the fallback sticks until SetCallHuntGroupQueuingTimeStart changes it.
        /// </summary>
        public TimeSpan GetCallHuntGroupQueuingTime(DateTime eventTime)
        {
            if (_callQueueTime == DateTime.MinValue)
            {
                _callQueueTime = _callCreatedTime;
            }
            return eventTime.Subtract(_callQueueTime);
        }

        /// <summary>
        /// Ignores agents already listed, so each agent id appears once.
        /// </summary>
        public void SetCallAgentInitiatedCalls(int agentId)
        {
            if (!_agentInitiatedList.Contains(agentId))
            {
                _agentInitiatedList.Add(agentId);
            }
        }




        public bool GetCallAgentInitiatedCalls(int agentId)
        {
            if (_agentInitiatedList.Contains(agentId))
            {
                return true;
            }
            return false;
        }
        #endregion helpers

        #region countersAndManifesto
        /// <summary>
        /// Process-wide tallies across all instances: clean purges and forced reclaims after the
        /// max-hours limit; both are raised only through Interlocked.Increment in AssertPurgeState.
        /// </summary>
        public static long PurgeStatesSetCleanly;
        public static long PurgeStatesSetHousekeeping;


        #endregion counterAndManifesto
    }
}
