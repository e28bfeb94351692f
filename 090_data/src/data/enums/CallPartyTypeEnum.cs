using System;

namespace data.enums
{
	
	
	/// <summary>
	/// Each code doubles as an index into stringRepresentation, so code 17 (ARS_FORM) reads entry
	/// 17, "ARS". A new party type needs a constant, a text entry and a matching getLastValue.
	/// </summary>
	public class CallPartyTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int A_INITIATOR = 19;
		public const int NO_ASSISTANCE = 20;
		public const int AA = 21;
		public const int ARS = 22;
		public const int COURTESY = 23;
		public const int MOBILE = 24;
		public const int PARK = 25;
		public const int PICK = 26;
		public const int TARGET = 27;
		public const int UNKNOWN = 28;
		public const int VOICEMAIL = 29;

		
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int TRUNK = 1;
		public const int USER = 2;
		public const int DATA = 3;
		public const int VOICE_MAIL_CALL_FLOW = 4;
		public const int VOICE_MAIL_BOX = 5;
		public const int PARK_SLOT = 6;
		public const int CONFERENCE = 7;
		public const int TARGET_LIST = 8;
		public const int PAGING = 9;
		public const int AUTO_ATTENDANT = 10;
		public const int QUEUE = 11;
		public const int CALL = 12;
		public const int MULTICAST = 13;
		public const int ANNOUNCEMENT = 14;
		public const int TELECOMMUTER_HELPER = 15;
		public const int MOBILE_TWIN_HELPER = 16;
		public const int ARS_FORM = 17;
		private static readonly System.String[] stringRepresentation;
		
		static CallPartyTypeEnum()
		{
			{
				// The size is ARS_FORM + 1 so that indices 0 through 17 all exist; growing the set
				// without raising it throws IndexOutOfRange here, inside the static constructor.
				int tmpSize = 18;
				System.String[] tmpArray = new System.String[tmpSize];
				tmpArray[0] = "Invalid";
				tmpArray[1] = "Trunk";
				tmpArray[2] = "User";
				tmpArray[3] = "Data";
				tmpArray[4] = "VoiceMailCallFlow";
				tmpArray[5] = "VoiceMailBox";
				tmpArray[6] = "ParkSlot";
				tmpArray[7] = "Conference";
				tmpArray[8] = "TargetList";
				tmpArray[9] = "Paging";
				tmpArray[10] = "AutoAttendant";
				tmpArray[11] = "Queue";
				tmpArray[12] = "Call";
				tmpArray[13] = "Multicast";
				tmpArray[14] = "Announcement";
				tmpArray[15] = "TelecommuterHelper";
				tmpArray[16] = "MobileTwinHelper";
				tmpArray[17] = "ARS";
				// The table is published only after every slot is filled.
				stringRepresentation = tmpArray;
			}
		}
		
		
		public CallPartyTypeEnum():base()
		{}
		
		public CallPartyTypeEnum(data.basictypes.Cardinal value):base(value)
		{}
		
		/// <summary>
		/// This is the highest valid code and equals the last index of the text table (17 of 18
		/// entries).
		/// </summary>
		override public int getLastValue()
		{
			return ARS_FORM;
		}
		
		override public System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
