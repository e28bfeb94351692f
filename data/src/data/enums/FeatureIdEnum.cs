/*
 * Defines the feature codes 0 to 108 and their display names for the SSIEnum base. Every code from
 * 0 through 108 has a constant and a table entry at the index equal to its value. getLastValue
 * returns DIAL_DIRECT_HOT_LINE, 108, so the table holds 109 names. Codes are numbered in sequence
 * rather than grouped by feature, so related on and off actions are not always adjacent.
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class FeatureIdEnum : SSIEnum
    {

        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        /// <summary>
        /// The forwarding codes are spread out. Unconditional on and off take 1 and 2. Busy on and
        /// off take 3 and 5, with CALL_LISTEN at 4 between them. No-answer on and off take 6 and 7.
        /// </summary>
        public const int FORWARD_UNCONDITIONAL_ON = 1;
        public const int FORWARD_UNCONDITIONAL_OFF = 2;
        public const int FORWARD_ON_BUSY_ON = 3;
        /// <summary>
        /// Its value 4 is tied to position 4 of the names table. Renumbering any constant means
        /// moving its name to the new index, or every later name shifts onto the wrong code.
        /// </summary>
        public const int CALL_LISTEN = 4;
        public const int FORWARD_ON_BUSY_OFF = 5;
        public const int FORWARD_ON_NO_ANSWER_ON = 6;
        public const int FORWARD_ON_NO_ANSWER_OFF = 7;
        public const int FORWARD_NUMBER = 8;
        /// <summary>
        /// The do-not-disturb codes run from 9 to 12: on, off, then adding and deleting an
        /// exception.
        /// </summary>
        public const int DO_NOT_DISTURB_ON = 9;
        public const int DO_NOT_DISTURB_OFF = 10;
        public const int DO_NOT_DISTURB_EXCEPTION_ADD = 11;
        public const int DO_NOT_DISTURB_EXCEPTION_DEL = 12;
        /// <summary>
        /// The follow-me codes run from 13 to 15, and call-waiting on and off follow at 16 and 17.
        /// CALL_WAITING_SUSPEND comes much later, at 48.
        /// </summary>
        public const int FOLLOW_ME_HERE = 13;
        public const int FOLLOW_ME_HERE_CANCEL = 14;
        public const int FOLLOW_ME_TO = 15;
        public const int CALL_WAITING_ON = 16;
        public const int CALL_WAITING_OFF = 17;
        /// <summary>
        /// Voicemail collect, on and off take 18 to 20. Voicemail ringback on and off come later,
        /// at 59 and 60.
        /// </summary>
        public const int VOICEMAIL_COLLECT = 18;
        public const int VOICEMAIL_ON = 19;
        public const int VOICEMAIL_OFF = 20;
        /// <summary>
        /// Hunt group night service set and clear are 21 and 22. The out-of-service pair is 69 and
        /// 70, and enable and disable are 66 and 67.
        /// </summary>
        public const int SET_HUNT_GROUP_NIGHT_SERVICE = 21;
        public const int CLEAR_HUNT_GROUP_NIGHT_SERVICE = 22;
        /// <summary>
        /// RING_BACK_WHEN_FREE is 23, while its cancel, CANCEL_RING_BACK_WHEN_FREE, is 82.
        /// </summary>
        public const int RING_BACK_WHEN_FREE = 23;
        public const int SUSPEND_CALL = 24;
        public const int RESUME_CALL = 25;
        public const int HOLD_CALL = 26;
        public const int RETRIEVE_CALL = 27;
        /// <summary>
        /// Codes 28 to 31 form the CW group. DIAL_CW is 74 and WAITING_CALL_STEAL is 104.
        /// </summary>
        public const int CW = 28;
        public const int CLEAR_CW = 29;
        public const int HOLD_CW = 30;
        public const int SUSPEND_CW = 31;
        public const int TOGGLE_CALLS = 32;
        /// <summary>
        /// The dial variants run from 33 to 39, in table order "Dial", "Dial64K", "Dial56K",
        /// "DialV110", "DialV120", "DialVideo", "Dial3K1". Other dial codes are at 63, 68, 74, 80,
        /// 81, 85, 93 to 95 and 108.
        /// </summary>
        public const int DIAL = 33;
        public const int DIAL64K = 34;
        public const int DIAL56K = 35;
        public const int DIAL_V110 = 36;
        public const int DIAL_V120 = 37;
        public const int DIAL_VIDEO = 38;
        public const int DIAL3K1 = 39;
        /// <summary>
        /// The pickup codes for any, group and extension are 40 to 42. The members and endpoint
        /// forms come later, at 65 and 106.
        /// </summary>
        public const int CALL_PICKUP_ANY = 40;
        public const int CALL_PICKUP_GROUP = 41;
        public const int CALL_PICKUP_EXTN = 42;
        public const int BUSY = 43;
        public const int BUSY_ON_HELD = 44;
        public const int CALL_QUEUE = 45;
        public const int HOLD_MUSIC = 46;
        public const int CANCEL_ALL_FORWARDING = 47;
        public const int CALL_WAITING_SUSPEND = 48;
        public const int EXTN_LOGIN = 49;
        public const int EXTN_LOGOUT = 50;
        public const int PARK_CALL = 51;
        public const int UN_PARK_CALL = 52;
        /// <summary>
        /// Relay on, off and pulse form one contiguous run, 53 to 55, matching the table entries
        /// "RelayOn" to "RelayPulse".
        /// </summary>
        public const int RELAY_ON = 53;
        public const int RELAY_OFF = 54;
        public const int RELAY_PULSE = 55;
        public const int CALL_STEAL = 56;
        public const int OFF_HOOK_STATION = 57;
        public const int CONFERENCE_ADD = 58;
        public const int VOICEMAIL_RINGBACK_ON = 59;
        public const int VOICEMAIL_RINGBACK_OFF = 60;
        public const int FORWARD_HUNTGROUP_CALLS_ON = 61;
        public const int FORWARD_HUNTGROUP_CALLS_OFF = 62;
        public const int DIAL_EXTN = 63;
        public const int CLEAR_CALL = 64;
        public const int CALL_PICKUP_MEMBERS = 65;
        public const int HUNT_GROUP_ENABLE = 66;
        public const int HUNT_GROUP_DISABLE = 67;
        public const int DIAL_EMERGENCY = 68;
        public const int SET_HUNT_GROUP_OUT_OF_SERVICE = 69;
        public const int CLEAR_HUNT_GROUP_OUT_OF_SERVICE = 70;
        public const int CHANNEL_MONITOR = 71;
        public const int CALL_RECORD = 72;
        public const int CALL_INTRUDE = 73;
        public const int DIAL_CW = 74;
        public const int SET_INSIDE_CALL_SEQ = 75;
        public const int SET_OUTSIDE_CALL_SEQ = 76;
        public const int SET_RINGBACK_SEQ = 77;
        public const int SET_NO_ANSWER_TIME = 78;
        public const int SET_WRAP_UP_TIME = 79;
        public const int DIAL_PAGING = 80;
        public const int DIAL_DIRECT = 81;
        public const int CANCEL_RING_BACK_WHEN_FREE = 82;
        public const int CONFERENCE_RENDEZVOUS = 83;
        public const int SET_ABSENT_TEXT = 84;
        public const int DIAL_SPEECH = 85;
        public const int CLEAR_QUOTA = 86;
        public const int DISPLAY_MSG = 87;
        public const int PRIORITY_CALL = 88;
        public const int FORWARD_BUSY_NUMBER = 89;
        public const int SECONDARY_DIALTONE = 90;
        public const int FLASH_HOOK = 91;
        /// <summary>
        /// From HEADSET_TOGGLE, 92, onward the table's index comments use different indentation,
        /// but the same rule of index equals code holds through 108.
        /// </summary>
        public const int HEADSET_TOGGLE = 92;
        public const int DIAL_PHYSICAL_EXTN_BY_NUMBER = 93;
        public const int DIAL_PHYSICAL_EXTN_BY_ID = 94;
        public const int DIAL_INCLUSIONE = 95;
        public const int AUTO_ATTENDANT = 96;
        public const int SET_ACCOUNT_CODE = 97;
        public const int LAST_NUMBER_REDIAL = 98;
        /// <summary>
        /// The four appearance codes, 99 to 102, are ordered bridge, call, coverage, line, matching
        /// the table entries "SetBridgeAppearance" to "SetLineAppearance".
        /// </summary>
        public const int SET_BRIDGE_APPEARANCE = 99;
        public const int SET_CALL_APPEARANCE = 100;
        public const int SET_COVERAGE_APPEARANCE = 101;
        public const int SET_LINE_APPEARANCE = 102;
        public const int RECORD_MESSAGE = 103;
        public const int WAITING_CALL_STEAL = 104;
        public const int BRIDGE_INTO_CALL = 105;
        public const int CALL_PICKUP_ENDPOINT = 106;
        public const int CHANGE_KEY_LABEL = 107;
        /// <summary>
        /// This is the highest code and the value getLastValue returns. A new feature would take
        /// 109, with its name appended after "DialDirectHotLine" and getLastValue changed to return
        /// it.
        /// </summary>
        public const int DIAL_DIRECT_HOT_LINE = 108;

        public FeatureIdEnum() : base() {}

        public FeatureIdEnum(Cardinal value) : base(value) {}

        /// <summary>
        /// Each name is the constant name in PascalCase; for example, DIAL_PHYSICAL_EXTN_BY_ID (94)
        /// shows as "DialPhysicalExtnByID". The index comments give the code each entry belongs to.
        /// </summary>
        private static readonly System.String[] stringRepresentation = {
			/*    0 */	"Invalid", 
			/*    1 */	"ForwardUnconditionalOn", 
			/*    2 */	"ForwardUnconditionalOff", 
			/*    3 */	"ForwardOnBusyOn", 
			/*    4 */	"CallListen", 
			/*    5 */	"ForwardOnBusyOff", 
			/*    6 */	"ForwardOnNoAnswerOn", 
			/*    7 */	"ForwardOnNoAnswerOff", 
			/*    8 */	"ForwardNumber", 
			/*    9 */	"DoNotDisturbOn", 
			/*   10 */	"DoNotDisturbOff", 
			/*   11 */	"DoNotDisturbExceptionAdd", 
			/*   12 */	"DoNotDisturbExceptionDel", 
			/*   13 */	"FollowMeHere", 
			/*   14 */	"FollowMeHereCancel", 
			/*   15 */	"FollowMeTo", 
			/*   16 */	"CallWaitingOn", 
			/*   17 */	"CallWaitingOff", 
			/*   18 */	"VoicemailCollect", 
			/*   19 */	"VoicemailOn", 
			/*   20 */	"VoicemailOff", 
			/*   21 */	"SetHuntGroupNightService", 
			/*   22 */	"ClearHuntGroupNightService", 
			/*   23 */	"RingBackWhenFree", 
			/*   24 */	"SuspendCall", 
			/*   25 */	"ResumeCall", 
			/*   26 */	"HoldCall", 
			/*   27 */	"RetrieveCall", 
			/*   28 */	"CW", 
			/*   29 */	"ClearCW", 
			/*   30 */	"HoldCW", 
			/*   31 */	"SuspendCW", 
			/*   32 */	"ToggleCalls", 
			/*   33 */	"Dial", 
			/*   34 */	"Dial64K", 
			/*   35 */	"Dial56K", 
			/*   36 */	"DialV110", 
			/*   37 */	"DialV120", 
			/*   38 */	"DialVideo", 
			/*   39 */	"Dial3K1", 
			/*   40 */	"CallPickupAny", 
			/*   41 */	"CallPickupGroup", 
			/*   42 */	"CallPickupExtn", 
			/*   43 */	"Busy", 
			/*   44 */	"BusyOnHeld", 
			/*   45 */	"CallQueue", 
			/*   46 */	"HoldMusic", 
			/*   47 */	"CancelAllForwarding", 
			/*   48 */	"CallWaitingSuspend", 
			/*   49 */	"ExtnLogin", 
			/*   50 */	"ExtnLogout", 
			/*   51 */	"ParkCall", 
			/*   52 */	"UnParkCall", 
			/*   53 */	"RelayOn", 
			/*   54 */	"RelayOff", 
			/*   55 */	"RelayPulse", 
			/*   56 */	"CallSteal", 
			/*   57 */	"OffHookStation", 
			/*   58 */	"ConferenceAdd", 
			/*   59 */	"VoicemailRingbackOn", 
			/*   60 */	"VoicemailRingbackOff", 
			/*   61 */	"ForwardHuntgroupCallsOn", 
			/*   62 */	"ForwardHuntgroupCallsOff", 
			/*   63 */	"DialExtn", 
			/*   64 */	"ClearCall", 
			/*   65 */	"CallPickupMembers", 
			/*   66 */	"HuntGroupEnable", 
			/*   67 */	"HuntGroupDisable", 
			/*   68 */	"DialEmergency", 
			/*   69 */	"SetHuntGroupOutOfService", 
			/*   70 */	"ClearHuntGroupOutOfService", 
			/*   71 */	"ChannelMonitor", 
			/*   72 */	"CallRecord", 
			/*   73 */	"CallIntrude", 
			/*   74 */	"DialCW", 
			/*   75 */	"SetInsideCallSeq", 
			/*   76 */	"SetOutsideCallSeq", 
			/*   77 */	"SetRingbackSeq", 
			/*   78 */	"SetNoAnswerTime", 
			/*   79 */	"SetWrapUpTime", 
			/*   80 */	"DialPaging", 
			/*   81 */	"DialDirect", 
			/*   82 */	"CancelRingBackWhenFree", 
			/*   83 */	"ConferenceRendezvous", 
			/*   84 */	"SetAbsentText", 
			/*   85 */	"DialSpeech", 
			/*   86 */	"ClearQuota", 
			/*   87 */	"DisplayMsg", 
			/*   88 */	"PriorityCall", 
			/*   89 */	"ForwardBusyNumber", 
			/*   90 */	"SecondaryDialtone", 
			/*   91 */	"FlashHook", 
            /*   92 */	"HeadsetToggle",
            /*   93 */	"DialPhysicalExtnByNumber",
            /*   94 */	"DialPhysicalExtnByID",
            /*   95 */	"DialInclusione",
            /*   96 */	"AutoAttendant",
            /*   97 */	"SetAccountCode",
            /*   98 */	"LastNumberRedial",
            /*   99 */	"SetBridgeAppearance",
            /*  100 */	"SetCallAppearance",
            /*  101 */	"SetCoverageAppearance",
            /*  102 */	"SetLineAppearance",
            /*  103 */	"RecordMessage",
            /*  104 */	"WaitingCallSteal",
            /*  105 */	"BridgeIntoCall",
            /*  106 */	"CallPickupEndpoint",
            /*  107 */	"ChangeKeyLabel",
            /*  108 */	"DialDirectHotLine"
        };

        /// <summary>
        /// Returns 108, the last index of the 109-entry table.
        /// </summary>
        override public int getLastValue()
        {
            return DIAL_DIRECT_HOT_LINE;
        }

        override public System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }

    } 
}
