using System;

using Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService;

namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess
{
    /// <summary>
	/// The HistoricalReporting service interface
    /// </summary>
    public interface IHistoricalReportingAgent : IDisposable
    {
        /// <summary>
        /// Get the hostname of the server
        /// </summary>
        /// <returns>The hostname</returns>
        string GetHostname();

        /// <summary>
        /// Lists the Reports
        /// </summary>
        /// <returns>The list of reports</returns>
        ReportList ListReports(int userID);

        /// <summary>
        /// Get a list of parameters for a specified report
        /// </summary>
        /// <param name="reportID">The report</param>
        /// <returns>The list of parameters</returns>
        ReportParameters LoadStandardReportParameterDataset(int reportID);

        /// <summary>
        /// Get the specified user's saved Report Parameters with the specified ID.
        /// </summary>
        /// <param name="reportParameterID">The report parameter ID that we want to load</param>
        /// <param name="userID">The user that the saved report belongs to</param>
        ReportSavedParameters LoadSavedReportParameterSet(int reportParameterID, int userID);

        /// <summary>
        /// Get all the Scheduled Reports for the specified user.
        /// </summary>
        /// <param name="userID">The user</param>
        /// <returns>An array of scheduled reports</returns>
        ScheduledReport[] GetScheduledReports(int userID);

        /// <summary>
        /// Get the properties for the specified scheduled report. This is useful
        /// for knowing how a report was last run in the case of scheduled reports.
        /// You can then create an on-demand report from this.
        /// </summary>
        /// <param name="scheduledReportID">The scheduled report ID</param>
        /// <returns>The scheduled report details</returns>
        ScheduledReport GetScheduleProperties(int scheduledReportID);

        /// <summary>
        /// Updates the scheduling settings for the specified schedule. This function
        /// can be used to update where the output is to be delivered, for example. You cannot
        /// change what the report is goiung to use as its parameters, though.
        /// </summary>
        void UpdateScheduleProperties(ScheduledReport scheduledReport);

        /// <summary>
        /// Save the specified report parameters with the specified ID and associate it with the user.
        /// </summary>
        /// <returns>The reportSaveParameterID</returns>
        int SaveReportParamaters(ReportSavedParameters reportSavedParamaters);

        /// <summary>
        /// Get all the last run tasks for the specified user
        /// </summary>
        /// <param name="userID">The agent</param>
        /// <returns>The last run results</returns>
        LastRunReport[] GetLastRunReports(int userID);

        /// <summary>
        /// Gets the reports output file.
        /// </summary>
        /// <param name="kind">Kind of report to run.</param>
        /// <param name="savedParameters">The saved parameters.</param>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="priority">The priority, lower values are higher priority.</param>
        byte[] GetReportFileContent(ReportKind kind, ReportSavedParameters savedParameters, string connectionId,
                                           int priority);

        /// <summary>
        /// Gets the filepath of the recently generated output file.
        /// </summary>
        /// <param name="kind">Kind of report to run.</param>
        /// <param name="savedParameters">The saved parameters.</param>
        /// <param name="connectionId">The connection id.</param>
        /// <param name="priority">The priority, lower values are higher priority.</param>
        /// <returns>The file path</returns>
        string GetReportFilePath(ReportKind kind, ReportSavedParameters savedParameters, string connectionId,
                                        int priority);

        /// <summary>
        /// Inits the report output file.
        /// </summary>
        /// <returns>Connection Id to use for further calls</returns>
        string InitializeReportFileContent();

        /// <summary>
        /// Cancels the report output file.
        /// </summary>
        void CancelReportFileContent(string connectionId);

        /// <summary>
        /// Determines how many report connections are active.
        /// </summary>
        /// <returns>The number of active report connections.</returns>
        int GetReportConnectionActiveSize();

        /// <summary>
        /// Determines how many report connections are queued.
        /// </summary>
        /// <returns>The number of queued report connections.</returns>
        int GetReportConnectionQueueSize();

        /// <summary>
        /// Get the list of targets from a specified target list
        /// </summary>
        MultiValueParameter[] GetTargetValues(ReportTargets targets, int userId);

        /// <summary>
        /// Gets the target filters.
        /// </summary>
        ReportTargetFilter[] GetTargetFilters();

        /// <summary>
        /// Save a set of saved report parameters
        /// </summary>
        /// <returns>The ID of the saved parameters</returns>
        int SaveReportParameters(ReportSavedParameters savedParameters);

        /// <summary>
        /// Update an existing report parameters
        /// </summary>
        void UpdateReportParameters(ReportSavedParameters updatedParameters);

        /// <summary>
        /// Adds the last run report.
        /// </summary>
        /// <param name="lastRunReport">The last run report.</param>
        void AddLastRunReport(LastRunReport lastRunReport);


        /// <summary>
        /// Deletes the saved report.
        /// </summary>
        /// <param name="reportParameterID">The report parameter ID.</param>
        /// <param name="userID">The user ID.</param>
        /// <returns>Returns the number of references the Saved Report (Saved Paramters) have outstanding</returns>
        int DeleteSavedReport(int reportParameterID, int userID);

        /// <summary>
        /// Get the maintenance tasks
        /// </summary>
        MaintenanceTask[] GetMaintenanceTasks();

        /// <summary>
        /// Get the settings for the designated maintenance task
        /// </summary>
        /// <param name="taskID">Identifier of the task.</param>
        /// <returns>Settings for the designated task</returns>
        MaintenanceTask GetMaintenanceProperties(int taskID);

        /// <summary>
        /// Set the designated maintenance task parameters
        /// </summary>
        /// <returns>Returns the new value of the last maintenance value (for the next schedule time)</returns>
        int SetMaintenanceProperties(MaintenanceTask maintenanceTask);

        /// <summary>
        /// Deletes the maintenance.
        /// </summary>
        /// <param name="taskID">The task ID.</param>
        void DeleteMaintenance(int taskID);

        /// <summary>
        /// Gets all last run tasks.
        /// </summary>
        LastRunReport[] GetAllLastRunTasks();

        /// <summary>
        /// Get the distinct CLIs from a list of parameters
        /// </summary>
        string[] GetCLIs(ReportParameterBase reportParameters);

        /// <summary>
        /// Asynchronous call to restart the server.
        /// </summary>
        void Restart();
    }
}
