using Galdevia.SBCC.Foundation.ServiceAgents.managementService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// The groups of a statistic (StatLookup.StatGroup and AlarmGroup are sets of these bits) the wallboard tests.
    /// </summary>
    public static class StatGroupings
    {
        public const StatGroup QueueStat = StatGroup.HuntGroup;
        public const StatGroup SystemStat = StatGroup.System;
    }

    /// <summary>
    /// The statistic groups that sort the statistics into the queues' and the agents' (091 App).
    /// </summary>
    public static class STATISTIC_GROUP
    {
        public const StatGroup STAT_CSRHUNTGROUP = StatGroup.HuntGroup;
        public const StatGroup STAT_CSR = StatGroup.CSR;
    }
}
