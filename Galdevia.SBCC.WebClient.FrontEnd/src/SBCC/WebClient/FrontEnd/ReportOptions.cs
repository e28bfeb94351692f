namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The priority the report pages pass when they fetch a rendered report as bytes
    /// (HistoricalReportManager.GetReportFileContent/GetReport; lower numbers come first at the
    /// service's report connections): 1, as the report scheduler task (015) fetches its bytes.
    /// </summary>
    public static class ReportDeliveryMethod
    {
        public const int Byte = 1;
    }

    /// <summary>
    /// Base report types whose saved parameters keep the answer/lost thresholds (and, for
    /// Comprehensive and AgentTeam, the talk-time limits). No report of these names stands in
    /// tblReport or 018's StandardReports (ids 0-8), so they carry ids no report has; the custom
    /// reports page saves with base report id 0 (custom report).
    /// </summary>
    public enum ReportIDs
    {
        Comprehensive = -1,
        Queue = -2,
        Agent = -3,
        AgentTeam = -4
    }
}
