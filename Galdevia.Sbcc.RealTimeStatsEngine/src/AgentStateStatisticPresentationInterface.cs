/*
 * Declares the presentation view of agent state per agent and hunt group: the state, its
 * timestamp, and whether that hunt group is enabled for the agent.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface AgentStateStatisticPresentationInterface
    {
        AgentStateStatisticEnum GetAgentPresentationState(Int32 agentId, Int32 hgId);
        DateTime GetAgentPresentationStateTimeStamp(Int32 agentId, Int32 hgId);
        Boolean IsHuntGroupEnabled(Int32 agentId, Int32 hgId);
    }
}
