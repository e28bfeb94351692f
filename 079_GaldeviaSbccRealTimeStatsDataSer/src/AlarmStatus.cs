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
        [EnumMember]
        Good = 7,
        [EnumMember]
        GoodToCaution = 8,
        [EnumMember]
        CautionToCritical = 9,
        [EnumMember]
        CriticalToCaution = 10,
        [EnumMember]
        CautionToGood = 11,
        [EnumMember]
        AlarmStatusCondUnknown = 12,
        [EnumMember]
        AlarmStatusOk = 13,
        [EnumMember]
        AlarmStatusCaution = 14,
        [EnumMember]
        AlarmStatusCritical = 15,
        [EnumMember]
        AlarmStatusMaximum = 16,
        [EnumMember]
        AlarmStatusEnabled = 17,
        [EnumMember]
        AlarmStatusDisabled = 18,
    }
}
