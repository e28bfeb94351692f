using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Call state ids (CallEnd.StateID) as the DataAnalyser sends them: the numbers of its CallState.
    /// </summary>
    [DataContract()]
    public enum CallStateEnum
    {
        [EnumMember]
        Connected = 2,
        [EnumMember]
        Hold = 3,
        [EnumMember]
        InitiatedTransfer = 4,
        [EnumMember]
        InitiatedConference = 5,
        [EnumMember]
        Alertng = 8,
        [EnumMember]
        TrunkSeized = 9,
        [EnumMember]
        Established = 13,
        [EnumMember]
        Queuing = 18,
        [EnumMember]
        Clearing = 19,
        [EnumMember]
        Call_Pickup = 101
    }
}
