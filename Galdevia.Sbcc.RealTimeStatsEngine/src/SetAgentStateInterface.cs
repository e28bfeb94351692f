/*
 * Declares one write: an agent's activity in a hunt group, with the time it started.
 */
using System;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface SetAgentStateInterface
    {
        void SetAgentState(Int32 agentId, Int32 huntgroupId, Int32 activityId, System.DateTime stateStartTime);
    }
}
