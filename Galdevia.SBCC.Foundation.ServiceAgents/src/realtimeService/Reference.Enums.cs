namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CacheStatus", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum CacheStatus : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BootStrap = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDataConnection = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoDataAvailable = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataAvailable = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CacheInitiated = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CallSourceEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum CallSourceEnum : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutBound = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InBound = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CallStatType", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum CallStatType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Incoming = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Both = 3,
        // names the wallboard (031) uses
        none = None,
        externalcalls = Incoming,
        internalcalls = Internal,
        both = Both,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteAlarmLevelEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum DeleteAlarmLevelEnum : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Strict = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcceptDatabase = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcceptCache = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcceptIDOnly = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HGStateDatabaseEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum HGStateDatabaseEnum : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB7_ALL_AGENTS_BUSY = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB7_NIGHT_SERVICE = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB7_OUT_OF_SERVICE = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB7_NO_AGENTS_LOGGED_ON = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB7_IN_SERVICE = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB7_DEFAULT_UNDEFINED = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HGStatesEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum HGStatesEnum : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllCSRBusy = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NightService = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutOfService = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCSRLoggedOn = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InService = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkerInfoType", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum MarkerInfoType : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CLI = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallType = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallDirection = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Reason = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoggedOn = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoggedOff = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalLongestWaitTime = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingLongestWaitTime = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalAverageWaitTime = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingAverageWaitTime = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalLongestTimeInCurrentQueue = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IncomingLongestTimeInCurrentQueue = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallGuid = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitchId = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallsWaitingPeakInternal = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallsWaitingPeakExternal = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MI_ME_CALLID = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MI_ME_ORIG_CALLID = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MI_ME_CALL_CRM_ID = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MI_ME_CALL_SOURCE = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MI_ME_CALL_IS_CRM = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GUID = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallSource = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallNumber = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HoldInfo = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FORCED_AVAILABILITY_REASON = 49,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResetStatsEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum ResetStatsEnum : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unkown = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResetStatsLevelEnum", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum ResetStatsLevelEnum : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WarmReset = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ColdReset = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HardReset = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatGroup", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum StatGroup : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agent = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Huntgroup = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallCategory = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trunk = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrunkChannel = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        View = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 7,
        // the wallboard's (031) name for agent figures within a queue (parent = queue, target = agent)
        queuegroup = Agent,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchConfigurationStatus", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum SwitchConfigurationStatus : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NonActive = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SCNReference = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Agnostic = 99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchManagementOperation", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Dat" +
        "aContracts")]
    public enum SwitchManagementOperation : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AddSwitch = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModifySwitch = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteSwitch = 3,
    }
}
