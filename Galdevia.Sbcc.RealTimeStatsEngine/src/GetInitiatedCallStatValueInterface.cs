/*
 * Declares per-agent counters for initiated and outbound calls by call direction, with no hunt
 * group argument.
 */
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface GetInitiatedCallStatValueInterface
    {
        int GetInitiatedCallValue(int agentId, CallSourceEnum callDirection);
        int GetOutBoundCallValue(int agentId, CallSourceEnum callDirection);
    }
}
