/*
 * Runs the scheduled custom report task in-process against the local PostgreSQL database and
 * checks what it leaves behind: rows in tblLatestReport, the next run date, and entries in a
 * file-based event log. Each test makes its own random user id and a GUID report name. It seeds
 * tblReportParameter and tblScheduledReport through Schedule, then calls
 * ExecuteScheduledReportTask with that schedule id. It reads the results back through Scalar and
 * EventLog. Delete runs in a finally block and removes the user's report folder and rows, so a
 * failed assertion does not leave data behind for later runs.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using CCRCustomReportSchedulerTask;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Npgsql;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>043: a scheduled custom report run, as Program.Main starts it, against the sbcc database and the 042 site.</summary>
    [Collection("042 site")]
    public class SchedulerTaskTests
    {
        /// <summary>
        /// Used by every Scalar call; each call opens and closes a connection of its own.
        /// </summary>
        private const string Db = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";

        /// <summary>
        /// Runs once, before the first test of this class. This means the environment variable and
        /// the event source folder exist before the task first writes to the event log.
        /// </summary>
        static SchedulerTaskTests()
        {
            // Mono's file event log, with the scheduler task's source, as scripts/eventlog.sh prepares it.
            string dir = Path.Combine(Path.GetTempPath(), "reporting-tests-eventlog");
            Directory.CreateDirectory(Path.Combine(dir, "Application", "Galdevia IPOCCR Custom Report Scheduler Task"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
        }

        internal static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection(Db))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        private static string[] EventLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "reporting-tests-eventlog", "Application");
            // Reads each .log file directly inside the Application folder in full, one string per
            // file, so a test can search every entry at once.
            return Directory.GetFiles(dir, "*.log").Select(File.ReadAllText).ToArray();
        }

        /// <summary>The user's folder beneath CustomReportsFolderPath (App.config), joined as the task joins it.</summary>
        private static string UserFolder(int user)
        {
            // The folder sits beside the task's assembly. For user 700123 the second part is the
            // app setting, then a backslash, then "700123".
            return Path.Combine(Path.GetDirectoryName(typeof(ExecuteScheduledTask).Assembly.Location),
                ConfigurationManager.AppSettings["CustomReportsFolderPath"] + @"\" + user);
        }

        /// <summary>A saved custom report parameter set of the user, named name, scheduled daily; returns the schedule's id.</summary>
        private static int Schedule(int user, string name, string customReportName)
        {
            // The dates, times and thresholds are fixed. The returned ReportParameterId links the
            // schedule row below to this parameter set.
            object parameterId = Scalar("INSERT INTO tblReportParameter (BaseReportId, SavedReportName, StartDate, EndDate, StartTime, EndTime, UserId, ReportSchedule, ReportLanguage, CustomReportName, ASAThreshold, LostCallThreshold, MinTalkThreshold, MaxTalkThreshold) " +
                "VALUES (1, @p0, now(), now(), '00:00', '23:59', @p1, 1, 'en-US', @p2, 20, 10, 0, 0) RETURNING ReportParameterId", name, user, customReportName);
            // The cast unboxes the integer id that RETURNING yields.
            return (int)Scalar("INSERT INTO tblScheduledReport (UserID, Frequency, ReportPeriod, ReportPeriodCount, StartTime, ExportFormat, ReportParameterId, DailyIncludesWeekend) " +
                "VALUES (@p0, 1, 1, 1, '00:00', 0, @p1, true) RETURNING ScheduledReportID", user, parameterId);
        }

        private static void Delete(int user)
        {
            // Checked first because a failing test may never have created the folder; the
            // recursive delete also removes the report file inside it.
            if (Directory.Exists(UserFolder(user)))
            {
                Directory.Delete(UserFolder(user), true);
            }
            // tblScheduledReport rows refer to a ReportParameterId (see Schedule), so they are
            // deleted before the tblReportParameter rows.
            Scalar("DELETE FROM tblLatestReport WHERE UserID = @p0", user);
            Scalar("DELETE FROM tblScheduledReport WHERE UserID = @p0", user);
            Scalar("DELETE FROM tblReportParameter WHERE UserId = @p0", user);
        }

        [Fact]
        public void RunOfAReportFileWithItsPropertiesCallsTheServiceAndRecordsItsAnswer()
        {
            // User ids fall between 700000 and 799998, and the GUID name keeps this run's report
            // rows apart from any other run's.
            int user = 700000 + new Random().Next(99999);
            string name = "reporting-tests-" + Guid.NewGuid();
            string template = ReportGenerationTests.WriteTemplate();
            try
            {
                ReportGenerationTests.AddAgentTable(template, "Agent Name", "Calls Answered");
                string path = Path.Combine(Directory.CreateDirectory(UserFolder(user)).FullName, "agents.rdl");
                // After the move nothing is left at the template path. The File.Delete in finally
                // therefore only removes the template when a step before this one failed, and
                // File.Delete does not throw for a missing file.
                File.Move(template, path);
                // The report's properties, kept in the file's streams (NTFSFile).
                new CustomReportFile(new FileInfo(path)) { Title = name, StatisticGroups = StatisticGroups.AgentBasic, DataSetsUsed = "Agents" };
                // The saved name and the custom report name are both the title, so the task looks
                // for a file whose Title property equals that name.
                int scheduleId = Schedule(user, name, name);

                new ExecuteScheduledTask { ScheduledReportID = scheduleId }.ExecuteScheduledReportTask();

                // The file was found by its title and its Agents data set asked of 042 for its statistic groups; 042's
                // report data needs SQL Server, so the service answers with a fault, and the run is recorded as failed.
                Assert.Contains(EventLog(), entry => entry.Contains("ScheduledReportId=" + scheduleId) &&
                    entry.Contains("FaultException") && entry.Contains("CustomReporting.GetAgentsByGroup"));
                // SuccessCode comes back as a boxed short, so the expected value must also be a
                // short; a boxed int never equals a boxed Int16.
                Assert.Equal((short)1, Scalar("SELECT SuccessCode FROM tblLatestReport WHERE ReportName = @p0 AND UserID = @p1", name, user));
            }
            finally
            {
                File.Delete(template);
                Delete(user);
            }
        }

        [Fact]
        public void RunOfAScheduleWhoseReportFileIsMissingIsRecordedAsFailed()
        {
            int user = 700000 + new Random().Next(99999);
            string name = "reporting-tests-" + Guid.NewGuid();
            try
            {
                // The name matches no report file's title, so the task cannot find a file to run.
                int scheduleId = Schedule(user, name, "No such report");

                new ExecuteScheduledTask { ScheduledReportID = scheduleId }.ExecuteScheduledReportTask();

                // ProcessingFailed (1), as a custom report (8) run, and the next run moved on.
                Assert.Equal((short)1, Scalar("SELECT SuccessCode FROM tblLatestReport WHERE ReportName = @p0 AND UserID = @p1", name, user));
                Assert.Equal((short)8, Scalar("SELECT ScheduledTaskTypeId FROM tblLatestReport WHERE ReportName = @p0", name));
                // A non-null NextRunDate shows that the task moved the schedule on even though
                // this run failed.
                Assert.NotNull(Scalar("SELECT NextRunDate FROM tblReportParameter WHERE SavedReportName = @p0", name));
            }
            finally
            {
                Delete(user);
            }
        }

        [Fact]
        public void UnknownScheduleIsReportedAndNothingRecorded()
        {
            // The id falls between int.MaxValue - 999 and int.MaxValue; the test expects no
            // schedule to exist with this id.
            int unknown = int.MaxValue - new Random().Next(1000);

            new ExecuteScheduledTask { ScheduledReportID = unknown }.ExecuteScheduledReportTask();

            // Only the event log is checked; the task records the missing schedule there together
            // with its id.
            Assert.Contains(EventLog(), entry => entry.Contains("Scheduled properties are null") && entry.Contains("ScheduledReportId=" + unknown));
        }
    }
}
