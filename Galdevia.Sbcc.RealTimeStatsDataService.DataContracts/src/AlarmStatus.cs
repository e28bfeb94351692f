/*
 * Names the statuses an alarm can report over the service. Marked members hold the distinct
 * numbers and the unmarked names are aliases, so Good, Ok, OK, Cleared, ALARM_CLEAR and
 * AlarmStatusOk all equal Normal (1).
 */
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
        /// <summary>
        /// Value 7 is never assigned; the transition members start at 8.
        /// </summary>
        Good = Normal,
        [EnumMember]
        GoodToCaution = 8,
        [EnumMember]
        CautionToCritical = 9,
        [EnumMember]
        CriticalToCaution = 10,
        [EnumMember]
        CautionToGood = 11,
        /// <summary>
        /// These aliases cover 0 to 4 in order, so AlarmStatusCondUnknown equals NullStatus and
        /// AlarmStatusMaximum equals MaxCapacity.
        /// </summary>
        AlarmStatusCondUnknown = NullStatus,
        AlarmStatusOk = Normal,
        AlarmStatusCaution = Caution,
        AlarmStatusCritical = Critical,
        AlarmStatusMaximum = MaxCapacity,
        [EnumMember]
        AlarmStatusEnabled = 17,
        [EnumMember]
        AlarmStatusDisabled = 18,
        // names the web client (035) uses
        ALARM_ALARM = Critical,
        ALARM_WARNING = Caution,
        ALARM_CLEAR = Normal,
        None = NullStatus,
        Ok = Normal,
        /// <summary>
        /// Warning and ALARM_WARNING are 2, and Raised and ALARM_ALARM are 3. Disabled and
        /// Deactivated, below, are both 18.
        /// </summary>
        Warning = Caution,
        Raised = Critical,
        Cleared = Normal,
        Disabled = AlarmStatusDisabled,
        Deactivated = AlarmStatusDisabled,
        [EnumMember]
        WARNING_LOW = 20,
        [EnumMember]
        CRITICAL_LOW = 21,
        [EnumMember]
        CRITICAL_HIGH = 22,
        [EnumMember]
        CRITICAL_NODELTA = 23,
        [EnumMember]
        OverrideCritical = 24,
        [EnumMember]
        OverrideCriticalDownpath = 25,
        OK = Normal,
        /// <summary>
        /// MinCritical and MaxCritical resolve to 21 and 22. Values 12 to 16 and 19 are unused.
        /// </summary>
        MinCritical = CRITICAL_LOW,
        MaxCritical = CRITICAL_HIGH,
        /// <summary>
        /// Values 26 to 31 reuse agent-state names but have their own numbers.
        /// AlarmStatus.Available is 27, while AgentStateDatabaseEnum.Available is 1, so casting
        /// between the two types does not map like names.
        /// </summary>
        [EnumMember]
        Acw = 26,
        [EnumMember]
        Available = 27,
        [EnumMember]
        AvailableAux = 28,
        [EnumMember]
        Busy = 29,
        [EnumMember]
        Held = 30,
        [EnumMember]
        Logout = 31,
    }
}
