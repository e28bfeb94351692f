namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.com/Sbcc/RealTimeStat/2008/01", ConfigurationName="realtimeService.GaldeviaSbccRealTimeStatContract")]
    public interface GaldeviaSbccRealTimeStatContract {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDataAnal" +
            "yzerRegistrations", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDataAnal" +
            "yzerRegistrationsResponse")]
        System.IAsyncResult BeginGetDataAnalyzerRegistrations(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<DataAnalyzerRegistration> EndGetDataAnalyzerRegistrations(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UnRegisterDataA" +
            "nalyzerInstance", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UnRegisterDataA" +
            "nalyzerInstanceResponse")]
        System.IAsyncResult BeginUnRegisterDataAnalyzerInstance(System.Guid uniqueId, System.AsyncCallback callback, object asyncState);
        
        bool EndUnRegisterDataAnalyzerInstance(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshManagedSwi" +
            "tchList", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshManagedSwi" +
            "tchListResponse")]
        System.IAsyncResult BeginRefreshManagedSwitchList(DASwitchRegistrationListUpdate daRegistationSwitchUpdate, System.AsyncCallback callback, object asyncState);
        
        bool EndRefreshManagedSwitchList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/Configuratio" +
            "nInitialized", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/Configuratio" +
            "nInitializedResponse")]
        System.IAsyncResult BeginConfigurationInitialized(System.AsyncCallback callback, object asyncState);
        
        bool EndConfigurationInitialized(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/Diagnostics" +
            "GetUpTime", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/Diagnostics" +
            "GetUpTimeResponse")]
        System.IAsyncResult BeginDiagnosticsGetUpTime(System.AsyncCallback callback, object asyncState);
        
        string EndDiagnosticsGetUpTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDiagnosti" +
            "csRawAnsweredTotal", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDiagnosti" +
            "csRawAnsweredTotalResponse")]
        System.IAsyncResult BeginGetDiagnosticsRawAnsweredTotal(System.AsyncCallback callback, object asyncState);
        
        string EndGetDiagnosticsRawAnsweredTotal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetQueueManage" +
            "mentCounters", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetQueueManage" +
            "mentCountersResponse")]
        System.IAsyncResult BeginGetQueueManagementCounters(bool enableTableCounters, System.AsyncCallback callback, object asyncState);
        
        string EndGetQueueManagementCounters(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpCo" +
            "unt", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpCo" +
            "untResponse")]
        System.IAsyncResult BeginGetStackDumpCount(System.AsyncCallback callback, object asyncState);
        
        int EndGetStackDumpCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpIt" +
            "em", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpIt" +
            "emResponse")]
        System.IAsyncResult BeginGetStackDumpItem(int indexNo, System.AsyncCallback callback, object asyncState);
        
        string EndGetStackDumpItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetCacheStatus", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetCacheStatusRe" +
            "sponse")]
        System.IAsyncResult BeginGetCacheStatus(System.AsyncCallback callback, object asyncState);
        
        RealTimeCacheInfo EndGetCacheStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetCallPurgeTime", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetCallPurgeTimeRe" +
            "sponse")]
        System.IAsyncResult BeginSetCallPurgeTime(int timeToLive, System.AsyncCallback callback, object asyncState);
        
        void EndSetCallPurgeTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetVolatileStats", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetVolatileStat" +
            "sResponse")]
        System.IAsyncResult BeginResetVolatileStats(ResetVolatileStatsMsg reset, System.AsyncCallback callback, object asyncState);
        
        bool EndResetVolatileStats(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ReleaseLicenc" +
            "e", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ReleaseLicenc" +
            "eResponse")]
        System.IAsyncResult BeginReleaseLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, bool force, bool manualInit, System.AsyncCallback callback, object asyncState);
        
        bool EndReleaseLicence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ConsumeLicen" +
            "ce", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ConsumeLicen" +
            "ceResponse")]
        System.IAsyncResult BeginConsumeLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, System.AsyncCallback callback, object asyncState);
        
        bool EndConsumeLicence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceCoun" +
            "t", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceCoun" +
            "tResponse")]
        System.IAsyncResult BeginLicenceCount(int switchIdentifier, int role, System.AsyncCallback callback, object asyncState);
        
        int EndLicenceCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceTotal" +
            "", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceTotal" +
            "Response")]
        System.IAsyncResult BeginLicenceTotal(int switchIdentifier, int role, System.AsyncCallback callback, object asyncState);
        
        int EndLicenceTotal(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetSwitchCach" +
            "e", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetSwitchCach" +
            "eResponse")]
        System.IAsyncResult BeginGetSwitchCache(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<SwitchUnitMessage> EndGetSwitchCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentCache" +
            "", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentCache" +
            "Response")]
        System.IAsyncResult BeginGetAgentCache(int switchIdentifier, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Agent> EndGetAgentCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupCa" +
            "che", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupCa" +
            "cheResponse")]
        System.IAsyncResult BeginGetHuntGroupCache(int switchIdentifier, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<HG> EndGetHuntGroupCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupMe" +
            "mbershipCache", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupMe" +
            "mbershipCacheResponse")]
        System.IAsyncResult BeginGetHuntGroupMembershipCache(int switchIdentifier, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<AgentToHGSimple> EndGetHuntGroupMembershipCache(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetViewDefini" +
            "tions", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetViewDefini" +
            "tionsResponse")]
        System.IAsyncResult BeginGetViewDefinitions(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<SupervisorViews> EndGetViewDefinitions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStatsROT", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStatsROTRe" +
            "sponse")]
        System.IAsyncResult BeginGetStatsROT(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<StatDefinition> EndGetStatsROT(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetASAThreshold", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetASAThreshold" +
            "Response")]
        System.IAsyncResult BeginSetASAThreshold(ThresholdSecondsValue secondsValue, System.AsyncCallback callback, object asyncState);
        
        bool EndSetASAThreshold(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetASAThreshold", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetASAThreshol" +
            "dResponse")]
        System.IAsyncResult BeginGetASAThreshold(int viewId, System.AsyncCallback callback, object asyncState);
        
        ThresholdSecondsValue EndGetASAThreshold(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentActivityS" +
            "tatus", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentActivityS" +
            "tatusResponse")]
        System.IAsyncResult BeginGetAgentActivityStatus(int agentId, int huntGroupId, System.AsyncCallback callback, object asyncState);
        
        int EndGetAgentActivityStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ManageSwitchReg" +
            "istration", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ManageSwitchReg" +
            "istrationResponse")]
        System.IAsyncResult BeginManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest, System.AsyncCallback callback, object asyncState);
        
        bool EndManageSwitchRegistration(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RequestSwitchE" +
            "ndPointList")]
        System.IAsyncResult BeginRequestSwitchEndPointList(System.Guid daRegistration, SwitchConfigurationStatus filter, System.AsyncCallback callback, object asyncState);
        
        void EndRequestSwitchEndPointList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetServerTimeR" +
            "eference", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetServerTimeR" +
            "eferenceResponse")]
        System.IAsyncResult BeginGetServerTimeReference(System.AsyncCallback callback, object asyncState);
        
        ServiceTimeReference EndGetServerTimeReference(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetDASwitchLinkSta" +
            "tus")]
        System.IAsyncResult BeginSetDASwitchLinkStatus(SwitchConnectionStatusUpdate linkStatus, System.AsyncCallback callback, object asyncState);
        
        void EndSetDASwitchLinkStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddSwitchUnit", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddSwitchUnitRe" +
            "sponse")]
        System.IAsyncResult BeginAddSwitchUnit(SwitchUnitMessage switchUnit, System.AsyncCallback callback, object asyncState);
        
        int EndAddSwitchUnit(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UpdateSwitchInfo")]
        System.IAsyncResult BeginUpdateSwitchInfo(SwitchDetailsUpdate switchInfo, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateSwitchInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgent", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentResp" +
            "onse")]
        System.IAsyncResult BeginAddAgent(Agent agent, System.AsyncCallback callback, object asyncState);
        
        int EndAddAgent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgent", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgentRe" +
            "sponse")]
        System.IAsyncResult BeginRemoveAgent(Agent agent, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveAgent(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHuntGroupToA" +
            "sa")]
        System.IAsyncResult BeginAddHuntGroupToAsa(int huntGroupId, int viewId, System.AsyncCallback callback, object asyncState);
        
        void EndAddHuntGroupToAsa(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHGState", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHGStateRes" +
            "ponse")]
        System.IAsyncResult BeginAddHGState(HGState hgs, System.AsyncCallback callback, object asyncState);
        
        bool EndAddHGState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentActivity")]
        System.IAsyncResult BeginAddAgentActivity(AgentActivity aa, System.AsyncCallback callback, object asyncState);
        
        void EndAddAgentActivity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/EndAgentActivity")]
        System.IAsyncResult BeginEndAgentActivity(AgentActivity aa, System.AsyncCallback callback, object asyncState);
        
        void EndEndAgentActivity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHG", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHGResponse" +
            "")]
        System.IAsyncResult BeginAddHG(HG hg, System.AsyncCallback callback, object asyncState);
        
        int EndAddHG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveHG", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveHGRespo" +
            "nse")]
        System.IAsyncResult BeginRemoveHG(HG hg, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveHG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentsToHG", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentsToHGR" +
            "esponse")]
        System.IAsyncResult BeginAddAgentsToHG(AgentToHG aghg, System.AsyncCallback callback, object asyncState);
        
        bool EndAddAgentsToHG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgentsFromHG", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgentsFromH" +
            "GResponse")]
        System.IAsyncResult BeginRemoveAgentsFromHG(AgentToHG aghg, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveAgentsFromHG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtension", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtensionRe" +
            "sponse")]
        System.IAsyncResult BeginAddExtension(Extension ex, System.AsyncCallback callback, object asyncState);
        
        int EndAddExtension(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtension", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtensionR" +
            "esponse")]
        System.IAsyncResult BeginRemoveExtension(Extension @extension, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveExtension(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtensionsToHG", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtensionsToH" +
            "GResponse")]
        System.IAsyncResult BeginAddExtensionsToHG(ExtensionToHG exhg, System.AsyncCallback callback, object asyncState);
        
        bool EndAddExtensionsToHG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtensios" +
            "FromHG", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtensios" +
            "FromHGResponse")]
        System.IAsyncResult BeginRemoveExtensiosFromHG(ExtensionToHG exhg, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveExtensiosFromHG(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddTrunkGroup", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddTrunkGroupR" +
            "esponse")]
        System.IAsyncResult BeginAddTrunkGroup(TrunkGroup tg, System.AsyncCallback callback, object asyncState);
        
        short EndAddTrunkGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMGroup", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMGroupRes" +
            "ponse")]
        System.IAsyncResult BeginAddVMGroup(VMGroup vg, System.AsyncCallback callback, object asyncState);
        
        short EndAddVMGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/VoiceMailBoxMes" +
            "sageStatus", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/VoiceMailBoxMes" +
            "sageStatusResponse")]
        System.IAsyncResult BeginVoiceMailBoxMessageStatus(VoiceMessageBoxMsgStatus vmMsgStatus, System.AsyncCallback callback, object asyncState);
        
        void EndVoiceMailBoxMessageStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMSelection", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMSelectionR" +
            "esponse")]
        System.IAsyncResult BeginAddVMSelection(VMSelection vs, System.AsyncCallback callback, object asyncState);
        
        short EndAddVMSelection(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LineCongestio" +
            "nStatus", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LineCongestio" +
            "nStatusResponse")]
        System.IAsyncResult BeginLineCongestionStatus(LineCongestionStatus lineCongestionStatus, System.AsyncCallback callback, object asyncState);
        
        void EndLineCongestionStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLineCongesti" +
            "onStatus", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLineCongesti" +
            "onStatusResponse")]
        System.IAsyncResult BeginGetLineCongestionStatus(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<int> EndGetLineCongestionStatus(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveTrunkGro" +
            "up", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveTrunkGro" +
            "upResponse")]
        System.IAsyncResult BeginRemoveTrunkGroup(TrunkGroup tg, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveTrunkGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveVMGroup", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveVMGroup" +
            "Response")]
        System.IAsyncResult BeginRemoveVMGroup(VMGroup vg, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveVMGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveSwitch", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveSwitchR" +
            "esponse")]
        System.IAsyncResult BeginRemoveSwitch(SwitchUnitMessage sw, System.AsyncCallback callback, object asyncState);
        
        bool EndRemoveSwitch(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddCall")]
        System.IAsyncResult BeginAddCall(CallList cl, System.AsyncCallback callback, object asyncState);
        
        void EndAddCall(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UpdateCall", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UpdateCallRe" +
            "sponse")]
        System.IAsyncResult BeginUpdateCall(CallList cl, System.AsyncCallback callback, object asyncState);
        
        void EndUpdateCall(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RequestStats", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RequestStatsR" +
            "esponse")]
        System.IAsyncResult BeginRequestStats(System.Collections.ObjectModel.ObservableCollection<StatRequest> statRequest, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<StatResult> EndRequestStats(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetStats", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetStatsRe" +
            "sponse")]
        System.IAsyncResult BeginResetStats(int userId, System.AsyncCallback callback, object asyncState);
        
        void EndResetStats(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLastResetT" +
            "ime", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLastResetT" +
            "imeResponse")]
        System.IAsyncResult BeginGetLastResetTime(System.AsyncCallback callback, object asyncState);
        
        LastStatsReset EndGetLastResetTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAlarm", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAlarmRes" +
            "ponse")]
        System.IAsyncResult BeginAddAlarm(AddAlarmRequest alarmDef, System.AsyncCallback callback, object asyncState);
        
        int EndAddAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarm", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarmR" +
            "esponse")]
        System.IAsyncResult BeginDeleteAlarm(DeleteAlarmRequest alarmRequest, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAlarms", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAlarmsRespo" +
            "nse")]
        System.IAsyncResult BeginGetAlarms(System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest> EndGetAlarms(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarmEx", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarmEx" +
            "Response")]
        System.IAsyncResult BeginDeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteAlarmEx(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshAlarmTri" +
            "ggerLevel", ReplyAction="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshAlarmTri" +
            "ggerLevelResponse")]
        System.IAsyncResult BeginRefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList, System.AsyncCallback callback, object asyncState);
        
        void EndRefreshAlarmTriggerLevel(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RegisterD" +
                "ataAnalyzer", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RegisterD" +
                "ataAnalyzerResponse")]
        System.IAsyncResult BeginRegisterDataAnalyzer(DataAnalyzerRegistration regDetails, System.AsyncCallback callback, object asyncState);
        
        long EndRegisterDataAnalyzer(System.IAsyncResult result);
    }
}
