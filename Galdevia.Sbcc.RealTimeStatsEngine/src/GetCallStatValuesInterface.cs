/*
 * Declares read access to per-agent, per-hunt-group call counters and talk-time figures, split by
 * call direction through CallSourceEnum. Counts are returned as int and time-based figures as
 * float. The overflow Origin methods take an originHgId in place of hgId. Only GetAnswered also
 * takes a flag for the system queue.
 */
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface GetCallStatValuesInterface
    {
        int GetAnswered(int agentId, int hgId, CallSourceEnum callDirection, bool isSystemQueue);
        int GetAnsweredOther(int agentId, int hgId, CallSourceEnum callDirection);
        int GetAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection);
        int GetOverflowedAnswered(int agentId, int hgId, CallSourceEnum callDirection);
        int GetOverflowedLost(int agentId, int hgId, CallSourceEnum callDirection);
        int GetOverflowedAnsweredOrigin(int agentId, int originHgId, CallSourceEnum callDirection);
        int GetOverflowedLostOrigin(int agentId, int originHgId, CallSourceEnum callDirection);
        int GetRefusedCall(int agentId, int hgId, CallSourceEnum callDirection);
        int GetLostCall(int agentId, int hgId, CallSourceEnum callDirection);
        int GetTransferredCallOrigin(int agentId, int hgId, CallSourceEnum callDirection);
        float GetTalkTime(int agentId, int hgId, CallSourceEnum callDirection);
        float GetTotalTalkTime(int agentId, int hgId);
        /// <summary>
        /// Both average methods take outgoing as an int, not a bool.
        /// </summary>
        float GetTalkAverage(int agentId, int hgId, CallSourceEnum callDirection, int outgoing);
        float GetTalkTotalAverage(int agentId, int huntGroupId, int outgoing);
        /// <summary>
        /// GetAPF takes a view id, the same kind of argument that IAPFRulesExecuter.ExecuteRules
        /// and IncrementAPFParams receive.
        /// </summary>
        float GetAPF(int agentId, int huntgroupId, int viewId);
        int GetPresentedCall(int agentId, int hgId, CallSourceEnum callDirection);
    }
}
