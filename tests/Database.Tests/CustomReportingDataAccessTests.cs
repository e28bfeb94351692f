/*
 * Checks that the custom-reporting data-access objects read and write the same rows as the
 * historical-reporting ones. Supervisors come from CreateSupervisor in the DatabaseTest base. A
 * parameter set saved through Historical is loaded and updated through Ccr, and a run recorded
 * through Ccr is read back through Historical. Both namespaces must therefore agree on column
 * mapping and on enum values.
 */
using System;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Xunit;
using Ccr = Galdevia.CCR.CustomReporting.DataAccess;
using Historical = Galdevia.SBCC.Services.HistoricalReportingService.DataAccess;

namespace Database.Tests
{
    /// <summary>
    /// 002's data-access objects (custom reporting) against the same functions the services use: supervisors,
    /// settings, saved report parameters and report runs.
    /// </summary>
    public class CustomReportingDataAccessTests : DatabaseTest
    {
        [Fact]
        public void SupervisorAndSettingsAreRead()
        {
            Supervisor created = CreateSupervisor("hash-c");
            // The supervisor is created by the base class and read through the Ccr object, so this
            // checks the mapping of another layer's row.
            Ccr.Supervisor read = new Ccr.SupervisorDataAccessObject().GetSupervisor(created.UserId);
            Assert.Equal(created.Username, read.Username);
            Assert.Equal(created.Email, read.Email);
            Assert.Equal(Ccr.UserRole.Supervisor, read.UserRole);
            Assert.Contains(new Ccr.SupervisorDataAccessObject().ListAllSupervisors(), s => s.UserId == created.UserId);
            int rows;
            // rows serves only TryParse; the check requires that ReportingMaximumSize exists and
            // holds an integer.
            Assert.Contains(new Ccr.SettingDataAccessObject().GetSystemSettings(), s => s.SettingName == "ReportingMaximumSize" && int.TryParse(s.SettingValue, out rows));
        }

        [Fact]
        public void SavedReportIsLoadedUpdatedAndItsRunRecorded()
        {
            int userId = CreateSupervisor("hash-d").UserId;
            ReportSavedParameters saved = new ReportSavedParameters();
            saved.ReportId = (int)StandardReports.CustomReport;
            saved.SavedReportName = TestData.Unique("custom-");
            saved.CustomReportName = "Queue times";
            saved.UserId = userId;
            saved.StartTime = "00:00";
            saved.EndTime = "00:00";
            // Dates span the last seven days; StartTime and EndTime are both "00:00".
            saved.StartDate = DateTime.Today.AddDays(-7);
            saved.EndDate = DateTime.Today;
            saved.LastModifiedDate = DateTime.Now;
            // Saved through the historical object; the returned id is the key the Ccr object loads
            // by.
            int id = new Historical.ParameterDataAccessObject().SaveReportParameters(saved);

            Ccr.ParameterDataAccessObject dao = new Ccr.ParameterDataAccessObject();
            Ccr.ReportSavedParameters read = dao.LoadSavedParameterSet(id, userId);
            Assert.Equal(id, read.ReportParameterId);
            Assert.Equal("Queue times", read.CustomReportName);
            // The historical entity never set ReportSchedule, and it reads back as Manual.
            Assert.Equal(Ccr.ReportSchedule.Manual, read.ReportSchedule);

            read.CustomReportName = "Queue times (weekly)";
            read.IncludeSundays = true;
            // The update writes back the whole loaded set, so fields that were not edited keep the
            // values just read.
            dao.UpdateReportParameters(read);
            Ccr.ReportSavedParameters updated = dao.LoadSavedParameterSet(id, userId);
            Assert.Equal("Queue times (weekly)", updated.CustomReportName);
            Assert.True(updated.IncludeSundays);

            Ccr.LastRunReport run = new Ccr.LastRunReport();
            run.ReportName = read.SavedReportName;
            run.LastRunDate = DateTime.Now;
            run.UserID = userId;
            run.SuccessCode = Ccr.ScheduledReportSuccessCode.Success;
            run.TaskType = Ccr.MaintenanceType.CustomReports;
            // The run is written through the Ccr object and read below through the historical
            // scheduler, so TaskType must map to the same stored value in both enums.
            dao.AddLastRunReports(run);
            // The supervisor is new, so exactly one run is expected for that user.
            LastRunReport recorded = Assert.Single(new Historical.SchedulerDataAccessObject().GetLastRunReports(userId));
            Assert.Equal(read.SavedReportName, recorded.ReportName);
            Assert.Equal(MaintenanceType.CustomReports, recorded.TaskType);
        }
    }
}
