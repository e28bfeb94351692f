/*
 * Declares per-agent lookups of a state code, the time it was set, and its hunt group.
 */
using System;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface GetAgentStateInterface
    {
        Int32 GetAgentState(Int32 agentId);
        DateTime GetAgentStateTime(Int32 agentId);
        Int32 GetHuntGroupAssociatedWithAgentState(Int32 agentId);
    }
}
