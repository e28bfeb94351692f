namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Standard Reports functions.
    /// </summary>
    public enum StandardReports
    {
        /// <summary>
        /// Sets the Custom Report.
        /// </summary>
        CustomReport = 0,
        /// <summary>
        /// Sets the Call Details Report.
        /// </summary>
        CallDetailsReport = 1,
        /// <summary>
        /// Sets the CallSummaryReport.
        /// </summary>
        CallSummaryReport = 2,
        /// <summary>
        /// Sets the CustomerServiceSummary.
        /// </summary>
        CustomerServiceSummary = 3,
        /// <summary>
        /// Sets the TraceReport.
        /// </summary>
        TraceReport = 4,
        /// <summary>
        /// Sets the AlarmReport.
        /// </summary>
        AlarmReport = 5,
        /// <summary>
        /// Sets the Graph Report.
        /// </summary>
        GraphReport = 6,
        /// <summary>
        /// Sets the Voicemail Report.
        /// </summary>
        VoicemailReport = 7,
        /// <summary>
        /// Sets the AgentTimecardReport.
        /// </summary>
        AgentTimecardReport = 8,
        // Names the report data processor (022) uses for the same reports.
        CallDetailReport = CallDetailsReport,
        CustomerServiceSummaryReport = CustomerServiceSummary,
        TimeCardreport = AgentTimecardReport
    };
}
