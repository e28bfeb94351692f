/*
 * Checks how the statistics service keeps the configuration it is sent. It covers switches,
 * agents, hunt groups and memberships in the caches, ids given to new items and kept for items
 * sent again, and removed agents. It also checks two extra endpoints: the cross-domain policy file
 * and the management service. Tests that need a ready configuration use Scenario.Configure, while
 * the id test sends its items itself and removes their rows from the database afterwards. All
 * tests share one service process from ConfigurationServiceFixture.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using Galdevia.Sbcc.RealTimeManagement.DataContract;
using Galdevia.Sbcc.RealTimeManagement.RealTimeManagementInterface;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    public class ConfigurationTests : IClassFixture<ConfigurationServiceFixture>
    {
        private readonly ServiceProcess _service;

        public ConfigurationTests(ConfigurationServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        [Fact]
        public void SwitchAgentsAndHuntGroupSentByTheDataAnalyserAreCached()
        {
            Scenario scenario = new Scenario(_service.Client, 93010);
            scenario.Configure();

            // Each cache is read back through the client; agents and members are compared after
            // sorting, so the order the caches return is not relied on.
            Assert.Contains(_service.Client.GetSwitchCache(), unit => unit.SwitchID == scenario.SwitchId);
            List<int> agents = _service.Client.GetAgentCache(scenario.SwitchId).Select(agent => agent.AgentID).ToList();
            Assert.Equal(scenario.AgentIds.OrderBy(id => id), agents.OrderBy(id => id));
            // The cached hunt group name is expected to be "queue" followed by its id.
            Assert.Contains(_service.Client.GetHuntGroupCache(scenario.SwitchId), hg => hg.HGID == scenario.HuntGroupId && hg.Name == "queue" + scenario.HuntGroupId);
            // Single: exactly one membership entry is expected for this hunt group.
            AgentToHGSimple members = _service.Client.GetHuntGroupMembershipCache(scenario.SwitchId).Single(m => m.HGID == scenario.HuntGroupId);
            Assert.Equal(scenario.AgentIds.OrderBy(id => id), members.AgentHGList.Select(m => m.AgentId).OrderBy(id => id));
        }

        [Fact]
        public void ASwitchItsAgentAndHuntGroupSentWithoutIdsAreGivenIdsThatTheCacheKeeps()
        {
            // As the DataAnalyser sends what it has just found on a switch: no ids yet (switch -1, agent and
            // hunt group 0); it takes the answers as their ids.
            string name = "ConfigurationTests-" + System.Guid.NewGuid().ToString("N");
            // The GUID in the name keeps this switch apart from any left behind by earlier runs.
            SwitchUnit unit = new SwitchUnit();
            unit.SwitchID = -1;
            unit.Name = name;
            unit.IP = "127.0.0.1";
            unit.CreateDate = System.DateTime.Now;
            // The returned switch id is put on the agent and the hunt group, so the switch must be
            // added first.
            int switchId = _service.Client.AddSwitchUnit(unit);
            Agent agent = new Agent();
            agent.SwitchID = switchId;
            agent.ShortName = name;
            agent.Extension = "201";
            HG huntGroup = new HG();
            huntGroup.SwitchID = switchId;
            huntGroup.Name = name;
            huntGroup.Extension = "300";
            int agentId = _service.Client.AddAgent(agent);
            int huntGroupId = _service.Client.AddHG(huntGroup);
            try
            {
                // Each answer must be a real id above 0, not the -1 or 0 that was sent.
                Assert.True(switchId > 0 && agentId > 0 && huntGroupId > 0);
                Assert.Contains(_service.Client.GetSwitchCache(), s => s.SwitchID == switchId && s.Name == name);
                // The new switch holds exactly the one agent and the one hunt group added to it.
                Assert.Equal(new[] { agentId }, _service.Client.GetAgentCache(switchId).Select(a => a.AgentID));
                Assert.Equal(new[] { huntGroupId }, _service.Client.GetHuntGroupCache(switchId).Select(h => h.HGID));
                // Sent again (a DataAnalyser restarted), each keeps its id.
                Assert.Equal(switchId, _service.Client.AddSwitchUnit(unit));
                Assert.Equal(agentId, _service.Client.AddAgent(agent));
                Assert.Equal(huntGroupId, _service.Client.AddHG(huntGroup));
            }
            finally
            {
                // The rows are deleted straight from the tables inside finally, so they go even
                // when an assert fails; @p0 to @p2 take the three ids in order.
                TestDatabase.Scalar("DELETE FROM tblSwitch WHERE SwitchID = @p0; DELETE FROM tblUser WHERE UserId = @p1; "
                    + "DELETE FROM tblHuntGroup WHERE HGID = @p2", switchId, agentId, huntGroupId);
            }
        }

        [Fact]
        public void RemovedAgentLeavesTheSwitchAgentList()
        {
            Scenario scenario = new Scenario(_service.Client, 93020);
            scenario.Configure();
            Agent agent = new Agent();
            // The removal names the second agent by its id and switch and carries a destroy date.
            agent.AgentID = scenario.AgentIds[1];
            agent.SwitchID = scenario.SwitchId;
            agent.ShortName = "agent" + agent.AgentID;
            agent.DestroyDate = System.DateTime.Now;

            Assert.True(_service.Client.RemoveAgent(agent));

            // Only the first agent remains in the switch's cache afterwards.
            Assert.Equal(new[] { scenario.AgentIds[0] }, _service.Client.GetAgentCache(scenario.SwitchId).Select(a => a.AgentID));
        }

        [Fact]
        public void CrossDomainPolicyIsServedAtTheRootOfThePort()
        {
            using (WebClient web = new WebClient())
            {
                // The policy file is served at the base address itself, not under the service
                // path.
                string policy = web.DownloadString(_service.BaseAddress + "clientaccesspolicy.xml");
                Assert.Contains("<access-policy>", policy);
            }
        }
    
        [Fact]
        public void TheManagementServiceReportsTheCacheStatusOfTheEngine()
        {
            // A separate channel to the management address the process was started with, using a
            // plain BasicHttpBinding.
            ChannelFactory<IRealTimeManagementSvcInterface> factory = new ChannelFactory<IRealTimeManagementSvcInterface>(
                new BasicHttpBinding(), new EndpointAddress(_service.BaseAddress + "GaldeviaSbccRTSvc/Management"));
            try
            {
                CmdAction action = new CmdAction();
                action.CmdFunction = "GetCacheStatus";
                // The command is named by a string; the result comes back as text and must equal
                // the name of CacheStatus.Ready.
                CmdActionResponse response = factory.CreateChannel().InvokeCmdAction(action);

                Assert.True(response.InvokeSuccessFlag);
                Assert.Equal(CacheStatus.Ready.ToString(), response.ResultData);
            }
            finally
            {
                // Abort rather than Close ends the factory without a closing exchange and does not
                // throw when the channel is faulted.
                factory.Abort();
            }
        }
    }
}
