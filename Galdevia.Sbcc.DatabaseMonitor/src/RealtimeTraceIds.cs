namespace Galdevia.Sbcc.DatabaseMonitor
{
    /// <summary>
    /// Event ids of the database monitor's trace entries.
    /// </summary>
    public enum RealtimeTraceIds
    {
        DatabaseMonitorTimeoutCannotReadConfigParameter = 9001,
        DatabaseMonitorFailedToCreateDataAccess,
        DatabaseMonitorFailedToArchiveDatabase,
        DatabaseMonitorFailedToReindexDatabase,
        DatabaseMonitorCannotGetMaximumDatabaseSize
    }
}
