namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Schedule Frequency functions.
    /// </summary>
    public enum ScheduleFrequency
    {
        /// <summary>
        /// Daily.
        /// </summary>
        Daily = 1,
        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly,
        /// <summary>
        /// Monthly.
        /// </summary>
        Monthly,
        /// <summary>
        /// Un-Scheduled.
        /// </summary>
        Unscheduled
    };
}
