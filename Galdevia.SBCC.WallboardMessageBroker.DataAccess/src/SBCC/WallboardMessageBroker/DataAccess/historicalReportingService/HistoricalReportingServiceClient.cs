namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService
{
    using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced), MessageContract(WrapperName="GetReportFileContent", WrapperNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsWrapped=true)]
    public class GetReportFileContentRequest
    {
        [MessageBodyMember(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ReportKind reportKind;
        [MessageBodyMember(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=1)]
        public ReportSavedParameters reportParameterObject;
        [MessageBodyMember(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=2)]
        public string connectionId;
        [MessageBodyMember(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=3)]
        public int priority;

        public GetReportFileContentRequest()
        {
        }

        public GetReportFileContentRequest(ReportKind reportKind, ReportSavedParameters reportParameterObject, string connectionId, int priority)
        {
            this.reportKind = reportKind;
            this.reportParameterObject = reportParameterObject;
            this.connectionId = connectionId;
            this.priority = priority;
        }
    }

    [MessageContract(WrapperName="GetReportFileContentResponse", WrapperNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsWrapped=true)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough, EditorBrowsable(EditorBrowsableState.Advanced)]
    public class GetReportFileContentResponse
    {
        [MessageBodyMember(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0), System.Xml.Serialization.XmlElement(DataType="base64Binary")]
        public byte[] GetReportFileContentResult;

        public GetReportFileContentResponse()
        {
        }

        public GetReportFileContentResponse(byte[] GetReportFileContentResult)
        {
            this.GetReportFileContentResult = GetReportFileContentResult;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0"), DebuggerStepThrough]
    public class HistoricalReportingServiceClient : ClientBase<HistoricalReportingService>, HistoricalReportingService
    {
        public HistoricalReportingServiceClient()
        {
        }

        public HistoricalReportingServiceClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        public HistoricalReportingServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public HistoricalReportingServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress)
        {
        }

        public HistoricalReportingServiceClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public MultiValueParameter[] GetTargetValues(ReportTargets target, int userId)
        {
            return base.Channel.GetTargetValues(target, userId);
        }

        public MultiValueParameter[] GetAllTargets()
        {
            return base.Channel.GetAllTargets();
        }

        public ReportTargetFilter[] GetTargetFilters()
        {
            return base.Channel.GetTargetFilters();
        }

        public ReportList ListReports(int userId)
        {
            return base.Channel.ListReports(userId);
        }

        public ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId)
        {
            return base.Channel.LoadSavedReportParameterSet(reportParameterId, userId);
        }

        public ReportParameters LoadStandardReportParameterDataset(int reportId)
        {
            return base.Channel.LoadStandardReportParameterDataset(reportId);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetReportFileContentResponse HistoricalReportingService.GetReportFileContent(GetReportFileContentRequest request)
        {
            return base.Channel.GetReportFileContent(request);
        }

        public byte[] GetReportFileContent(ReportKind reportKind, ReportSavedParameters reportParameterObject, string connectionId, int priority)
        {
            GetReportFileContentRequest request = new GetReportFileContentRequest();
            request.reportKind = reportKind;
            request.reportParameterObject = reportParameterObject;
            request.connectionId = connectionId;
            request.priority = priority;
            GetReportFileContentResponse retVal = ((HistoricalReportingService)(this)).GetReportFileContent(request);
            return retVal.GetReportFileContentResult;
        }

        public string GetReportFilePath(ReportKind reportKind, ReportSavedParameters reportParameterObject, string connectionId, int priority)
        {
            return base.Channel.GetReportFilePath(reportKind, reportParameterObject, connectionId, priority);
        }

        public string InitializeReportFileContent()
        {
            return base.Channel.InitializeReportFileContent();
        }

        public void CancelReportFileContent(string connectionId)
        {
            base.Channel.CancelReportFileContent(connectionId);
        }

        public int GetReportConnectionQueueSize()
        {
            return base.Channel.GetReportConnectionQueueSize();
        }

        public int GetReportConnectionActiveSize()
        {
            return base.Channel.GetReportConnectionActiveSize();
        }

        public int SaveReportParameters(ReportSavedParameters reportSavedParameters)
        {
            return base.Channel.SaveReportParameters(reportSavedParameters);
        }

        public void UpdateReportParameters(ReportSavedParameters reportUpdateParameters)
        {
            base.Channel.UpdateReportParameters(reportUpdateParameters);
        }

        public int DeleteSavedReport(int reportParameterId, int userId)
        {
            return base.Channel.DeleteSavedReport(reportParameterId, userId);
        }

        public string[] GetReportFormats(int userId)
        {
            return base.Channel.GetReportFormats(userId);
        }

        public void UpdateScheduleProperties(ScheduledReport scheduledReport)
        {
            base.Channel.UpdateScheduleProperties(scheduledReport);
        }

        public ScheduledReport[] GetScheduledReports(int userId)
        {
            return base.Channel.GetScheduledReports(userId);
        }

        public ScheduledReport GetScheduleProperties(int scheduledReportId)
        {
            return base.Channel.GetScheduleProperties(scheduledReportId);
        }

        public LastRunReport[] GetLastRunReports(int userId)
        {
            return base.Channel.GetLastRunReports(userId);
        }

        public LastRunReport[] GetAllLastRunTasks()
        {
            return base.Channel.GetAllLastRunTasks();
        }

        public void AddLastRunReport(LastRunReport lastRunReport)
        {
            base.Channel.AddLastRunReport(lastRunReport);
        }

        public int SetMaintenanceProperties(MaintenanceTask maintenanceTask)
        {
            return base.Channel.SetMaintenanceProperties(maintenanceTask);
        }

        public MaintenanceTask[] GetMaintenanceTasks()
        {
            return base.Channel.GetMaintenanceTasks();
        }

        public MaintenanceTask GetMaintenanceProperties(int taskId)
        {
            return base.Channel.GetMaintenanceProperties(taskId);
        }

        public void DeleteMaintenance(int taskId)
        {
            base.Channel.DeleteMaintenance(taskId);
        }

        public void Restart()
        {
            base.Channel.Restart();
        }

        public string[] GetCLIs(ReportParameterBase parameters)
        {
            return base.Channel.GetCLIs(parameters);
        }
    }
}
