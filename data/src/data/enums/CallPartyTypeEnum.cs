/*
 * Defines the call party type codes and their display names for the SSIEnum base. Codes 0 to 17
 * have names, which the static constructor builds once into an 18-entry table.
 * getStringRepresentations returns that table, and getLastValue reports 17 as the top of the
 * range. The constants 19 to 29 declared first are plain values outside that range and have no
 * entries in the table.
 */
using System;

namespace data.enums
{
	
	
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
		
		/// <summary>
		/// Runs once, before the class is first used. The length 18 is ARS_FORM + 1, so index 17
		/// exists and every code from 0 to 17 gets a name. No constant in this class uses the value
		/// 18.
		/// </summary>
		static CallPartyTypeEnum()
		{
			{
				int length = 18;
				System.String[] names = new System.String[length];
				names[0] = "Invalid";
				names[1] = "Trunk";
				names[2] = "User";
				names[3] = "Data";
				names[4] = "VoiceMailCallFlow";
				names[5] = "VoiceMailBox";
				names[6] = "ParkSlot";
				names[7] = "Conference";
				names[8] = "TargetList";
				names[9] = "Paging";
				names[10] = "AutoAttendant";
				names[11] = "Queue";
				names[12] = "Call";
				names[13] = "Multicast";
				names[14] = "Announcement";
				names[15] = "TelecommuterHelper";
				names[16] = "MobileTwinHelper";
				// Code 17 is displayed as "ARS" although its constant is ARS_FORM. The separate
				// ARS constant is 22 and has no entry in this table.
				names[17] = "ARS";
				stringRepresentation = names;
			}
		}
		
		
		public CallPartyTypeEnum():base()
		{}
		
		public CallPartyTypeEnum(data.basictypes.Cardinal value):base(value)
		{}
		
		/// <summary>
		/// Returns 17 rather than any of the larger constants declared above, so the range the base
		/// sees ends at ARS_FORM.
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
