namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Scheduled Report Type functions.
    /// </summary>
    public enum ScheduledReportType
    {
        /// <summary>
        /// Sets the Manual.
        /// </summary>
        Manual = 0,
        /// <summary>
        /// Sets the Automatic.
        /// </summary>
        Automatic = 1
    };
}
