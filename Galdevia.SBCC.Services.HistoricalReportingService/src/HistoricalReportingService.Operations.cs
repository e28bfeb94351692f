/*
 * Carries out the historical reporting service operations by handing each one to a business object
 * or to ReportDataConnectionManager. Every operation runs inside Call, which writes any exception
 * to the LoggingManager at Error level and rethrows it, so clients see the failure and the log
 * holds its full text. Rendering a report uses a connection in three steps.
 * InitializeReportFileContent creates the connection and returns its Guid as a string.
 * GetReportFileContent or GetReportFilePath then renders on it and releases it without force,
 * while CancelReportFileContent releases it with force instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;

namespace Galdevia.SBCC.Services.HistoricalReportingService.Implementation
{
    /// <summary>
    /// The operations of the historical reporting service contract, handed on to the business
    /// objects.
    /// </summary>
    public partial class HistoricalReportingService
    {
        /// <summary>
        /// Wraps one operation. On success the result passes through untouched; on failure the
        /// exception is logged with its full ToString() text and rethrown by a bare throw, which
        /// keeps its stack trace.
        /// </summary>
        private static T Call<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Lets void operations share the same logging path by turning them into a function whose
        /// true result is thrown away.
        /// </summary>
        private static void Call(Action operation)
        {
            Call(() => { operation(); return true; });
        }

        /// <summary>
        /// Renders on the report connection and then returns it (a release that is not forced) on this
        /// thread, the one that took the connection's slot (006 FairSemaphore lets only that thread free it).
        /// </summary>
        private static T Render<T>(string connectionId, Func<Guid, T> render)
        {
            return Call(() =>
            {
                // new Guid throws FormatException for a string that is not a Guid. This happens
                // before the try, so no release is attempted, and Call logs and rethrows the
                // exception.
                Guid id = new Guid(connectionId);
                try
                {
                    return render(id);
                }
                finally
                {
                    // Runs whether render returns or throws, so a failed render still gives the
                    // connection back; false marks the release as not forced, unlike
                    // CancelReportFileContent.
                    ReportDataConnectionManager.ReleaseConnection(id, false);
                }
            });
        }

        public ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId)
        {
            return Call(() => parameterBusinessObject.LoadSavedParameterSet(reportParameterId, userId));
        }

        public ReportParameters LoadStandardReportParameterDataset(int reportId)
        {
            return Call(() => parameterBusinessObject.LoadStandardParameterDataset(reportId));
        }

        public ReportList ListReports(int userId)
        {
            return Call(() => reportTargetBusinessObject.ListReports(userId));
        }

        public List<MultiValueParameter> GetTargetValues(ReportTargets target, int userId)
        {
            return Call(() => reportTargetBusinessObject.GetTargetValues(target, userId));
        }

        public List<MultiValueParameter> GetAllSupervisors(int userId)
        {
            return Call(() => reportTargetBusinessObject.GetAllSupervisors(userId));
        }

        public List<MultiValueParameter> GetAllTargets()
        {
            return Call(() => reportTargetBusinessObject.GetAllTargets());
        }

        public List<ReportTargetFilter> GetTargetFilters()
        {
            return Call(() => reportTargetBusinessObject.GetTargetFilters());
        }

        /// <summary>
        /// Renders the report on the connection made by InitializeReportFileContent; the request
        /// may run for WebMethodTimeoutSecs.
        /// </summary>
        public byte[] GetReportFileContent(ReportSavedParameters reportParameterObject, string connectionId, int priority)
        {
            // Sets the request's script time-out to methodTimeoutSecs seconds before the render
            // starts, so the time-out covers the whole render.
            Context.Server.ScriptTimeout = methodTimeoutSecs;
            return Render(connectionId, id => reportDataProcessorObject.GetFileContent(reportParameterObject, id, priority));
        }

        public string GetReportFilePath(ReportSavedParameters reportParameterObject, string connectionId, int priority)
        {
            Context.Server.ScriptTimeout = methodTimeoutSecs;
            return Render(connectionId, id => reportDataProcessorObject.GetFilePath(reportParameterObject, id, priority));
        }

        public string InitializeReportFileContent()
        {
            // The returned string is the Guid that a later GetReportFileContent, GetReportFilePath
            // or CancelReportFileContent must pass back.
            return Call(() => ReportDataConnectionManager.CreateConnection().ToString());
        }

        public void CancelReportFileContent(string connectionId)
        {
            // true forces the release, unlike the false that Render passes once a render ends; a
            // non-Guid string throws FormatException, which Call logs.
            Call(() => ReportDataConnectionManager.ReleaseConnection(new Guid(connectionId), true));
        }

        public int GetReportConnectionQueueSize()
        {
            // Reads ReportDataConnectionManager's counter through Call, so a failure while reading
            // it is logged like any other.
            return Call(() => ReportDataConnectionManager.ConnectionQueueSize);
        }

        public int GetReportConnectionActiveSize()
        {
            return Call(() => ReportDataConnectionManager.ConnectionActiveSize);
        }

        public int SaveReportParameters(ReportSavedParameters reportSavedParameters)
        {
            return Call(() => parameterBusinessObject.SaveReportParameters(reportSavedParameters));
        }

        public void UpdateReportParameters(ReportSavedParameters reportUpdateParameters)
        {
            Call(() => parameterBusinessObject.UpdateReportParameters(reportUpdateParameters));
        }

        public int DeleteSavedReport(int reportParameterId, int userId)
        {
            return Call(() => parameterBusinessObject.DeleteSavedReport(reportParameterId, userId));
        }

        public List<string> GetReportFormats(int userId)
        {
            return Call(() => reportTargetBusinessObject.GetReportFormats());
        }

        public void UpdateScheduleProperties(ScheduledReport scheduledReport)
        {
            Call(() => schedulerBusinessObject.UpdateScheduleProperties(scheduledReport));
        }

        public List<ScheduledReport> GetScheduledReports(int userId)
        {
            return Call(() => schedulerBusinessObject.GetScheduledReports(userId));
        }

        public ScheduledReport GetScheduleProperties(int scheduledReportId)
        {
            return Call(() => schedulerBusinessObject.GetScheduleProperties(scheduledReportId));
        }

        public List<LastRunReport> GetLastRunReports(int userId)
        {
            return Call(() => schedulerBusinessObject.GetLastRunReports(userId));
        }

        public List<LastRunReport> GetAllLastRunTasks()
        {
            return Call(() => schedulerBusinessObject.GetAllLastRunTasks());
        }

        public void AddLastRunReport(LastRunReport lastRunReport)
        {
            // Last-run reports are written through parameterBusinessObject, although they are read
            // through schedulerBusinessObject.
            Call(() => parameterBusinessObject.AddLastRunReports(lastRunReport));
        }

        public int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            return Call(() => schedulerBusinessObject.SetMaintenanceProperties(maintenanceTask));
        }

        public List<MaintenanceTask> GetMaintenanceTasks()
        {
            return Call(() => schedulerBusinessObject.GetMaintenanceTasks());
        }

        public MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            return Call(() => schedulerBusinessObject.GetMaintenanceProperties(taskId));
        }

        public void DeleteMaintenance(int taskId)
        {
            Call(() => schedulerBusinessObject.DeleteMaintenance(taskId));
        }

        /// <summary>
        /// Ends the running report queries and restarts the service's application domain.
        /// </summary>
        public void Restart()
        {
            Call(() =>
            {
                // Runs before UnloadAppDomain so the running queries are ended while this domain
                // is still up; ASP.NET starts a new domain on the next request.
                reportDataProcessorObject.ClearDatabaseCalls();
                HttpRuntime.UnloadAppDomain();
            });
        }

        public List<CLI> GetCLIs(CLIParameters parameters)
        {
            return Call(() => reportDataProcessorObject.GetCLIs(parameters));
        }
    }
}
