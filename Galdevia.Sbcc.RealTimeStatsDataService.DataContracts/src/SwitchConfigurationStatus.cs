/*
 * Tracks the configuration state of a switch. Every distinct value, 0 to 10 and 99, is EnumMember,
 * and the three unmarked names alias 5, 4 and 9.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public enum SwitchConfigurationStatus
    {
        [EnumMember]
        Active = 1,
        [EnumMember]
        NonActive = 2,
        [EnumMember]
        Pending = 3,
        [EnumMember]
        SCNReference = 4,
        /// <summary>
        /// 99 sits apart from the other values, leaving room for new statuses between them.
        /// </summary>
        [EnumMember]
        Agnostic = 99,
        /// <summary>
        /// Unknown is 0 even though it is declared after Agnostic, because explicit numbers do not
        /// depend on declaration order.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Configured = 5,
        [EnumMember]
        New = 6,
        [EnumMember]
        Merged = 7,
        [EnumMember]
        Unmerged = 8,
        [EnumMember]
        Deleted = 9,
        [EnumMember]
        RemovalInitiated = 10,
        CONFIGURED = Configured,
        Remote_Switch = SCNReference,
        SwitchDeleted = Deleted
    }
}
