namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// The standard reports whose saved parameter sets keep thresholds and graph options, by their
    /// report id (the ids of StandardReports).
    /// </summary>
    public enum Reports
    {
        CallDetailReport = StandardReports.CallDetailsReport,
        Summary = StandardReports.CallSummaryReport,
        QueueDetailReport = StandardReports.CustomerServiceSummary,
        GraphReport = StandardReports.GraphReport
    }
}
