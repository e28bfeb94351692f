/*
 * Builds a supervisor view through the management stored procedures: the view, its answer and lost
 * thresholds, and a bridge to the scenario's hunt group. It then hands the hunt group and view to
 * the ASA engine and polls GetASAThreshold until the engine has loaded the view. Each test
 * requests a hunt group or agent statistic under that view, drives calls through a Scenario and
 * waits for the expected value; every path deletes the bridge, the settings and the view, in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    /// <summary>
    /// The ASA engine takes a hunt group only through a supervisor view stored in the database: the test
    /// makes its own view, as the management service saves one, and removes it after.
    /// </summary>
    public class AsaTests : IClassFixture<AsaServiceFixture>
    {
        private readonly ServiceProcess _service;

        public AsaTests(AsaServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        [Fact]
        public void AsaOfAHuntGroupInAViewIsHowLongItsAnsweredCallWaited()
        {
            Scenario scenario = new Scenario(_service.Client, 93400);
            scenario.Configure();
            // The second argument is the switch id, as MakeView passes scenario.SwitchId, and a
            // Guid in the name keeps it unique across runs; the procedure returns the new view id.
            int viewId = (int)TestDatabase.Scalar("SELECT spManagementServiceSetSupervisorView(0, @p0, @p1, 0, 0, 0, 0, 0, 0)",
                93400, "AsaTests-" + Guid.NewGuid().ToString("N"));
            try
            {
                TestDatabase.Scalar("SELECT spManagementServiceSetSupervisorViewSettings(@p0, 30, 20, false, false, 0, 0)", viewId);
                TestDatabase.Scalar("SELECT spManagementServiceSetHuntgroupViewBridge(@p0, @p1, 0)", viewId, scenario.HuntGroupId);

                // As a wallboard showing the hunt group's ASA does; one-way, so wait until the view is taken.
                _service.Client.AddHuntGroupToAsa(scenario.HuntGroupId, viewId);
                DateTime deadline = DateTime.Now.AddSeconds(60);
                while (_service.Client.GetASAThreshold(viewId) == null && DateTime.Now < deadline) System.Threading.Thread.Sleep(200);
                // The 30 is the answer threshold stored by the settings call above.
                Assert.Equal(30, _service.Client.GetASAThreshold(viewId).asaSecondsValue);

                StatRequest asa = Scenario.HuntGroupStat(StatIds.AverageAnswerTime, scenario.HuntGroupId);
                asa.ViewId = viewId;
                List<StatRequest> requests = new List<StatRequest> { asa };
                _service.Client.RequestStats(requests);

                // The call was queued QueuedSeconds before it reached the service, and is answered now.
                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
                List<StatResult> results = scenario.WaitForStats(requests, r => r.Single().StatValue > 0);

                // The ASA should be the call's queued time, QueuedSeconds; the range allows one
                // second under and two over for the timing between queueing and answering.
                Assert.InRange(results.Single().StatValue, Scenario.QueuedSeconds - 1, Scenario.QueuedSeconds + 2);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblHGViewBridge WHERE ViewID = @p0; DELETE FROM tblViewSetting WHERE ViewID = @p0; "
                    + "DELETE FROM tblSupervisorView WHERE ViewID = @p0", viewId);
            }
        }

        [Fact]
        public void ACallLostAfterOverAMinuteCountsInTheHuntGroupsCustomerGos()
        {
            Scenario scenario = new Scenario(_service.Client, 93410);
            int viewId = MakeView(scenario);
            try
            {
                StatRequest gos = Scenario.HuntGroupStat(StatIds.CustomerGos, scenario.HuntGroupId);
                gos.ViewId = viewId;
                List<StatRequest> requests = new List<StatRequest> { gos };
                _service.Client.RequestStats(requests);

                // Answered within the view's 30 s, then one lost after 65 s, over its 20 s lost threshold.
                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
                scenario.Abandon(scenario.QueueCall(65));
                // Only the answered call is within service, so the hunt group's grade of service
                // is 1 of 2, or 50.
                List<StatResult> results = scenario.WaitForStats(requests, r => r.Single().StatValue == 50);

                Assert.Equal(50, results.Single().StatValue);
            }
            finally
            {
                DeleteView(viewId);
            }
        }

        [Fact]
        public void TheCustomerGosOfAnAgentIsTheShareOfItsAnswersWithinTheThreshold()
        {
            Scenario scenario = new Scenario(_service.Client, 93420);
            int viewId = MakeView(scenario);
            try
            {
                StatRequest gos = Scenario.AgentStat(StatIds.CustomerGos, scenario.AgentIds[0], scenario.HuntGroupId);
                gos.ViewId = viewId;
                List<StatRequest> requests = new List<StatRequest> { gos };
                _service.Client.RequestStats(requests);

                // One answered within the view's 30 s, one after 40 s.
                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
                scenario.Answer(scenario.QueueCall(40), scenario.AgentIds[0]);
                // One of the agent's two answers is within the threshold, giving 1 of 2, or 50.
                List<StatResult> results = scenario.WaitForStats(requests, r => r.Single().StatValue == 50);

                Assert.Equal(50, results.Single().StatValue);
            }
            finally
            {
                DeleteView(viewId);
            }
        }

        /// <summary>A view of the scenario's hunt group (answer threshold 30 s, lost 20 s), taken by the ASA engine.</summary>
        private int MakeView(Scenario scenario)
        {
            // Repeats the first test's setup steps and returns the view id for the caller to pass
            // to DeleteView.
            scenario.Configure();
            int viewId = (int)TestDatabase.Scalar("SELECT spManagementServiceSetSupervisorView(0, @p0, @p1, 0, 0, 0, 0, 0, 0)",
                scenario.SwitchId, "AsaTests-" + Guid.NewGuid().ToString("N"));
            TestDatabase.Scalar("SELECT spManagementServiceSetSupervisorViewSettings(@p0, 30, 20, false, false, 0, 0)", viewId);
            TestDatabase.Scalar("SELECT spManagementServiceSetHuntgroupViewBridge(@p0, @p1, 0)", viewId, scenario.HuntGroupId);
            _service.Client.AddHuntGroupToAsa(scenario.HuntGroupId, viewId);
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (_service.Client.GetASAThreshold(viewId) == null && DateTime.Now < deadline) System.Threading.Thread.Sleep(200);
            return viewId;
        }

        private static void DeleteView(int viewId)
        {
            // The bridge and settings rows go before the view row they refer to.
            TestDatabase.Scalar("DELETE FROM tblHGViewBridge WHERE ViewID = @p0; DELETE FROM tblViewSetting WHERE ViewID = @p0; "
                + "DELETE FROM tblSupervisorView WHERE ViewID = @p0", viewId);
        }
    }
}
