using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Sets how an alarm works out its status from the value being watched.
    /// </summary>
    [DataContract()]
    public enum AlarmBehaviour
    {
        [EnumMember]
        NullBased = 0,
        [EnumMember]
        AboveValuesBased = 1,
        [EnumMember]
        BelowValuesBased = 2,
        [EnumMember]
        AboveCapacityBased = 3,
        [EnumMember]
        BelowCapacityBased = 4,
        [EnumMember]
        SignalBased = 5,
        [EnumMember]
        AgentTimeStateBased = 6,
        [EnumMember]
        HuntGroupTimeStateBased = 7,
        [EnumMember]
        Agent_Time_State = 8,
        [EnumMember]
        HuntGroup_Time_State = 9,
        [EnumMember]
        ImmediateRaiseOnConditionTrue = 10,
        [EnumMember]
        TimeInStateExceeded = 11,
        [EnumMember]
        StatTimeInHuntGroup = 12,
        [EnumMember]
        StateInTimeAlarm = 13,
        [EnumMember]
        GenericAgentStateTimeInState = 14,
        [EnumMember]
        GenericAboveValue = 15,
        [EnumMember]
        GenericBelowValue = 16,
        [EnumMember]
        AboveCapacity = 17,
        [EnumMember]
        BelowCapacity = 18,
        [EnumMember]
        GenericHuntGroupStateTimeinstate = 19,
        [EnumMember]
        ElapsedAgentStateTime = 20,
        [EnumMember]
        ElapsedHuntGroupStateTime = 21,
        [EnumMember]
        TimeInAgentState = 22,
        [EnumMember]
        TimeInHuntGroupState = 23,
    }
}
