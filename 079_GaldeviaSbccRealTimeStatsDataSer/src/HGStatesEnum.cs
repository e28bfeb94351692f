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
        [EnumMember]
        Night = 8,
        [EnumMember]
        Out_of_service = 9,
        [EnumMember]
        Live = 10,
        [EnumMember]
        OUTOFSERVICE = 11,
        [EnumMember]
        INITIALIZED = 12,
        [EnumMember]
        INSERVICE = 13,
        [EnumMember]
        NOAGENTSLOGGEDIN = 14,
        [EnumMember]
        ALLBUSY = 15,
        [EnumMember]
        NIGHTSERVICE = 16,
        [EnumMember]
        CallWaiting = 17,
        [EnumMember]
        NoPendingCalls = 18,
        [EnumMember]
        AllAgentsLoggedOff = 19,
        [EnumMember]
        AllAgentsBusy = 20,
        [EnumMember]
        AgentsAvailable = 21,
        [EnumMember]
        Idle = 22,
        [EnumMember]
        NAManned = 23,
        [EnumMember]
        NATerminal = 24,
        [EnumMember]
        NULL = 25,
    }

}
