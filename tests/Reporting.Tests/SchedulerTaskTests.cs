using System;
using System.IO;
using System.Linq;
using CCRCustomReportSchedulerTask;
using Npgsql;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>043: a scheduled custom report run, as Program.Main starts it, against the sbcc database.</summary>
    public class SchedulerTaskTests
    {
        private const string Db = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";

        static SchedulerTaskTests()
        {
            // Mono's file event log, with the scheduler task's source, as scripts/eventlog.sh prepares it.
            string dir = Path.Combine(Path.GetTempPath(), "reporting-tests-eventlog");
            Directory.CreateDirectory(Path.Combine(dir, "Application", "Galdevia IPOCCR Custom Report Scheduler Task"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
        }

        private static object Scalar(string sql, params object[] values)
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

        [Fact]
        public void RunOfAScheduleWhoseReportFileIsMissingIsRecordedAsFailed()
        {
            int user = 700000 + new Random().Next(99999);
            string name = "reporting-tests-" + Guid.NewGuid();
            object parameterId = Scalar("INSERT INTO tblReportParameter (BaseReportId, SavedReportName, StartDate, EndDate, StartTime, EndTime, UserId, ReportSchedule, ReportLanguage, CustomReportName, ASAThreshold, LostCallThreshold, MinTalkThreshold, MaxTalkThreshold) " +
                "VALUES (1, @p0, now(), now(), '00:00', '23:59', @p1, 1, 'en-US', 'No such report', 20, 10, 0, 0) RETURNING ReportParameterId", name, user);
            object scheduleId = Scalar("INSERT INTO tblScheduledReport (UserID, Frequency, ReportPeriod, ReportPeriodCount, StartTime, ExportFormat, ReportParameterId, DailyIncludesWeekend) " +
                "VALUES (@p0, 1, 1, 1, '00:00', 0, @p1, true) RETURNING ScheduledReportID", user, parameterId);

            new ExecuteScheduledTask { ScheduledReportID = (int)scheduleId }.ExecuteScheduledReportTask();

            // ProcessingFailed (1), as a custom report (8) run, and the next run moved on.
            Assert.Equal((short)1, Scalar("SELECT SuccessCode FROM tblLatestReport WHERE ReportName = @p0 AND UserID = @p1", name, user));
            Assert.Equal((short)8, Scalar("SELECT ScheduledTaskTypeId FROM tblLatestReport WHERE ReportName = @p0", name));
            Assert.NotNull(Scalar("SELECT NextRunDate FROM tblReportParameter WHERE ReportParameterId = @p0", parameterId));
        }

        [Fact]
        public void UnknownScheduleIsReportedAndNothingRecorded()
        {
            int unknown = int.MaxValue - new Random().Next(1000);

            new ExecuteScheduledTask { ScheduledReportID = unknown }.ExecuteScheduledReportTask();

            string dir = Path.Combine(Path.GetTempPath(), "reporting-tests-eventlog", "Application");
            Assert.Contains(Directory.GetFiles(dir, "*.log").Select(File.ReadAllText),
                entry => entry.Contains("Scheduled properties are null") && entry.Contains("ScheduledReportId=" + unknown));
        }
    }
}
