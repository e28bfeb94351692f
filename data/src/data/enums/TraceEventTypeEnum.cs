/*
 * Labels trace event kinds as codes 0 to 37, grouped as extension, trunk, feature, call, message
 * and button events. Each constant equals its label's position, and codes 14 to 18 have no
 * constant.
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class TraceEventTypeEnum:SSIEnum
	{
		public TraceEventTypeEnum()
		{
		}

		public TraceEventTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Indices 14 to 18 hold "Invalid" fillers so that later labels stay at their code; without
		/// them FEATURE_DND (19) would read the wrong entry. Code 16, for instance, prints
		/// "Invalid".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "ExtnSwitchHook", "ExtnKeypad", "ExtnFeatureKey", "ExtnFixedKey", "ExtnSoftKey", "TrunkSeized", "TrunkDialling", "TrunkAlerting", "TrunkRemoteClearing", "TrunkIdle", "TrunkWaitForDialToneEnded", "Q931Message", "TrunkChannelAllocated", "Invalid", "Invalid", "Invalid", "Invalid", "Invalid", "FeatureDND", "FeatureForwarding", "FeatureMWI", "CallStateChange", "CallRetargeting", "CallAlerting", "CallAnswered", "CallShortcodeMatch", "CallDisconnect", "TrunkPrealerting", "Invite", "Ack", "Cancel", "Response", "Bye", "PhoneState", "ButtonState", "ButtonIdle", "CallAnnouncement"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int EXTN_SWITCH_HOOK = 1;
		public const int EXTN_KEYPAD = 2;
		public const int EXTN_FEATURE_KEY = 3;
		public const int EXTN_FIXED_KEY = 4;
		public const int EXTN_SOFT_KEY = 5;
		public const int TRUNK_SEIZED = 6;
		public const int TRUNK_DIALLING = 7;
		public const int TRUNK_ALERTING = 8;
		public const int TRUNK_REMOTE_CLEARING = 9;
		public const int TRUNK_IDLE = 10;
		public const int TRUNK_WAIT_FOR_DIAL_TONE_ENDED = 11;
		public const int Q931_MESSAGE = 12;
		public const int TRUNK_CHANNEL_ALLOCATED = 13;
		
		/// <summary>
		/// The numbering jumps from 13 to 19 here, matching the filler entries in the label table.
		/// </summary>
		public const int FEATURE_DND = 19;
		public const int FEATURE_FORWARDING = 20;
		public const int FEATURE_MWI = 21;
		public const int CALL_STATE_CHANGE = 22;
		public const int CALL_RETARGETING = 23;
		public const int CALL_ALERTING = 24;
		public const int CALL_ANSWERED = 25;
		public const int CALL_SHORTCODE_MATCH = 26;
		public const int CALL_DISCONNECT = 27;
		public const int TRUNK_PREALERTING = 28;
		
		/// <summary>
		/// Codes 29 to 33 read "Invite", "Ack", "Cancel", "Response" and "Bye".
		/// </summary>
		public const int INVITE = 29;
		public const int ACK = 30;
		public const int CANCEL = 31;
		public const int RESPONSE = 32;
		public const int BYE = 33;

		public const int PHONE_STATE = 34;
		public const int BUTTON_STATE = 35;
		public const int BUTTON_IDLE = 36;
		public const int CALL_ANNOUNCEMENT = 37;
		
		/// <summary>
		/// CALL_ANNOUNCEMENT (37) is the last label, the 38th entry of the table.
		/// </summary>
		public override int getLastValue()
		{
			return CALL_ANNOUNCEMENT;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
