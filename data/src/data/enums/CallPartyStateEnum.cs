namespace data.enums
{
	
	/// <summary> Implementation of the call party state enumeration that perform
	/// the task of holding the attributes and the behaviour for that
	/// enumeration value.
	/// </summary>
	
	public class CallPartyStateEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int INVALID_ANNC_DIGITS = 36;
		public const int RECONNECTING = 37;
		public const int RINGING = 38;
		public const int V_INVALID_DESTINATION = 39;
		public const int V_IN_QUEUE = 40;
		public const int V_NO_ANSWER = 41;
		public const int V_NO_VALID_TRUNKS = 42;
		public const int V_SENT_TO_AGENT_QUEUE = 43;
		public const int ABANDONED = 44;
		public const int ACDALERT = 45;
		public const int ACTIVE = 46;
		public const int ANNOUNCEMENT = 47;
		public const int ARS_ACD_VDN_VIEW = 48;
		public const int ATTENDANT = 49;
		public const int AWAY_GENERIC = 50;
		public const int AWAY_MEETING = 51;
		public const int BACK_IN_FIVE = 52;
		public const int BOTHER = 53;
		public const int BUSY = 54;
		public const int CALL_NODE_VIEW = 55;
		public const int CONFERENCE = 56;
		public const int DELIVERED = 57;
		public const int DIALING = 58;
		public const int DND = 59;
		public const int LUNCH = 60;
		public const int MONITORING = 61;
		public const int MUSIC = 62;
		public const int OFFERED = 63;
		public const int ORIGINATED = 64;
		public const int QUEUED = QUEUEING; // the queueing state, as 089's conversion reads it
		public const int SERIAL_CALL = 66;
		public const int UNKNOWN = 67;
		public const int VDN_CONFIRM = 68;
		public const int VECTOR_VDN_VIEW = 69;
		public const int VOICEMAIL = 70;

		/// <summary>
		/// Constants are not in numeric order; the codes run from 0 to 34.
		/// </summary>
		public const int ALERTING = 8;
		public const int ALERTING_ANNOUNCEMENT = 24;
		public const int CALL_LISTEN = 21;
		public const int CLEARING = 19;
		public const int COACHING_INTRUSION = 32;
		public const int CONNECT_BLIND = 13;
		public const int CONNECTED = 2;
		public const int CONNECTED_ANNOUNCEMENT = 26;
		public const int DIALLING = 10;
		public const int EXTERNAL_REROUTING = 20;
		public const int FREE_RING_BACK = 23;
		public const int HELD = 3;
		public const int HELD_AT_CO = 6;
		public const int HELD_FOR_TRANSFER_OR_CONFERENCE = 4;
		public const int HOLD_REMINDER = 7;
		public const int HOLDING = 1;
		public const int PARK_REMINDER = 11;
		public const int PARKED = 17;
		public const int QUEUEING = 18;
		public const int QUEUEING_ALERTING = 28;
		public const int QUEUEING_ANNOUNCEMENT = 25;
		public const int RECORDING = 14;
		public const int REVERSE_CALL = 15;
		public const int RINGBACK = 16;
		public const int SEIZED = 9;
		public const int PRESERVED_INBOUND = 33;
		public const int PRESERVED_OUTBOUND = 34;
		/// <summary>
		/// Must equal the highest state code; it currently shares the value 34 with
		/// PRESERVED_OUTBOUND.
		/// </summary>
		public const int FINAL_STATE = 34;
		
		// If you add an item here also add the corresponding text to StringRepresentation
		
		private const long serialVersionUID = 1L;
		/// <summary>
		/// These constants also index the text array, so each must stay below NUM_VALUES.
		/// </summary>
		public const int TEST_CALL = 5;
		public const int TRANSFER_COMPLETING = 29;
		public const int TRANSFER_RETURN = 12;
		public const int TYPE_INVALID = 0;
		public const int VOICE_MAIL_RING_BACK = 22;
		public const int WAITING_ANNOUNCEMENT = 27;
		public const int WAITING_FOR_LINE = 30;
		public const int WHISPER_PAGE = 31;
		
		
		private static readonly string[] stringRepresentation;
		/// <summary>
		/// The array is filled by code, so a new state needs a constant, a text at that index, and
		/// possibly a larger NUM_VALUES and FINAL_STATE.
		/// </summary>
		static CallPartyStateEnum()
		{
			// Must be FINAL_STATE plus one, here 35; a code at or above it throws during type
			// initialisation.
			int NUM_VALUES = 35; // The highest value for PartyState(ie PreservedOther) +1
			{
				System.String[] tempStringArray = new System.String[NUM_VALUES];
				// Index 0 is TYPE_INVALID. Any code in range without an assignment below maps to
				// null.
				tempStringArray[0] = "Invalid";
				tempStringArray[HOLDING] = "holding";
				tempStringArray[CONNECTED] = "connected";
				tempStringArray[HELD] = "held";
				tempStringArray[HELD_FOR_TRANSFER_OR_CONFERENCE] = "heldForTransferOrConference";
				tempStringArray[TEST_CALL] = "testCall";
				tempStringArray[HELD_AT_CO] = "heldAtCO";
				tempStringArray[HOLD_REMINDER] = "holdReminder";
				tempStringArray[ALERTING] = "alerting";
				tempStringArray[SEIZED] = "seized";
				tempStringArray[DIALLING] = "dialling";
				tempStringArray[PARK_REMINDER] = "parkReminder";
				tempStringArray[TRANSFER_RETURN] = "transferReturn";
				tempStringArray[CONNECT_BLIND] = "connectedBlind";
				tempStringArray[RECORDING] = "recording";
				tempStringArray[REVERSE_CALL] = "reverseCall";
				tempStringArray[RINGBACK] = "ringback";
				tempStringArray[PARKED] = "parked";
				tempStringArray[QUEUEING] = "queueing";
				tempStringArray[CLEARING] = "clearing";
				tempStringArray[EXTERNAL_REROUTING] = "externalRerouting";
				tempStringArray[CALL_LISTEN] = "callListen";
				tempStringArray[VOICE_MAIL_RING_BACK] = "voiceMailRingBack";
				tempStringArray[FREE_RING_BACK] = "freeRingBack";
				tempStringArray[ALERTING_ANNOUNCEMENT] = "alertingAnnouncement";
				tempStringArray[QUEUEING_ANNOUNCEMENT] = "queueingAnnouncement";
				tempStringArray[CONNECTED_ANNOUNCEMENT] = "connectedAnnouncement";
				tempStringArray[WAITING_ANNOUNCEMENT] = "waitingAnnouncement";
				tempStringArray[QUEUEING_ALERTING] = "queueingAlerting";
				tempStringArray[TRANSFER_COMPLETING] = "transferCompleting";
				tempStringArray[WAITING_FOR_LINE] = "waitingForLine";
				tempStringArray[WHISPER_PAGE] = "whisperPage";
				tempStringArray[COACHING_INTRUSION] = "coachingIntrusion";
				// Codes 33 and 34 have text that differs from their constant names.
				tempStringArray[PRESERVED_INBOUND] = "preservedThis";
				tempStringArray[PRESERVED_OUTBOUND] = "preservedOther";
				stringRepresentation = tempStringArray;
			}
		}
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public CallPartyStateEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>CallPartyState</code> enumerationclass using the supplied value.
		/// </summary>
		/// <param name="value">The <code>Cardinal</code> value to use to initalise the
		/// <code>CallPartyState</code> obect.
		/// </param>
		public CallPartyStateEnum(basictypes.Cardinal value):base(value)
		{
		}
		
		/// <summary>
		/// Reports 34, the highest code with text.
		/// </summary>
		public override int getLastValue()
		{
			return FINAL_STATE;
		}
		
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
