namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Report Periods functions.
    /// </summary>
    public enum ReportPeriods
    {
        /// <summary>
        /// Daily.
        /// </summary>
        Daily = 0,
        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly,
        /// <summary>
        /// Monthly.
        /// </summary>
        Monthly
    };
}
