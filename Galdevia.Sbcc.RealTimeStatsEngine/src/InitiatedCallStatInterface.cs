/*
 * Declares per-agent increments for calls made and outbound calls made. Both receive the hunt
 * group dictionary, and the outbound one also receives the call's Guid and the StatisticsCache.
 */
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;


namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface InitiatedCallStatInterface
    {
        void IncrementCallMade(int agentId, CallSourceEnum callDirection, Dictionary<int, HG> _huntGroups);
        void IncrementOutBoundCallMade(int agentId, System.Guid callId, CallSourceEnum callDirection, Dictionary<int, HG> _huntGroups, StatisticsCache statcache);
    }
}
