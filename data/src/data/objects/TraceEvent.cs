/*
 * Decodes a trace event from a protocol message into two levels: the outer TraceEvent routes each
 * of its four field ids into one embedded TraceInfo through decodeEmbeddedObjectField, or for a
 * get-reference-object message returns what decodeGetRefObjectMessage gives for it. TraceInfo's
 * decodeFields then fills one nullable member per field id, so a record is built by repeated calls
 * and null means the field never arrived. TraceInfo can also be built directly by constructors
 * that set fixed groups of members. Both decoders turn failures into SSACommException with
 * UNSPECIFIED or PROTOCOL_ERROR, without logging.
 */
using System;
using System.Collections;
using data.basictypes;
using data.enums;

namespace data.objects
{
	
	
/// <summary>
/// Wrapper around a single embedded TraceInfo. The extension, trunk, Q.931/H.323 and SIP trace
/// event fields all decode into that same object.
/// </summary>
public class TraceEvent:DataObject
{
	private const long serialVersionUID = 1L;
	
	/* Field ids:
	*/
	public const int ID_TRACE_EVENT = 0;
	
	/// <summary>
	/// This shares the value 0 with ID_TRACE_EVENT, so both names select the same case in
	/// decodeFields.
	/// </summary>
	public const int ID_EXTENSION_TRACE_EVENT = 0;
	/// <summary>
	/// Ids 1 to 3 fall through to the same case as id 0 in decodeFields, and the id itself is not
	/// stored, so after decoding nothing in this object records whether a trunk, Q.931/H.323 or SIP
	/// event carried the TraceInfo.
	/// </summary>
	public const int ID_TRUNK_TRACE_EVENT = 1;
	public const int ID_Q931H323TRACE_EVENT = 2;
	public const int ID_SIP_TRACE_EVENT = 3;
	
	/* Member variables:
	*/
	protected TraceEvent.TraceInfo traceEvent;
	
	/// <summary> Creates a new TraceEvent object.</summary>
	public TraceEvent()
	{
		// Stays null until decodeFields handles one of the four event ids; until then
		// getTraceEventInfo returns null and ToString prints no TraceEvent part.
		traceEvent = null;
	}
	
	
	/// <summary> Creates a new TraceEvent object.
	/// 
	/// </summary>
	/// <param name="index">the TraceEvent's index
	/// </param>
	public TraceEvent(int index):base(index)
	{
		// The index goes to the base class, and ToString reads it back through getIndex().
		traceEvent = null;
	}
	
	/// <summary> Returns the trace information.
	/// 
	/// </summary>
	/// <returns> the trace information.
	/// </returns>
	public virtual TraceEvent.TraceInfo getTraceEventInfo()
	{
		// Returns the stored TraceInfo reference itself, or null before any event field was
		// decoded.
		return (traceEvent);
	}
	
	/// <summary> Converts internal state to a String object.
	/// 
	/// </summary>
	/// <returns> the String object contain internal state of the TraceEvent
	/// </returns>
	public override System.String ToString()
	{
		System.Text.StringBuilder strbuff = new System.Text.StringBuilder();

		// An index of -1 is left out. With the index left out and traceEvent set, the text starts
		// with the separator, as ", TraceEvent: (...)"; with both absent the result is an empty
		// string.
		if (getIndex() != -1)
		{
			strbuff.Append("Index: ");
			strbuff.Append(getIndex());
		}
		
		if (traceEvent != null)
		{
			// The nested text is wrapped in parentheses. When that TraceInfo has no event type its
			// own text starts with ", ", so the output reads like "Index: 3, TraceEvent: (,
			// UserName: ...)".
			strbuff.Append(", TraceEvent: (");
			strbuff.Append(traceEvent.ToString());
			strbuff.Append(")");
		}

		return strbuff.ToString();
	}
	
	/// <summary> Decodes (parses) a SSI object description included in specified
	/// raw data. I.e. decodes the SSI object's fields from specified data,
	/// places the field values into internal object (instance of java class)
	/// representation. 
	/// 
	/// </summary>
	/// <param name="data">the data to parse
	/// </param>
	/// <param name="message">the protocol message which carries the object
	/// </param>
	/// <param name="field">the field Identifier (the number) of object's field handled by
	/// this method
	/// </param>
	/// <returns> an instance of DataObjectInterface, usually <code>this</code> or
	/// object to which the object is referenced (in case of get-reference-object message
	/// handling)
	/// </returns>
	public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
	{
		try
		{
			// Example: field 2 matches ID_Q931H323TRACE_EVENT and is decoded into traceEvent
			// exactly as field 0 would be; field 4 matches no case and reaches default.
			switch (field.getIntValue())
			{
				
				case ID_TRACE_EVENT: 
				case ID_TRUNK_TRACE_EVENT: 
				case ID_Q931H323TRACE_EVENT: 
				case ID_SIP_TRACE_EVENT: 
					// Get-reference-object messages are handed on for the embedded TraceInfo and
					// return that result instead of null.
					if (message.isGetRefObject())
						return (decodeGetRefObjectMessage(data, traceEvent));
					// The current traceEvent goes in and the helper's result replaces it, so each
					// later event field is decoded against the object the previous call left here.
					// The type name passed must be TraceInfo's, to match the cast.
					traceEvent = (TraceEvent.TraceInfo) decodeEmbeddedObjectField(data, message, this.traceEvent, typeof(TraceEvent.TraceInfo).FullName);
					break;
				
					
				// Any id outside 0 to 3 throws the UNSPECIFIED cause without logging the id.
				default: 
					throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
				
			}
		}
		catch (data.basictypes.MessageFormatException)
		{
			// The caught exception is dropped, not logged, so only the cause code tells the caller
			// that parsing failed.
			throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
		}
		catch (data.CreateObjectException)
		{
			// A failure to create the embedded object maps to PROTOCOL_ERROR, again with the
			// original exception discarded.
			throw new comm.SSACommException(comm.SSACauseIDEnum.PROTOCOL_ERROR);
		}
		
		// Reached only after a non-reference decode; null tells the caller the value was stored
		// inside this object rather than pointing to another one.
		return null;
	}
	
	
	/// <summary> Describes the TraceEvent.</summary>
	public class TraceInfo:DataObject
	{
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Wire field identifiers. No ids exist between 20 and 24, so ids 21 to 23 fall to the
		/// default case in decodeFields and throw.
		/// </summary>
		public const int ID_TRACE_EVENT_TYPE = 0;
		public const int ID_USER_NAME = 1;
		public const int ID_USER_NUMBER = 2;
		public const int ID_TRUNK_CHANNEL = 3;
		public const int ID_CALL = 4;
		public const int ID_DIRECTION = 5;
		public const int ID_DIALLED_NUMBER = 6;
		public const int ID_CALLING_NUMBER = 7;
		public const int ID_CALLING_NAME = 8;
		public const int ID_BUTTON_LABEL = 9;
		public const int ID_SWITCHHOOK_EVENT_TYPE = 10;
		public const int ID_BUTTON_NUMBER = 11;
		public const int ID_FIXED_KEY_TYPE = 12;
		/// <summary>
		/// Field id 13 for causeOrResponse, matched in decodeFields like the ID_ constants around
		/// it.
		/// </summary>
		public const int CAUSE_OR_RESPONSE = 13;
		public const int ID_STATUS = 14;
		public const int ID_Q931_MESSAGE_TYPE = 15;
		public const int ID_KEYPAD_FACILITY = 16;	
		public const int ID_LINE_REF = 17;	
		public const int ID_CALLED_NAME = 18;	
		public const int ID_RESPONSE_TEXT = 19;
		public const int ID_VIRTUAL_EXTENSION = 20;
		
		public const int ID_SHORTCODE_MATCHED = 24;
		public const int ID_SHORTCODE_SOURCE = 25;
		public const int ID_FORWARDING_TYPE = 26;
		public const int ID_FORWARDING_NUMBER = 27;
		public const int ID_I_STATE = 28;
		public const int ID_I_END_TYPE = 29;
		public const int ID_R_STATE = 30;
		public const int ID_R_END_TYPE = 31;
		public const int ID_BUTTON_STATE = 32;
		public const int ID_EXTENSION_STATE = 33;
		public const int ID_BUTTON_LIST = 34;
		public const int ID_VM_ANNOUNCEMENT = 35;
		public const int ID_ANNOUNCEMENT_NUMBER = 36;
		public const int ID_AA_NAME = 37;
		public const int ID_VM_ENTRY_POINT = 38;
		public const int ID_MAILBOX = 39;
		
		/// <summary>
		/// Each protected member below is filled by exactly one field id in decodeFields, and the
		/// helper used follows its type: enums through decodeEnumField, SSIString values through
		/// decodeSSIStringField, KeypadSequence values through decodeKeypadSequenceField, Cardinal
		/// values through decodeCardinalField, and the two Identifier members through
		/// decodeRefField.
		/// </summary>
		protected data.enums.TraceEventTypeEnum traceEventType;
		

		protected data.basictypes.SSIString userName;
		
		protected data.basictypes.KeypadSequence userNumber;
		
		protected Identifier trunkChannel; 
		
		protected Identifier call; 
		
		protected data.enums.DirectionEnum direction;
		
		protected data.basictypes.KeypadSequence dialledNumber;
		
		protected data.basictypes.KeypadSequence callingNumber;
		
		protected data.basictypes.SSIString callingName;

		protected data.basictypes.SSIString buttonLabel;

		protected data.enums.SwitchhookEventTypeEnum switchhookEventType;

		/// <summary>
		/// Set by field 11 and also by two of the typed constructors, the extension status form and
		/// the voicemail form.
		/// </summary>
		protected data.basictypes.Cardinal buttonNumber;

		protected data.enums.FixedKeyTypeEnum fixedKeyType;
		
		protected data.basictypes.Cardinal causeOrResponse;
		
		protected data.enums.OffOnEnum status;
		
		protected data.basictypes.SSIString shortcodeMatched;
		
		protected data.enums.ShortCodeSourceEnum shortcodeSource;
		
		protected data.enums.ForwardingEnabledEnum forwardingType;
		
		protected data.basictypes.KeypadSequence forwardingNumber;
		
		protected data.enums.CallPartyStateEnum iState;
		
		protected data.enums.CallPartyTypeEnum iEndType;
		
		protected data.enums.CallPartyStateEnum rState;
		
		protected data.enums.CallPartyTypeEnum rEndType;
		
		protected data.enums.Q931MessageTypeEnum q931MessageType;
		
		protected data.basictypes.KeypadSequence keypadFacility;
		
		protected data.basictypes.SSIString calledName;
		
		protected data.basictypes.SSIString responseText;
		
		protected data.enums.NonCallStateEnum buttonState;
		
		protected data.enums.IdleExtensionStateEnum extensionState;
		
		protected data.basictypes.SSIString buttonList;
		
		protected data.basictypes.SSIString vMAnnouncement;
		
		protected data.basictypes.Cardinal announcementNumber;
		
		protected data.basictypes.SSIString aAName;
		
		protected data.basictypes.SSIString vMEntryPoint;
		
		protected data.basictypes.SSIString mailbox;
		
		/// <summary>
		/// Decoded from field id 17, yet ToString prints it near the end, after members with much
		/// higher ids.
		/// </summary>
		protected data.basictypes.Cardinal lineRef;
		
		/// <summary>
		/// getUserName tests this to decide on a suffix, while ToString prints it as its own member
		/// instead.
		/// </summary>
		protected data.enums.VirtualExtensionEnum virtualExtension;
		
		
		/// <summary>
		/// Every field starts null, and ToString and the getters rely on null to mean "not
		/// present".
		/// </summary>
		public TraceInfo()
		{
			traceEventType = null;
			userName = null;
			userNumber = null;
			trunkChannel = null;
			call = null;
			direction = null;
			dialledNumber = null;
			callingNumber = null;
			callingName = null;
			buttonLabel = null;
			switchhookEventType = null;
			buttonNumber = null;
			fixedKeyType = null;
			causeOrResponse = null;
			status = null;
			shortcodeMatched = null;
			shortcodeSource = null;
			forwardingType = null;
			forwardingNumber = null;
			iState = null;
			iEndType = null;
			rState = null;
			rEndType = null;
			q931MessageType = null;
			keypadFacility = null;	
			calledName = null;
			responseText = null;
			buttonState = null;
			extensionState = null;
			buttonList = null;
			vMAnnouncement = null;
			announcementNumber = null;
			aAName = null;
			vMEntryPoint = null;
			mailbox = null;
			lineRef = null;
			virtualExtension = null;
		}
		
		/// <summary>
		/// Leaves the same all-null state as the parameterless constructor but passes the index to
		/// the base class. The four typed constructors below chain to this(), not to this one, so
		/// none of them sets an index.
		/// </summary>
		public TraceInfo(int index):base(index)
		{
			traceEventType = null;
			userName = null;
			userNumber = null;
			trunkChannel = null;
			call = null;
			direction = null;
			dialledNumber = null;
			callingNumber = null;
			callingName = null;
			buttonLabel = null;
			switchhookEventType = null;
			buttonNumber = null;
			fixedKeyType = null;
			causeOrResponse = null;
			status = null;
			shortcodeMatched = null;
			shortcodeSource = null;
			forwardingType = null;
			forwardingNumber = null;
			iState = null;
			iEndType = null;
			rState = null;
			rEndType = null;
			q931MessageType = null;
			keypadFacility = null;	
			calledName = null;
			responseText = null;
			buttonState = null;
			extensionState = null;
			buttonList = null;
			vMAnnouncement = null;
			announcementNumber = null;
			aAName = null;
			vMEntryPoint = null;
			mailbox = null;
			lineRef = null;
			virtualExtension = null;
		}
		
		/// <summary>
		/// Builds a shortcode trace: the event type, the user, the matched shortcode and its
		/// source, the state and type of both call ends, and the button list. It chains to this(),
		/// so every other member stays null.
		/// </summary>
		public TraceInfo(data.enums.TraceEventTypeEnum traceEventType, data.basictypes.KeypadSequence userNumber,
			data.basictypes.SSIString userName, data.basictypes.SSIString shortcodeMatched,
			data.enums.ShortCodeSourceEnum shortCodeSource, data.enums.CallPartyTypeEnum iEndType,
			data.enums.CallPartyStateEnum iEndState, data.enums.CallPartyTypeEnum rEndType,
			data.enums.CallPartyStateEnum rEndState, data.basictypes.SSIString buttonList):this()
		{
			// Parameter order differs from the member layout: userNumber comes before userName,
			// and each end's type comes before its state. shortCodeSource, iEndState and rEndState
			// are stored in shortcodeSource, iState and rState.
			this.traceEventType = traceEventType;
			this.userNumber = userNumber;
			this.userName = userName;
			this.shortcodeMatched = shortcodeMatched;
			this.shortcodeSource = shortCodeSource;
			this.iEndType = iEndType;
			this.iState = iEndState;
			this.rEndType = rEndType;
			this.rState = rEndState;
			this.buttonList = buttonList;
		}
		
		/// <summary>
		/// Builds an extension status trace: the event type, the user, on/off status, forwarding,
		/// idle state, and button number and state. All other members stay null.
		/// </summary>
		public TraceInfo(data.enums.TraceEventTypeEnum traceEventType, data.basictypes.KeypadSequence userNumber,
			data.basictypes.SSIString userName, data.enums.OffOnEnum status, data.enums.ForwardingEnabledEnum forwardingType,
			data.basictypes.KeypadSequence forwardingNumber, data.enums.IdleExtensionStateEnum extensionState,
			data.basictypes.Cardinal buttonNumber, data.enums.NonCallStateEnum buttonState):this()
		{
			// Members with no parameter here, such as direction, call and trunkChannel, stay null
			// from this(), so ToString of such a record prints only the non-null values passed in.
			this.traceEventType = traceEventType;
			this.userNumber = userNumber;
			this.userName = userName;
			this.status = status;
			this.forwardingType = forwardingType;
			this.forwardingNumber = forwardingNumber;
			this.extensionState = extensionState;
			this.buttonNumber = buttonNumber;
			this.buttonState = buttonState;
		}
		
		/// <summary>
		/// Only the event type is set; everything else is left null.
		/// </summary>
		public TraceInfo(data.enums.TraceEventTypeEnum traceEventType):this()
		{
			this.traceEventType = traceEventType;
		}
		
		/// <summary>
		/// Builds a voicemail or auto-attendant trace: the event type, the user, the auto-attendant
		/// name, the entry point, the mailbox and announcement details. It stores only the members
		/// assigned in its body; all others stay null.
		/// </summary>
		public TraceInfo(data.enums.TraceEventTypeEnum traceEventType, data.basictypes.KeypadSequence userNumber,
			data.basictypes.SSIString userName, data.basictypes.Cardinal buttonNumber, data.basictypes.SSIString aAName,
			data.basictypes.SSIString vMEntryPoint, data.basictypes.SSIString mailbox, data.basictypes.SSIString vMAnnouncement,
			data.basictypes.Cardinal announcementNumber):this()
		{
			// The assignments run in a different order from the parameter list, which has no
			// effect since each goes to its own member. buttonNumber is shared with the extension
			// status form, so both kinds of trace can carry it.
			this.traceEventType = traceEventType;
			this.userNumber = userNumber;
			this.userName = userName;
			this.buttonNumber = buttonNumber;
			this.vMAnnouncement = vMAnnouncement;
			this.announcementNumber = announcementNumber;
			this.aAName = aAName;
			this.vMEntryPoint = vMEntryPoint;
			this.mailbox = mailbox;
		}
		
		public virtual data.basictypes.SSIString getButtonLabel()
		{
			return buttonLabel;
		}
		
		public virtual data.basictypes.Cardinal getButtonNumber()
		{
			return buttonNumber;
		}
		
		public virtual Identifier getCall()
		{
			return call;
		}
		
		public virtual data.basictypes.SSIString getCallingName()
		{
			return callingName;
		}
		
		public virtual data.basictypes.KeypadSequence getCallingNumber()
		{
			return callingNumber;
		}
		
		public virtual data.basictypes.KeypadSequence getDialledNumber()
		{
			return dialledNumber;
		}
		
		public virtual data.enums.DirectionEnum getDirection()
		{
			return direction;
		}
		
		public virtual data.enums.FixedKeyTypeEnum getFixedKeyType()
		{
			return fixedKeyType;
		}
		
		
		public virtual data.basictypes.KeypadSequence getForwardingNumber()
		{
			return forwardingNumber;
		}
		
		
		public virtual data.enums.ForwardingEnabledEnum getForwardingType()
		{
			return forwardingType;
		}
		
		
		public virtual data.enums.CallPartyTypeEnum getIEndType()
		{
			return iEndType;
		}
		
		
		public virtual data.enums.CallPartyStateEnum getIState()
		{
			return iState;
		}
		
		
		public virtual data.basictypes.Cardinal getCauseOrResponse()
		{
			return causeOrResponse;
		}
		
		
		public virtual data.enums.CallPartyTypeEnum getREndType()
		{
			return rEndType;
		}
		
		
		public virtual data.enums.CallPartyStateEnum getRState()
		{
			return rState;
		}
		
		
		public virtual data.basictypes.SSIString getShortcodeMatched()
		{
			return shortcodeMatched;
		}
		
		
		public virtual data.enums.ShortCodeSourceEnum getShortcodeSource()
		{
			return shortcodeSource;
		}
		
		
		public virtual data.enums.OffOnEnum getStatus()
		{
			return status;
		}
		
		
		public virtual data.enums.SwitchhookEventTypeEnum getSwitchhookEventType()
		{
			return switchhookEventType;
		}
	
		
		/// <summary>
		/// Null when the record was decoded without field 0 or built with a null event type
		/// argument.
		/// </summary>
		public virtual data.enums.TraceEventTypeEnum getTraceEventType()
		{
			return traceEventType;
		}
		
		
		public virtual Identifier getTrunkChannel()
		{
			return trunkChannel;
		}
		
		
		/// <summary>
		/// Returns a new SSIString on every call, not the stored one. When the virtual extension
		/// value equals 2, a localized suffix from "TraceEvent.1" is appended after " - ". Any
		/// exception while adding the suffix is logged, and the plain name is still returned. A
		/// missing name returns null.
		/// </summary>
		public virtual data.basictypes.SSIString getUserName()
		{
			if (userName == null)
			{
				return null;
			}
			else
			{
				System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
				// Append(object) calls userName's ToString, so the result holds the text form of
				// the stored SSIString.
				strBuf.Append(userName);
				try
				{	
					// The test calls VirtualExtensionEnum's Equals with the boxed integer 2, so
					// that type's Equals decides whether the suffix is added; a null
					// virtualExtension never adds it.
					if (virtualExtension != null && virtualExtension.Equals(2))
					{
						strBuf.Append(" - ");
						// If this lookup throws, " - " has already been appended, so the returned
						// name ends with " - " and no localized text. Example: a stored name
						// "Desk" gives "Desk - " in that case, and "Desk - " followed by the
						// "TraceEvent.1" text when the lookup succeeds.
						strBuf.Append(prop.DataProp.getString("TraceEvent.1"));
					}	
				}
				catch (System.Exception e)
				{
					// Only logged; the exception does not leave the method, so the getter never
					// fails because of the suffix lookup.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
				}
				return new data.basictypes.SSIString(strBuf.ToString());
			}
		}
		

		/// <summary>
		/// Unlike getUserName, this returns the stored object itself with nothing appended.
		/// </summary>
		public virtual data.basictypes.KeypadSequence getUserNumber()
		{
			return userNumber;
		}
		
		public virtual data.enums.VirtualExtensionEnum getVirtualExtension()
		{
			return this.virtualExtension;
		}
		
		
		public virtual data.basictypes.KeypadSequence getKeypadFacility()
		{
			return keypadFacility;
		}
		
		
		public virtual data.enums.Q931MessageTypeEnum getQ931MessageType()
		{
			return q931MessageType;
		}
		
		
		public virtual data.basictypes.SSIString getCalledName()
		{
			return calledName;
		}
		
		
		public virtual data.basictypes.SSIString getResponseText()
		{
			return responseText;
		}
		
		
		/// <summary>
		/// Static accessor for the button state field id.
		/// </summary>
		public static int getID_BUTTON_STATE()
		{
			// Returns ID_BUTTON_STATE, which is 32.
			return ID_BUTTON_STATE;
		}
		
		
		public virtual data.basictypes.Cardinal getAnnouncementNumber()
		{
			return announcementNumber;
		}
		
		
		public virtual data.basictypes.SSIString getButtonList()
		{
			return buttonList;
		}
		
		
		public virtual data.enums.NonCallStateEnum getButtonState()
		{
			return buttonState;
		}
		
		
		public virtual data.enums.IdleExtensionStateEnum getExtensionState()
		{
			return extensionState;
		}
		
		
		public virtual data.basictypes.SSIString getMailbox()
		{
			return mailbox;
		}
		
		
		public virtual data.basictypes.SSIString getVMAnnouncement()
		{
			return vMAnnouncement;
		}
		
		
		public virtual data.basictypes.SSIString getVMEntryPoint()
		{
			return vMEntryPoint;
		}
		
		
		public virtual data.basictypes.SSIString getAAName()
		{
			return aAName;
		}
		

		public virtual data.basictypes.Cardinal getLineRef()
		{
			return lineRef;
		}
		
		
		/// <summary>
		/// Lists the set members as "Name: value" pairs joined by ", ". If traceEventType is null,
		/// the text begins with the separator ", ". Only the stored userName is printed, without
		/// the suffix that getUserName adds.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder strbuff = new System.Text.StringBuilder();
			
			// Example: a record with only userName and status set prints ", UserName: ..., Status:
			// ...", each value through its own ToString.
			if (traceEventType != null)
			{
				strbuff.Append("TraceEventType: ");
				strbuff.Append(traceEventType.ToString());
			}
			
			if (userName != null)
			{	
				strbuff.Append(", UserName: ");
				strbuff.Append(userName.ToString());
			}
			
			if (userNumber != null)
			{	
				strbuff.Append(", UserNumber: ");
				strbuff.Append(userNumber.ToString());
			}
			
			if (trunkChannel != null)
			{	
				strbuff.Append(", TrunkChannel: ");
				strbuff.Append(trunkChannel.ToString());
			}
			
			if (call != null)
			{	
				strbuff.Append(", Call: ");
				strbuff.Append(call.ToString());
			}

			
			if (direction != null)
			{	
				strbuff.Append(", Direction: ");
				strbuff.Append(direction.ToString());
			}
			
			if (dialledNumber != null)
			{	
				strbuff.Append(", DialledNumber: ");
				strbuff.Append(dialledNumber.ToString());
			}
			
			if (callingNumber != null)
			{	
				strbuff.Append(", CallingNumber: ");
				strbuff.Append(callingNumber.ToString());
			}
			
			if (callingName != null)
			{	
				strbuff.Append(", CallingName: ");
				strbuff.Append(callingName.ToString());
			}
			
			if (buttonLabel != null)
			{	
				strbuff.Append(", ButtonLabel: ");
				strbuff.Append(buttonLabel.ToString());
			}
			
			if (switchhookEventType != null)
			{	
				strbuff.Append(", SwitchhookEventType: ");
				strbuff.Append(switchhookEventType.ToString());
			}
			
			if (buttonNumber != null)
			{	
				strbuff.Append(", ButtonNumber: ");
				strbuff.Append(buttonNumber.ToString());
			}
			
			if (fixedKeyType != null)
			{	
				strbuff.Append(", FixedKeyType: ");
				strbuff.Append(fixedKeyType.ToString());
			}


			
			if (causeOrResponse != null)
			{	
				strbuff.Append(", CauseOrResponse: ");
				strbuff.Append(causeOrResponse.ToString());
			}
			
			if (status != null)
			{	
				strbuff.Append(", Status: ");
				strbuff.Append(status.ToString());
			}
			
			if (shortcodeMatched != null)
			{
				strbuff.Append(", ShortcodeMatched: ");
				strbuff.Append(shortcodeMatched.ToString());
			}
			
			if (shortcodeSource != null)
			{	
				strbuff.Append(", ShortcodeSource: ");
				strbuff.Append(shortcodeSource.ToString());
			}
			
			if (forwardingType != null)
			{	
				strbuff.Append(", ForwardingType: ");
				strbuff.Append(forwardingType.ToString());
			}
			
			if (forwardingNumber != null)
			{	
				strbuff.Append(", ForwardingNumber: ");
				strbuff.Append(forwardingNumber.ToString());
			}
			
			if (iState != null)
			{	
				strbuff.Append(", IState: ");
				strbuff.Append(iState.ToString());
			}
			
			if (iEndType != null)
			{	
				strbuff.Append(", IEndType: ");
				strbuff.Append(iEndType.ToString());
			}


			
			if (rState != null)
			{	
				strbuff.Append(", RState: ");
				strbuff.Append(rState.ToString());
			}
			
			if (rEndType != null)
			{	
				strbuff.Append(", REndType: ");
				strbuff.Append(rEndType.ToString());
			}
			
			// The print order does not follow field ids: q931MessageType (id 15) and
			// keypadFacility (id 16) are printed after rEndType (id 31), and lineRef (id 17) and
			// virtualExtension (id 20) come last.
			if (q931MessageType != null)
			{	
				strbuff.Append(", Q931MessageType: ");
				strbuff.Append(q931MessageType.ToString());
			}
			
			if (keypadFacility != null)
			{	
				strbuff.Append(", KeypadFacility: ");
				strbuff.Append(keypadFacility.ToString());
			}
			
			if (calledName != null)
			{	
				strbuff.Append(", CalledName: ");
				strbuff.Append(calledName.ToString());
			}
			
			if (responseText != null)
			{	
				strbuff.Append(", ResponseText: ");
				strbuff.Append(responseText.ToString());
			}
			
			if (buttonState != null)
			{	
				strbuff.Append(", ButtonState: ");
				strbuff.Append(buttonState.ToString());
			}
			
			if (extensionState != null)
			{	
				strbuff.Append(", ExtensionState: ");
				strbuff.Append(extensionState.ToString());
			}
			
			if (buttonList != null)
			{	
				strbuff.Append(", ButtonList: ");
				strbuff.Append(buttonList.ToString());
			}
			
			if (vMAnnouncement != null)
			{	
				strbuff.Append(", VMAnnouncement: ");
				strbuff.Append(vMAnnouncement.ToString());
			}
			
			if (announcementNumber != null)
			{	
				strbuff.Append(", AnnouncementNumber: ");
				strbuff.Append(announcementNumber.ToString());
			}
			
			if (aAName != null)
			{
				strbuff.Append(", AAName: ");
				strbuff.Append(aAName.ToString());
			}
			
			if (vMEntryPoint != null)
			{	
				strbuff.Append(", VMEntryPoint: ");
				strbuff.Append(vMEntryPoint.ToString());
			}
			
			if (mailbox != null)
			{	
				strbuff.Append(", Mailbox: ");
				strbuff.Append(mailbox.ToString());
			}
			
			if (lineRef != null)
			{	
				strbuff.Append(", LineRef: ");
				strbuff.Append(lineRef.ToString());
			}
			
			// The raw enum is printed here, while getUserName turns the same value into a suffix
			// on the name.
			if (virtualExtension != null)
			{	
				strbuff.Append(", VirtualExtension: ");
				strbuff.Append(virtualExtension.ToString());
			}
			
			// A TraceInfo with no member set returns an empty string.
			return strbuff.ToString();
		}
		
		/// <summary>
		/// Decodes one field into this object and returns null. There is no get-reference-object
		/// branch here, because every member is a plain value or an enum. Unknown ids throw
		/// UNSPECIFIED, and object creation failures throw PROTOCOL_ERROR.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				// Example: field 28 matches ID_I_STATE and stores a CallPartyStateEnum in iState;
				// field 22 matches no case and reaches default.
				switch (field.getIntValue())
				{
					
					case ID_TRACE_EVENT_TYPE: 
						// The cast target and the type name passed must name the same enum, since
						// decodeEnumField is given only the name and the cast checks the result.
						traceEventType = (data.enums.TraceEventTypeEnum) decodeEnumField(field, data, message, typeof(data.enums.TraceEventTypeEnum).FullName);
						break;
					
					case ID_USER_NAME: 
						userName = decodeSSIStringField(field, data, message);
						break;
					
					case ID_USER_NUMBER: 
						userNumber = decodeKeypadSequenceField(field, data, message);
						break;
					
					// The trunk channel and the call are stored as Identifier references decoded
					// from the message, not as embedded objects.
					case ID_TRUNK_CHANNEL: 
						trunkChannel = decodeRefField(field, data, message);
						break;
					
					case ID_CALL: 
						call = decodeRefField(field, data, message);
						break;
						
					case ID_DIRECTION: 
						direction = (data.enums.DirectionEnum)decodeEnumField(field, data, message, typeof(data.enums.DirectionEnum).FullName);
						break;
					
					case ID_DIALLED_NUMBER: 
						dialledNumber = decodeKeypadSequenceField(field, data, message);
						break;
					
					case ID_CALLING_NUMBER: 
						callingNumber = decodeKeypadSequenceField(field, data, message);
						break;
					
					case ID_CALLING_NAME: 
						callingName = decodeSSIStringField(field, data, message);
						break;
					
					case ID_BUTTON_LABEL: 
						buttonLabel = decodeSSIStringField(field, data, message);
						break;
					
					case ID_SWITCHHOOK_EVENT_TYPE: 
						switchhookEventType = (data.enums.SwitchhookEventTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.SwitchhookEventTypeEnum).FullName);
						break;
					
					case ID_BUTTON_NUMBER: 
						buttonNumber = decodeCardinalField(field, data, message);
						break;
						
					case ID_FIXED_KEY_TYPE: 
						fixedKeyType = (data.enums.FixedKeyTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.FixedKeyTypeEnum).FullName);
						break;

						
					// Field 13 is decoded as a Cardinal, like buttonNumber, announcementNumber and
					// lineRef.
					case CAUSE_OR_RESPONSE: 
						causeOrResponse = decodeCardinalField(field, data, message);
						break;
					
					case ID_STATUS: 
						status = (data.enums.OffOnEnum) decodeEnumField(field, data, message, typeof(data.enums.OffOnEnum).FullName);
						break;
					
					case ID_SHORTCODE_MATCHED: 
						shortcodeMatched = decodeSSIStringField(field, data, message);
						break;
					
					case ID_SHORTCODE_SOURCE: 
						shortcodeSource = (data.enums.ShortCodeSourceEnum)decodeEnumField(field, data, message, typeof(data.enums.ShortCodeSourceEnum).FullName);
						break;
					
					case ID_FORWARDING_TYPE: 
						forwardingType = (data.enums.ForwardingEnabledEnum)decodeEnumField(field, data, message, typeof(data.enums.ForwardingEnabledEnum).FullName);
						break;
					
					case ID_FORWARDING_NUMBER: 
						forwardingNumber = decodeKeypadSequenceField(field, data, message);
						break;
					
					case ID_I_STATE: 
						iState = (data.enums.CallPartyStateEnum)decodeEnumField(field, data, message, typeof(data.enums.CallPartyStateEnum).FullName);
						break;
					
					case ID_I_END_TYPE: 
						iEndType = (data.enums.CallPartyTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.CallPartyTypeEnum).FullName);
						break;
					
					case ID_R_STATE: 
						rState = (data.enums.CallPartyStateEnum)decodeEnumField(field, data, message, typeof(data.enums.CallPartyStateEnum).FullName);
						break;
					
					case ID_R_END_TYPE: 
						rEndType = (data.enums.CallPartyTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.CallPartyTypeEnum).FullName);
						break;
					
					case ID_Q931_MESSAGE_TYPE: 
						q931MessageType = (data.enums.Q931MessageTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.Q931MessageTypeEnum).FullName);
						break;
						
				
					case ID_KEYPAD_FACILITY: 
						keypadFacility = decodeKeypadSequenceField(field, data, message);
						break;
					
					case ID_CALLED_NAME: 
						calledName = decodeSSIStringField(field, data, message);
						break;
					
					case ID_RESPONSE_TEXT: 
						responseText = decodeSSIStringField(field, data, message);
						break;
					
					case ID_BUTTON_STATE: 
						buttonState = (data.enums.NonCallStateEnum)decodeEnumField(field, data, message, typeof(data.enums.NonCallStateEnum).FullName);
						break;
					
					case ID_EXTENSION_STATE: 
						extensionState = (data.enums.IdleExtensionStateEnum)decodeEnumField(field, data, message, typeof(data.enums.IdleExtensionStateEnum).FullName);
						break;
					
					case ID_BUTTON_LIST: 
						buttonList = decodeSSIStringField(field, data, message);
						break;
					
					case ID_VM_ANNOUNCEMENT: 
						vMAnnouncement = decodeSSIStringField(field, data, message);
						break;
					
					case ID_ANNOUNCEMENT_NUMBER: 
						announcementNumber = decodeCardinalField(field, data, message);
						break;
					
					case ID_AA_NAME: 
						aAName = decodeSSIStringField(field, data, message);
						break;
					
					case ID_VM_ENTRY_POINT: 
						vMEntryPoint = decodeSSIStringField(field, data, message);
						break;
					
					case ID_MAILBOX: 
						mailbox = decodeSSIStringField(field, data, message);
						break;
						
					case ID_LINE_REF: 
						lineRef = decodeCardinalField(field, data, message);
						break;
						
					// This value drives the suffix that getUserName appends.
					case ID_VIRTUAL_EXTENSION: 
						virtualExtension = (data.enums.VirtualExtensionEnum)decodeEnumField(field, data, message, typeof(data.enums.VirtualExtensionEnum).FullName);
						break;
					
					// Ids without a case, including 21 to 23 and anything above 39, throw
					// UNSPECIFIED without logging the id.
					default: 
						throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
					
				}
			}
			catch (data.basictypes.MessageFormatException)
			{
				// The exception is discarded unlogged; only the cause code reaches the caller.
				throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
			}
			catch (data.CreateObjectException)
			{
				// Creation failures inside the helpers map to PROTOCOL_ERROR, again without
				// keeping the original exception.
				throw new comm.SSACommException(comm.SSACauseIDEnum.PROTOCOL_ERROR);
			}
			
			// Each call sets one member, so a field that arrives twice simply overwrites the
			// earlier value; null tells the caller the value now lives in this object.
			return null;
		}
	}
}
}
