/*
 * Declares the write side of the call counters read through GetCallStatValuesInterface. Each
 * method adds to one statistic for an agent, a hunt group or origin hunt group, and a call
 * direction. Extra flags for overflow, enquiry, direct calls and hunt-group membership are passed
 * to the implementation. IncrementTalkTime adds a TimeSpan rather than a single count.
 */
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface IncrementCallStatInterface
    {
        void IncrementAnswered(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isEnquiryCall, bool isHGMember);
        void IncrementAnsweredOther(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isEnquiryCall);
        void IncrementAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed);
        void IncrementRefusedCall(int agentId, int hgId, CallSourceEnum callDirection);
        void IncrementLostCall(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isDirect);
        void IncrementAnsweredOverflowedOrigin(int agentId, int originHgId, CallSourceEnum callDirection);
        void IncrementLostOverflowedOrigin(int agentId, int originHgId, CallSourceEnum callDirection);
        void IncrementTransferredOrigin(int agentId, int hgId, CallSourceEnum callDirection, bool isDirect);
        void IncrementTalkTime(int agentId, int hgId, CallSourceEnum callDirection, System.TimeSpan timeSpentInCurrentState);
        /// <summary>
        /// This is the only method here that also receives the caller's hunt group dictionary, a
        /// list of group ids, a view id and incrementBoth.
        /// </summary>
        void IncrementAPFParams(int viewId, int agentId, int huntGroupId, CallSourceEnum callDirection, bool incrementBoth,
            Dictionary<int, HG> _huntGroups, List<int> huntGroupList);
    }
}
