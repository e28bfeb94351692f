namespace Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HistoricalReportingServiceClient : System.ServiceModel.ClientBase<HistoricalReportingService>, HistoricalReportingService {
        public void Dispose() {
            if (this.State == System.ServiceModel.CommunicationState.Faulted) {
                this.Abort();
            }
            else if ((this.State != System.ServiceModel.CommunicationState.Closed)) {
                this.Close();
            }
        }
        
        public HistoricalReportingServiceClient() {
        }
        
        public HistoricalReportingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HistoricalReportingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HistoricalReportingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HistoricalReportingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MultiValueParameter[] GetAllSupervisors(int userId) {
            return base.Channel.GetAllSupervisors(userId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MultiValueParameter[] GetTargetValues(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportTargets target, int userId) {
            return base.Channel.GetTargetValues(target, userId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MultiValueParameter[] GetAllTargets() {
            return base.Channel.GetAllTargets();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportTargetFilter[] GetTargetFilters() {
            return base.Channel.GetTargetFilters();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportList ListReports(int userId) {
            return base.Channel.ListReports(userId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId) {
            return base.Channel.LoadSavedReportParameterSet(reportParameterId, userId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportParameters LoadStandardReportParameterDataset(int reportId) {
            return base.Channel.LoadStandardReportParameterDataset(reportId);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.GetReportFileContentResponse Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.HistoricalReportingService.GetReportFileContent(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.GetReportFileContentRequest request) {
            return base.Channel.GetReportFileContent(request);
        }
        
        public byte[] GetReportFileContent(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters reportParameterObject, string connectionId, int priority) {
            Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.GetReportFileContentRequest inValue = new Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.GetReportFileContentRequest();
            inValue.reportParameterObject = reportParameterObject;
            inValue.connectionId = connectionId;
            inValue.priority = priority;
            Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.GetReportFileContentResponse retVal = ((Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.HistoricalReportingService)(this)).GetReportFileContent(inValue);
            return retVal.GetReportFileContentResult;
        }
        
        public string GetReportFilePath(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters reportParameterObject, string connectionId, int priority) {
            return base.Channel.GetReportFilePath(reportParameterObject, connectionId, priority);
        }
        
        public string InitializeReportFileContent() {
            return base.Channel.InitializeReportFileContent();
        }
        
        public void CancelReportFileContent(string connectionId) {
            base.Channel.CancelReportFileContent(connectionId);
        }
        
        public int GetReportConnectionQueueSize() {
            return base.Channel.GetReportConnectionQueueSize();
        }
        
        public int GetReportConnectionActiveSize() {
            return base.Channel.GetReportConnectionActiveSize();
        }
        
        public int SaveReportParameters(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters reportSavedParameters) {
            return base.Channel.SaveReportParameters(reportSavedParameters);
        }
        
        public void UpdateReportParameters(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters reportUpdateParameters) {
            base.Channel.UpdateReportParameters(reportUpdateParameters);
        }
        
        public int DeleteSavedReport(int reportParameterId, int userId) {
            return base.Channel.DeleteSavedReport(reportParameterId, userId);
        }
        
        public string[] GetReportFormats(int userId) {
            return base.Channel.GetReportFormats(userId);
        }
        
        public void UpdateScheduleProperties(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReport scheduledReport) {
            base.Channel.UpdateScheduleProperties(scheduledReport);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReport[] GetScheduledReports(int userId) {
            return base.Channel.GetScheduledReports(userId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReport GetScheduleProperties(int scheduledReportId) {
            return base.Channel.GetScheduleProperties(scheduledReportId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.LastRunReport[] GetLastRunReports(int userId) {
            return base.Channel.GetLastRunReports(userId);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.LastRunReport[] GetAllLastRunTasks() {
            return base.Channel.GetAllLastRunTasks();
        }
        
        public void AddLastRunReport(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.LastRunReport lastRunReport) {
            base.Channel.AddLastRunReport(lastRunReport);
        }
        
        public int SetMaintenanceProperties(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MaintenanceTask maintenanceTask) {
            return base.Channel.SetMaintenanceProperties(maintenanceTask);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MaintenanceTask[] GetMaintenanceTasks() {
            return base.Channel.GetMaintenanceTasks();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MaintenanceTask GetMaintenanceProperties(int taskId) {
            return base.Channel.GetMaintenanceProperties(taskId);
        }
        
        public void DeleteMaintenance(int taskId) {
            base.Channel.DeleteMaintenance(taskId);
        }
        
        public void Restart() {
            base.Channel.Restart();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.CLI[] GetCLIs(Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.CLIParameters parameters) {
            return base.Channel.GetCLIs(parameters);
        }
    }
}
