namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Report Filters functions.
    /// </summary>
    public enum ReportFilters
    {
        /// <summary>
        /// All.
        /// </summary>
        All = 0, // No Filter.
        /// <summary>
        /// Answered Calls.
        /// </summary>
        Answered,
        /// <summary>
        /// Refused Calls.
        /// </summary>
        Refused, // 2.
        /// <summary>
        /// Overflowed Lost Calls.
        /// </summary>
        OverflowedLost, // 3.
        /// <summary>
        /// Overflwed Answered Calls.
        /// </summary>
        OverflowedAnswered, // 4.
        /// <summary>
        /// Transferred Calls.
        /// </summary>
        Transferred, // 5.
        /// <summary>
        /// Lost Calls.
        /// </summary>
        LostCalls, // 6.
        /// <summary>
        /// Routed to VoiceMail.
        /// </summary>
        RoutedToVoiceMail, // 7.
        /// <summary>
        /// Shifts.
        /// </summary>
        Shifts, // 8.
        /// <summary>
        /// Lunch.
        /// </summary>
        Lunch, // 9.
        /// <summary>
        /// Breaks.
        /// </summary>
        Breaks, // 10.
        /// <summary>
        /// TalkTime.
        /// </summary>
        TalkTime, // 11.
        /// <summary>
        /// Performance.
        /// </summary>
        Performance, // 12.
        /// <summary>
        /// Calls.
        /// </summary>
        Calls, // 13.
        /// <summary>
        /// New Calls.
        /// </summary>
        NewCall, // 14.
        /// <summary>
        /// Holding.
        /// </summary>
        Holding, // 15.
        /// <summary>
        /// Enquiry Answered.
        /// </summary>
        EnquiryAnswered, // 16.
        /// <summary>
        /// Not Answered.
        /// </summary>
        NotAnswered, // 17.
        /// <summary>
        /// Connected.
        /// </summary>
        Connected // 18.
    };
}
