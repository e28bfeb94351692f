namespace Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService {
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ReportGroups {
        Ungrouped,
        Minute15,
        Minute30,
        Hour,
        Day,
        Week,
        HuntGroup,
        CSR,
        CLI,
        DDI,
        AccountCode,
        Callers = CLI,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ReportFilters {
        All,
        Answered,
        Refused,
        OverflowedLost,
        OverflowedAnswered,
        Transferred,
        LostCalls,
        RoutedToVoiceMail,
        Shifts,
        Lunch,
        Breaks,
        TalkTime,
        Performance,
        Calls,
        NewCall,
        Holding,
        EnquiryAnswered,
        NotAnswered,
        Connected,
        None = All,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ReportTargets {
        HuntGroup,
        View,
        CSR,
        DDI,
        CLI,
        AccountCode,
        CallReference,
        Voicemail,
        Network,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ReportSchedule {
        Manual,
        Automatic,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ScheduledReportType {
        Manual,
        Automatic,
        MaintenanceTask = Automatic,
    }
    
    [System.SerializableAttribute()]
    [System.Flags()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum ScheduledReportSuccessCode {
        Success = 1,
        ProcessingFailed = 2,
        PrintFailed = 4,
        EmailFailed = 8,
        ViewingFailed = 16,
        ViewingCancelled = 32,
        ProcessingTimeout = 64,
        ViewingTimeout = 128,
        InstantMessageFailed = 256,
        ScheduledMessageFailed = 512,
        Failure = ProcessingFailed,
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    public enum MaintenanceType {
        HistoricalReport,
        ResetRealtimeStatistics,
        ResetWebServices,
        ReindexDatabase,
        BackupDatabase,
        UpdateStatisticsDatabase,
        WallboardMessage,
        CustomReports,
        Generate,
        // the Schedule page's names of a report run: 015's scheduled run and the viewer's; they travel as the names above
        EmailReport = HistoricalReport,
        SaveReport = Generate,
        // the maintenance tasks' (065) names; they travel as the names above. Unknown (no task run) is never sent.
        ResetStats = ResetRealtimeStatistics,
        ResetIIS = ResetWebServices,
        RebuildIndexes = ReindexDatabase,
        UpdateDatabaseStatistics = UpdateStatisticsDatabase,
        Unknown = -1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ConfigurationName="historicalReportingService.HistoricalReportingService")]
    public interface HistoricalReportingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllSupervisors", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MultiValueParameter[] GetAllSupervisors(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTargetValues", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MultiValueParameter[] GetTargetValues(ReportTargets target, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllTargets", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MultiValueParameter[] GetAllTargets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTargetFilters", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReportTargetFilter[] GetTargetFilters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListReports", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReportList ListReports(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoadSavedReportParameterSet", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoadStandardReportParameterDataset", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ReportParameters LoadStandardReportParameterDataset(int reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFileContent", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        GetReportFileContentResponse GetReportFileContent(GetReportFileContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFilePath", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string GetReportFilePath(ReportSavedParameters reportParameterObject, string connectionId, int priority);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/InitializeReportFileContent", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string InitializeReportFileContent();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CancelReportFileContent", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void CancelReportFileContent(string connectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportConnectionQueueSize", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int GetReportConnectionQueueSize();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportConnectionActiveSize", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int GetReportConnectionActiveSize();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SaveReportParameters", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int SaveReportParameters(ReportSavedParameters reportSavedParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateReportParameters", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdateReportParameters(ReportSavedParameters reportUpdateParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSavedReport", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int DeleteSavedReport(int reportParameterId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFormats", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string[] GetReportFormats(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateScheduleProperties", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdateScheduleProperties(ScheduledReport scheduledReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetScheduledReports", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ScheduledReport[] GetScheduledReports(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetScheduleProperties", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        ScheduledReport GetScheduleProperties(int scheduledReportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLastRunReports", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LastRunReport[] GetLastRunReports(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllLastRunTasks", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LastRunReport[] GetAllLastRunTasks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/AddLastRunReport", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void AddLastRunReport(LastRunReport lastRunReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetMaintenanceProperties", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int SetMaintenanceProperties(MaintenanceTask maintenanceTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMaintenanceTasks", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MaintenanceTask[] GetMaintenanceTasks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMaintenanceProperties", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MaintenanceTask GetMaintenanceProperties(int taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteMaintenance", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteMaintenance(int taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Restart", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void Restart();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCLIs", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        CLI[] GetCLIs(CLIParameters parameters);
    }
}
