/*
 * Serialized queue states numbered 1 through 19. Every member carries EnumMember, so each can
 * travel through data contract serialization by name.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{

    [DataContract()]
    public enum QueueStatesEnum
    {
        [EnumMember]
        Ready = 1,
        [EnumMember]
        Alerting = 2,
        [EnumMember]
        Incoming = 3,
        [EnumMember]
        Pause = 4,
        [EnumMember]
        Hold = 5,
        [EnumMember]
        ACW = 6,
        [EnumMember]
        LoggedOff = 7,
        [EnumMember]
        LoggedIn = 8,
        [EnumMember]
        Unavailable = 9,
        [EnumMember]
        Outgoing = 10,
        [EnumMember]
        InternalMade = 11,
        [EnumMember]
        InternalRecvd = 12,
        [EnumMember]
        Available = 13,
        [EnumMember]
        Present = 14,
        /// <summary>
        /// Values 15 to 19 split the busy and alerting states by group. No member has value 0, so
        /// an unset field holds an undefined state.
        /// </summary>
        [EnumMember]
        BusyThisGroup = 15,
        [EnumMember]
        BusyAnotherGroup = 16,
        [EnumMember]
        BusyNonHuntGroup = 17,
        [EnumMember]
        AlertingAnotherGroup = 18,
        [EnumMember]
        AlertingNonHuntGroup = 19
    }
}
