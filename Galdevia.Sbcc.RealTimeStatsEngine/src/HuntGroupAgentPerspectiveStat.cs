/*
 * Keeps one agent's call statistics as seen from a single hunt group, and answers state queries by
 * passing them to an attached AgentAvailability object. The Increment methods add to counters kept
 * in pairs, one for inbound calls and one for internal calls, plus talk-time totals for each
 * direction and per-view performance tallies. The Get methods read these values back only when the
 * hgId they are given matches the one fixed at construction, and return zero for any other group.
 * ClearStat resets every counter, total and tally but keeps the hunt group id and the availability
 * attachment. State, presentation, logon and pool queries need an availability object attached
 * through SetAgentAvailabilityInstance; until then they return Unknown, DateTime.MinValue or
 * false.
 */
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
    using Galdevia.Sbcc.RTHelpers.Utilities;

    /// <summary>
    /// One instance per hunt group and agent. The Increment methods never check hgId, so the caller
    /// must route each event to the right instance; the Get methods do check it.
    /// </summary>
    public class HuntGroupAgentPerspectiveStat : IncrementCallStatInterface,
                                                 GetCallStatValuesInterface,
                                                 ClearStatsValueInterface,
                                                 AgentStateStatisticInterface,
                                                 AgentStateStatisticPresentationInterface
    {
        /// <summary>
        /// Fixed at construction; every hgId-filtered query compares against this value.
        /// </summary>
        private readonly int _hgId;
        /// <summary>
        /// Null until SetAgentAvailabilityInstance is called and again after
        /// ReleaseAgentAvailabilityInstance; every state query and setter checks for null first,
        /// except ReleaseAgentAvailabilityInstance.
        /// </summary>
        private AgentAvailability _agentAvailability;
        /// <summary>
        /// Each counter below comes in a pair: the plain name counts inbound calls and the Internal
        /// suffix counts internal calls. Outbound calls have no counters, only talk time.
        /// </summary>
        private int _answered;
        private int _answeredInternal;
        private int _answeredOther;
        private int _answeredOtherInternal;
        private int _answeredVoicemail;
        private int _answeredVoicemailInternal;
        private int _lost;
        private int _lostInternal;
        /// <summary>
        /// Raised together with _answered or _lost when the increment is flagged as overflowed, so
        /// each of these is a subset of its base counter.
        /// </summary>
        private int _overflowedAnswered;
        private int _overflowedAnsweredInternal;
        /// <summary>
        /// Counted by the *Origin increment methods and read by GetOverflowed*Origin, which match
        /// against an originHgId rather than the hgId of the receiving group.
        /// </summary>
        private int _overflowedFromAnswered;
        private int _overflowedFromAnsweredInternal;
        private int _overflowedFromLost;
        private int _overflowedFromLostInternal;
        private int _overflowedLost;
        private int _overflowedLostInternal;
        private int _refused;
        private int _refusedInternal;
        private int _transfered;
        private int _transferedInternal;
        /// <summary>
        /// Talk time is summed per direction by IncrementTalkTime and reported as total seconds
        /// cast to float.
        /// </summary>
        private TimeSpan _timeInInBoundState;
        private TimeSpan _timeInOutBoundState;
        private TimeSpan _timeInInternalState;

        /// <summary>
        /// Keyed by viewId; each entry counts answered calls and calls meeting the SLA, and feeds
        /// GetAPF.
        /// </summary>
        private Dictionary<int, PerformanceStats> _agentPerformanceData;

        /// <summary>
        /// Starts with every counter and time at zero and an empty performance map; no availability
        /// object is attached yet.
        /// </summary>
        public HuntGroupAgentPerspectiveStat(int hgId)
        {
            this._hgId = hgId;
            this._answered = 0;
            this._refused = 0;
            this._lost = 0;
            this._overflowedAnswered = 0;
            this._answeredOther = 0;
            this._answeredVoicemail = 0;

            this._answeredInternal = 0;
            this._refusedInternal = 0;
            this._lostInternal = 0;
            this._overflowedAnsweredInternal = 0;
            this._answeredOtherInternal = 0;
            this._answeredVoicemailInternal = 0;

            this._overflowedLost = 0;
            this._overflowedLostInternal = 0;
            this._overflowedFromAnsweredInternal = 0;
            this._overflowedFromAnswered = 0;
            this._overflowedFromLostInternal = 0;
            this._overflowedFromLost = 0;

            this._transfered = 0;
            this._transferedInternal = 0;

            this._timeInInBoundState = TimeSpan.Zero;
            this._timeInInternalState = TimeSpan.Zero;
            this._timeInOutBoundState = TimeSpan.Zero;

            this._agentPerformanceData = new Dictionary<int, PerformanceStats>();
        }

        public int HuntGroupId
        {
            get { return _hgId; }
        }

        /// <summary>
        /// Only hgId is matched; agentId does not affect the result. Returns AgentStateUnknown when
        /// no availability object is attached or the group differs.
        /// </summary>
        AgentStateStatisticEnum AgentStateStatisticInterface.GetAgentState(int agentId, int hgId)
        {
            AgentStateStatisticEnum returnAgentState = AgentStateStatisticEnum.AgentStateUnknown;
            if (this._agentAvailability != null && hgId == this._hgId)
            {
                returnAgentState = _agentAvailability.AgentStatisticState;
            }

            return returnAgentState;
        }

        DateTime AgentStateStatisticInterface.GetAgentStateTimeStamp(int agentId, int hgId)
        {
            // DateTime.MinValue is the "no timestamp" result for a missing availability object or
            // a different hunt group.
            DateTime returnAgentState = DateTime.MinValue;
            if (this._agentAvailability != null && hgId == this._hgId)
            {
                returnAgentState = _agentAvailability.GetAgentStateTimeStamp();
            }

            return returnAgentState;
        }

        /// <summary>
        /// The system-wide state of this perspective is the state of its attached availability object.
        /// </summary>
        AgentStateStatisticEnum AgentStateStatisticInterface.GetAgentStateSystem()
        {
            // Unlike the per-group queries, this one takes no hgId and does no group check. It
            // only needs an attached availability object.
            AgentStateStatisticEnum returnAgentState = AgentStateStatisticEnum.AgentStateUnknown;
            if (this._agentAvailability != null)
            {
                returnAgentState = _agentAvailability.AgentStatisticState;
            }

            return returnAgentState;
        }

        AgentStateStatisticEnum AgentStateStatisticPresentationInterface.GetAgentPresentationState(int agentId, int hgId)
        {
            // Reads the presentation state, which the availability object keeps apart from the
            // statistic state returned by GetAgentState.
            AgentStateStatisticEnum returnAgentState = AgentStateStatisticEnum.AgentStateUnknown;
            if (this._agentAvailability != null && hgId == this._hgId)
            {
                returnAgentState = _agentAvailability.AgentPresentationStatisticState;
            }

            return returnAgentState;
        }

        DateTime AgentStateStatisticPresentationInterface.GetAgentPresentationStateTimeStamp(
            int agentId,
            int hgId)
        {
            DateTime returnAgentState = DateTime.MinValue;
            if (this._agentAvailability != null && hgId == this._hgId)
            {
                returnAgentState = _agentAvailability.GetPresentationAgentStateTimeStamp();
            }

            return returnAgentState;
        }

        bool AgentStateStatisticPresentationInterface.IsHuntGroupEnabled(int agentId, int hgId)
        {
            // Reports false both when the group is disabled and when the question cannot be
            // answered, so callers cannot tell those two cases apart.
            bool hgEnabled = false;
            if (this._agentAvailability != null && hgId == this._hgId)
            {
                {
                    hgEnabled = _agentAvailability.IsHuntGroupEnabled;
                }
            }

            return hgEnabled;
        }

        void ClearStatsValueInterface.ClearStat()
        {
            // Resets all twenty call counters and the three talk-time totals. _hgId and
            // _agentAvailability are kept, so the instance can keep collecting for the same agent
            // and group afterwards.
            this._answered = 0;
            this._answeredInternal = 0;
            this._lost = 0;
            this._lostInternal = 0;
            this._refused = 0;
            this._refusedInternal = 0;
            this._overflowedAnswered = 0;
            this._overflowedAnsweredInternal = 0;
            this._overflowedLost = 0;
            this._overflowedLostInternal = 0;
            this._overflowedFromAnswered = 0;
            this._overflowedFromAnsweredInternal = 0;
            this._overflowedFromLost = 0;
            this._overflowedFromLostInternal = 0;
            this._transfered = 0;
            this._transferedInternal = 0;
            this._answeredOther = 0;
            this._answeredOtherInternal = 0;
            this._answeredVoicemail = 0;
            this._answeredVoicemailInternal = 0;

            this._timeInInBoundState = TimeSpan.Zero;
            this._timeInInternalState = TimeSpan.Zero;
            this._timeInOutBoundState = TimeSpan.Zero;

            // The constructor always creates the dictionary, so this check only matters if it is
            // ever set to null elsewhere. Clearing drops every view's performance tally, and
            // GetAPF then returns 100 again.
            if (this._agentPerformanceData != null)
            {
                this._agentPerformanceData.Clear();
            }
        }

        int GetCallStatValuesInterface.GetAnswered(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            bool isSystemQueue)
        {
            // Only Inbound and Internal have answered counters; Outbound or any other direction
            // returns 0. isSystemQueue does not change the result.
            int answered = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    answered = this._answered;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    answered = this._answeredInternal;
                }
            }

            return answered;
        }

        /// <summary>
        /// Same shape as GetAnswered: the inbound or internal counter when the group matches,
        /// otherwise 0.
        /// </summary>
        int GetCallStatValuesInterface.GetAnsweredOther(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int answeredOther = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    answeredOther = this._answeredOther;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    answeredOther = this._answeredOtherInternal;
                }
            }

            return answeredOther;
        }

        int GetCallStatValuesInterface.GetAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int answeredVoiceMail = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    answeredVoiceMail = this._answeredVoicemail;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    answeredVoiceMail = this._answeredVoicemailInternal;
                }
            }

            return answeredVoiceMail;
        }

        int GetCallStatValuesInterface.GetRefusedCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int refused = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    refused = this._refused;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    refused = this._refusedInternal;
                }
            }

            return refused;
        }

        int GetCallStatValuesInterface.GetLostCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int lost = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    lost = this._lost;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    lost = this._lostInternal;
                }
            }

            return lost;
        }

        int GetCallStatValuesInterface.GetOverflowedAnswered(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int overflowedAnswered = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    overflowedAnswered = this._overflowedAnswered;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    overflowedAnswered = this._overflowedAnsweredInternal;
                }
            }

            return overflowedAnswered;
        }

        int GetCallStatValuesInterface.GetOverflowedLost(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int overflowedLost = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    overflowedLost = this._overflowedLost;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    overflowedLost = this._overflowedLostInternal;
                }
            }

            return overflowedLost;
        }

        /// <summary>
        /// Matches on originHgId, the group an overflowed call came from, so these values describe
        /// calls this group passed on rather than calls it received.
        /// </summary>
        int GetCallStatValuesInterface.GetOverflowedAnsweredOrigin(int agentId, int originHgId, CallSourceEnum callDirection)
        {
            int overflowedAnsweredOrigin = 0;
            if (originHgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    overflowedAnsweredOrigin = this._overflowedFromAnswered;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    overflowedAnsweredOrigin = this._overflowedFromAnsweredInternal;
                }
            }

            return overflowedAnsweredOrigin;
        }

        int GetCallStatValuesInterface.GetOverflowedLostOrigin(int agentId, int originHgId, CallSourceEnum callDirection)
        {
            int overflowedLostOrigin = 0;
            if (originHgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    overflowedLostOrigin = this._overflowedFromLost;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    overflowedLostOrigin = this._overflowedFromLostInternal;
                }
            }

            return overflowedLostOrigin;
        }

        /// <summary>
        /// Returns the transfer counters filled by IncrementTransferredOrigin, inbound or internal
        /// only.
        /// </summary>
        int GetCallStatValuesInterface.GetTransferredCallOrigin(int agentId, int hgId, CallSourceEnum callDirection)
        {
            int transferredCallOrigin = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    transferredCallOrigin = this._transfered;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    transferredCallOrigin = this._transferedInternal;
                }
            }

            return transferredCallOrigin;
        }

        /// <summary>
        /// Unlike the call counters, talk time also has an Outbound total. Each TimeSpan is read as
        /// TotalSeconds, a double, and cast to float.
        /// </summary>
        float GetCallStatValuesInterface.GetTalkTime(int agentId, int hgId, CallSourceEnum callDirection)
        {
            float talkTime = 0;
            if (hgId == this._hgId)
            {
                switch (callDirection)
                {
                    case CallSourceEnum.Outbound:
                        talkTime = (float)this._timeInOutBoundState.TotalSeconds;
                        break;
                    case CallSourceEnum.Inbound:
                        talkTime = (float)this._timeInInBoundState.TotalSeconds;
                        break;
                    case CallSourceEnum.Internal:
                        talkTime = (float)this._timeInInternalState.TotalSeconds;
                        break;
                }
            }

            return talkTime;
        }

        float GetCallStatValuesInterface.GetTotalTalkTime(int agentId, int hgId)
        {
            float totalTalkTime = 0;
            if (hgId == this._hgId)
            {
                // Adds outbound and inbound seconds only; internal talk time is left out of the
                // total.
                totalTalkTime = (float)this._timeInOutBoundState.TotalSeconds + (float)this._timeInInBoundState.TotalSeconds;
            }

            return totalTalkTime;
        }

        /// <summary>
        /// The outbound average divides by the caller-supplied outgoing count, because no outbound
        /// call counter is kept here. Example: 300 inbound seconds and _answered = 4 give 75. A
        /// zero divisor leaves the result at 0 instead of dividing by zero.
        /// </summary>
        float GetCallStatValuesInterface.GetTalkAverage(int agentId, int hgId, CallSourceEnum callDirection, int outgoing)
        {
            float talkAverage = 0;
            if (hgId == this._hgId)
            {
                switch (callDirection)
                {
                    case CallSourceEnum.Outbound:
                        if (outgoing != 0)
                        {
                            talkAverage = (float)this._timeInOutBoundState.TotalSeconds / outgoing;
                        }

                        break;
                    case CallSourceEnum.Inbound:
                        if (this._answered != 0)
                        {
                            talkAverage = (float)this._timeInInBoundState.TotalSeconds / this._answered;
                        }

                        break;
                    case CallSourceEnum.Internal:
                        // The internal branch divides the internal seconds by the internal answered
                        // count.
                        if (this._answeredInternal != 0)
                        {
                            talkAverage = (float)this._timeInInternalState.TotalSeconds / this._answeredInternal;
                        }

                        break;
                }
            }

            return talkAverage;
        }

        float GetCallStatValuesInterface.GetTalkTotalAverage(int agentId, int hgId, int outgoing)
        {
            // Averages outbound plus inbound seconds over inbound answered calls plus the caller's
            // outgoing count. Example: 120 + 300 = 420 seconds over 4 + 3 = 7 calls gives 60.
            // Internal time and calls are excluded from both parts.
            float talkTotalAverage = 0;
            if (hgId == this._hgId)
            {
                float totalTalkTime = (float)this._timeInOutBoundState.TotalSeconds + (float)this._timeInInBoundState.TotalSeconds;
                int totalCalls = this._answered + outgoing;
                if (totalCalls != 0)
                {
                    talkTotalAverage = totalTalkTime / totalCalls;
                }
            }

            return talkTotalAverage;
        }

        /// <summary>
        /// Looks up the tally for viewId. When there is no entry, or the entry has no answered
        /// calls, the result is 100, so an agent with no scored calls reads as fully meeting the
        /// target. A different hunt group still returns 0.
        /// </summary>
        float GetCallStatValuesInterface.GetAPF(int agentId, int huntgroupId, int viewId)
        {
            float APF = 0;
            if (huntgroupId == this._hgId)
            {
                PerformanceStats performanceStats;
                if (_agentPerformanceData.TryGetValue(
                    viewId,
                    out performanceStats))
                {
                    // Checking for zero answered calls before calling GetAPF keeps
                    // PerformanceStats from being asked for a figure with no calls behind it.
                    if (performanceStats.TotalCallsAnswered != 0)
                    {
                        APF = performanceStats.GetAPF();
                    }
                    else
                    {
                        APF = 100;
                    }
                }
                else
                {
                    APF = 100;
                }
            }

            return APF;
        }

        int GetCallStatValuesInterface.GetPresentedCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            // Presented calls are the sum of every outcome for the direction. Example: answered 5,
            // lost 2, voicemail 1, other 1, refused 1 gives 10.
            int calls = 0;
            if (hgId == this._hgId)
            {
                if (callDirection == CallSourceEnum.Inbound)
                {
                    // The overflowed counters are left out because IncrementAnswered and
                    // IncrementLostCall already count each overflowed call in _answered or _lost.
                    // Adding them here would count those calls twice.
                    calls = this._answered + this._lost + this._answeredVoicemail + this._answeredOther + this._refused;
                }
                else if (callDirection == CallSourceEnum.Internal)
                {
                    calls = this._answeredInternal + this._lostInternal + this._answeredVoicemailInternal + this._answeredOtherInternal + this._refusedInternal;
                }
            }

            return calls;
        }

        void IncrementCallStatInterface.IncrementAnswered(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            bool isOverflowed,
            bool isEnquiryCall,
            bool isHGMember)
        {
            // Inbound and internal answers go to separate counters, and an Outbound direction
            // changes nothing. isHGMember does not affect any counter.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._answered++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementAnswered: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _answered = " + this._answered);
                // An overflowed inbound answer is counted in both _answered and
                // _overflowedAnswered, which keeps the overflowed count at or below the answered
                // count.
                if (isOverflowed)
                {
                    this._overflowedAnswered++;
                }
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                // Whichever way isEnquiryCall goes, the internal answered count rises by exactly
                // one.
                if (isEnquiryCall)
                {
                    {
                        _answeredInternal = this._answeredInternal + 1;
                    }
                }
                else
                {
                    {
                        _answeredInternal = this._answeredInternal + 1;
                    }
                }

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementAnswered: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _answeredInternal = " + this._answeredInternal);
                if (isOverflowed)
                {
                    this._overflowedAnsweredInternal++;
                }
            }
        }

        void IncrementCallStatInterface.IncrementAnsweredOther(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            bool isOverflowed,
            bool isEnquiryCall)
        {
            // isOverflowed does not affect this counter; answered-other calls have no overflowed
            // variant.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._answeredOther++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementAnsweredOther: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _answeredOther = " + this._answeredOther);
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                // Both branches add one to the internal count, so isEnquiryCall makes no
                // difference to the stored value.
                if (isEnquiryCall)
                {
                    {
                        _answeredOtherInternal = this._answeredOtherInternal + 1;
                    }
                }
                else
                {
                    {
                        _answeredOtherInternal = this._answeredOtherInternal + 1;
                    }
                }

                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementAnsweredOther: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _answeredOtherInternal = " + this._answeredOtherInternal);
            }
        }

        void IncrementCallStatInterface.IncrementAnsweredVoiceMail(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            bool isOverflowed)
        {
            // Voicemail answers are counted per direction only; the isOverflowed flag is not
            // stored.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._answeredVoicemail++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementAnsweredVoiceMail: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _answeredVoicemail = " + this._answeredVoicemail);
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                this._answeredVoicemailInternal++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementAnsweredVoiceMail: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _answeredVoicemailInternal = " + this._answeredVoicemailInternal);
            }
        }

        void IncrementCallStatInterface.IncrementRefusedCall(
            int agentId,
            int hgId,
            CallSourceEnum callDirection)
        {
            // Refused calls feed GetPresentedCall as one of its five outcomes.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._refused++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementRefusedCall: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _refused = " + this._refused);
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                this._refusedInternal++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementRefusedCall: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _refusedInternal = " + this._refusedInternal);
            }
        }

        void IncrementCallStatInterface.IncrementLostCall(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            bool isOverflowed,
            bool isDirect)
        {
            // Like IncrementAnswered, an overflowed loss raises both the base counter and the
            // overflowed counter. isDirect does not affect either.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._lost++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 91501, "Agent->HG IncrementLostCall: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _lost = " + this._lost);
                if (isOverflowed)
                {
                    this._overflowedLost++;
                }
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                this._lostInternal++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 91501, "Agent->HG _lostInternal: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _lostInternal = " + this._lostInternal);
                if (isOverflowed)
                {
                    this._overflowedLostInternal++;
                }
            }
        }

        void IncrementCallStatInterface.IncrementAnsweredOverflowedOrigin(
            int agentId,
            int originHgId,
            CallSourceEnum callDirection)
        {
            // Called on the instance for the group the call overflowed from, and matched by
            // originHgId when read back.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._overflowedFromAnswered++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 91501, "Agent->HG _overflowedFromAnswered: Agent ID: " + agentId + " HGId:" + originHgId + " Call Direction:" + callDirection + " New Value _overflowedFromAnswered = " + this._overflowedFromAnswered);
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                this._overflowedFromAnsweredInternal++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 91501, "Agent->HG _overflowedFromAnsweredInternal: Agent ID: " + agentId + " HGId:" + originHgId + " Call Direction:" + callDirection + " New Value _overflowedFromAnsweredInternal = " + this._overflowedFromAnsweredInternal);
            }
        }

        void IncrementCallStatInterface.IncrementLostOverflowedOrigin(
            int agentId,
            int originHgId,
            CallSourceEnum callDirection)
        {
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._overflowedFromLost++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 91501, "Agent->HG _overflowedFromLost: Agent ID: " + agentId + " HGId:" + originHgId + " Call Direction:" + callDirection + " New Value _overflowedFromLost = " + this._overflowedFromLost);
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                this._overflowedFromLostInternal++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 91501, "Agent->HG _overflowedFromLostInternal: Agent ID: " + agentId + " HGId:" + originHgId + " Call Direction:" + callDirection + " New Value _overflowedFromLostInternal = " + this._overflowedFromLostInternal);
            }
        }

        void IncrementCallStatInterface.IncrementTransferredOrigin(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            bool isDirect)
        {
            // isDirect does not affect the count; only the direction picks the counter.
            if (callDirection == CallSourceEnum.Inbound)
            {
                this._transfered++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementTransferredOrigin: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _transfered = " + this._transfered);
            }
            else if (callDirection == CallSourceEnum.Internal)
            {
                this._transferedInternal++;
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose, 9101, "Agent->HG IncrementTransferredOrigin: Agent ID: " + agentId + " HGId:" + hgId + " Call Direction:" + callDirection + " New Value _transferedInternal = " + this._transferedInternal);
            }
        }

        void IncrementCallStatInterface.IncrementTalkTime(
            int agentId,
            int hgId,
            CallSourceEnum callDirection,
            TimeSpan timeSpentInCurrentState)
        {
            // Adds the elapsed time to the total for its direction. Directions other than
            // Outbound, Inbound and Internal are ignored. hgId is not checked here.
            switch (callDirection)
            {
                case CallSourceEnum.Outbound:
                    this._timeInOutBoundState = this._timeInOutBoundState + timeSpentInCurrentState;
                    break;
                case CallSourceEnum.Inbound:
                    this._timeInInBoundState = this._timeInInBoundState + timeSpentInCurrentState;
                    break;
                case CallSourceEnum.Internal:
                    this._timeInInternalState = this._timeInInternalState + timeSpentInCurrentState;
                    break;
            }
        }

        void IncrementCallStatInterface.IncrementAPFParams(
            int viewId,
            int agentId,
            int huntGroupId,
            CallSourceEnum callDirection,
            bool incrementBoth,
            Dictionary<int, HG> _huntGroups,
            List<int> huntGroupList)
        {
            // The tally is counted per viewId only, so the direction and hunt-group arguments do
            // not split it further.
            PerformanceStats performanceStats;
            if (!_agentPerformanceData.TryGetValue(
                viewId,
                out performanceStats))
            {
                // The first event for a view starts a fresh tally. Example: a new view 7 with
                // incrementBoth true ends with TotalCallsAnswered 1 and TotalCallsMeetingSLA 1.
                performanceStats = new PerformanceStats();

                IncrementPerformanceStat(
                    performanceStats,
                    incrementBoth);
            }
            else
            {
                IncrementPerformanceStat(
                    performanceStats,
                    incrementBoth);
            }

            // Writing the tally back under viewId adds a newly created entry; for an existing
            // entry it stores the updated instance.
            this._agentPerformanceData[viewId] = performanceStats;
        }

        private void IncrementPerformanceStat(
            PerformanceStats performanceStats,
            bool incrementBoth)
        {
            // Every call adds to TotalCallsAnswered. Only calls flagged incrementBoth also add to
            // TotalCallsMeetingSLA, so the SLA count never passes the answered count.
            if (incrementBoth)
            {
                performanceStats.TotalCallsAnswered += 1;
                performanceStats.TotalCallsMeetingSLA += 1;
            }
            else
            {
                performanceStats.TotalCallsAnswered += 1;
            }
        }

        /// <summary>
        /// The ref parameter only passes in a reference, which is copied into the field; the
        /// caller's variable is not changed.
        /// </summary>
        public void SetAgentAvailabilityInstance(ref AgentAvailability availability)
        {
            this._agentAvailability = availability;
        }

        /// <summary>
        /// Expects an availability object to be attached. The two reset calls go through
        /// _agentAvailability, so they must run before the field is set to null. Afterwards every
        /// query returns its no-availability default.
        /// </summary>
        public void ReleaseAgentAvailabilityInstance()
        {
            _agentAvailability.SetCurrentActivityStatus(AgentHuntGroupActvityEnum.UnknownStatus, 0, -1);
            _agentAvailability.SetHuntGroupLogonStatus(0, 0, LogonState.Unknown);
            this._agentAvailability = null;
        }

        /// <summary>
        /// Passes the given hgId and direction on to the availability object, while the trace line
        /// names this instance's own HuntGroupId. With nothing attached, the update is dropped and
        /// only an init trace is written.
        /// </summary>
        public void SetCurrentHuntGroupAvailabilityStatus(AgentHuntGroupActvityEnum status, int hgId, short callDirection)
        {
            if (_agentAvailability != null)
            {
                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(
                    TraceEventType.Verbose,
                    4400,
                    "SetCurrentHuntGroupAvailabilityStatus My Agent Id = " + _agentAvailability.AgentId +
                    " For HG id = " + HuntGroupId + " Status = " + status);
                _agentAvailability.SetCurrentActivityStatus(status, hgId, callDirection);
            }
            else
            {
                RealtimeUtilities.AgentInitTraceSource.TraceEvent(
                    TraceEventType.Verbose,
                    1222,
                    "AgentInit - UpdateAgentActivityStatus(AgentStat)- HuntGroup Perspective - agent availability ref is null HGid = " +
                    hgId);
            }
        }

        /// <summary>
        /// With no availability object attached, the call does nothing and writes no trace.
        /// </summary>
        public void SetAgentNonHuntGroupAvailabilityStatus(AgentStateStatisticEnum status, int hgId)
        {
            if (_agentAvailability != null)
            {
                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(
                    TraceEventType.Verbose,
                    4400,
                    "SetAgentNonHuntGroupAvailabilityStatus My Agent Id = " + _agentAvailability.AgentId +
                    " For HG id = " + HuntGroupId + " Status = " + status);

                _agentAvailability.SetAgentNonHuntGroupAvailabilityStatus(status, hgId);
            }
        }

        /// <summary>
        /// Forwards the logon change for the given hgId; with nothing attached, it is ignored.
        /// </summary>
        public void SetHuntGroupLogonStatus(int hgId, LogonState logonState)
        {
            if (_agentAvailability != null)
            {
                RealtimeUtilities.AgentActivtyTraceSource.TraceEvent(
                    TraceEventType.Verbose,
                    4400,
                    "SetHuntGroupLogonStatus My Agent Id = " + _agentAvailability.AgentId +
                    " For HG id = " + hgId + " New State = " + logonState);

                _agentAvailability.SetHuntGroupLogonStatus(hgId, 0, logonState);
            }
        }

        /// <summary>
        /// Checks if the given hg id has an entry in the agent's pool
        /// </summary>
        public bool IsPoolResourceAvailable(int hgId)
        {
            // Asks the availability object whether hgId appears in the agent's pool; false when
            // nothing is attached.
            bool agentPoolResource = false;
            if (this._agentAvailability != null)
            {
                agentPoolResource = _agentAvailability.IsPoolResource(hgId);
            }

            return agentPoolResource;
        }

        /// <summary>
        /// Reads the availability object's Available flag; false when nothing is attached.
        /// </summary>
        public bool IsLoggedIntoHuntGroup()
        {
            bool huntGroupLogon = false;
            if (this._agentAvailability != null)
            {
                huntGroupLogon = _agentAvailability.Available;
            }

            return huntGroupLogon;
        }

        /// <summary>
        /// Sets IsPresent on the availability object. IsPoolResourceAvailable does not read this
        /// flag; it calls IsPoolResource(hgId).
        /// </summary>
        public void SetPoolResourceAvailable(bool exitsInPool)
        {
            if (this._agentAvailability != null)
            {
                _agentAvailability.IsPresent = exitsInPool;
            }
        }

        /// <summary>
        /// Reports system logon as kept by the availability object, which is separate from
        /// hunt-group logon in IsLoggedIntoHuntGroup.
        /// </summary>
        public bool IsLoggedOnToSystem
        {
            get
            {
                bool logon = false;
                if (this._agentAvailability != null)
                {
                    logon = _agentAvailability.IsLoggedOn;
                }

                return logon;
            }
        }

        /// <summary>
        /// The availability object fills the ref request and returns success. With nothing
        /// attached, the request is left as passed and the result is false.
        /// </summary>
        public bool GetTimeInCurrentState(ref TimeInState timeInStateRequest)
        {
            var result = false;
            if (this._agentAvailability != null)
            {
                result = _agentAvailability.GetTimeInCurrentState(ref timeInStateRequest);
            }

            return result;
        }
    }
}
