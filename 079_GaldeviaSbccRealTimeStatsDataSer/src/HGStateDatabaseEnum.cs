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
        [EnumMember]
        Busy = 6,
        [EnumMember]
        Closed = 7,
        [EnumMember]
        Night = 8,
        [EnumMember]
        Out_Of_Service = 9,
        [EnumMember]
        Live = 10,
        [EnumMember]
        Idle = 11,
        [EnumMember]
        NAManned = 12,
        [EnumMember]
        NATerminal = 13,
        [EnumMember]
        NULL = 14,
    }
}
