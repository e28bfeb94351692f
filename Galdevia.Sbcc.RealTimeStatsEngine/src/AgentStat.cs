/*
 * Keeps live call counts, talk and ring times, display markers and availability state for one
 * agent. Agent-level counters live on the Agent data contract, and per-hunt-group figures live in
 * entries keyed by hunt-group id. Increment methods update the agent counters under one lock, then
 * pass the event to the matching entry under a second lock, often creating it when missing. Most
 * getters replace the agent figure with the entry's when a hunt group is named.
 * StartAgentTimeTracking drives the nested talk tracker and reports finished calls through
 * APFhandler. UpdateAgentActivityStatus sets each entry's availability and rebuilds the overall
 * state by priority.
 */
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    using System.Collections.Generic;
    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using System;
    using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
    using Galdevia.Sbcc.RTHelpers.Utilities;
    using System.Diagnostics;

    /// <summary>
    /// Live statistics for one agent. Counters on the agent itself sit under _agentStatsLockObj;
    /// per-hunt-group figures sit in _agentHuntGroupStats under _agentHuntGroupStatsLockObj.
    /// Hunt-group entry 0 stands for the default group and is created in the constructor. Several
    /// paths index [0] without checking, so that entry must never be removed.
    /// </summary>
    public class AgentStat : IncrementCallStatInterface,
        GetCallStatValuesInterface,
        InitiatedCallStatInterface,
        GetInitiatedCallStatValueInterface,
        SetAgentStateInterface,
        GetAgentStateInterface,
        SetAgentMarkerInfoInterface,
        ClearStatsValueInterface,
        AgentStateStatisticInterface
    {
        /// <summary>
        /// Divisor that turns a fraction into a percentage.
        /// </summary>
        private const float _percentConst = 0.01f;
        /// <summary>
        /// Keyed by hunt-group id, with default entry 0 added in the constructor. Entries are added
        /// by the increment methods and by availability and mode-change handling, but nothing in
        /// this class removes one; ClearStat only resets their figures. Most readers test
        /// ContainsKey and then index the entry inside _agentHuntGroupStatsLockObj, so once a group
        /// has been seen it keeps answering with its own figures.
        /// </summary>
        private readonly Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats;
        /// <summary>
        /// Guards _agentHuntGroupStats and the entries reached through it. Where this lock and
        /// _agentStatsLockObj are held together, as in the Login branch of
        /// UpdateAgentActivityStatus and the hunt-group branch of GetPresentedCall, this lock is
        /// taken first. Keeping that order in new code stops two threads from taking the pair in
        /// opposite orders and blocking each other.
        /// </summary>
        private readonly object _agentHuntGroupStatsLockObj;
        /// <summary>
        /// The Agent data contract passed to the constructor. Its counters, state, marker
        /// dictionary and outbound call-id set are changed in place, so anyone else holding the
        /// same object sees every update. Many methods compare its AgentID with the caller's id and
        /// return 0, MinValue or an empty result for any other agent instead of touching it.
        /// </summary>
        private readonly RealTimeStatsDataService.DataContracts.Agent _agentStat;
        /// <summary>
        /// Guards the counters and markers on _agentStat and the LastActivityUpdate setter. The
        /// talk-time handlers change the tracker and the per-call records without taking it.
        /// </summary>
        private readonly object _agentStatsLockObj;
        /// <summary>
        /// Overall agent state across hunt groups. ManufactureAgentSystemState writes it;
        /// GetAgentState reads it for hunt group 0 or below, and GetAgentStateSystem reads it too.
        /// It starts as NotDefined and changes only when some entry reports a state with a non-zero
        /// priority.
        /// </summary>
        private AgentStateStatisticEnum _currentAgentStatisticState;
        /// <summary>
        /// The overall state as of the last time LastActivityUpdate moved.
        /// UpdateTimeStampLastUpdate compares it with the current state. The AgentModeChange branch
        /// reads it to decide whether a newly enabled hunt group goes to BusyNotAvailable. The
        /// constructor does not set it, so it starts at the enum's default value.
        /// </summary>
        private AgentStateStatisticEnum _previousAgentStatisticState;

        /// <summary>
        /// True from an internal made or received call until Ready or busy-not-available clears it.
        /// HandleBNA uses it to choose between closing an internal made period and closing an
        /// outbound period or ring measurement.
        /// </summary>
        private bool _isInternalCall = false;
        /// <summary>
        /// One tracker per agent, not per call. Its clocks, flags and running totals are shared by
        /// every activity handler below, so the order in which handlers set and clear its flags
        /// decides which period each activity closes.
        /// </summary>
        private AgentTalkTracking _agentTalkTracking;
        /// <summary>
        /// Per-call talk and ring records. Each is keyed by the call's own id or, for transferred
        /// internal legs, by the transferred call's id. AddTalkTimeDatatoList stores them, and
        /// UpdateObservers and PurgeCompletedCalls remove them.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Guid, TalkTimeData> _agentTalkTimeData;
        /// <summary>
        /// Receives each finished non-outbound call record from UpdateObservers, with this
        /// AgentStat as sender. Because it is a public field, assigning to it replaces any earlier
        /// subscriber, while += adds another.
        /// </summary>
        public EventHandler<TalkTimeDataEventArgs> APFhandler;

        private string _bnaReasonDescription;
        /// <summary>
        /// Reason text for busy-not-available. GetTimeInCurrentState copies it into the request's
        /// description whenever the entry reports the BNA state. It starts as an empty string and
        /// is read and written without a lock.
        /// </summary>
        public string BNAReasonDescription
        {
            get
            {
                return _bnaReasonDescription;
            }
            set
            {
                _bnaReasonDescription = value;
            }
        }

        /// <summary>
        /// agentStat must not be null, because its AgentID is read for the trace at the end and
        /// most methods use it without a check. The talk tracker and the call-record dictionary are
        /// created here, so the activity handlers can use them without null checks.
        /// </summary>
        public AgentStat(RealTimeStatsDataService.DataContracts.Agent agentStat)
        {
            _agentStatsLockObj = new object();
            _agentHuntGroupStatsLockObj = new object();
            _agentStat = agentStat;
            // The capacity of 20 only sizes the first allocation. The dictionary grows past it
            // when the agent has entries for more hunt groups.
            _agentHuntGroupStats =
                new Dictionary<int, HuntGroupAgentPerspectiveStat>(20);
            // MinValue stands for no activity time yet. GetAgentStateTimeStamp returns it for hunt
            // group 0 until the first overall state change or a Login sets a real time.
            _lastActivityUpdate = DateTime.MinValue;
            _currentAgentStatisticState = AgentStateStatisticEnum.NotDefined;
            _bnaReasonDescription = "";
            if (_agentHuntGroupStats != null)
            {
                // Default hunt group 0 must exist before any counter update that indexes [0].
                _agentHuntGroupStats.Add(0, new HuntGroupAgentPerspectiveStat(0));
            }

            _agentTalkTracking = new AgentTalkTracking();
            _agentTalkTimeData = new Dictionary<Guid, TalkTimeData>();
            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentInitAgentStatCtor, "AgentInit - AgentStatCtor, my agent id = " + agentStat.AgentID);
        }

        private DateTime _lastActivityUpdate;
        /// <summary>
        /// UpdateTimeStampLastUpdate sets this with the clock time, and the Login branch sets it
        /// with the activity's own start time. The setter takes _agentStatsLockObj, and calling it
        /// on a thread that already holds that lock does not block, because Monitor locks are
        /// re-entrant.
        /// </summary>
        public DateTime LastActivityUpdate
        {
            get
            {
                return _lastActivityUpdate;
            }
            set
            {
                lock (_agentStatsLockObj)
                {
                    _lastActivityUpdate = value;
                }
            }
        }

        private void SaveCurrentState(int hgId)
        {
        }

        /// <summary>
        /// The timestamp moves only when the overall state actually changes, so repeated activities
        /// that leave it unchanged keep the original start time.
        /// </summary>
        private void UpdateTimeStampLastUpdate()
        {
            // For example, if the last recorded state was BusyCall and the rebuilt state is
            // AvailableCall, the timestamp becomes now and AvailableCall is remembered. A second
            // activity that again gives AvailableCall leaves both unchanged, so the reported time
            // still marks when availability began.
            if (_previousAgentStatisticState != _currentAgentStatisticState)
            {
                // DateTime.Now is local clock time, while the Login branch stores the activity's
                // StartDate, so values from both sources end up in this one field.
                LastActivityUpdate = DateTime.Now;
                _previousAgentStatisticState = _currentAgentStatisticState;
            }
        }

        /// <summary>
        /// A hunt group above 0 reports that group's own view of the agent. Hunt group 0 or below
        /// reports the overall state built by ManufactureAgentSystemState.
        /// </summary>
        AgentStateStatisticEnum AgentStateStatisticInterface.GetAgentState(int agentId, int hgId)
        {
            // NotDefined comes back when a hunt group above 0 has no entry for this agent or that
            // entry is null.
            var returnValue = AgentStateStatisticEnum.NotDefined;

            if (hgId > 0)
            {
                if (_agentHuntGroupStats.ContainsKey(hgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        AgentStateStatisticInterface stat = this._agentHuntGroupStats[hgId];
                        if (stat != null)
                        {
                            // The entry decides the state by itself. agentId is passed through
                            // without being compared with this agent's id, and for hunt group 0 or
                            // below it is not used at all.
                            returnValue = stat.GetAgentState(agentId, hgId);
                        }
                    }
                }
            }
            else
            {
                lock (_agentStatsLockObj)
                {
                    returnValue = _currentAgentStatisticState;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Resets counters for a new period. Hunt-group entries are cleared, but not removed,
        /// before the agent-level counters. Overflowed, transferred and DDI lost counters are not
        /// reset here.
        /// </summary>
        void ClearStatsValueInterface.ClearStat()
        {
            lock (_agentHuntGroupStatsLockObj)
            {
                // Each entry resets its own figures and stays in the dictionary. After the reset,
                // default entry 0 and any group created earlier are still found by the getters.
                foreach (ClearStatsValueInterface hgStat in this._agentHuntGroupStats.Values)
                {
                    hgStat.ClearStat();
                }
            }

            lock (_agentStatsLockObj)
            {
                // A null Agent object leaves the agent-level counters alone, though the entries
                // above have already been cleared.
                if (this._agentStat != null)
                {
                    if (this._agentStat.Answered != null)
                    {
                        // Answered records are zeroed in place rather than removed, so the list
                        // keeps its records across periods.
                        foreach (AnsweredCalls ansCall in this._agentStat.Answered)
                        {
                            ansCall.AnsweredCount = 0;
                            ansCall.InternalAnsweredCount = 0;
                        }
                    }

                    // Besides the counters the summary names as kept, the talk tracker's running
                    // totals, the outbound call-id set, the markers and the current state are also
                    // left untouched. Figures read from the tracker therefore carry over into the
                    // new period.
                    _agentStat.DDIAnswered = 0;
                    _agentStat.Missed = 0;
                    _agentStat.Lost = 0;
                    _agentStat.Broken = 0;
                    _agentStat.Refused = 0;
                    _agentStat.RefusedLost = 0;
                    _agentStat.Incoming = 0;
                    _agentStat.Outgoing = 0;
                    _agentStat.OutgoingTrunkSiezed = 0;
                    _agentStat.InternalMade = 0;
                    _agentStat.InternalRecvd = 0;
                    _agentStat.DDIInternalAnswered = 0;
                    _agentStat.InternalLost = 0;
                    _agentStat.InternalRefused = 0;
                    _agentStat.AnsweredVoiceMail = 0;
                    _agentStat.AnsweredVoiceMailInternal = 0;
                    _agentStat.AnsweredOther = 0;
                    _agentStat.AnsweredOtherInternal = 0;
                }
            }
        }

        /// <summary>
        /// Getters follow one pattern. The agent-level counter is read first and then replaced by
        /// the hunt group's own value when a group is asked for. A group with no entry gives 0, and
        /// so does a different agent id. Here hunt group 0 without a system queue gives direct
        /// (DDI) answers, while any hunt group or a system queue gives answers via hunt groups.
        /// </summary>
        int GetCallStatValuesInterface.GetAnswered(int agentId, int hgId, CallSourceEnum callDirection, bool isSystemQueue)
        {
            // For example, with Incoming 9 and DDIAnswered 2, hunt group 0 without a system queue
            // gives 2 and hunt group 0 with a system queue gives 9. Hunt group 7 gives entry 7's
            // own answered count, or 0 if the agent has no entry 7.
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        //not to include direct on the hg level 
                        if (hgId > 0 || isSystemQueue)
                        {
                            // A system-queue request counts hunt-group answers even for hunt group
                            // 0, so direct answers are left out of queue figures.
                            returnValue = _agentStat.Incoming;
                        }
                        else
                        {
                            returnValue = _agentStat.DDIAnswered;
                        }

                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (hgId > 0 || isSystemQueue)
                        {
                            returnValue = _agentStat.InternalRecvd;
                        }
                        else
                        {
                            returnValue = _agentStat.DDIInternalAnswered;
                        }
                    }
                }

                // Only a hunt group above 0 switches to an entry, so hunt group 0 and negative ids
                // return the agent-level value chosen above.
                if (hgId > 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetAnswered(agentId, hgId, callDirection, isSystemQueue);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }
        
        /// <summary>
        /// Agent-level answered-elsewhere counts come back for hunt group 0 and negative ids. A
        /// hunt group above 0 gives that entry's figure, or 0 when there is no entry. Directions
        /// other than Incoming and Internal give 0 at agent level, but an entry is still asked for
        /// a hunt group above 0.
        /// </summary>
        int GetCallStatValuesInterface.GetAnsweredOther(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        returnValue = _agentStat.AnsweredOther;
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        returnValue = _agentStat.AnsweredOtherInternal;
                    }
                }

                if (hgId > 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetAnsweredOther(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This has the same shape as GetAnsweredOther. Only a hunt group above 0 switches to an
        /// entry, so hunt group 0 returns the agent-level AnsweredVoiceMail or
        /// AnsweredVoiceMailInternal counter. GetPresentedCall passes 0 and so receives that
        /// agent-level counter.
        /// </summary>
        int GetCallStatValuesInterface.GetAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        returnValue = _agentStat.AnsweredVoiceMail;
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        returnValue = _agentStat.AnsweredVoiceMailInternal;
                    }
                }

                if (hgId > 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetAnsweredVoiceMail(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        int GetCallStatValuesInterface.GetRefusedCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            // For example, an incoming request with hunt group -1 gives 0. An internal request
            // with hunt group -1 still gives InternalRefused for a positive agent id, because that
            // branch tests only agentId and the entry lookup below is skipped for negative ids.
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        // Refused and lost use hgId >= 0, so hunt group 0 also switches to the
                        // default entry. That entry always exists, so the agent-level value read
                        // above is replaced whenever hgId is not negative.
                        if (hgId >= 0)
                        {
                            returnValue = _agentStat.Refused;
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        // The guard here is on agentId, not hgId.
                        if (agentId > 0)
                        {
                            returnValue = _agentStat.InternalRefused;
                        }
                    }
                }

                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetRefusedCall(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        int GetCallStatValuesInterface.GetLostCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            // For example, an internal request with hunt group -1, InternalLost 3 and
            // DDIInternalLost 2 gives 5 for a positive agent id, because no entry replaces it. The
            // same request for Incoming gives 0, because the incoming sum needs hgId >= 0.
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        if (hgId >= 0)
                        {
                            // Lost calls include both hunt-group losses and direct losses.
                            returnValue = _agentStat.Lost + _agentStat.DDILost;
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (agentId > 0)
                        {
                            returnValue = _agentStat.InternalLost + _agentStat.DDIInternalLost;
                        }
                    }
                }

                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetLostCall(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Overflow-answered figures follow the GetAnsweredOther pattern. Hunt group 0 or below
        /// gives the agent counters, a group above 0 gives the entry's figure, and a missing entry
        /// gives 0.
        /// </summary>
        int GetCallStatValuesInterface.GetOverflowedAnswered(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        returnValue = _agentStat.OverflowedAnswered;
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        returnValue = _agentStat.OverflowedAnsweredInternal;
                    }
                }

                if (hgId > 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetOverflowedAnswered(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// The same rule as GetOverflowedAnswered, applied to the overflow-lost counters.
        /// </summary>
        int GetCallStatValuesInterface.GetOverflowedLost(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        returnValue = _agentStat.OverflowedLost;
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        returnValue = _agentStat.OverflowedLostInternal;
                    }
                }
                if (hgId > 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetOverflowedLost(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Overflow-origin counts live only on hunt-group entries. There is no agent-level counter,
        /// and originHgId 0 or below gives 0 without checking the agent id.
        /// </summary>
        int GetCallStatValuesInterface.GetOverflowedAnsweredOrigin(int agentId, int originHgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (originHgId > 0)
            {
                if (_agentHuntGroupStats.ContainsKey(originHgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[originHgId];
                        if (hgStat != null)
                        {
                            // agentId and originHgId go to the entry as given, and any use of the
                            // agent id is left to the entry.
                            returnValue = hgStat.GetOverflowedAnsweredOrigin(agentId, originHgId, callDirection);
                        }
                    }
                }
                else
                {
                    returnValue = 0;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Mirrors GetOverflowedAnsweredOrigin for lost calls. Only an origin group above 0 that
        /// has an entry can give a non-zero figure, and the agent id is not compared here.
        /// </summary>
        int GetCallStatValuesInterface.GetOverflowedLostOrigin(int agentId, int originHgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (originHgId > 0)
            {
                if (_agentHuntGroupStats.ContainsKey(originHgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[originHgId];
                        if (hgStat != null)
                        {
                            returnValue = hgStat.GetOverflowedLostOrigin(agentId, originHgId, callDirection);
                        }
                    }
                }
                else
                {
                    returnValue = 0;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// A negative hgId gives 0 in both directions, since both the agent-level sum and the entry
        /// lookup need hgId &gt;= 0. For hunt group 0 the default entry's figure replaces the sum,
        /// and a group above 0 without an entry gives 0.
        /// </summary>
        int GetCallStatValuesInterface.GetTransferredCallOrigin(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        if (hgId >= 0)
                        {
                            // Transferred-from counts include both hunt-group transfers and direct
                            // transfers.
                            returnValue = _agentStat.TransferedFrom + _agentStat.DDITransferedFrom;
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (hgId >= 0)
                        {
                            returnValue = _agentStat.TransferedFromInternal + _agentStat.DDIInternalTransferedFrom;
                        }
                    }
                }

                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat =
                                this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetTransferredCallOrigin(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Agent-level talk time comes from the tracker's running totals in seconds. It is then
        /// replaced by the hunt-group figure, including for hunt group 0.
        /// </summary>
        float GetCallStatValuesInterface.GetTalkTime(int agentId, int hgId, CallSourceEnum callDirection)
        {
            // For example, with 120 seconds outbound, 300 incoming and 45 internal in the tracker,
            // AgentInitiated reads 120, Incoming reads 300 and Internal reads 45 before the entry
            // lookup. Any other direction starts from 0. A negative hgId returns 0 without asking
            // an entry.
            var returnValue = 0.0f;
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    switch (callDirection)
                    {
                        case CallSourceEnum.AgentInitiated:
                            if (hgId >= 0)
                            {
                                returnValue = (float)_agentTalkTracking.TimeInOutBoundState.TotalSeconds;
                            }
                            break;
                        case CallSourceEnum.Incoming:
                            if (hgId >= 0)
                            {
                                returnValue = (float)_agentTalkTracking.TimeInState.TotalSeconds;
                            }
                            break;
                        case CallSourceEnum.Internal:
                            if (hgId >= 0)
                            {
                                returnValue = (float)_agentTalkTracking.TimeInInternalState.TotalSeconds;
                            }
                            break;
                    }
                }

                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetTalkTime(agentId, hgId, callDirection);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        float GetCallStatValuesInterface.GetTotalTalkTime(int agentId, int hgId)
        {
            // For example, 120 seconds outbound plus 300 seconds incoming gives 420 before the
            // entry lookup. The entry's figure then replaces it for any hgId >= 0 that has an
            // entry, including default entry 0.
            var returnValue = 0.0f;
            System.TimeSpan timeSpan;
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (hgId >= 0)
                    {
                        timeSpan = _agentTalkTracking.TimeInOutBoundState;
                        // The agent-level total covers incoming plus outbound talk time. Internal
                        // talk time is left out of this sum.
                        returnValue = ((float)timeSpan.TotalSeconds) + (float)(_agentTalkTracking.TimeInState.TotalSeconds);
                    }
                }

                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetTotalTalkTime(agentId, hgId);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// The outgoing argument is ignored; the agent's OutgoingTrunkSiezed count is passed to the
        /// hunt group instead. Hunt group 0 reads the default entry.
        /// </summary>
        float GetCallStatValuesInterface.GetTalkAverage(int agentId, int hgId, CallSourceEnum callDirection, int outgoing)
        {
            var returnValue = 0.0f;
            if (agentId == this._agentStat.AgentID)
            {
                // A negative hgId or a different agent gives 0, and so does a non-negative hgId
                // without an entry. How the average is formed is left to the entry.
                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetTalkAverage(agentId, hgId, callDirection, _agentStat.OutgoingTrunkSiezed);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0.0f;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// As in GetTalkAverage, the entry receives the agent's OutgoingTrunkSiezed count. A
        /// negative hgId, a hunt group without an entry or a different agent gives 0.
        /// </summary>
        float GetCallStatValuesInterface.GetTalkTotalAverage(int agentId, int hgId, int outgoing)
        {
            var returnValue = 0.0f;
            if (agentId == this._agentStat.AgentID)
            {
                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                            if (hgStat != null)
                            {
                                returnValue = hgStat.GetTalkTotalAverage(agentId, hgId, _agentStat.OutgoingTrunkSiezed);
                            }
                        }
                    }
                    else
                    {
                        returnValue = 0.0f;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// The service-level figure is kept only per hunt group. A negative huntgroupId or a
        /// different agent gives 0.
        /// </summary>
        float GetCallStatValuesInterface.GetAPF(int agentId, int huntgroupId, int viewId)
        {
            float returnValue = 0.0f;

            // viewId is passed to the entry unchanged, and hunt group 0 reads the default entry.
            if (agentId == this._agentStat.AgentID && huntgroupId >= 0)
            {
                if (_agentHuntGroupStats.ContainsKey(huntgroupId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[huntgroupId];
                        if (hgStat != null)
                        {
                            returnValue = hgStat.GetAPF(agentId, huntgroupId, viewId);
                        }
                    }
                }
                else
                {
                    returnValue = 0.0f;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Presented calls are every call offered to the agent in one direction: answered via hunt
        /// group, answered direct, lost, sent to voice mail, answered elsewhere and refused. For
        /// example, 10 + 2 + 1 + 1 + 0 + 3 = 17.
        /// </summary>
        int GetCallStatValuesInterface.GetPresentedCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            var returnValue = 0;
            int tempLost = 0;
            int tempRefused = 0;
            int tempAnsweredVM = 0;
            if (agentId == this._agentStat.AgentID)
            {
                // hgStat is this same object seen through the interface, so the three calls below
                // run this class's own getters with their agent-id and hunt-group rules. For hunt
                // group 0, lost and refused come from default entry 0, while voice mail comes from
                // the agent-level counter.
                GetCallStatValuesInterface hgStat = this;

                // Get Lost Case
                if (hgStat != null)
                {
                    // These nested calls take the locks themselves, so they are made before this
                    // method takes _agentStatsLockObj.
                    tempLost = hgStat.GetLostCall(agentId, hgId, callDirection);
                    tempRefused = hgStat.GetRefusedCall(agentId, hgId, callDirection);
                    tempAnsweredVM = hgStat.GetAnsweredVoiceMail(agentId, hgId, callDirection);

                }
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        // A negative hgId leaves the result at 0, since both direction branches
                        // and the replacement below need hgId >= 0.
                        if (hgId >= 0)
                        {
                            returnValue = _agentStat.Incoming + _agentStat.DDIAnswered + tempLost + tempAnsweredVM + _agentStat.AnsweredOther + tempRefused;
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (hgId >= 0)
                        {
                            returnValue = _agentStat.InternalRecvd + _agentStat.DDIInternalAnswered + tempLost + tempAnsweredVM + _agentStat.AnsweredOtherInternal  + tempRefused;
                        }
                    }
                }

                // For a specific hunt group, the group's own presented count is used. The
                // agent-wide direct, answered-elsewhere and voice-mail figures are then added
                // back, because those calls are not tied to any one hunt group.
                if (hgId > 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            GetCallStatValuesInterface hgStat1 = this._agentHuntGroupStats[hgId];
                            if (hgStat1 != null)
                            {
                                // For example, if entry 5 reports 8 presented incoming calls and
                                // the agent has DDIAnswered 2, AnsweredOther 1 and
                                // AnsweredVoiceMail 1, hunt group 5 gives 8 + 2 + 1 + 1 = 12. The
                                // lost and refused values fetched earlier are not used on this
                                // path.
                                returnValue = hgStat1.GetPresentedCall(agentId, hgId, callDirection);
                                // Voice-mail calls are read for hunt group 0, which takes the
                                // default entry's value rather than the agent-level counter.
                                tempAnsweredVM = hgStat.GetAnsweredVoiceMail(agentId, 0, callDirection);
                                if (callDirection == CallSourceEnum.Incoming)
                                {
                                    returnValue += _agentStat.DDIAnswered;
                                    returnValue += _agentStat.AnsweredOther;
                                }
                                else if (callDirection == CallSourceEnum.Internal)
                                {

                                    returnValue += _agentStat.DDIInternalAnswered;
                                    returnValue += _agentStat.AnsweredOtherInternal;
                                }

                                returnValue += tempAnsweredVM;
                            }
                        }
                    }
                    else
                    {
                        // A hunt group above 0 with no entry gives 0, even if the agent has taken
                        // direct calls.
                        returnValue = 0;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the raw activity id last stored by SetAgentState. It gives 0 before the first
        /// SetAgentState and for any other agent id.
        /// </summary>
        int GetAgentStateInterface.GetAgentState(int agentId)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    returnValue = _agentStat.State;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Unlike the other getters, this takes no agent id, so it answers for whichever agent this
        /// object holds.
        /// </summary>
        AgentStateStatisticEnum AgentStateStatisticInterface.GetAgentStateSystem()
        {
            AgentStateStatisticEnum returnValue = 0;
            lock (_agentStatsLockObj)
            {
                returnValue = _currentAgentStatisticState;
            }
            return returnValue;
        }

        /// <summary>
        /// The hunt-group time stamp comes from the group entry. The overall one is
        /// LastActivityUpdate, which moves only when the overall state changes.
        /// </summary>
        DateTime AgentStateStatisticInterface.GetAgentStateTimeStamp(int agentId, int hgId)
        {
            // A hunt group above 0 with no entry gives MinValue, the same value that stands for no
            // recorded time.
            var returnValue = DateTime.MinValue;

            if (hgId > 0)
            {
                if (_agentHuntGroupStats.ContainsKey(hgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        AgentStateStatisticInterface stat = this._agentHuntGroupStats[hgId];
                        if (stat != null)
                        {
                            returnValue = stat.GetAgentStateTimeStamp(agentId, hgId);
                        }
                    }
                }
            }
            else
            {
                lock (_agentStatsLockObj)
                {
                    returnValue = _lastActivityUpdate;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the hunt group id last passed to SetAgentState, or 0 for any other agent id.
        /// </summary>
        int GetAgentStateInterface.GetHuntGroupAssociatedWithAgentState(int agentId)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    returnValue = _agentStat.HuntGroupIdForState;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the start time last passed to SetAgentState, or MinValue for any other agent id.
        /// </summary>
        DateTime GetAgentStateInterface.GetAgentStateTime(int agentId)
        {
            var returnValue = DateTime.MinValue;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    returnValue = _agentStat.StateTime;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the current call's display markers when the call is active. Each marker is
        /// updated in place if present and added otherwise. The call list id and switch id are
        /// hidden from display, and a switch id of 0 leaves any earlier switch marker untouched.
        /// </summary>
        void SetAgentMarkerInfoInterface.SetAgentMarkerBaseInfo(
            int agentId,
            Guid CallListUID,
            bool active,
            string cli,
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallTypeEnum callType,
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum callDirection,
            int switchId
            )
        {
            if (active)
            {
                if (agentId == this._agentStat.AgentID)
                {
                    // MarkerInfo is indexed without a null check, so it must exist before the
                    // first active call. ClearAgentMarker replaces it with a new dictionary rather
                    // than null.
                    lock (_agentStatsLockObj)
                    {
                        // CLI 
                        if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CLI))
                        {
                            // Existing marker objects are changed in place, so anyone holding a
                            // MarkerInfo from this dictionary sees the new CLI at once.
                            // GetSpecificMarkerInfo and GetAgentMarkerReasonCode hand out copies
                            // instead.
                            _agentStat.MarkerInfo[MarkerInfoType.CLI].MarkerValue = cli;
                        }
                        else
                        {
                            //add it
                            var markerInfo = new MarkerInfo();
                            markerInfo.MarkerId = MarkerInfoType.CLI;
                            markerInfo.MarkerValue = cli;

                            _agentStat.MarkerInfo.Add(MarkerInfoType.CLI, markerInfo);
                        }

                        if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CallType))
                        {
                            // IsHidden is not set for the call-type and direction markers, unlike
                            // the call-list and switch markers below.
                            _agentStat.MarkerInfo[MarkerInfoType.CallType].MarkerValue = callType;
                        }
                        else
                        {
                            //add it
                            var markerInfo = new MarkerInfo();
                            markerInfo.MarkerId = MarkerInfoType.CallType;
                            markerInfo.MarkerValue = callType;

                            _agentStat.MarkerInfo.Add(MarkerInfoType.CallType, markerInfo);
                        }
                        if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CallDirection))
                        {
                            _agentStat.MarkerInfo[MarkerInfoType.CallDirection].MarkerValue = callDirection;
                        }
                        else
                        {
                            //add it
                            var markerInfo = new MarkerInfo();
                            markerInfo.MarkerId = MarkerInfoType.CallDirection;
                            markerInfo.MarkerValue = callDirection;


                            _agentStat.MarkerInfo.Add(MarkerInfoType.CallDirection, markerInfo);
                        }

                        if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CallListUID))
                        {
                            // An existing call-list marker keeps whatever IsHidden value it
                            // already had. Only a newly added one is marked hidden here.
                            _agentStat.MarkerInfo[MarkerInfoType.CallListUID].MarkerValue = CallListUID;
                        }
                        else
                        {
                            //add it
                            var markerInfo = new MarkerInfo();
                            markerInfo.MarkerId = MarkerInfoType.CallListUID;
                            markerInfo.MarkerValue = CallListUID;
                            markerInfo.IsHidden = true;

                            _agentStat.MarkerInfo.Add(MarkerInfoType.CallListUID, markerInfo);
                        }

                        if (switchId != 0)
                        {
                            if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.SwitchID))
                            {
                                _agentStat.MarkerInfo[MarkerInfoType.SwitchID].MarkerValue = switchId;
                            }
                            else
                            {
                                //add it
                                var markerInfo = new MarkerInfo();
                                markerInfo.MarkerId = MarkerInfoType.SwitchID;
                                markerInfo.MarkerValue = switchId;
                                markerInfo.IsHidden = true;

                                _agentStat.MarkerInfo.Add(MarkerInfoType.SwitchID, markerInfo);
                            }
                        }
                    }
                }
            }
        }

        void SetAgentMarkerInfoInterface.SetAgentMarkerLoggedOn(int agentId, DateTime loggedIn)
        {
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    // The logged-on and logged-off markers use separate keys. Setting one never
                    // removes the other, so both can be present after a logoff.
                    if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.LoggedIn))
                    {
                        _agentStat.MarkerInfo[MarkerInfoType.LoggedIn].MarkerValue = loggedIn;
                    }
                    else
                    {
                        //add it
                        var markerInfo = new MarkerInfo();
                        markerInfo.MarkerId = MarkerInfoType.LoggedIn;
                        markerInfo.MarkerValue = loggedIn;

                        _agentStat.MarkerInfo.Add(MarkerInfoType.LoggedIn, markerInfo);
                    }
                }
            }
        }

        /// <summary>
        /// The same upsert as SetAgentMarkerLoggedOn, under the LoggedOut key. The LoggedIn marker
        /// is left as it is.
        /// </summary>
        void SetAgentMarkerInfoInterface.SetAgentMarkerLoggedOff(int agentId, DateTime loggedOut)
        {
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.LoggedOut))
                    {
                        _agentStat.MarkerInfo[MarkerInfoType.LoggedOut].MarkerValue = loggedOut;
                    }
                    else
                    {
                        //add it
                        var markerInfo = new MarkerInfo();
                        markerInfo.MarkerId = MarkerInfoType.LoggedOut;
                        markerInfo.MarkerValue = loggedOut;

                        _agentStat.MarkerInfo.Add(MarkerInfoType.LoggedOut, markerInfo);
                    }
                }
            }
        }

        /// <summary>
        /// A null reason is ignored and leaves any earlier reason in place. An empty string is
        /// stored.
        /// </summary>
        void SetAgentMarkerInfoInterface.SetAgentMarkerReason(int agentId, string reason)
        {
            if (reason == null)
            {
                return;
            }
            // A non-null reason for another agent id is also dropped. A matching one overwrites
            // the previous reason text in place.
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.Reason))
                    {
                        _agentStat.MarkerInfo[MarkerInfoType.Reason].MarkerValue = reason;
                    }
                    else
                    {
                        //add it
                        var markerInfo = new MarkerInfo();
                        markerInfo.MarkerId = MarkerInfoType.Reason;
                        markerInfo.MarkerValue = reason;

                        _agentStat.MarkerInfo.Add(MarkerInfoType.Reason, markerInfo);
                    }
                }
            }
        }

        /// <summary>
        /// A null CLI leaves both CLI and call-list markers as they were. Inactive calls change
        /// nothing.
        /// </summary>
        void SetAgentMarkerInfoInterface.SetAgentMarkerCLI(int agentId, Guid CallListUID, bool active, string cli, int switchId)
        {
            if (active)
            {
                if (cli == null)
                {
                    return;
                }
                    // A non-null CLI for another agent id changes nothing. Unlike
                    // SetAgentMarkerBaseInfo, the call-type, direction and switch markers are not
                    // touched here.
                    if (agentId == this._agentStat.AgentID)
                    {
                        lock (_agentStatsLockObj)
                        {
                            // CLI 
                            if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CLI))
                            {
                                _agentStat.MarkerInfo[MarkerInfoType.CLI].MarkerValue = cli;
                            }
                            else
                            {
                                //add it
                                var markerInfo = new MarkerInfo();
                                markerInfo.MarkerId = MarkerInfoType.CLI;
                                markerInfo.MarkerValue = cli;
                                _agentStat.MarkerInfo.Add(MarkerInfoType.CLI, markerInfo);
                            }

                            if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CallListUID))
                            {
                                _agentStat.MarkerInfo[MarkerInfoType.CallListUID].MarkerValue = CallListUID;
                            }
                            else
                            {
                                //add it
                                var markerInfo = new MarkerInfo();
                                markerInfo.MarkerId = MarkerInfoType.CallListUID;
                                markerInfo.MarkerValue = CallListUID;
                                markerInfo.IsHidden = true;

                                _agentStat.MarkerInfo.Add(MarkerInfoType.CallListUID, markerInfo);
                            }
                        }
                    }
                }
        }

        void SetAgentMarkerInfoInterface.ClearAgentMarkerCLI(int agentId)
        {
            // Only the CLI marker is removed. The call type, direction, call list and switch
            // markers from the same call stay until ClearAgentMarker.
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.CLI))
                    {
                        _agentStat.MarkerInfo.Remove(MarkerInfoType.CLI);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the whole marker dictionary rather than clearing it, so anyone still holding
        /// the old dictionary keeps its contents.
        /// </summary>
        void SetAgentMarkerInfoInterface.ClearAgentMarker(int agentId)
        {
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    // A null dictionary is left null, and the marker setters would then throw on
                    // their ContainsKey call.
                    if (_agentStat.MarkerInfo != null)
                    {
                        _agentStat.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
                    }
                }
            }
        }

        /// <summary>
        /// The dictionary returned is the agent's own marker dictionary, not a copy, whenever the
        /// agent id matches, except that includeReason set with an existing reason gives a copy
        /// without the reason. A non-matching id gets a new, empty dictionary.
        /// </summary>
        Dictionary<MarkerInfoType, MarkerInfo> SetAgentMarkerInfoInterface.GetAgentMarkerInfo(int agentId, bool includeReason)
        {
            // For example, with markers CLI and Reason, includeReason true returns a new
            // dictionary holding only CLI. includeReason false returns the live dictionary, Reason
            // included. A caller that changes what it receives may therefore change the agent's
            // own markers.
            var returnValue = new Dictionary<MarkerInfoType, MarkerInfo>();

            if (agentId == this._agentStat.AgentID)
            {
                if (includeReason)
                {
                    if (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.Reason))
                    {
                        // The copy is shallow: its MarkerInfo objects are shared with the agent's
                        // dictionary, so changing one through the copy changes the stored marker
                        // too.
                        returnValue = new Dictionary<MarkerInfoType, MarkerInfo>(_agentStat.MarkerInfo);
                        returnValue.Remove(MarkerInfoType.Reason);
                        return returnValue;
                    }
                    else
                    {
                        return _agentStat.MarkerInfo;
                    }
                }
                else
                {
                    return _agentStat.MarkerInfo;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns a new dictionary holding a copy of just the reason marker, or an empty one.
        /// </summary>
        Dictionary<MarkerInfoType, MarkerInfo> SetAgentMarkerInfoInterface.GetAgentMarkerReasonCode(int agentId)
        {
            var returnValue = new Dictionary<MarkerInfoType, MarkerInfo>();

            // Only the value is copied into a fresh MarkerInfo. IsHidden and any other fields of
            // the stored marker are not carried over.
            if ((agentId == this._agentStat.AgentID) && (_agentStat.MarkerInfo.ContainsKey(MarkerInfoType.Reason)))
            {
                var reasonCode = new MarkerInfo();
                reasonCode.MarkerId = MarkerInfoType.Reason;
                reasonCode.MarkerValue = _agentStat.MarkerInfo[MarkerInfoType.Reason].MarkerValue;
                returnValue.Add(MarkerInfoType.Reason, reasonCode);
            }

            return returnValue;
        }

        /// <summary>
        /// A missing marker or a different agent gives a new MarkerInfo with default fields rather
        /// than null.
        /// </summary>
        MarkerInfo SetAgentMarkerInfoInterface.GetSpecificMarkerInfo(int agentId, MarkerInfoType requiredType)
        {
            var returnValue = new MarkerInfo();

            if (agentId == this._agentStat.AgentID)
            {
                if (_agentStat.MarkerInfo.ContainsKey(requiredType))
                {
                    returnValue.MarkerId = requiredType;
                    // Only the id and value are copied, so changes to the returned object do not
                    // reach the stored marker.
                    returnValue.MarkerValue = _agentStat.MarkerInfo[requiredType].MarkerValue;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Replaces the agent's current state and adds the time spent in the previous state to that
        /// state's running total. A previous state of 0 is treated as no prior state and adds
        /// nothing.
        /// </summary>
        void SetAgentStateInterface.SetAgentState(int agentId, int huntgroupId, int activityId, DateTime stateStartTime)
        {
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    // The previous state and its start are captured before being overwritten,
                    // because the accumulation below needs the old start.
                    var prevById = _agentStat.State;
                    var prevDT = _agentStat.StateTime;

                    _agentStat.State = activityId;
                    _agentStat.StateTime = stateStartTime;
                    _agentStat.HuntGroupIdForState = huntgroupId;

                    if (prevById != 0)
                    {
                        // For example, a previous state that started at 10:00:00, replaced at
                        // 10:02:30, contributes 2 minutes 30 seconds.
                        var agentStateChangeTimeDiff = stateStartTime.Subtract(prevDT);
                        // The first accumulation for a state is stored as DateTime.MinValue plus
                        // the span, so the DateTime itself carries the total. For example, 90
                        // seconds becomes MinValue + 90 s, and a later 30 seconds makes it
                        // MinValue + 120 s. A stateStartTime earlier than the previous start gives
                        // a negative span, and adding that to MinValue throws
                        // ArgumentOutOfRangeException.
                        if (_agentStat.AccumulatedStateTimes.ContainsKey(prevById))
                        {
                            _agentStat.AccumulatedStateTimes[prevById] = _agentStat.AccumulatedStateTimes[prevById].Add(agentStateChangeTimeDiff);
                        }
                        else
                        {
                            _agentStat.AccumulatedStateTimes.Add(prevById, DateTime.MinValue.Add(agentStateChangeTimeDiff));
                        }
                    }
                }
            }
        }
                            
        /// <summary>
        /// Internal calls report calls made; agent-initiated calls report calls started, which
        /// differs from the trunk-seizure count in GetOutBoundCallValue.
        /// </summary>
        int GetInitiatedCallStatValueInterface.GetInitiatedCallValue(int agentId, CallSourceEnum callDirection)
        {
            // For example, after five calls counted by IncrementCallMade and three counted by
            // IncrementOutBoundCallMade, this returns 5 for AgentInitiated while
            // GetOutBoundCallValue returns 3. Internal gives InternalMade in both methods, and any
            // other direction gives 0.
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Internal)
                    {
                        returnValue = _agentStat.InternalMade;
                    }
                    else if (callDirection == CallSourceEnum.AgentInitiated)
                    {
                        returnValue = _agentStat.Outgoing;
                    }
                }
            }

            return returnValue;
        }

        int GetInitiatedCallStatValueInterface.GetOutBoundCallValue(int agentId, CallSourceEnum callDirection)
        {
            var returnValue = 0;

            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Internal)
                    {
                        returnValue = _agentStat.InternalMade;
                    }
                    else if (callDirection == CallSourceEnum.AgentInitiated)
                    {
                        // This count is raised only by IncrementOutBoundCallMade, at most once per
                        // remembered call id.
                        returnValue = _agentStat.OutgoingTrunkSiezed;
                    }
                }
            }

            return returnValue;
        }

        void InitiatedCallStatInterface.IncrementCallMade(int agentId, CallSourceEnum callDirection, Dictionary<int, HG> huntGroups)
        {
            if (agentId == this._agentStat.AgentID)
            {
                lock (_agentStatsLockObj)
                {
                    // An internal call made raises only the agent's InternalMade. No hunt-group
                    // entry or shared HG object is touched.
                    if (callDirection == CallSourceEnum.Internal)
                    {
                        this._agentStat.InternalMade++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                              TraceEventType.Verbose,
                              (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementCallMade,
                              "Agent Stat item IncrementCallMade - Internal: " +
                              agentId + " Call Direction = " + callDirection + " New Value InternalMade =" + _agentStat.InternalMade);
                    }
                    else if (callDirection == CallSourceEnum.AgentInitiated)
                    {
                        this._agentStat.Outgoing++;
                        // Every hunt-group entry, including default entry 0, bumps Outgoing on the
                        // matching HG. huntGroups must therefore contain a key for each entry, 0
                        // included, or KeyNotFoundException is thrown.
                        foreach (HuntGroupAgentPerspectiveStat huntGroupStat in this._agentHuntGroupStats.Values)
                        {
                            huntGroups[huntGroupStat.HuntGroupId].Outgoing++;
                        }
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                             TraceEventType.Verbose,
                             (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementCallMade,
                             "Agent Stat item IncrementCallMade - Outbound: " +
                             agentId + " Call Direction = " + callDirection + " New Value Outgoing =" + _agentStat.Outgoing);
                    }
                }
            }
        }


        /// <summary>
        /// Counts an outbound trunk seizure at most once per call id. The id is remembered in
        /// CallListuid whether or not it was counted, so repeat events for the same call add
        /// nothing until RemoveClearedCalls forgets the id. Agents whose full name is "Non Agent"
        /// are never counted.
        /// </summary>
        void InitiatedCallStatInterface.IncrementOutBoundCallMade(int agentId, Guid callId, CallSourceEnum callDirection, Dictionary<int, HG> huntGroups,StatisticsCache statcache)
        {
            if (callDirection == CallSourceEnum.AgentInitiated)
            {
                // CallListuid and FullName must be non-null, since a null FullName throws from
                // Equals. agentId is not compared with this agent's id before counting.
                if (!_agentStat.CallListuid.Contains(callId) && !_agentStat.FullName.Equals("Non Agent"))
                {
                    // For example, two seizure events for call A and one for call B raise
                    // OutgoingTrunkSiezed by 2, not 3, as long as A is not removed through
                    // RemoveClearedCalls in between.
                    this._agentStat.OutgoingTrunkSiezed++;
                    foreach (HuntGroupAgentPerspectiveStat huntGroupStat in this._agentHuntGroupStats.Values)
                    {
                        // Only hunt groups the cache reports this agent as a member of receive the
                        // seizure. huntGroups must hold every such id, or the indexer throws.
                        if (statcache.IsAgentMemberOfHuntGroup(agentId, huntGroupStat.HuntGroupId))
                        {
                            huntGroups[huntGroupStat.HuntGroupId].OutgoingTrunkSiezed++;
                        }
                    }
                    RealtimeUtilities.CacheTraceSource.TraceEvent(
                         TraceEventType.Verbose,
                         (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementCallMade,
                         "Agent Stat item IncrementCallMade - Outbound: " +
                         agentId + " Call Direction = " + callDirection + " New Value Outgoing =" + _agentStat.Outgoing);
                }
                // Recorded even for the "Non Agent" case, so the set grows for every distinct
                // outbound call until cleared.
                _agentStat.CallListuid.Add(callId);
            }
        }

        /// <summary>
        /// Forgets a call id so that a later outbound event with the same id would be counted
        /// again. Unknown ids are ignored.
        /// </summary>
        public void RemoveClearedCalls(int agentId, Guid callId)
        {
            // agentId is not compared, so the id is removed from this agent's set whatever agent
            // id is passed.
            if(_agentStat.CallListuid.Contains(callId))
            {
                _agentStat.CallListuid.Remove(callId);
            }
        }

        /// <summary>
        /// Records one answered call. Incoming calls via a hunt group count as Incoming for members
        /// and as DDIAnswered for non-members. Incoming calls without a hunt group always count as
        /// DDIAnswered. Internal calls via a hunt group always count as InternalRecvd, and also as
        /// DDIInternalAnswered for non-members. Overflow counters rise only for calls that came via
        /// a hunt group.
        /// </summary>
        void IncrementCallStatInterface.IncrementAnswered(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isEnquiryCall, bool isHGMember)
        {
            lock (_agentStatsLockObj)
            {
                // For example, an overflowed incoming call on hunt group 5 answered by a member
                // raises Incoming and OverflowedAnswered, then entry 5 (created if missing) and
                // default entry 0. The same call answered by a non-member raises only DDIAnswered
                // and OverflowedAnswered. On hunt group 0 it raises DDIAnswered alone. agentId is
                // not compared here.
                if (callDirection == CallSourceEnum.Incoming)
                {
                    if (hgId > 0)
                    {
                        if (isHGMember)
                        {
                            this._agentStat.Incoming++;
                        }
                        else
                        {
                            this._agentStat.DDIAnswered++;
                        }

                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAnswered,
                            "Agent Stat item IncrementAgentAnswered - via Hunt Group: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Incomming =" + _agentStat.Incoming);

                        if (isOverflowed)
                        {
                            this._agentStat.OverflowedAnswered++;
                        }
                    }
                    else
                    {
                        this._agentStat.DDIAnswered++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAnswered,
                            "Agent Stat item IncrementAgentAnswered - direct: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    if (hgId > 0)
                    {
                        // For example, an internal call on hunt group 5 answered by a non-member
                        // raises both InternalRecvd and DDIInternalAnswered, so that one call
                        // appears in both counters.
                        this._agentStat.InternalRecvd++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAgentAnswered,
                            "Agent Stat item IncrementAgentAnswered - Internal Recvd: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection +
                            " New Value Internal Recvd = " + _agentStat.InternalRecvd);

                        if (!isHGMember) //When default HG
                            this._agentStat.DDIInternalAnswered++;

                        if (isOverflowed)
                        {
                            this._agentStat.OverflowedAnsweredInternal++;
                        }
                    }
                    else
                    {
                        this._agentStat.DDIInternalAnswered++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAgentAnswered,
                            "Agent Stat item IncrementAgentAnswered - Internal Direct: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + 
                            " New Value Internal Direct = " + _agentStat.DDIInternalAnswered);
                    }
                }
            }

            // Hunt-group figures are updated only for members. A non-member answer touches just
            // the agent-level counters above.
            if (hgId > 0)
            {
                if (isHGMember)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgId];

                            // The specific entry is updated before default entry 0, and both
                            // happen within one hold of the lock. A reader taking the same lock
                            // never sees one updated without the other.
                            hgStat.IncrementAnswered(agentId, hgId, callDirection, isOverflowed, isEnquiryCall, isHGMember);

                            // Entry 0 is updated alongside the specific group so the default group
                            // carries the agent's total across groups.
                            hgStat = this._agentHuntGroupStats[0];//update default HG
                            hgStat.IncrementAnswered(agentId, 0, callDirection, isOverflowed, isEnquiryCall, isHGMember);

                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementAnswered,
                                "Agent Stat -> Hunt Group IncrementAgentAnswered : " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                        }
                    }
                    else
                    {
                        // The new entry is filled outside the lock and only the dictionary insert
                        // is locked.
                        var newHGStat = new HuntGroupAgentPerspectiveStat(hgId);

                        ((IncrementCallStatInterface)newHGStat).IncrementAnswered(agentId, hgId, callDirection, isOverflowed, isEnquiryCall, isHGMember);
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            this._agentHuntGroupStats.Add(hgId, newHGStat);
                            IncrementCallStatInterface hgStat = this._agentHuntGroupStats[0];//update default HG
                            // On this path the default entry receives the real hgId, while the
                            // existing-entry path above passes 0.
                            hgStat.IncrementAnswered(agentId, hgId, callDirection, isOverflowed, isEnquiryCall, isHGMember);
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                                "Agent Stat -> Hunt Group IncrementAgentAnswered - Creating hunt group entry for stat: " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts a call answered elsewhere. Incoming raises AnsweredOther and Internal raises
        /// AnsweredOtherInternal. The entry for any hgId &gt;= 0, created if missing, then gets the
        /// same call. Unlike IncrementAnswered, there is no membership test, and default entry 0 is
        /// not updated alongside another group.
        /// </summary>
        void IncrementCallStatInterface.IncrementAnsweredOther(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isEnquiryCall)
        {
            lock (_agentStatsLockObj)
            {
                if (callDirection == CallSourceEnum.Incoming)
                {
                    this._agentStat.AnsweredOther++;
                    RealtimeUtilities.CacheTraceSource.TraceEvent(
                        TraceEventType.Verbose,
                        (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAgentAnswered,
                        "Agent Stat item IncrementAgentAnsweredOther - direct: " +
                        agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    this._agentStat.AnsweredOtherInternal++;
                    RealtimeUtilities.CacheTraceSource.TraceEvent(
                        TraceEventType.Verbose,
                        (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAgentAnswered,
                        "Agent Stat item IncrementAgentAnswered - Internal Recvd: " +
                        agentId + " HGId: " + hgId + " Call Direction = " + callDirection +
                        " New Value Internal Recvd = " + _agentStat.InternalRecvd);
                }
            }

            // Hunt group 0 here updates the default entry directly. Negative ids touch only the
            // agent counters.
            if (hgId >= 0)
            {
                if (_agentHuntGroupStats.ContainsKey(hgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgId];

                        hgStat.IncrementAnsweredOther(agentId, hgId, callDirection, isOverflowed, isEnquiryCall);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementAnswered,
                            "Agent Stat -> Hunt Group IncrementAgentAnsweredOther : " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
                else
                {
                    var newHGStat = new HuntGroupAgentPerspectiveStat(hgId);

                    ((IncrementCallStatInterface)newHGStat).IncrementAnsweredOther(agentId, hgId, callDirection, isOverflowed, isEnquiryCall);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(hgId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementAgentAnsweredOther - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        /// <summary>
        /// The same pattern as IncrementAnsweredOther, for calls sent to voice mail. The agent
        /// counter is raised first, then the entry for any hgId &gt;= 0. Hunt group 0 goes to the
        /// default entry, and a missing group is created.
        /// </summary>
        void IncrementCallStatInterface.IncrementAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed)
        {
            lock (_agentStatsLockObj)
            {
                if (callDirection == CallSourceEnum.Incoming)
                {
                    this._agentStat.AnsweredVoiceMail++;
                    RealtimeUtilities.CacheTraceSource.TraceEvent(
                        TraceEventType.Verbose,
                        (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAgentAnswered,
                        "Agent Stat item IncrementAgentAnsweredVoiceMail - direct: " +
                        agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    this._agentStat.AnsweredVoiceMailInternal++;
                    RealtimeUtilities.CacheTraceSource.TraceEvent(
                        TraceEventType.Verbose,
                        (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementAgentAnswered,
                        "Agent Stat item IncrementAgentAnsweredVoiceMail - Internal Recvd: " +
                        agentId + " HGId: " + hgId + " Call Direction = " + callDirection +
                        " New Value Internal Recvd = " + _agentStat.InternalRecvd);
                }
            }

            if (hgId >= 0)
            {
                if (_agentHuntGroupStats.ContainsKey(hgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgId];

                        hgStat.IncrementAnsweredVoiceMail(agentId, hgId, callDirection, isOverflowed);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementAnswered,
                            "Agent Stat -> Hunt Group IncrementAgentAnsweredOther : " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
                else
                {
                    var newHGStat = new HuntGroupAgentPerspectiveStat(hgId);

                    ((IncrementCallStatInterface)newHGStat).IncrementAnsweredVoiceMail(agentId, hgId, callDirection, isOverflowed);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(hgId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementAgentAnsweredVoiceMail - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        /// <summary>
        /// A refusal with a negative hgId changes nothing, since both the agent counters and the
        /// entry update need hgId &gt;= 0. For example, an incoming refusal on hunt group 3 raises
        /// Refused and passes the call to entry 3, creating it if needed.
        /// </summary>
        void IncrementCallStatInterface.IncrementRefusedCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            lock (_agentStatsLockObj)
            {
                if (callDirection == CallSourceEnum.Incoming)
                {
                    if (hgId >= 0)
                    {
                        this._agentStat.Refused++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementRefusedCall,
                            "Agent Stat item IncrementRefusedCall - via Hunt Group: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Refused =" + this._agentStat.Refused);
                    }
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    if (hgId >= 0)
                    {
                        this._agentStat.InternalRefused++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemInternalRefused,
                            "Agent Stat item InternalRefused - Internal Refused via Hunt Group: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Internal Refused = " + this._agentStat.InternalRefused);
                    }
                }
            }

            if (hgId >= 0)
            {
                if (_agentHuntGroupStats.ContainsKey(hgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgId];
                        hgStat.IncrementRefusedCall(agentId, hgId, callDirection);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementRefusedCall,
                            "Agent Stat -> Hunt Group IncrementRefusedCall : " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
                else
                {
                    var newHGStat = new HuntGroupAgentPerspectiveStat(hgId);

                    ((IncrementCallStatInterface)newHGStat).IncrementRefusedCall(agentId, hgId, callDirection);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(hgId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementRefusedCall - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        /// <summary>
        /// Hunt-group (non-direct) losses go to Lost or InternalLost plus their overflow counters.
        /// Direct losses go to DDILost or DDIInternalLost and are not counted at all when flagged
        /// as overflowed.
        /// </summary>
        void IncrementCallStatInterface.IncrementLostCall(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed,bool isDirect)
        {
            lock (_agentStatsLockObj)
            {
                // For example, a non-direct overflowed incoming loss on hunt group 3 raises Lost
                // and OverflowedLost and goes to entry 3. A direct, non-overflowed incoming loss
                // on hunt group 0 raises DDILost and goes to every entry. A direct loss flagged as
                // overflowed raises no agent counter but still reaches every entry with the flag
                // set.
                if (!isDirect)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        if (hgId >= 0)
                        {
                            this._agentStat.Lost++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementLostCall,
                                "Agent Stat item IncrementLostCall - via Hunt Group: " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Incomming =" + this._agentStat.Lost);

                            if (isOverflowed)
                            {
                                this._agentStat.OverflowedLost++;
                            }
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (hgId >= 0)
                        {
                            this._agentStat.InternalLost++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementLostCall,
                                "Agent Stat item IncrementLostCall - via Hunt Group: " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value InternalLost =" + this._agentStat.InternalLost);

                            if (isOverflowed)
                            {
                                this._agentStat.OverflowedLostInternal++;
                            }
                        }
                    }
                }
                else//if direct
                {
                    if(!isOverflowed)
                    {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        if (hgId >= 0)
                        {
                            this._agentStat.DDILost++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementLostCall,
                                "Agent Stat item IncrementLostCall - via Direct: " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Incomming =" + this._agentStat.DDILost);
                        }
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        if (hgId >= 0)
                        {
                            this._agentStat.DDIInternalLost++;
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrementLostCall,
                                "Agent Stat item IncrementLostCall - via Direct: " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value InternalLost =" + this._agentStat.DDIInternalLost);
                        }
                    }
                    }
                }
            }

            // A direct loss with a negative hgId raises no agent counter, yet still reaches every
            // entry below, since that branch does not test hgId.
            if (!isDirect)
            {
                if (hgId >= 0)
                {
                    if (_agentHuntGroupStats.ContainsKey(hgId))
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgId];
                            hgStat.IncrementLostCall(agentId, hgId, callDirection, isOverflowed,isDirect);
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementLostCall,
                                "Agent Stat -> Hunt Group IncrementLostCall : " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                        }
                    }
                    else
                    {
                        var newHGStat = new HuntGroupAgentPerspectiveStat(hgId);

                        ((IncrementCallStatInterface)newHGStat).IncrementLostCall(agentId, hgId, callDirection, isOverflowed,isDirect);
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            this._agentHuntGroupStats.Add(hgId, newHGStat);
                            RealtimeUtilities.CacheTraceSource.TraceEvent(
                                TraceEventType.Verbose,
                                (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                                "Agent Stat -> Hunt Group IncrementLostCall - Creating hunt group entry for stat: " +
                                agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                        }
                    }
                }
            }
            else
            {
                // A direct loss belongs to no single hunt group, so it is passed to every
                // hunt-group entry the agent has, each with its own id.
                lock (_agentHuntGroupStatsLockObj)
                {
                    foreach (HuntGroupAgentPerspectiveStat hgs in this._agentHuntGroupStats.Values)
                    {
                        IncrementCallStatInterface hgStat = hgs;
                        // Each entry receives its own HuntGroupId rather than the caller's hgId.
                        hgStat.IncrementLostCall(agentId, hgs.HuntGroupId, callDirection, isOverflowed, isDirect);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementLostCall,
                            "Agent Stat -> Hunt Group IncrementLostCall : " +
                            agentId + " HGId: " + hgs.HuntGroupId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        void IncrementCallStatInterface.IncrementAnsweredOverflowedOrigin(int agentId, int originHgId, CallSourceEnum callDirection)
        {
            // Only the origin group's entry changes, and it is created if missing. No agent
            // counter moves, originHgId 0 or below does nothing, and agentId is not compared.
            if (originHgId > 0)
            {
                if (_agentHuntGroupStats.ContainsKey(originHgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        IncrementCallStatInterface hgStat = this._agentHuntGroupStats[originHgId];
                        hgStat.IncrementAnsweredOverflowedOrigin(agentId, originHgId, callDirection);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementAnswered,
                            "Agent Stat -> Hunt Group IncrementAnsweredOverflowedOrigin : " +
                            agentId + " HGId: " + originHgId + " Call Direction = " + callDirection);
                    }
                }
                else
                {
                    var newHGStat = new HuntGroupAgentPerspectiveStat(originHgId);

                    ((IncrementCallStatInterface)newHGStat).IncrementAnsweredOverflowedOrigin(agentId, originHgId, callDirection);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(originHgId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementAnsweredOverflowedOrigin - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + originHgId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        void IncrementCallStatInterface.IncrementLostOverflowedOrigin(int agentId, int originHgId, CallSourceEnum callDirection)
        {
            // The same as IncrementAnsweredOverflowedOrigin, for calls lost after overflowing from
            // originHgId.
            if (originHgId > 0)
            {
                if (_agentHuntGroupStats.ContainsKey(originHgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        IncrementCallStatInterface hgStat = this._agentHuntGroupStats[originHgId];
                        hgStat.IncrementLostOverflowedOrigin(agentId, originHgId, callDirection);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementAnswered,
                            "Agent Stat -> Hunt Group IncrementLostOverflowedOrigin : " +
                            agentId + " HGId: " + originHgId + " Call Direction = " + callDirection);
                    }
                }
                else
                {
                    var newHGStat = new HuntGroupAgentPerspectiveStat(originHgId);

                    ((IncrementCallStatInterface)newHGStat).IncrementLostOverflowedOrigin(agentId, originHgId, callDirection);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(originHgId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementLostOverflowedOrigin - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + originHgId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        /// <summary>
        /// A transfer counts as from a hunt group only when hgId &gt;= 0 and it is not direct. Any
        /// other case, including a negative hgId, counts as a DDI transfer and is spread to every
        /// hunt-group entry below.
        /// </summary>
        void IncrementCallStatInterface.IncrementTransferredOrigin(int agentId, int hgId, CallSourceEnum callDirection, bool isDirect)
        {
            lock (_agentStatsLockObj)
            {
                // For example, a non-direct incoming transfer from hunt group 4 raises
                // TransferedFrom and goes to entry 4. A direct one raises DDITransferedFrom and
                // reaches every entry. One with hunt group -1 and isDirect false also counts as
                // DDITransferedFrom and reaches every entry.
                if (callDirection == CallSourceEnum.Incoming)
                {
                    if (hgId >= 0 && !isDirect)
                    {
                        this._agentStat.TransferedFrom++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrement_transferedFrom,
                            "Agent Stat item Increment _transferedFrom - via Hunt Group: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Incomming =" + this._agentStat.TransferedFrom);
                    }
                    else
                    {
                        this._agentStat.DDITransferedFrom++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrement_transferedFrom,
                            "Agent Stat item Increment _transferedFrom - via Direct: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + " New Value Incomming =" + this._agentStat.DDITransferedFrom);
                    }
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    if (hgId >= 0 && !isDirect)
                    {
                        this._agentStat.TransferedFromInternal++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrement_tranferedFromInternal,
                            "Agent Stat item Increment _transferedFromInternal - direct: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + "New Value Incomming =" + this._agentStat.TransferedFromInternal);
                    }
                    else
                    {
                        this._agentStat.DDIInternalTransferedFrom++;
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingAgentStatItemIncrement_tranferedFromInternal,
                            "Agent Stat item Increment _transferedFromInternal - direct: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection + "New Value Incomming =" + this._agentStat.DDIInternalTransferedFrom);
                    }
                }
            }

            // Every case that did not count as a hunt-group transfer above reaches all entries
            // below, in the same way direct losses are spread.
            if (hgId >= 0 && !isDirect)
            {
                if (_agentHuntGroupStats.ContainsKey(hgId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgId];
                        hgStat.IncrementTransferredOrigin(agentId, hgId, callDirection, isDirect);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementTransferedFrom,
                            "Agent Stat -> Hunt Group IncrementTransferedOrigin : " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
                else
                {
                    var newHGStat = new HuntGroupAgentPerspectiveStat(hgId);

                    ((IncrementCallStatInterface)newHGStat).IncrementTransferredOrigin(agentId, hgId, callDirection, isDirect);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(hgId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementTransferedOrigin - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + hgId + " Call Direction = " + callDirection);
                    }
                }
            }
            else
            {
                lock (_agentHuntGroupStatsLockObj)
                {
                    foreach (HuntGroupAgentPerspectiveStat hgs in this._agentHuntGroupStats.Values)
                    {
                        IncrementCallStatInterface hgStat = hgs;
                        // isDirect is passed through as received. On the negative-hgId path the
                        // entries therefore see false, even though the agent counted a DDI
                        // transfer.
                        hgStat.IncrementTransferredOrigin(agentId, hgs.HuntGroupId, callDirection, isDirect);

                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatItemIncrementTransferedFrom,
                            "Agent Stat -> Hunt Group IncrementTransferedOrigin : " +
                            agentId + " HGId: " + hgs.HuntGroupId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        /// <summary>
        /// Agent-level talk time is not gathered here. GetTalkTime and GetTotalTalkTime read the
        /// tracker totals that StartAgentTimeTracking and its handlers maintain.
        /// </summary>
        void IncrementCallStatInterface.IncrementTalkTime(int agentId, int hgId, CallSourceEnum callDirection, System.TimeSpan timeSpentInCurrentState)
        {
            // do it in the tracking
        }

        /// <summary>
        /// Service-level (APF) counters are raised twice: on the shared HG objects first, then on
        /// this agent's per-hunt-group entries. Agent-initiated calls are applied to each of the
        /// agent's entries that appear in huntGroupList, not just to huntGroupId.
        /// </summary>
        void IncrementCallStatInterface.IncrementAPFParams(int viewId, int agentId, int huntGroupId, CallSourceEnum callDirection, bool incrementBoth, Dictionary<int, HG> _huntGroups, List<int> huntGroupList)
        {
            IncrementHuntGroupAPFParams(viewId, agentId, huntGroupId, callDirection, incrementBoth, _huntGroups, huntGroupList);
            // The shared HG update above runs even for a negative huntGroupId, provided
            // _huntGroups contains that key. Only this agent's entries need huntGroupId >= 0.
            if (huntGroupId >= 0)
            {
                // For example, an agent-initiated call with entries {0, 2, 6} and huntGroupList
                // {2, 6} raises entries 2 and 6, but only when huntGroupId already has an entry.
                // Otherwise a new entry is made for huntGroupId alone and no other group is
                // raised.
                if (_agentHuntGroupStats.ContainsKey(huntGroupId))
                {
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        if (callDirection == CallSourceEnum.Incoming)
                        {
                            IncrementCallStatInterface hgStat = this._agentHuntGroupStats[huntGroupId];

                            hgStat.IncrementAPFParams(viewId, agentId, huntGroupId, callDirection, incrementBoth, _huntGroups, huntGroupList);
                        }
                        if (callDirection == CallSourceEnum.Internal)
                        {
                            IncrementCallStatInterface hgStat = this._agentHuntGroupStats[huntGroupId];

                            hgStat.IncrementAPFParams(viewId, agentId, huntGroupId, callDirection, incrementBoth, _huntGroups, huntGroupList);
                        }
                        // The loop reads the dictionary while the lock is held. Entries are only
                        // added under this same lock, so the enumeration is not disturbed by
                        // concurrent inserts.
                        if (callDirection == CallSourceEnum.AgentInitiated)
                        {
                            foreach (HuntGroupAgentPerspectiveStat hgp in this._agentHuntGroupStats.Values)
                            {
                                if (huntGroupList.Contains(hgp.HuntGroupId))
                                {
                                    IncrementCallStatInterface hgStat = this._agentHuntGroupStats[hgp.HuntGroupId];

                                    hgStat.IncrementAPFParams(viewId, agentId, hgp.HuntGroupId, callDirection, incrementBoth, _huntGroups, huntGroupList);
                                }
                            }
                        }

                    }
                }
                else
                {
                    // On this path the new entry receives the call whatever the direction, while
                    // the existing-entry path above acts only on Incoming, Internal and
                    // AgentInitiated.
                    var newHGStat = new HuntGroupAgentPerspectiveStat(huntGroupId);

                    ((IncrementCallStatInterface)newHGStat).IncrementAPFParams(viewId, agentId, huntGroupId, callDirection, incrementBoth, _huntGroups, huntGroupList);
                    lock (_agentHuntGroupStatsLockObj)
                    {
                        this._agentHuntGroupStats.Add(huntGroupId, newHGStat);
                        RealtimeUtilities.CacheTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)SbccCachingTraceEvents.SbccCachingHGStatInstanceNewCreate,
                            "Agent Stat -> Hunt Group IncrementAgentAnsweredVoiceMail - Creating hunt group entry for stat: " +
                            agentId + " HGId: " + huntGroupId + " Call Direction = " + callDirection);
                    }
                }
            }
        }

        /// <summary>
        /// Only hunt groups present in _huntGroups are touched. A null dictionary or an unknown
        /// huntGroupId does nothing, even for agent-initiated calls that would fan out to other
        /// groups.
        /// </summary>
        private void IncrementHuntGroupAPFParams(int viewId, int agentId, int huntGroupId, CallSourceEnum callDirection, bool incrementBoth, Dictionary<int, HG> _huntGroups, List<int> huntGroupList)
        {
            if (_huntGroups != null)
            {
                // An agent-initiated call needs huntGroupId itself in _huntGroups before it fans
                // out. Every group it reaches must also be in _huntGroups, or IncrementParams
                // throws KeyNotFoundException.
                if (_huntGroups.ContainsKey(huntGroupId))
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        IncrementParams(_huntGroups, huntGroupId, viewId, incrementBoth);
                    }
                    if (callDirection == CallSourceEnum.Internal)
                    {
                        IncrementParams(_huntGroups, huntGroupId, viewId, incrementBoth);
                    }
                    if (callDirection == CallSourceEnum.AgentInitiated)
                    {
                        // huntGroupList must be non-null for agent-initiated calls.
                        foreach (HuntGroupAgentPerspectiveStat hgp in this._agentHuntGroupStats.Values)
                        {
                            if (huntGroupList.Contains(hgp.HuntGroupId))
                            {
                                IncrementParams(_huntGroups, hgp.HuntGroupId, viewId, incrementBoth);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one answered call to the view's performance figures, plus one call meeting the SLA
        /// when incrementBoth is set. For example, from {SLA 4, answered 5}, a call with
        /// incrementBoth gives {5, 6} and one without gives {4, 6}. A missing view starts from a
        /// new record.
        /// </summary>
        private void IncrementParams(Dictionary<int, HG> huntGroups, int huntGroupId, int viewId, bool incrementBoth)
        {
            HgPerformanceStats hgPerfData;

            // huntGroupId must be a key of huntGroups, and that HG's HgPerformanceStats dictionary
            // must exist, or this lookup throws.
            if (!huntGroups[huntGroupId].HgPerformanceStats.TryGetValue(viewId, out hgPerfData))
            {
                hgPerfData = new HgPerformanceStats();
                if (incrementBoth)
                {
                    hgPerfData.TotalCallsMeetingSLA += 1;
                    hgPerfData.TotalCallsAnswered += 1;
                }
                else
                {
                    hgPerfData.TotalCallsAnswered += 1;
                }
            }
            else
            {
                if (incrementBoth)
                {
                    hgPerfData.TotalCallsMeetingSLA += 1;
                    hgPerfData.TotalCallsAnswered += 1;
                }
                else
                {
                    hgPerfData.TotalCallsAnswered += 1;
                }
            }
            // The record is stored back under viewId, so the update takes effect whether the
            // record type is a class or a struct. It also inserts the record for a new view.
            huntGroups[huntGroupId].HgPerformanceStats[viewId] = hgPerfData;
        }
        /// <summary>
        /// Drives talk- and ring-time tracking from one agent activity. The call's TalkTimeData is
        /// found or created first, the activity type then updates the tracker, and the record is
        /// stored by call id for later activities.
        /// </summary>
        public void StartAgentTimeTracking(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            if (CheckToIgnoreActivity(agentActivity))
            {
                return;
            }

            // The call's record is found or created before any handler runs and stored only after
            // all of them, so every handler works on the same object. If a handler other than the
            // hold handler throws, a newly created record is not stored.
            TalkTimeData talkTimeData = UpdateTalkTimeData(agentActivity);
            // ActivityId ends up as the latest activity's id, whatever UpdateTalkTimeData found.
            talkTimeData.ActivityId = agentActivity.ActivityID;
            switch (agentActivity.ActivityID)
            {
                case (short)AgentActivityType.AgentBusy:
                    HandleBNA(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
                case (short)AgentActivityType.Call:
                    HandleIncoming(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
                case (short)AgentActivityType.Ready:
                    // HandleReadyAPF must run before HandleReady. It tests StartTracking and the
                    // internal flags to close talk and ring periods, and HandleReady then clears
                    // all those flags.
                    HandleReadyAPF(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    HandleReady(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
                case (short)AgentActivityType.Alerting:
                    HandleAlerting(agentActivity, talkTimeData);
                    break;
                case (short)AgentActivityType.ACW:
                    HandleACW(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
                case (short)AgentActivityType.OnHold:
                    // Exceptions while handling hold are swallowed, so the record is still stored
                    // below even if tracking for that hold failed.
                    try
                    {
                        HandleHold(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.Message;
                    }
                    break;
                case (short)AgentActivityType.Outgoing:
                    HandleOutGoing(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
                case (short)AgentActivityType.Busy:
                    // Busy only marks the record and may stop the talk clock; it closes no period
                    // itself.
                    HandleBusy(talkTimeData);
                    break;
                case (short)AgentActivityType.CallInternalMade:
                    HandleInternalMade(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
                case (short)AgentActivityType.CallInternalReceived:
                    HandleInternalReceived(agentActivity, huntGroups, talkTimeData, agentHuntGroupMembership);
                    break;
            }
            // Activity ids with no case still pass through UpdateTalkTimeData and here, so a new
            // call id can get a stored record without any tracking change.
            AddTalkTimeDatatoList(agentActivity, talkTimeData);
        }

        /// <summary>
        /// Alerting events carrying the agent-alerting call action are skipped. A hold is skipped
        /// when it repeats the previous hold with the same start time, so a duplicated hold event
        /// does not close a talk period twice.
        /// </summary>
        private bool CheckToIgnoreActivity(AgentActivity agentActivity)
        {
            if (agentActivity.ActivityID == (int)AgentActivityType.Alerting)
            {
                // Other alerting actions fall through and are handled normally.
                if (agentActivity.CallInformationAction == (int)CallActionEnum.AgentAlerting)
                {
                    return true;
                }
            }
            else if (agentActivity.ActivityID == (int)AgentActivityType.OnHold)
            {
                // Once a hold has been seen, PreviousAgentState stays OnHold, because only this
                // branch sets it. From then on, any hold whose start time equals the last hold's
                // start is skipped, even if other activities came between. For example, two holds
                // at 10:00:00 count once, while a hold at 10:00:05 counts.
                if (_agentTalkTracking.PreviousActivityTimeStamp.CompareTo(agentActivity.StartDate) == 0
                    && _agentTalkTracking.PreviousAgentState == (int)AgentActivityType.OnHold)
                {
                    _agentTalkTracking.PreviousActivityTimeStamp = agentActivity.StartDate;
                    return true;
                }
                _agentTalkTracking.PreviousAgentState = (int)AgentActivityType.OnHold;
                _agentTalkTracking.PreviousActivityTimeStamp = agentActivity.StartDate;
            }
            return false;
        }

        /// <summary>
        /// Ready activities and Ready call categories are never stored. Transferred internal calls
        /// are stored under the transferred call's id, unless they were made by this agent or
        /// marked busy; those use the call's own id. Records already released to observers
        /// (CanProcessData) are not stored again.
        /// </summary>
        private void AddTalkTimeDatatoList(AgentActivity agentActivity, TalkTimeData talkTimeData)
        {
            if ((agentActivity.ActivityID == (int)AgentActivityType.Ready) || ((int)AgentActivityType.Ready == agentActivity.CallCategoryId))
            {
                return;
            }
            // For example, an internal leg with CallListUID C and TransferredCallGuid T is stored
            // under T, joining the original call's record. An internal made or busy leg goes under
            // C instead. This branch does not test CanProcessData, so an already reported record
            // can be stored here again.
            if (agentActivity.TransferredCallGuid != Guid.Empty && agentActivity.CallCategoryId == (int)CallSourceEnum.Internal)
            {
                if (talkTimeData.IsInternalMade || talkTimeData.IsBusy)
                {
                    _agentTalkTimeData[agentActivity.CallListUID] = talkTimeData;
                }
                else
                {
                    _agentTalkTimeData[agentActivity.TransferredCallGuid] = talkTimeData;
                }
                
            }
            else if (agentActivity.CallListUID != Guid.Empty && !talkTimeData.CanProcessData)
            {
                // Outside the transferred-internal case, an empty CallListUID stores nothing, so
                // such calls keep no record between activities.
                _agentTalkTimeData[agentActivity.CallListUID] = talkTimeData;
            }
        }

        private void HandleInternalReceived(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            // An internal received call starts internal tracking and counts as answered. Ring time
            // is added only if the call has not been on hold, so a resumed call does not count the
            // hold as ringing.
            _isInternalCall = true;
            _agentTalkTracking.IsBusy = true;
            _agentTalkTracking.StartInternalRcvdTracking = true;
            _agentTalkTracking.HasCallAnswered = true;
            talkTimeData.IsInternalRecvd = true;
            talkTimeData.HasCallAnswered = true;

            // A tracking start time of MinValue means tracking is idle, so the first internal
            // activity sets it.
            if (DateTime.Compare(_agentTalkTracking.LastActivityUpdateFortimeTracking, DateTime.MinValue) == 0)
            {
                _agentTalkTracking.LastActivityUpdateFortimeTracking = agentActivity.StartDate;
            }
            if (!talkTimeData.HasGoneOnHold)
            {
                talkTimeData.RingTime += _agentTalkTracking.CalculateRingTime(agentActivity);
            }
            // On the first internal activity, the clock was MinValue and has just been set to this
            // activity's start, so this call measures zero. If a clock was already running from
            // 10:00:00 and this activity starts at 10:00:40, 40 seconds go to internal time and
            // are returned. The returned span counts as ring time only for transfer setup calls.
            var ringTime = _agentTalkTracking.StartAgentInternalRcvdTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
            if (talkTimeData.IsTransferSetupCall)
            {
                talkTimeData.RingTime += ringTime;
            }
            // The flag set above is still on here, so the clock is reset to this activity's start,
            // overriding whatever the tracking call chose.
            if (_agentTalkTracking.StartInternalRcvdTracking)
            {
                _agentTalkTracking.LastActivityUpdateFortimeTracking = agentActivity.StartDate;
            }
            // HasGoneOnHold is reset because an internal received call is always treated as a new
            // call.
            talkTimeData.HasGoneOnHold = false; // assume always that it is a new call, not continuation of call on hold. an internal rcvd always gets set to busy
            // The ring start is cleared, so a later alert begins a new ring measurement.
            _agentTalkTracking.LastActivityUpdateForRingtimeTracking = DateTime.MinValue;
        }

        private void HandleInternalMade(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            // With no clock running, the clock is set to this activity's start, and the tracking
            // call below then measures zero from it. A record already marked busy skips the
            // tracking call.
            _isInternalCall = true;
            _agentTalkTracking.IsBusy = true;
            _agentTalkTracking.StartInternalMadeTracking = true;
            // HasCallAnswered is not set for made calls, unlike in the received-call handler.
            talkTimeData.IsInternalMade = true;
            if (DateTime.Compare(_agentTalkTracking.LastActivityUpdateFortimeTracking, DateTime.MinValue) == 0)
            {
                _agentTalkTracking.LastActivityUpdateFortimeTracking = agentActivity.StartDate;
            }
            // Made-call timing is advanced only when the record is not already busy.
            if (!talkTimeData.IsBusy)
            {
                _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
            }
        }

        private void HandleBusy(TalkTimeData talkTimeData)
        {
            // The busy flag on the record later sends transferred internal legs to their own call
            // id in AddTalkTimeDatatoList, and stops HandleInternalMade from timing them.
            talkTimeData.IsBusy = true;
            // Busy stops the talk-time clock unless an internal made call is being timed.
            if (!_agentTalkTracking.StartInternalMadeTracking)
            {
                _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
            }
        }

        private void HandleOutGoing(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            _agentTalkTracking.IsBusy = true;
            _agentTalkTracking.StartOutboundTracking = true;
            // The direction comes from the activity's category. UpdateObservers later drops
            // records whose direction is agent-initiated instead of reporting them.
            talkTimeData.CallDirection = (CallSourceEnum)agentActivity.CallCategoryId;
            if (DateTime.Compare(_agentTalkTracking.LastActivityUpdateFortimeTracking, DateTime.MinValue) == 0)
            {
                _agentTalkTracking.LastActivityUpdateFortimeTracking = agentActivity.StartDate;
            }
            // On a first outgoing activity the clock has just been set to this start, so the
            // outbound period measured here is zero. A later Outgoing activity measures from the
            // clock's current start.
            _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
        }

        /// <summary>
        /// Going on hold closes whichever talk periods are open for the call's category and stops
        /// their clocks. MinValue marks the clock as stopped until the call resumes.
        /// </summary>
        private void HandleHold(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            switch (agentActivity.CallCategoryId)
            {
                case (int)CallSourceEnum.AgentInitiated:
                    // For agent-initiated holds, the outbound period goes to the tracker total and
                    // the hunt groups but not to the record's TalkTime. Only an open incoming
                    // period adds to TalkTime here.
                    if (_agentTalkTracking.StartOutboundTracking)
                    {
                        _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartOutboundTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    if (_agentTalkTracking.StartTracking)
                    {
                        talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        talkTimeData.HasGoneOnHold = true;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    break;
                case (int)CallSourceEnum.Incoming:
                    // On an incoming-category hold, an open outbound period is measured through
                    // the overload that takes a direction, and that time does go into the record's
                    // TalkTime.
                    if (_agentTalkTracking.StartOutboundTracking)
                    {
                        talkTimeData.TalkTime += _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, CallSourceEnum.AgentInitiated, agentHuntGroupMembership);
                        _agentTalkTracking.StartOutboundTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    if (_agentTalkTracking.StartTracking)
                    {
                        talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        talkTimeData.HasGoneOnHold = true;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    break;
                case (int)CallSourceEnum.Internal:
                    // Internal holds close internal periods without changing the record's
                    // TalkTime. Time on a received leg is added as ring time only for transfer
                    // setup calls.
                    if (_agentTalkTracking.StartTracking)
                    {
                        // Incoming talk tracking is closed here only when no internal received
                        // call is being timed.
                        if (!_agentTalkTracking.StartInternalRcvdTracking)//incase internal recv does not switch external activated to ready
                        {
                            _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                            _agentTalkTracking.StartTracking = false;
                            _agentTalkTracking.IsBusy = false;
                            _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                        }
                        // HasGoneOnHold is set even when incoming tracking stays open, so a later
                        // connect keeps the ring time already recorded.
                        talkTimeData.HasGoneOnHold = true;
                    }
                    if (_agentTalkTracking.StartInternalMadeTracking)
                    {
                        _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartInternalMadeTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    if (_agentTalkTracking.StartInternalRcvdTracking)
                    {
                        var ringTime = _agentTalkTracking.StartAgentInternalRcvdTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        talkTimeData.HasGoneOnHold = true;
                        if (talkTimeData.IsTransferSetupCall)
                        {
                            talkTimeData.RingTime += ringTime;
                        }
                        _agentTalkTracking.StartInternalRcvdTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    break;
            }
        }

        /// <summary>
        /// After-call work closes the open talk periods and usually reports the finished call to
        /// observers. Incoming calls without an open talk period are still reported when an
        /// internal made call is in progress or the call went on hold.
        /// </summary>
        private void HandleACW(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            switch (agentActivity.CallCategoryId)
            {
                case (int)CallSourceEnum.AgentInitiated:
                    // With no outbound period open, agent-initiated ACW reports nothing.
                    if (_agentTalkTracking.StartOutboundTracking)
                    {
                        // Outbound talk time replaces, rather than adds to, the recorded talk
                        // time.
                        talkTimeData.TalkTime = _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartOutboundTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                        // When the record's direction is agent-initiated, as HandleOutGoing sets
                        // it, UpdateObservers removes the record from the call list rather than
                        // raising APFhandler.
                        _agentTalkTracking.UpdateObservers = true;
                        UpdateObservers(talkTimeData);
                    }
                    break;
                case (int)CallSourceEnum.Incoming:
                    if (_agentTalkTracking.StartTracking)
                    {
                        talkTimeData.HasGoneInACW = true;
                        // The cached hunt group is replaced with the ACW's own. When the ACW
                        // carries hunt group 0, StartAgentTimeTracking falls back to this cache
                        // and books the closing time to default entry 0.
                        _agentTalkTracking.HuntGroupId = agentActivity.HGID;
                        talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                        _agentTalkTracking.UpdateObservers = true;
                        UpdateObservers(talkTimeData);
                    }
                    else if (_agentTalkTracking.StartInternalMadeTracking || talkTimeData.HasGoneOnHold) //when there is no ready activity after on hold, read activity may not be received,when it is internal call astro to ACCS
                    {
                        _agentTalkTracking.UpdateObservers = true;
                        UpdateObservers(talkTimeData);
                    }
                    if (_agentTalkTracking.StartInternalMadeTracking)
                    {
                        _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartInternalMadeTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    if (_agentTalkTracking.StartInternalRcvdTracking)
                    {
                        _agentTalkTracking.StartAgentInternalRcvdTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartInternalRcvdTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    break;
                case (int)CallSourceEnum.Internal:
                    // For example, suppose a consult leg C was set up from incoming call T with
                    // internal made tracking open. An ACW on C closes that period, reports T's
                    // record if T's direction is incoming, and then removes C's record, while T's
                    // record stays stored.
                    if (_agentTalkTracking.StartInternalMadeTracking)
                    {
                        _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartInternalMadeTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                        TalkTimeData tempTalkTimeData;
                        // The original incoming call's record is found through the transferred id,
                        // and only that call is reported. The internal leg's record is then
                        // purged.
                        if (_agentTalkTimeData.TryGetValue(agentActivity.TransferredCallGuid, out tempTalkTimeData))
                        {
                            if ((tempTalkTimeData.CallDirection == CallSourceEnum.Incoming) && !(agentActivity.TransferredCallGuid == Guid.Empty))
                            {
                                _agentTalkTracking.UpdateObservers = true;
                                UpdateObservers(tempTalkTimeData);
                            }
                        }
                        // C's record is purged even when T's record was not found, so the internal
                        // leg leaves no record either way.
                        PurgeCompletedCalls(agentActivity.CallListUID);
                    }
                    if (_agentTalkTracking.StartInternalRcvdTracking)
                    {
                        _agentTalkTracking.StartAgentInternalRcvdTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartInternalRcvdTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    if (_agentTalkTracking.StartOutboundTracking)
                    {
                        // As in the agent-initiated branch, outbound talk time replaces the
                        // record's TalkTime.
                        talkTimeData.TalkTime = _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartOutboundTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                        _agentTalkTracking.UpdateObservers = true;
                        UpdateObservers(talkTimeData);
                    }
                    break;
            }
        }

        /// <summary>
        /// Alerting starts talk tracking and sets the ring-time start only if it is not already
        /// running, so repeated alerts keep the first start time. The tracked call id is the
        /// transferred call's id when there is one.
        /// </summary>
        private void HandleAlerting(AgentActivity agentActivity, TalkTimeData talkTimeData)
        {
            _agentTalkTracking.StartTracking = true;
            _agentTalkTracking.HasRangatAgentExt = true;
            talkTimeData.HasRangatExt = true;
            talkTimeData.CallDirection = (CallSourceEnum)agentActivity.CallCategoryId;
            if (agentActivity.TransferredCallGuid == Guid.Empty)
            {
                // CallId is what UpdateTalkTimeData looks up on Ready and ACW to reuse the record
                // of a call that rang but was not answered.
                _agentTalkTracking.CallId = agentActivity.CallListUID;
            }
            else
            {
                _agentTalkTracking.CallId = agentActivity.TransferredCallGuid;
                talkTimeData.HuntGroupId = agentActivity.HGID;
            }

            // For example, alerts at 10:00:05 and 10:00:09 keep 10:00:05 as the ring start until a
            // handler clears it.
            if (DateTime.Compare(_agentTalkTracking.LastActivityUpdateForRingtimeTracking, DateTime.MinValue) == 0)
            {
                _agentTalkTracking.LastActivityUpdateForRingtimeTracking = agentActivity.StartDate;
            }

            // The transfer flag is checked before it is set below, so ring time is calculated only
            // on the second and later alerts of a transferred internal call.
            if (talkTimeData.IsTransferSetupCall)
            {
                // RingTime is replaced, not added. On a later alert it becomes the time since the
                // first alert, unless the ring start was cleared in between.
                talkTimeData.RingTime = _agentTalkTracking.CalculateRingTime(agentActivity);
            }
            if (agentActivity.TransferredCallGuid != Guid.Empty && agentActivity.CallCategoryId == (int)CallSourceEnum.Internal)
            {
                talkTimeData.IsTransferSetupCall = true;
            }
        }

        /// <summary>
        /// Ready ends a call. For incoming calls, one that rang but was never answered is reported
        /// with its ring time. One that was answered and went through ACW while talk tracking was
        /// still running has its last talk period closed and is reported.
        /// </summary>
        private void HandleReadyAPF(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            switch (talkTimeData.CallDirection)
            {
                // The branch is chosen by the record's stored direction, not the activity's
                // category, so the direction set when the call began decides how Ready closes it.
                case CallSourceEnum.Incoming:
                    
                    // For example, a call that rang from 10:00:05 and was never answered, followed
                    // by Ready at 10:00:17, is reported with 12 seconds of ring time, and the ring
                    // start is then cleared.
                    if (talkTimeData.HasRangatExt && !talkTimeData.HasCallAnswered)
                    {
                        talkTimeData.RingTime = _agentTalkTracking.CalculateRingTime(agentActivity);
                        _agentTalkTracking.UpdateObservers = true;
                        UpdateObservers(talkTimeData);
                        _agentTalkTracking.LastActivityUpdateForRingtimeTracking = DateTime.MinValue;
                    }

                    // HasGoneInACW is set only by HandleACW when it closes an incoming talk
                    // period, so this branch closes a period that was started again after that
                    // ACW.
                    if (talkTimeData.HasCallAnswered && talkTimeData.HasGoneInACW && _agentTalkTracking.StartTracking)//this gets called when a call is hanged up from ready state
                    {
                        talkTimeData.HasGoneInACW = true;
                        _agentTalkTracking.HuntGroupId = agentActivity.HGID;
                        talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.StartTracking = false;
                        _agentTalkTracking.IsBusy = false;
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                        _agentTalkTracking.UpdateObservers = true;
                        UpdateObservers(talkTimeData);
                    }
                    
                    break;
                case CallSourceEnum.Internal:
                    
                    // call is going in ready seems to be only true when its coming from talking
                    if (talkTimeData.IsTransferSetupCall)
                    {
                        // Internal periods are measured here only for transfer setup calls. Their
                        // flags stay on until HandleReady clears them right after.
                        if (_agentTalkTracking.StartInternalMadeTracking)
                        {
                            _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        }
                        if (_agentTalkTracking.StartInternalRcvdTracking)
                        {
                            _agentTalkTracking.StartAgentInternalRcvdTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        }
                    }
                    // Clearing the ring start means the next alert starts a new ring measurement.
                    _agentTalkTracking.LastActivityUpdateForRingtimeTracking = DateTime.MinValue;
                    break;
            }
        }

        /// <summary>
        /// Ready closes any open incoming or outbound talk period. All tracking flags are then
        /// reset and the hunt group is forgotten, whether or not a period was open.
        /// </summary>
        private void HandleReady(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            // This runs after HandleReadyAPF, which clears StartTracking when it closes the
            // period, so the same incoming time is not measured twice.
            if (_agentTalkTracking.StartTracking)
            {
                if (agentActivity.HGID != 0)
                {
                    talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                }
                else
                {
                    talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                }
            }

            if (_agentTalkTracking.StartOutboundTracking)
            {
                // The outbound period goes to the tracker total and the hunt groups, but not to
                // the record's TalkTime.
                _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
            }
            // Internal periods are not measured here; only their flags are cleared. Afterwards all
            // four tracking flags are off and the clock is stopped, so the next call starts fresh.
            _agentTalkTracking.StartTracking = false;
            _isInternalCall = false;
            _agentTalkTracking.StartOutboundTracking = false;
            _agentTalkTracking.StartInternalMadeTracking = false;
            _agentTalkTracking.StartInternalRcvdTracking = false;
            _agentTalkTracking.IsBusy = false;
            _agentTalkTracking.HuntGroupId = 0;
            _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
        }

        /// <summary>
        /// A connected incoming call starts incoming talk tracking. Ring time covers alerting up to
        /// now, unless the call is resuming from hold.
        /// </summary>
        private void HandleIncoming(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            _agentTalkTracking.IsBusy = true;
            _agentTalkTracking.StartTracking = true;
            // The cached hunt group is taken from this activity. StartAgentTimeTracking falls back
            // to it when later activities carry hunt group 0.
            _agentTalkTracking.HuntGroupId = agentActivity.HGID;
            talkTimeData.AgentCallState = agentActivity.CallInformationAction;
            talkTimeData.HasCallAnswered = true;
            _agentTalkTracking.HasCallAnswered = true;
            _agentTalkTracking.HasCallPickedUp = false;
            // HasCallPickedUp decides, in StartAgentTimeTracking, which rule inbound hunt-group
            // time follows. Before pick-up the call must still be in its original group; after
            // pick-up agent membership is enough.
            if (agentActivity.CallInformationAction == (int)CallActionEnum.Answered)
            {
                _agentTalkTracking.HasCallPickedUp = true;
            }

            // A case-answered action marks a transfer setup. An internal received leg with a hunt
            // group adds its internal time to the ring time.
            if (agentActivity.CallInformationAction == (int)CallActionEnum.CaseAnswered)//astro to accs
            {
                talkTimeData.IsTransferSetupCall = true;
                if (talkTimeData.IsInternalRecvd)
                {
                    if (talkTimeData.HuntGroupId != 0)
                    {
                        talkTimeData.RingTime += _agentTalkTracking.StartAgentInternalRcvdTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                        _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                }
                else
                {
                    // For example, a transfer setup on a call that is not an internal received
                    // leg, ringing from 10:00:05 and connected at 10:00:20, gets a RingTime of 15
                    // seconds, replacing any earlier value.
                    talkTimeData.RingTime = _agentTalkTracking.CalculateRingTime(agentActivity);
                }
            }
            else if (!talkTimeData.HasGoneOnHold)
            {
                // A call resuming after hold keeps the ring time it already had, since HandleHold
                // set HasGoneOnHold.
                talkTimeData.RingTime = _agentTalkTracking.CalculateRingTime(agentActivity);
            }

            //To Cater For INTERNAL CALLS
            //Astro For Internal call,activity would  go like internal call received ,ready, call, busy
            //accs goes for internal call , busy , readt then call busy
            if (_agentTalkTracking.StartInternalMadeTracking && agentActivity.CallInformationAction == (int)CallActionEnum.Connect)
            {
                _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                _agentTalkTracking.StartInternalMadeTracking = false;
                _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
            }
            // The talk clock restarts at this activity, so the tracking call below measures
            // nothing new and only sets the hunt group and state.
            _agentTalkTracking.LastActivityUpdateFortimeTracking = agentActivity.StartDate;
            talkTimeData.TalkTime += _agentTalkTracking.StartAgentTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
            // Clearing the ring start ends the ring measurement now that the call is connected.
            _agentTalkTracking.LastActivityUpdateForRingtimeTracking = DateTime.MinValue;
        }

        /// <summary>
        /// Busy-not-available ends any internal made or outbound period. For other calls, the time
        /// since alerting becomes ring time and is reported only if it is not zero. All clocks are
        /// then stopped.
        /// </summary>
        private void HandleBNA(AgentActivity agentActivity, Dictionary<int, HG> huntGroups, TalkTimeData talkTimeData, Dictionary<int, List<int>> agentHuntGroupMembership)
        {
            // For example, a busy-not-available at 10:00:13, after an unanswered alert at 10:00:05
            // that is not internal or outbound, reports 8 seconds of ring time. With no ring start
            // recorded, the time is zero and nothing is reported.
            if (_isInternalCall)
            {
                if (_agentTalkTracking.StartInternalMadeTracking)
                {
                    _agentTalkTracking.StartAgentInternalMadeTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
                }
            }
            else if (_agentTalkTracking.StartOutboundTracking)
            {
                _agentTalkTracking.StartAgentOutboundTimeTracking(agentActivity, _agentHuntGroupStats, huntGroups, agentHuntGroupMembership);
            }
            else
            {
                talkTimeData.RingTime = _agentTalkTracking.CalculateRingTime(agentActivity);
                if (talkTimeData.RingTime != TimeSpan.Zero)
                {
                    _agentTalkTracking.UpdateObservers = true;
                    UpdateObservers(talkTimeData);
                }
                _agentTalkTracking.LastActivityUpdateForRingtimeTracking = DateTime.MinValue;
            }
            // StartTracking and StartInternalRcvdTracking are not cleared here, so an open
            // incoming or internal received period outlasts a busy-not-available. The clock is
            // stopped, so that period measures zero until a handler sets the clock again.
            _isInternalCall = false;
            _agentTalkTracking.StartOutboundTracking = false;
            _agentTalkTracking.StartInternalMadeTracking = false;
            _agentTalkTracking.IsBusy = false;
            _agentTalkTracking.HuntGroupId = 0;
            _agentTalkTracking.LastActivityUpdateFortimeTracking = DateTime.MinValue;
        }

        /// <summary>
        /// For Ready and ACW, the record of the call currently tracked is reused while that call is
        /// still unanswered, so the ring time of a missed call ends up on the right record.
        /// Otherwise the record is looked up by call id, then by transferred id, and only created
        /// if neither exists.
        /// </summary>
        private TalkTimeData UpdateTalkTimeData(AgentActivity agentActivity)
        {
            TalkTimeData talkTimeData;
            // For example, if call X alerted and is still unanswered, an ACW or Ready activity
            // carrying call Y's id returns X's record, so X's ring time is closed on X even though
            // the activity names another call.
            if ( agentActivity.ActivityID == (int)AgentActivityType.Ready || agentActivity.ActivityID == (int)AgentActivityType.ACW)
            {

                if(_agentTalkTimeData.TryGetValue(_agentTalkTracking.CallId, out talkTimeData) && !talkTimeData.HasCallAnswered)
                {
                    return talkTimeData;
                }
            }
            if (!_agentTalkTimeData.TryGetValue(agentActivity.CallListUID, out talkTimeData))
            {
                if (!_agentTalkTimeData.TryGetValue(agentActivity.TransferredCallGuid, out talkTimeData))
                {
                    // A new record is not stored here. AddTalkTimeDatatoList stores it after the
                    // handlers run, under its own rules.
                    talkTimeData = new TalkTimeData();
                    // Transferred internal calls are keyed by the transferred call's id so that
                    // they join the original call's record.
                    if (agentActivity.TransferredCallGuid != Guid.Empty && agentActivity.CallCategoryId == (int)CallSourceEnum.Internal)
                    {
                        talkTimeData.CallId = agentActivity.TransferredCallGuid;
                    }
                    else
                    {
                        talkTimeData.CallId = agentActivity.CallListUID;
                    }
                    talkTimeData.HuntGroupId = agentActivity.HGID;
                    talkTimeData.AgentId = agentActivity.AgentID;
                    talkTimeData.CallDirection = (CallSourceEnum)agentActivity.CallCategoryId;
                    talkTimeData.ActivityId = agentActivity.ActivityID;
                }
                else
                {
                    //for internal calls where we get an ACW with call type internal message while still in call
                    if (agentActivity.CallInformationAction == (int)CallActionEnum.CaseAnswered)
                    {
                        talkTimeData.HuntGroupId = agentActivity.HGID;
                        talkTimeData.AgentId = agentActivity.AgentID;
                        talkTimeData.CallDirection = (CallSourceEnum)agentActivity.CallCategoryId;
                        talkTimeData.ActivityId = agentActivity.ActivityID;
                    }
                }
            }
            else
            {
                // An existing record keeps the hunt group, agent and direction from its first
                // activity. Only an activity with the case-answered action overwrites them.
                if (agentActivity.CallInformationAction == (int)CallActionEnum.CaseAnswered)
                {
                    talkTimeData.HuntGroupId = agentActivity.HGID;
                    talkTimeData.AgentId = agentActivity.AgentID;
                    talkTimeData.CallDirection = (CallSourceEnum)agentActivity.CallCategoryId;
                    talkTimeData.ActivityId = agentActivity.ActivityID;
                }
            }
            return talkTimeData;
        }

        /// <summary>
        /// Completed, non-outbound calls are handed to APFhandler and marked processable. The
        /// handler is called without a null check, so a subscriber must be attached before
        /// activities are processed. Outbound calls, calls without an id, and calls reaching here
        /// without the UpdateObservers flag are just dropped from the call list.
        /// </summary>
        private void UpdateObservers(TalkTimeData talkTimeData)
        {
            if (_agentTalkTracking.UpdateObservers && talkTimeData.CallId != Guid.Empty)
            {
                if (talkTimeData.CallDirection != CallSourceEnum.AgentInitiated)
                {
                    // CanProcessData stops AddTalkTimeDatatoList from writing this record into the
                    // call list under its own call id, though a record already stored there stays
                    // until it is removed.
                    talkTimeData.CanProcessData = true;
                    TalkTimeDataEventArgs eventArg = new TalkTimeDataEventArgs();
                    eventArg.TalkTimeData = talkTimeData;
                    APFhandler(this, eventArg);
                    // The flag is cleared only after the handler returns. The agent-initiated
                    // branch below leaves it set, but every caller sets it again just before
                    // calling here.
                    _agentTalkTracking.UpdateObservers = false;
                }
                else
                {
                    if (_agentTalkTimeData != null && _agentTalkTimeData.Count > 0 && _agentTalkTimeData.ContainsKey(talkTimeData.CallId))
                    {
                        _agentTalkTimeData.Remove(talkTimeData.CallId); 
                    }
                }
            }
            else // for calls where we do not get abandon from switchlink
            {
                // Because every caller sets the flag just before calling, this branch is reached
                // when the record has no call id. It then removes any record stored under
                // Guid.Empty.
                if (_agentTalkTimeData != null && _agentTalkTimeData.Count > 0 && _agentTalkTimeData.ContainsKey(talkTimeData.CallId))
                {
                    _agentTalkTimeData.Remove(talkTimeData.CallId);
                }
            }
        }

        /// <summary>
        /// Hands the availability record to the hunt group it names, creating that group's entry
        /// first if needed. The record is passed by ref so the entry can change it.
        /// </summary>
        public void SetAgentAvailabilityInstance(ref AgentAvailability availability)
        {
            if (_agentHuntGroupStats != null)
            {
                lock (_agentHuntGroupStatsLockObj)
                {
                    // For example, a record naming hunt group 9, for which the agent has no entry,
                    // creates entry 9 and hands it the record, so later getters for group 9 find
                    // it. The whole step runs under the hunt-group lock.
                    if (_agentHuntGroupStats.ContainsKey(availability.MemberOfHuntGroup))
                    {
                        this._agentHuntGroupStats[availability.MemberOfHuntGroup].SetAgentAvailabilityInstance(ref availability);
                    }
                    else
                    {
                        var newHGStat = new HuntGroupAgentPerspectiveStat(availability.MemberOfHuntGroup);

                        this._agentHuntGroupStats.Add(availability.MemberOfHuntGroup, newHGStat);
                        this._agentHuntGroupStats[availability.MemberOfHuntGroup].SetAgentAvailabilityInstance(ref availability);
                    }
                }
            }
        }

        public void ReleaseAgentAvailabilityInstance(AgentAvailability availability)
        {
            if (_agentHuntGroupStats != null)
            {
                lock (_agentHuntGroupStatsLockObj)
                {
                    // An unknown hunt group is ignored, and the entry itself is kept after the
                    // release.
                    if (_agentHuntGroupStats.ContainsKey(availability.MemberOfHuntGroup))
                    {
                        this._agentHuntGroupStats[availability.MemberOfHuntGroup].ReleaseAgentAvailabilityInstance();
                    }
                }
            }
        }

        public float GetAgentPercentageCallShare(int hgId, float totalHuntGroupCalls, CallSourceEnum callDirection, bool isSystemQueue)
        {
            float tempValue = 0;
            float agentPercentageCallShare = 0;
            tempValue = GetTotalCallHandledByAgent(hgId, callDirection, isSystemQueue);
            // A total of 0 or below, or an agent with no handled calls, gives 0.
            if (totalHuntGroupCalls > 0 && tempValue > 0)
            {
                // Dividing by 0.01 turns the fraction into a percentage. For example, 3 handled
                // out of 12 gives 3 / 12 / 0.01 = 25. The result is capped at 100 because the
                // agent's count and the hunt-group total are read separately and can disagree.
                agentPercentageCallShare = tempValue / totalHuntGroupCalls / _percentConst;
                if (agentPercentageCallShare > 100)
                {
                    agentPercentageCallShare = 100;
                }
            }
            return agentPercentageCallShare;
        }

        public float GetAgentPercentageCallShareBoth(int hgId, float totalHuntGroupCalls, bool isSystemQueue)
        {
            float tempValue = 0;
            float agentPercentageCallShare = 0;
            // Both directions use the same hunt group and queue flag, so for hunt group 0 this
            // adds the agent's Incoming and InternalRecvd counters.
            tempValue = GetTotalCallHandledByAgent(hgId, CallSourceEnum.Incoming, isSystemQueue);
            tempValue += GetTotalCallHandledByAgent(hgId, CallSourceEnum.Internal, isSystemQueue);

            if (totalHuntGroupCalls > 0 && tempValue > 0)
            {
                // Same percentage as the single-direction version, but with incoming and internal
                // answered calls added together first. For example, 4 + 2 out of 24 gives 25.
                agentPercentageCallShare = tempValue / totalHuntGroupCalls / _percentConst;
                if (agentPercentageCallShare > 100)
                {
                    agentPercentageCallShare = 100;
                }
            }
            return agentPercentageCallShare;
        }

        private float GetTotalCallHandledByAgent(int hgId, CallSourceEnum callDirection, bool isSystemQueue)
        {
            float totalCallsHandled = 0;
           
            // Hunt group 0 reads the agent-level Incoming or InternalRecvd counters rather than
            // the default-group entry.
            if (hgId != 0)
            {
                lock (_agentHuntGroupStatsLockObj)
                {
                    // This indexer throws KeyNotFoundException when no stat exists for hgId, so
                    // callers must only ask for hunt groups this agent has an entry for. Agent id
                    // 0 is passed, and what it means is decided by the hunt-group stat.
                    GetCallStatValuesInterface hgStat = this._agentHuntGroupStats[hgId];
                    if (hgStat != null)
                    {
                        totalCallsHandled = hgStat.GetAnswered(0, hgId, callDirection, isSystemQueue);
                    }
                }
            }
            else
            {
                lock (_agentStatsLockObj)
                {
                    if (callDirection == CallSourceEnum.Incoming)
                    {
                        // For hunt group 0, isSystemQueue has no effect, and directions other than
                        // Incoming and Internal give 0.
                        totalCallsHandled = this._agentStat.Incoming;
                    }
                    else if (callDirection == CallSourceEnum.Internal)
                    {
                        totalCallsHandled = this._agentStat.InternalRecvd;
                    }
                }
            }
            return totalCallsHandled;
        }

        private void ManufactureAgentSystemState()
        {
            // Only a state with a strictly higher priority replaces the current one. States that
            // map to priority 0 never win, so if every hunt group reports such a state,
            // _currentAgentStatisticState keeps its previous value.
            var priority = 0;
            // Any exception from an entry is traced and swallowed. Entries examined before it may
            // already have changed the overall state.
            try
            {
                lock (_agentHuntGroupStatsLockObj)
                {
                    // For example, entries reporting BusyCall (19), AvailableCall (21) and
                    // NotLoggedOn (9) give AvailableCall. When two entries share the top priority,
                    // the one enumerated first is kept.
                    foreach (HuntGroupAgentPerspectiveStat huntStat in this._agentHuntGroupStats.Values)
                    {
                        AgentStateStatisticInterface stat = huntStat;
                        AgentStateStatisticPresentationInterface presentationStat = huntStat;
                        if (stat != null)
                        {
                            AgentStateStatisticEnum tempAgentStat = stat.GetAgentState(_agentStat.AgentID, huntStat.HuntGroupId);
                            //if statistical presentaiton of hget is set, use instead of huntgroup enabled/disabled state
                            if (presentationStat != null)
                            {
                                // When the agent is disabled in a hunt group, that group's
                                // presentation state is used for the comparison instead of its
                                // availability state.
                                if (!presentationStat.IsHuntGroupEnabled(_agentStat.AgentID, huntStat.HuntGroupId))
                                {
                                    tempAgentStat = presentationStat.GetAgentPresentationState(_agentStat.AgentID, huntStat.HuntGroupId);
                                }
                            }
                            if (GetAgentSystemStatePriority(tempAgentStat) > priority)
                            {
                                this._currentAgentStatisticState = tempAgentStat;
                                priority = GetAgentSystemStatePriority(tempAgentStat);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(
                    TraceEventType.Verbose,
                    (int)SbccCachingTraceEvents.SbccCachingAgentAvailabilityStatItemDestruct,
                    "ManufactureAgentSystemState - Error = " + ex.Message);
            }
        }

        /// <summary>
        /// Picks the hunt group an activity is attributed to. For example, HGID 5 with OriginalHGID
        /// 5 gives 5; HGID 0 gives 0 (default group) whatever the origin; HGID 5 with OriginalHGID
        /// 3 gives 3, the group the call first came from.
        /// </summary>
        private static int GetActivityOriginator(AgentActivity activity)
        {
            if (activity.HGID == activity.OriginalHGID)
            {
                return activity.HGID;
            }
            else if (activity.HGID == 0)//if it is coming from default
            {
                return activity.HGID;
            }
            else
            {
                return activity.OriginalHGID;
            }
        }

        /// <summary>
        /// Ranking used to pick one overall agent state across hunt groups. Available states
        /// outrank busy states, busy states outrank logged-on-and-alerting, and that outranks the
        /// logged-off and not-logged-on states. Anything not listed maps to 0.
        /// </summary>
        private static int GetAgentSystemStatePriority(AgentStateStatisticEnum state)
        {
            if (state == AgentStateStatisticEnum.AvailableCall) return 21;
            else if (state == AgentStateStatisticEnum.AvailableInternalCall) return 20;
            if (state == AgentStateStatisticEnum.BusyCall) return 19;
            else if (state == AgentStateStatisticEnum.BusyAfterCall) return 18;
            if (state == AgentStateStatisticEnum.BusyCallAppearance) return 17;
            else if (state == AgentStateStatisticEnum.BusyForced) return 16;
            if (state == AgentStateStatisticEnum.BusyInternalCall) return 15;
            else if (state == AgentStateStatisticEnum.BusyOutOfService) return 14;
            if (state == AgentStateStatisticEnum.BusyScheduled) return 13;

            if (state == AgentStateStatisticEnum.LoggedOnAndAlerting) return 12;
            else if (state == AgentStateStatisticEnum.LogedOff) return 11;
            if (state == AgentStateStatisticEnum.LogedOffAndAlerting) return 10;
            else if (state == AgentStateStatisticEnum.NotLoggedOn) return 9;
            if (state == AgentStateStatisticEnum.NotLoggedOnAndAlerting) return 8;
            
            // This contains the priorities an Agent could have.
            return 0;
        }

        /// <summary>
        /// Applies one agent activity to the availability status of every hunt-group entry this
        /// agent has, then recomputes the overall agent state.
        /// </summary>
        public void UpdateAgentActivityStatus(AgentActivity activity)
        {
            this.SaveCurrentState(activity.HGID);

            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentInitAgentStatUpdateAgentActivtyStatus, "AgentInit - UpdateAgentActivityStatus(AgentStat) AgentId = " + activity.AgentID.ToString());

            // Each case hands a status and a hunt-group id to the entries, and what that status
            // means for a group is decided inside the entry.
            switch (activity.ActivityID)
            {
                // Each entry is given its own HuntGroupId here, while most other cases pass the
                // activity's HGID or originating group to every entry.
                case (int)AgentActivityType.NotLoggedOnAlerting:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                if (_agentHuntGroupStats.ContainsKey(stat.HuntGroupId))
                                {
                                    _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.AlertingNotLoggedOn, stat.HuntGroupId, activity.CallCategoryId);
                                }
                                else
                                {
                                    RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentInitAgentStatDoesNotContainHGStats, "AgentInit - UpdateAgentActivityStatus(AgentStat) internal _agentHuntGroupStats does not contain stats for HGid = " + stat.HuntGroupId + " AgentId = " + activity.AgentID.ToString());
                                }
                            }
                        }
                    }
                    else
                    {
                        RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentInitAgentStatAgentHuntGroupIsNull, "AgentInit - UpdateAgentActivityStatus(AgentStat) internal _agentHuntGroupStats is null AgentId = " + activity.AgentID.ToString());
                    }
                    break;
                // The activity's start time set here is overwritten with the clock time by
                // UpdateTimeStampLastUpdate at the end if the rebuilt overall state differs from
                // the last recorded one.
                case (int)AgentActivityType.Login:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            // For Login, the last activity time is taken from the activity itself
                            // rather than from the clock.
                            this.LastActivityUpdate = activity.StartDate;
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                stat.SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.AvailableAndLogon, activity.HGID, activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                // Ready passes the NotLoggedOn status to every entry, together with the activity's
                // hunt group.
                case (int)AgentActivityType.Ready:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                stat.SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.NotLoggedOn, activity.HGID, activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                case (int)AgentActivityType.ACW:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                stat.SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.AfterCalWork, activity.HGID, activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                case (int)AgentActivityType.Busy:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                stat.SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.AfterOtherWork, activity.HGID, activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                // Every entry receives the originating group, so a call that moved from hunt group
                // 3 to 5 is reported as group 3's call in each entry. A call on hunt group 0 is
                // reported as 0.
                case (int)AgentActivityType.Call:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(
                                    AgentHuntGroupActvityEnum.BusyOnIncomingCall,
                                    GetActivityOriginator(activity),
                                    activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                // Internal made calls pass the activity's raw hunt group rather than the
                // originating group.
                case (int)AgentActivityType.CallInternalMade:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(
                                    AgentHuntGroupActvityEnum.BusyOnInternalCall,
                                    activity.HGID,
                                    activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                case (int)AgentActivityType.CallInternalReceived:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                // An internal received call with a hunt group marks each group's
                                // entry as busy on an internal call. A call with no hunt group
                                // marks every entry as busy outside hunt groups, through the
                                // non-hunt-group status.
                                if (activity.HGID > 0)
                                {
                                    if (stat.HuntGroupId == GetActivityOriginator(activity))
                                    {
                                        _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyOnInternalReceivedCall,
                                            GetActivityOriginator(activity),
                                            activity.CallCategoryId);
                                    }
                                    else if (activity.HGID == 0) //DDI
                                    {
                                        _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyOnInternalReceivedCallDDI,
                                            GetActivityOriginator(activity),
                                            activity.CallCategoryId);
                                    }
                                    else
                                    {
                                        _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyOnInternalReceivedCall,
                                            GetActivityOriginator(activity),
                                            activity.CallCategoryId);
                                    }
                                }
                                else
                                {
                                    _agentHuntGroupStats[stat.HuntGroupId].SetAgentNonHuntGroupAvailabilityStatus(AgentStateStatisticEnum.BusyCall, 0);
                                }

                            }
                        }
                    }
                    break;
                case (int)AgentActivityType.OnHold:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                // On hold with a hunt group sets every entry to BusyOutgoing, in
                                // both branches. On hold without a hunt group sets
                                // BusyCallAppearance instead.
                                if (activity.HGID > 0)
                                {
                                    if (stat.HuntGroupId == GetActivityOriginator(activity))
                                    {
                                        _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyOutgoing,
                                            GetActivityOriginator(activity),
                                            activity.CallCategoryId);
                  
                                    }
                                    else
                                    {
                                        _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyOutgoing,
                                            GetActivityOriginator(activity),
                                            activity.CallCategoryId);
                                    }
                                }
                                else
                                {
                                    _agentHuntGroupStats[stat.HuntGroupId].SetAgentNonHuntGroupAvailabilityStatus(AgentStateStatisticEnum.BusyCallAppearance, 0);
                                }
                            }
                        }
                    }
                    break;   
                case (int)AgentActivityType.AgentBusy:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyNotAvailable,
                                    activity.HGID,
                                    activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                // Alerting sets AlertingAndLogon on every entry with the originating group and
                // writes one trace per entry.
                case (int)AgentActivityType.Alerting:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentActivtyAlerting, "Alerting agent " + activity.AgentID + " HG = " + activity.HGID + " OriginHg = " + activity.OriginalHGID);
                                _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.AlertingAndLogon,
                                    GetActivityOriginator(activity),
                                    activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                // Outgoing activities pass BusyOnIncomingCall with the originating group, the same
                // status as a connected incoming call.
                case (int)AgentActivityType.Outgoing:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            foreach (HuntGroupAgentPerspectiveStat stat in this._agentHuntGroupStats.Values)
                            {
                                _agentHuntGroupStats[stat.HuntGroupId].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyOnIncomingCall,
                                    GetActivityOriginator(activity),
                                    activity.CallCategoryId);
                            }
                        }
                    }
                    break;
                case (int)AgentActivityType.AgentModeChange:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            // TargetHuntGroups must be non-null when HGID is above 0. A mode
                            // change with hunt group 0 or below changes no entry.
                            if (activity.HGID > 0)
                            {
                                // Each target hunt group gets an entry if missing and is marked
                                // logged on. It is then set to BusyNotAvailable if the previous
                                // overall state was logged on and alerting, and finally to
                                // NotLoggedOn if the assistance record is active. The later status
                                // setting wins.
                                foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance hga in activity.TargetHuntGroups)
                                {
                                    RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentActivtyHuntGroupEnable, "AgentActivty HuntGroupEnable " + activity.AgentID + " out of HG " + activity.HGID + " System logon = " + hga.IsLoggedOnSystem);
                                    if (_agentHuntGroupStats != null)
                                    {
                                        // For example, take hunt group 4 with no entry, not yet
                                        // logged on to the system, while the previous overall
                                        // state was LoggedOnAndAlerting and the assistance record
                                        // is active. Enabling it creates entry 4, sets
                                        // AlertingNotLoggedOn, marks it logged on, sets
                                        // BusyNotAvailable and finally sets NotLoggedOn.
                                        if (!_agentHuntGroupStats.ContainsKey(hga.HGID))
                                        {
                                            var newHGStat = new HuntGroupAgentPerspectiveStat(hga.HGID);
                                            // The outer lock on the same object is already held.
                                            // Monitor locks are re-entrant, so this nested lock
                                            // does not block.
                                            lock (_agentHuntGroupStatsLockObj)
                                            {
                                                this._agentHuntGroupStats.Add(hga.HGID, newHGStat);
                                            }
                                        }
                                        if (_agentHuntGroupStats.ContainsKey(hga.HGID))
                                        {
                                            // An agent not yet logged on to the system for this
                                            // hunt group is first pushed through
                                            // AlertingNotLoggedOn as an automatic system logon.
                                            if (!_agentHuntGroupStats[hga.HGID].IsLoggedOnToSystem)
                                            {
                                                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentActivtyAutoSystemLogon, "AgentActivty HuntGroupEnable Auto System Logon for agent id " + activity.AgentID + " HG " + hga.HGID);
                                                _agentHuntGroupStats[hga.HGID].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.AlertingNotLoggedOn,
                                                    hga.HGID,
                                                    activity.CallCategoryId);
                                            }
                                            // The logon status is set after the automatic
                                            // AlertingNotLoggedOn step, so an entry that was not
                                            // logged on to the system passes through that status
                                            // first.
                                            _agentHuntGroupStats[hga.HGID].SetHuntGroupLogonStatus(
                                                            hga.HGID, LogonState.LoggedOn);

                                            // _previousAgentStatisticState is the overall state as
                                            // of the last state change, not yet rebuilt for this
                                            // activity.
                                            if (_previousAgentStatisticState == AgentStateStatisticEnum.LoggedOnAndAlerting)
                                            {
                                                _agentHuntGroupStats[hga.HGID].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.BusyNotAvailable,
                                                    hga.HGID,
                                                    activity.CallCategoryId);
                                            }
                                            if (hga.Active)
                                            {
                                                _agentHuntGroupStats[hga.HGID].SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum.NotLoggedOn,
                                                    hga.HGID,
                                                    activity.CallCategoryId);
                                            }
                                        
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case (int)AgentActivityType.AgentModeChangedFailedToSaveChanges:
                    if (_agentHuntGroupStats != null)
                    {
                        lock (_agentHuntGroupStatsLockObj)
                        {
                            // As with a mode change, only activities with a hunt group above 0 are
                            // handled, and TargetHuntGroups must be non-null.
                            if (activity.HGID > 0)
                            {
                                // A failed mode change marks every target hunt group as logged
                                // off. Missing entries are created first so the logoff is
                                // recorded.
                                foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance hga in activity.TargetHuntGroups)
                                {
                                    RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(TraceEventType.Verbose, (int)InitEvents.AgentActivtyHuntGroupEnable, "HuntGroupDisable " + activity.AgentID + " out of HG " + activity.HGID);
                                    if (_agentHuntGroupStats != null)
                                    {
                                        if (!_agentHuntGroupStats.ContainsKey(hga.HGID))
                                        {
                                            var newHGStat = new HuntGroupAgentPerspectiveStat(hga.HGID);

                                            lock (_agentHuntGroupStatsLockObj)
                                            {
                                                this._agentHuntGroupStats.Add(hga.HGID, newHGStat);
                                            }
                                        }
                                        if (_agentHuntGroupStats.ContainsKey(hga.HGID))
                                        {
                                            // Existing entries keep their figures, and only their
                                            // logon status changes.
                                            _agentHuntGroupStats[hga.HGID].SetHuntGroupLogonStatus(
                                                        hga.HGID, LogonState.LoggedOff);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // Both steps run after every activity, including unhandled activity ids. The overall
            // state is rebuilt from the hunt-group states just set, and the timestamp moves only
            // if that overall state changed.
            ManufactureAgentSystemState();
            UpdateTimeStampLastUpdate();
        }

        /// <summary>
        /// Only agent-perspective requests for a hunt group above 0 are answered. The result is
        /// false when the agent has no entry for that group. For BNA states, the stored reason text
        /// replaces the description.
        /// </summary>
        public bool GetTimeInCurrentState(ref RealTimeStatsDataService.DataContracts.TimeInState timeInStateRequest)
        {
            bool returnValue = false;

            // Other subject types, a missing subject state or a hunt group of 0 or below leave the
            // request untouched and give false.
            if (timeInStateRequest.subjectType == StatGroup.AgentPerspective)
            {
                if (timeInStateRequest.subjectState != null && timeInStateRequest.subjectState.huntGroupID > 0)
                {
                    HuntGroupAgentPerspectiveStat hgStat = null;

                    if (_agentHuntGroupStats.TryGetValue(timeInStateRequest.subjectState.huntGroupID, out hgStat))
                    {
                        returnValue = true;
                        // The entry fills the request in place through the ref parameter, and the
                        // description is overwritten afterwards for BNA.
                        hgStat.GetTimeInCurrentState(ref timeInStateRequest);
                        if (timeInStateRequest.subjectState.agentState == AgentStateDatabaseEnum.BNA)
                        {
                            timeInStateRequest.subjectState.description = BNAReasonDescription;
                        }
                    }
                }
            }       
            return returnValue;
        }

        /// <summary>
        /// Drops a finished call's talk-time record. Unknown ids are ignored.
        /// </summary>
        internal void PurgeCompletedCalls(System.Guid callListGuid)
        {
            if (_agentTalkTimeData != null && _agentTalkTimeData.ContainsKey(callListGuid))
            {
                _agentTalkTimeData.Remove(callListGuid);
            }
        }

        /// <summary>
        /// Per-agent clock for talk and ring time. A LastActivityUpdate value of MinValue means
        /// that clock is stopped. Totals are kept separately for incoming, outbound and internal
        /// talk.
        /// </summary>
        private class AgentTalkTracking
        {
            /// <summary>
            /// These hold activity ids and start at -1, so the first tracking call sees a state
            /// change for any activity id other than -1.
            /// </summary>
            private int _previousState;
            private int _currentState;
            /// <summary>
            /// Cached hunt group used when an activity carries hunt group 0. HandleIncoming,
            /// HandleACW and HandleReadyAPF set it. Ready and busy-not-available reset it to 0,
            /// which points at default entry 0.
            /// </summary>
            private int _huntGroupId;
            /// <summary>
            /// Running totals for incoming, outbound and internal talk. Nothing here resets them;
            /// they only grow, so GetTalkTime reports time since this tracker was created.
            /// </summary>
            private TimeSpan _timeInState;
            private TimeSpan _timeInOutBoundState;
            private TimeSpan _timeInInternalState;
            /// <summary>
            /// The call last seen alerting, or the transferred call's id for transfers.
            /// UpdateTalkTimeData uses it on Ready and ACW.
            /// </summary>
            private Guid _callId;
            /// <summary>
            /// Start of the current talk period; MinValue means the clock is stopped. Handlers that
            /// close a period usually set it back to MinValue, and the tracking methods restart it
            /// on a state change.
            /// </summary>
            private DateTime _lastActivityUpdateFortimeTracking;
            /// <summary>
            /// Start of ringing, or MinValue when no ring is being measured. The constructor leaves
            /// it at its default value, which equals MinValue.
            /// </summary>
            private DateTime _lastActivityUpdateForRingtimeTracking;

            public DateTime LastActivityUpdateFortimeTracking
            {
                get
                {
                    return _lastActivityUpdateFortimeTracking;
                }
                set
                {
                    _lastActivityUpdateFortimeTracking = value;
                }
            }

            public DateTime LastActivityUpdateForRingtimeTracking
            {
                get
                {
                    return _lastActivityUpdateForRingtimeTracking;
                }
                set
                {
                    _lastActivityUpdateForRingtimeTracking = value;
                }
            }

            public TimeSpan TimeInState
            {
                get
                {
                    return _timeInState;
                }
                set
                {
                    _timeInState = value;
                }
            }

            public TimeSpan TimeInOutBoundState
            {
                get
                {
                    return _timeInOutBoundState;
                }
                set
                {
                    _timeInOutBoundState = value;
                }
            }

            public TimeSpan TimeInInternalState
            {
                get
                {
                    return _timeInInternalState;
                }
                set
                {
                    _timeInInternalState = value;
                }
            }

            public int HuntGroupId
            {
                get
                {
                    return _huntGroupId;
                }
                set
                {
                    _huntGroupId = value;
                }
            }

            /// <summary>
            /// Each Start flag marks one open talk period: incoming, outbound, internal made or
            /// internal received. A tracking method measures only when its own flag and IsBusy are
            /// both set.
            /// </summary>
            public bool StartTracking { get; set; }

            public bool StartOutboundTracking { get; set; }

            public bool StartInternalMadeTracking { get; set; }

            public bool StartInternalRcvdTracking { get; set; }

            /// <summary>
            /// Set by handlers that open a period and cleared when one closes. Closing one period
            /// clears it even if another flag is still on, and the other periods then measure zero
            /// until it is set again.
            /// </summary>
            public bool IsBusy { get; set; }

            public bool HasRangatAgentExt { get; set; }

            /// <summary>
            /// Gate read by UpdateObservers. Reporting paths set it just before calling, and the
            /// outer class clears it after raising APFhandler.
            /// </summary>
            public bool UpdateObservers { get; set; }

            public bool HasCallAnswered { get; set; }

            /// <summary>
            /// Used only by CheckToIgnoreActivity to spot repeated hold events.
            /// </summary>
            public DateTime PreviousActivityTimeStamp { get; set; }

            public int PreviousAgentState { get; set; }

            /// <summary>
            /// Set by HandleIncoming when the action is Answered. It chooses between the
            /// original-group rule and the membership rule for inbound hunt-group time.
            /// </summary>
            public bool HasCallPickedUp { get; set; }

            public Guid CallId
            {
                get
                {
                    return _callId;
                }
                set
                {
                    _callId = value;
                }
            }

            public AgentTalkTracking()
            {
                _previousState = -1;
                _currentState = -1;
                _huntGroupId = 0;
                _timeInState = TimeSpan.Zero;
                _timeInOutBoundState = TimeSpan.Zero;
                _timeInInternalState = TimeSpan.Zero;
                _lastActivityUpdateFortimeTracking = DateTime.MinValue;
                CallId = Guid.Empty;
                UpdateObservers = false;
            }

            /// <summary>
            /// Adds the time since the clock last started to incoming talk time, but only while
            /// incoming tracking is on and the agent is busy. Hunt-group time goes to the
            /// activity's group when that group is in the agent's membership, with entry 0 always
            /// included. Activities with no hunt group fall back to the cached HuntGroupId.
            /// </summary>
            public TimeSpan StartAgentTimeTracking(AgentActivity agentActivity, Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats, Dictionary<int, HG> hGs, Dictionary<int, List<int>> agentHuntGroupMembership)
            {
                // _currentState is set first, so that SetAgentStateForTimeTracking at the end can
                // compare it with the previous state.
                _currentState = agentActivity.ActivityID;
                TimeSpan timeSpentInCurrentState = TimeSpan.Zero;

                if (StartTracking && IsBusy)
                {
                    // A stopped clock gives a zero period, which is still passed to the entries
                    // and hunt groups below.
                    if (_lastActivityUpdateFortimeTracking != DateTime.MinValue)
                    {
                        // For example, a clock started at 10:00:00 and an activity at 10:03:20 add
                        // 3 minutes 20 seconds.
                        timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                    }
                    // For example, an activity with category NotDefined and hunt group 0, while
                    // the cached HuntGroupId is 6, books the time to entry 6 as Incoming. With
                    // hunt group 3 it books to entry 3.
                    if (agentActivity.CallCategoryId == (int)CallSourceEnum.NotDefined)
                    {
                        if (agentActivity.HGID != 0)
                        {
                            // This indexer and those below throw if the agent has no entry for the
                            // group. Entry 0 always exists.
                            IncrementCallStatInterface huntGroupStat = _agentHuntGroupStats[agentActivity.HGID];
                            huntGroupStat.IncrementTalkTime(agentActivity.AgentID, agentActivity.HGID, CallSourceEnum.Incoming, timeSpentInCurrentState);
                        }
                        else
                        {
                            IncrementCallStatInterface huntGroupStat = _agentHuntGroupStats[HuntGroupId];// Not sure why we use cached HG id
                            huntGroupStat.IncrementTalkTime(agentActivity.AgentID, HuntGroupId, CallSourceEnum.Incoming, timeSpentInCurrentState);
                        }
                    }
                    else
                    {
                        if (agentActivity.HGID != 0)
                        {
                            List<int> hGList;
                            // if activity not defined in today agents hg membership, activity belongs to another hgs, therefore ignore as we don't want these statistics counted
                            if (agentHuntGroupMembership.TryGetValue(agentActivity.AgentID, out hGList))
                            {
                                if (hGList.Contains(agentActivity.HGID))
                                {
                                    IncrementCallStatInterface huntGroupStat = _agentHuntGroupStats[agentActivity.HGID];
                                    huntGroupStat.IncrementTalkTime(agentActivity.AgentID, agentActivity.HGID, (CallSourceEnum)agentActivity.CallCategoryId, timeSpentInCurrentState);

                                    // Default entry 0 gets the same period as the member group, so
                                    // entry 0 carries the agent's time across groups.
                                    huntGroupStat = _agentHuntGroupStats[0];
                                    huntGroupStat.IncrementTalkTime(agentActivity.AgentID, 0, (CallSourceEnum)agentActivity.CallCategoryId, timeSpentInCurrentState);
                                }
                            }
                        }
                        else //No HG Available
                        {
                            // With hunt group 0 on the activity, the time goes to the cached
                            // group's entry. That is entry 0 after Ready or busy-not-available has
                            // reset the cache.
                            IncrementCallStatInterface huntGroupStat = _agentHuntGroupStats[HuntGroupId];
                            huntGroupStat.IncrementTalkTime(agentActivity.AgentID, HuntGroupId, (CallSourceEnum)agentActivity.CallCategoryId, timeSpentInCurrentState);
                        }
                    }

                    if (agentActivity.HGID != 0)
                    {
                        if (!HasCallPickedUp)
                        {
                            // Inbound HG time for a call not yet picked up counts only when the
                            // call is still in the group it started in. After pick-up it counts
                            // for member groups, except busy actions on calls that moved from
                            // another group.
                            if (agentActivity.HGID == agentActivity.OriginalHGID)
                            {
                                // hGs must hold key 0 and the activity's hunt group here, or the
                                // indexer throws.
                                HG hg = hGs[0];
                                hg.TimeInInBoundState += timeSpentInCurrentState;
                                hg = hGs[agentActivity.HGID];
                                hg.TimeInInBoundState += timeSpentInCurrentState;
                            }
                        }
                        else
                        {
                            List<int> hgList;
                            if (agentHuntGroupMembership.TryGetValue(agentActivity.AgentID, out hgList) && hgList.Contains(agentActivity.HGID))
                            {
                                // For example, a picked-up call on member group 5 that came from
                                // group 3 adds hunt-group time unless the action is Busy. A member
                                // call still in its original group adds it whatever the action.
                                if (agentActivity.CallInformationAction != (int)CallActionEnum.Busy || agentActivity.HGID == agentActivity.OriginalHGID)
                                {
                                    HG hg = hGs[0];
                                    hg.TimeInInBoundState += timeSpentInCurrentState;
                                    hg = hGs[agentActivity.HGID];
                                    hg.TimeInInBoundState += timeSpentInCurrentState;
                                }
                            }
                        }
                    }
                    // The agent's incoming total grows by the period whether or not any entry or
                    // hunt group received it.
                    _timeInState += timeSpentInCurrentState;
                }
                // The clock restarts at this activity only when the state changed. Otherwise it
                // keeps its earlier start.
                this.SetAgentStateForTimeTracking(agentActivity.StartDate);
                return timeSpentInCurrentState;
            }

            /// <summary>
            /// Outbound talk time since the clock started is spread over every hunt group in the
            /// agent's membership and added to the outbound total.
            /// </summary>
            public TimeSpan StartAgentOutboundTimeTracking(AgentActivity agentActivity, Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats, Dictionary<int, HG> huntGroups, Dictionary<int, List<int>> agentHuntGroupMembership)
            {
                DateTime eventTime = agentActivity.StartDate;
                _currentState = agentActivity.ActivityID;
                TimeSpan timeSpentInCurrentState = TimeSpan.Zero;

                // For example, a clock started at 10:00:00 and a hold at 10:04:00 add 4 minutes to
                // the outbound time of each entry in today's membership, to each such HG's
                // outbound total and to the tracker's outbound total.
                if (StartOutboundTracking && IsBusy)
                {
                    if (_lastActivityUpdateFortimeTracking != DateTime.MinValue)
                    {
                        if (agentActivity.ActivityID != (int)AgentActivityType.Outgoing)
                        {
                            timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                        }
                        else
                        {
                            timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                            eventTime = agentActivity.StartDate;
                        }
                    }
                    if (agentActivity.CallCategoryId == (int)CallSourceEnum.NotDefined)
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, huntGroups, CallSourceEnum.AgentInitiated, agentHuntGroupMembership);
                    }
                    else
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, huntGroups, CallSourceEnum.AgentInitiated, agentHuntGroupMembership);
                    }

                    _timeInOutBoundState += timeSpentInCurrentState;
                }
                this.SetAgentStateForTimeTracking(eventTime);
                return timeSpentInCurrentState;
            }

            /// <summary>
            /// Same as the overload above, but time is given to hunt groups only when the direction
            /// is agent-initiated. The outbound total grows either way.
            /// </summary>
            public TimeSpan StartAgentOutboundTimeTracking(AgentActivity agentActivity, Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats, Dictionary<int, HG> huntGroups, CallSourceEnum callDirection, Dictionary<int, List<int>> agentHuntGroupMembership)
            {
                DateTime eventTime = agentActivity.StartDate;
                _currentState = agentActivity.ActivityID;
                TimeSpan timeSpentInCurrentState = TimeSpan.Zero;

                if (StartOutboundTracking && IsBusy)
                {
                    if (_lastActivityUpdateFortimeTracking != DateTime.MinValue)
                    {
                        if (agentActivity.ActivityID != (int)AgentActivityType.Outgoing)
                        {
                            timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                        }
                        else
                        {
                            timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                            eventTime = agentActivity.StartDate;
                        }
                    }
                    // For any direction other than AgentInitiated, only the tracker total grows.
                    if (callDirection == CallSourceEnum.AgentInitiated)
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, huntGroups, CallSourceEnum.AgentInitiated, agentHuntGroupMembership);
                    }

                    _timeInOutBoundState += timeSpentInCurrentState;
                }
                this.SetAgentStateForTimeTracking(eventTime);
                return timeSpentInCurrentState;
            }

            public void StartAgentInternalMadeTimeTracking(AgentActivity agentActivity, Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats, Dictionary<int, HG> hG, Dictionary<int, List<int>> agentHuntGroupMembership)
            {
                _currentState = agentActivity.ActivityID;

                // The same measurement as the incoming method, but spread through IncrementTime to
                // each member entry as Internal time, and nothing is returned.
                if (StartInternalMadeTracking && IsBusy)
                {
                    TimeSpan timeSpentInCurrentState = TimeSpan.Zero;

                    if (_lastActivityUpdateFortimeTracking != DateTime.MinValue)
                    {
                        timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                    }

                    if (agentActivity.CallCategoryId == (int)CallSourceEnum.NotDefined)
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, hG, CallSourceEnum.Internal, agentHuntGroupMembership);
                    }
                    else
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, hG, CallSourceEnum.Internal, agentHuntGroupMembership);
                    }

                    _timeInInternalState += timeSpentInCurrentState;
                }
                this.SetAgentStateForTimeTracking(agentActivity.StartDate);
            }

            /// <summary>
            /// Spreads one period over each of the agent's hunt-group entries that are in today's
            /// membership. Internal and incoming time goes to the HG internal total and outbound
            /// time to the HG outbound total. hG must hold every such group id.
            /// </summary>
            private void IncrementTime(AgentActivity agentActivity, Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats, TimeSpan timeSpentInCurrentState, Dictionary<int, HG> hG, CallSourceEnum callDirection, Dictionary<int, List<int>> agentHuntGroupMembership)
            {
                // For example, with membership {0, 2, 5} and entries {0, 2, 7}, entries 0 and 2
                // and HGs 0 and 2 receive the period. An agent missing from the membership map
                // changes nothing.
                foreach (HuntGroupAgentPerspectiveStat huntGroupStat in _agentHuntGroupStats.Values)
                {
                    List<int> hgList;
                    // only update hg's that are part of agents hg membership for the day which is on. otherwise ignore
                    if (agentHuntGroupMembership.TryGetValue(agentActivity.AgentID, out hgList) && hgList.Contains(huntGroupStat.HuntGroupId))
                    {
                        IncrementCallStatInterface stat = _agentHuntGroupStats[huntGroupStat.HuntGroupId];
                        stat.IncrementTalkTime(agentActivity.AgentID, huntGroupStat.HuntGroupId, callDirection, timeSpentInCurrentState);

                        if (CallSourceEnum.Internal == callDirection || CallSourceEnum.Incoming == callDirection)
                        {
                            HG hg = hG[huntGroupStat.HuntGroupId];
                            hg.TimeInInternalState += timeSpentInCurrentState;
                        }
                        if (CallSourceEnum.AgentInitiated == callDirection)
                        {
                            HG hg = hG[huntGroupStat.HuntGroupId];
                            hg.TimeInOutBoundState += timeSpentInCurrentState;
                        }
                    }
                }
            }

            /// <summary>
            /// Internal received talk time is added like made calls. The period is also returned so
            /// callers can count it as ring time on transfers.
            /// </summary>
            public TimeSpan StartAgentInternalRcvdTimeTracking(AgentActivity agentActivity, Dictionary<int, HuntGroupAgentPerspectiveStat> _agentHuntGroupStats, Dictionary<int, HG> huntGroups, Dictionary<int, List<int>> agentHuntGroupMembership)
            {
                _currentState = agentActivity.ActivityID;
                TimeSpan timeSpentInCurrentState = TimeSpan.Zero;
                // The same as the internal made method, except that the period is also returned.
                if (StartInternalRcvdTracking && IsBusy)
                {
                    if (_lastActivityUpdateFortimeTracking != DateTime.MinValue)
                    {
                        timeSpentInCurrentState = agentActivity.StartDate.Subtract(_lastActivityUpdateFortimeTracking);
                    }
                    if (agentActivity.CallCategoryId == (int)CallSourceEnum.NotDefined)
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, huntGroups, CallSourceEnum.Internal, agentHuntGroupMembership);
                    }
                    else
                    {
                        IncrementTime(agentActivity, _agentHuntGroupStats, timeSpentInCurrentState, huntGroups, CallSourceEnum.Internal, agentHuntGroupMembership);
                    }
                    _timeInInternalState += timeSpentInCurrentState;
                }
                this.SetAgentStateForTimeTracking(agentActivity.StartDate);
                return timeSpentInCurrentState;
            }

            private void SetAgentStateForRingTimeTracking(DateTime dateTime)
            {
                if (_previousState != _currentState)
                {
                    if (HasRangatAgentExt)
                    {
                        this._lastActivityUpdateForRingtimeTracking = dateTime;
                    }
                    else
                    {
                        this._lastActivityUpdateForRingtimeTracking = DateTime.MinValue;
                    }
                    _previousState = _currentState;
                }
            }

            /// <summary>
            /// The clock restarts only when the state changes. It is set to this activity's time if
            /// any tracking flag is still on, and to MinValue (stopped) otherwise.
            /// </summary>
            private void SetAgentStateForTimeTracking(DateTime dateTime)
            {
                // For example, two tracking calls for the same activity id leave the clock at its
                // first start. A call for a new activity id moves it to that activity's time, or
                // to MinValue if every flag is off.
                if (_previousState != _currentState)
                {
                    if (StartTracking || StartOutboundTracking || StartInternalMadeTracking || StartInternalRcvdTracking)
                    {
                        this._lastActivityUpdateFortimeTracking = dateTime;
                    }
                    else
                    {
                        this._lastActivityUpdateFortimeTracking = DateTime.MinValue;
                    }
                    _previousState = _currentState;
                }
            }

            /// <summary>
            /// Time since ringing began, or zero when no ring start is recorded. For example,
            /// ringing from 10:00:05 and an activity at 10:00:17 gives 12 seconds.
            /// </summary>
            public TimeSpan CalculateRingTime(AgentActivity agentActivity)
            {
                TimeSpan returnValue = TimeSpan.Zero;
                // The ring start is not cleared here; callers clear it when a ring measurement
                // ends.
                if (!this._lastActivityUpdateForRingtimeTracking.Equals(DateTime.MinValue))
                {
                    returnValue = agentActivity.StartDate.Subtract(this._lastActivityUpdateForRingtimeTracking);
                }
                return returnValue;
            }
        }
    }
}
