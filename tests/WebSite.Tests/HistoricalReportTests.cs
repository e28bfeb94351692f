using System;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// A standard report generated from the Historical Reports page opens in the report viewer with the calls of the period;
    /// a mistyped date stops at the master's range validators; the pending page holds what its scripts call.
    /// </summary>
    [Collection("site")]
    public class HistoricalReportTests
    {
        [Fact]
        public void SecondSessionGeneratesAReportWithItsCalls()
        {
            string cli = "027" + new Random().Next(1000000, 9999999);
            int huntGroupId = (int)TestDatabase.Scalar("INSERT INTO tblHuntGroup (SwitchID, Name) VALUES (1, @p0) RETURNING HGID", "wst-queue-" + cli);
            // two minutes ago, but not before midnight: the report below is of today, from 00:00 to 23:59
            DateTime callTime = DateTime.Now.AddMinutes(-2);
            if (callTime < DateTime.Today) callTime = DateTime.Today;
            long callId = (long)TestDatabase.Scalar("INSERT INTO tblCallList (SwitchID, CategoryID, CLI, CreateDate) VALUES (1, 2, @p0, @p1) RETURNING CallListID", cli, callTime);
            TestDatabase.Scalar("INSERT INTO tblCallEnd (CallListID, SwitchID, HGID, IsAnswered, QueueStartTime, StateCreateDate, DestroyDate) "
                + "VALUES (@p0, 1, @p1, true, @p2, @p2, @p3)", callId, huntGroupId, callTime, callTime.AddSeconds(60));
            int userId = 0;
            try
            {
                // a first session has read the report list (the site keeps it for all sessions)
                PageTests.LogOnAdministrator().Get("/Supervisor/HistoricalReports/HistoricalReports.aspx");
                Browser second = CallsWithoutAUserTests.LogOnAdministrator(out userId);
                second.Get("/Supervisor/HistoricalReports/HistoricalReports.aspx");

                // the Call Details Report (1) over today, then the pending page's link to the viewer
                string today = callTime.ToString("dd/MM/yyyy");
                second.Post("ctl00$mainContent$DropDownReports", "1", "ctl00$TextBoxReportRangeFromDate", today,
                    "ctl00$TextBoxReportRangeToDate", today, "ctl00$ButtonGenerateOK", string.Empty);
                Assert.Contains("/Supervisor/HistoricalReports/ReportPending.aspx?ReportGUID=", second.Url);
                second.Post("__EVENTTARGET", "LinkViewer", "__EVENTARGUMENT", string.Empty);

                Assert.Contains("/Supervisor/HistoricalReports/ReportViewer.aspx?ReportGUID=", second.Url);
                Assert.Contains(cli, second.Html);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblLatestReport WHERE UserID = @p0", userId);
                TestDatabase.Scalar("DELETE FROM tblCallEnd WHERE CallListID = @p0", callId);
                TestDatabase.Scalar("DELETE FROM tblCallList WHERE CallListID = @p0", callId);
                TestDatabase.Scalar("DELETE FROM tblHuntGroup WHERE HGID = @p0", huntGroupId);
            }
        }

        [Fact]
        public void PendingPageHasTheFunctionsItsScriptsCallAndCancelViewerAnswers()
        {
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get("/Supervisor/HistoricalReports/HistoricalReports.aspx");
            string today = DateTime.Today.ToString("dd/MM/yyyy");
            admin.Post("ctl00$mainContent$DropDownReports", "1", "ctl00$TextBoxReportRangeFromDate", today,
                "ctl00$TextBoxReportRangeToDate", today, "ctl00$ButtonGenerateOK", string.Empty);
            string page = "/Supervisor/HistoricalReports/ReportPending.aspx", guid = admin.Url.Substring(admin.Url.IndexOf("ReportGUID=") + 11);
            Assert.Contains(page + "?ReportGUID=", admin.Url);

            // the start-up script calls setContent, Cancel calls cancelViewer, which calls the page method's proxy
            Assert.Contains("function setContent(", admin.Html);
            Assert.Contains("function cancelViewer(", admin.Html);
            Assert.Contains("CancelViewer:function(guid,random,", admin.Html);
            Assert.Equal("{\"d\":null}", admin.CallPageMethod(page + "/CancelViewer", "{\"guid\":\"" + guid + "\",\"random\":1}"));
        }

        [Fact]
        public void EmptyOrImpossibleDateIsRefusedByTheRangeValidators()
        {
            Browser admin = PageTests.LogOnAdministrator();
            string page = "/Supervisor/HistoricalReports/HistoricalReports.aspx", today = DateTime.Today.ToString("dd/MM/yyyy");
            foreach (string[] mistake in new[] { new[] { "", "reqFromDate", "REPORT_RANGE_DATE_REQUIRED" },
                new[] { "31/02/2026", "CompareValidatorReportRangeFromDate", "REPORT_RANGE_DATE_INVALID" } })
            {
                admin.Get(page);
                admin.Post("ctl00$mainContent$DropDownReports", "1", "ctl00$TextBoxReportRangeFromDate", mistake[0],
                    "ctl00$TextBoxReportRangeToDate", today, "ctl00$ButtonGenerateOK", string.Empty);

                Assert.EndsWith(page, admin.Url);
                Assert.Equal(PageText.Resource(mistake[2]), PageText.Shown(admin.Html, mistake[1]));
            }
        }
    }
}
