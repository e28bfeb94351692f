/*
 * Lists the ways an alarm can work out its status, as a data contract enum. Only members marked
 * EnumMember have numbers of their own; each unmarked name is an alias for one of them and
 * compares equal to it. The numbers used are 0 to 7, 10, 11 and 20 to 32.
 */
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
        /// <summary>
        /// Aliases add no values. Agent_Time_State is 6 and HuntGroup_Time_State is 7, so a switch
        /// statement cannot list an alias and its target as separate cases.
        /// </summary>
        Agent_Time_State = AgentTimeStateBased,
        HuntGroup_Time_State = HuntGroupTimeStateBased,
        /// <summary>
        /// Numbering starts again at 10, so 8 and 9 are never assigned.
        /// </summary>
        [EnumMember]
        ImmediateRaiseOnConditionTrue = 10,
        [EnumMember]
        TimeInStateExceeded = 11,
        /// <summary>
        /// Every name in this run resolves to 1, 2, 3, 4, 6 or 7; for example, EnumHGCaution and
        /// TimeInHuntGroupState are both 7.
        /// </summary>
        StatTimeInHuntGroup = HuntGroupTimeStateBased,
        StateInTimeAlarm = AgentTimeStateBased,
        GenericAgentStateTimeInState = AgentTimeStateBased,
        GenericAboveValue = AboveValuesBased,
        GenericBelowValue = BelowValuesBased,
        AboveCapacity = AboveCapacityBased,
        BelowCapacity = BelowCapacityBased,
        GenericHuntGroupStateTimeinstate = HuntGroupTimeStateBased,
        ElapsedAgentStateTime = AgentTimeStateBased,
        ElapsedHuntGroupStateTime = HuntGroupTimeStateBased,
        TimeInAgentState = AgentTimeStateBased,
        TimeInHuntGroupState = HuntGroupTimeStateBased,
        EnumHGCaution = HuntGroupTimeStateBased,
        EnumAgentCaution = AgentTimeStateBased,
        // names the web client (035) uses
        [EnumMember]
        ABEHAVIOUR_AGENT_CALLTIME_GREATER = 20,
        [EnumMember]
        ABEHAVIOUR_HUNTGROUP_CALLTIME_GREATER = 21,
        [EnumMember]
        ABEHAVIOUR_SKILL_CALLSINQ_GREATER = 22,
        Above = AboveValuesBased,
        Below = BelowValuesBased,
        AgentState = AgentTimeStateBased,
        HuntGroupState = HuntGroupTimeStateBased,
        GaldeviaAgentTime = AgentTimeStateBased,
        /// <summary>
        /// The alias just above reuses 6, while this member gets the new number 23; values 23 to 32
        /// follow without gaps.
        /// </summary>
        [EnumMember]
        GaldeviaAuxTime = 23,
        [EnumMember]
        AlarmLevelDecrease = 24,
        [EnumMember]
        AlarmLevelIncrease = 25,
        [EnumMember]
        Alert = 26,
        [EnumMember]
        Default = 27,
        [EnumMember]
        Idle = 28,
        [EnumMember]
        MaxMessage = 29,
        [EnumMember]
        MinMessage = 30,
        [EnumMember]
        PercentageGreenIncrease = 31,
        [EnumMember]
        Range = 32,
    }
}
