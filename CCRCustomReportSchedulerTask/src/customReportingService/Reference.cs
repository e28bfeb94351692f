using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
namespace CCRCustomReportSchedulerTask.customReportingService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterReportDataForRendering", WrapperNamespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", IsWrapped=true)]
    public class RegisterReportDataForRenderingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] reportData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=1)]
        public StandardParameters standardParameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=2)]
        public StatisticGroups statisticGroups;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=3)]
        public string exportedPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=4)]
        public int supervisorID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=5)]
        public string reportTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=6)]
        public string baseReportTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=7)]
        public bool autoSizeView;
        
        public RegisterReportDataForRenderingRequest() {
        }
        
        public RegisterReportDataForRenderingRequest(byte[] reportData, StandardParameters standardParameters, StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView) {
            this.reportData = reportData;
            this.standardParameters = standardParameters;
            this.statisticGroups = statisticGroups;
            this.exportedPath = exportedPath;
            this.supervisorID = supervisorID;
            this.reportTitle = reportTitle;
            this.baseReportTitle = baseReportTitle;
            this.autoSizeView = autoSizeView;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterReportDataForRenderingResponse", WrapperNamespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", IsWrapped=true)]
    public class RegisterReportDataForRenderingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=0)]
        public string RegisterReportDataForRenderingResult;
        
        public RegisterReportDataForRenderingResponse() {
        }
        
        public RegisterReportDataForRenderingResponse(string RegisterReportDataForRenderingResult) {
            this.RegisterReportDataForRenderingResult = RegisterReportDataForRenderingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CustomReportingSoapClient : System.ServiceModel.ClientBase<CustomReportingSoap>, CustomReportingSoap {
        
        public CustomReportingSoapClient() {
        }
        
        public CustomReportingSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CustomReportingSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CustomReportingSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CustomReportingSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void Initialize() {
            base.Channel.Initialize();
        }
        
        public vwCustomReportingState GetAgentStateDefinition() {
            return base.Channel.GetAgentStateDefinition();
        }
        
        public vwCustomReportingCall GetCallDefinition() {
            return base.Channel.GetCallDefinition();
        }
        
        public vwCustomReportingQueue GetQueueDefinition() {
            return base.Channel.GetQueueDefinition();
        }
        
        public vwCustomReportingAgent GetAgentDefinition() {
            return base.Channel.GetAgentDefinition();
        }
        
        public CustomReportingVoicemail GetVoicemailDefinition() {
            return base.Channel.GetVoicemailDefinition();
        }
        
        public CustomReportingSystem GetSystemDefinition() {
            return base.Channel.GetSystemDefinition();
        }
        
        public vwCustomReportingMessage GetMessagesDefinition() {
            return base.Channel.GetMessagesDefinition();
        }
        
        public vwCustomReportingSystemDowntime GetSystemDowntimeDefinition() {
            return base.Channel.GetSystemDowntimeDefinition();
        }
        
        public vwCustomReportingAlarm GetAlarmDefinition() {
            return base.Channel.GetAlarmDefinition();
        }
        
        public vwCustomReportingVoicemailTag GetVoicemailTagDefinition() {
            return base.Channel.GetVoicemailTagDefinition();
        }
        
        public global::System.Data.DataTable GetCalls(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetCalls(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetQueues(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetQueues(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetAgents(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetAgents(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetAgentStates(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetAgentStates(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetSystem(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetSystem(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetVoicemail(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetVoicemail(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetAlarms(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetAlarms(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetMessages(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetMessages(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetSystemDowntimes(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetSystemDowntimes(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public global::System.Data.DataTable GetVoicemailTags(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetVoicemailTags(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public vwCustomReportingCall[] GetCallsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetCallsByGroup(standardParameters, statisticGroups, language);
        }
        
        public vwCustomReportingQueue[] GetQueuesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetQueuesByGroup(standardParameters, statisticGroups, language);
        }
        
        public vwCustomReportingAgent[] GetAgentsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetAgentsByGroup(standardParameters, statisticGroups, language);
        }
        
        public vwCustomReportingState[] GetAgentStatesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetAgentStatesByGroup(standardParameters, statisticGroups, language);
        }
        
        public CustomReportingSystem GetSystemByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetSystemByGroup(standardParameters, statisticGroups, language);
        }
        
        public CustomReportingVoicemail GetVoicemailByGroup(StandardParameters standardParameters, string language) {
            return base.Channel.GetVoicemailByGroup(standardParameters, language);
        }
        
        public vwCustomReportingAlarm[] GetAlarmsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, int supervisorID, string language) {
            return base.Channel.GetAlarmsByGroup(standardParameters, statisticGroups, supervisorID, language);
        }
        
        public vwCustomReportingMessage[] GetMessagesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetMessagesByGroup(standardParameters, statisticGroups, language);
        }
        
        public vwCustomReportingSystemDowntime[] GetSystemDowntimesByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetSystemDowntimesByGroup(standardParameters, statisticGroups, language);
        }
        
        public vwCustomReportingVoicemailTag[] GetVoicemailTagsByGroup(StandardParameters standardParameters, StatisticGroups statisticGroups, string language) {
            return base.Channel.GetVoicemailTagsByGroup(standardParameters, statisticGroups, language);
        }
        
        public string RegisterReportPathForRendering(string reportPath, StandardParameters standardParameters, StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView) {
            return base.Channel.RegisterReportPathForRendering(reportPath, standardParameters, statisticGroups, exportedPath, supervisorID, reportTitle, baseReportTitle, autoSizeView);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterReportDataForRenderingResponse CustomReportingSoap.RegisterReportDataForRendering(RegisterReportDataForRenderingRequest request) {
            return base.Channel.RegisterReportDataForRendering(request);
        }
        
        public string RegisterReportDataForRendering(byte[] reportData, StandardParameters standardParameters, StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView) {
            RegisterReportDataForRenderingRequest inValue = new RegisterReportDataForRenderingRequest();
            inValue.reportData = reportData;
            inValue.standardParameters = standardParameters;
            inValue.statisticGroups = statisticGroups;
            inValue.exportedPath = exportedPath;
            inValue.supervisorID = supervisorID;
            inValue.reportTitle = reportTitle;
            inValue.baseReportTitle = baseReportTitle;
            inValue.autoSizeView = autoSizeView;
            RegisterReportDataForRenderingResponse retVal = ((CustomReportingSoap)(this)).RegisterReportDataForRendering(inValue);
            return retVal.RegisterReportDataForRenderingResult;
        }
        
        public void CancelReportRendering(string registrationKey) {
            base.Channel.CancelReportRendering(registrationKey);
        }
        
        public void ClearReportRendering() {
            base.Channel.ClearReportRendering();
        }
    }
}
