/*
 * Computes real-time call-centre statistics for agents and hunt groups. It reads counters, states
 * and markers from a shared StatisticsCache, then writes each result into the Statistic and back
 * into the cache. UpdateStatistics is the entry point: it dispatches on StatId to a Get method,
 * which branches on StatGroupId to an agent or queue Handle method. The Handle method branches on
 * CallType and, for Both, adds or compares separate Internal and External lookups. Most Get
 * methods then set StatValue and push it with FulfilmentUpdateStatValue; state statistics push an
 * AgentState or HuntGroupState instead, and ASA, GOS and APF values are written by the cache
 * through a ref parameter. Any exception on the way, including the one GetCallSource throws for an
 * unmatched call type, is caught and traced in UpdateStatistics.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Utilities = Galdevia.Sbcc.RTHelpers.Utilities;

namespace Galdevia.Sbcc.StatFulfilmentEngine
{
    /// <summary>
    /// The fulfilment Engine that performs all the 
    ///	calculations required for all selected statistics.
    /// </summary>
    /// <remarks></remarks>
    public class StatFulfilmentEngineHost
    {
        #region Private Members

        /// <summary>
        /// The one dependency shared by every method: counters, states and markers are read from
        /// this cache, and every computed result is written back into it through its
        /// FulfilmentUpdate methods. It is set once in the constructor and never reassigned.
        /// </summary>
        private readonly StatisticsCache _statisticsCache;

        #endregion Private Members

        #region Public Members

        /// <summary>
        /// Initializes a new instance of the <see cref="StatFulfilmentEngineHost"/> class.
        /// </summary>
        /// <param name="statsCache">The stats cache.</param>
        /// <remarks></remarks>
        public StatFulfilmentEngineHost(ref StatisticsCache statsCache)
        {
            // The field takes the value the caller's variable holds at construction. The ref
            // parameter is only read, so reassigning the caller's variable later does not change
            // the cache this host uses.
            _statisticsCache = statsCache;
        }

        /// <summary>
        /// Processes the statistics defined in the supplied 
        ///	statistic container and updates its associated value.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <remarks></remarks>
        public void UpdateStatistics(Statistic stat)
        {
            var debugStats = new List<Statistic>();

            // Every branch runs inside this try, so an exception from a cache call or from
            // GetCallSource ends only this statistic. The stat keeps whatever was set before the
            // failure, such as a CallType already overwritten by case 10, 21, 22, 29 or 30.
            try
            {
                // The identifying fields of every request are traced before dispatch, so a failed
                // or unsupported statistic can still be tied to its view, target and parent in the
                // log.
                Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6150,
                    "UpdateStat StatId:{0} ParentId {1} TargetId:{2} ViewId:{3} CallType:{4}", stat.StatId, stat.ParentId,
                    stat.TargetId, stat.ViewId, stat.CallType);
                // StatId selects the calculation, one case per id. An id with no case falls to the
                // default branch, which only traces and leaves the stat untouched.
                switch (stat.StatId)
                {
                    case 1:
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceInformation(
                            "STAT Fulfil: Average Answer Time START ***********");
                        // The ASA time is written into stat by the cache rather than returned, so
                        // the trace below reads stat.StatValue after the call, formatted to four
                        // decimal places.
                        GetAverageSpeedOfAnswerTime(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6101,
                            "Stat fulfilment for case 1: ASA ViewId = " + stat.ViewId + " TargetId =  " + stat.TargetId +
                            " ParentId = " + stat.ParentId + "  Value = " + stat.StatValue.ToString("F4"));
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceInformation(
                            "STAT Fulfil: Average Answer Time END ***********++++");
                        break;
                    case 2:
                        // useParentId true scopes an agent's answered count to the hunt group in
                        // stat.ParentId; a queue statistic ignores the flag. GetAnsweredCalls has
                        // already assigned StatValue and pushed it to the cache, so this
                        // assignment stores the same value again.
                        stat.StatValue = GetAnsweredCalls(stat, true);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6102,
                            "Stat fulfilment for case 2: Answered Calls - Value Returned = " + stat.StatValue);
                        break;
                    case 3:
                        // Passed by ref because the cache writes the percentage into the
                        // statistic. The method's own return value is always 0 and is discarded
                        // here.
                        GetAverageSpeedOfAnswerPercentage(ref stat); //ASA %
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6103,
                            "Stat fulfilment for case 3: ASA%");
                        break;
                    case 4:
                        // As with ASA%, the grade of service is written into stat by the cache,
                        // and the returned 0 is ignored.
                        GetGradeOfService(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6104,
                            "Stat fulfilment for case 4: GOS");
                        break;
                    case 5: // Agent State(Queue)
                        // GetState has already pushed the agent state to the cache before it
                        // returns. The cast holds because GetState returns an AgentState for the
                        // Agent group.
                        stat.AgentState = (AgentState)GetState(stat, StatGroup.Agent);
                        // Clearing StartDate is the only difference between this state-only
                        // statistic and case 6, which keeps the timestamp. The state reached the
                        // cache inside GetState, before this line.
                        stat.AgentState.StartDate = DateTime.MinValue;
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6105,
                            "Stat fulfilment for case 5: Agent State(Queue)");

                        break;
                    case 6: // Agent State(Queue) Time
                        // Same lookup as case 5, but StartDate is left as read from the cache, so
                        // the time the agent entered the state stays on the stat.
                        stat.AgentState = (AgentState)GetState(stat, StatGroup.Agent);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6106,
                            "Stat fulfilment for case 6: Agent State(Queue) Time");

                        break;
                    case 7: // Agent State(System)
                        // The System group reads the agent's state without a hunt group and folds
                        // made and held variants into system states; see HandleAgentStateSystem.
                        stat.AgentState = (AgentState)GetState(stat, StatGroup.System);
                        // As in case 5, only the state-only variant drops the timestamp; case 8
                        // keeps it.
                        stat.AgentState.StartDate = DateTime.MinValue;
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6107,
                            "Stat fulfilment for case 7: Agent State(System)");

                        break;
                    case 8: // Agent State(System) Time
                        stat.AgentState = (AgentState)GetState(stat, StatGroup.System);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6108,
                            "Stat fulfilment for case 8: Agent State(System) Time");

                        break;
                    case 9:
                        // Counts internal calls the agent made. Only the Agent group produces a
                        // count; a queue statistic is stored as 0.
                        stat.StatValue = GetInitiatedCalls(stat, CallSourceEnum.Internal);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6109,
                            "Stat fulfilment for case 9: Internal Made Calls");

                        break;
                    case 10:
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6110,
                            "Stat fulfilment for case 10: Internal Recvd");
                        // This overrides the configured call type, and the change stays on the
                        // stat after the call. Only the internal answered counter is then read,
                        // even if the view asked for Both.
                        stat.CallType = CallStatType.Internal; // Enforce Internal calls
                        stat.StatValue = GetAnsweredCalls(stat, true);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6110,
                            "Stat fulfilment for case 10: Internal Recvd Calls - Value Returned = " + stat.StatValue);
                        break;
                    case 11: // Queue State
                        // Inside GetState the queue state is pushed to the cache only when its
                        // ActivityId is above 0. The returned state is stored on the stat either
                        // way.
                        stat.HuntGroupState = (HuntGroupState)GetState(stat, StatGroup.Queue);
                        // Dropped for the state-only variant, as in cases 5 and 7; case 12 keeps
                        // the time the hunt group entered its current state.
                        stat.HuntGroupState.StartDate = DateTime.MinValue;
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6111,
                            "Stat fulfilment for case 11: Queue State");

                        break;
                    case 12: // Queue State Time
                        stat.HuntGroupState = (HuntGroupState)GetState(stat, StatGroup.Queue);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6112,
                            "Stat fulfilment for case 12: Queue State Time");

                        break;
                    case 13:
                        // The count is set first and the marker dictionary second, both for the
                        // hunt group in TargetId and the same call type. A Both statistic gets the
                        // summed waiting count plus markers for each direction.
                        stat.StatValue = GetCallsWaiting(stat);
                        stat.MarkerInfo = GetCallsWaitingMarkerInfo(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6113,
                            "Stat fulfilment for case 13: GetCallsWaiting ");
                        break;
                    case 14:
                        // Outbound Calls
                        stat.StatValue = GetInitiatedCalls(stat, CallSourceEnum.Outbound);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6114,
                            "Stat fulfilment for case 14: Outbound Calls ");
                        break;
                    case 15:
                        // Agent lost calls are scoped to the hunt group in ParentId; queue lost
                        // calls are read by TargetId alone.
                        stat.StatValue = GetLostCall(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6115, "Stat fulfilment for case 15: Lost Calls - Value Returned = " + stat.StatValue);
                        break;
                    case 16:
                        // Overflowed totals are read only for hunt groups; an agent statistic is
                        // stored and pushed as 0.
                        stat.StatValue = GetOverflowedCalls(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6116, "Stat fulfilment for case 16: Overflowed Calls - Value Returned = " + stat.StatValue);
                        break;
                    case 17:
                        // Hunt groups only; an agent statistic gets 0 here, and its marker
                        // dictionary is still built from TargetId on the next line.
                        stat.StatValue = GetOverflowedCallsWaiting(stat);
                        // forOverflow true makes the peak and longest-wait markers come from the
                        // overflow counters. For Both, the average-wait markers use the combined
                        // average, which takes no overflow flag.
                        stat.MarkerInfo = GetCallsWaitingMarkerInfo(stat, forOverflow: true);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6117, "Stat fulfilment for case 17: Overflowed Calls Waiting - Value Returned = " + stat.StatValue);
                        break;
                    case 18:
                        // Unlike overflowed totals, waiting and lost counts, answered overflow
                        // calls are also read per agent, scoped to the parent hunt group.
                        stat.StatValue = GetOverflowedAnswered(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6118, "Stat fulfilment for case 18: Overflowed Answered - Value Returned = " + stat.StatValue);
                        break;
                    case 19:
                        stat.StatValue = GetOverflowedLost(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6119, "Stat fulfilment for case 19: Overflowed Lost - Value Returned = " + stat.StatValue);
                        break;
                    case 20:
                        // Transfers are counted by call origin; agent counts are scoped to
                        // ParentId, queue counts use TargetId.
                        stat.StatValue = GetTransferred(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6120, "Stat fulfilment for case 20: Transferred - Value Returned = " + stat.StatValue);
                        break;
                    case 21:
                        // Answered Internal Non Q (Direct)
                        stat.CallType = CallStatType.Internal; // Enforce Internal calls
                        // useParentId false passes 0 as the hunt group and false as the cache's
                        // fourth argument, so the agent's count is not narrowed to one hunt group.
                        // For a queue statistic the flag has no effect.
                        stat.StatValue = GetAnsweredCalls(stat, false);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6121, "Stat fulfilment for case 21: Answered Internal Non Q(Direct)");

                        break;
                    case 22:
                        // Answered External(Direct)
                        stat.CallType = CallStatType.External; // Enforce External calls
                        // Same as case 21 with the call type forced to External.
                        stat.StatValue = GetAnsweredCalls(stat, false);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6122, "Stat fulfilment for case 22: Answered External (Direct)");

                        break;
                    case 23:
                        // Agents Available
                        stat.StatValue = GetHuntGroupNumberOf(stat, NumberofStatus.AgentsAvailable);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6123, "Stat fulfilment for case 23: Agent Available");

                        break;
                    case 24:
                        // Agents Logged In
                        stat.StatValue = GetHuntGroupNumberOf(stat, NumberofStatus.AgentsLoggedIn);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6124, "Stat fulfilment for case 24: Agent Logged In");

                        break;
                    case 25:
                        // Agents ACW
                        stat.StatValue = GetHuntGroupNumberOf(stat, NumberofStatus.ACW);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6125, "Stat fulfilment for case 25: Agents ACW");

                        break;
                    case 26:
                        // Refused calls use the same agent and queue split as lost calls, with
                        // agent counts scoped to ParentId.
                        stat.StatValue = GetRefusedCall(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6126, "Stat fulfilment for case 26: Refused Calls - Value Returned = " + stat.StatValue);
                        break;
                    case 27:
                        // Agents Present
                        stat.StatValue = GetHuntGroupNumberOf(stat, NumberofStatus.AgentsPresent);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6127, "Stat fulfilment for case 27: Agents Present");

                        break;
                    case 28:
                        // Agents Ringing
                        stat.StatValue = GetHuntGroupNumberOf(stat, NumberofStatus.AgentsRinging);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6128, "Stat fulfilment for case 28: Agents Ringing");

                        break;
                    case 29:
                        // Call Share
                        stat.CallType = CallStatType.Both;
                        stat.StatValue = GetCallShare(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6129, "Stat fulfilment for case 29: Call Share");

                        break;
                    case 30:
                        // New Message
                        stat.CallType = CallStatType.Both;
                        stat.StatValue = GetNewMessage(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6130, "Stat fulfilment for case 30: New Message");

                        break;
                    case 31:
                        // Busy Not Available
                        stat.StatValue = GetHuntGroupNumberOf(stat, NumberofStatus.AgentsBusyNotAvailable);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6131, "Stat fulfilment for case 31: Agents Busy Not Available");

                        break;
                    case 32:
                        // Customer GOS
                        stat.StatValue = GetCustomerGradeOfService(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6132, "Stat fulfilment for case 32: Customer GOS");

                        break;
                    case 33:
                        // Answered Call Other
                        stat.StatValue = GetAnsweredCallOther(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6133, "Stat fulfilment for case 33: Answered Call Other");

                        break;
                    case 34:
                        // Answered Voice Mail
                        stat.StatValue = GetAnsweredVoiceMail(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6134, "Stat fulfilment for case 34: Answered Voice Mail");

                        break;
                    case 35:
                        // Longest Wait Time
                        stat.StatValue = GetLongestWaitTime(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6135, "Stat fulfilment for case 35: Longest Wait Time");

                        break;
                    case 36:
                        // Average Wait Time
                        stat.StatValue = GetAverageWaitTime(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6136, "Stat fulfilment for case 36: Average Wait Time");

                        break;
                    case 37:
                        // Current Wait Time
                        stat.StatValue = GetCurrentWaitTime(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 37: Current Wait Time");

                        break;
                    case 38:
                        // Talk Inbound
                        stat.StatValue = GetTalk(stat, CallSourceEnum.External);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 38: Talk Inbound");

                        break;
                    case 39:
                        // Talk Outbound
                        stat.StatValue = GetTalk(stat, CallSourceEnum.Outbound);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 39: Talk Outbound");

                        break;
                    case 40:
                        // Talk Total 
                        stat.StatValue = GetTalkTotal(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 40: Talk Total");

                        break;
                    case 41:
                        // Talk Inbound Average 
                        stat.StatValue = GetTalkAverage(stat, CallSourceEnum.External);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 41: Talk Inbound Average");

                        break;
                    case 42:
                        // Talk Outbound Average 
                        stat.StatValue = GetTalkAverage(stat, CallSourceEnum.Outbound);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 42: Talk Outbound Average");

                        break;
                    case 43:
                        // Talk Total Average 
                        stat.StatValue = GetTalkTotalAverage(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 43: Talk Total Average");

                        break;
                    case 44:
                        // APF 
                        stat.StatValue = 0;
                        stat.StatValue = GetAPF(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 43: Talk Total Average");

                        break;
                    case 45:
                        // Telephone Talk
                        stat.StatValue = GetTalk(stat, CallSourceEnum.Internal);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 43: Talk Total Average");

                        break;
                    case 46:

                        // Presented Calls
                        stat.StatValue = GetPresentedCall(stat);
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 6137, "Stat fulfilment for case 46: Presented Call");

                        break;
                    default:
                        // An id with no case is reported only at Verbose level, so it appears only
                        // when verbose tracing is enabled. Nothing on the stat changes.
                        string message = "Stat " + stat.StatId + " not implemented";
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                            TraceEvent(TraceEventType.Verbose, 6200, message);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is traced, without StatId or stack. The verbose trace
                // at the top of the method is what ties an error to its statistic.
                Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                    TraceEvent(TraceEventType.Error, 6000, "Fulfilment Error = " + ex.Message);
            }
        }

        #endregion Public Members

        #region Private Members

        #region Support
        /// <summary>
        /// Gets the call source.
        /// </summary>
        /// <param name="call">The call.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private CallSourceEnum GetCallSource(CallStatType call)
        {
            // Maps a single-direction call type to the cache's source enum. Both has no single
            // source, so every caller splits Both into separate Internal and External lookups and
            // never passes it here.
            if (call == CallStatType.Internal)
                return CallSourceEnum.Internal;
            if (call == CallStatType.External)
                return CallSourceEnum.External;
            // Any other value throws ApplicationException. It propagates up to UpdateStatistics,
            // where it is caught and traced, and the stat keeps its earlier value.
            throw new ApplicationException("CallSourceEnum match not found.");
        }

        #endregion Support

        #region Answered Calls

        /// <summary>
        /// Gets the answered calls.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="useParentId">if set to <c>true</c> [use parent id].</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAnsweredCalls(Statistic stat, bool useParentId)
        {
            // Stays 0 for a StatGroupId other than Agent or Queue, and that 0 is still written to
            // the stat and pushed to the cache.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    // The agent path honours useParentId; the queue path below has no parent to
                    // scope by.
                    result = HandleAnsweredCallsAgent(stat, useParentId);
                    break;
                case StatGroup.Queue:
                    result = HandleAnsweredCallsHuntgroup(stat);
                    break;
            }
            // StatValue must be set before the push below, because FulfilmentUpdateStatValue
            // receives the whole statistic; every count statistic here follows this
            // assign-then-push order.
            stat.StatValue = result;
            // Writes the freshly computed value back into the shared cache; returning it alone
            // would change only the stat object.
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the answered calls agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="useParentId">if set to <c>true</c> [use parent id].</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAnsweredCallsAgent(Statistic stat, bool useParentId)
        {
            // int accumulator for the cache's counts, widened to float on return. It stays 0 if
            // CallType matches none of the cases.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // The fourth argument receives useParentId, and elsewhere this cache method
                    // names it isSystemQueue. A scoped request (true) passes the parent hunt group
                    // and true; an unscoped one passes 0 and false.
                    result = _statisticsCache.GetAgentAnsweredCalls(
                        stat.TargetId, // Agent ID
                        useParentId ? stat.ParentId : 0, // HG,if required
                        GetCallSource(stat.CallType),
                        useParentId);
                    break;

                case CallStatType.Both:
                    // Both is two lookups summed: for example, 4 internal plus 7 external answered
                    // calls gives 11.
                    result = _statisticsCache.GetAgentAnsweredCalls(
                        stat.TargetId, // Agent ID
                        useParentId ? stat.ParentId : 0, // HG,if required
                        GetCallSource(CallStatType.Internal),
                        useParentId);
                    result += _statisticsCache.GetAgentAnsweredCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(CallStatType.External),
                        useParentId);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the answered calls hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAnsweredCallsHuntgroup(Statistic stat)
        {
            // Queue counts need only the hunt group id in TargetId.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // A single-direction request maps CallType straight to a call source;
                    // GetCallSource succeeds because only Internal and External reach this branch.
                    result = _statisticsCache.GetHuntGroupAnsweredCall(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums the hunt group's internal and external answered counts.
                    result = _statisticsCache.GetHuntGroupAnsweredCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupAnsweredCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }
        #endregion Answered Calls

        #region Answered Call Other

        /// <summary>
        /// Gets the answered call other.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAnsweredCallOther(Statistic stat)
        {
            // Answered-other follows the answered-call split, with no useParentId option: agents
            // are never scoped to a hunt group.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleAnsweredCallOtherAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleAnsweredCallOtherHuntgroup(stat);
                    break;
            }

            // Set and pushed even when neither group matched, so the cache receives 0 for such a
            // statistic.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the answered call other agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAnsweredCallOtherAgent(Statistic stat)
        {
            // int result widened to float on return; 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // 0 as the hunt group reads the agent's count across all hunt groups.
                    result = _statisticsCache.GetAgentAnsweredCallOther(
                        stat.TargetId, // Agent ID
                        0, // Agents don't need HG             
                        GetCallSource(stat.CallType));
                    break;

                case CallStatType.Both:
                    // Both adds the agent's internal and external answered-other counts, each
                    // unscoped.
                    result = _statisticsCache.GetAgentAnsweredCallOther(
                        stat.TargetId, // Agent ID
                        0, // Agents don't need HG                 
                        GetCallSource(CallStatType.Internal));
                    result += _statisticsCache.GetAgentAnsweredCallOther(
                        stat.TargetId, // Agent ID
                        0, // Agents don't need HG
                        GetCallSource(CallStatType.External));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the answered call other hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAnsweredCallOtherHuntgroup(Statistic stat)
        {
            // The hunt group version needs only TargetId and the call source.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    result = _statisticsCache.GetHuntGroupAnsweredCallOther(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums the two directions for the hunt group.
                    result = _statisticsCache.GetHuntGroupAnsweredCallOther(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupAnsweredCallOther(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }
        #endregion Answered Call Other

        #region Answered VoiceMail
        /// <summary>
        /// Gets the answered voice mail.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAnsweredVoiceMail(Statistic stat)
        {
            // Voice-mail answers are resolved the same way as answered-other: agent or queue, then
            // call type.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleAnsweredVoiceMailAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleAnsweredVoiceMailHuntgroup(stat);
                    break;
            }

            // Assign-then-push order as in the other count statistics.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the answered voice mail agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAnsweredVoiceMailAgent(Statistic stat)
        {
            // 0 for any CallType other than Internal, External or Both.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Agents are read with 0 as the hunt group, so ParentId plays no part here.
                    result = _statisticsCache.GetAgentAnsweredVoiceMail(
                        stat.TargetId, // Agent ID
                        0,  // Agents don't need HG
                        GetCallSource(stat.CallType));
                    break;

                case CallStatType.Both:
                    // Both: internal and external voice-mail answers are added for the agent.
                    result = _statisticsCache.GetAgentAnsweredVoiceMail(
                        stat.TargetId, // Agent ID
                        0,  // Agents don't need HG        
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetAgentAnsweredVoiceMail(
                        stat.TargetId, // Agent ID
                        0,  // Agents don't need HG  
                        GetCallSource(CallStatType.External));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the answered voice mail hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAnsweredVoiceMailHuntgroup(Statistic stat)
        {
            // Hunt group voice-mail answers are read by TargetId alone.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    result = _statisticsCache.GetHuntGroupAnsweredVoiceMail(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums the hunt group's internal and external voice-mail answers.
                    result = _statisticsCache.GetHuntGroupAnsweredVoiceMail(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupAnsweredVoiceMail(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        #endregion Answered VoiceMail

        #region ASA%

        /// <summary>
        /// Gets the average speed of answer percentage.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAverageSpeedOfAnswerPercentage(ref Statistic stat)
        {
            // Never assigned, so the method always returns 0; the percentage reaches the caller
            // only through the statistic passed by ref.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    // The cache fills the percentage into stat itself; this layer does no
                    // arithmetic.
                    HandleAverageSpeedOfAnswerPercentageAgent(ref stat);
                    break;

                case StatGroup.Queue:
                    HandleAverageSpeedOfAnswerPercentageHuntgroup(ref stat);
                    break;
            }

            // Pushes what the cache wrote into stat, so it must follow the handler call. A
            // StatGroupId other than Agent or Queue pushes the stat unchanged.
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Forwards the ref, so the chain reaches the stat variable in UpdateStatistics.
        /// </summary>
        private void HandleAverageSpeedOfAnswerPercentageAgent(ref Statistic stat)
        {
            // The cache receives the whole statistic by ref and sets the agent ASA percentage on
            // it.
            _statisticsCache.GetAgentASAPercentage(ref stat);
        }

        /// <summary>
        /// Forwards the ref, so the chain reaches the stat variable in UpdateStatistics.
        /// </summary>
        private void HandleAverageSpeedOfAnswerPercentageHuntgroup(ref Statistic stat)
        {
            // The queue variant: the cache sets the hunt group ASA percentage on the statistic.
            _statisticsCache.GetHuntGroupASAPercentage(ref stat);
        }
        #endregion ASA%

        #region ASA Time

        /// <summary>
        /// Gets the average speed of answer time.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAverageSpeedOfAnswerTime(Statistic stat)
        {
            // Never changes; callers use stat.StatValue, not the return value.
            float result = 0;
            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceInformation(
                "ASA Request GetAverageSpeedOfAnswerTime START ****");

            // The ref chain starts at this method's own parameter, which UpdateStatistics passes
            // by value.
            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    HandleAverageSpeedOfAnswerTimeAgent(ref stat);
                    break;

                case StatGroup.Queue:
                    HandleAverageSpeedOfAnswerTimeHuntgroup(ref stat);
                    break;

                // A statistic with no Agent or Queue group is traced as an error but still pushed
                // to the cache below with its existing value.
                default:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Error, 6101,
                        "Stat fulfil GetAvgerageSpeedOfAnswer Group Not Supplied for Stat Target:" + stat.TargetId +
                        " Parent = " + stat.ParentId);
                    break;
            }

            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Verbose, 4430,
                "ASA Request GetAverageSpeedOfAnswerTime for View: " + stat.ViewId + " Agent: " + stat.TargetId +
                " HuntGroup: " + stat.ParentId + " Value = " + stat.StatValue.ToString());

            // Writes the cache-computed ASA time back. It comes after the trace, so the logged
            // value is the one stored.
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceInformation(
                "ASA Request GetAverageSpeedOfAnswerTime END ****");
            return result;
        }

        private void HandleAverageSpeedOfAnswerTimeAgent(ref Statistic stat)
        {
            // The cache receives the statistic by ref and sets the agent ASA time on it.
            _statisticsCache.GetAgentAsaTime(ref stat);
        }

        private void HandleAverageSpeedOfAnswerTimeHuntgroup(ref Statistic stat)
        {
            // Same for a hunt group: the cache sets the queue ASA time on the statistic.
            _statisticsCache.GetHuntGroupAsaTime(ref stat);
        }
        #endregion ASA Time

        #region GOS

        /// <summary>
        /// Gets the grade of service.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public float GetGradeOfService(Statistic stat)
        {
            // Always returned as 0; the grade of service is carried on stat.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    // The agent handler takes stat by value and the queue handler by ref. Both
                    // hand it to the cache by ref for the cache to set the value.
                    HandleGradeOfServiceAgent(stat);
                    break;

                case StatGroup.Queue:
                    HandleGradeOfServiceHuntGroup(ref stat);
                    break;
            }

            // Must follow the handler, since the grade of service is on the stat only after the
            // cache call.
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the grade of service agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <remarks></remarks>
        private void HandleGradeOfServiceAgent(Statistic stat)
        {
            // The cache sets the agent grade of service on the statistic through ref.
            _statisticsCache.GetAgentGOS(ref stat);
        }

        /// <summary>
        /// Handles the grade of service hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <remarks></remarks>
        private void HandleGradeOfServiceHuntGroup(ref Statistic stat)
        {
            // The cache sets the hunt group grade of service on the statistic through ref.
            _statisticsCache.GetHuntGroupGOS(ref stat);
        }

        /// <summary>
        /// Gets the customer grade of service.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public float GetCustomerGradeOfService(Statistic stat)
        {
            // Unlike GetGradeOfService, the value comes back as a return and is assigned here, so
            // the method's result is meaningful.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleCustomerGradeOfServiceAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleCustomerGradeOfServiceHuntGroup(stat);
                    break;
            }

            // Stored and pushed even when neither group matched, giving 0.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the customer grade of service agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleCustomerGradeOfServiceAgent(Statistic stat)
        {
            // Returns the agent's customer GOS; the caller assigns and pushes it.
            return _statisticsCache.GetAgentCustomerGOS(stat);
        }

        /// <summary>
        /// Handles the customer grade of service hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleCustomerGradeOfServiceHuntGroup(Statistic stat)
        {
            // Returns the hunt group's customer GOS for the statistic.
            return _statisticsCache.GetHuntGroupCustomerGOS(stat);
        }
        #endregion GOS

        #region Average Wait Time

        /// <summary>
        /// Gets the average wait time.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAverageWaitTime(Statistic stat)
        {
            // Agents have no queue waiting time here, so an agent statistic stays 0, and that 0 is
            // still pushed.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    // Not Suppported in this context

                    break;

                case StatGroup.Queue:
                    result = HandleAverageWaitTimeHuntgroup(stat);
                    break;
            }

            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the average wait time hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleAverageWaitTimeHuntgroup(Statistic stat)
        {
            // Typed uint to take the cache's average, and widened to float on return. It stays 0
            // for an unmatched CallType.
            var result = (uint)0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                    // Average waiting time of internal calls for the hunt group.
                    result = _statisticsCache.GetHuntGroupCombinedCallWaitingAvg(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    break;

                case CallStatType.External:
                    // Average waiting time of external calls for the hunt group.
                    result = _statisticsCache.GetHuntGroupCombinedCallWaitingAvg(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;

                case CallStatType.Both:
                    // The overload without a source returns the hunt group's average across both
                    // directions. Both is therefore neither a sum nor a maximum of the two
                    // per-direction averages.
                    result = _statisticsCache.GetHuntGroupCombinedCallWaitingAvg(
                        stat.TargetId
                        );
                    break;
            }

            return result;
        }
        #endregion Average Wait Time

        #region Call Share

        /// <summary>
        /// Gets the call share.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetCallShare(Statistic stat)
        {
            // Only agents have a call share; a queue statistic is stored and pushed as 0.
            var result = 0f;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleCallShareAgent(stat);
                    break;

                case StatGroup.Queue:
                    // Hand Group does not have Call Share
                    break;
            }

            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the call share agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleCallShareAgent(Statistic stat)
        {
            // 0 for any CallType outside the three handled.
            var result = 0f;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Read per direction for the agent in TargetId within the hunt group in
                    // ParentId. isSystemQueue is always true here.
                    result = _statisticsCache.GetAgentCallSharePercentage(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(stat.CallType),
                        isSystemQueue: true);
                    break;

                case CallStatType.Both:
                    // A dedicated cache call gives the combined percentage, because adding two
                    // per-direction percentages would not give a share of all calls.
                    result = _statisticsCache.GetAgentCallSharePercentageBoth(
                        stat.TargetId,
                        stat.ParentId,
                        isSystemQueue: true);
                    break;
            }
            return result;
        }
        #endregion Call Share

        #region CurrentWaitTime

        /// <summary>
        /// Gets the current wait time.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetCurrentWaitTime(Statistic stat)
        {
            // Agents yield 0 here, and the 0 is still stored and pushed.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    //'Not Suppported in this context
                    break;

                case StatGroup.Queue:
                    result = HandleCurrentWaitTimeHuntgroup(stat);
                    break;
            }

            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the current wait time hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleCurrentWaitTimeHuntgroup(Statistic stat)
        {
            // Convert.ToUInt32 throws OverflowException for a cache value outside the uint range,
            // and UpdateStatistics catches it.
            var result = 0U;
            var iInternalWaitTime = 0U;
            var iExternalWaitTime = 0U;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                    // Longest time an internal call has been waiting in the hunt group's queue
                    // now.
                    result = Convert.ToUInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        ));
                    break;

                case CallStatType.External:
                    // Same figure for external calls.
                    result = Convert.ToUInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        ));
                    break;

                case CallStatType.Both:
                    // Both takes the longer of the two current waits rather than adding them,
                    // since the longest wait overall is the larger of the two longest waits.
                    iInternalWaitTime = Convert.ToUInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal),
                        forOverflow: false));
                    iExternalWaitTime += Convert.ToUInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                        stat.TargetId,
                        GetCallSource(CallStatType.External),
                        forOverflow: false));
                    // For example, internal 30 and external 45 gives 45. A tie returns the
                    // external value, which equals the internal one.
                    if (iInternalWaitTime > iExternalWaitTime)
                    {
                        result = iInternalWaitTime;
                    }
                    else
                    {
                        result = iExternalWaitTime;
                    }
                    break;
            }

            return result;
        }
        #endregion CurrentWaitTime

        #region Initiated Calls

        /// <summary>
        /// Gets the initiated calls.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callDirection">The call direction.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetInitiatedCalls(Statistic stat, CallSourceEnum callDirection)
        {
            // Only the Agent group is handled; a queue or system statistic stays 0 but is still
            // stored and pushed.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleInitiatedCallsAgent(stat, callDirection);
                    break;
            }

            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the initiated calls agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callDirection">The call direction.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleInitiatedCallsAgent(Statistic stat, CallSourceEnum callDirection)
        {
            // The requested direction goes straight to the cache. There is no CallType branch, so
            // the stat's CallType plays no part here.
            var result = 0;

            result = _statisticsCache.GetAgentInitiatedCalls(stat.TargetId, callDirection);
            return result;
        }
        #endregion Initiated Calls

        #region Internal Received

        /// <summary>
        /// Gets the internal received.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetInternalReceived(Statistic stat)
        {
            // Follows the answered-call split, but agent lookups are always scoped to ParentId
            // with isSystemQueue false.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleInternalReceivedAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleInternalReceivedHuntgroup(stat);
                    break;
            }

            // Stored on the stat and pushed, as with the other counts.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the internal received agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleInternalReceivedAgent(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // ParentId is passed while isSystemQueue is false, a combination
                    // GetAnsweredCalls never produces.
                    result = _statisticsCache.GetAgentAnsweredCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(stat.CallType),
                        isSystemQueue: false);
                    break;
                case CallStatType.Both:
                    // Both adds the internal and external counts, each scoped to ParentId.
                    result = _statisticsCache.GetAgentAnsweredCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(CallStatType.Internal),
                        isSystemQueue: false
                        );
                    result += _statisticsCache.GetAgentAnsweredCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(CallStatType.External),
                        isSystemQueue: false);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the internal received hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleInternalReceivedHuntgroup(Statistic stat)
        {
            // Same lookups as HandleAnsweredCallsHuntgroup.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    result = _statisticsCache.GetHuntGroupAnsweredCall(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums the two directions for the hunt group.
                    result = _statisticsCache.GetHuntGroupAnsweredCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupAnsweredCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }
        #endregion Internal Received

        #region LongestWaitTime

        /// <summary>
        /// Gets the longest wait time.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetLongestWaitTime(Statistic stat)
        {
            // Agents yield 0; only hunt groups have a waiting peak.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    // Not Suppported in this context
                    break;

                case StatGroup.Queue:
                    result = HandleLongestWaitTimeHuntgroup(stat);
                    break;
            }

            // Stored and pushed after the branch, including the 0 for agents.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the longest wait time hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleLongestWaitTimeHuntgroup(Statistic stat)
        {
            // Peaks are read with forOverflow false, so overflowed calls are not counted in this
            // figure.
            var result = 0U;
            var iInternalWaitTime = 0U;
            var iExternalWaitTime = 0U;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                    // Peak waiting figure for internal calls in the hunt group.
                    result = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal), forOverflow: false
                        );
                    break;

                case CallStatType.External:
                    // Peak waiting figure for external calls.
                    result = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.External), forOverflow: false
                        );
                    break;

                case CallStatType.Both:
                    // Both reads each peak separately, and the comparison below keeps the larger.
                    iInternalWaitTime = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal), forOverflow: false);
                    iExternalWaitTime = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.External), forOverflow: false);
                    // For example, internal 5 and external 3 gives 5. Ties return the external
                    // value.
                    if (iInternalWaitTime > iExternalWaitTime)
                    {
                        result = iInternalWaitTime;
                    }
                    else
                    {
                        result = iExternalWaitTime;
                    }
                    break;
            }

            return result;
        }
        #endregion LongestWaitTime

        #region LostCall
        /// <summary>
        /// Gets the lost call.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public float GetLostCall(Statistic stat)
        {
            // Entry and exit traces at Verbose level bracket the lookup.
            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                    TraceEvent(TraceEventType.Verbose, 6115, "--->>>>>>>>> GetLostCall - switch for Agent or Hunt Group");

            // 0 if StatGroupId is neither Agent nor Queue; still stored and pushed.
            var result = 0f;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "Calling HandleLostCallAgent");
                    result = HandleLostCallAgent(stat);
                    break;

                case StatGroup.Queue:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "Calling HandleLostCallHuntgroup");
                    result = HandleLostCallHuntgroup(stat);
                    break;
            }

            // The value is stored and pushed before the exit trace.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);

            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "<<<<<<<<<<< ------ GetLostCall - switch for Agent or Hunt Group");
            return result;
        }

        /// <summary>
        /// Handles the lost call agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleLostCallAgent(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Lost calls for the agent in TargetId within the hunt group in ParentId, for
                    // one direction.
                    result = _statisticsCache.GetAgentLostCalls(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(stat.CallType)
                        );
                    break;
                case CallStatType.Both:
                    // Both adds the agent's internal and external lost calls within the same hunt
                    // group.
                    result = _statisticsCache.GetAgentLostCalls(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetAgentLostCalls(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the lost call hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleLostCallHuntgroup(Statistic stat)
        {
            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "---->>>>>>>>>>>> HandleLostCallHuntgroup");

            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "GetHuntGroupLostCall - handling Internal and External");
                    // Hunt group lost calls for one direction, by TargetId.
                    result = _statisticsCache.GetHuntGroupLostCall(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "GetHuntGroupLostCall - handling Both");
                    // Both sums the hunt group's internal and external lost calls.
                    result = _statisticsCache.GetHuntGroupLostCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupLostCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "<<<<<<<<<<<<< ----- HandleLostCallHuntgroup");

            return result;
        }
        #endregion LostCall

        #region New Message

        /// <summary>
        /// Gets the new message.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetNewMessage(Statistic stat)
        {
            // New messages are counted only for hunt groups; agents get 0.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Queue:
                    result = HandleNewMessageHuntgroup(stat);
                    break;

                case StatGroup.Agent:
                    // No New Message for Agents
                    break;
            }

            // The 0 for agents is stored and pushed as well.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the new message hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleNewMessageHuntgroup(Statistic stat)
        {
            // 0 only when CallType is none of the three values.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                case CallStatType.Both:
                    // The cache call takes no source, so each of the three call types reads the
                    // same hunt-group-wide count.
                    result = _statisticsCache.GetHuntGroupNewVoiceMessageCount(
                        stat.TargetId
                        );

                    break;
            }

            return result;
        }
        #endregion New Message

        #region NumberOf

        /// <summary>
        /// Gets the hunt group number of.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="requiredStat">The required stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public float GetHuntGroupNumberOf(Statistic stat, NumberofStatus requiredStat)
        {
            // int because the cache returns whole counts, which can be negative for
            // AgentsAvailable.
            int result = 0;

            switch (requiredStat)
            {
                case NumberofStatus.ACW:
                    // Each status below makes the same cache call with requiredStat; only
                    // AgentsAvailable adds a check.
                    result = _statisticsCache.GetHuntGroupNumberOf(stat.TargetId, requiredStat);
                    break;

                case NumberofStatus.AgentsAvailable:
                    result = _statisticsCache.GetHuntGroupNumberOf(stat.TargetId, requiredStat);
                    // For example, a cache count of -1 is traced at Error level as "Available=-1"
                    // and reported as 0. The other statuses pass through unchanged.
                    if (0 > result) // For some reason the stats engine will sometimes carry a negative count for Available.
                                    //fix it here.
                    {
                        Utilities.RealtimeUtilities.StatFulfilmentTraceSource.TraceEvent(TraceEventType.Error, 6140,
                            "Available=" + result.ToString());
                        result = 0;
                    }
                    break;

                case NumberofStatus.AgentsBusyNotAvailable:
                    result = _statisticsCache.GetHuntGroupNumberOf(stat.TargetId, requiredStat);
                    break;

                case NumberofStatus.AgentsLoggedIn:
                    result = _statisticsCache.GetHuntGroupNumberOf(stat.TargetId, requiredStat);
                    break;

                case NumberofStatus.AgentsPresent:
                    result = _statisticsCache.GetHuntGroupNumberOf(stat.TargetId, requiredStat);
                    break;

                case NumberofStatus.AgentsRinging:
                    result = _statisticsCache.GetHuntGroupNumberOf(stat.TargetId, requiredStat);
                    break;
            }

            // A NumberofStatus not listed leaves 0, which is still stored and pushed.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        #endregion NumberOf

        #region Overflowed Calls

        /// <summary>
        /// Gets the overflowed calls.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetOverflowedCalls(Statistic stat)
        {
            // Overflowed totals are read for hunt groups only; agents get 0.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Queue:
                    result = HandleOverflowedCalls(stat);
                    break;

                case StatGroup.Agent:
                    // Not supported in this context
                    break;
            }

            // Stored and pushed as with the other counts.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the overflowed calls.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleOverflowedCalls(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                    // Overflowed total for calls of one origin, by hunt group.
                    result = _statisticsCache.GetHuntGroupOverflowedTotalsOrigin(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both adds the internal-origin and external-origin overflow totals.
                    result = _statisticsCache.GetHuntGroupOverflowedTotalsOrigin(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupOverflowedTotalsOrigin(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets the overflowed lost.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetOverflowedLost(Statistic stat)
        {
            // Lost overflow calls are read for hunt groups only; agents get 0.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Queue:
                    result = HandleOverflowedLostHuntgroup(stat);
                    break;

                case StatGroup.Agent:
                    // Not supported in this context
                    break;
            }

            // The 0 for agents is still stored and pushed.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the overflowed lost hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleOverflowedLostHuntgroup(Statistic stat)
        {
            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                    // Lost overflowed calls of one origin for the hunt group.
                    result = _statisticsCache.GetHuntGroupLostOverflowedCallOrigin(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums lost overflowed calls of both origins.
                    result = _statisticsCache.GetHuntGroupLostOverflowedCallOrigin(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupLostOverflowedCallOrigin(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets the overflowed answered.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetOverflowedAnswered(Statistic stat)
        {
            // Answered overflow calls are read for both agents and hunt groups.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleOverflowedAnsweredAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleOverflowedAnsweredHuntgroup(stat);
                    break;
            }

            // Assign-then-push as in the other overflow statistics.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the overflowed answered agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleOverflowedAnsweredAgent(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                    // Agent count scoped to the hunt group in ParentId, for one call origin.
                    result = _statisticsCache.GetAgentAnsweredOverflowedCallsOrigin(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both adds the agent's internal-origin and external-origin answered overflow
                    // calls.
                    result = _statisticsCache.GetAgentAnsweredOverflowedCallsOrigin(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(CallStatType.Internal)
                        );

                    result += _statisticsCache.GetAgentAnsweredOverflowedCallsOrigin(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the overflowed answered hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleOverflowedAnsweredHuntgroup(Statistic stat)
        {
            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                    // Hunt group answered overflow calls for one origin.
                    result = _statisticsCache.GetHuntGroupAnsweredOverflowedCallOrigin(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums both origins for the hunt group.
                    result = _statisticsCache.GetHuntGroupAnsweredOverflowedCallOrigin(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupAnsweredOverflowedCallOrigin(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets the overflowed calls waiting.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetOverflowedCallsWaiting(Statistic stat)
        {
            // Only hunt groups have overflowed calls waiting; agents get 0.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Queue:
                    result = HandleOverflowedCallsWaitingHuntgroup(stat);
                    break;

                case StatGroup.Agent:
                    // Overflowed Calls Waiting Not Applicable
                    break;
            }

            // Stored and pushed; case 17 then builds the overflow markers.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the overflowed calls waiting hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleOverflowedCallsWaitingHuntgroup(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                    // Overflowed calls currently waiting for one direction.
                    result = _statisticsCache.GetHuntGroupOverflowedCallWaiting(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both adds the internal and external overflowed calls waiting.
                    result = _statisticsCache.GetHuntGroupOverflowedCallWaiting(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupOverflowedCallWaiting(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }
        #endregion Overflowed Calls

        #region Calls Waiting and MarkerInfo

        /// <summary>
        /// Gets the calls waiting.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetCallsWaiting(Statistic stat)
        {
            // Only hunt groups have waiting calls; agents get 0.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Queue:
                    result = HandleCallsWaitingHuntgroup(stat);
                    break;

                case StatGroup.Agent:
                    // Not Applicable for this context
                    break;
            }

            // Set before UpdateStatistics builds the marker dictionary, which does not read
            // StatValue.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the calls waiting hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleCallsWaitingHuntgroup(Statistic stat)
        {
            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                case CallStatType.External:
                    // Calls waiting now in the hunt group for one direction.
                    result = _statisticsCache.GetHuntGroupCallWaiting(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both adds internal and external calls waiting.
                    result = _statisticsCache.GetHuntGroupCallWaiting(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupCallWaiting(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Gets the calls waiting marker info.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="forOverflow">if set to <c>true</c> [for overflow].</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private Dictionary<MarkerInfoType, MarkerInfo> GetCallsWaitingMarkerInfo(Statistic stat, bool forOverflow = false)
        {
            // A new dictionary each call replaces any markers already on the stat. It stays empty
            // when CallType matches no case.
            var result = new Dictionary<MarkerInfoType, MarkerInfo>();

            // A fresh MarkerInfo is created before each entry, so no two dictionary entries share
            // an instance.
            var mi = new MarkerInfo();

            switch (stat.CallType)
            {
                case CallStatType.Internal:
                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingPeakInternal;
                    // Peak for internal calls, from the overflow counters when forOverflow is
                    // true.
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal), forOverflow);
                    // Each key is added once per branch; Dictionary.Add would throw on a duplicate
                    // key.
                    result.Add(MarkerInfoType.CallsWaitingPeakInternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingAvgWaitInternal;
                    // Average wait for internal calls, honouring forOverflow.
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCallWaitingAvgWait(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal), forOverflow);
                    result.Add(MarkerInfoType.CallsWaitingAvgWaitInternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.LongestWaitInternal;
                    // The longest current wait is converted with Convert.ToInt32 before storing; a
                    // value out of int range throws and is caught in UpdateStatistics.
                    mi.MarkerValue = Convert.ToInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                            stat.TargetId,
                            GetCallSource(CallStatType.Internal), forOverflow));
                    result.Add(MarkerInfoType.LongestWaitInternal, mi);
                    break;

                case CallStatType.External:
                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingPeakExternal;
                    // The external branch mirrors the internal one with external keys and sources,
                    // giving three markers.
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.External), forOverflow);
                    result.Add(MarkerInfoType.CallsWaitingPeakExternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingAvgWaitExternal;
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCallWaitingAvgWait(
                        stat.TargetId,
                        GetCallSource(CallStatType.External), forOverflow);
                    result.Add(MarkerInfoType.CallsWaitingAvgWaitExternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.LongestWaitExternal;
                    // Longest current external wait, converted to int as in the internal branch.
                    mi.MarkerValue = Convert.ToInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                            stat.TargetId,
                            GetCallSource(CallStatType.External), forOverflow));
                    result.Add(MarkerInfoType.LongestWaitExternal, mi);
                    break;

                case CallStatType.Both:
                    // Both emits six markers, three per direction: peak, average wait and longest
                    // wait.
                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingPeakInternal;
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal), forOverflow);
                    result.Add(MarkerInfoType.CallsWaitingPeakInternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingAvgWaitInternal;
                    // Unlike the single-direction branches, this average comes from
                    // GetHuntGroupCombinedCallWaitingAvg, which does not receive forOverflow.
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCombinedCallWaitingAvg(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal));
                    result.Add(MarkerInfoType.CallsWaitingAvgWaitInternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingPeakExternal;
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCallWaitingPeak(
                        stat.TargetId,
                        GetCallSource(CallStatType.External), forOverflow);
                    result.Add(MarkerInfoType.CallsWaitingPeakExternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.CallsWaitingAvgWaitExternal;
                    // The external average also comes from the combined-average call without
                    // forOverflow.
                    mi.MarkerValue = _statisticsCache.GetHuntGroupCombinedCallWaitingAvg(
                        stat.TargetId,
                        GetCallSource(CallStatType.External));
                    result.Add(MarkerInfoType.CallsWaitingAvgWaitExternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.LongestWaitInternal;
                    // Longest-wait markers for both directions honour forOverflow, as in the
                    // single-direction branches.
                    mi.MarkerValue = Convert.ToInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                            stat.TargetId,
                            GetCallSource(CallStatType.Internal), forOverflow));
                    result.Add(MarkerInfoType.LongestWaitInternal, mi);

                    mi = new MarkerInfo();
                    mi.MarkerId = MarkerInfoType.LongestWaitExternal;
                    mi.MarkerValue = Convert.ToInt32(_statisticsCache.GetHuntGroupLongestTimeInCurrentQueue(
                            stat.TargetId,
                            GetCallSource(CallStatType.External), forOverflow));
                    result.Add(MarkerInfoType.LongestWaitExternal, mi);
                    break;
            }

            // For example, Internal or External returns three entries, Both returns six, and any
            // other CallType returns an empty dictionary.
            return result;
        }
        #endregion Calls Waiting and MarkerInfo

        #region PresentedCall
        /// <summary>
        /// Gets the presented call.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public float GetPresentedCall(Statistic stat)
        {
            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                    TraceEvent(TraceEventType.Verbose, 6115, "--->>>>>>>>> GetLostCall - switch for Agent or Hunt Group");

            // 0 if StatGroupId is neither Agent nor Queue; still stored and pushed.
            var result = 0f;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "Calling HandleLostCallAgent");
                    result = HandlePresentedCallAgent(stat);
                    break;

                case StatGroup.Queue:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "Calling HandleLostCallHuntgroup");
                    result = HandlePresentedCallHuntgroup(stat);
                    break;
            }

            // Stored and pushed after either branch.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);

            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "<<<<<<<<<<< ------ GetLostCall - switch for Agent or Hunt Group");
            return result;
        }

        /// <summary>
        /// Handles the presented call agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandlePresentedCallAgent(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Presented calls for the agent in TargetId within the hunt group in ParentId.
                    result = _statisticsCache.GetAgentPresentedCalls(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(stat.CallType)
                        );
                    break;
                case CallStatType.Both:
                    // Both adds the agent's internal and external presented calls.
                    result = _statisticsCache.GetAgentPresentedCalls(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetAgentPresentedCalls(
                        stat.TargetId,
                        stat.ParentId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the presented call hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandlePresentedCallHuntgroup(Statistic stat)
        {
            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "---->>>>>>>>>>>> HandleLostCallHuntgroup");

            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "GetHuntGroupLostCall - handling Internal and External");
                    // Hunt group presented calls for one direction.
                    result = _statisticsCache.GetHuntGroupPresentedCall(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "GetHuntGroupLostCall - handling Both");
                    // Both sums the hunt group's internal and external presented calls.
                    result = _statisticsCache.GetHuntGroupPresentedCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupPresentedCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            Utilities.RealtimeUtilities.StatFulfilmentTraceSource.
                        TraceEvent(TraceEventType.Verbose, 6115, "<<<<<<<<<<<<< ----- HandleLostCallHuntgroup");

            return result;
        }
        #endregion PresentedCall

        #region Refused Call

        /// <summary>
        /// Gets the refused call.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetRefusedCall(Statistic stat)
        {
            // Refused calls are read for both agents and hunt groups.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleRefusedCallAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleRefusedCallHuntgroup(stat);
                    break;
            }

            // Stored and pushed after either branch.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the refused call agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleRefusedCallAgent(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Agent refused calls, scoped to ParentId, for one direction.
                    result = _statisticsCache.GetAgentRefusedCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(stat.CallType)
                        );
                    break;
                case CallStatType.Both:
                    // Both adds internal and external refused calls in the same hunt group.
                    result = _statisticsCache.GetAgentRefusedCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetAgentRefusedCalls(
                        stat.TargetId, // Agent ID
                        stat.ParentId, // HG
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the refused call hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleRefusedCallHuntgroup(Statistic stat)
        {
            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Hunt group refused calls for one direction.
                    result = _statisticsCache.GetHuntGroupRefusedCall(
                        stat.TargetId,
                        GetCallSource(stat.CallType)
                        );
                    break;

                case CallStatType.Both:
                    // Both sums the hunt group's two directions.
                    result = _statisticsCache.GetHuntGroupRefusedCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.Internal)
                        );
                    result += _statisticsCache.GetHuntGroupRefusedCall(
                        stat.TargetId,
                        GetCallSource(CallStatType.External)
                        );
                    break;
            }

            return result;
        }
        #endregion Refused Call

        #region State

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="statGroup">The stat group.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public object GetState(Statistic stat, StatGroup statGroup)
        {
            // This placeholder is returned only for a StatGroup other than Agent, Queue or System;
            // the casts in UpdateStatistics would then throw.
            object result = new object();

            switch (statGroup)
            {
                case StatGroup.Agent:
                    result = HandleAgentState(stat);
                    // Agent states are always pushed, even with ActivityId 0. Queue and system
                    // states are pushed only when ActivityId is above 0.
                    _statisticsCache.FulfilmentUpdateAgentState((AgentState)result, stat);
                    break;

                case StatGroup.Queue:
                    result = HandleQueueState(stat);
                    // A zero or negative ActivityId, including the default mapping in
                    // HandleQueueState, leaves the cache's hunt group state as it was.
                    if (((HuntGroupState)result).ActivityId > 0)
                    {
                        _statisticsCache.FulfilmentUpdateHGState((HuntGroupState)result, stat);
                    }

                    break;

                case StatGroup.System:
                    // System state uses the agent's state across hunt groups and is pushed through
                    // the same agent-state update as case Agent.
                    result = HandleAgentStateSystem(stat);
                    if (((AgentState)result).ActivityId > 0)
                    {
                        _statisticsCache.FulfilmentUpdateAgentState((AgentState)result, stat);
                    }
                    break;
            }


            return result;
        }

        /// <summary>
        /// Handles the state of the agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public AgentState HandleAgentState(Statistic stat)
        {
            var agentState = new AgentState();
            // The state is read for the agent in TargetId within the hunt group in ParentId, then
            // mapped to the database enum and stored as a short.
            var statisticEnum = _statisticsCache.GetAgentStateStatistic(stat.TargetId, stat.ParentId);
            agentState.ActivityId = (short)(StatisticsCache.MapAgentStateToDatabaseEnum(statisticEnum));
            agentState.HGId = stat.ParentId;
            // Timestamp of the same agent and hunt group pair, so the state and its start time
            // refer to one lookup key.
            agentState.StartDate = _statisticsCache.GetAgentStateStatisticTimeStamp(stat.TargetId, stat.ParentId);
            // A reason-code state gets the agent's reason-code markers. ACW, AuxWork, Busy and
            // Available get an empty dictionary, and every other state gets the general markers,
            // read with true as the second argument.
            if ((short)AgentStateDatabaseEnum.ReasonCode == agentState.ActivityId)
            {
                stat.MarkerInfo = _statisticsCache.GetAgentMarkerReasonCodeInfo(stat.TargetId);
            }
            else if (((short)AgentStateDatabaseEnum.ACW != agentState.ActivityId)
               && ((short)AgentStateDatabaseEnum.AuxWork != agentState.ActivityId)
               && ((short)AgentStateDatabaseEnum.Busy != agentState.ActivityId)
               && ((short)AgentStateDatabaseEnum.Available != agentState.ActivityId))
            {
                stat.MarkerInfo = _statisticsCache.GetAgentMarkerInfo(stat.TargetId, true);
            }
            else
            {
                // Replaces any markers left from an earlier update with an empty dictionary.
                stat.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
            }
            return agentState;
        }

        /// <summary>
        /// Handles the state of the agent system.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public AgentState HandleAgentStateSystem(Statistic stat)
        {
            var agentState = new AgentState();
            // With 0 as the parent, this lookup and the timestamp below use the agent's state
            // across all hunt groups rather than one hunt group's.
            var statisticEnum = _statisticsCache.GetAgentStateStatistic(stat.TargetId, 0); // Ignore the parent Hunt Group
            //return agentAvaliableSystem for Made using any hunt group
            if (statisticEnum == AgentStateStatisticEnum.AgentsMadeSystem || statisticEnum == AgentStateStatisticEnum.AgentMade)
            {
                // For example, an agent with AgentMade is reported with the AgentsAvailableSystem
                // mapping.
                statisticEnum = AgentStateStatisticEnum.AgentsAvailableSystem;
            }
            //return HeldSystem for Originating Call using any Hunt group that is held 
            else if (statisticEnum == AgentStateStatisticEnum.AgentsHeldSystem || statisticEnum == AgentStateStatisticEnum.AgentHeld)
            {
                // AgentHeld is folded into AgentsHeldSystem; AgentsHeldSystem maps to itself.
                statisticEnum = AgentStateStatisticEnum.AgentsHeldSystem;
            }

            // Mapping happens after the folding, so the database value reflects the system-level
            // state.
            agentState.ActivityId = (short)(StatisticsCache.MapAgentStateToDatabaseEnum(statisticEnum));
            // HGId still records ParentId, although both lookups ignore it.
            agentState.HGId = stat.ParentId;
            agentState.StartDate = _statisticsCache.GetAgentStateStatisticTimeStamp(stat.TargetId, 0);

            // The same marker rules as HandleAgentState, applied to the folded system state.
            if ((short)AgentStateDatabaseEnum.ReasonCode == agentState.ActivityId)
            {
                stat.MarkerInfo = _statisticsCache.GetAgentMarkerReasonCodeInfo(stat.TargetId);
            }
            else if (((short)AgentStateDatabaseEnum.ACW != agentState.ActivityId)
               && ((short)AgentStateDatabaseEnum.AuxWork != agentState.ActivityId)
               && ((short)AgentStateDatabaseEnum.Busy != agentState.ActivityId)
               && ((short)AgentStateDatabaseEnum.Available != agentState.ActivityId))
            {
                stat.MarkerInfo = _statisticsCache.GetAgentMarkerInfo(stat.TargetId, true);
            }
            else
            {
                // Clears markers from an earlier update when the state carries none.
                stat.MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
            }

            return agentState;
        }

        /// <summary>
        /// Handles the state of the queue.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public HuntGroupState HandleQueueState(Statistic stat)
        {
            var queueState = new HuntGroupState();
            // The cache reports the hunt group's state, which the switch translates one to one
            // into the database enum.
            var hGState = _statisticsCache.GetHuntGroupState(stat.TargetId);
            // default(HGStateDatabaseEnum) is the enum's zero value. It is kept when hGState
            // matches none of the five cases, and GetState then skips the cache push because
            // ActivityId is not above 0.
            HGStateDatabaseEnum activityId = default(HGStateDatabaseEnum);

            switch (hGState)
            {
                case HGStatesEnum.Busy:
                    activityId = HGStateDatabaseEnum.Busy;
                    break;

                case HGStatesEnum.Idle:
                    activityId = HGStateDatabaseEnum.Idle;
                    break;

                case HGStatesEnum.NAManned:
                    activityId = HGStateDatabaseEnum.NAManned;
                    break;
                case HGStatesEnum.NATerminal:
                    activityId = HGStateDatabaseEnum.NATerminal;
                    break;
                case HGStatesEnum.NULL:
                    activityId = HGStateDatabaseEnum.NULL;
                    break;
            }
            // Stored as a short, like agent ActivityIds.
            queueState.ActivityId = (short)activityId;
            queueState.HGId = stat.TargetId;
            // Time the hunt group entered its current state; cases 11 and 12 differ only in
            // whether this is kept.
            queueState.StartDate = _statisticsCache.HuntGroupCurrentStateTimeStamp(stat.TargetId);
            return queueState;
        }

        #endregion State

        #region Talk

        /// <summary>
        /// Gets the talk.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callSourceEnum">The call source enum.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetTalk(Statistic stat, CallSourceEnum callSourceEnum)
        {
            // 0 if StatGroupId is neither Agent nor Queue.
            var result = 0f;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleTalk(stat, callSourceEnum);
                    break;

                case StatGroup.Queue:
                    result = HandleTalkHuntGroup(stat, callSourceEnum);
                    break;
            }

            stat.StatValue = result;
            // Only the Outbound source is pushed to the cache; External (case 38) and Internal
            // (case 45) results are set on the stat alone.
            if (CallSourceEnum.Outbound == callSourceEnum)
            {
                _statisticsCache.FulfilmentUpdateStatValue(stat);
            }

            return result;
        }

        /// <summary>
        /// Handles the talk hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callSourceEnum">The call source enum.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkHuntGroup(Statistic stat, CallSourceEnum callSourceEnum)
        {
            // Talk figure for the hunt group in TargetId and the given source.
            return (_statisticsCache.GetHuntGroupTalk(stat.TargetId, callSourceEnum));
        }

        /// <summary>
        /// Handles the talk.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callSourceEnum">The call source enum.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalk(Statistic stat, CallSourceEnum callSourceEnum)
        {
            // Talk figure for the agent, scoped to the hunt group in ParentId.
            return (_statisticsCache.GetAgentTalk(stat.TargetId, stat.ParentId, callSourceEnum));
        }
        #endregion Talk

        #region Talk Average

        /// <summary>
        /// Gets the talk average.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callSourceEnum">The call source enum.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetTalkAverage(Statistic stat, CallSourceEnum callSourceEnum)
        {
            // Agent averages are scoped to ParentId; hunt group averages use TargetId only.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleTalkAverage(stat, callSourceEnum);
                    break;

                case StatGroup.Queue:
                    result = HandleTalkAverageHuntGroup(stat, callSourceEnum);
                    break;
            }

            // No FulfilmentUpdateStatValue call follows, so the average is carried only on the
            // stat.
            stat.StatValue = result;
            return result;
        }

        /// <summary>
        /// Handles the talk average hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callSourceEnum">The call source enum.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkAverageHuntGroup(Statistic stat, CallSourceEnum callSourceEnum)
        {
            // Average talk for the hunt group and source.
            return (_statisticsCache.GetTalkAverageHuntGroup(stat.TargetId, callSourceEnum));
        }

        /// <summary>
        /// Handles the talk average.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <param name="callSourceEnum">The call source enum.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkAverage(Statistic stat, CallSourceEnum callSourceEnum)
        {
            // Average talk for the agent within ParentId and source.
            return (_statisticsCache.GetTalkAverage(stat.TargetId, stat.ParentId, callSourceEnum));
        }
        #endregion Talk Average

        #region Talk TotalAverage

        /// <summary>
        /// Gets the talk total average.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetTalkTotalAverage(Statistic stat)
        {
            // Total average across call sources, so no source parameter is needed.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleTalkTotalAverage(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleTalkTotalAverageHuntGroup(stat);
                    break;
            }

            stat.StatValue = result;
            // Unlike the per-source averages, this result is pushed to the cache.
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the talk total average.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkTotalAverage(Statistic stat)
        {
            // Agent total average scoped to ParentId.
            return (_statisticsCache.GetTalkTotalAverage(stat.TargetId, stat.ParentId));
        }

        /// <summary>
        /// Handles the talk total average hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkTotalAverageHuntGroup(Statistic stat)
        {
            // Hunt group total average by TargetId.
            return (_statisticsCache.GetTalkTotalAverageHuntGroup(stat.TargetId));
        }
        #endregion Talk TotalAverage

        #region Talk Total

        /// <summary>
        /// Gets the talk total.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetTalkTotal(Statistic stat)
        {
            // Total talk across call sources.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleTalkTotal(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleTalkTotalHuntgroup(stat);
                    break;
            }

            // Set on the stat only; no cache push follows.
            stat.StatValue = result;
            return result;
        }

        /// <summary>
        /// Handles the talk total hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkTotalHuntgroup(Statistic stat)
        {
            // Hunt group talk total by TargetId.
            return (_statisticsCache.GetHuntGroupTalkTotal(stat.TargetId));
        }

        /// <summary>
        /// Handles the talk total.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTalkTotal(Statistic stat)
        {
            // Agent talk total scoped to ParentId.
            return (_statisticsCache.GetTalkTotal(stat.TargetId, stat.ParentId));
        }
        #endregion Talk Total

        #region TransferIn
        /// <summary>
        /// Gets the transferred.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetTransferred(Statistic stat)
        {
            // Transfers are read for both agents and hunt groups.
            float result = 0;

            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    result = HandleTransferredAgent(stat);
                    break;

                case StatGroup.Queue:
                    result = HandleTransferredHuntgroup(stat);
                    break;
            }

            // Stored and pushed after either branch.
            stat.StatValue = result;
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return result;
        }

        /// <summary>
        /// Handles the transferred agent.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTransferredAgent(Statistic stat)
        {
            // int count widened to float on return.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Agent transfers from one call origin, within ParentId.
                    result = _statisticsCache.GetAgentTransferCallFromOrigin(stat.TargetId, stat.ParentId,
                                                                                 GetCallSource(stat.CallType));
                    break;

                case CallStatType.Both:
                    // Both adds transfers from internal and external origins.
                    result = _statisticsCache.GetAgentTransferCallFromOrigin(stat.TargetId, stat.ParentId,
                                                                                 GetCallSource(CallStatType.Internal));
                    result += _statisticsCache.GetAgentTransferCallFromOrigin(stat.TargetId, stat.ParentId,
                                                                                 GetCallSource(CallStatType.External));
                    break;
            }

            return result;
        }

        /// <summary>
        /// Handles the transferred hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float HandleTransferredHuntgroup(Statistic stat)
        {
            // 0 for an unmatched CallType.
            var result = 0;

            switch (stat.CallType)
            {
                case CallStatType.External:
                case CallStatType.Internal:
                    // Hunt group transfers from one call origin.
                    result = _statisticsCache.GetHuntGroupTransferFromCallOrigin(stat.TargetId,
                                                                                     GetCallSource(stat.CallType));
                    break;

                case CallStatType.Both:
                    // Both sums transfers of both origins for the hunt group.
                    result = _statisticsCache.GetHuntGroupTransferFromCallOrigin(stat.TargetId,
                                                                                     GetCallSource(CallStatType.Internal));
                    result += _statisticsCache.GetHuntGroupTransferFromCallOrigin(stat.TargetId,
                                                                                     GetCallSource(CallStatType.External));
                    break;
            }

            return result;
        }
        #endregion
        #region APF
        /// <summary>
        /// Gets the APF campared to goal.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float GetAPF(Statistic stat)
        {
            // There is no local result; the value comes from the cache writing into stat, and
            // StatValue is read back after the push.
            switch (stat.StatGroupId)
            {
                case StatGroup.Agent:
                    HandleAPF(stat);
                    break;

                case StatGroup.Queue:
                    HandleAPFHuntgroup(stat);
                    break;
            }

            // Pushes the cache-computed APF; it must follow the handler call.
            _statisticsCache.FulfilmentUpdateStatValue(stat);
            return stat.StatValue;
        }
        /// <summary>
        /// Handles the APF hunt group.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <remarks></remarks>
        private void HandleAPFHuntgroup(Statistic stat)
        {
            // The cache sets the hunt group APF on the statistic through ref.
            _statisticsCache.GetHuntGroupAPF(ref stat);
        }

        /// <summary>
        /// Handles the APF.
        /// </summary>
        /// <param name="stat">The stat.</param>
        /// <remarks></remarks>
        private void HandleAPF(Statistic stat)
        {
            // The cache sets the agent APF on the statistic through ref.
            _statisticsCache.GetAPF(ref stat);
        }
        #endregion
        #endregion Private Members
    }

}
