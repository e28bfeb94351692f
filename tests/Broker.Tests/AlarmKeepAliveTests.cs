/*
 * Integration test of the alarm keep-alive program against the real-time statistics service on
 * port 9721. NewView writes the database rows for one supervisor view, with a hunt group, an agent
 * and state-time thresholds, and DeleteView removes them in an order that keeps each lookup
 * possible. The test starts the service, runs the program with the service's URL in its config,
 * and waits until the view's two alarms appear. It then kills and restarts the service, which
 * starts empty, and waits until the program has put both alarms back. The finally block stops the
 * program through its pid file, stops the service and deletes the rows even when an assertion
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Xunit;

namespace Broker.Tests
{
    public class AlarmKeepAliveTests
    {
        private const int Port = 9721;
        private static readonly string ServiceUrl = "http://127.0.0.1:" + Port + "/GaldeviaSbccRTSvc/Service";

        private static Process StartRealTimeService()
        {
            return RealTimeService.Start(Port);
        }

        private static IRealTimeStatServiceInterface Service()
        {
            return RealTimeService.Client(Port);
        }

        /// <summary>
        /// Each call opens a new client through Service(); filtering by ViewID ignores alarms that
        /// belong to other views on the same service.
        /// </summary>
        private static List<AddAlarmRequest> AlarmsOfView(int viewId)
        {
            return Service().GetAlarms().Where(a => a.ViewID == viewId).ToList();
        }

        /// <summary>A supervisor's view with one hunt group and one agent, a hunt group state alarm
        /// threshold and an agent state alarm threshold.</summary>
        private static void NewView(out int viewId, out int huntGroupId, out int agentId)
        {
            // A fresh GUID in every name keeps this test's rows apart from rows left by other
            // runs; all later rows are keyed by the ids the INSERTs return.
            string name = "AlarmTests-" + Guid.NewGuid().ToString("N");
            int supervisorId = Convert.ToInt32(TestHost.Scalar("INSERT INTO tblUser (Username, Roles, FullName) VALUES (@p0, 2, @p0) RETURNING UserId", name + "-s"));
            agentId = Convert.ToInt32(TestHost.Scalar("INSERT INTO tblUser (Username, Roles, FullName) VALUES (@p0, 1, @p0) RETURNING UserId", name + "-a"));
            viewId = Convert.ToInt32(TestHost.Scalar("INSERT INTO tblSupervisorView (SupervisorID, Name) VALUES (@p0, @p1) RETURNING ViewID", supervisorId, name));
            huntGroupId = Convert.ToInt32(TestHost.Scalar("INSERT INTO tblHuntGroup (SwitchID, Name) VALUES (0, @p0) RETURNING HGID", name));
            TestHost.Scalar("INSERT INTO tblHGViewBridge (ViewID, HGID) VALUES (@p0, @p1)", viewId, huntGroupId);
            TestHost.Scalar("INSERT INTO tblAgentHGBridge (HGID, AgentID) VALUES (@p0, @p1)", huntGroupId, agentId);
            // Queue State Time (12) on the hunt group component, Agent State (Queue) Time (6) on the agent component
            TestHost.Scalar("INSERT INTO tblStatViewBridge (ViewID, ViewComponent, StatID) VALUES (@p0, 0, 12), (@p0, 1, 6)", viewId);
            // Two hunt group thresholds are stored so the test can show that only the non-zero
            // one, 30 for Staffed_And_Available, becomes an alarm with cautionLevel 30.
            TestHost.Scalar("INSERT INTO tblViewSettingsHGStateThreshold (ViewID, StateID, StateThreshold) VALUES (@p0, @p1, 30), (@p0, @p2, 0)",
                viewId, (short)HGStateDatabaseEnum.Staffed_And_Available, (short)HGStateDatabaseEnum.Unstaffed);
            // This 20 comes back as the agent alarm's cautionLevel in the check after the restart.
            TestHost.Scalar("INSERT INTO tblViewSettingsStateThreshold (ViewID, AgentActivityID, ActivityThreshold) VALUES (@p0, @p1, 20)",
                viewId, (short)AgentStateDatabaseEnum.Available);
        }

        private static void DeleteView(int viewId, int huntGroupId, int agentId)
        {
            // Alarm details are deleted before the alarms they belong to, since they are found
            // through tblAlarm's ViewID.
            TestHost.Scalar("DELETE FROM tblAlarmDetail WHERE AlarmID IN (SELECT AlarmID FROM tblAlarm WHERE ViewID = @p0)", viewId);
            foreach (string table in new[] { "tblAlarm", "tblStatViewBridge", "tblViewSettingsHGStateThreshold", "tblViewSettingsStateThreshold", "tblHGViewBridge" })
                TestHost.Scalar("DELETE FROM " + table + " WHERE ViewID = @p0", viewId);
            TestHost.Scalar("DELETE FROM tblAgentHGBridge WHERE HGID = @p0", huntGroupId);
            TestHost.Scalar("DELETE FROM tblHuntGroup WHERE HGID = @p0", huntGroupId);
            // NewView does not return the supervisor's id, so it is found through the view row;
            // that is why tblSupervisorView is deleted only after this.
            TestHost.Scalar("DELETE FROM tblUser WHERE UserId = @p0 OR UserId IN (SELECT SupervisorID FROM tblSupervisorView WHERE ViewID = @p1)", agentId, viewId);
            TestHost.Scalar("DELETE FROM tblSupervisorView WHERE ViewID = @p0", viewId);
        }

        [Fact]
        public void ConsoleModeRecreatesTheViewsAlarmsAfterTheRealTimeServiceRestarts()
        {
            int viewId, huntGroupId, agentId;
            NewView(out viewId, out huntGroupId, out agentId);

            // The path is handed to RealTimeService.UnderVirtualDisplay; the finally block reads a
            // process id from this file, if it exists, and kills that process.
            string pidFile = Path.Combine(Path.GetTempPath(), "alarm-tests-" + Guid.NewGuid().ToString("N"));
            Process service = StartRealTimeService();
            Process keepAlive = null;
            try
            {
                // The program's config points it at the test's own service URL, so it manages the
                // alarms of the service this test started.
                string config = TestHost.ConfigXml(TestHost.Setting("RealtimeWebServiceHostedAddress", ServiceUrl)
                    + TestHost.Setting("IntervalSecs", "1") + TestHost.Setting("ShowUI", "false"));
                ProcessStartInfo info = TestHost.Program("SBCCRealtimeAlarmKeepAlive/bin/SBCCRealtimeAlarmKeepAlive.exe", config, "/app");
                keepAlive = Process.Start(RealTimeService.UnderVirtualDisplay(info, pidFile));
                // BeginOutputReadLine and BeginErrorReadLine need redirected streams; reading and
                // discarding every line keeps the child's output pipes from filling up and
                // blocking it.
                keepAlive.OutputDataReceived += delegate { };
                keepAlive.ErrorDataReceived += delegate { };
                keepAlive.BeginOutputReadLine();
                keepAlive.BeginErrorReadLine();

                // At its start the program takes the service's alarms as they should be: the view's hunt group
                // alarm and its agent's alarm (the zero threshold makes none).
                Assert.True(TestHost.WaitFor(() => AlarmsOfView(viewId).Count == 2, 60000), "the alarms were not created at start");
                // The list is read again once the count is 2, so the checks below run on a list
                // with exactly those two alarms.
                List<AddAlarmRequest> before = AlarmsOfView(viewId);
                AddAlarmRequest huntGroupAlarm = before.Single(a => a.StatGroupID == StatGroup.HuntGroup);
                Assert.Equal(12, huntGroupAlarm.StatID);
                Assert.Equal(huntGroupId, huntGroupAlarm.TimeInState.huntGroupID);
                Assert.Equal(HGStateDatabaseEnum.Staffed_And_Available, huntGroupAlarm.TimeInState.huntGroupState);
                Assert.Equal(30, huntGroupAlarm.cautionLevel);
                AddAlarmRequest agentAlarm = before.Single(a => a.StatGroupID == StatGroup.Agent);
                Assert.Equal(agentId, agentAlarm.TimeInState.agentID);
                Assert.Equal(huntGroupId, agentAlarm.TimeInState.huntGroupID);
                Assert.Equal(AgentStateDatabaseEnum.Available, agentAlarm.TimeInState.agentState);

                // Restart the service: the program notices the lower uptime and re-creates the alarms.
                Thread.Sleep(5000);
                service.Kill();
                // Waiting for the exit keeps the new service from starting while the old one may
                // still hold port 9721.
                service.WaitForExit();
                service = StartRealTimeService();
                // The restarted service starts with no alarms; the program puts the view's alarms back.
                Assert.True(TestHost.WaitFor(() =>
                {
                    List<AddAlarmRequest> after = AlarmsOfView(viewId);
                    // After the restart the alarms are matched by content rather than by count:
                    // the hunt group alarm at 30 and the agent alarm at 20, as NewView stored
                    // them.
                    return after.Any(a => a.StatGroupID == StatGroup.HuntGroup && a.TimeInState.huntGroupID == huntGroupId && a.cautionLevel == 30)
                        && after.Any(a => a.StatGroupID == StatGroup.Agent && a.TimeInState.agentID == agentId && a.cautionLevel == 20);
                }, 60000), "the alarms were not re-created after the restart");
            }
            finally
            {
                if (File.Exists(pidFile))
                {
                    // GetProcessById throws ArgumentException when no process has that id, that is
                    // when the process has already ended; the file is deleted either way.
                    try { Process.GetProcessById(int.Parse(File.ReadAllText(pidFile).Trim())).Kill(); } catch (ArgumentException) { }
                    File.Delete(pidFile);
                }
                // The program is not killed directly here; it is given up to ten seconds to exit
                // after the process from the pid file is gone.
                if (keepAlive != null) keepAlive.WaitForExit(10000);
                // service may be the restarted process by now, so this stops whichever one is
                // still running.
                if (!service.HasExited) service.Kill();
                DeleteView(viewId, huntGroupId, agentId);
            }
        }
    }
}
