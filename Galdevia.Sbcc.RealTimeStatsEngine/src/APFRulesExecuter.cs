using System;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    /// <summary>
    /// Runs a chain of call rules over one talk-time record and raises ConditionHandler when a rule
    /// decides a count should change. The outcome of each rule is passed to the next through a
    /// shared flag, so one instance must not run two records at the same time.
    /// </summary>
    public class APFRulesExecuter : IAPFRulesExecuter
    {
        /// <summary>
        /// A temporary event which is raised when a condition is met
        /// </summary>
        public event EventHandler<TalkTimeDataEventArgs> ConditionHandler;

        /// <summary>
        /// Set by each rule to say whether the following rule in the chain should run. It is
        /// instance state, not a local, so concurrent calls on one instance would overwrite each
        /// other's result.
        /// </summary>
        private bool _executeNextRule;

        /// <summary>
        /// Gets or sets a value indicating whether to increment incoming and outgoing buckets
        /// </summary>
        /// <value>
        ///   <c>true</c> if [increment both]; otherwise, <c>false</c>.
        /// </value>
        public bool IncrementBoth { get; set; }

        /// <summary>
        /// Executes the set of business rules on the specified data
        /// </summary>
        /// <param name="talkTimeData"></param>
        /// <param name="answerCallThreshold"></param>
        /// <param name="lostCallThrehold"></param>
        /// <param name="viewId"></param>
        /// <param name="minTalkTime"></param>
        /// <param name="maxTalkTime"></param>
        public void ExecuteRules(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            StartRulesExecution(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
        }

        /// <summary>
        /// Starts the rules execution.
        /// </summary>
        /// <param name="talkTimeData">The talk time data.</param>
        /// <param name="answerCallThreshold">The answer call threshold.</param>
        /// <param name="lostCallThrehold">The lost call threhold.</param>
        /// <param name="viewId">The view id.</param>
        /// <param name="minTalkTime">The min talk time.</param>
        /// <param name="maxTalkTime">The max talk time.</param>
        private void StartRulesExecution(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // Any direction other than Inbound, Outbound or Internal runs no rule and raises no
            // event.
            switch (talkTimeData.CallDirection)
            {
                case CallSourceEnum.Inbound:
                    ExecuteInboundRules(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
                    break;
                case CallSourceEnum.Outbound:
                    ExecuteOutBoundRules(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
                    break;
                case CallSourceEnum.Internal:
                    ExecuteInternalRules(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
                    break;
                default:
                    // if we reached this point we did not met any condition
                    return;
            }

        }

        /// <summary>
        /// Executes the internal rules.
        /// </summary>
        /// <param name="talkTimeData">The talk time data.</param>
        /// <param name="answerCallThreshold">The answer call threshold.</param>
        /// <param name="lostCallThrehold">The lost call threhold.</param>
        /// <param name="viewId">The view id.</param>
        /// <param name="minTalkTime">The min talk time.</param>
        /// <param name="maxTalkTime">The max talk time.</param>
        private void ExecuteInternalRules(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // Internal calls skip the pick-up, unpark and hunt group check and go straight to the
            // lost call test. The answer threshold test runs only when the call was not counted as
            // lost.
            ExecuteLostCallThresholdRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
            if (_executeNextRule)
                ExecuteInternalAnswerCallThresholdRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
        }

        /// <summary>
        /// Executes the out bound rules.
        /// </summary>
        /// <param name="talkTimeData">The talk time data.</param>
        /// <param name="answerCallThreshold">The answer call threshold.</param>
        /// <param name="lostCallThrehold">The lost call threhold.</param>
        /// <param name="viewId">The view id.</param>
        /// <param name="minTalkTime">The min talk time.</param>
        /// <param name="maxTalkTime">The max talk time.</param>
        private void ExecuteOutBoundRules(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // Outbound calls run only the talk time rule, so every outbound call raises the event
            // exactly once, with or without IncrementBoth.
            ExecuteTalkTimeRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
        }

        /// <summary>
        /// Executes the in bound rules.
        /// </summary>
        /// <param name="talkTimeData">The talk time data.</param>
        /// <param name="answerCallThreshold">The answer call threshold.</param>
        /// <param name="lostCallThrehold">The lost call threhold.</param>
        /// <param name="viewId">The view id.</param>
        /// <param name="minTalkTime">The min talk time.</param>
        /// <param name="maxTalkTime">The max talk time.</param>
        private void ExecuteInboundRules(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // The order matters. Each rule clears the flag to stop the chain, so a call ignored
            // here, or counted as lost, never reaches the answer or talk time rules. At most one
            // event is raised per call.
            ExecuteIgnoreAPFCalculationRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
            if (_executeNextRule)
                ExecuteLostCallThresholdRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
            if (_executeNextRule)
                ExecuteAnswerCallThresholdRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
            if (_executeNextRule)
                ExecuteTalkTimeRule(talkTimeData, answerCallThreshold, lostCallThrehold, viewId, minTalkTime, maxTalkTime);
        }

        /// <summary>
        /// If agent is either Connected Due To Pick Up or Connected Due To Unpark, or there is no hunt group, then do not include in the calculation
        /// </summary>
        private void ExecuteIgnoreAPFCalculationRule(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // A hunt group id of 0 means the call has no hunt group. Such calls, like picked-up or
            // unparked calls, stop the chain and raise no event.
            if ((talkTimeData.AgentCallState == (int)AgentCallState.ConnectedDueToPickUp) ||
                (talkTimeData.AgentCallState == (int)AgentCallState.ConnectedDueToUnpark) || (talkTimeData.HuntGroupId == 0))
            {
                _executeNextRule = false;
                return;
            }
            _executeNextRule = true;
        }

        /// <summary>
        /// Executes the lost call threshold rule.
        /// </summary>
        /// <param name="talkTimeData">The talk time data.</param>
        /// <param name="answerCallThreshold">The answer call threshold.</param>
        /// <param name="lostCallThrehold">The lost call threhold.</param>
        /// <param name="viewId">The view id.</param>
        /// <param name="minTalkTime">The min talk time.</param>
        /// <param name="maxTalkTime">The max talk time.</param>
        protected void ExecuteLostCallThresholdRule(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // The boundary is inclusive. With a threshold of 5, an unanswered call that rang for
            // exactly 5 seconds is treated as lost, and nothing further is counted for it. An
            // answered call always passes on, whatever its ring time.
            if (talkTimeData.RingTime.TotalSeconds <= lostCallThrehold && !talkTimeData.HasCallAnswered)
            {
                // Lost Calls exactly respect system wide Lost Call Threshold rule
                _executeNextRule = false;
                return;
            }
            _executeNextRule = true;
        }

        /// <summary>
        /// Executes the answer call threshold rule.
        /// </summary>
        private void ExecuteAnswerCallThresholdRule(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // The flag is cleared first, so the chain goes on only when the call was answered
            // within the threshold. A slow answer or an unanswered call raises the event with
            // IncrementBoth false and stops here.
            _executeNextRule = false;
            if (talkTimeData.RingTime.TotalSeconds <= answerCallThreshold && talkTimeData.HasCallAnswered)
            {
                _executeNextRule = true;
                return;
            }
            SetEventParameters(talkTimeData, viewId, false);
        }

        /// <summary>
        /// Executes the internal answer call threshold rule.
        /// </summary>
        private void ExecuteInternalAnswerCallThresholdRule(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // This rule always ends the chain. The comparison is >=, the reverse of the inbound
            // rule's <=. With a threshold of 10, a call that rang for exactly 10 seconds raises
            // the event.
            _executeNextRule = false;
            if (talkTimeData.RingTime.TotalSeconds >= answerCallThreshold)
            {
                SetEventParameters(talkTimeData, viewId, false);
            }
        }

        /// <summary>
        /// Executes Talk Time Rule
        /// </summary>
        /// <param name="talkTimeData">The talk time data.</param>
        /// <param name="answerCallThreshold">The answer call threshold.</param>
        /// <param name="lostCallThrehold">The lost call threhold.</param>
        /// <param name="viewId">The view id.</param>
        /// <param name="minTalkTime">The min talk time.</param>
        /// <param name="maxTalkTime">The max talk time.</param>
        private void ExecuteTalkTimeRule(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime)
        {
            // Both talk time bounds are inclusive. With min 5 and max 300, talk times of 5 s and
            // 300 s both raise the event with IncrementBoth true, and 4 s raises it with false.
            // Either way exactly one event is raised.
            _executeNextRule = false;
            if (talkTimeData.TalkTime.TotalSeconds >= minTalkTime && talkTimeData.TalkTime.TotalSeconds <= maxTalkTime)
            {
                // this is an answered call
                SetEventParameters(talkTimeData, viewId, true);
                return;
            }
            SetEventParameters(talkTimeData, viewId, false);
        }

        /// <summary>
        /// IncrementBoth is set before the handler runs, so subscribers read it from this instance
        /// during the callback. ConditionHandler is invoked with no null check, so it must have a
        /// subscriber before rules run or a rule that reaches here will throw.
        /// </summary>
        private void SetEventParameters(TalkTimeData talkTimeData, int viewId, bool incrementBoth)
        {
            TalkTimeDataEventArgs talkTimeDataArgs = new TalkTimeDataEventArgs { TalkTimeData = talkTimeData, ViewId = viewId };
            IncrementBoth = incrementBoth;
            _executeNextRule = false;
            ConditionHandler(this, talkTimeDataArgs);
        }
        /// <summary>
        /// Agent call state
        /// </summary>
        private enum AgentCallState
        {
            /// <summary>
            /// Presented = 0
            /// </summary>
            Presented = 0,
            /// <summary>
            /// Connected = 1
            /// </summary>
            Connected = 1,
            /// <summary>
            /// Connected Due To Pick Up = 2
            /// </summary>
            ConnectedDueToPickUp = 2,
            /// <summary>
            /// Connected Due To Unpark = 3
            /// </summary>
            ConnectedDueToUnpark = 3,
            /// <summary>
            /// Connected Due To Un-held = 4
            /// </summary>
            ConnectedDueToUnHeld = 4,
            /// <summary>
            /// Connected Post Transfer = 5
            /// </summary>
            ConnectedPostTransfer = 5,
            /// <summary>
            /// Dialled = 14
            /// </summary>
            Dialled = 14,
        }
    }
}
