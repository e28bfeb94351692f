/*
 * Checks the historical-reporting data-access objects against the database. Parameter sets are
 * saved with their schedule, loaded, rescheduled, listed and deleted; report runs and maintenance
 * tasks are recorded. It also checks the report lookup tables, and the call reports computed from
 * calls inserted with raw SQL. Supervisors come from CreateSupervisor in the base class. Rows
 * inserted directly are undone through Later, and unique names keep each test's rows apart in the
 * shared database.
 */
using System;
using System.Data;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.HistoricalReportingService.DataAccess;
using Xunit;

namespace Database.Tests
{
    /// <summary>023's data-access objects against the functions of database/historicalreporting_dataaccess.</summary>
    public class HistoricalDataAccessTests : DatabaseTest
    {
        /// <summary>
        /// Builds an Automatic call summary for one supervisor with values that differ from the
        /// defaults. The test can then tell that every field, including the
        /// scheduledReportProperties part, has made a round trip.
        /// </summary>
        private static ReportSavedParameters NewScheduledSummary(int userId)
        {
            ReportSavedParameters parameters = new ReportSavedParameters();
            parameters.ReportId = (int)StandardReports.CallSummaryReport;
            parameters.SavedReportName = TestData.Unique("summary-");
            // Because the schedule is Automatic, the loaded set carries a ScheduledReportID
            // greater than zero.
            parameters.ReportSchedule = ReportSchedule.Automatic;
            parameters.UserId = userId;
            parameters.Target = ReportTargets.HuntGroup;
            parameters.Group = ReportGroups.Day;
            parameters.TargetValue = "Sales,Support";
            parameters.StartTime = "08:00";
            parameters.EndTime = "18:00";
            parameters.ReportLanguage = "en-GB";
            parameters.IncludeSaturdays = true;
            parameters.ASAThreshold = 20;
            parameters.LostCallThreshold = 30;
            parameters.MinTalkTime = 5;
            parameters.MaxTalkTime = 600;
            parameters.LastModifiedDate = DateTime.Now;
            parameters.scheduledReportProperties.ReportPeriod = 1;
            parameters.scheduledReportProperties.ReportPeriodCount = 2;
            parameters.scheduledReportProperties.EmailList = "team@example.test";
            parameters.scheduledReportProperties.ExportFormat = (int)ReportFormats.MsExcel;
            parameters.scheduledReportProperties.PrintNoOfCopies = 1;
            parameters.scheduledReportProperties.IncludeCurrentDay = true;
            return parameters;
        }

        [Fact]
        public void SavedScheduledReportIsLoadedRescheduledListedAndDeleted()
        {
            ParameterDataAccessObject dao = new ParameterDataAccessObject();
            SchedulerDataAccessObject scheduler = new SchedulerDataAccessObject();
            int userId = CreateSupervisor("hash-h").UserId;
            ReportSavedParameters saved = NewScheduledSummary(userId);
            // A saved set gets a positive id, which is the key for every later call.
            int id = dao.SaveReportParameters(saved);
            Assert.True(id > 0);

            ReportSavedParameters read = dao.LoadSavedParameterSet(id, userId);
            Assert.Equal(saved.SavedReportName, read.SavedReportName);
            Assert.Equal(ReportSchedule.Automatic, read.ReportSchedule);
            Assert.Equal(ReportGroups.Day, read.Group);
            Assert.Equal("Sales,Support", read.TargetValue);
            Assert.Equal("en-GB", read.ReportLanguage);
            Assert.Equal(20, read.ASAThreshold);
            Assert.Equal(600, read.MaxTalkTime);
            Assert.Equal(2, read.scheduledReportProperties.ReportPeriodCount);
            Assert.Equal((int)ReportFormats.MsExcel, read.scheduledReportProperties.ExportFormat);
            Assert.True(read.scheduledReportProperties.IncludeCurrentDay);
            int scheduleId = read.scheduledReportProperties.ScheduledReportID;
            Assert.True(scheduleId > 0);
            // Loading with another user's id returns an empty set with ReportParameterId 0, not
            // null, so a parameter set is only visible to its owner.
            Assert.Equal(0, dao.LoadSavedParameterSet(id, userId + 1).ReportParameterId);

            ScheduledReport schedule = scheduler.GetScheduleProperties(scheduleId);
            // The schedule row points back to the parameter set through ReportParamaterID.
            Assert.Equal(id, schedule.ReportParamaterID);
            schedule.Frequency = 2;
            schedule.StartTime = "06:30";
            schedule.WeeklyDayOfWeek = 3;
            // Changes frequency, start time and weekday; the listing below must show all three.
            scheduler.UpdateScheduleProperties(schedule);
            // The supervisor is new, so exactly one scheduled report is listed.
            ScheduledReport listed = Assert.Single(scheduler.GetScheduledReports(userId));
            Assert.Equal(saved.SavedReportName, listed.SavedReportName);
            Assert.Equal(2, listed.Frequency);
            Assert.Equal("06:30", listed.StartTime);
            Assert.Equal(3, listed.WeeklyDayOfWeek);

            ReportList reports = new ReportTargetDataAccessObject().ListReports(userId);
            // The standard reports come from lookup data, so their count is fixed at 8 whatever
            // this test saved.
            Assert.Equal(8, reports.StandardReports.Rows.Count);
            DataRow scheduled = Assert.Single(reports.ScheduledReports.Select());
            Assert.Equal(scheduleId, (int)scheduled["ScheduledReportID"]);

            // Deleting the saved report returns the id of its schedule, and the schedule is
            // removed with it, so GetScheduleProperties then returns null.
            Assert.Equal(scheduleId, dao.DeleteSavedReport(id, userId));
            Assert.Equal(0, dao.LoadSavedParameterSet(id, userId).ReportParameterId);
            Assert.Null(scheduler.GetScheduleProperties(scheduleId));
        }

        [Fact]
        public void ReportRunIsRecordedForItsUser()
        {
            int userId = CreateSupervisor("hash-r").UserId;
            LastRunReport run = new LastRunReport();
            run.ReportName = TestData.Unique("run-");
            run.LastRunDate = DateTime.Now;
            run.ReportScheduleType = ScheduledReportType.Automatic;
            run.SuccessCode = ScheduledReportSuccessCode.EmailFailed;
            run.UserID = userId;
            run.TaskType = MaintenanceType.HistoricalReport;
            // The run is written through the parameter object and read back through the scheduler
            // object by user.
            new ParameterDataAccessObject().AddLastRunReports(run);

            LastRunReport read = Assert.Single(new SchedulerDataAccessObject().GetLastRunReports(userId));
            Assert.Equal(run.ReportName, read.ReportName);
            Assert.Equal(ScheduledReportSuccessCode.EmailFailed, read.SuccessCode);
            Assert.Equal(MaintenanceType.HistoricalReport, read.TaskType);
        }

        [Fact]
        public void MaintenanceTaskIsAddedUpdatedAndDeleted()
        {
            SchedulerDataAccessObject scheduler = new SchedulerDataAccessObject();
            MaintenanceTask task = new MaintenanceTask();
            task.TaskType = MaintenanceType.ReindexDatabase;
            task.Frequency = 1;
            task.StartTime = "03:00";
            task.LastModifiedTime = DateTime.Now;
            // With TaskID unset the task is inserted and its new id returned; once TaskID is set,
            // the same call updates that row and returns the same id.
            int id = scheduler.SetMaintenanceProperties(task);
            Assert.True(id > 0);

            task.TaskID = id;
            task.StartTime = "04:00";
            Assert.Equal(id, scheduler.SetMaintenanceProperties(task));
            MaintenanceTask read = scheduler.GetMaintenanceProperties(id);
            Assert.Equal(MaintenanceType.ReindexDatabase, read.TaskType);
            Assert.Equal("04:00", read.StartTime);
            Assert.Contains(scheduler.GetMaintenanceTasks(), t => t.TaskID == id);

            scheduler.DeleteMaintenance(id);
            // Once the task is deleted, GetMaintenanceProperties returns null rather than an empty
            // task.
            Assert.Null(scheduler.GetMaintenanceProperties(id));
        }

        [Fact]
        public void ReportChoicesComeFromTheLookups()
        {
            ReportTargetDataAccessObject targets = new ReportTargetDataAccessObject();
            Assert.Equal(8, targets.GetAllTargets().Count);
            // Shifts is a valid filter for the CSR target but not for the hunt group target, so
            // the target–filter pairs come from a table rather than a full cross product.
            Assert.Contains(targets.GetTargetFilters(), f => f.Target == ReportTargets.CSR && f.Filter == ReportFilters.Shifts);
            Assert.DoesNotContain(targets.GetTargetFilters(), f => f.Target == ReportTargets.HuntGroup && f.Filter == ReportFilters.Shifts);

            ReportParameters parameters = new ParameterDataAccessObject().LoadStandardParameterDataset((int)StandardReports.GraphReport);
            // The Graph Report parameter set holds one report row with that title and the nine
            // report groups.
            Assert.Equal("Graph Report", Assert.Single(parameters.Reports.Select())["ReportTitle"]);
            Assert.Equal(9, parameters.ReportGroups.Rows.Count);

            ReportingDataAccessObject reporting = new ReportingDataAccessObject();
            Report report = reporting.GetReportDetails((int)StandardReports.AgentTimecardReport);
            Assert.Equal("AgentTimecardReport", report.ReportTemplateName);
            Supervisor supervisor = CreateSupervisor("hash-n");
            // GetSupervisorName returns the full name, not the user name.
            Assert.Equal(supervisor.FullName, reporting.GetSupervisorName(supervisor.UserId));
        }
        [Fact]
        public void CallReportsReadTheRecordedCallsOfTheirTarget()
        {
            string queue = TestData.Unique("queue-");
            // A hunt group with a unique name, so the report target filter matches only this
            // test's calls.
            int huntGroupId = Convert.ToInt32(TestData.Sql(
                "INSERT INTO tblHuntGroup (SwitchID, Name) VALUES (1, @p0) RETURNING HGID", queue));
            // Cleanup marks the hunt group destroyed with DestroyDate rather than deleting the
            // row.
            Later("UPDATE tblHuntGroup SET DestroyDate = localtimestamp WHERE HGID = @p0", huntGroupId);
            DateTime callTime = DateTime.Now.AddMinutes(-2);
            // Two calls at the same time against the hunt group: the first answered, the second
            // lost.
            foreach (bool answered in new[] { true, false })
            {
                object callId = TestData.Sql(
                    "INSERT INTO tblCallList (SwitchID, CategoryID, CLI, CreateDate) VALUES (1, 2, '0123', @p0) RETURNING CallListID", callTime);
                Later("DELETE FROM tblCallEnd WHERE CallListID = @p0", callId);
                Later("DELETE FROM tblCallList WHERE CallListID = @p0", callId);
                // StateCreateDate is 12 s after QueueStartTime; DestroyDate is 60 s after it for
                // the answered call and 40 s after it for the lost one. The expected values below
                // follow from these times: talk time 60 − 12 = 48; a 12 s wait is within
                // ASAThreshold 15; a 40 s wait before loss is beyond LostCallThreshold 30.
                TestData.Sql("INSERT INTO tblCallEnd (CallListID, SwitchID, HGID, IsAnswered, IsLost, QueueStartTime, StateCreateDate, DestroyDate) "
                    + "VALUES (@p0, 1, @p1, @p2, @p3, @p4, @p5, @p6)", callId, huntGroupId, answered, !answered, callTime,
                    callTime.AddSeconds(12), callTime.AddSeconds(answered ? 60 : 40));
            }
            ReportSavedParameters parameters = new ReportSavedParameters();
            parameters.Target = ReportTargets.HuntGroup;
            parameters.TargetValue = queue;
            parameters.Group = ReportGroups.Ungrouped;
            // The dates run from yesterday to tomorrow, and both weekend days are included, so
            // calls made two minutes ago are covered on any day the test runs.
            parameters.StartDate = DateTime.Today.AddDays(-1);
            parameters.EndDate = DateTime.Today.AddDays(1);
            parameters.StartTime = "00:00";
            parameters.EndTime = "00:00";
            parameters.IncludeSaturdays = true;
            parameters.IncludeSundays = true;
            parameters.ASAThreshold = 15;
            parameters.LostCallThreshold = 30;

            DataTable detail = RunReport(id => new ReportingDataAccessObject().GetCallDetailReportData(parameters, id, 1));
            Assert.Equal(2, detail.Rows.Count);
            // Only the answered call has talk time, so its row is selected and checked against 48.
            Assert.Equal(48, (int)detail.Select("Answered = true")[0]["TalkSeconds"]);
            DataRow summary = Assert.Single(RunReport(id => new ReportingDataAccessObject().GetCallSummaryData(parameters, id, 1)).Select());
            Assert.Equal(2, (int)summary["TotalCalls"]);
            Assert.Equal(1, (int)summary["AnsweredWithinThreshold"]);
            Assert.Equal(1, (int)summary["LostAfterThreshold"]);
            // A unique name that matches no hunt group, so the detail report must come back empty.
            parameters.TargetValue = TestData.Unique("other-");
            Assert.Empty(RunReport(id => new ReportingDataAccessObject().GetCallDetailReportData(parameters, id, 1)).Select());
        }

        /// <summary>Runs one report's data query on its own report connection, as the report processor does.</summary>
        private static DataTable RunReport(Func<Guid, DataSet> query)
        {
            // The query runs on a connection obtained from ReportDataConnectionManager, and only
            // the first table of the returned DataSet is used.
            Guid connectionId = ReportDataConnectionManager.CreateConnection();
            try
            {
                return query(connectionId).Tables[0];
            }
            finally
            {
                // Released in finally so the connection is freed even when the query throws.
                ReportDataConnectionManager.ReleaseConnection(connectionId, false);
            }
        }
    }
}
