using System;
using Galdevia.SBCC.WebClient.BusinessLogic;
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
            RealtimeViewPopulation.GoalKey goal = new RealtimeViewPopulation.GoalKey { RegistrationId = Guid.NewGuid().ToString(), ViewId = 1, AlarmValue = 2.5, StatisticId = 2, TargetId = 3 };

            Assert.Equal(2.5, RealtimeViewPopulation.ParseGoalKey(RealtimeViewPopulation.CreateGoalKey(goal)).AlarmValue);
        }
    }
}
