using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// The pages whose calls the site makes without the user's own log-on: the management service's anonymous agent
    /// (switches, monitoring alarms, forced log-off), the historical reporting service's shared agent (the service's own
    /// account, which the installation creates) and Printer Discovery's service account.
    /// </summary>
    [Collection("site")]
    public class CallsWithoutAUserTests
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int setxattr(string path, string name, byte[] value, IntPtr size, int flags);

        internal static Browser LogOnAdministrator(out int userId)
        {
            string username = TestDatabase.CreateUser("wst-", "pw", TestDatabase.SuperAdminRole, out userId);
            Browser browser = new Browser();
            browser.LogOn(username, "pw");
            Assert.True(browser.Authenticated);
            return browser;
        }

        /// <summary>A custom report of the user: a file in the site's custom reports folder, its title, statistic groups
        /// and data sets in its NTFS streams (extended attributes here, see stubs/Kernel32Streams).</summary>
        private static string CustomReport(int userId, string title)
        {
            string folder = Path.Combine(Path.GetTempPath(), "website-tests-site-" + Site.SitePort, "supervisor", "historicalreports", "custom", userId.ToString());
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, title + ".rdl");
            File.WriteAllText(file, "<Report />");
            foreach (string[] stream in new[] { new[] { "IPOCCR_ReportTitle", title }, new[] { "IPOCCR_StatisticGroups", "0" }, new[] { "IPOCCR_DataSetsUsed", "Agents" } })
            {
                byte[] value = System.Text.Encoding.UTF8.GetBytes(stream[1]);
                Assert.Equal(0, setxattr(file, "user." + stream[0], value, (IntPtr)value.Length, 0));
            }
            return file;
        }

        private static void AssertOpens(Browser browser, string page)
        {
            browser.Get(page);
            Assert.True(browser.Url.EndsWith(page), page + " ended on " + browser.Url);
        }

        private static string Text(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]+>", string.Empty)).Trim();
        }

        /// <summary>The cells of a grid's row that holds the text.</summary>
        private static string[] Cells(string html, string grid, string text)
        {
            string table = Regex.Match(html, "<table[^>]*" + grid + ".*?</table>", RegexOptions.Singleline).Value;
            string row = Regex.Matches(table, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Single(r => r.Value.Contains(">" + text + "<")).Value;
            return Regex.Matches(row, "<td.*?</td>", RegexOptions.Singleline).Cast<Match>().Select(c => Text(c.Value)).ToArray();
        }

        /// <summary>The user's Alarm Report (5) saved with a schedule, as the web client saves it; returns its parameter set.</summary>
        private static object SaveScheduledReport(string report, int userId)
        {
            return TestDatabase.Scalar("SELECT spSaveReportParameters(5, @p0, NULL, NULL, NULL, NULL, NULL, '00:00', '23:59', 0, 0, 0, @p1, 1, "
                + "false, true, true, '', 'en-US', 0, 1, NULL, 0, NULL, 7, true, NULL, 20, 10, 0, 0, NULL)", report, userId);
        }

        /// <summary>A report of the administrator saved with a schedule (Unscheduled until set) selected on the page,
        /// Daily chosen and Update pressed with the start time; returns the stored frequency and start time (the report is
        /// deleted again).</summary>
        private static string ScheduleDaily(Browser admin, int userId, string startTime)
        {
            string report = "wst-daily-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            SaveScheduledReport(report, userId);
            try
            {
                AssertOpens(admin, "/Supervisor/ReportScheduler/Schedule.aspx");
                string row = Regex.Matches(admin.Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Single(r => r.Value.Contains(">" + report + "<")).Value;
                admin.Post("__EVENTTARGET", "ctl00$mainContent$GridViewScheduledTasks", "__EVENTARGUMENT", Regex.Match(row, "Select\\$\\d+").Value);
                string daily = PageText.Resource("DAILY");
                admin.Post("__EVENTTARGET", "ctl00$mainContent$DDLSchedule", "__EVENTARGUMENT", string.Empty, "ctl00$mainContent$DDLSchedule", daily);
                admin.Post("__EVENTTARGET", string.Empty, "ctl00$mainContent$DDLSchedule", daily, "ctl00$mainContent$TextBoxDailyStartTime", startTime,
                    "ctl00$mainContent$btnUpdateScheduleProperty", string.Empty);
                return (string)TestDatabase.Scalar("SELECT s.Frequency || ' ' || coalesce(s.StartTime, '') FROM tblScheduledReport s JOIN tblReportParameter r "
                    + "ON r.ReportParameterId = s.ReportParameterId WHERE r.SavedReportName = @p0", report);
            }
            finally
            {
                TestDatabase.Scalar("SELECT spDeleteSavedReport(ReportParameterId, @p1) FROM tblReportParameter WHERE SavedReportName = @p0", report, userId);
            }
        }

        [Fact]
        public void SystemSummaryListsTheSwitchesWithTheirState()
        {
            string name = "wst-switch-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int switchId = (int)TestDatabase.Scalar("INSERT INTO tblSwitch (IP, Name, SSIUserName) VALUES ('10.17.0.1', @p0, 'sbcc') RETURNING SwitchID", name);
            try
            {
                int userId;
                Browser admin = LogOnAdministrator(out userId);
                AssertOpens(admin, "/Supervisor/System/SystemSummary.aspx");

                string row = Regex.Matches(admin.Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().Single(r => r.Value.Contains(">" + name + "<")).Value;
                string[] cells = Regex.Matches(row, "<td.*?</td>", RegexOptions.Singleline).Cast<Match>().Select(c => Text(c.Value)).ToArray();
                Assert.Equal("10.17.0.1", cells[1]);
                // no DataAnalyser monitors the switch here
                string disconnected = XDocument.Load(Path.Combine(Site.Root, "Galdevia.SBCC.WebClient.FrontEnd/web/App_GlobalResources/Resources.resx")).Root
                    .Elements("data").Single(d => (string)d.Attribute("name") == "STATE_DISCONNECTED").Element("value").Value;
                Assert.Equal(disconnected, cells[7]);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblSwitch WHERE SwitchID = @p0", switchId);
            }
        }

        [Fact]
        public void ReportSchedulerPageListsTheSavedScheduleAndItsRun()
        {
            int userId;
            Browser admin = LogOnAdministrator(out userId);
            string report = "wst-schedule-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string task = Path.Combine(Path.GetTempPath(), "website-tests-015");
            // the administrator's Alarm Report (5) saved and scheduled daily at 09:00, as the web client saves it
            object parameterId = SaveScheduledReport(report, userId);
            try
            {
                object scheduleId = TestDatabase.Scalar("SELECT ScheduledReportID FROM tblScheduledReport WHERE ReportParameterId = @p0", parameterId);
                TestDatabase.Scalar("SELECT spUpdateScheduleProperties(@p0, @p1, 1, 0, 1, '09:00', NULL, NULL, 7, 0, 0, 0, 0, 0, 0, true)", scheduleId, userId);

                // the schedule run by the report scheduler task (015), its configuration pointed at the test's historical site
                // (Mono's file event log with the task's source, as scripts/eventlog.sh prepares it)
                string bin = Path.Combine(Site.Root, "Galdevia.SBCC.ReportSchedulerTask", "bin"), exe = "Galdevia.SBCC.ReportSchedulerTask.exe";
                Directory.CreateDirectory(Path.Combine(task, "eventlog", "Application", "Galdevia IPOCCR Report Scheduler Task"));
                File.Copy(Path.Combine(bin, exe), Path.Combine(task, exe));
                File.WriteAllText(Path.Combine(task, exe + ".config"), File.ReadAllText(Path.Combine(bin, exe + ".config"))
                    .Replace("http://127.0.0.1:8111/", "http://127.0.0.1:" + Site.HistoricalPort + "/"));
                ProcessStartInfo start = new ProcessStartInfo("mono", exe + " SBCCReportSchedulerTask " + scheduleId) { WorkingDirectory = task, UseShellExecute = false };
                start.EnvironmentVariables["MONO_PATH"] = bin;
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(task, "eventlog");
                using (Process process = Process.Start(start)) Assert.True(process.WaitForExit(300000), "the task did not end");

                // the scheduler as the session's first report page, after another session has read the site's report list
                PageTests.LogOnAdministrator().Get("/Supervisor/HistoricalReports/HistoricalReports.aspx");
                AssertOpens(admin, "/Supervisor/ReportScheduler/Schedule.aspx");

                // each list shows each column once: the schedule, and the task's run by the report's name
                string[] schedule = Cells(admin.Html, "GridViewScheduledTasks", report);
                Assert.Equal(7, schedule.Length);
                Assert.Equal(report, schedule[2]);
                string[] run = Cells(admin.Html, "GridViewLastRunReports", report);
                Assert.Equal(6, run.Length);
                Assert.Equal(report, run[0]);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblLatestReport WHERE UserID = @p0", userId);
                TestDatabase.Scalar("SELECT spDeleteSavedReport(@p0, @p1)", parameterId, userId);
                if (Directory.Exists(task)) Directory.Delete(task, true);
            }
        }

        [Fact]
        public void AReportScheduledDailyIsStoredAndItsTaskGoesToPrinterDiscovery()
        {
            int userId;
            Browser admin = LogOnAdministrator(out userId);
            DateTime start = DateTime.Now.AddSeconds(-1);

            Assert.Equal("1 10:30", ScheduleDaily(admin, userId, "10:30"));
            // the task's executable is found under the site; Printer Discovery then refuses the task at 063's platform
            // check: the error page, and the site's event log holds the refusal (or the stray abort Mono now and then raises in a service call)
            Assert.Contains("/ErrorReporting/DisplayError.aspx", admin.Url);
            string log = Path.Combine(Path.GetTempPath(), "sbcc-site-" + Site.SitePort, "eventlog", "Application"); // scripts/site.sh's
            Assert.Contains(Directory.GetFiles(log, "*.log").Where(f => File.GetLastWriteTime(f) >= start).Select(File.ReadAllText),
                entry => entry.Contains("PrinterDiscoveryService.DeleteSchedulerTask failed")
                    && (entry.Contains("Invalid Win32 platform encountered") || entry.Contains("Thread was being aborted")));
        }

        [Theory]
        [InlineData("99:99", "VALIDATION_MESSAGE_36")]
        [InlineData("", "VALIDATION_MESSAGE_34")]
        public void AnImpossibleOrEmptyStartTimeIsRefusedWithItsMessage(string startTime, string message)
        {
            int userId;
            Browser admin = LogOnAdministrator(out userId);

            Assert.Equal("4 ", ScheduleDaily(admin, userId, startTime));
            Assert.Equal(PageText.Resource(message), PageText.Shown(admin.Html, "MaskedEditValidatorDailyStartTime"));
        }

        [Fact]
        public void CustomReportsPageListsTheCustomReportsAndThePrinters()
        {
            int userId;
            Browser admin = LogOnAdministrator(out userId);
            string title = "wst-custom-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = CustomReport(userId, title);
            try
            {
                AssertOpens(admin, "/Supervisor/HistoricalReports/CustomReports.aspx");

                Assert.Contains(">" + title + "<", admin.Html);
                // the printers Printer Discovery finds on this host, after the page's own first entry (no printer)
                string list = Regex.Match(admin.Html, "<select[^>]*DDLPrinter\".*?</select>", RegexOptions.Singleline).Value;
                string[] printers = Regex.Matches(list, "<option[^>]*>(.*?)</option>").Cast<Match>().Skip(1).Select(o => WebUtility.HtmlDecode(o.Groups[1].Value)).ToArray();
                Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>().OrderBy(p => p), printers.OrderBy(p => p));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void DebugPageShowsTheReportConnectionCountsAndTheStatusThreadsAlarms()
        {
            int userId;
            Browser admin = LogOnAdministrator(out userId);

            // the site's status thread reads the monitoring alarms once at its start (then keeps them in the global cache)
            for (int i = 0; i < 30 && !admin.Html.Contains("DatabaseMonitorAlarms"); i++)
            {
                if (i > 0) System.Threading.Thread.Sleep(1000);
                AssertOpens(admin, "/Authenticated/Diagnostics/Debug.aspx");
            }

            Assert.Matches("Active Service Reports</b> = \\d+<br/>", admin.Html);
            Assert.Matches("Queued Service Reports</b> = \\d+<br/>", admin.Html);
            Assert.Contains("DatabaseMonitorAlarms", admin.Html);
        }

        [Fact]
        public void LogoffPreviousLogsTheEarlierLicensedSessionOff()
        {
            int userId;
            Browser browser = LogOnAdministrator(out userId);
            Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM tblSignOn WHERE UserId = @p0", userId));

            // the browser is closed with the session left open and opened again: the earlier session's cookie is kept
            browser.Restart();
            AssertOpens(browser, "/Anonymous/LogoffPrevious.aspx");

            Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM tblSignOn WHERE UserId = @p0", userId));
        }
    }
}
