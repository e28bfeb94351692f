/*
 * Identifies the group a statistic belongs to. Marked members hold distinct numbers, and every
 * unmarked name aliases either Agent (1) or Huntgroup (2).
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum StatGroup
    {
        [EnumMember]
        Agent = 1,
        [EnumMember]
        Huntgroup = 2,
        [EnumMember]
        CallCategory = 3,
        [EnumMember]
        Trunk = 4,
        [EnumMember]
        TrunkChannel = 5,
        [EnumMember]
        View = 6,
        [EnumMember]
        System = 7,
        AgentPerspective = Agent,
        HuntGroup = Huntgroup,
        AgentStatContainer = Agent,
        HuntGroupStatContainer = Huntgroup,
        Queue = Huntgroup,
        // names the web client (035) uses
        STGROUP_HUNT_GRP = Huntgroup,
        STGROUP_AGENT = Agent,
        HUNTGROUP = Huntgroup,
        AGENT = Agent,
        HuntGroups = Huntgroup,
        /// <summary>
        /// From here the values are powers of two, from 8 up to 1024. The type has no Flags
        /// attribute, and 1 to 7 share bits: View (6) equals Huntgroup | Trunk, so a bitwise
        /// combination of the low members can equal another member.
        /// </summary>
        [EnumMember]
        AgentTotal = 8,
        [EnumMember]
        HuntGroupTotal = 16,
        // names the web client (038) uses
        HUNT_GROUP = Huntgroup,
        HG = Huntgroup,
        HgroupId = Huntgroup,
        HUNT_GROUP_STATISTICS = Huntgroup,
        SBC_HUNTGROUP_STATS = Huntgroup,
        Pooled_Hunt_Group = Huntgroup,
        HuntGroupStatus = Huntgroup,
        AGENT_STATISTICS = Agent,
        CSR_AGENT_STATS = Agent,
        Pooled_CSR = Agent,
        AgentState = Agent,
        [EnumMember]
        Target = 32,
        [EnumMember]
        Group = 64,
        [EnumMember]
        MAS = 128,
        [EnumMember]
        VDN = 256,
        [EnumMember]
        UsersAndHuntGroups = 512,
        [EnumMember]
        CONTACT_STATISTICS = 1024,
    }
}
