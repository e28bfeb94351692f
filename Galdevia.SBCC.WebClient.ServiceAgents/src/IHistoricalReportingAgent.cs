/*
 * Declares the historical reporting agent's contract. It covers listing and loading reports,
 * saving and updating parameter sets, producing report output, reading report connection load, and
 * managing scheduled and maintenance tasks. The contract extends IDisposable.
 */
using System;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// The calls of HistoricalReportingServiceAgent that the web client makes through the agent factory.
    /// </summary>
    public interface IHistoricalReportingAgent : IDisposable
    {
        string GetHostname();
        ReportList ListReports(int userID);
        ReportParameters LoadStandardReportParameterDataset(int reportID);
        ReportSavedParameters LoadSavedReportParameterSet(int reportParameterID, int userID);
        /// <summary>
        /// There are two save calls, SaveReportParamaters and SaveReportParameters, and each takes
        /// a ReportSavedParameters and returns an int.
        /// </summary>
        int SaveReportParamaters(ReportSavedParameters reportSavedParamaters);
        LastRunReport[] GetLastRunReports(int userID);
        LastRunReport[] GetAllLastRunTasks();
        /// <summary>
        /// GetReportFileContent and GetReportFilePath take the same saved parameters, connection id
        /// and priority, and one returns the bytes while the other returns a path.
        /// </summary>
        byte[] GetReportFileContent(ReportSavedParameters savedParameters, string connectionId, int priority);
        string GetReportFilePath(ReportSavedParameters savedParameters, string connectionId, int priority);
        string InitializeReportFileContent();
        void CancelReportFileContent(string connectionId);
        /// <summary>
        /// These report two separate sizes, the active report connections and the queued ones.
        /// </summary>
        int GetReportConnectionActiveSize();
        int GetReportConnectionQueueSize();
        MultiValueParameter[] GetTargetValues(ReportTargets targets, int userID);
        /// <summary>
        /// excludeUserId names one user to leave out of the returned supervisors.
        /// </summary>
        MultiValueParameter[] GetAllSupervisors(int excludeUserId);
        ReportTargetFilter[] GetTargetFilters();
        int SaveReportParameters(ReportSavedParameters savedParameters);
        void UpdateReportParameters(ReportSavedParameters updatedParameters);
        void AddLastRunReport(LastRunReport lastRunReport);
        int DeleteSavedReport(int reportParameterID, int userID);
        ScheduledReport[] GetScheduledReports(int userID);
        ScheduledReport GetScheduleProperties(int scheduledReportID);
        void UpdateScheduleProperties(ScheduledReport scheduledReport);
        MaintenanceTask[] GetMaintenanceTasks();
        MaintenanceTask GetMaintenanceProperties(int taskId);
        int SetMaintenanceProperties(MaintenanceTask maintenanceTask);
        void DeleteMaintenance(int taskID);
        void Restart();
        CLI[] GetCLIs(CLIParameters reportParameters);
    }
}
