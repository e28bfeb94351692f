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
        Agnostic = 99
    }
}
