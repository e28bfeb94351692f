/*
 * Declares storage and lookup of per-agent marker data, keyed by agent id: base call details,
 * logon and logoff times, a reason text and CLI details. Getters return either a dictionary keyed
 * by MarkerInfoType, with or without the reason, or a single MarkerInfo of one requested type. The
 * two clear methods take only an agent id.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface SetAgentMarkerInfoInterface
    {
        void SetAgentMarkerBaseInfo(Int32 agentId, Guid callListUID, Boolean active, String cli, CallTypeEnum callType, CallSourceEnum callDirection, Int32 switchId);
        void SetAgentMarkerLoggedOn(Int32 agentId, DateTime loggedIn);
        void SetAgentMarkerLoggedOff(Int32 agentId, DateTime loggedOut);
        void SetAgentMarkerReason(Int32 agentId, String reason);
        void SetAgentMarkerCLI(Int32 agentId, Guid callListUID, Boolean active, String cli, Int32 switchId);
        void ClearAgentMarkerCLI(Int32 agentId);
        void ClearAgentMarker(Int32 agentId);
        Dictionary<MarkerInfoType, MarkerInfo> GetAgentMarkerInfo(Int32 agentId, Boolean includeReason);
        Dictionary<MarkerInfoType, MarkerInfo> GetAgentMarkerReasonCode(Int32 agentId);
        MarkerInfo GetSpecificMarkerInfo(int agentId, MarkerInfoType requiredType);
    }
}
