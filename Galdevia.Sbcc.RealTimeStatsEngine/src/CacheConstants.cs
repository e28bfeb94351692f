namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    /// <summary>
    /// Event ids of the cache trace sources (used as the id argument of TraceEvent).
    /// </summary>
    public enum SbccCachingTraceEvents
    {
        SbccCachingAgentStatItemIncrementAnswered = 7001,
        SbccCachingAgentStatItemIncrementAgentAnswered,
        SbccCachingAgentStatItemIncrementCallMade,
        SbccCachingAgentStatItemIncrementLostCall,
        SbccCachingAgentStatItemIncrementRefusedCall,
        SbccCachingAgentStatItemIncrement_transferedFrom,
        SbccCachingAgentStatItemIncrement_tranferedFromInternal,
        SbccCachingAgentStatItemInternalRefused,
        SbccCachingAgentAvailabilityStatItemDestruct,
        SbccCachingHGStatInstanceNewCreate,
        SbccCachingHGStatItemIncrementAnswered,
        SbccCachingHGStatItemIncrementLostCall,
        SbccCachingHGStatItemIncrementRefusedCall,
        SbccCachingHGStatItemIncrementTransferedFrom
    }

    public enum StatFulfilmentEventIds
    {
        AddStatToCache = 7101,
        StatFulfilmentCacheError,
        StatFulfilmentUpdateStatError,
        StatFulfilmentUpdateStatErrorIndex,
        StatFulfilmentUpdateStatFlow
    }

    public enum GaldeviaDiagnostic
    {
        AgentHuntGroupAvailability = 7201,
        AgentHuntGroupAvailabilityNoRestoreStateRequiredACW,
        AgentHuntGroupAvailabilityNonActiveState,
        AgentHuntGroupAvailabilityRestorePreviousState,
        AgentHuntGroupAvailabilityRestorePreviousStateToBusy,
        AgentHuntGroupAvailabilitySaveRestoreStateACWorkACW,
        AgentHuntGroupAvailabilitySaveRestoreStateBusy,
        AgentInitHandlers,
        VerbosePresentationTimers,
        VerboseTimers
    }

    public enum LogMessages
    {
        AGENT_ACTIVITIES_INFO = 7301,
        DATABASE_READ_FAILURE,
        DATABASE_WRITE_FAILURE,
        HANDLE_DATABASE_INCONSISTENCIES,
        HARVEST_AGENT_ACTIVITIES_INFO,
        STATS_CACHE_FAILURE_INFO,
        STATS_CACHE_INFO
    }

    public enum InitEvents
    {
        AgentActivtyAlerting = 7401,
        AgentActivtyAutoSystemLogon,
        AgentActivtyHuntGroupEnable,
        AgentInitAgentStatAgentHuntGroupIsNull,
        AgentInitAgentStatCtor,
        AgentInitAgentStatDoesNotContainHGStats,
        AgentInitAgentStatUpdateAgentActivtyStatus
    }

    public enum TimeInStateTraceEvents
    {
        TraceAlarmBridgeAdd = 7501,
        TraceAlarmBridgeRemove,
        TraceDebugMessage,
        TraceTimeInStateAlarmsProcess
    }

    public enum AlarmTraceEvents
    {
        TraceAlarmCacheAddStatGeneralException = 7601,
        TraceTimeInStateAlarmsProcess,
        TraceTimeStateAlarmsProcessException
    }

    public enum AlarmsHuntGroupEventIds
    {
        HuntGroupStateChange = 7701,
        HuntGroupStatusOOSBegun
    }

    public enum AgentStatsEventIds
    {
        AvailabilityTest = 7801
    }

    /// <summary>
    /// Statistic ids (StatID) that the cache treats apart; the numbers of those the fulfilment engine
    /// serves are its case numbers.
    /// </summary>
    public enum StatisticsEnum
    {
        AgentsAvailable = 23,
        AgentsLoggedIn = 24,
        AvgAgentsStaffed = 47,
        InfoAgentsStaffed,
        InfoAgentState,
        InfoAgentsAvailable,
        AntiStallTimer,
        LocalQTime,
        OldestCallWaitingTime,
        AvgAgentWorkingAfterCallTimeMins,
        AgentForcedBusyLegacy
    }

    /// <summary>
    /// Call type part of a statistic request key (as CallStatType: 1 incoming, 2 internal).
    /// </summary>
    public enum CallsType
    {
        INCOMING = 1,
        INTERNAL = 2,
        HandledByAgent = 4
    }

    /// <summary>
    /// The hunt group id under which the system-wide agent figures are kept.
    /// </summary>
    public enum ReportingHGIDS
    {
        ACD_AGENTS_IN_SYSTEM = 0
    }

    public static class SystemStatsHuntGroup
    {
        public const int HUNTGROUP_ID = (int)ReportingHGIDS.ACD_AGENTS_IN_SYSTEM;
    }

    /// <summary>
    /// Agent activity ids (AgentActivity.ActivityID) as the DataAnalyser sends them; the numbers are
    /// those of AgentHuntGroupActvityEnum.
    /// </summary>
    public enum AgentActivityType
    {
        Ready = 1,
        Alerting = 2,
        Call = 3,
        AgentBusy = 4,
        OnHold = 5,
        ACW = 6,
        Login = 8,
        Outgoing = 10,
        CallInternalMade = 11,
        CallInternalReceived = 12,
        Busy = 15,
        NotLoggedOnAlerting = 16,
        AgentModeChange = 200,
        AgentModeChangedFailedToSaveChanges = 201
    }

    /// <summary>
    /// Call action carried with an agent activity (AgentActivity.CallInformationAction).
    /// </summary>
    public enum CallActionEnum
    {
        Connect = 1,
        Answered = 2,
        CaseAnswered = 3,
        AgentAlerting = 4,
        Busy = 5
    }
}
