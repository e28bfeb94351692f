using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// NullStatus is zero, so an unset status reads as null rather than Normal.
    /// </summary>
    [DataContract()]
    public enum AlarmStatus
    {
        [EnumMember]
        NullStatus = 0,
        [EnumMember]
        Normal = 1,
        [EnumMember]
        Caution = 2,
        [EnumMember]
        Critical = 3,
        [EnumMember]
        MaxCapacity = 4,
        [EnumMember]
        Signalled= 5,
        [EnumMember]
        NotSignalled=6


    }
}
