/*
 * Serialized set of agent states numbered 1 through 14, each marked EnumMember so data contract
 * serialization can send every value by its name.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum AgentStatesEnum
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
        Busy = 9,
        [EnumMember]
        Outgoing = 10,
        [EnumMember]
        InternalMade = 11,
        [EnumMember]
        InternalRecvd = 12,
        [EnumMember]
        Available = 13,
        /// <summary>
        /// No member has value 0, so an unset field holds a state with no name.
        /// </summary>
        [EnumMember]
        Unavailable = 14
    }
}
