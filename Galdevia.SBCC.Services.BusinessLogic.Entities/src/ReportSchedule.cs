namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Report Schedule functions.
    /// </summary>
    public enum ReportSchedule
    {
        /// <summary>
        /// Manual.
        /// </summary>
        Manual = 0,
        /// <summary>
        /// Automatic.
        /// </summary>
        Automatic
    };
}
