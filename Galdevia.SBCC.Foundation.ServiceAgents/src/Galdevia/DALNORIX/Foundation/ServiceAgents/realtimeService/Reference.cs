namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "AgentStateDatabaseEnum", Namespace = "http://schemas.datacontract.org/2004/07/Galdevia.Dalnorix.RealTimeStatsDataService.DataContracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AgentStateDatabaseEnum : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_ACW = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_BUSY_NA = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_LOGGED_OUT = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_PRESENT = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_AVAILABLE = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_BUSY = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_BUSY_ALT_Q = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_BUSY_NON_Q = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_HOLD = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_RING = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_RING_ALT_Q = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_RING_NON_Q = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_UNDEFINED = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DB4_DEFAULT_UNDEFINED = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "AlarmBehaviour", Namespace = "http://schemas.datacontract.org/2004/07/Galdevia.Dalnorix.RealTimeStatsDataService.DataContracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AlarmBehaviour : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NullBased = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AboveValuesBased = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BelowValuesBased = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AboveCapacityBased = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BelowCapacityBased = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SignalBased = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AgentTimeStateBased = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HuntGroupTimeStateBased = 7,
        // the wallboard's (030) names: higher values are worse, lower values are worse, per-state thresholds
        Asc = AboveValuesBased,
        Desc = BelowValuesBased,
        State = HuntGroupTimeStateBased,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "AlarmRefreshLevelEnum", Namespace = "http://schemas.datacontract.org/2004/07/Galdevia.Dalnorix.RealTimeStatsDataService.DataContracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AlarmRefreshLevelEnum : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CautionLevel = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CriticalLevel = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CautionAndCriticalLevel = 0,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name = "AlarmStatus", Namespace = "http://schemas.datacontract.org/2004/07/Galdevia.Dalnorix.RealTimeStatsDataService.DataContracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AlarmStatus : int
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NullStatus = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Caution = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Critical = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MaxCapacity = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Signalled = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotSignalled = 6,
        // the wallboard's (030, 032) names; no alarm is Normal, as 030's Alarm.GetStatus gives it
        Warning = Caution,
        ALARM_STATUS_NA = Normal, ALARM_STATUS_WARNING = Caution, ALARM_STATUS_CRITICAL = Critical,
    }
}
