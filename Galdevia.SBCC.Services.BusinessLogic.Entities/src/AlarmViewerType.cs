namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Alarm Viewer Type functions.
    /// </summary>
    public enum AlarmViewerType
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,
        /// <summary>
        /// List Alarms - Current View.
        /// </summary>
        ListCurrentView = 1,
        /// <summary>
        /// Alarm Ticket - Current View.
        /// </summary>
        TicketCurrentView = 2,
        /// <summary>
        /// List Alarms - All Views.
        /// </summary>
        ListAllViews = 3,
        /// <summary>
        /// Ticket Alarms - All Views.
        /// </summary>
        TickerAllViews = 4
    };

}
