namespace CCRCustomReportingService
{
    /// <summary>
    /// The statistic group of an alarm's queue or agent activity (DerivedStatistics.GetStatisticGroup: 1 agent, 2 queue).
    /// </summary>
    public enum QueueOrAgentActivityGroupType
    {
        Agent = 1,
        Queue = 2
    }
}
