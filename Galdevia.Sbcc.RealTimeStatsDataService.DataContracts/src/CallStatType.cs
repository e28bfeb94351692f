/*
 * Selects call statistic categories. All of 0 to 11 are marked, and the unmarked names alias 1, 2
 * or 3.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Both is 3, equal to Incoming plus Internal.
    /// </summary>
    [DataContract()]
    public enum CallStatType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Incoming = 1,
        [EnumMember]
        Internal = 2,
        [EnumMember]
        Both = 3,
        /// <summary>
        /// CallType4 is 3, not 4, so it equals Both rather than LockedTotal.
        /// </summary>
        CallType1 = 1,
        CallType2 = 2,
        CallType4 = 3,
        External = 1,
        // names the web client (035) uses
        [EnumMember]
        LockedTotal = 4,
        AllCalls = Both,
        [EnumMember]
        InternalOutbound = 5,
        [EnumMember]
        CallsPlusQueue = 6,
        [EnumMember]
        Error = 7,
        [EnumMember]
        CurrentStat = 8,
        [EnumMember]
        System = 9,
        [EnumMember]
        Total = 10,
        [EnumMember]
        TotalCallStats = 11,
    }



}
