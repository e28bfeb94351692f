using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
namespace CCRCustomReportSchedulerTask.customReportingService {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", ConfigurationName="customReportingService.CustomReportingSoap")]
    public interface CustomReportingSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/Initialize", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Initialize();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAgentStateDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingState GetAgentStateDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetCallDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingCall GetCallDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetQueueDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingQueue GetQueueDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAgentDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingAgent GetAgentDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetVoicemailDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomReportingVoicemail GetVoicemailDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetSystemDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomReportingSystem GetSystemDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetMessagesDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingMessage GetMessagesDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetSystemDowntimeDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingSystemDowntime GetSystemDowntimeDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAlarmDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingAlarm GetAlarmDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetVoicemailTagDefinition", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingVoicemailTag GetVoicemailTagDefinition();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetCalls", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetCalls(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetQueues", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetQueues(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAgents", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAgents(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAgentStates", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAgentStates(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetSystem", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetSystem(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetVoicemail", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetVoicemail(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAlarms", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetAlarms(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetMessages", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetMessages(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetSystemDowntimes", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetSystemDowntimes(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetVoicemailTags", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetVoicemailTags(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetCallsByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingCall[] GetCallsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetQueuesByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingQueue[] GetQueuesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAgentsByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingAgent[] GetAgentsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAgentStatesByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingState[] GetAgentStatesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetSystemByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomReportingSystem GetSystemByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetVoicemailByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomReportingVoicemail GetVoicemailByGroup(StandardParameters standardParameters, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetAlarmsByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingAlarm[] GetAlarmsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, int supervisorID, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetMessagesByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingMessage[] GetMessagesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetSystemDowntimesByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingSystemDowntime[] GetSystemDowntimesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.CCR.Services.ServiceContracts/2011/02/GetVoicemailTagsByGroup", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        vwCustomReportingVoicemailTag[] GetVoicemailTagsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Galdevia.CCR.Services.ServiceContracts/2011/02/RegisterReportPathForRendering", ReplyAction = "*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        string RegisterReportPathForRendering(string reportPath, StandardParameters standardParameters, StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Galdevia.CCR.Services.ServiceContracts/2011/02/RegisterReportDataForRendering", ReplyAction = "*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        RegisterReportDataForRenderingResponse RegisterReportDataForRendering(RegisterReportDataForRenderingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Galdevia.CCR.Services.ServiceContracts/2011/02/CancelReportRendering", ReplyAction = "*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void CancelReportRendering(string registrationKey);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Galdevia.CCR.Services.ServiceContracts/2011/02/ClearReportRendering", ReplyAction = "*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EntityKeyMember[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StructuralObject))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        void ClearReportRendering();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [System.FlagsAttribute()]
    public enum StatisticGroups {
        
        None = 1,
        
        CallQueueTime = 2,
        
        CallHeldTime = 4,
        
        CallDuration = 8,
        
        CallOverflow = 16,
        
        CallTransfer = 32,
        
        QueueBasic = 64,
        
        AgentBasic = 128,
        
        SystemBasic = 256,
        
        QueueTimes = 512,
        
        AgentTimes = 1024,
        
        SystemTimes = 2048,
        
        Voicemail = 4096,
        
        QueueThresholdDependent = 8192,
        
        AgentThresholdDependent = 16384,
        
        SystemThresholdDependent = 32768,
        
        CallAnsweredDuration = 65536,
        
        CallDerived = 131072,
        
        AgentTimecard = 262144,
        
        SystemTimecard = 524288,
        
        QueueIntervals = 1048576,
        
        AgentIntervals = 2097152,
        
        SystemIntervals = 4194304,
        
        AgentOutgoing = 8388608,
        
        SystemOutgoing = 16777216,
        
        SystemInformation = 33554432,
        
        All = 67108864,
    }
}
