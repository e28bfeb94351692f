using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Agent states as stored in the database; several of the values match AgentStatesEnum.
    /// </summary>
    [DataContract()]
    public enum AgentStateDatabaseEnum
    {
        [EnumMember]
        DB4_ACW = 6,  //Agent is in call work
        [EnumMember]
        DB4_BUSY_NA = 4,  //Agent is busy and not available to another call.
        [EnumMember]
        DB4_LOGGED_OUT = 7,  //Agnet is logged out of the acd
        [EnumMember]
        DB4_PRESENT = 3,  // Agnet is present unavailable - another call being held.
        [EnumMember]
        DB4_AVAILABLE = 1,  //Agent is available to take ACD calls.
        [EnumMember]
        DB4_BUSY = 9,  //Reflects agent busy and not available to take any ACD calls.
        [EnumMember]
        DB4_BUSY_ALT_Q = 15,  //same as 4 but also on different queue.
        [EnumMember]
        DB4_BUSY_NON_Q = 16,  //same as 4 but also a station is busy originating a call.
        [EnumMember]
        DB4_HOLD = 5,  //same as DB4_BUSY_NA - only difference is there is another agent in the hunt group handling that call.
        [EnumMember]
        DB4_RING = 2,  //Agent is being alerted - available and in ready mode is the pre-requisite.
        [EnumMember]
        DB4_RING_ALT_Q = 17,  //same as 2
        [EnumMember]
        DB4_RING_NON_Q = 18,  //same as 2 
        /// <summary>
        /// Kept only for compatibility, since logged out is now reported with DB4_LOGGED_OUT.
        /// </summary>
        [EnumMember]
        DB4_UNDEFINED = 100, // this is replaced by DB4_LOGGED_OUT
     
        /// <summary>
        /// Zero is also what an unset field deserializes to.
        /// </summary>
        [EnumMember]
        DB4_DEFAULT_UNDEFINED =0,
        BNA = DB4_BUSY_NA,
        LogOut = DB4_LOGGED_OUT,
        [EnumMember]
        Login = 103,
        [EnumMember]
        AuxOut = 104,
        [EnumMember]
        AuxPa = 105,
        [EnumMember]
        AuxBr = 106,
        [EnumMember]
        ManReq = 107,
        [EnumMember]
        AuxBr2 = 108,
        [EnumMember]
        AuxBr3 = 109,
        [EnumMember]
        AuxAcw = 110,
        [EnumMember]
        AutoIn2 = 111,
        [EnumMember]
        UserDefNotReday2 = 112,
        [EnumMember]
        UserDefNotReday3 = 113,
        Unknown = DB4_UNDEFINED,
        [EnumMember]
        DN = 115,
        [EnumMember]
        OneXOnCall = 116,
        [EnumMember]
        ReasonCode = 117,
        ACW = DB4_ACW,
        [EnumMember]
        AuxWork = 119,
        Busy = DB4_BUSY,
        Available = DB4_AVAILABLE,
        Ringing = DB4_RING,
        Unavailable = DB4_PRESENT,
        OnACDCall = DB4_BUSY_NA,
        OnOutCall = DB4_BUSY_NON_Q,
        Holding = DB4_HOLD,
        [EnumMember]
        SplitPending = 120,
        [EnumMember]
        WorkOnOtherMedia = 121,
        [EnumMember]
        HoldNonACD = 122,
        [EnumMember]
        HoldOtherMedia = 123,
        [EnumMember]
        InterflowPending = 124,
        [EnumMember]
        DirectAgentPending = 125,
        // names the web client (035) uses
        AGENTSTATE_WORK = DB4_ACW,
        AGENTSTATE_TALK = DB4_BUSY_NA,
        AGENTSTATE_NULL = DB4_UNDEFINED,
        AGENT_STATE_HOLD = DB4_HOLD,
        AVAILABLE = DB4_AVAILABLE,
        NOT_AVAILABLE = DB4_PRESENT,
        RINGING = DB4_RING,
        TALKING = DB4_BUSY,
        [EnumMember]
        WORK_READY = 126,
        WORK_NOT_READY = DB4_ACW,
        [EnumMember]
        AVAILABLE_ON_OTHER_SKILLSET = 127,
        [EnumMember]
        WORK_READY_OTHER_SKILLSET = 128,
        [EnumMember]
        WORK_NOT_READY_OTHER_SKILLSET = 129,
        TALKING_OTHER_SKILLSET = DB4_BUSY_ALT_Q,
        RINGING_OTHER_SKILLSET = DB4_RING_ALT_Q,
        [EnumMember]
        OVERRIDDEN_BY_SUPERVISOR = 130,
        // the name the web client (038) uses
        Null = DB4_DEFAULT_UNDEFINED,
    }


}
