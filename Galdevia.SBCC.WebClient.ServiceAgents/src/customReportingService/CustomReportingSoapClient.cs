namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CustomReportingSoapClient : System.ServiceModel.ClientBase<Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingSoap>, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingSoap {
        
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
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingState GetAgentStateDefinition() {
            return base.Channel.GetAgentStateDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingCall GetCallDefinition() {
            return base.Channel.GetCallDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingQueue GetQueueDefinition() {
            return base.Channel.GetQueueDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingAgent GetAgentDefinition() {
            return base.Channel.GetAgentDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingVoicemail GetVoicemailDefinition() {
            return base.Channel.GetVoicemailDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingSystem GetSystemDefinition() {
            return base.Channel.GetSystemDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingMessage GetMessagesDefinition() {
            return base.Channel.GetMessagesDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingSystemDowntime GetSystemDowntimeDefinition() {
            return base.Channel.GetSystemDowntimeDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingAlarm GetAlarmDefinition() {
            return base.Channel.GetAlarmDefinition();
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingVoicemailTag GetVoicemailTagDefinition() {
            return base.Channel.GetVoicemailTagDefinition();
        }
        
        public System.Data.DataTable GetCalls(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetCalls(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetQueues(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetQueues(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetAgents(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetAgents(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetAgentStates(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetAgentStates(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetSystem(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetSystem(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetVoicemail(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetVoicemail(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetAlarms(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetAlarms(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetMessages(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetMessages(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetSystemDowntimes(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetSystemDowntimes(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public System.Data.DataTable GetVoicemailTags(System.DateTime startDate, System.DateTime endDate, string startHours, string endHours, bool includeSaturdays, bool includeSundays, bool includeInternalCalls, int answerThreshold, int lostThreshold, string language, int minTalkThreshold, int maxTalkThreshold) {
            return base.Channel.GetVoicemailTags(startDate, endDate, startHours, endHours, includeSaturdays, includeSundays, includeInternalCalls, answerThreshold, lostThreshold, language, minTalkThreshold, maxTalkThreshold);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingCall[] GetCallsByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetCallsByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingQueue[] GetQueuesByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetQueuesByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingAgent[] GetAgentsByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetAgentsByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingState[] GetAgentStatesByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetAgentStatesByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingSystem GetSystemByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetSystemByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingVoicemail GetVoicemailByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, string language) {
            return base.Channel.GetVoicemailByGroup(standardParameters, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingAlarm[] GetAlarmsByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, int supervisorID, string language) {
            return base.Channel.GetAlarmsByGroup(standardParameters, statisticGroups, supervisorID, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingMessage[] GetMessagesByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetMessagesByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingSystemDowntime[] GetSystemDowntimesByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetSystemDowntimesByGroup(standardParameters, statisticGroups, language);
        }
        
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.vwCustomReportingVoicemailTag[] GetVoicemailTagsByGroup(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string language) {
            return base.Channel.GetVoicemailTagsByGroup(standardParameters, statisticGroups, language);
        }
        
        public string RegisterReportPathForRendering(string reportPath, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView) {
            return base.Channel.RegisterReportPathForRendering(reportPath, standardParameters, statisticGroups, exportedPath, supervisorID, reportTitle, baseReportTitle, autoSizeView);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.RegisterReportDataForRenderingResponse Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingSoap.RegisterReportDataForRendering(Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.RegisterReportDataForRenderingRequest request) {
            return base.Channel.RegisterReportDataForRendering(request);
        }
        
        public string RegisterReportDataForRendering(byte[] reportData, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView) {
            Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.RegisterReportDataForRenderingRequest inValue = new Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.RegisterReportDataForRenderingRequest();
            inValue.reportData = reportData;
            inValue.standardParameters = standardParameters;
            inValue.statisticGroups = statisticGroups;
            inValue.exportedPath = exportedPath;
            inValue.supervisorID = supervisorID;
            inValue.reportTitle = reportTitle;
            inValue.baseReportTitle = baseReportTitle;
            inValue.autoSizeView = autoSizeView;
            Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.RegisterReportDataForRenderingResponse retVal = ((Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.CustomReportingSoap)(this)).RegisterReportDataForRendering(inValue);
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
