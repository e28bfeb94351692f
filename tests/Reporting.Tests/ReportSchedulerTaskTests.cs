using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>
    /// Starts a copy of the Historical Reporting site (062, scripts/site.sh) on this area's port, with the templates the
    /// site ships in its StandardReports but the Trace Report's, and stops and removes it afterwards.
    /// </summary>
    public sealed class HistoricalReportingSite : IDisposable
    {
        public const int Port = 9651;
        private readonly string m_root;
        private readonly string m_site = Path.Combine(Path.GetTempPath(), "reporting-tests-062-" + Guid.NewGuid());

        public HistoricalReportingSite()
        {
            m_root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(m_root, "Galdevia.sln")))
            {
                m_root = Path.GetDirectoryName(m_root.TrimEnd(Path.DirectorySeparatorChar));
            }
            string web = Path.Combine(m_root, "Galdevia.SBCC.Services.HistoricalReportingService", "web");
            foreach (string file in Directory.GetFiles(web, "*", SearchOption.AllDirectories))
            {
                string copy = m_site + file.Substring(web.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // a report whose template the service lacks: the Trace Report's is taken out of the copy
            File.Delete(Path.Combine(m_site, "StandardReports", "TraceReport.rpt"));
            Site(string.Empty);
        }

        public void Dispose()
        {
            Site(" stop");
            Directory.Delete(m_site, true);
        }

        private void Site(string stop)
        {
            var start = new ProcessStartInfo("bash", "scripts/site.sh " + m_site + " " + Port + stop)
            {
                WorkingDirectory = m_root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }
    }

    /// <summary>
    /// 015: a scheduled historical report run as Program.Main runs it, against the Historical Reporting site and the sbcc
    /// database. The task logs on with its service account, which the installation creates (database/schema/030_service_accounts.sql)
    /// under the code's own user name and password.
    /// </summary>
    public class ReportSchedulerTaskTests : IClassFixture<HistoricalReportingSite>
    {
        private const int AlarmReport = 5, TraceReport = 4, Txt = 7;

        static ReportSchedulerTaskTests()
        {
            // Mono's file event log, with the task's source, as scripts/eventlog.sh prepares it.
            string dir = Path.Combine(Path.GetTempPath(), "reporting-tests-eventlog");
            Directory.CreateDirectory(Path.Combine(dir, "Application", "Galdevia IPOCCR Report Scheduler Task"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
        }

        private static object Scalar(string sql, params object[] values)
        {
            return SchedulerTaskTests.Scalar(sql, values);
        }

        /// <summary>A supervisor, made as the management service makes one (026's function); returns its id.</summary>
        private static int Supervisor(string username, string password)
        {
            int id = (int)Scalar("SELECT spManagementServiceCreateSupervisor(NULL, @p0, @p1, 2, @p0, NULL, NULL, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0)", username, password);
            Assert.True(id > 0, "user " + username + " not created: " + id);
            return id;
        }

        /// <summary>
        /// The supervisor's saved report scheduled daily at 09:00 for the current day, as the web client saves it
        /// (SaveReportParameters, then UpdateScheduleProperties); returns the schedule's id.
        /// </summary>
        private static int Schedule(int user, string name, int report)
        {
            object parameterId = Scalar("SELECT spSaveReportParameters(@p0, @p1, NULL, NULL, NULL, NULL, NULL, '00:00', '23:59', 0, 0, 0, @p2, 1, " +
                "false, true, true, '', 'en-US', 0, 1, NULL, 0, NULL, @p3, true, NULL, 20, 10, 0, 0, NULL)", report, name, user, Txt);
            int scheduleId = (int)Scalar("SELECT ScheduledReportID FROM tblScheduledReport WHERE ReportParameterId = @p0", parameterId);
            Scalar("SELECT spUpdateScheduleProperties(@p0, @p1, 1, 0, 1, '09:00', NULL, NULL, @p2, 0, 0, 0, 0, 0, 0, true)", scheduleId, user, Txt);
            return scheduleId;
        }

        /// <summary>
        /// Runs the task's program as the task scheduler starts it ("SBCCReportSchedulerTask id"), from a folder of its
        /// own whose config points it at the test site and keeps its files; returns that folder's TempReports.
        /// </summary>
        private static string Run(int scheduleId)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, exe = "Galdevia.SBCC.ReportSchedulerTask.exe";
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "reporting-tests-015-" + Guid.NewGuid())).FullName;
            File.Copy(Path.Combine(bin, exe), Path.Combine(dir, exe));
            XDocument config = XDocument.Load(Path.Combine(bin, exe + ".config"));
            XElement settings = config.Root.Element("appSettings");
            settings.Elements("add").Where(e => (string)e.Attribute("key") == "HistoricalReportingWebServiceAddress").Remove();
            settings.Add(new XElement("add", new XAttribute("key", "HistoricalReportingWebServiceAddress"),
                new XAttribute("value", "http://127.0.0.1:" + HistoricalReportingSite.Port + "/HistoricalReportingService.asmx")),
                new XElement("add", new XAttribute("key", "DeleteTempFiles"), new XAttribute("value", "false")));
            config.Save(Path.Combine(dir, exe + ".config"));
            var start = new ProcessStartInfo("mono", exe + " SBCCReportSchedulerTask " + scheduleId) { WorkingDirectory = dir, UseShellExecute = false };
            start.EnvironmentVariables["MONO_PATH"] = bin;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = Environment.GetEnvironmentVariable("MONO_EVENTLOG_TYPE");
            using (Process process = Process.Start(start))
            {
                Assert.True(process.WaitForExit(300000), "the task did not end");
            }
            return Path.Combine(dir, "TempReports");
        }

        /// <summary>Makes a supervisor with a schedule of the report, runs the test, removes them.</summary>
        private static void WithSchedule(int report, Action<int, string> test)
        {
            string name = "rst-" + Guid.NewGuid();
            int user = 0;
            try
            {
                user = Supervisor(name, "pw");
                test(Schedule(user, name, report), name);
            }
            finally
            {
                Scalar("DELETE FROM tblLatestReport WHERE UserID = @p0", user);
                Scalar("SELECT spDeleteSavedReport(ReportParameterId, @p0) FROM tblReportParameter WHERE UserId = @p0", user);
                Scalar("DELETE FROM tblUser WHERE UserId = @p0", user);
            }
        }

        [Fact]
        public void ScheduledReportIsFetchedExportedAndItsRunRecorded()
        {
            WithSchedule(AlarmReport, (scheduleId, name) =>
            {
                string files = Run(scheduleId);
                try
                {
                    // The service filled the template with the alarm report's data set and the parameters (the
                    // supervisor's name, the period the task set: today); the task exported it in the saved format (text).
                    string export = File.ReadAllText(Directory.GetFiles(files, "*.txt").Single());
                    Assert.StartsWith("Alarm Report", export);
                    Assert.Contains("SupervisorName: " + name, export);
                    Assert.Contains("StartDate: " + DateTime.Today, export);
                    Assert.Contains("TargetName StatName ViewName TriggerDate", export);
                    // Success (0), an automatic (1) historical report (1) run; the next run a day after the start time.
                    Assert.Equal((short)0, Scalar("SELECT SuccessCode FROM tblLatestReport WHERE ReportName = @p0", name));
                    Assert.Equal((short)1, Scalar("SELECT ReportScheduleType FROM tblLatestReport WHERE ReportName = @p0", name));
                    Assert.Equal((short)1, Scalar("SELECT ScheduledTaskTypeId FROM tblLatestReport WHERE ReportName = @p0", name));
                    Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), Scalar("SELECT NextRunDate FROM tblReportParameter WHERE SavedReportName = @p0", name));
                }
                finally
                {
                    Directory.Delete(Path.GetDirectoryName(files), true);
                }
            });
        }

        [Fact]
        public void RunOfAReportWhoseTemplateTheServiceLacksIsRecordedAsFailed()
        {
            WithSchedule(TraceReport, (scheduleId, name) =>
            {
                Directory.Delete(Path.GetDirectoryName(Run(scheduleId)), true);

                // ProcessingFailed (1): the service's fault ends the fetch; the next run still moves on.
                Assert.Equal((short)1, Scalar("SELECT SuccessCode FROM tblLatestReport WHERE ReportName = @p0", name));
                Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), Scalar("SELECT NextRunDate FROM tblReportParameter WHERE SavedReportName = @p0", name));
            });
        }
    }
}
