using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    // The saved and scheduled report lists of the two report pages, taken from the user's report list
    // (WebController.ListReports): a custom report's entries carry its CustomReportName, a standard report's don't.

    public partial class CustomReports
    {
        public static ReportList.SavedReportsDataTable GetSavedReportsList(bool retrieveCache)
        {
            ReportList reports = WebController.ListReports(retrieveCache);
            if (null == reports)
                return null;
            ReportList.SavedReportsDataTable result = new ReportList.SavedReportsDataTable();
            foreach (ReportList.SavedReportsRow row in reports.SavedReports)
            {
                if (IsCustom(row, "CustomReportName"))
                    result.ImportRow(row);
            }
            return result;
        }

        public static ReportList.ScheduledReportsDataTable GetScheduledReportsList(bool retrieveCache)
        {
            return ReportLists.Scheduled(retrieveCache, true);
        }

        internal static bool IsCustom(System.Data.DataRow row, string column)
        {
            return !row.IsNull(column) && ((string)row[column]).Length > 0;
        }
    }

    public partial class HistoricalReports
    {
        public static ReportList.ScheduledReportsDataTable GetScheduledReportsList(bool retrieveCache)
        {
            return ReportLists.Scheduled(retrieveCache, false);
        }
    }

    internal static class ReportLists
    {
        internal static ReportList.ScheduledReportsDataTable Scheduled(bool retrieveCache, bool custom)
        {
            // a session without its historical agent reads the list from the service, which makes the agent
            ReportList reports = WebController.ListReports(retrieveCache && null != BusinessLogic.SessionState.HistoricalServiceAgent);
            if (null == reports)
                return null;
            ReportList.ScheduledReportsDataTable result = new ReportList.ScheduledReportsDataTable();
            foreach (ReportList.ScheduledReportsRow row in reports.ScheduledReports)
            {
                if (CustomReports.IsCustom(row, "CustomReportName") == custom)
                    result.ImportRow(row);
            }
            return result;
        }
    }
}
