/*
 * Contracts that link agents to hunt groups. AgentToHG wraps a list of agent and hunt-group pairs,
 * each with a creation date. AgentToHGSimple names one hunt group and lists its agents, each with
 * an availability flag.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class AgentHG
    {
        [DataMember] public int AgentID;

        [DataMember] public DateTime CreateDate;

        [DataMember] public int HGID;
    }

    [DataContract]
    public class AgentToHG
    {
        [DataMember] public List<AgentHG> AgentHGList;
    }

    [DataContract]
    public class AgentToHGAvailabilty
    {
        [DataMember] public int AgentId;
        [DataMember] public bool Available;
    }

    [DataContract]
    public class AgentToHGSimple
    {
        [DataMember] public List<AgentToHGAvailabilty> AgentHGList;
        [DataMember] public int HGID;
    }
}
