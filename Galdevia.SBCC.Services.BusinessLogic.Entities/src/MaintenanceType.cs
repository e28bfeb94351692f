namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Maintenance Type functions.
    /// </summary>
    public enum MaintenanceType
    {
        /// <summary>
        /// Sets the BackupUpHistoryReport.
        /// </summary>
        HistoricalReport = 1,
        /// <summary>
        /// Sets the Reset Realtime statistics.
        /// </summary>
        ResetRealtimeStatistics = 2,
        /// <summary>
        /// Sets the Reset Websevices.
        /// </summary>
        ResetWebServices = 3,
        /// <summary>
        /// Sets the ReindexDatabase.
        /// </summary>
        ReindexDatabase = 4,
        /// <summary>
        /// Sets the backup database.
        /// </summary>
        BackupDatabase = 5,
        /// <summary>
        /// Update stats database
        /// </summary>
        UpdateStatisticsDatabase = 6,
        /// <summary>
        /// Unlike the other members, this one has no summary. Values are numbered explicitly, so
        /// CustomReports takes the next value, 8. Inserting a member above it would shift that
        /// value.
        /// </summary>
        WallboardMessage = 7,
        /// <summary>
        /// Custom Reports.
        /// </summary>
        CustomReports,
        /// <summary>
        /// A report generated in the web client's report viewer (its last-run record).
        /// </summary>
        Generate
    };
}
