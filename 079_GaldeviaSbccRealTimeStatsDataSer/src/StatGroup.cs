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
        [EnumMember]
        AgentPerspective = 8,
        [EnumMember]
        HuntGroup = 9,
        [EnumMember]
        AgentStatContainer = 10,
        [EnumMember]
        HuntGroupStatContainer = 11,
        [EnumMember]
        Queue = 12,
    }
}
