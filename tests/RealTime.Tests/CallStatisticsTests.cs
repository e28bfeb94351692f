/*
 * Drives calls through the running statistics service and checks the numbers it reports. Each test
 * builds a Scenario on the shared service client and subscribes its statistics with RequestStats.
 * It then queues, answers or abandons calls and polls with WaitForStats until a condition holds
 * before asserting, because the figures change after the calls return. Both tests in the first
 * class share one service process from CallServiceFixture, and the second class gets its own
 * process on another port. Each Scenario is given a number of its own, distinct across the tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    /// <summary>Statistic ids of the fulfilment engine used here.</summary>
    internal static class StatIds
    {
        /// <summary>
        /// Ids sent as StatID in the requests and matched in the results; the tests pair each with
        /// a StatGroup and a target.
        /// </summary>
        public const short AverageAnswerTime = 1;
        public const short Answered = 2;
        public const short CallsWaiting = 13;
        public const short Lost = 15;
        public const short CustomerGos = 32;
        public const short AverageWait = 36;
    }

    public class CallStatisticsTests : IClassFixture<CallServiceFixture>
    {
        private readonly ServiceProcess _service;

        public CallStatisticsTests(CallServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        /// <summary>
        /// Picks one statistic out of a result list by group, id and target. Single throws when no
        /// row or more than one row matches, so every value read here must have been requested
        /// exactly once.
        /// </summary>
        private static float Value(List<StatResult> results, StatGroup group, short statId, int targetId)
        {
            return results.Single(r => r.StatGroupId == group && r.StatID == statId && r.TargetId == targetId).StatValue;
        }

        [Fact]
        public void QueuedAnsweredAndLostCallsChangeTheHuntGroupAndAgentStatistics()
        {
            Scenario scenario = new Scenario(_service.Client, 93100);
            scenario.Configure();
            // Two agents are used so the answered call can be shown to count for the agent who
            // took it and not for the other one.
            int hg = scenario.HuntGroupId, agent = scenario.AgentIds[0], otherAgent = scenario.AgentIds[1];
            List<StatRequest> requests = new List<StatRequest>
            {
                Scenario.HuntGroupStat(StatIds.Answered, hg),
                Scenario.HuntGroupStat(StatIds.Lost, hg),
                Scenario.HuntGroupStat(StatIds.CallsWaiting, hg),
                Scenario.AgentStat(StatIds.Answered, agent, hg),
                Scenario.AgentStat(StatIds.Answered, otherAgent, hg),
            };
            // Subscribed before any call is queued; every later wait reads these same requests.
            _service.Client.RequestStats(requests);

            CallList answered = scenario.QueueCall();
            CallList lost = scenario.QueueCall();
            // Waits until both calls are counted as waiting before either is handled, so the count
            // has really passed through 2 before it falls back.
            List<StatResult> results = scenario.WaitForStats(requests, r => Value(r, StatGroup.Huntgroup, StatIds.CallsWaiting, hg) == 2);
            Assert.Equal(2, Value(results, StatGroup.Huntgroup, StatIds.CallsWaiting, hg));

            scenario.Answer(answered, agent);
            scenario.Abandon(lost);
            // The wait ends only when all three changes are visible, so the asserts below read one
            // set of results that already holds all of them.
            results = scenario.WaitForStats(requests, r => Value(r, StatGroup.Huntgroup, StatIds.CallsWaiting, hg) == 0
                && Value(r, StatGroup.Huntgroup, StatIds.Lost, hg) == 1 && Value(r, StatGroup.Agent, StatIds.Answered, agent) == 1);

            Assert.Equal(1, Value(results, StatGroup.Huntgroup, StatIds.Answered, hg));
            Assert.Equal(1, Value(results, StatGroup.Huntgroup, StatIds.Lost, hg));
            Assert.Equal(0, Value(results, StatGroup.Huntgroup, StatIds.CallsWaiting, hg));
            Assert.Equal(1, Value(results, StatGroup.Agent, StatIds.Answered, agent));
            // The agent who took no call stays at 0, although it belongs to the same hunt group.
            Assert.Equal(0, Value(results, StatGroup.Agent, StatIds.Answered, otherAgent));
        }

        [Fact]
        public void CallsOfAnotherHuntGroupLeaveThisOneUnchanged()
        {
            Scenario busy = new Scenario(_service.Client, 93110);
            Scenario quiet = new Scenario(_service.Client, 93120);
            busy.Configure();
            quiet.Configure();
            List<StatRequest> requests = new List<StatRequest>
            {
                Scenario.HuntGroupStat(StatIds.Answered, busy.HuntGroupId),
                Scenario.HuntGroupStat(StatIds.Answered, quiet.HuntGroupId),
            };
            _service.Client.RequestStats(requests);

            // One call on the busy group, answered by its second agent; the quiet group gets no
            // call.
            busy.Answer(busy.QueueCall(), busy.AgentIds[1]);
            List<StatResult> results = busy.WaitForStats(requests, r => Value(r, StatGroup.Huntgroup, StatIds.Answered, busy.HuntGroupId) == 1);

            Assert.Equal(1, Value(results, StatGroup.Huntgroup, StatIds.Answered, busy.HuntGroupId));
            // The quiet group's answered count stays 0, although it was requested on the same
            // service at the same time.
            Assert.Equal(0, Value(results, StatGroup.Huntgroup, StatIds.Answered, quiet.HuntGroupId));
        }
    }

    public class AllGroupsWaitTests : IClassFixture<WaitServiceFixture>
    {
        private readonly ServiceProcess _service;

        public AllGroupsWaitTests(WaitServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        [Fact]
        public void TheAllGroupsAverageWaitIsTheMeanOfTheGroupsAverages()
        {
            Scenario first = new Scenario(_service.Client, 93130);
            Scenario second = new Scenario(_service.Client, 93140);
            first.Configure();
            second.Configure();
            List<StatRequest> requests = new List<StatRequest>
            {
                Scenario.HuntGroupStat(StatIds.AverageWait, first.HuntGroupId),
                Scenario.HuntGroupStat(StatIds.AverageWait, second.HuntGroupId),
                Scenario.HuntGroupStat(StatIds.AverageWait, 0),
            };
            _service.Client.RequestStats(requests);

            // The second group's call waits 4 s longer before it is answered.
            first.Answer(first.QueueCall(), first.AgentIds[0]);
            CallList late = second.QueueCall();
            Thread.Sleep(4000);
            second.Answer(late, second.AgentIds[0]);
            // Matches on stat id and target only, ignoring the group; target 0 is the row for all
            // groups.
            Func<List<StatResult>, int, float> value = (r, hg) => r.Single(s => s.StatID == StatIds.AverageWait && s.TargetId == hg).StatValue;
            // All three averages must be above 0 before reading, so both answered calls have
            // reached the averages.
            List<StatResult> results = first.WaitForStats(requests, r => value(r, first.HuntGroupId) > 0 && value(r, second.HuntGroupId) > 0
                && value(r, 0) > 0);

            float a = value(results, first.HuntGroupId), b = value(results, second.HuntGroupId);
            Assert.NotEqual(a, b);
            // The expected all-groups value is the mean of the two averages, rounded down:
            // averages of 3 and 8 give a mean of 5.5, which becomes 5. The NotEqual above makes
            // the groups differ, so a result that simply repeats one group's average would fail.
            Assert.Equal((float)Math.Floor((a + b) / 2), value(results, 0));
        }
    }
}
