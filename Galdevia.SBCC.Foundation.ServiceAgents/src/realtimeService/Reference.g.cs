namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetDataAnalyzerRegistrationsDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetDataAnalyzerRegistrationsDelegate;
        
        private System.Threading.SendOrPostCallback onGetDataAnalyzerRegistrationsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginUnRegisterDataAnalyzerInstanceDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndUnRegisterDataAnalyzerInstanceDelegate;
        
        private System.Threading.SendOrPostCallback onUnRegisterDataAnalyzerInstanceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRefreshManagedSwitchListDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRefreshManagedSwitchListDelegate;
        
        private System.Threading.SendOrPostCallback onRefreshManagedSwitchListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginConfigurationInitializedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndConfigurationInitializedDelegate;
        
        private System.Threading.SendOrPostCallback onConfigurationInitializedCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginDiagnosticsGetUpTimeDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndDiagnosticsGetUpTimeDelegate;
        
        private System.Threading.SendOrPostCallback onDiagnosticsGetUpTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetDiagnosticsRawAnsweredTotalDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetDiagnosticsRawAnsweredTotalDelegate;
        
        private System.Threading.SendOrPostCallback onGetDiagnosticsRawAnsweredTotalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetQueueManagementCountersDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetQueueManagementCountersDelegate;
        
        private System.Threading.SendOrPostCallback onGetQueueManagementCountersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetStackDumpCountDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetStackDumpCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetStackDumpCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetStackDumpItemDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetStackDumpItemDelegate;
        
        private System.Threading.SendOrPostCallback onGetStackDumpItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetCacheStatusDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetCacheStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetCacheStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginSetCallPurgeTimeDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndSetCallPurgeTimeDelegate;
        
        private System.Threading.SendOrPostCallback onSetCallPurgeTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginResetVolatileStatsDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndResetVolatileStatsDelegate;
        
        private System.Threading.SendOrPostCallback onResetVolatileStatsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginReleaseLicenceDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndReleaseLicenceDelegate;
        
        private System.Threading.SendOrPostCallback onReleaseLicenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginConsumeLicenceDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndConsumeLicenceDelegate;
        
        private System.Threading.SendOrPostCallback onConsumeLicenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginLicenceCountDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndLicenceCountDelegate;
        
        private System.Threading.SendOrPostCallback onLicenceCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginLicenceTotalDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndLicenceTotalDelegate;
        
        private System.Threading.SendOrPostCallback onLicenceTotalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetSwitchCacheDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetSwitchCacheDelegate;
        
        private System.Threading.SendOrPostCallback onGetSwitchCacheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetAgentCacheDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetAgentCacheDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentCacheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetHuntGroupCacheDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetHuntGroupCacheDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuntGroupCacheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetHuntGroupMembershipCacheDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetHuntGroupMembershipCacheDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuntGroupMembershipCacheCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetViewDefinitionsDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetViewDefinitionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetViewDefinitionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetStatsROTDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetStatsROTDelegate;
        
        private System.Threading.SendOrPostCallback onGetStatsROTCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginSetASAThresholdDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndSetASAThresholdDelegate;
        
        private System.Threading.SendOrPostCallback onSetASAThresholdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetASAThresholdDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetASAThresholdDelegate;
        
        private System.Threading.SendOrPostCallback onGetASAThresholdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetAgentActivityStatusDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetAgentActivityStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetAgentActivityStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginManageSwitchRegistrationDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndManageSwitchRegistrationDelegate;
        
        private System.Threading.SendOrPostCallback onManageSwitchRegistrationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRequestSwitchEndPointListDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRequestSwitchEndPointListDelegate;
        
        private System.Threading.SendOrPostCallback onRequestSwitchEndPointListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetServerTimeReferenceDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetServerTimeReferenceDelegate;
        
        private System.Threading.SendOrPostCallback onGetServerTimeReferenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginSetDASwitchLinkStatusDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndSetDASwitchLinkStatusDelegate;
        
        private System.Threading.SendOrPostCallback onSetDASwitchLinkStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddSwitchUnitDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddSwitchUnitDelegate;
        
        private System.Threading.SendOrPostCallback onAddSwitchUnitCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginUpdateSwitchInfoDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndUpdateSwitchInfoDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSwitchInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddAgentDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddAgentDelegate;
        
        private System.Threading.SendOrPostCallback onAddAgentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveAgentDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveAgentDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveAgentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddHuntGroupToAsaDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddHuntGroupToAsaDelegate;
        
        private System.Threading.SendOrPostCallback onAddHuntGroupToAsaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddHGStateDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddHGStateDelegate;
        
        private System.Threading.SendOrPostCallback onAddHGStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddAgentActivityDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddAgentActivityDelegate;
        
        private System.Threading.SendOrPostCallback onAddAgentActivityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginEndAgentActivityDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndEndAgentActivityDelegate;
        
        private System.Threading.SendOrPostCallback onEndAgentActivityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddHGDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddHGDelegate;
        
        private System.Threading.SendOrPostCallback onAddHGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveHGDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveHGDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveHGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddAgentsToHGDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddAgentsToHGDelegate;
        
        private System.Threading.SendOrPostCallback onAddAgentsToHGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveAgentsFromHGDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveAgentsFromHGDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveAgentsFromHGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddExtensionDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddExtensionDelegate;
        
        private System.Threading.SendOrPostCallback onAddExtensionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveExtensionDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveExtensionDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveExtensionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddExtensionsToHGDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddExtensionsToHGDelegate;
        
        private System.Threading.SendOrPostCallback onAddExtensionsToHGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveExtensiosFromHGDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveExtensiosFromHGDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveExtensiosFromHGCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddTrunkGroupDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddTrunkGroupDelegate;
        
        private System.Threading.SendOrPostCallback onAddTrunkGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddVMGroupDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddVMGroupDelegate;
        
        private System.Threading.SendOrPostCallback onAddVMGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginVoiceMailBoxMessageStatusDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndVoiceMailBoxMessageStatusDelegate;
        
        private System.Threading.SendOrPostCallback onVoiceMailBoxMessageStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddVMSelectionDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddVMSelectionDelegate;
        
        private System.Threading.SendOrPostCallback onAddVMSelectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginLineCongestionStatusDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndLineCongestionStatusDelegate;
        
        private System.Threading.SendOrPostCallback onLineCongestionStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetLineCongestionStatusDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetLineCongestionStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetLineCongestionStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveTrunkGroupDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveTrunkGroupDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveTrunkGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveVMGroupDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveVMGroupDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveVMGroupCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRemoveSwitchDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRemoveSwitchDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveSwitchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddCallDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddCallDelegate;
        
        private System.Threading.SendOrPostCallback onAddCallCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginUpdateCallDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndUpdateCallDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateCallCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRequestStatsDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRequestStatsDelegate;
        
        private System.Threading.SendOrPostCallback onRequestStatsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginResetStatsDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndResetStatsDelegate;
        
        private System.Threading.SendOrPostCallback onResetStatsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetLastResetTimeDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetLastResetTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetLastResetTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginAddAlarmDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndAddAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onAddAlarmCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginDeleteAlarmDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndDeleteAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAlarmCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginGetAlarmsDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndGetAlarmsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAlarmsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginDeleteAlarmExDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndDeleteAlarmExDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAlarmExCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRefreshAlarmTriggerLevelDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRefreshAlarmTriggerLevelDelegate;
        
        private System.Threading.SendOrPostCallback onRefreshAlarmTriggerLevelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginRegisterDataAnalyzerDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndRegisterDataAnalyzerDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterDataAnalyzerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        private System.EventHandler<GetDataAnalyzerRegistrationsCompletedEventArgs> getDataAnalyzerRegistrationsCompleted;
        
        private System.EventHandler<UnRegisterDataAnalyzerInstanceCompletedEventArgs> unRegisterDataAnalyzerInstanceCompleted;
        
        private System.EventHandler<RefreshManagedSwitchListCompletedEventArgs> refreshManagedSwitchListCompleted;
        
        private System.EventHandler<ConfigurationInitializedCompletedEventArgs> configurationInitializedCompleted;
        
        private System.EventHandler<DiagnosticsGetUpTimeCompletedEventArgs> diagnosticsGetUpTimeCompleted;
        
        private System.EventHandler<GetDiagnosticsRawAnsweredTotalCompletedEventArgs> getDiagnosticsRawAnsweredTotalCompleted;

        private System.EventHandler<GetQueueManagementCountersCompletedEventArgs> getQueueManagementCountersCompleted;

        private System.EventHandler<GetStackDumpCountCompletedEventArgs> getStackDumpCountCompleted;

        private System.EventHandler<GetStackDumpItemCompletedEventArgs> getStackDumpItemCompleted;

        private System.EventHandler<GetCacheStatusCompletedEventArgs> getCacheStatusCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setCallPurgeTimeCompleted;

        private System.EventHandler<ResetVolatileStatsCompletedEventArgs> resetVolatileStatsCompleted;

        private System.EventHandler<ReleaseLicenceCompletedEventArgs> releaseLicenceCompleted;

        private System.EventHandler<ConsumeLicenceCompletedEventArgs> consumeLicenceCompleted;

        private System.EventHandler<LicenceCountCompletedEventArgs> licenceCountCompleted;

        private System.EventHandler<LicenceTotalCompletedEventArgs> licenceTotalCompleted;

        private System.EventHandler<GetSwitchCacheCompletedEventArgs> getSwitchCacheCompleted;

        private System.EventHandler<GetAgentCacheCompletedEventArgs> getAgentCacheCompleted;

        private System.EventHandler<GetHuntGroupCacheCompletedEventArgs> getHuntGroupCacheCompleted;
        
        private System.EventHandler<GetHuntGroupMembershipCacheCompletedEventArgs> getHuntGroupMembershipCacheCompleted;

        private System.EventHandler<GetViewDefinitionsCompletedEventArgs> getViewDefinitionsCompleted;

        private System.EventHandler<GetStatsROTCompletedEventArgs> getStatsROTCompleted;

        private System.EventHandler<SetASAThresholdCompletedEventArgs> setASAThresholdCompleted;

        private System.EventHandler<GetASAThresholdCompletedEventArgs> getASAThresholdCompleted;

        private System.EventHandler<GetAgentActivityStatusCompletedEventArgs> getAgentActivityStatusCompleted;

        private System.EventHandler<ManageSwitchRegistrationCompletedEventArgs> manageSwitchRegistrationCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> requestSwitchEndPointListCompleted;

        private System.EventHandler<GetServerTimeReferenceCompletedEventArgs> getServerTimeReferenceCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setDASwitchLinkStatusCompleted;

        private System.EventHandler<AddSwitchUnitCompletedEventArgs> addSwitchUnitCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateSwitchInfoCompleted;

        private System.EventHandler<AddAgentCompletedEventArgs> addAgentCompleted;

        private System.EventHandler<RemoveAgentCompletedEventArgs> removeAgentCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addHuntGroupToAsaCompleted;

        private System.EventHandler<AddHGStateCompletedEventArgs> addHGStateCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addAgentActivityCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> endAgentActivityCompleted;

        private System.EventHandler<AddHGCompletedEventArgs> addHGCompleted;

        private System.EventHandler<RemoveHGCompletedEventArgs> removeHGCompleted;

        private System.EventHandler<AddAgentsToHGCompletedEventArgs> addAgentsToHGCompleted;

        private System.EventHandler<RemoveAgentsFromHGCompletedEventArgs> removeAgentsFromHGCompleted;

        private System.EventHandler<AddExtensionCompletedEventArgs> addExtensionCompleted;

        private System.EventHandler<RemoveExtensionCompletedEventArgs> removeExtensionCompleted;

        private System.EventHandler<AddExtensionsToHGCompletedEventArgs> addExtensionsToHGCompleted;

        private System.EventHandler<RemoveExtensiosFromHGCompletedEventArgs> removeExtensiosFromHGCompleted;
        
        private System.EventHandler<AddTrunkGroupCompletedEventArgs> addTrunkGroupCompleted;

        private System.EventHandler<AddVMGroupCompletedEventArgs> addVMGroupCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> voiceMailBoxMessageStatusCompleted;

        private System.EventHandler<AddVMSelectionCompletedEventArgs> addVMSelectionCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> lineCongestionStatusCompleted;
         
        private System.EventHandler<GetLineCongestionStatusCompletedEventArgs> getLineCongestionStatusCompleted;

        private System.EventHandler<RemoveTrunkGroupCompletedEventArgs> removeTrunkGroupCompleted;

        private System.EventHandler<RemoveVMGroupCompletedEventArgs> removeVMGroupCompleted;

        private System.EventHandler<RemoveSwitchCompletedEventArgs> removeSwitchCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> addCallCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateCallCompleted;

        private System.EventHandler<RequestStatsCompletedEventArgs> requestStatsCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> resetStatsCompleted;

        private System.EventHandler<GetLastResetTimeCompletedEventArgs> getLastResetTimeCompleted;

        private System.EventHandler<AddAlarmCompletedEventArgs> addAlarmCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteAlarmCompleted;

        private System.EventHandler<GetAlarmsCompletedEventArgs> getAlarmsCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteAlarmExCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> refreshAlarmTriggerLevelCompleted;

        private System.EventHandler<RegisterDataAnalyzerCompletedEventArgs> registerDataAnalyzerCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> openCompleted;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> closeCompleted;
    }
}
