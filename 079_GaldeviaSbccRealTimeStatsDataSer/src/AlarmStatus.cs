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
        NotSignalled=6,
        Good = Normal,
        [EnumMember]
        GoodToCaution = 8,
        [EnumMember]
        CautionToCritical = 9,
        [EnumMember]
        CriticalToCaution = 10,
        [EnumMember]
        CautionToGood = 11,
        AlarmStatusCondUnknown = NullStatus,
        AlarmStatusOk = Normal,
        AlarmStatusCaution = Caution,
        AlarmStatusCritical = Critical,
        AlarmStatusMaximum = MaxCapacity,
        [EnumMember]
        AlarmStatusEnabled = 17,
        [EnumMember]
        AlarmStatusDisabled = 18,
    }
}
