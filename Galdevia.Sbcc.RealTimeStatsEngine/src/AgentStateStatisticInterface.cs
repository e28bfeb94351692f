/*
 * Declares read access to agent state per agent and hunt group, the time of each state, and a
 * system-wide state.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface AgentStateStatisticInterface
    {
        AgentStateStatisticEnum GetAgentState(Int32 agentId, Int32 hgId);
        DateTime GetAgentStateTimeStamp(Int32 agentId, Int32 hgId);
        AgentStateStatisticEnum GetAgentStateSystem();
    }
}
