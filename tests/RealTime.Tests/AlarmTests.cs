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

        private static AlarmStatusResult AlarmOn(List<StatResult> results, int alarmId)
        {
            return results.Where(r => r.aList != null).SelectMany(r => r.aList).FirstOrDefault(a => a.alarmID == alarmId);
        }

        [Fact]
        public void AnAlarmOnAStatisticIsRaisedWhenItsThresholdIsCrossed()
        {
            // The view id keeps this test's alarm apart from other rows of the shared database.
            const int viewId = 93301;
            Scenario scenario = new Scenario(_service.Client, 93300);
            scenario.Configure();
            StatRequest answered = Scenario.HuntGroupStat(StatIds.Answered, scenario.HuntGroupId);
            answered.ViewId = viewId;
            List<StatRequest> requests = new List<StatRequest> { answered };
            _service.Client.RequestStats(requests);

            AddAlarmRequest alarm = new AddAlarmRequest();
            alarm.StatID = StatIds.Answered;
            alarm.StatGroupID = StatGroup.Huntgroup;
            alarm.ViewID = viewId;
            alarm.alarmBehaviour = AlarmBehaviour.AboveValuesBased;
            alarm.cautionLevel = 1;
            alarm.criticalLevel = 2;
            int alarmId = _service.Client.AddAlarm(alarm);
            try
            {
                Assert.True(alarmId > 0);
                Assert.Contains(_service.Client.GetAlarms(), a => a.alarmId == alarmId && a.StatID == StatIds.Answered);

                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[0]);
                List<StatResult> results = scenario.WaitForStats(requests, r => AlarmOn(r, alarmId) != null && AlarmOn(r, alarmId).currentStatus == AlarmStatus.Caution);
                Assert.Equal(AlarmStatus.Caution, AlarmOn(results, alarmId).currentStatus);

                scenario.Answer(scenario.QueueCall(), scenario.AgentIds[1]);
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
            }
            Assert.DoesNotContain(_service.Client.GetAlarms(), a => a.alarmId == alarmId);
        }
    }
}
