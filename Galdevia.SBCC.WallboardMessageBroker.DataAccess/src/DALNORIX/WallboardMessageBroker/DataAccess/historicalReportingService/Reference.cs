namespace Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ScheduledReportType {
        
        /// <remarks/>
        Manual,
        
        /// <remarks/>
        Automatic,
        
        // Names the broker uses; they travel as the names above.
        Instant = Manual,
        Scheduled = Automatic,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ReportSchedule {
        
        /// <remarks/>
        Manual,
        
        /// <remarks/>
        Automatic,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    [System.FlagsAttribute()]
    public enum ScheduledReportSuccessCode {
        
        /// <remarks/>
        Success = 1,
        
        /// <remarks/>
        ProcessingFailed = 2,
        
        /// <remarks/>
        PrintFailed = 4,
        
        /// <remarks/>
        EmailFailed = 8,
        
        /// <remarks/>
        ViewingFailed = 16,
        
        /// <remarks/>
        ViewingCancelled = 32,
        
        /// <remarks/>
        ProcessingTimeout = 64,
        
        /// <remarks/>
        ViewingTimeout = 128,
        
        /// <remarks/>
        InstantMessageFailed = 256,
        
        /// <remarks/>
        ScheduledMessageFailed = 512,
        
        // Names the broker uses; they travel as the names above.
        TaskSuccess = Success,
        JobFailureNoWBInstance = InstantMessageFailed,
        TaskFailureNoWBInstance = ScheduledMessageFailed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ReportTargets {
        
        /// <remarks/>
        HuntGroup,
        
        /// <remarks/>
        View,
        
        /// <remarks/>
        CSR,
        
        /// <remarks/>
        DDI,
        
        /// <remarks/>
        CLI,
        
        /// <remarks/>
        AccountCode,
        
        /// <remarks/>
        CallReference,
        
        /// <remarks/>
        Voicemail,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ConfigurationName="historicalReportingService.HistoricalReportingService")]
    public interface HistoricalReportingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTargetValues", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        MultiValueParameter[] GetTargetValues(ReportTargets target, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllTargets", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        MultiValueParameter[] GetAllTargets();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetTargetFilters", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        ReportTargetFilter[] GetTargetFilters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/ListReports", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        ReportList ListReports(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoadSavedReportParameterSe" +
            "t", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoadStandardReportParameterD" +
            "ataset", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        ReportParameters LoadStandardReportParameterDataset(int reportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFileContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        GetReportFileContentResponse GetReportFileContent(GetReportFileContentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFilePath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        string GetReportFilePath(ReportKind reportKind, ReportSavedParameters reportParameterObject, string connectionId, int priority);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/InitializeReportFileContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        string InitializeReportFileContent();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/CancelReportFileContent", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        void CancelReportFileContent(string connectionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportConnectionQueueSize" +
            "", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        int GetReportConnectionQueueSize();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportConnectionActiveSi" +
            "ze", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        int GetReportConnectionActiveSize();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SaveReportParameters", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        int SaveReportParameters(ReportSavedParameters reportSavedParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateReportParameters", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        void UpdateReportParameters(ReportSavedParameters reportUpdateParameters);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteSavedReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        int DeleteSavedReport(int reportParameterId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetReportFormats", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        string[] GetReportFormats(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/UpdateScheduleProperties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        void UpdateScheduleProperties(ScheduledReport scheduledReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetScheduledReports", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        ScheduledReport[] GetScheduledReports(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetScheduleProperties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        ScheduledReport GetScheduleProperties(int scheduledReportId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetLastRunReports", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        LastRunReport[] GetLastRunReports(int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetAllLastRunTasks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        LastRunReport[] GetAllLastRunTasks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/AddLastRunReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        void AddLastRunReport(LastRunReport lastRunReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetMaintenanceProperties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        int SetMaintenanceProperties(MaintenanceTask maintenanceTask);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMaintenanceTasks", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        MaintenanceTask[] GetMaintenanceTasks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetMaintenanceProperties", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        MaintenanceTask GetMaintenanceProperties(int taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DeleteMaintenance", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        void DeleteMaintenance(int taskId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Restart", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        void Restart();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/GetCLIs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GraphReportBase))]
        string[] GetCLIs(ReportParameterBase parameters);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum MaintenanceType {
        
        /// <remarks/>
        HistoricalReport,
        
        /// <remarks/>
        ResetRealtimeStatistics,
        
        /// <remarks/>
        ResetWebServices,
        
        /// <remarks/>
        ReindexDatabase,
        
        /// <remarks/>
        BackupDatabase,
        
        /// <remarks/>
        UpdateStatisticsDatabase,
        
        /// <remarks/>
        WallboardMessage,
        
        // The name the broker uses; it travels as the name above.
        Wallboard = WallboardMessage,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ReportGroups {
        
        /// <remarks/>
        Ungrouped,
        
        /// <remarks/>
        Hour,
        
        /// <remarks/>
        Day,
        
        /// <remarks/>
        Week,
        
        /// <remarks/>
        HuntGroup,
        
        /// <remarks/>
        CSR,
        
        /// <remarks/>
        CLI,
        
        /// <remarks/>
        DDI,
        
        /// <remarks/>
        AccountCode,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ReportFilters {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        Answered,
        
        /// <remarks/>
        Refused,
        
        /// <remarks/>
        OverflowedLost,
        
        /// <remarks/>
        OverflowedAnswered,
        
        /// <remarks/>
        Transferred,
        
        /// <remarks/>
        LostCalls,
        
        /// <remarks/>
        RoutedToVoiceMail,
        
        /// <remarks/>
        Calls,
        
        /// <remarks/>
        Shifts,
        
        /// <remarks/>
        Lunch,
        
        /// <remarks/>
        Breaks,
        
        /// <remarks/>
        TalkTime,
        
        /// <remarks/>
        Performance,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum ReportKind {
        
        /// <remarks/>
        Standard,
        
        /// <remarks/>
        Saved,
    }
}
