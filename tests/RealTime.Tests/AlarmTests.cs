/*
 * Checks alarms on statistics against a service process shared through the class fixture, except
 * for the restart test, which runs its own. Each test adds an alarm through the client, drives
 * calls through a Scenario with its own base id, and polls the requested statistics until the
 * alarm shows on the results with the expected status. Finally it removes the alarm both through
 * the service and straight from tblAlarm, so a failed run leaves no row behind.
 */
using System.Collections.Generic;
using System.Linq;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace RealTime.Tests
{
    public class AlarmTests : IClassFixture<AlarmServiceFixture>
    {
        private readonly ServiceProcess _service;

        public AlarmTests(AlarmServiceFixture fixture)
        {
            _service = fixture.Service;
        }

        /// <summary>
        /// Flattens the alarm lists of all results, skipping results that have none, and returns
        /// the first alarm with the given id, or null while no result carries it.
        /// </summary>
        private static AlarmStatusResult AlarmOn(List<StatResult> results, int alarmId)
        {
            return results.Where(r => r.aList != null).SelectMany(r => r.aList).FirstOrDefault(a => a.alarmID == alarmId);
        }

        /// <summary>Caution at one answered call, critical at two; the view id keeps it apart from other rows.</summary>
        private static AddAlarmRequest AnsweredAlarm(int viewId)
        {
            // The stat, group and view triple set here is also what DeleteAlarmRequest names to
            // remove the alarm.
            AddAlarmRequest alarm = new AddAlarmRequest();
            alarm.StatID = StatIds.Answered;
            alarm.StatGroupID = StatGroup.Huntgroup;
            alarm.ViewID = viewId;
            alarm.alarmBehaviour = AlarmBehaviour.AboveValuesBased;
            alarm.cautionLevel = 1;
            alarm.criticalLevel = 2;
            return alarm;
        }

        private static List<StatRequest> AnsweredInView(Scenario scenario, int viewId)
        {
            StatRequest answered = Scenario.HuntGroupStat(StatIds.Answered, scenario.HuntGroupId);
            // Giving the request the alarm's view id is what lets AlarmOn find that alarm on this
            // statistic's results.
            answered.ViewId = viewId;
            return new List<StatRequest> { answered };
        }

        [Fact]
        public void AnAlarmOnAStatisticIsRaisedWhenItsThresholdIsCrossed()
        {
            const int viewId = 93301;
            Scenario scenario = new Scenario(_service.Client, 93300);
            scenario.Configure();
            List<StatRequest> requests = AnsweredInView(scenario, viewId);
            _service.Client.RequestStats(requests);

            AddAlarmRequest alarm = AnsweredAlarm(viewId);
            int alarmId = _service.Client.AddAlarm(alarm);
            try
            {
                Assert.True(alarmId > 0);
                Assert.Contains(_service.Client.GetAlarms(), a => a.alarmId == alarmId && a.StatID == StatIds.Answered);

                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
                // One answered call brings Answered to 1, the caution level; the predicate checks
                // for null first because the alarm may not be on the results yet.
                List<StatResult> results = scenario.WaitForStats(requests, r => AlarmOn(r, alarmId) != null && AlarmOn(r, alarmId).currentStatus == AlarmStatus.Caution);
                Assert.Equal(AlarmStatus.Caution, AlarmOn(results, alarmId).currentStatus);

                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[1]);
                // A second answer, by the other agent, brings the value to 2, the critical level;
                // the alarm is already on the results here, so there is no null check.
                results = scenario.WaitForStats(requests, r => AlarmOn(r, alarmId).currentStatus == AlarmStatus.Critical);
                Assert.Equal(AlarmStatus.Critical, AlarmOn(results, alarmId).currentStatus);
                Assert.Equal(2, AlarmOn(results, alarmId).currentValue);
            }
            finally
            {
                DeleteAlarmRequest delete = new DeleteAlarmRequest();
                delete.StatID = alarm.StatID;
                delete.StatGroupID = alarm.StatGroupID;
                delete.ViewID = viewId;
                _service.Client.DeleteAlarm(delete);
                TestDatabase.Scalar("DELETE FROM tblAlarm WHERE AlarmID = @p0", alarmId);
            }
            Assert.DoesNotContain(_service.Client.GetAlarms(), a => a.alarmId == alarmId);
        }

        [Fact]
        public void AnAlarmDeletedByItsIdLeavesTheList()
        {
            // A hunt group state alarm, as the alarm keep-alive (084) recreates them; no statistic carries it.
            AddAlarmRequest alarm = new AddAlarmRequest();
            // A time-in-state alarm keyed on a hunt group id and state rather than on a requested
            // statistic; it is removed by id alone through DeleteAlarmEx, which takes a list of
            // deletions.
            alarm.StatID = 12;
            alarm.StatGroupID = StatGroup.Huntgroup;
            alarm.ViewID = 93311;
            alarm.alarmBehaviour = AlarmBehaviour.EnumHGCaution;
            alarm.TimeInState = new TimeInStateAlarm();
            alarm.TimeInState.huntGroupID = 93312;
            alarm.TimeInState.huntGroupState = HGStateDatabaseEnum.Busy;
            alarm.cautionLevel = 30;
            alarm.criticalLevel = 30;
            int alarmId = _service.Client.AddAlarm(alarm);
            try
            {
                Assert.Contains(_service.Client.GetAlarms(), a => a.alarmId == alarmId);

                RemoveAlarmRequestEx delete = new RemoveAlarmRequestEx();
                AlarmDeletionEx item = new AlarmDeletionEx();
                item.AlarmID = alarmId;
                delete.AlarmDeletionRequestList.Add(item);
                _service.Client.DeleteAlarmEx(delete);

                Assert.DoesNotContain(_service.Client.GetAlarms(), a => a.alarmId == alarmId);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblAlarm WHERE AlarmID = @p0", alarmId);
            }
        }

        [Fact]
        public void AnAlarmStoredBeforeARestartIsListedAndRaisedAfterIt()
        {
            const int viewId = 93321;
            int alarmId;
            // The first process stores the alarm and is disposed before the second starts on the
            // same port, so the alarm listed afterwards can only come from the database.
            using (ServiceProcess first = new ServiceProcess(9307))
            {
                alarmId = first.Client.AddAlarm(AnsweredAlarm(viewId));
            }
            try
            {
                using (ServiceProcess second = new ServiceProcess(9307))
                {
                    Assert.Contains(second.Client.GetAlarms(), a => a.alarmId == alarmId && a.StatID == StatIds.Answered && a.ViewID == viewId);

                    // A supervisor screen asks for the statistic after the restart; the stored alarm rides on it.
                    Scenario scenario = new Scenario(second.Client, 93320);
                    scenario.Configure();
                    List<StatRequest> requests = AnsweredInView(scenario, viewId);
                    second.Client.RequestStats(requests);
                    scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
                    // The alarm is never re-added, yet after one answered call it appears at
                    // caution on the statistic requested after the restart.
                    List<StatResult> results = scenario.WaitForStats(requests, r => AlarmOn(r, alarmId) != null && AlarmOn(r, alarmId).currentStatus == AlarmStatus.Caution);
                    Assert.NotNull(AlarmOn(results, alarmId));
                    Assert.Equal(AlarmStatus.Caution, AlarmOn(results, alarmId).currentStatus);
                }
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblAlarm WHERE AlarmID = @p0", alarmId);
            }
        }
    }
}
