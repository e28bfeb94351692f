/*
 * Checks the real-time view's helpers directly, with no service behind them. A goal key must
 * survive a round trip through CreateGoalKey and ParseGoalKey, a warning alarm must render with
 * its warning style, and the LastMonth period must come out as a fixed length. Each test builds
 * its inputs in memory and checks a single output.
 */
using System;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using RealtimeStats = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// The real-time view's texts and keys (035) as the pages build them, without a service.
    /// </summary>
    public class RealtimeViewTests
    {
        [Fact]
        public void GoalKeyKeepsAFractionalAlarmValue()
        {
            // The alarm value 2.5 is fractional, so a round trip that truncated it to 2 would fail
            // the assertion.
            RealtimeViewPopulation.GoalKey goal = new RealtimeViewPopulation.GoalKey { RegistrationId = Guid.NewGuid().ToString(), ViewId = 1, AlarmValue = 2.5, StatisticId = 2, TargetId = 3 };

            Assert.Equal(2.5, RealtimeViewPopulation.ParseGoalKey(RealtimeViewPopulation.CreateGoalKey(goal)).AlarmValue);
        }

        [Fact]
        public void WarningAlarmLineIsLabelled()
        {
            // a queue statistic in warning, as the service reports it (the alarms ticker's line)
            RealtimeAlarmsManager.RealtimeAlarm alarm = new RealtimeAlarmsManager.RealtimeAlarm
            {
                StatusResult = new RealtimeStats.AlarmStatusResult { currentStatus = RealtimeStats.AlarmStatus.Warning, timeEnteredStatus = DateTime.Now },
                StatisticResult = new RealtimeStats.StatResult { StatGroupId = RealtimeStats.StatGroup.Queue, TargetId = 7, StatID = 2, StatValue = 4 }
            };
            // The hunt group 7 and statistic 2 lookups match the alarm's TargetId and StatID, so
            // the line can name both.
            string line = new RealtimeViewAlarm(alarm, new HuntGroupCollection(new[] { new HuntGroup { HuntGroupId = 7, Name = "Sales" } }),
                new StatisticsCollection(new[] { new StatLookup { StatId = 2, StatName = "Calls Answered" } }), new HuntGroupStateCollection(),
                false, null, "F2", 2, null).ToString();

            // Only the warning span is checked here, not the names or the value in the line.
            Assert.Contains("<span class='statistic_warningalarm'>", line);
        }

        [Fact]
        public void LastMonthTotalPeriodIsTwentyEightDays()
        {
            // 28 days in milliseconds is 2,419,200,000, which is above int's maximum, so the
            // product starts from the long 28L.
            Assert.Equal(28L * 24 * 3600 * 1000, DashboardTimeUtility.CalculateTotalPeriod(DashboardTimePeriods.LastMonth));
        }
    }
}
