/*
 * Hunt group states as clients see them: a data contract enum whose EnumMember entries carry
 * distinct numbers, while the unmarked names are aliases that reuse an earlier member's number.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Client view of hunt group states, with the same numbers as HGStateDatabaseEnum.
    /// </summary>
    [DataContract()]
    public enum HGStatesEnum
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        AllCSRBusy = 1,
        [EnumMember]
        NightService = 2,
        [EnumMember]
        OutOfService = 3,
        [EnumMember]
        NoCSRLoggedOn = 4,
        [EnumMember]
        InService = 5,
        [EnumMember]
        Busy = 6,
        [EnumMember]
        Closed = 7,
        /// <summary>
        /// Night and Out_of_service have no EnumMember of their own; they equal NightService (2)
        /// and OutOfService (3), so a comparison against either name matches the same value.
        /// </summary>
        Night = NightService,
        Out_of_service = OutOfService,
        [EnumMember]
        Live = 10,
        OUTOFSERVICE = OutOfService,
        [EnumMember]
        INITIALIZED = 12,
        INSERVICE = InService,
        NOAGENTSLOGGEDIN = NoCSRLoggedOn,
        ALLBUSY = AllCSRBusy,
        NIGHTSERVICE = NightService,
        [EnumMember]
        CallWaiting = 17,
        [EnumMember]
        NoPendingCalls = 18,
        AllAgentsLoggedOff = NoCSRLoggedOn,
        AllAgentsBusy = AllCSRBusy,
        [EnumMember]
        AgentsAvailable = 21,
        [EnumMember]
        Idle = 22,
        [EnumMember]
        NAManned = 23,
        [EnumMember]
        NATerminal = 24,
        /// <summary>
        /// NULL, DayMode and NightMode alias Undefined (0), InService (5) and NightService (2).
        /// </summary>
        NULL = Undefined,
        DayMode = InService,
        NightMode = NightService,
        [EnumMember]
        ServiceChange = 25,
    }

}
