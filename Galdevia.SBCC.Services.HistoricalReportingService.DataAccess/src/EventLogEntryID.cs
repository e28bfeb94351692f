namespace Galdevia.SBCC.Services.HistoricalReportingService.DataAccess
{
    /// <summary>
    /// Event log ids of the historical reporting data access (progress ids, 1xxx).
    /// </summary>
    public enum EventLogEntryID
    {
        SuccessAppStarted = 1001,
        SuccessSPStarted = 1010,
        SuccessSPComplete = 1011
    }
}
