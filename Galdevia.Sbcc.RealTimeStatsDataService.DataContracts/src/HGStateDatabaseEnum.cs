/*
 * Holds hunt group states for the database and the service. The DB7_ members hold 0 to 5, later
 * marked members use 7 and then 10 to 22, and every unmarked name aliases an existing number.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Hunt group states as stored in the database; each value matches HGStatesEnum one for one.
    /// </summary>
    [DataContract()]
    public enum HGStateDatabaseEnum
    {
        [EnumMember]
        DB7_ALL_AGENTS_BUSY =1,  
        [EnumMember]
        DB7_NIGHT_SERVICE = 2,
        [EnumMember]
        DB7_OUT_OF_SERVICE = 3,  
        [EnumMember]
        DB7_NO_AGENTS_LOGGED_ON = 4,  
        [EnumMember]
        DB7_IN_SERVICE = 5, 
        [EnumMember]
        DB7_DEFAULT_UNDEFINED = 0,
        Busy = DB7_ALL_AGENTS_BUSY,
        /// <summary>
        /// Value 6 is skipped, so Closed gets 7 and has no DB7_ counterpart.
        /// </summary>
        [EnumMember]
        Closed = 7,
        Night = DB7_NIGHT_SERVICE,
        Out_Of_Service = DB7_OUT_OF_SERVICE,
        /// <summary>
        /// Values 8 and 9 are unused; marked members run on from 10 to 22 without further gaps.
        /// </summary>
        [EnumMember]
        Live = 10,
        [EnumMember]
        Idle = 11,
        [EnumMember]
        NAManned = 12,
        [EnumMember]
        NATerminal = 13,
        /// <summary>
        /// NULL, and the Null alias at the end, both resolve to DB7_DEFAULT_UNDEFINED (0), which is
        /// what an unset field of this type holds.
        /// </summary>
        NULL = DB7_DEFAULT_UNDEFINED,
        Staffed_And_Available = DB7_IN_SERVICE,
        /// <summary>
        /// Staffed_And_In_Unavailable equals Busy (1), and Available, further down, is 5 like
        /// Staffed_And_Available.
        /// </summary>
        Staffed_And_In_Unavailable = DB7_ALL_AGENTS_BUSY,
        Unstaffed = DB7_NO_AGENTS_LOGGED_ON,
        [EnumMember]
        Staffed_And_All_In_Direct_Agent_Call = 14,
        [EnumMember]
        Staffed_In_After_Call_Work = 15,
        // names the web client (035) uses
        Available = DB7_IN_SERVICE,
        [EnumMember]
        HGSTATE_AGENT = 16,
        [EnumMember]
        HGSTATE_QUEUETIME = 17,
        [EnumMember]
        CALL_QUEUED_NO_AGENTS = 18,
        [EnumMember]
        CALL_QUEUED_BUSY_STALLED = 19,
        [EnumMember]
        CALL_OFFERED_RINGING_STALLED = 20,
        [EnumMember]
        CALL_CONNECTED = 21,
        [EnumMember]
        AGENT_ANSWERED = 22,
        // the name the web client (038) uses
        Null = NULL,
    }
}
