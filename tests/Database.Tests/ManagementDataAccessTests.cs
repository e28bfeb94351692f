/*
 * Checks the management-service data-access objects against the database: supervisors and their
 * views, statistics, wallboards and their messages, system settings, dashboard panes, hunt groups
 * and CSRs, switches, trunk groups and monitoring. Each test creates its own supervisor through
 * CreateSupervisor in the base class and gives its other rows unique names. Rows that no object
 * here creates are inserted with TestData.Sql, and Later registers the SQL that cleans them up.
 * Several tests call a setter twice and expect one row, which shows that these setters replace
 * rather than add.
 */
using System;
using System.Collections.Generic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Xunit;

namespace Database.Tests
{
    /// <summary>026's data-access objects against the database functions of database/management_dataaccess.</summary>
    public class ManagementDataAccessTests : DatabaseTest
    {
        [Fact]
        public void CreatedSupervisorIsReadBackListedAndDeleted()
        {
            SupervisorDataAccessObject dao = new SupervisorDataAccessObject();
            Supervisor created = CreateSupervisor("hash-1");
            Assert.True(created.UserId > 0);

            Supervisor read = dao.GetSupervisor(created.UserId);
            Assert.Equal(created.Username, read.Username);
            Assert.Equal(created.FullName, read.FullName);
            Assert.Equal(created.Email, read.Email);
            // The expected extension and flags are the values CreateSupervisor gives the
            // supervisor it builds.
            Assert.Equal("4711", read.Extension);
            Assert.Equal(UserRole.Supervisor, read.UserRole);
            Assert.True(read.SelfAdministrateViews && read.Enabled && read.Audio && read.ShowLoggedOffAgents);
            Assert.False(read.HelpTooltips || read.ForceAgentState);
            Assert.Equal(7, read.RecentReportsArchiveDays);
            Assert.Contains(dao.ListAllSupervisors(), s => s.UserId == created.UserId);

            read.FullName = "Renamed";
            read.Audio = false;
            // UpdateSupervisor returns the id of the row it changed.
            Assert.Equal(created.UserId, dao.UpdateSupervisor(read));
            Supervisor updated = dao.GetSupervisor(created.UserId);
            Assert.Equal("Renamed", updated.FullName);
            Assert.False(updated.Audio);

            // Afterwards the deleted supervisor is absent from the full list.
            dao.DeleteSupervisor(created.UserId);
            Assert.DoesNotContain(dao.ListAllSupervisors(), s => s.UserId == created.UserId);
        }

        [Fact]
        public void CreateSupervisorRefusesATakenUserNameAndAFullLicence()
        {
            SupervisorDataAccessObject dao = new SupervisorDataAccessObject();
            Supervisor created = CreateSupervisor("hash-2");

            created.Email = TestData.Unique("other-") + "@example.test";
            // The user name is already taken and the licence limit is int.MaxValue, so only the
            // name check can refuse; it answers -1.
            Assert.Equal(-1, dao.CreateSupervisor(created, int.MaxValue));

            created.Username = TestData.Unique("dbt-sup-");
            // With a fresh user name and a limit of 0, the licence check refuses instead and
            // answers -3.
            Assert.Equal(-3, dao.CreateSupervisor(created, 0));
        }

        [Fact]
        public void SupervisorViewKeepsItsSettingsAndStatistics()
        {
            SupervisorViewDataAccessObject dao = new SupervisorViewDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-3");
            SupervisorView view = new SupervisorView();
            view.SupervisorId = supervisor.UserId;
            view.Name = "Queues";
            view.EnableAlarms = true;
            view.HasTotal = true;
            view.TopAlarmViewerType = AlarmViewerType.ListCurrentView;
            // SetSupervisorView inserts the view and returns its new id.
            int viewId = dao.SetSupervisorView(view);
            Assert.True(viewId > 0);

            SupervisorView read = Assert.Single(dao.GetSupervisorViews(supervisor.UserId));
            Assert.Equal(viewId, read.ViewId);
            Assert.Equal("Queues", read.Name);
            // HasSubTotal was never set and reads back false.
            Assert.True(read.EnableAlarms && read.HasTotal && !read.HasSubTotal);
            Assert.Equal(AlarmViewerType.ListCurrentView, read.TopAlarmViewerType);

            ViewSettings settings = new ViewSettings();
            settings.ViewId = viewId;
            settings.ASAThreshold = 20;
            settings.LostCallThreshold = 30;
            settings.MaxTalkTime = 600;
            dao.SetSupervisorViewSettings(settings);
            ViewSettings readSettings = dao.GetSupervisorViewSettings(viewId);
            Assert.Equal(20, readSettings.ASAThreshold);
            Assert.Equal(30, readSettings.LostCallThreshold);
            Assert.Equal(600, readSettings.MaxTalkTime);

            // Adds statistic 2 with sort order 5 under the second argument 1; GetStatLookupView
            // reads by the same view and value.
            dao.SetStatLookupView(viewId, 1, 2, 5);
            StatLookup stat = Assert.Single(dao.GetStatLookupView(viewId, 1));
            Assert.Equal(2, stat.StatId);
            Assert.Equal(5, stat.SortOrder);
            Assert.Equal("DB1_ANSWERED_CALLS", stat.StatName);
            // Deleting by view, value and statistic removes the single entry again.
            dao.DeleteStatLookupView(viewId, 1, 2);
            Assert.Empty(dao.GetStatLookupView(viewId, 1));
        }

        [Fact]
        public void StatisticLookupHoldsTheEngineStatistics()
        {
            List<StatLookup> stats = new SupervisorViewDataAccessObject().GetStatLookup();
            // The statistic lookup holds exactly 46 rows; statistic 1 is a timespan with ASA
            // threshold, alarms and a weighted-mean total.
            Assert.Equal(46, stats.Count);
            StatLookup asa = stats.Find(s => s.StatId == 1);
            Assert.True(asa.IsTimespan && asa.HasASAThreshold && asa.HasAlarms);
            Assert.Equal(TotalType.WeightedMean, asa.TotalType);
        }

        [Fact]
        public void WallboardIsCreatedLockedAndShowsItsCurrentMessages()
        {
            WallboardDataAccessObject dao = new WallboardDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-4");
            WallboardDefinition definition = new WallboardDefinition();
            definition.WallboardName = TestData.Unique("board-");
            definition.UserId = supervisor.UserId;
            definition.Definition = "<wallboard/>";
            int wallboardId = dao.CreateWallboardDefinition(definition).WallboardId;
            // The wallboard row is removed by raw SQL at cleanup.
            Later("DELETE FROM tblWallboardDefinition WHERE WallboardID = @p0", wallboardId);

            WallboardDefinition read = dao.GetWallboardDefinition(wallboardId);
            Assert.Equal(definition.WallboardName, read.WallboardName);
            Assert.Equal("<wallboard/>", read.Definition);
            // UniqueID is filled in when the wallboard is created, not by the test.
            Assert.NotEqual(Guid.Empty, read.UniqueID);
            Assert.Contains(dao.GetWallboardsForSupervisor(supervisor.UserId), w => w.WallboardId == wallboardId);

            Assert.False(dao.IsWallboardLocked(wallboardId));
            // A five-minute keep-alive locks the board, and a board locked as of now is missing
            // from the unlocked list.
            dao.WallboardKeepAlive(wallboardId, TimeSpan.FromMinutes(5));
            Assert.True(dao.IsWallboardLocked(wallboardId));
            Assert.DoesNotContain(dao.GetAllUnlockedWallboards(DateTime.Now), w => w.WallboardId == wallboardId);

            WallboardMessage message = new WallboardMessage();
            message.WallboardDefinitionId = wallboardId;
            message.WallboardMessageText = "Queue busy";
            // The message runs from 00:00 to 23:59 and expires tomorrow, so it counts as current
            // when the test runs.
            message.StartTime = "00:00";
            message.EndTime = "23:59";
            message.ExpiryDate = DateTime.Now.AddDays(1);
            message.UserId = supervisor.UserId;
            message.MonthlyDayOfMonth = 14;
            int messageId = dao.WallboardMessageAdd(message);
            // Writes the message back with its own loaded values; MonthlyDayOfMonth 14 must
            // survive both the add and the update.
            dao.WallboardMessageUpdate(dao.WallboardMessageGet(messageId));
            Assert.Equal(14, dao.WallboardMessageGet(messageId).MonthlyDayOfMonth);
            WallboardMessage current = Assert.Single(dao.WallboardMessageGetCurrentMessages(wallboardId));
            Assert.Equal(messageId, current.WallboardMessageId);
            Assert.Equal(definition.WallboardName, current.WallboardName);
            dao.WallboardMessageDelete(messageId);
            Assert.Empty(dao.WallboardMessageGetCurrentMessages(wallboardId));
        }

        [Fact]
        public void SystemSettingIsStoredAndListedWithTheDefaults()
        {
            SettingDataAccessObject dao = new SettingDataAccessObject();
            string name = TestData.Unique("DbTestSetting");
            dao.SetSystemSetting(name, "1");
            // The second call overwrites the first: the value reads "2" and the name appears once
            // in the list.
            dao.SetSystemSetting(name, "2");
            Assert.Equal("2", dao.GetSystemSetting(name));
            List<SystemSetting> all = dao.GetSystemSettings();
            // The full list also contains the default settings, such as SessionTimeoutMins.
            Assert.Contains(all, s => s.SettingName == "SessionTimeoutMins");
            Assert.Single(all, s => s.SettingName == name);
        }

        [Fact]
        public void DashboardPaneIsReplacedPerLocation()
        {
            DashboardDataAccessObject dao = new DashboardDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-5");
            DashboardPane pane = new DashboardPane();
            pane.SupervisorId = supervisor.UserId;
            pane.Location = PaneLocation.Left;
            pane.Type = PaneType.PieChart;
            pane.PaneDefinition = "<a/>";
            dao.SetDashboardPane(pane);
            pane.Type = PaneType.Ticker;
            // A second pane for the same supervisor and location replaces the first, so one pane
            // remains and it is the Ticker.
            dao.SetDashboardPane(pane);
            DashboardPane read = Assert.Single(dao.GetDashboardPanes(supervisor.UserId));
            Assert.Equal(PaneType.Ticker, read.Type);
            Assert.Equal(PaneLocation.Left, read.Location);
        }
        [Fact]
        public void HuntGroupIsWatchedShownInAViewAndListsItsAgents()
        {
            HuntGroupDataAccessObject dao = new HuntGroupDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-6");
            string name = TestData.Unique("queue-");
            int huntGroupId = Convert.ToInt32(TestData.Sql(
                "INSERT INTO tblHuntGroup (SwitchID, Name, Extension) VALUES (1, @p0, '200') RETURNING HGID", name));
            // Cleanup marks the hunt group destroyed rather than deleting it.
            Later("UPDATE tblHuntGroup SET DestroyDate = localtimestamp WHERE HGID = @p0", huntGroupId);
            int agentId = Keep(Convert.ToInt32(TestData.Sql(
                "INSERT INTO tblUser (SwitchID, Username, Roles, FullName, Extension) VALUES (1, @p0, 1, @p0, '201') RETURNING UserId",
                TestData.Unique("dbt-agent-"))));
            // The bridge row makes the agent a member of the hunt group; the CSR checks at the end
            // read it from both sides.
            TestData.Sql("INSERT INTO tblAgentHGBridge (HGID, AgentID) VALUES (@p0, @p1)", huntGroupId, agentId);

            dao.SetHuntGroupSupervisor(supervisor.UserId, huntGroupId);
            // The same assignment is made twice and still yields a single hunt group, so a repeat
            // does not add a second row.
            dao.SetHuntGroupSupervisor(supervisor.UserId, huntGroupId);
            Assert.Equal(name, Assert.Single(dao.GetHuntGroupsSupervisor(supervisor.UserId)).Name);
            dao.RemoveHuntGroupSupervisor(supervisor.UserId, huntGroupId);
            Assert.Empty(dao.GetHuntGroupsSupervisor(supervisor.UserId));

            SupervisorView view = new SupervisorView();
            view.SupervisorId = supervisor.UserId;
            view.Name = "Queues";
            int viewId = new SupervisorViewDataAccessObject().SetSupervisorView(view);
            dao.SetHuntGroupView(viewId, huntGroupId, 3);
            HuntGroup shown = Assert.Single(dao.GetHuntGroupsView(viewId));
            Assert.Equal(3, shown.SortOrder);
            // The extension inserted with the hunt group comes back with its view entry, together
            // with sort order 3.
            Assert.Equal("200", shown.Extension);
            dao.DeleteHuntGroupView(viewId, huntGroupId);
            Assert.Empty(dao.GetHuntGroupsView(viewId));

            Assert.Equal(agentId, Assert.Single(dao.GetCSRsInHuntGroup(huntGroupId)).UserId);
            Assert.Equal(huntGroupId, Assert.Single(dao.GetHuntGroupsForCSR(agentId)).HuntGroupId);
            CSRDataAccessObject csrs = new CSRDataAccessObject();
            // ListAllQueueCSRs returns the agent with the name of its hunt group, while
            // ListAllCSRs reports the agent's role as CSR.
            CSR agent = Assert.Single(csrs.ListAllQueueCSRs(), c => c.UserId == agentId);
            Assert.Equal(name, agent.HuntgroupName);
            Assert.Equal(UserRole.CSR, Assert.Single(csrs.ListAllCSRs(), c => c.UserId == agentId).UserRole);
            agent = csrs.GetCSR(agentId);
            agent.FullName = "Agent Renamed";
            // UpdateCSR returns the id of the agent it changed.
            Assert.Equal(agentId, csrs.UpdateCSR(agent));
            Assert.Equal("Agent Renamed", csrs.GetCSR(agentId).FullName);
        }

        [Fact]
        public void SwitchUpdateMarksItPendingAndDeleteRemovesIt()
        {
            SwitchDataAccessObject dao = new SwitchDataAccessObject();
            int switchId = Convert.ToInt32(TestData.Sql(
                "INSERT INTO tblSwitch (IP, Name, SSIUserName) VALUES ('10.1.1.1', @p0, 'ssi') RETURNING SwitchID",
                TestData.Unique("switch-")));
            // DeleteSwitch only marks the row destroyed; the real-time service would still offer it to DataAnalysers.
            Later("DELETE FROM tblSwitch WHERE SwitchID = @p0", switchId);
            // The switch is found through the list, because it was inserted with raw SQL.
            Switch phoneSystem = dao.ListAllSwitches().Find(s => s.SwitchId == switchId);
            phoneSystem.IPAddress = "10.1.1.2";
            phoneSystem.SSIPassword = "secret";
            dao.UpdateSwitch(phoneSystem);
            Assert.Equal("10.1.1.2", dao.ListAllSwitches().Find(s => s.SwitchId == switchId).IPAddress);
            // The update marks the switch pending, which reads back as StatusID 1.
            Assert.Equal(1, Convert.ToInt32(TestData.Sql("SELECT StatusID FROM tblSwitch WHERE SwitchID = @p0", switchId)));

            dao.DeleteSwitch(switchId);
            // After DeleteSwitch the switch no longer appears in ListAllSwitches, although the row
            // itself stays until cleanup.
            Assert.DoesNotContain(dao.ListAllSwitches(), s => s.SwitchId == switchId);
        }

        [Fact]
        public void TrunkGroupIsWatchedByASupervisor()
        {
            TrunkGroupDataAccessObject dao = new TrunkGroupDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-7");
            int trunkGroupId = Convert.ToInt32(TestData.Sql(
                "INSERT INTO tblTrunkGroup (Name, SwitchID) VALUES (@p0, 1) RETURNING TrunkGroupID", TestData.Unique("trunks-")));
            // The id is passed as a short in the cleanup statement.
            Later("UPDATE tblTrunkGroup SET DestroyDate = localtimestamp WHERE TrunkGroupID = @p0", (short)trunkGroupId);
            dao.SetTrunkGroupSupervisor(supervisor.UserId, trunkGroupId);
            Assert.Equal(trunkGroupId, Assert.Single(dao.GetTrunkGroupsSupervisor(supervisor.UserId)).TrunkGroupId);
            // GetTrunkGroups lists every trunk group, whether or not a supervisor watches it.
            Assert.Contains(dao.GetTrunkGroups(), t => t.TrunkGroupId == trunkGroupId);
            dao.RemoveTrunkGroupSupervisor(supervisor.UserId, trunkGroupId);
            Assert.Empty(dao.GetTrunkGroupsSupervisor(supervisor.UserId));
        }

        [Fact]
        public void MonitoringReportsTheSchemaAndServerVersions()
        {
            MonitoringDataAccessObject dao = new MonitoringDataAccessObject();
            // The schema version is a fixed string; the server version comes from the database
            // itself.
            Assert.Equal("4.0.0.0", dao.GetSchemaVersion());
            Assert.StartsWith("PostgreSQL", dao.GetDatabaseVersion());
            Assert.NotNull(dao.GetMonitoringAlarms());
        }
    }
}
