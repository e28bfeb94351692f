/*
 * Names the kinds of marker information carried with calls and agents. No member is 0, so an unset
 * field matches no kind. Marked numbers are 1 to 14, 19, 22 and 40 to 49.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Kinds of marker information; the numbers are part of the wire contract.
    /// </summary>
    [DataContract()]
    public enum MarkerInfoType
    {
        [EnumMember]
	    CLI = 1,
        [EnumMember]
    	CallType = 2,
        [EnumMember]
	    CallDirection = 3,
        [EnumMember]
        Reason = 4,
        [EnumMember]
    	LoggedOn = 5,	
        [EnumMember]
	    LoggedOff = 6,
        [EnumMember]
	    InternalLongestWaitTime = 7,
        [EnumMember]
	    IncomingLongestWaitTime = 8,
        [EnumMember]
	    InternalAverageWaitTime = 9,
        [EnumMember]
    	IncomingAverageWaitTime = 10,
        [EnumMember]
    	InternalLongestTimeInCurrentQueue = 11,
        [EnumMember]
	    IncomingLongestTimeInCurrentQueue = 12,
        [EnumMember]
	    CallGuid = 13,
        [EnumMember]
	    SwitchId = 14,
        /// <summary>
        /// These names add no numbers: CallListUID, SwitchID, LoggedIn and LoggedOut equal 13, 14,
        /// 5 and 6.
        /// </summary>
        CallListUID = CallGuid,
        SwitchID = SwitchId,
        LoggedIn = LoggedOn,
        LoggedOut = LoggedOff,
        /// <summary>
        /// Only the peak counts get numbers of their own, 19 and 22, leaving 15 to 18, 20 and 21
        /// unused. The average and longest-wait names beside them alias 7 to 10.
        /// </summary>
        [EnumMember]
        CallsWaitingPeakInternal = 19,
        CallsWaitingAvgWaitInternal = InternalAverageWaitTime,
        LongestWaitInternal = InternalLongestWaitTime,
        [EnumMember]
        CallsWaitingPeakExternal = 22,
        CallsWaitingAvgWaitExternal = IncomingAverageWaitTime,
        LongestWaitExternal = IncomingLongestWaitTime,
        // names the web client (035) uses
        [EnumMember]
        MI_ME_CALLID = 40,
        [EnumMember]
        MI_ME_ORIG_CALLID = 41,
        [EnumMember]
        MI_ME_CALL_CRM_ID = 42,
        [EnumMember]
        MI_ME_CALL_SOURCE = 43,
        [EnumMember]
        MI_ME_CALL_IS_CRM = 44,
        /// <summary>
        /// GUID is 45 and differs from CallGuid (13), so the two do not compare equal.
        /// </summary>
        [EnumMember]
        GUID = 45,
        [EnumMember]
        CallSource = 46,
        [EnumMember]
        CallNumber = 47,
        [EnumMember]
        HoldInfo = 48,
        [EnumMember]
        FORCED_AVAILABILITY_REASON = 49,
    }


}
