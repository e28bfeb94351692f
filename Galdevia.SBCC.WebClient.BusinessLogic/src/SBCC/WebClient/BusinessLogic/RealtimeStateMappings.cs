/*
 * Gives local names to two sets of state numbers from the real-time statistics service, so code
 * can compare raw state ids without using the service contracts. Each member is a cast of the
 * service's own enum value, so the numbers always equal that enum's values.
 */
using RealtimeStats = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Hunt group state numbers as RealtimeViewHuntGroupAgent receives them (the state lookup ids, which are the
    /// real-time service's HGStateDatabaseEnum values).
    /// </summary>
    public enum eHuntGroupState
    {
        /// <summary>
        /// Only five hunt group states are named here. Casting any other state number to
        /// eHuntGroupState still succeeds and gives a value with no named member.
        /// </summary>
        RINGING_STALLED = (int)RealtimeStats.HGStateDatabaseEnum.CALL_OFFERED_RINGING_STALLED,
        QUEUED_BUSY = (int)RealtimeStats.HGStateDatabaseEnum.CALL_QUEUED_BUSY_STALLED,
        QUEUED_NO_AGENTS = (int)RealtimeStats.HGStateDatabaseEnum.CALL_QUEUED_NO_AGENTS,
        AGENT_ANSWERED = (int)RealtimeStats.HGStateDatabaseEnum.AGENT_ANSWERED,
        CALL_CONNECTED = (int)RealtimeStats.HGStateDatabaseEnum.CALL_CONNECTED
    }

    /// <summary>
    /// Agent state numbers as RealtimeViewHuntGroupAgent receives them (the real-time service's
    /// AgentStateDatabaseEnum values).
    /// </summary>
    public enum eAgentState
    {
        /// <summary>
        /// These are compile-time constants copied from the referenced contract enum, so a change
        /// to that enum reaches this assembly only when it is rebuilt.
        /// </summary>
        AVAILABLE = (int)RealtimeStats.AgentStateDatabaseEnum.AVAILABLE,
        NOT_AVAILABLE = (int)RealtimeStats.AgentStateDatabaseEnum.NOT_AVAILABLE,
        RINGING = (int)RealtimeStats.AgentStateDatabaseEnum.RINGING,
        TALKING = (int)RealtimeStats.AgentStateDatabaseEnum.TALKING,
        WORK_READY = (int)RealtimeStats.AgentStateDatabaseEnum.WORK_READY,
        WORK_NOT_READY = (int)RealtimeStats.AgentStateDatabaseEnum.WORK_NOT_READY,
        AVAILABLE_ON_OTHER_SKILLSET = (int)RealtimeStats.AgentStateDatabaseEnum.AVAILABLE_ON_OTHER_SKILLSET,
        RINGING_OTHER_SKILLSET = (int)RealtimeStats.AgentStateDatabaseEnum.RINGING_OTHER_SKILLSET,
        TALKING_OTHER_SKILLSET = (int)RealtimeStats.AgentStateDatabaseEnum.TALKING_OTHER_SKILLSET,
        WORK_READY_OTHER_SKILLSET = (int)RealtimeStats.AgentStateDatabaseEnum.WORK_READY_OTHER_SKILLSET,
        WORK_NOT_READY_OTHER_SKILLSET = (int)RealtimeStats.AgentStateDatabaseEnum.WORK_NOT_READY_OTHER_SKILLSET,
        OVERRIDDEN_BY_SUPERVISOR = (int)RealtimeStats.AgentStateDatabaseEnum.OVERRIDDEN_BY_SUPERVISOR
    }
}
