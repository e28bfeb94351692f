/*
 * Checks that ResetStats brings the answered counts of a hunt group and its agent back to 0, and
 * that the service records who made the last reset and what kind it was.
 */
using System.Collections.Generic;
using System.Linq;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    public class ResetTests : IClassFixture<ResetServiceFixture>
    {
        private readonly ServiceProcess _service;

        public ResetTests(ResetServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        [Fact]
        public void ResetStatsClearsTheCallCountsAndRecordsWhoResetThem()
        {
            Scenario scenario = new Scenario(_service.Client, 93200);
            scenario.Configure();
            List<StatRequest> requests = new List<StatRequest>
            {
                Scenario.HuntGroupStat(StatIds.Answered, scenario.HuntGroupId),
                Scenario.AgentStat(StatIds.Answered, scenario.AgentIds[0], scenario.HuntGroupId),
            };
            _service.Client.RequestStats(requests);
            scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
            // Both requested values must first reach 1, so the reset below has counts to clear.
            Assert.True(scenario.WaitForStats(requests, r => r.All(s => s.StatValue == 1)).All(s => s.StatValue == 1));

            // 93201 is the user id the reset is made under; it is read back below.
            _service.Client.ResetStats(93201);

            // Waits until every requested value is 0 again.
            Assert.True(scenario.WaitForStats(requests, r => r.All(s => s.StatValue == 0)).All(s => s.StatValue == 0));
            LastStatsReset reset = _service.Client.GetLastResetTime();
            Assert.Equal(93201, reset.UserId);
            Assert.Equal(ResetStatsEnum.User, reset.ResetType);
        }
    }
}
