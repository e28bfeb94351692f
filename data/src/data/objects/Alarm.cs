/*
 * Alarm objects decoded from received messages, with one nested subclass per alarm kind, each
 * holding typed fields and building user text from them. A decoder calls decodeFields once per
 * field id. In every alarm kind field 0 fills the shared GenericAlarmInfo, other ids fill subclass
 * fields, and an unlisted id or a decode error becomes an SSACommException. After decoding,
 * afterDecodeMessage turns an occurred or ceased flag into one entry in the switch's alarm
 * history. getDescriptionText builds localized text from the decoded fields and, in several kinds,
 * from the parent chain, while ToString gives debug text that starts with the index. Two number
 * formatters and a suffix string are static, shared by every alarm, and built by whichever
 * constructor first finds them null.
 */
namespace data.objects
{
	public abstract class Alarm : DataObject
	{
		/// <summary>
		/// Field id 0 is reserved for the generic info in every alarm kind. Each subclass numbers
		/// its own field ids from 1 upward, so they never clash with this id inside one switch.
		/// </summary>
		public const int ID_GENERIC_INFO = 0;
		/// <summary>
		/// Set by setAlarmCeased while a message is decoded, then read and cleared by
		/// afterDecodeMessage. Together with alarmOccurred it decides which history event, if any,
		/// the current message produces.
		/// </summary>
		private bool alarmCeased;
		/// <summary>
		/// Raised by setAlarmOccurred and consumed by afterDecodeMessage. It has no effect on the
		/// description text or the debug text.
		/// </summary>
		private bool alarmOccurred;
		/// <summary>
		/// Public and shared by all subclasses. Decoders pass the current instance back in so a
		/// repeated field 0 fills the existing object. It stays null until field 0 arrives or a
		/// build-from-parts constructor sets it, and every text builder checks for that.
		/// </summary>
		public GenericAlarmInfo genericInfo;
		/// <summary>
		/// Static, so one formatter serves every alarm object. CallQoSAlarm hands it to
		/// FormattedValue for jitter and for round trip delay.
		/// </summary>
		public static java.text.NumberFormat oneFractionDigit;
		/// <summary>
		/// Static percent formatter shared by all alarms. Only the packet loss getter of
		/// CallQoSAlarm uses it.
		/// </summary>
		public static java.text.NumberFormat percentTwoFractionDigit;
		
		/// <summary>
		/// Passed as the suffix argument to FormattedValue by the two CallQoSAlarm time getters.
		/// When it is still null, those getters pass null.
		/// </summary>
		public static string msSuffix;
		/// <summary>
		/// Subclass hook that resets only the subclass's own fields. clear resets genericInfo
		/// itself, and alarm kinds with no fields leave this method empty.
		/// </summary>
		public abstract void clearAllFields();
		/// <summary>
		/// Returns the localized text shown for one alarm. Some subclasses read fields here with no
		/// null check, so those fields must be decoded before this is called.
		/// </summary>
		public abstract string getDescriptionText();
		/// <summary>
		/// Starts the shared formatters and suffix as null so the instance constructors can tell
		/// they are not yet built.
		/// </summary>
		static Alarm()
		{
			// All three statics start null. The null checks in the instance constructors depend on
			// this to know that nothing has been built yet.
			oneFractionDigit = null;
			percentTwoFractionDigit = null;
			msSuffix = null;
		}
		
		/// <summary>
		/// The formatters and msSuffix are static and shared by every alarm. They are created
		/// lazily by whichever instance is built first and are reused by all later ones.
		/// </summary>
		public Alarm()
		{
            // Both event flags start false, so a newly built alarm adds no history entry until a
            // decode raises one of them.
            alarmOccurred = false;
            alarmCeased = false;
			// genericInfo starts empty. Only field 0 of a decode or a subclass's build-from-parts
			// constructor fills it.
			genericInfo = null;
			// The maximum fraction digits is set once, at creation. With one fraction digit,
			// 12.345 formats as "12.3".
			if (oneFractionDigit == null)
			{
				// getNumberInstance uses the default locale's number format, so the grouping and
				// decimal marks in the formatted values follow that locale.
				oneFractionDigit = java.text.NumberFormat.getNumberInstance();
				oneFractionDigit.setMaximumFractionDigits(1);
			}
			// A percent instance multiplies by 100. With two fraction digits, 0.12345 formats as
			// "12.35%" and 0.5 as "50%".
			if (percentTwoFractionDigit == null)
			{
				// getPercentInstance also follows the default locale, which decides the percent
				// sign and where it is placed.
				percentTwoFractionDigit = java.text.NumberFormat.getPercentInstance();
				percentTwoFractionDigit.setMaximumFractionDigits(2);
			}
			// msSuffix is filled only by this constructor. The index constructor below leaves it
			// null, so it stays null until some alarm is built with this one.
			if (msSuffix == null)
				msSuffix = prop.DataProp.getString("RTPQoS.0");
		}
		
		/// <summary>
		/// Sets up the formatters like the default constructor but does not touch msSuffix.
		/// </summary>
		public Alarm(int index):base(index)
		{
			// base(index) has already run here, so the index is set before the flags and the
			// generic info are reset, just as in the default constructor.
			alarmOccurred = false;
            alarmCeased = false;
			genericInfo = null;
			// This is the same lazy set-up as in the default constructor. Whichever constructor
			// runs first builds the formatter, and the others reuse it.
			if (oneFractionDigit == null)
			{
				oneFractionDigit = java.text.NumberFormat.getNumberInstance();
				oneFractionDigit.setMaximumFractionDigits(1);
			}
			// The percent formatter gets the same treatment. An alarm built through this
			// constructor still finds both formatters ready.
			if (percentTwoFractionDigit == null)
			{
				percentTwoFractionDigit = java.text.NumberFormat.getPercentInstance();
				percentTwoFractionDigit.setMaximumFractionDigits(2);
			}
		}
		
		/// <summary>
		/// Turns the flags set by setAlarmOccurred and setAlarmCeased into one history entry once
		/// decoding finishes. Nothing is recorded when there is no switch, the switch has no
		/// history list, or neither flag is set.
		/// </summary>
		public override void  afterDecodeMessage()
		{
			// getSw is inherited from the base object. When it returns null, the flags are not
			// cleared, so they carry over to the next decode that does find a switch.
			data.objects.Switch sw = getSw();
			// With neither flag set, as for a plain field update, nothing is recorded. The flags
			// also survive when the switch has no history list.
			if (sw != null && sw.getAlarmHistoryList() != null && (alarmOccurred || alarmCeased))
			{
				// A new enum object is made for each history entry, so two entries never hold the
				// same event object.
				data.enums.AlarmEventEnum eventType = new data.enums.AlarmEventEnum();
                // Ceased wins when both flags are set, so a message that both raises and clears an
                // alarm is logged only as value 2, and never also as value 1.
                if (alarmCeased)
                {
                    // Value 2 is used whenever alarmCeased is true, whatever alarmOccurred holds.
                    eventType.setValue(2);
                } 
                else
                {
                    // Value 1 is reached only when the occurred flag alone is set.
                    eventType.setValue(1);
                }
				// Both flags are reset before addAlarm, so a later decode with no new flag adds
				// nothing. A flag set by one message is never logged twice.
				alarmOccurred = false;
                // Clearing both flags here, and not only the one that was logged, keeps a stale
                // occurred flag from being logged by the next message.
                alarmCeased = false;
				// addAlarm receives the event type and this alarm itself. The caller does not get
				// the entry back.
				sw.getAlarmHistoryList().addAlarm(eventType, this);
			}
		}
		
		/// <summary>
		/// Drops the generic info and then lets the subclass reset its own fields.
		/// </summary>
		public virtual void  clear()
		{
			// genericInfo is reset here because no subclass's clearAllFields touches it. The event
			// flags are left unchanged, so a pending occurred or ceased flag is still recorded by
			// the next afterDecodeMessage.
			genericInfo = null;
			// The subclass reset runs after the generic info has been dropped, so the alarm is
			// fully empty of decoded data once this returns.
			clearAllFields();
		}
		
		/// <summary>
		/// Base decoder for alarms that carry only the generic info. Any other field id is
		/// rejected.
		/// </summary>
		public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			// Alarm kinds that do not override this method use it as is: CongestionAlarm,
			// EVMEmailAlarm, MOHFileAlarm and ValidLicenceAlarm. For them field 0 is the only id
			// accepted.
			try
			{
				// The id is read as a plain int from the Cardinal and compared with the field-0
				// constant. Every other value goes to the rejecting branch.
				if (field.getIntValue() == ID_GENERIC_INFO)
				{
					// A get-ref message returns the reference result at once and leaves
					// genericInfo unchanged.
					if (message.isGetRefObject())
					{
						// The current genericInfo is handed to the reference decoder even when it
						// is still null, that is, when field 0 has not been decoded yet.
						return decodeGetRefObjectMessage(data, genericInfo);
					}
					// The current genericInfo is passed in so the decoder can update it instead of
					// replacing it.
					genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
				}
				else
				{
					// The field is logged before the throw, so the trace shows which id broke the
					// message.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
					// An unknown field aborts the whole message rather than being skipped.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
			}
			catch (data.basictypes.MessageFormatException e)
			{
				// A format error is logged twice: first the exception itself, then a warning that
				// names the field through getFieldIDName.
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
				// getFieldIDName turns the numeric id into a readable name for the log line. The
				// exception's message is appended after it.
				Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				// A bad value and an unknown id both end as INVALID_RECEIVED_MESSAGE, so the
				// caller cannot tell them apart by the code alone.
				throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
			}
			catch (CreateObjectException e)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
				// A failure to create the embedded object is logged at the severe level, not as a
				// plain warning.
				Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				// Creation failures map to SYSTEM_FAILURE rather than INVALID_RECEIVED_MESSAGE.
				// The received bits are not blamed for them.
				throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
			}
			// Null means the field was decoded into this object and no reference object is
			// returned.
			return null;
		}
		
		public virtual GenericAlarmInfo getGenericInfo()
		{
			// May be null when no field 0 has been decoded and no build-from-parts constructor
			// supplied one.
			return genericInfo;
		}
		public virtual void  setAlarmCeased()
		{
			// Only sets the flag. The history entry is written later by afterDecodeMessage, which
			// also clears the flag again.
			alarmCeased = true;
		}
		public virtual void  setAlarmOccurred()
		{
			// The flag is a plain bool, so calling this twice before the next afterDecodeMessage
			// still yields a single entry.
			alarmOccurred = true;
		}
		/// <summary>
		/// Debug text only; it is not shown to users. Subclasses append their fields after this
		/// "Index: ..." prefix.
		/// </summary>
		public override System.String ToString()
		{
			// Example: index 3 with no generic info gives "Index: 3". With generic info, ",
			// GenericInfo: (...)" holding that object's own text is added.
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("Index: ");
			// getIndex is inherited and gives the position this alarm was created with.
			res.Append(getIndex());
			// The generic info part is left out entirely when it is null, so this text is never
			// left with an empty pair of parentheses.
			if (genericInfo != null)
			{
				res.Append(", GenericInfo: (");
				res.Append(genericInfo.ToString());
				res.Append(")");
			}
			return res.ToString();
		}
		
		//***********************************************************************
		// Agents Alarm
		//***********************************************************************
		public class AgentAlarm : Alarm
		{
			/// <summary>
			/// Field 2 carries the agent list. It is decoded as an AgentsList through
			/// decodeListField, never as a single value.
			/// </summary>
			public const int ID_AGENTS = 2;
			/// <summary>
			/// Field 1 carries the group name as an SSIString.
			/// </summary>
			public const int ID_GROUP_NAME = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until field 2 arrives. Once it has been built, the same list object is handed
			/// back to decodeListField by later messages.
			/// </summary>
			public data.objects.Alarm.AgentAlarm.AgentsList agents;
			/// <summary>
			/// Null until field 1 is decoded. A later field 1 replaces the earlier name.
			/// </summary>
			public data.basictypes.SSIString groupName;
			
			/// <summary>
			/// Both constructors start with no group name and no agent list.
			/// </summary>
			public AgentAlarm()
			{
				// Runs after the base constructor has set up the shared formatters, the flags and
				// the generic info, so only the two subclass fields are reset here.
				clearAllFields();
			}
			
			public AgentAlarm(int index):base(index)
			{
				// The index constructor resets the same two fields. The only difference is that
				// msSuffix is left untouched by the base.
				clearAllFields();
			}
			
			public override void  clearAllFields()
			{
				// Only the subclass fields are nulled. genericInfo is left for clear to handle.
				groupName = null;
				agents = null;
			}
			
			/// <summary>
			/// Field 0 is the generic info shared by all alarms, field 1 the group name, and field
			/// 2 the agent list.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Dispatches on the numeric id. A repeated id 1 simply overwrites the earlier
					// group name.
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// As in the base decoder, a get-ref request for field 0 returns
								// straight away and leaves genericInfo as it was.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_GROUP_NAME: 
							// The decoded string replaces any earlier group name. No get-ref
							// branch exists for this field, so a get-ref message also decodes a
							// value here.
							groupName = decodeSSIStringField(field, data, message);
							break;
						
						case ID_AGENTS: 
							// A get-ref message for the list returns the list's reference result
							// and leaves agents unchanged.
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, agents);
							}
							// The current list is passed back so repeated list messages update the
							// same list.
							agents = (AgentsList)(this.decodeListField(field, data, message, agents, typeof(Alarm.AgentAlarm.AgentsList).FullName));
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// Any id other than 0, 1 or 2 ends the decode with
							// INVALID_RECEIVED_MESSAGE after the warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// The same mapping as in the base: format errors from any of the three fields
					// become INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A failure to create the list or the generic info object becomes
					// SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				// Null tells the caller that the field was stored in this alarm. Only the get-ref
				// branches return an object.
				return null;
			}
			
			public virtual AgentsList getAgents()
			{
				// May be null. The description and ToString both check for that before they use
				// the list.
				return agents;
			}
			
			/// <summary>
			/// Builds the localized text: a header, an optional group line, an optional agent line,
			/// and a trailing line when the alarm is still current.
			/// </summary>
			public override string getDescriptionText()
			{
				// The header always comes first and ends with a newline. With no group, no agents
				// and no current flag, the result is just the header and "\n".
				System.Text.StringBuilder descriptionText = new System.Text.StringBuilder();
				descriptionText.Append(prop.ViewsProp.getString("Alarm.94") + "\n");
				// The group line is written only when a name was decoded.
				if (groupName != null)
				{
					// The group line is the label, a space, the name and a newline, so the agent
					// line that follows starts on its own line.
					descriptionText.Append(prop.ViewsProp.getString("Alarm.95") + " " + groupName.ToString() + "\n");
				}
				// The agent line is written only when a list exists, even an empty one.
				if (agents != null)
				{
					// The label and a space are written before the loop, so they appear even when
					// every entry is skipped.
					descriptionText.Append(prop.ViewsProp.getString("Alarm.96") + " ");
					// entryCount counts only printed agents, so commas appear only between names
					// that were actually written. Null entries and entries with no agent are
					// skipped.
					int entryCount = 0;
					// The list's values are walked with a Java-style iterator. Agents print in the
					// order in which values() returns them.
					java.util.Iterator it = agents.values().iterator();
					while (it.hasNext())
					{
						AgentEntryInfo agentEntryInfo = (AgentEntryInfo)(it.next());
						// An entry counts only when both the entry and its agent string exist.
						if (agentEntryInfo != null && agentEntryInfo.getAgent() != null)
						{
							if (entryCount > 0)
							{
								descriptionText.Append(", ");
							}
							// For agents A, a null entry, then B, the loop writes "A", skips the
							// null entry, then writes ", B", giving "A, B".
							descriptionText.Append(agentEntryInfo.getAgent().ToString());
							entryCount++;
						}
					}
				}
				// The extra line is added only when generic info exists and reports the alarm as
				// current.
				if (genericInfo != null && genericInfo.isCurrent())
				{
					// The agent line has no trailing newline, so this newline is what starts the
					// current-alarm line.
					descriptionText.Append("\n");
					descriptionText.Append(prop.ViewsProp.getString("Alarm.86"));
				}
				return descriptionText.ToString();
			}
			
			public virtual data.basictypes.SSIString getGroupName()
			{
				return groupName;
			}
			
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Starts from the base debug text, so the result begins with "Index: n" and any
				// generic info part.
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (groupName != null)
				{
					// The group name is wrapped in parentheses after its label.
					res.Append(", GroupName: (");
					res.Append(groupName.ToString());
					res.Append(")");
				}
				if (agents != null)
				{
					// The agents part holds the list's own text, which puts one entry on each
					// line.
					res.Append(", Agents: (");
					res.Append(agents.ToString());
					res.Append(")");
				}
				return res.ToString();
			}
			
			/// <summary>
			/// One agent entry in AgentsList. It has a single field, id 0, holding the agent
			/// string.
			/// </summary>
			public class AgentEntryInfo : DataObject
			{
				/// <summary>
				/// This is the entry's only field id. Any other id aborts the decode.
				/// </summary>
				public const int ID_AGENT = 0;
				private const long serialVersionUID = 1L;
				/// <summary>
				/// Null until decoded. The description skips entries whose agent is still null.
				/// </summary>
				public data.basictypes.SSIString agent;
				
				public AgentEntryInfo()
				{
					// Starts empty, so an entry with no decoded field is skipped by the
					// description.
					agent = null;
				}
				public AgentEntryInfo(int index) : base(index)
				{
					// The index constructor resets the agent the same way. The index comes from
					// base(index).
					agent = null;
				}

				/// <summary>
				/// Only field 0 is accepted. Creation errors are not caught here because a string
				/// field creates no objects.
				/// </summary>
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
				{
					try
					{
						// Id 0 here is the agent string, not generic info. This class is not an
						// alarm.
						if (field.getIntValue() == ID_AGENT)
						{
							// A repeated field 0 replaces the earlier agent string.
							agent = decodeSSIStringField(field, data, message);
						}
						else
						{
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An unknown id is logged and then rejected with
							// INVALID_RECEIVED_MESSAGE.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						}
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// A bad string encoding maps to INVALID_RECEIVED_MESSAGE, as it does in
						// the alarms.
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					// Null means that the field was stored in this entry.
					return null;
				}
				
				public virtual data.basictypes.SSIString getAgent()
				{
					// May be null. Callers such as AgentAlarm's description check for that.
					return agent;
				}
				
				//toString() method, not part of structure specification
				public override string ToString()
				{
					System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
					res.Append("Index: ");
					res.Append(getIndex());
					if (agent != null)
					{
						res.Append(", agent: ");
						res.Append(agent.ToString());
					}
					return res.ToString();
				}
			}
			
			/// <summary>
			/// Sorted list of AgentEntryInfo, keyed by the index the message carries.
			/// </summary>
			public class AgentsList : SortedDataObjectList
			{
				private const long serialVersionUID = 3492825287202537631L;
				/// <summary>
				/// The index parameter is the list key, not a field id. Each element is decoded as
				/// an AgentEntryInfo at that key.
				/// </summary>
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
				{
					try
					{
						if (message.isGetRefObject())
						{
							// A get-ref request for an element passes the numeric index, so the
							// reference is looked up by list key, not by an object.
							return decodeGetRefObjectMessage(data, index.getIntValue());
						}
						// The element type is passed by its full name. A failure to create that
						// element surfaces as CreateObjectException and is caught below.
						decodeListField(data, message, typeof(Alarm.AgentAlarm.AgentEntryInfo).FullName, index.getIntValue());
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						// Log lines here name the index, not a field, because this decoder is
						// keyed by list position.
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + e.Message);
						// Element creation failures become SYSTEM_FAILURE, as in the alarm
						// decoders.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					// Null means that the element was stored in the list.
					return null;
				}
				
				/// <summary>
				/// Returns null-or-element as stored under the key. The cast fixes the element type
				/// to AgentEntryInfo.
				/// </summary>
				public virtual Alarm.AgentAlarm.AgentEntryInfo getElement(int key)
				{
					// If the element stored under the key were of another type, the cast would
					// throw InvalidCastException.
					return (Alarm.AgentAlarm.AgentEntryInfo)base.get(key);
				}

				/// <summary>
				/// Elements are joined with newlines and there is no trailing newline. An empty
				/// list gives "".
				/// </summary>
				public override string ToString()
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					// An empty list skips the loop and returns the empty builder.
					if (!this.isEmpty())
					{
						// values() is copied to an array so the loop can recognise the last entry
						// by its position.
						System.Object[] entries = values().toArray();
						// For two entries this yields "first\nsecond", and for one entry just that
						// entry's text.
						for (int i = 0; i < entries.Length; i++)
						{
							builder.Append(((Alarm.AgentAlarm.AgentEntryInfo)entries[i]).ToString());
							// The newline goes only between elements, never after the last one.
							if (i < entries.Length - 1)
								builder.Append("\n");
						}
					}
					return builder.ToString();
				}
			}
		}
		
		//***********************************************************************
		// Alarm Test Alarm
		//***********************************************************************
		public class AlarmTestAlarm : Alarm
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Unlike the index constructor, this one does not call clearAllFields. With no fields,
			/// the result is the same.
			/// </summary>
			public AlarmTestAlarm()
			{
			}
			public AlarmTestAlarm(int index) : base(index)
			{
				// The index constructor calls the empty clearAllFields. The index itself is set by
				// base(index).
				clearAllFields();
			}

			/// <summary>
			/// There are no subclass fields to reset. clear still drops the generic info.
			/// </summary>
			public override void  clearAllFields()
			{
			}
			
			/// <summary>
			/// Same rules as the base decoder but without logging. Unknown fields still abort the
			/// message.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Field 0 is the only id accepted, as in the base decoder.
					if (field.getIntValue() == Alarm.ID_GENERIC_INFO)
					{
						if (message.isGetRefObject())
						{
							// A get-ref request returns the reference result for the current
							// generic info, which may be null.
							return decodeGetRefObjectMessage(data, genericInfo);
						}
						genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
					}
					else
					{
						// An unknown id throws at once, with no warning written.
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Decode errors are rethrown with the same codes as the other alarms, but
					// neither the exception nor the field name is logged.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					// Creation errors still map to SYSTEM_FAILURE, again without any logging.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public override string getDescriptionText()
			{
				// The text is one fixed property string. No decoded value is shown.
				return prop.ViewsProp.getString("InfoAlarmService.120");
			}

			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Adds nothing to the base debug text, because this alarm has no fields of its
				// own.
				return base.ToString();
			}
		}
		
		//***********************************************************************
		// Authentication Alarm
		//***********************************************************************
		public class AuthenticationAlarm : Alarm
		{
			/// <summary>
			/// Field ids as sent by the system. Ids 1 to 6 are fixed by the message format, not by
			/// the declaration order here.
			/// </summary>
			public const int ID_CONNECTION_TYPE = 1;
			/// <summary>
			/// Field 2, the failure type, is decoded and kept, but getDescriptionText never shows
			/// it. Only ToString prints it.
			/// </summary>
			public const int ID_FAILURE_TYPE = 2;
			/// <summary>
			/// Field 5, the client address, is shown for the COSEC, emergency port, NAT, backup
			/// control agent and web or telnet types.
			/// </summary>
			public const int ID_IP_ADDRESS = 5;
			/// <summary>
			/// Field 6 appears in the description only for the passphrase manager type.
			/// </summary>
			public const int ID_SERVICE = 6;
			/// <summary>
			/// Field 3, the user name, is shown for the COSEC, ESM manager, FTP, SSH and web or
			/// telnet types.
			/// </summary>
			public const int ID_USER_NAME = 3;
			/// <summary>
			/// Field 4, the user number, is shown only for the ESM manager, FTP and SSH types.
			/// </summary>
			public const int ID_USER_NUMBER = 4;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Besides choosing the layout, its localized name is printed as a line for every
			/// listed type except the ESM manager and NAT types.
			/// </summary>
			public data.enums.ConnectionTypeEnum connectionType;
			public data.enums.FailureTypeEnum failureType;
			/// <summary>
			/// Decoded through decodeIPAddressField and printed through its own ToString.
			/// </summary>
			public data.basictypes.IPAddress iPAddress;
			/// <summary>
			/// An SSIString, used only in the passphrase manager layout.
			/// </summary>
			public data.basictypes.SSIString service;
			public data.basictypes.SSIString userName;
			/// <summary>
			/// A KeypadSequence, unlike the SSIString user name, and printed through its ToString.
			/// </summary>
			public data.basictypes.KeypadSequence userNumber;
			public AuthenticationAlarm()
			{
				// Every field starts null, so a fresh alarm describes only the header of its
				// connection type.
				clearAllFields();
			}
			public AuthenticationAlarm(int index) : base(index)
			{
				// The index constructor resets the same six fields.
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// All six fields go back to null, so a cleared alarm prints no connection details.
				connectionType = null;
				failureType = null;
				userName = null;
				userNumber = null;
				iPAddress = null;
				service = null;
			}
			/// <summary>
			/// Each field id fills exactly one member. A repeated id overwrites the earlier value.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Ids 1 to 6 may arrive in any order. Each case writes exactly one field.
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns without decoding into
								// genericInfo.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_CONNECTION_TYPE: 
							// The enum type is named by its full type name, and the result is cast
							// back to that type.
							connectionType = (data.enums.ConnectionTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.ConnectionTypeEnum).FullName);
							break;
						
						case ID_FAILURE_TYPE: 
							// The failure type uses its own enum type, separate from the
							// connection type.
							failureType = (data.enums.FailureTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.FailureTypeEnum).FullName);
							break;
						
						case ID_USER_NAME: 
							userName = decodeSSIStringField(field, data, message);
							break;
						
						case ID_USER_NUMBER: 
							// The user number is decoded as a keypad sequence, not as a string.
							userNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ID_IP_ADDRESS: 
							// If the address decode throws IPAddressFormatException, the first
							// catch handles it, because that type derives from
							// MessageFormatException.
							iPAddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_SERVICE: 
							// The service is decoded like the user name, as an SSIString.
							service = decodeSSIStringField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id outside 0 to 6 ends the decode after the warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Format errors from any of the six fields become INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures, such as those of the enum or generic info objects, become
					// SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				// Null means that the field was stored here.
				return null;
			}
			public virtual data.enums.ConnectionTypeEnum getConnectionType()
			{
				return connectionType;
			}
			/// <summary>
			/// connectionType must be set before this is called, because the switch reads it
			/// directly. Each connection type shows its own subset of user name, user number, IP
			/// address and service.
			/// </summary>
			public override string getDescriptionText()
			{
				// Each case builds its text by concatenation and returns at once, so no case falls
				// through into another.
				string descriptionText = "";
				// The switch keys on the enum's integer value and matches it against the
				// ConnectionTypeEnum id constants.
				switch (connectionType.getValue().getIntValue())
				{
					
					case data.enums.ConnectionTypeEnum.ID_COSEC: 
						// COSEC starts with its own header key, followed by the connection type
						// line.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.2");
						// Example for COSEC with a user name and no address: header, then "\n" and
						// the type line, then "\n" and the user name line.
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.4") + " " + connectionType.toLocalizedString();
						if (getUserName() != null)
						{
							// getUserName() is concatenated directly, so the SSIString's own
							// string form is what appears.
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.6") + " " + getUserName();
						}
						if (getIPAddress() != null)
						{
							// The address line comes after the user name line for COSEC.
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.8") + " " + getIPAddress().ToString();
						}
						return descriptionText;
					
					case data.enums.ConnectionTypeEnum.ID_EMERGENCY_PORT_TX: 
						// The emergency port type shows only the type line and the address. User
						// fields are ignored even when they were decoded.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.9");
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.11") + " " + connectionType.toLocalizedString();
						if (getIPAddress() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.13") + " " + getIPAddress().ToString();
						}
						return descriptionText;
					
					// For this type the connection type line is left out and only user number and
					// name are shown.
					case data.enums.ConnectionTypeEnum.ID_ESM_MANAGER: 
						// The ESM manager type starts with its own header, and the user lines
						// follow directly under it.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.14");
						if (getUserNumber() != null)
						{
							// The user number comes before the user name for this type.
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.16") + " " + getUserNumber().ToString();
						}
						if (getUserName() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.18") + " " + getUserName();
						}
						return descriptionText;
					
					case data.enums.ConnectionTypeEnum.ID_FTP: 
						// FTP shows the type line, then the user number, then the user name.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.19");
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.21") + " " + connectionType.toLocalizedString();
						if (getUserNumber() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.23") + " " + getUserNumber().ToString();
						}
						if (getUserName() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.25") + " " + getUserName();
						}
						return descriptionText;
					
					// For this type only the IP address follows the header.
					case data.enums.ConnectionTypeEnum.ID_NAT_TRANSFILE: 
						// The NAT type starts with its own header key.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.26");
						if (getIPAddress() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.28") + " " + getIPAddress().ToString();
						}
						return descriptionText;
					
					case data.enums.ConnectionTypeEnum.ID_BACKUP_CONTROL_AGENT: 
						// The backup control agent type lists the same lines as the emergency port
						// type, under its own text keys.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.29");
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.31") + " " + connectionType.toLocalizedString();
						if (getIPAddress() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.33") + " " + getIPAddress().ToString();
						}
						return descriptionText;
					
					case data.enums.ConnectionTypeEnum.ID_SSH: 
						// SSH uses the same layout as FTP, with the user number before the name,
						// under different keys.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.34");
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.36") + " " + connectionType.toLocalizedString();
						if (getUserNumber() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.38") + " " + getUserNumber().ToString();
						}
						if (getUserName() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.40") + " " + getUserName();
						}
						return descriptionText;
					
					// The passphrase manager case shows the service instead of a user.
					case data.enums.ConnectionTypeEnum.ID_PASSPHRASE_MANAGER: 
						// The passphrase manager type has its own header and type line.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.41");
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.43") + " " + connectionType.toLocalizedString();
						if (getService() != null)
						{
							// The service is concatenated directly through its string form.
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.45") + " " + getService();
						}
						return descriptionText;
					
					// Three connection types share the same text and layout.
					case data.enums.ConnectionTypeEnum.ID_WEB_INTERFACE: 
					case data.enums.ConnectionTypeEnum.ID_TELNET_WEB_INTERFACE: 
					case data.enums.ConnectionTypeEnum.ID_TELNET: 
						// One header key serves all three types. The type line still shows which
						// of the three it was.
						descriptionText = prop.ViewsProp.getString("InfoAlarmService.46");
						descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.48") + " " + connectionType.toLocalizedString();
						if (getUserName() != null)
						{
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.50") + " " + getUserName();
						}
						if (getIPAddress() != null)
						{
							// The address line is last for these three types, after the user name.
							descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.52") + " " + getIPAddress().ToString();
						}
						return descriptionText;
					
					// Unknown connection types give an empty description, not an exception.
					default: 
						// descriptionText is still "" at this point.
						return descriptionText;
					
				}
			}
			public virtual data.enums.FailureTypeEnum getFailureType()
			{
				// The failure type is available to callers here even though the description never
				// shows it.
				return failureType;
			}
			public virtual data.basictypes.IPAddress getIPAddress()
			{
				return iPAddress;
			}
			public virtual data.basictypes.SSIString getService()
			{
				return service;
			}
			public virtual data.basictypes.SSIString getUserName()
			{
				return userName;
			}
			public virtual data.basictypes.KeypadSequence getUserNumber()
			{
				return userNumber;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Fields are listed in a fixed order: connection type, failure type, user name,
				// user number, address, service. Null fields are left out.
				System.Text.StringBuilder res = new System.Text.StringBuilder();
				res.Append(base.ToString());
				if (connectionType != null)
				{
					res.Append(", ConnectionType: ");
					res.Append(connectionType.ToString());
				}
				if (failureType != null)
				{
					res.Append(", FailureType: ");
					res.Append(failureType.ToString());
				}
				if (userName != null)
				{
					res.Append(", UserName: ");
					res.Append(userName.ToString());
				}
				if (userNumber != null)
				{
					res.Append(", UserNumber: ");
					res.Append(userNumber.ToString());
				}
				if (iPAddress != null)
				{
					res.Append(", IPAddress: ");
					res.Append(iPAddress.ToString());
				}
				if (service != null)
				{
					res.Append(", Service: ");
					res.Append(service.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Call Alarm
		//***********************************************************************
		public class CallAlarm : Alarm
		{
			/// <summary>
			/// The alarm's only field of its own: the call alarm type enum.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Null until field 1 is decoded. The description then returns "".
			/// </summary>
			public data.enums.CallAlarmTypeEnum alarmType;
			public CallAlarm()
			{
				// The type starts null, so a new alarm has an empty description.
				clearAllFields();
			}
			public CallAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the type is reset here. The generic info is reset by clear.
				alarmType = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns the reference result at
								// once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The enum is decoded by its full type name and cast back.
							alarmType = (data.enums.CallAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.CallAlarmTypeEnum).FullName);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// Any id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding of either field maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public virtual data.enums.CallAlarmTypeEnum getAlarmType()
			{
				// May be null before field 1 arrives.
				return alarmType;
			}
			/// <summary>
			/// Empty text when the alarm type has not been decoded.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				if (alarmType != null)
				{
					// The text is the type's localized name alone. No header or other line is
					// added.
					alarmDescription.Append(alarmType.toLocalizedString());
				}
				return alarmDescription.ToString();
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// With index 2, no generic info and a type set, this gives "Index: 2, AlarmType: "
				// followed by the enum's ToString.
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (alarmType != null)
				{
					res.Append(", AlarmType: ");
					res.Append(alarmType.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Call QoS Alarm
		//***********************************************************************
		public class CallQoSAlarm : Alarm
		{
			/// <summary>
			/// Field ids are 1 to 8 in wire order. The constants are listed alphabetically, not by
			/// id.
			/// </summary>
			public const int ID_Callid = 1;
			/// <summary>
			/// Field 4 holds the extension number as a string.
			/// </summary>
			public const int ID_ExtnNumber = 4;
			/// <summary>
			/// Field 2 is the local address, separate from the peer address in field 3.
			/// </summary>
			public const int ID_IPAddress = 2;
			/// <summary>
			/// Field 6 holds jitter as a raw cardinal.
			/// </summary>
			public const int ID_Jitter = 6;
			/// <summary>
			/// Field 5 holds the line number, also as a string.
			/// </summary>
			public const int ID_LineNumber = 5;
			/// <summary>
			/// Field 8 holds packet loss as a raw cardinal.
			/// </summary>
			public const int ID_PacketLoss = 8;
			/// <summary>
			/// Field 3 is the far end's address.
			/// </summary>
			public const int ID_PeerIPAddr = 3;
			/// <summary>
			/// Field 7 holds round trip delay as a raw cardinal.
			/// </summary>
			public const int ID_RoundTripDelay = 7;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// The call identifier. It is the first item after the base text in both text forms.
			/// </summary>
			public data.basictypes.Cardinal callid;
			
			/// <summary>
			/// An SSIString, printed through its ToString.
			/// </summary>
			public data.basictypes.SSIString extnNumber;
			/// <summary>
			/// The local address, printed after the call id.
			/// </summary>
			public data.basictypes.IPAddress ipaddress;
			/// <summary>
			/// The raw value. getJitterFormatted pairs it with the .001 factor and msSuffix, while
			/// both text forms print the raw number.
			/// </summary>
			public data.basictypes.Cardinal jitter;
			/// <summary>
			/// An SSIString, unlike the Cardinal line number used by InvalidCodecAlarm and
			/// EmergencyCallAlarm.
			/// </summary>
			public data.basictypes.SSIString lineNumber;
			/// <summary>
			/// The raw value. getPacketLossFractionFormatted pairs it with a .0001 factor and the
			/// percent formatter.
			/// </summary>
			public data.basictypes.Cardinal packetLoss;
			/// <summary>
			/// The peer address, printed after the local address.
			/// </summary>
			public data.basictypes.IPAddress peerIPAddr;
			/// <summary>
			/// The raw value. getRoundTripDelayFormatted pairs it with the same factor and suffix
			/// as jitter.
			/// </summary>
			public data.basictypes.Cardinal roundTripDelay;

			public CallQoSAlarm()
			{
				// All eight fields start null, so every item of the description is left out until
				// decoded.
				clearAllFields();
			}
			public CallQoSAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// All eight fields are reset. The generic info is reset by clear.
				callid = null;
				ipaddress = null;
				jitter = null;
				roundTripDelay = null;
				packetLoss = null;
				peerIPAddr = null;
				extnNumber = null;
				lineNumber = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Ids 0 to 8 are accepted in any order, and each writes one field.
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request returns the reference result for the generic
								// info and stores nothing.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_Callid: 
							// The call id is decoded as a Cardinal.
							callid = decodeCardinalField(field, data, message);
							break;
						
						case ID_IPAddress: 
							// The local and peer addresses use the same IP address decoder.
							ipaddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_PeerIPAddr: 
							peerIPAddr = decodeIPAddressField(field, data, message);
							break;
						
						case ID_ExtnNumber: 
							// Extension and line numbers are both decoded as SSIStrings.
							extnNumber = decodeSSIStringField(field, data, message);
							break;
						
						case ID_LineNumber: 
							lineNumber = decodeSSIStringField(field, data, message);
							break;
						
						case ID_Jitter: 
							// Jitter, delay and loss are all decoded as Cardinals and stored
							// unscaled.
							jitter = decodeCardinalField(field, data, message);
							break;
						
						case ID_RoundTripDelay: 
							roundTripDelay = decodeCardinalField(field, data, message);
							break;
						
						case ID_PacketLoss: 
							packetLoss = decodeCardinalField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// Any id above 8 ends the decode after the warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					// Only the warning line is written here, without LogException, unlike most
					// alarms in this file.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					// Only the severe warning is written, again without the exception itself.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				// Null means that the field was stored here.
				return null;
			}
			
			public virtual data.basictypes.Cardinal getCallid()
			{
				// May be null when field 1 was not sent.
				return callid;
			}
			/// <summary>
			/// The description starts with the base debug text ("Index: ...") before the localized
			/// parts.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder(base.ToString());
				// The call id is appended straight after the base text with no ", " separator.
				// Every later field is prefixed with ", ".
				if (callid != null)
				{
					// The call id label comes from its own key, followed by a space and the value.
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.98"));
					alarmDescription.Append(" ");
					alarmDescription.Append(callid.ToString());
				}
				if (ipaddress != null)
				{
					alarmDescription.Append(", ");
					// Every later item follows the same pattern: ", ", a label, a space, then the
					// value's string form.
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.99"));
					alarmDescription.Append(" ");
					alarmDescription.Append(ipaddress.ToString());
				}
				if (peerIPAddr != null)
				{
					alarmDescription.Append(", ");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.100"));
					alarmDescription.Append(" ");
					alarmDescription.Append(peerIPAddr.ToString());
				}
				if (extnNumber != null)
				{
					alarmDescription.Append(", ");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.101"));
					alarmDescription.Append(" ");
					alarmDescription.Append(extnNumber.ToString());
				}
				if (lineNumber != null)
				{
					alarmDescription.Append(", ");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.102"));
					alarmDescription.Append(" ");
					alarmDescription.Append(lineNumber.ToString());
				}
				if (jitter != null)
				{
					alarmDescription.Append(", ");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.103"));
					alarmDescription.Append(" ");
					// Jitter appears as the raw cardinal here, not as the scaled value from
					// getJitterFormatted.
					alarmDescription.Append(jitter.ToString());
				}
				if (roundTripDelay != null)
				{
					alarmDescription.Append(", ");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.104"));
					alarmDescription.Append(" ");
					alarmDescription.Append(roundTripDelay.ToString());
				}
				if (packetLoss != null)
				{
					alarmDescription.Append(", ");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.105"));
					alarmDescription.Append(" ");
					// Packet loss also appears unscaled.
					alarmDescription.Append(packetLoss.ToString());
				}
				// With only a call id set, the result is the base text directly followed by the
				// call id label, a space and the value.
				return alarmDescription.ToString();
			}
			
			public virtual data.basictypes.SSIString getExtnNumber()
			{
				// May be null. It is an SSIString.
				return extnNumber;
			}
			public virtual data.basictypes.IPAddress getIPAddress()
			{
				// Returns the local address from field 2.
				return ipaddress;
			}
			/// <summary>
			/// Jitter is passed with a .001 scale, one fraction digit and the milliseconds suffix
			/// from the shared msSuffix.
			/// </summary>
			public virtual views.util.FormattedValue getJitterFormatted()
			{
				// When jitter is null, a FormattedValue is still built and receives the null.
				return new views.util.FormattedValue(jitter, .001, oneFractionDigit, null, msSuffix);
			}
			public virtual data.basictypes.SSIString getLineNumber()
			{
				// Returns the string from field 5.
				return lineNumber;
			}
			/// <summary>
			/// Packet loss uses a .0001 scale and the percent formatter. With a 0.0001 factor, a
			/// raw 250 is 0.025, which the percent formatter shows as "2.5%".
			/// </summary>
			public virtual views.util.FormattedValue getPacketLossFractionFormatted()
			{
				// This call passes no suffix, unlike the two time getters.
				return new views.util.FormattedValue(packetLoss, .0001, percentTwoFractionDigit);
			}
			public virtual data.basictypes.IPAddress getPeerIPAddress()
			{
				// Returns the far-end address from field 3.
				return peerIPAddr;
			}
			/// <summary>
			/// Round trip delay is formatted like jitter: a .001 scale, one fraction digit and the
			/// ms suffix.
			/// </summary>
			public virtual views.util.FormattedValue getRoundTripDelayFormatted()
			{
				// When msSuffix is still null, null is passed as the suffix.
				return new views.util.FormattedValue(roundTripDelay, .001, oneFractionDigit, null, msSuffix);
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Unlike getDescriptionText, every item here, the call id included, is preceded by
				// ", ", and the same localized labels are used.
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (callid != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.98"));
					res.Append(" ");
					res.Append(callid.ToString());
				}
				if (ipaddress != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.99"));
					res.Append(" ");
					res.Append(ipaddress.ToString());
				}
				if (peerIPAddr != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.100"));
					res.Append(" ");
					res.Append(peerIPAddr.ToString());
				}
				if (extnNumber != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.101"));
					res.Append(" ");
					res.Append(extnNumber.ToString());
				}
				if (lineNumber != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.102"));
					res.Append(" ");
					res.Append(lineNumber.ToString());
				}
				if (jitter != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.103"));
					res.Append(" ");
					res.Append(jitter.ToString());
				}
				if (roundTripDelay != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.104"));
					res.Append(" ");
					res.Append(roundTripDelay.ToString());
				}
				if (packetLoss != null)
				{
					res.Append(", ");
					res.Append(prop.ViewsProp.getString("Alarm.105"));
					res.Append(" ");
					res.Append(packetLoss.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Clock Source Alarm
		//***********************************************************************
		public class ClockSourceAlarm : Alarm
		{
			/// <summary>
			/// Field 1 holds a reference to the previous clock source.
			/// </summary>
			public const int ID_PREVIOUS_8KHZ_CLOCK_SOURCE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// An Identifier from decodeRefField. It is turned into a trunk name only when the text
			/// is built.
			/// </summary>
			public Identifier previous8kHzClockSource;
			public ClockSourceAlarm()
			{
				// Starts with no previous source, so the description shows the fallback text.
				clearAllFields();
			}
			public ClockSourceAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the reference is reset. The generic info is reset by clear.
				previous8kHzClockSource = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request returns the reference result for the generic
								// info.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_PREVIOUS_8KHZ_CLOCK_SOURCE: 
							// The reference is kept as an Identifier and resolved only when the
							// text is built.
							previous8kHzClockSource = decodeRefField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad reference encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			/// <summary>
			/// getSw() must return a switch when a previous source is present; the source is turned
			/// into a trunk display name through it. When there is no source, a fixed "none"-style
			/// string is used.
			/// </summary>
			public override string getDescriptionText()
			{
				// The header key is always written first and is followed by a newline.
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder(prop.ViewsProp.getString("Alarm.88"));
				alarmDescription.Append("\n");
				// The label always appears, followed by one space, whether or not a source exists.
				alarmDescription.Append(prop.ViewsProp.getString("Alarm.90"));
				alarmDescription.Append(' ');
				if (previous8kHzClockSource != null)
				{
					// The name is looked up at the moment the text is built, with null as the
					// second argument, so it reflects what the switch returns at that time.
					alarmDescription.Append(getSw().getTrunkDisplayName(previous8kHzClockSource, null));
				}
				else
				{
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.91"));
				}
				// The result has exactly two lines: the header, then the label with the source
				// name or the fallback.
				return alarmDescription.ToString();
			}
			
			public virtual Identifier getPrevious8kHzClockSource()
			{
				// May be null when no previous source was sent.
				return previous8kHzClockSource;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (previous8kHzClockSource != null)
				{
					res.Append(", Previous8kHzClockSource: ");
					// The debug text prints the raw Identifier, not the resolved trunk name.
					res.Append(previous8kHzClockSource.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Congestion Alarm
		//***********************************************************************
		public class CongestionAlarm : Alarm
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// There are no own fields and no decodeFields override, so only field 0 is accepted,
			/// through the base decoder.
			/// </summary>
			public CongestionAlarm() : base()
			{
			}
			
			/// <summary>
			/// The index constructor adds nothing beyond the base set-up.
			/// </summary>
			public CongestionAlarm(int index) : base(index)
			{
			}
			
			/// <summary>
			/// Nothing to reset. clear still drops the generic info.
			/// </summary>
			public override void  clearAllFields()
			{
			}
			
			/// <summary>
			/// The parent must be a SystemResource; the cast fails otherwise. Resource types not
			/// listed give only the header.
			/// </summary>
			public override string getDescriptionText()
			{
				// The header key is always used. A second line is added only for the seven
				// resource types listed.
				string descriptionText = prop.ViewsProp.getString("InfoAlarmService.56");
				SystemResource systemResource = (SystemResource)(this.getParent());
				// The resource type is read from the parent object, not from any field decoded
				// into this alarm.
				switch (systemResource.getType().getValue().getIntValue())
				{
					
					case data.enums.SystemResourceEnum.ID_NODE_CPU_UTILIZATION: 
						// Each listed type adds a newline and one fixed key after the header.
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.58");
					
					case data.enums.SystemResourceEnum.ID_SIGMA_CPU_UTILIZATION: 
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.60");
					
					case data.enums.SystemResourceEnum.ID_LINUX_SWAP_MEMORY: 
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.62");
					
					case data.enums.SystemResourceEnum.ID_VXWORKS_FREE_MEMORY: 
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.64");
					
					case data.enums.SystemResourceEnum.ID_VXWORKS_LARGEST_MEMORY: 
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.66");
					
					case data.enums.SystemResourceEnum.ID_FREE_SPACE_ON_DISC: 
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.65");
					
					case data.enums.SystemResourceEnum.ID_SOCKET_BUFFERS: 
						return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.59");
					
					default: 
						// An unlisted resource type gives the header alone, with no trailing
						// newline.
						return descriptionText;
					
				}
			}
		}
		
		//***********************************************************************
		// Duplicate Entries
		//***********************************************************************
		public class DuplicateEntries : Alarm
		{
			/// <summary>
			/// Field 1 holds the list of conflicting entries.
			/// </summary>
			public const int ID_ENTRIES = 1;
			/// <summary>
			/// Field 2 holds the list of source switches.
			/// </summary>
			public const int ID_SOURCES = 2;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until field 1 arrives. It is decoded into a DuplicateEntriesList and is never
			/// printed by the description.
			/// </summary>
			public data.objects.Alarm.DuplicateEntries.DuplicateEntriesList entries;
			/// <summary>
			/// Null until field 2 arrives. Its addresses make up the description body.
			/// </summary>
			public data.objects.Alarm.DuplicateEntries.DuplicateSourceList sources;
			public DuplicateEntries()
			{
				// Both lists start null, so the description starts as the header alone.
				clearAllFields();
			}
			public DuplicateEntries(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both lists are dropped. The generic info is reset by clear.
				entries = null;
				sources = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns without decoding.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ENTRIES: 
							if (message.isGetRefObject())
							{
								// A get-ref request for the entries list returns the reference
								// result and leaves the list as it was.
								return decodeGetRefObjectMessage(data, entries);
							}
							// The entries list is passed back in, as sources is below, so later
							// list messages go to the same list.
							entries = (DuplicateEntriesList)(this.decodeListField(field, data, message, entries, typeof(Alarm.DuplicateEntries.DuplicateEntriesList).FullName));
							break;
						
						case ID_SOURCES: 
							if (message.isGetRefObject())
							{
								// A get-ref request for the sources list also returns at once.
								return decodeGetRefObjectMessage(data, sources);
							}
							sources = (DuplicateSourceList)(this.decodeListField(field, data, message, sources, typeof(Alarm.DuplicateEntries.DuplicateSourceList).FullName));
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// Any id other than 0, 1 or 2 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding inside either list maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A failure to create a list or its elements maps to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			/// <summary>
			/// Only the source switch addresses appear in the text. The entries list is kept for
			/// callers but not printed.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder descriptionText = new System.Text.StringBuilder();
				// The header is always first. Addresses follow on the same line.
				descriptionText.Append(prop.ViewsProp.getString("Alarm.83"));
				if (sources != null)
				{
					// The space is written whenever the list exists, even if no source then has an
					// address.
					descriptionText.Append(' ');
					// As with agents, commas go only between addresses that were printed. Sources
					// with no address are skipped.
					int entryCount = 0;
					java.util.Iterator it = sources.values().iterator();
					while (it.hasNext())
					{
						DuplicateSource source = (DuplicateSource)(it.next());
						if (source != null && source.getSwitchAddress() != null)
						{
							if (entryCount > 0)
							{
								descriptionText.Append(", ");
							}
							// Sources holding addresses X and Y with an address-less source
							// between them give "X, Y".
							descriptionText.Append(source.getSwitchAddress());
							entryCount++;
						}
					}
				}
				// The current-alarm line follows the same rule as in AgentAlarm.
				if (genericInfo != null && genericInfo.isCurrent())
				{
					descriptionText.Append("\n");
					descriptionText.Append(prop.ViewsProp.getString("Alarm.86"));
				}
				return descriptionText.ToString();
			}
			
			public virtual data.objects.Alarm.DuplicateEntries.DuplicateEntriesList getEntries()
			{
				return entries;
			}
			public virtual data.objects.Alarm.DuplicateEntries.DuplicateSourceList getSources()
			{
				return sources;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Starts from the base debug text, with the index and any generic info.
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (entries != null)
				{
					res.Append(", Entries: (");
					res.Append(entries.ToString());
					// The entries part ends with a newline so the sources part starts on its own
					// line.
					res.Append(")\n");
				}
				// When both lists exist, the text reads "..., Entries: (...)", a newline, then ",
				// Sources: (...)".
				if (sources != null)
				{
					res.Append(", Sources: (");
					res.Append(sources.ToString());
					res.Append(")");
				}
				return res.ToString();
			}
			
			/// <summary>
			/// Sorted list of DuplicateEntryInfo, keyed by the incoming index.
			/// </summary>
			public class DuplicateEntriesList : SortedDataObjectList
			{
				private const long serialVersionUID = 3492825287202537631L;
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
				{
					try
					{
						// A get-ref request for an element is resolved by its list key.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, index.getIntValue());
						}
						// Each element is built as a DuplicateEntryInfo, the wrapper, not as a
						// bare DuplicateEntry.
						decodeListField(data, message, typeof(Alarm.DuplicateEntries.DuplicateEntryInfo).FullName, index.getIntValue());
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						// The log line names the list index of the failing element.
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + e.Message);
						// Element creation failures map to SYSTEM_FAILURE.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					return null;
				}
				
				public virtual Alarm.DuplicateEntries.DuplicateEntryInfo getElement(int key)
				{
					// The cast fixes the element type to the wrapper class, matching what
					// decodeFields creates.
					return (Alarm.DuplicateEntries.DuplicateEntryInfo)base.get(key);
				}

				public override string ToString()
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					if (!this.isEmpty())
					{
						// The array copy lets the loop recognise the last element and skip its
						// newline.
						System.Object[] entries = this.values().toArray();
						for (int i = 0; i < entries.Length; i++)
						{
							builder.Append(((Alarm.DuplicateEntries.DuplicateEntryInfo)entries[i]).ToString());
							if (i < entries.Length - 1)
								builder.Append("\n");
						}
					}
					return builder.ToString();
				}
			}//class DuplicateEntriesList
			
			//***********************************************************************
			// DuplicateEntry
			//***********************************************************************
			public class DuplicateEntry : DataObject
			{
				/// <summary>
				/// Id 0 is the prevailing entry, 1 the conflicting source and 2 the conflicting
				/// type.
				/// </summary>
				public const int ID_CONFLICTING_ENTRY_SOURCE = 1;
				/// <summary>
				/// Field 2 is the directory entry type of the conflicting entry.
				/// </summary>
				public const int ID_CONFLICTING_ENTRY_TYPE = 2;
				/// <summary>
				/// Field 0 here is the prevailing entry, not generic info, because this class is
				/// not an alarm.
				/// </summary>
				public const int ID_PREVAILING_ENTRY = 0;
				private const long serialVersionUID = 1L;
				/// <summary>
				/// Reference to where the conflicting entry came from.
				/// </summary>
				public Identifier conflictingEntrySource;
				/// <summary>
				/// Decoded by its full enum type name.
				/// </summary>
				public data.enums.DirectoryEntryTypeEnum conflictingEntryType;
				/// <summary>
				/// Reference to the entry that was kept.
				/// </summary>
				public Identifier prevailingEntry;
				public DuplicateEntry()
				{
					// All three fields start null. This class has no clearAllFields because it is
					// not an alarm.
					prevailingEntry = null;
					conflictingEntrySource = null;
					conflictingEntryType = null;
				}
				public DuplicateEntry(int index):base(index)
				{
					// The index constructor resets the same three fields.
					prevailingEntry = null;
					conflictingEntrySource = null;
					conflictingEntryType = null;
				}
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
				{
					try
					{
						// All three ids are accepted in any order, and a repeated id overwrites
						// the earlier value.
						switch (field.getIntValue())
						{
							
							case ID_PREVAILING_ENTRY: 
								// Both references are decoded with decodeRefField and stored as
								// Identifiers.
								prevailingEntry = decodeRefField(field, data, message);
								break;
							
							case ID_CONFLICTING_ENTRY_SOURCE: 
								conflictingEntrySource = decodeRefField(field, data, message);
								break;
							
							case ID_CONFLICTING_ENTRY_TYPE: 
								// The conflicting entry type is decoded as an enum and cast back.
								conflictingEntryType = (data.enums.DirectoryEntryTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.DirectoryEntryTypeEnum).FullName);
								break;
							
							default: 
								Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
								// An id outside 0 to 2 is rejected.
								throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
							
						}
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// Creation failures map to SYSTEM_FAILURE.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					return null;
				}
				public virtual Identifier getConflictingEntrySource()
				{
					return conflictingEntrySource;
				}
				public virtual data.enums.DirectoryEntryTypeEnum getConflictingEntryType()
				{
					return conflictingEntryType;
				}
				public virtual Identifier getPrevailingEntry()
				{
					return prevailingEntry;
				}
				//toString() method, not part of structure specification
				public override string ToString()
				{
					// Built without calling the base ToString, so it starts directly with "Index:
					// ".
					System.Text.StringBuilder res = new System.Text.StringBuilder();
					res.Append("Index: ");
					res.Append(getIndex());
					if (prevailingEntry != null)
					{
						res.Append(", PrevailingEntry: ");
						res.Append(prevailingEntry.ToString());
					}
					if (conflictingEntrySource != null)
					{
						res.Append(", ConflictingEntrySource: ");
						res.Append(conflictingEntrySource.ToString());
					}
					if (conflictingEntryType != null)
					{
						res.Append(", ConflictingEntryType: ");
						res.Append(conflictingEntryType.ToString());
					}
					return res.ToString();
				}
			}//class DuplicateEntry			

			/// <summary>
			/// Wrapper holding one DuplicateEntry as embedded field 0. This is the element type of
			/// DuplicateEntriesList.
			/// </summary>
			public class DuplicateEntryInfo : DataObject
			{
				/// <summary>
				/// The wrapper's only id. The wrapped entry arrives as an embedded object.
				/// </summary>
				public const int ID_ENTRY_INFO = 0;
				private const long serialVersionUID = 1L;
				/// <summary>
				/// Null until field 0 is decoded.
				/// </summary>
				public data.objects.Alarm.DuplicateEntries.DuplicateEntry entryInfo;
				public DuplicateEntryInfo()
				{
					entryInfo = null;
				}
				public DuplicateEntryInfo(int index):base(index)
				{
					entryInfo = null;
				}
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
				{
					try
					{
						if (field.getIntValue() == ID_ENTRY_INFO)
						{
							// A get-ref message returns the reference result and leaves entryInfo
							// unchanged.
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, entryInfo);
							}
							// The current entry is handed back, so a repeat of field 0 updates the
							// same DuplicateEntry.
							entryInfo = (DuplicateEntry)(this.decodeEmbeddedObjectField(data, message, entryInfo, typeof(DuplicateEntry).FullName));
						}
						else
						{
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// Any id other than 0 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						}
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// A failure to create the embedded entry maps to SYSTEM_FAILURE.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					return null;
				}
				
				public virtual Alarm.DuplicateEntries.DuplicateEntry getEntryInfo()
				{
					return entryInfo;
				}
				//toString() method, not part of structure specification
				public override string ToString()
				{
					System.Text.StringBuilder res = new System.Text.StringBuilder();
					res.Append("Index: ");
					res.Append(getIndex());
					if (entryInfo != null)
					{
						res.Append(", EntryInfo: (");
						// The wrapped entry's own text, which starts with its own index, is placed
						// inside the parentheses.
						res.Append(entryInfo.ToString());
						res.Append(")");
					}
					return res.ToString();
				}
			}//class DuplicateEntryInfo
			
			/// <summary>
			/// One source switch, identified by its IP address in field 0.
			/// </summary>
			public class DuplicateSource : DataObject
			{
				/// <summary>
				/// The only accepted id, holding the switch's IP address.
				/// </summary>
				public const int ID_SWITCH_ADDRESS = 0;
				private const long serialVersionUID = 1L;
				/// <summary>
				/// Null until decoded. The description skips sources whose address is null.
				/// </summary>
				public data.basictypes.IPAddress switchAddress;
				public DuplicateSource()
				{
					switchAddress = null;
				}
				public DuplicateSource(int index):base(index)
				{
					switchAddress = null;
				}
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
				{
					try
					{
						// The field id is checked before decoding, so no data is read for an
						// unknown field.
						if (field.getIntValue() != ID_SWITCH_ADDRESS)
						{
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						}
						// If the address decode throws IPAddressFormatException, the catch below
						// handles it as a MessageFormatException.
						switchAddress = decodeIPAddressField(field, data, message);
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// A bad address maps to INVALID_RECEIVED_MESSAGE after the exception and
						// the field name have been logged.
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					// Unlike DuplicateEntry, this class has no CreateObjectException handler.
					return null;
				}
				
				public virtual data.basictypes.IPAddress getSwitchAddress()
				{
					// May be null. DuplicateEntries' description checks for that.
					return switchAddress;
				}
				//toString() method, not part of structure specification
				public override string ToString()
				{
					// Built without the base ToString, starting with "Index: ".
					System.Text.StringBuilder res = new System.Text.StringBuilder();
					res.Append("Index: ");
					res.Append(getIndex());
					if (switchAddress != null)
					{
						res.Append(", SwitchAddress: ");
						res.Append(switchAddress.ToString());
					}
					return res.ToString();
				}
			}//class DuplicateSource
			
			//***********************************************************************
			// DuplicateSourceList
			//***********************************************************************
			public class DuplicateSourceList : SortedDataObjectList
			{
				private const long serialVersionUID = 1L;
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
				{
					try
					{
						if (message.isGetRefObject())
						{
							// A get-ref request for a source is resolved by its list key.
							return decodeGetRefObjectMessage(data, index.getIntValue());
						}
						// Each element is built as a DuplicateSource.
						decodeListField(data, message, typeof(Alarm.DuplicateEntries.DuplicateSource).FullName, index.getIntValue());
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + e.Message);
						// Element creation failures map to SYSTEM_FAILURE.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					return null;
				}
				
				public virtual Alarm.DuplicateEntries.DuplicateSource getElement(int key)
				{
					// The cast fixes the element type to DuplicateSource.
					return (Alarm.DuplicateEntries.DuplicateSource)base.get(key);
				}

				public override string ToString()
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					if (!this.isEmpty())
					{
						// One line per source, joined with newlines and with no trailing newline.
						System.Object[] entries = this.values().toArray();
						for (int i = 0; i < entries.Length; i++)
						{
							builder.Append(((Alarm.DuplicateEntries.DuplicateSource)entries[i]).ToString());
							if (i < entries.Length - 1)
								builder.Append("\n");
						}
					}
					return builder.ToString();
				}
			}//class DuplicateSourceList
		}//class DuplicateEntries
		
		//***********************************************************************
		// EVM Email Alarm
		//***********************************************************************
		public class EVMEmailAlarm : Alarm
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// There are no own fields. Decoding falls back to the base decoder, which accepts only
			/// field 0.
			/// </summary>
			public EVMEmailAlarm() : base()
			{
			}
			public EVMEmailAlarm(int index) : base(index)
			{
			}
			/// <summary>
			/// Nothing to reset. clear still drops the generic info.
			/// </summary>
			public override void  clearAllFields()
			{
			}
			public override string getDescriptionText()
			{
				// The text is one fixed property string. No decoded value is shown.
				return prop.ViewsProp.getString("InfoAlarmService.87");
			}
		}
		
		//***********************************************************************
		// Hardware Alarm
		//***********************************************************************
		public class HardwareAlarm : Alarm
		{
			/// <summary>
			/// Field 2 is the failure type, which chooses the first line of the description.
			/// </summary>
			public const int ID_FAILURE_TYPE = 2;
			/// <summary>
			/// Field 1 is the hardware type, shown on the second line.
			/// </summary>
			public const int ID_HARDWARE_TYPE = 1;
			/// <summary>
			/// Field 3 is the slot number, shown at the end of the text.
			/// </summary>
			public const int ID_SLOT = 3;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Picks the text of the first line. Only three of its values have a text.
			/// </summary>
			public data.enums.HardwareFailureTypeEnum failureType;
			/// <summary>
			/// Mapped onto another enum to get its display name, so the name shown is that other
			/// enum's localized string.
			/// </summary>
			public data.enums.HardwareTypeEnum hardwareType;
			/// <summary>
			/// A Cardinal, printed through its ToString.
			/// </summary>
			public data.basictypes.Cardinal slot;
			public HardwareAlarm()
			{
				// All three fields start null.
				clearAllFields();
			}
			public HardwareAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// All three fields are reset. The generic info is reset by clear.
				hardwareType = null;
				failureType = null;
				slot = null;
			}


			/// <summary>
			/// This decoder throws without logging, for unknown fields as well as for decode
			/// errors.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Ids 0 to 3 are accepted in any order.
					switch (field.getIntValue())
					{

						case Alarm.ID_GENERIC_INFO:
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;

						case ID_HARDWARE_TYPE:
							// The hardware type and failure type each decode into their own enum
							// type.
							hardwareType = (data.enums.HardwareTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.HardwareTypeEnum).FullName);
							break;

						case ID_FAILURE_TYPE:
							failureType = (data.enums.HardwareFailureTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.HardwareFailureTypeEnum).FullName);
							break;

						case ID_SLOT:
							// The slot is decoded as a Cardinal.
							slot = decodeCardinalField(field, data, message);
							break;

						default:
							// Unknown ids throw without any warning being logged.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}

			/// <summary>
			/// failureType must be decoded before this is called, because the switch reads it
			/// directly. Failure types not listed leave the first line empty.
			/// </summary>
			public override string getDescriptionText()
			{
				// Starts empty. An unlisted failure type leaves it empty, so the text can then
				// begin with the newline of the hardware line.
				string alarmMessage = "";
				switch (failureType.getValue().getIntValue())
				{
					case data.enums.HardwareFailureTypeEnum.ID_CAPACITY_EXCEEDED:
						// Capacity exceeded uses the first configuration key.
						alarmMessage = prop.ViewsProp.getString("InfoAlarmConfiguration.1"); ;
						break;
					case data.enums.HardwareFailureTypeEnum.ID_MANDATORY_CARD_ABSENT:
						alarmMessage = prop.ViewsProp.getString("InfoAlarmConfiguration.2");
						break;
					case data.enums.HardwareFailureTypeEnum.ID_UNSUPPORTED_HARDWARE:
						alarmMessage = prop.ViewsProp.getString("InfoAlarmConfiguration.3");
						break;
				}
				// The hardware type is shown by mapping it case by case onto an InternalModEnum
				// value and using that value's localized name. Types not listed add only the
				// newline.
				if (hardwareType != null)
				{
					// The newline is added once a hardware type exists, even when that type has no
					// case below.
					alarmMessage = alarmMessage + "\n";
					// One InternalModEnum object serves every branch below, and only the branch
					// that runs sets its value.
					data.enums.InternalModEnum internalModType= new data.enums.InternalModEnum();
                    switch (hardwareType.getValue().getIntValue())
                    {
                        case data.enums.HardwareTypeEnum.ID_TELEPHONY_MODULE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_TELEPHONY_MODULE);
                            // The localized name of the mapped value is appended directly after
                            // the newline.
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_GATEWAY_BLADE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_GATEWAY);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_EXPRESS_ROUTE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_EXPRESSROUTE);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_RESERVED_BLADE_SLOT:
                            internalModType.setValue(data.enums.InternalModEnum.ID_RESERVED_BLADE_SLOT);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_ROUTING_BLADE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_RESERVED_FOR_FUTURE_USE_16);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_VALUE_ADD_BLADE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_FFILESERVER);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_RESERVED_FOR_FUTURE_USE_8:
                            internalModType.setValue(data.enums.InternalModEnum.ID_RESERVED_FOR_FUTURE_USE_21);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_RESERVED_FOR_RENAISSANCE_BLADE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_RESERVED_FOR_FUTURE_USE_19);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_RESERVED_FOR_HELION_BLADE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_RESERVED_FOR_FUTURE_USE_20);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_VPNMOD3BD_MODULE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_VPNMOD3BD);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_NNM_MODULE:
                            internalModType.setValue(data.enums.InternalModEnum.ID_NNM);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;

                        // The CPU blade is the one case that takes its name from CardTypeEnum
                        // instead of InternalModEnum.
                        case data.enums.HardwareTypeEnum.ID_CPU_BLADE:
                            // A separate CardTypeEnum object is made only for this case.
                            data.enums.CardTypeEnum cardType = new data.enums.CardTypeEnum();
                            cardType.setValue(data.enums.CardTypeEnum.ID_INTEGRATED);
                            alarmMessage = alarmMessage + cardType.toLocalizedString();
                            break;

                        case data.enums.HardwareTypeEnum.ID_RESERVED_FOR_FUTURE_USE_9:
                            internalModType.setValue(data.enums.InternalModEnum.ID_RESERVED_FOR_FUTURE_USE_26);
                            alarmMessage = alarmMessage + internalModType.toLocalizedString();
                            break;
                    }
				}
				// The slot follows on the same line after ", ", and not on a new line.
				if (slot != null)
				{
					// Capacity text, a hardware name and slot 4 give "<capacity text>\n<name>,
					// <slot label> 4".
					alarmMessage = alarmMessage + ", ";
					alarmMessage = alarmMessage + prop.ViewsProp.getString("InfoAlarmConfiguration.4");
                    alarmMessage = alarmMessage + " " + slot.ToString();
				}
				// With no failure text, no hardware type and no slot, the result is "".
				return alarmMessage;
			}

			public virtual data.enums.HardwareFailureTypeEnum getHardwareFailureType()
			{
				return failureType;
			}
			public virtual data.enums.HardwareTypeEnum getHardwareType()
			{
				return hardwareType;
			}
			public virtual data.basictypes.Cardinal getSlotNumber()
			{
				return slot;
			}
			/// <summary>
			/// Debug text built with plain string concatenation; the fields are in the same order
			/// as the description.
			/// </summary>
			public override string ToString()
			{

				// Starts from the base debug text and adds each present field after ", ".
				string res = base.ToString();
				if (hardwareType != null)
				{
                    res = res + ", HardwareType: " + hardwareType.ToString();
				}
				if (failureType != null)
				{
                    res = res + ", FailureType: " + failureType.ToString();
				}
				if (slot != null)
				{
                    res = res + ", Slot: " + slot.ToString();
				}
				return res;
			}
		}
		
		//***********************************************************************
		// Invalid Codec Alarm
		//***********************************************************************
		public class InvalidCodecAlarm : Alarm
		{
			/// <summary>
			/// Field 2, the extension number, is a KeypadSequence.
			/// </summary>
			public const int ID_EXTN_NUMBER = 2;
			/// <summary>
			/// Field 1, the line number, is a Cardinal.
			/// </summary>
			public const int ID_LINE_NUMBER = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Used by the description only when there is no line number.
			/// </summary>
			public data.basictypes.KeypadSequence extnNumber;
			/// <summary>
			/// Takes priority over the extension number in the description.
			/// </summary>
			public data.basictypes.Cardinal lineNumber;
			public InvalidCodecAlarm()
			{
				// Both fields start null, so the description starts as the generic text.
				clearAllFields();
			}
			public InvalidCodecAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both numbers are reset. The generic info is reset by clear.
				lineNumber = null;
				extnNumber = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Ids 0 to 2 are accepted in any order.
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_LINE_NUMBER: 
							// The line number is decoded as a Cardinal.
							lineNumber = decodeCardinalField(field, data, message);
							break;
						
						case ID_EXTN_NUMBER: 
							// The extension is decoded as a keypad sequence.
							extnNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			/// <summary>
			/// The line number takes priority. When both are set, only the line is described, and a
			/// generic text is used when neither is set.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				if (lineNumber != null)
				{
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.138"));
					alarmDescription.Append("\n");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.102"));
					alarmDescription.Append(' ');
					alarmDescription.Append(lineNumber.ToString());
				}
				else if (extnNumber != null)
				{
					// The extension branch uses its own header key and reuses the extension label
					// key that CallQoSAlarm also uses.
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.139"));
					alarmDescription.Append("\n");
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.101"));
					alarmDescription.Append(' ');
					alarmDescription.Append(extnNumber.ToString());
				}
				else
				{
					// This branch runs only when neither number was decoded.
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.137"));
				}
				return alarmDescription.ToString();
			}
			
			public virtual data.basictypes.KeypadSequence getExtnNumber()
			{
				return extnNumber;
			}
			public virtual data.basictypes.Cardinal getLineNumber()
			{
				return lineNumber;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (lineNumber != null)
				{
					// Both numbers can appear here, each in parentheses, while the description
					// shows at most one of them.
					res = res + ", LineNumber: (" + lineNumber.ToString() + ")";
				}
				if (extnNumber != null)
				{
					res = res + ", ExtnNumber: (" + extnNumber.ToString() + ")";
				}
				return res;
			}
		}
		
		//***********************************************************************
		// Licence Error Alarm
		//***********************************************************************
		public class LicenceErrorAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the error type, which picks the main text through getTypeText.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 2 is the number of grace days.
			/// </summary>
			public const int ID_GRACE_DAYS = 2;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until decoded. Both the description and getTypeText check for that.
			/// </summary>
			public data.enums.LicenceErrorTypeEnum alarmType;
			/// <summary>
			/// A Cardinal, shown on its own line after the type text.
			/// </summary>
			public data.basictypes.Cardinal graceDays;
			/// <summary>
			/// Field id 3 is declared after the serial constant but is still part of the same field
			/// set as ids 1 and 2.
			/// </summary>
			public const int ID_LICENCE_TYPE = 3;
			/// <summary>
			/// Used for its own line in the description and inside the text of one error type.
			/// </summary>
			public data.enums.LicenceTypeEnum licenceType;
			public LicenceErrorAlarm()
			{
				// All three fields start null, so a new alarm describes itself as "".
				clearAllFields();
			}
			public LicenceErrorAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// All three fields are reset. The generic info is reset by clear.
				alarmType = null;
				graceDays = null;
				licenceType = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Ids 0 to 3 are accepted in any order.
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The error type is decoded as a LicenceErrorTypeEnum.
							alarmType = (data.enums.LicenceErrorTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.LicenceErrorTypeEnum).FullName);
							break;
						
						case ID_GRACE_DAYS: 
							graceDays = decodeCardinalField(field, data, message);
							break;
						
						case ID_LICENCE_TYPE: 
							// The licence type is decoded as a LicenceTypeEnum, the same enum
							// NoLicenceAlarm uses.
							licenceType = (data.enums.LicenceTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.LicenceTypeEnum).FullName);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public virtual data.enums.LicenceErrorTypeEnum getAlarmType()
			{
				return alarmType;
			}
			/// <summary>
			/// The licence type line uses the enum's raw ToString with a fixed English label, not
			/// localized text.
			/// </summary>
			public override string getDescriptionText()
			{
				// Every part is optional, so with nothing decoded the result is "".
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				if (alarmType != null)
				{
					// An unlisted error type adds nothing here, so the text can then start with
					// the newline of the grace-days line.
					alarmMessage.Append(getTypeText());
				}
				if (graceDays != null)
				{
					alarmMessage.Append("\n");
					// The grace-days line is a label, a space and the number.
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.143"));
					alarmMessage.Append(" ");
					alarmMessage.Append(graceDays.ToString());
				}
				if (licenceType != null)
				{
					// This line is added whenever a licence type exists, even for the error type
					// whose text already names it.
					alarmMessage.Append("\n Licence Type: ");
					alarmMessage.Append(licenceType.ToString());
				}
				
				// With error type 30 and a licence type, the licence's ToString therefore appears
				// twice: in the type text and in this line.
				return alarmMessage.ToString();
			}

            public virtual data.basictypes.Cardinal getGraceDays()
            {
                // May be null when field 2 was not sent.
                return graceDays;
            }
            public virtual data.enums.LicenceTypeEnum getLicenceType()
            {
                // May be null when field 3 was not sent.
                return licenceType;
            }
			/// <summary>
			/// Maps each error type to its own text key. Types not listed give "".
			/// </summary>
			public virtual string getTypeText()
			{
				// Returns "" when the type is null or not listed.
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				if (alarmType != null)
				{
					// Types 1 to 13 map to keys 124 to 136, type 14 to key 141, type 15 to key 142
					// and type 30 to key 183.
					switch (alarmType.getValue().getIntValue())
					{

						case data.enums.LicenceErrorTypeEnum.ID_ALARM_1:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.124"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_2:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.125"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_3:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.126"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_4:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.127"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_5:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.128"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_6:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.129"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_7:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.130"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_8:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.131"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_9:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.132"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_10:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.133"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_11:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.134"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_12:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.135"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_13:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.136"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_14:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.141"));
							break;
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_15:
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.142"));
							break;
						// This type names the licence in its text. It falls back to the literal
						// "Unknown" when no licence type was decoded.
						case data.enums.LicenceErrorTypeEnum.ID_ALARM_30:
							// The key is followed by a space and then the licence name or the
							// fallback.
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.183"));
							alarmMessage.Append(" ");
							if (licenceType != null)
							{
								alarmMessage.Append(licenceType.ToString());
							}
							else
							{
								// The fallback is a literal English word, not localized text.
								alarmMessage.Append("Unknown");
							}
							break;
					}
				}
				return alarmMessage.ToString();
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (alarmType != null)
				{
					// Uses the localized name here, unlike most ToString methods in this file,
					// which use the enum's ToString.
					res = res + ", AlarmType: " + alarmType.toLocalizedString();
				}
				if (graceDays != null)
				{
					res = res + ", GraceDays: " + graceDays.ToString();
					// LicenseType is printed only inside the grace-days check, so with no grace
					// days a decoded licence type is not printed here.
					if (licenceType != null)
					{
						res = res + ", LicenseType: " + licenceType.ToString();
					}
				}
				return res;
			}
		}
		
		//***********************************************************************
		// Loopback Alarm
		//***********************************************************************
		public class LoopbackAlarm : Alarm
		{
			/// <summary>
			/// Field 1 holds the list of loopbacks present.
			/// </summary>
			public const int ID_LOOPBACKS_PRESENT = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until field 1 arrives or the three-argument constructor supplies it.
			/// </summary>
			public Alarm.LoopbackAlarm.LoopbacksPresenceList loopbacksPresent;
			public LoopbackAlarm()
			{
				// The list starts null, so the description starts as the header alone.
				clearAllFields();
			}
			public LoopbackAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			/// <summary>
			/// Builds the alarm directly from already decoded parts. It does not call
			/// clearAllFields, so the given values are kept.
			/// </summary>
			public LoopbackAlarm(int index, GenericAlarmInfo genericInfo, LoopbacksPresenceList loopbacksPresent) : base(index)
			{
				// The given parts are stored as they are, so null arguments leave those fields
				// null.
				this.genericInfo = genericInfo;
				this.loopbacksPresent = loopbacksPresent;
			}
			public override void  clearAllFields()
			{
				// Only the list is dropped. The generic info is reset by clear.
				loopbacksPresent = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_LOOPBACKS_PRESENT: 
							if (message.isGetRefObject())
							{
								// A get-ref request for the list returns the reference result and
								// leaves the list as it was.
								return decodeGetRefObjectMessage(data, loopbacksPresent);
							}
							// The current list is passed back, so later list messages update the
							// same list.
							loopbacksPresent = (Alarm.LoopbackAlarm.LoopbacksPresenceList)(this.decodeListField(field, data, message, loopbacksPresent, typeof(Alarm.LoopbackAlarm.LoopbacksPresenceList).FullName));
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad element encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			/// <summary>
			/// The header is followed directly by the localized loopback types. Entries with no
			/// type are skipped.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder(prop.ViewsProp.getString("Alarm.82"));
				// A missing list and an empty list both give the header alone.
				if (loopbacksPresent != null && !loopbacksPresent.isEmpty())
				{
					// The values are copied to an array so the loop can compare each position with
					// the last.
					System.Object[] entries = loopbacksPresent.values().toArray();
					for (int i = 0; i < entries.Length; i++)
					{
						// Each element is cast to LoopbackPresent.
						LoopbackAlarm.LoopbackPresent loopbackPresent = (LoopbackAlarm.LoopbackPresent)entries[i];
						if (loopbackPresent.getType() != null)
						{
							// The type's localized name is appended, not its raw ToString.
							alarmDescription.Append(loopbackPresent.getType().toLocalizedString());
							if (i < entries.Length - 1)
							{
								alarmDescription.Append(", ");
							}
						}
					}
				}
				return alarmDescription.ToString();
			}
			
			public virtual Alarm.LoopbackAlarm.LoopbacksPresenceList getLoopbacksPresent()
			{
				// May be null before field 1 arrives.
				return loopbacksPresent;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Starts from the base debug text, followed by the list's lines in parentheses.
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (loopbacksPresent != null)
				{
					res.Append(", Loopbacks present: (");
					res.Append(loopbacksPresent.ToString());
					res.Append(")");
				}
				return res.ToString();
			}
			
			//************************************************************
			// LoopbackPresent
			//************************************************************
			public class LoopbackPresent : DataObject
			{
				/// <summary>
				/// The element's only field id.
				/// </summary>
				public const int ID_LOOPBACK_TYPE = 0;
				private const long serialVersionUID = 1L;
				/// <summary>
				/// Null until decoded. The alarm's description skips entries whose type is null.
				/// </summary>
				public data.enums.LoopbackTypeEnum type;
				public LoopbackPresent()
				{
					// Starts with no type.
					type = null;
				}
				public LoopbackPresent(int index):base(index)
				{
					type = null;
				}
				/// <summary>
				/// Builds an entry from a known type without decoding.
				/// </summary>
				public LoopbackPresent(int index, data.enums.LoopbackTypeEnum type):base(index)
				{
					// The given type is stored as it is, without decoding.
					this.type = type;
				}
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
				{
					try
					{
						// The id is checked before any data is read.
						if (field.getIntValue() != ID_LOOPBACK_TYPE)
						{
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						}
						// The type is decoded as a LoopbackTypeEnum.
						type = (data.enums.LoopbackTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.LoopbackTypeEnum).FullName);
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
						// Creation failures map to SYSTEM_FAILURE.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					return null;
				}
				
				public virtual data.enums.LoopbackTypeEnum getType()
				{
					// May be null when nothing was decoded.
					return type;
				}
				//toString() method, not part of structure specification
				public override string ToString()
				{
					System.Text.StringBuilder res = new System.Text.StringBuilder();
					res.Append("Index: ");
					res.Append(getIndex());
					if (type != null)
					{
						// The debug label for the type field reads "Mode".
						res.Append(", Mode: ");
						res.Append(type.ToString());
					}
					return res.ToString();
				}
			}//class LoopbackPresent
			
			//***********************************************************
			// LoopbacksPresenceList
			//***********************************************************
			public class LoopbacksPresenceList : SortedDataObjectList
			{
				private const long serialVersionUID = -2997200255398506460L;
				public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
				{
					try
					{
						if (message.isGetRefObject())
						{
							// A get-ref request for an element is resolved by its list key.
							return decodeGetRefObjectMessage(data, index.getIntValue());
						}
						// Each element is built as a LoopbackPresent.
						decodeListField(data, message, typeof(Alarm.LoopbackAlarm.LoopbackPresent).FullName, index.getIntValue());
					}
					catch (data.basictypes.MessageFormatException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
						throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
					}
					catch (CreateObjectException e)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
						Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + e.Message);
						// Element creation failures map to SYSTEM_FAILURE.
						throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
					}
					return null;
				}

				public override string ToString()
				{
					System.Text.StringBuilder builder = new System.Text.StringBuilder();
					if (!this.isEmpty())
					{
						// The array copy lets the loop leave out the newline after the last
						// element.
						System.Object[] entries = this.values().toArray();
						for (int i = 0; i < entries.Length; i++)
						{
							builder.Append(((Alarm.LoopbackAlarm.LoopbackPresent)entries[i]).ToString());
							if (i < entries.Length - 1)
								builder.Append("\n");
						}
					}
					return builder.ToString();
				}
			}
		}
		
		//***********************************************************************
		// Lost Alarm
		//***********************************************************************
		public class LostAlarm : Alarm
		{
			/// <summary>
			/// Field 1 holds the number of discarded events.
			/// </summary>
			public const int ID_DISCARDED_EVENTS = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// A Cardinal. The description shows it through its string form.
			/// </summary>
			public data.basictypes.Cardinal discardedEvents;
			public LostAlarm()
			{
				// Starts with no count, so the description shows the header alone.
				clearAllFields();
			}
			public LostAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the count is reset. The generic info is reset by clear.
				discardedEvents = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_DISCARDED_EVENTS: 
							// The count is decoded as a Cardinal.
							discardedEvents = decodeCardinalField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				// The header is always present, and the count line goes under it.
				alarmDescription.Append(prop.ViewsProp.getString("Alarm.16"));
				if (discardedEvents != null)
				{
					alarmDescription.Append("\n");
					// The label is followed by a single space character and then the count.
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.14"));
					alarmDescription.Append(' ');
					// The Cardinal is appended through its own string form. The line is left out
					// when the count is absent.
					alarmDescription.Append(discardedEvents);
				}
				return alarmDescription.ToString();
			}
			
			public virtual data.basictypes.Cardinal getDiscardedEvents()
			{
				// May be null when field 1 was not sent.
				return discardedEvents;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (discardedEvents != null)
				{
					// The debug text uses the Cardinal's ToString directly.
					res.Append(", DiscardedEvents: ");
					res.Append(discardedEvents.ToString());
				}
				return res.ToString();
			}
		}

        //***********************************************************************
		// MOHFile Alarm
		//***********************************************************************
		public class MOHFileAlarm : Alarm
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// There are no own fields. The base decoder accepts field 0 and rejects every other
			/// id.
			/// </summary>
			public MOHFileAlarm() : base()
			{
			}
        public MOHFileAlarm(int index) : base(index)
			{
			}
        /// <summary>
        /// Nothing to reset. clear still drops the generic info.
        /// </summary>
        public override void  clearAllFields()
			{
			}
        public override string getDescriptionText()
			{
				// The text is one fixed property string.
				return prop.ViewsProp.getString("InfoAlarmService.88");
			}
		}
		
		//***********************************************************************
		// No Licence Alarm
		//***********************************************************************
		public class NoLicenceAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the missing licence's type.
			/// </summary>
			public const int ID_LICENCE_TYPE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Read directly by the description, so it must be decoded first.
			/// </summary>
			public data.enums.LicenceTypeEnum licenceType;
			public NoLicenceAlarm()
			{
				// Starts null. Until field 1 is decoded, the description cannot be built.
				clearAllFields();
			}
			public NoLicenceAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the licence type is reset. The generic info is reset by clear.
				licenceType = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_LICENCE_TYPE: 
							// Decoded by its full enum type name and cast back.
							licenceType = (data.enums.LicenceTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.LicenceTypeEnum).FullName);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			/// <summary>
			/// licenceType must be decoded before this is called, because its localized name is
			/// read directly.
			/// </summary>
			public override string getDescriptionText()
			{
				string descriptionText = prop.ViewsProp.getString("InfoAlarmService.70");
				// The result is two lines: the header, then the licence label, a space and the
				// localized licence name.
				return descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.72") + " " + getLicenceType().toLocalizedString();
			}
			
			public virtual data.enums.LicenceTypeEnum getLicenceType()
			{
				return licenceType;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (licenceType != null)
				{
					// The debug text prints the enum's ToString, not its localized name.
					res.Append(", LicenceType: ");
					res.Append(licenceType.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// OEM Card Slot Alarm
		//***********************************************************************
		public class OEMCardSlotAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the alarm type, which picks the text.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 2 is the slot. It is used only by the invalid-study-area type.
			/// </summary>
			public const int ID_SLOT = 2;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Null until decoded, in which case the description is "".
			/// </summary>
			public data.enums.OEMCardSlotAlarmTypeEnum alarmType;
			/// <summary>
			/// An enum, not a number. Its value only chooses between two labels.
			/// </summary>
			public data.enums.OEMCardSlotEnum slot;
			public OEMCardSlotAlarm()
			{
				// Both fields start null.
				clearAllFields();
			}
			public OEMCardSlotAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both fields are reset. The generic info is reset by clear.
				alarmType = null;
				slot = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The alarm type and the slot each decode into their own enum type.
							alarmType = (data.enums.OEMCardSlotAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.OEMCardSlotAlarmTypeEnum).FullName);
							break;

						case ID_SLOT: 
							slot = (data.enums.OEMCardSlotEnum)decodeEnumField(field, data, message, typeof(data.enums.OEMCardSlotEnum).FullName);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0, 1 or 2 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					// Only the warning is logged here, without the exception itself.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					// Only the severe warning is logged, without the exception.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.OEMCardSlotAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			
			/// <summary>
			/// Each alarm type has its own text. The slot line is added only for the
			/// invalid-study-area type, and only when the alarm has a grandparent.
			/// </summary>
			public override string getDescriptionText()
			{
				// Types other than the three listed give "".
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				if (alarmType != null)
				{
					if (getAlarmType().equals(data.enums.OEMCardSlotAlarmTypeEnum.ID_ALARM_ENABLED))
					{
						// The enabled type shows its text alone.
						alarmDescription.Append(prop.ViewsProp.getString("Alarm.110"));
					}
					else if (getAlarmType().equals(data.enums.OEMCardSlotAlarmTypeEnum.ID_ALARM_INVALID_EXTENSION_STATE))
					{
						// The invalid extension state type also shows its text alone.
						alarmDescription.Append(prop.ViewsProp.getString("Alarm.112"));
					}
					else if (getAlarmType().equals(data.enums.OEMCardSlotAlarmTypeEnum.ID_ALARM_INVALID_STUDY_AREA))
					{
						// The invalid study area type is the only one that can add a slot line.
						alarmDescription.Append(prop.ViewsProp.getString("Alarm.111"));
						// The grandparent is only checked for presence. Nothing is read from it.
						if (getParent() != null && getParent().getParent() != null)
						{
							if (slot != null)
							{
								// The slot label goes on its own line below the type text.
								alarmDescription.Append("\n");
								// The OEMV slot has its own label. Every other slot value shares
								// the second label.
								if (slot.equals(data.enums.OEMCardSlotEnum.ID_OEMV_SLOT))
								{
									alarmDescription.Append(prop.ViewsProp.getString("InfoSystemHardware.191"));
								}
								else
								{
									alarmDescription.Append(prop.ViewsProp.getString("InfoSystemHardware.192"));
								}
							}
						}
					}
				}
				// With the invalid-study-area type, a grandparent and no slot, only the type text
				// is returned.
				return alarmDescription.ToString();
			}

			public virtual data.enums.OEMCardSlotEnum getSlot()
			{
				// May be null when field 2 was not sent.
				return slot;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Starts from the base debug text and adds the type and the slot in that order.
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (alarmType != null)
				{
					res.Append(", AlarmType: ");
					res.Append(alarmType.ToString());
				}
				if (slot != null)
				{
					res.Append(", Slot: ");
					res.Append(slot.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// OG Full Alarm
		//***********************************************************************
		public class OGFullAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the number shown in the description.
			/// </summary>
			public const int ID_OGG_NUMBER = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// A Cardinal, printed through its ToString.
			/// </summary>
			public data.basictypes.Cardinal oGGNumber;
			public OGFullAlarm()
			{
				// Starts null, so the description starts as the header alone.
				clearAllFields();
			}
			public OGFullAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the number is reset. The generic info is reset by clear.
				oGGNumber = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_OGG_NUMBER: 
							// The number is decoded as a Cardinal.
							oGGNumber = decodeCardinalField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public override string getDescriptionText()
			{
				// The header is always present, and the number line is added below it.
				string descriptionText = prop.ViewsProp.getString("InfoAlarmService.53");
				if (getOGGNumber() != null)
				{
					// The number line is the label, a space and the number.
					descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.55") + " " + getOGGNumber().ToString();
				}
				return descriptionText;
			}
			
			public virtual data.basictypes.Cardinal getOGGNumber()
			{
				return oGGNumber;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (oGGNumber != null)
				{
					// The debug label reads "OCRNumber" even though the field is oGGNumber.
					// Anything matching on this text must use that label.
					res.Append(", OCRNumber: ");
					// The value printed is the same Cardinal the description shows.
					res.Append(oGGNumber.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Processor Alarm
		//***********************************************************************
		public class ProcessorAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the card alarm type, which picks the text.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 2 is the slot number.
			/// </summary>
			public const int ID_SLOT = 2;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Read without a null check by the description.
			/// </summary>
			public data.enums.ApplicationsCardAlarmTypeEnum alarmType;
			/// <summary>
			/// A Cardinal, appended at the end of the description.
			/// </summary>
			public data.basictypes.Cardinal slot;
			public ProcessorAlarm()
			{
				// Both fields start null.
				clearAllFields();
			}
			public ProcessorAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both fields are reset. The generic info is reset by clear.
				alarmType = null;
				slot = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as an ApplicationsCardAlarmTypeEnum.
							alarmType = (data.enums.ApplicationsCardAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.ApplicationsCardAlarmTypeEnum).FullName);
							break;
						
						case ID_SLOT: 
							// The slot is decoded as a Cardinal.
							slot = decodeCardinalField(field, data, message);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.ApplicationsCardAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			
			/// <summary>
			/// alarmType must be decoded before this is called, because the switch reads it
			/// directly. Types not listed leave the message empty apart from any slot text.
			/// </summary>
			public override string getDescriptionText()
			{
				string alarmMessage = "";
				switch (alarmType.getValue().getIntValue())
				{
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_CARD_RESET: 
						// The first three types take keys from the configuration family, and the
						// rest take keys from the service family.
						alarmMessage = prop.ViewsProp.getString("InfoAlarmConfiguration.5");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_IO_THREAD_RESTART: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmConfiguration.6");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_IO_THREAD_STOPPED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmConfiguration.7");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_OPERATING_SYSTEM_FAILURE: 
						// From here on, each listed type maps to one service key, numbered 90 to
						// 96.
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.90");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_FAILED_OPERATION: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.91");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_EVENT_LOGGER_FAILED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.92");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_CPU_EXCEPTIONS_OCCURRED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.93");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_INVALID_CONFIGURATION: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.94");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_DATABASE_CORRUPTION: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.95");
						break;
					
					case data.enums.ApplicationsCardAlarmTypeEnum.ID_APPERR_MOH_FILE_CORRUPTED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.96");
						break;
				}
				// The slot is joined with a space here, where HardwareAlarm uses ", ".
				if (slot != null)
				{
					alarmMessage = alarmMessage + " ";
					alarmMessage = alarmMessage + prop.ViewsProp.getString("InfoAlarmConfiguration.4");
                    // A card reset with slot 2 gives the reset text, a space, the slot label, a
                    // space and "2".
                    alarmMessage = alarmMessage + " " + slot.ToString();
				}
				// With an unlisted type and no slot, the result is "".
				return alarmMessage;
			}
			
			public virtual data.basictypes.Cardinal getSlotNumber()
			{
				return slot;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Starts from the base debug text and adds the type and the slot.
				string res = base.ToString();
				if (alarmType != null)
				{
					res = res + ", AlarmType: " + alarmType.ToString();
				}
				if (slot != null)
				{
					res = res + ", Slot: " + slot.ToString();
				}
				return res;
			}
		}
		
		//***********************************************************************
		// SCEP Link Alarm
		//***********************************************************************
		public class SCEPLinkAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the server's IP address.
			/// </summary>
			public const int ID_SERVER_ADDRESS = 1;
			/// <summary>
			/// Field 2 is the server port.
			/// </summary>
			public const int ID_SERVER_PORT = 2;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Shown on its own line when present.
			/// </summary>
			public data.basictypes.IPAddress serverAddress;
			/// <summary>
			/// A Cardinal, printed only when the address is also present.
			/// </summary>
			public data.basictypes.Cardinal serverPort;
			public SCEPLinkAlarm()
			{
				// Both fields start null, so the description starts as the header alone.
				clearAllFields();
			}
			public SCEPLinkAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both fields are reset. The generic info is reset by clear.
				serverAddress = null;
				serverPort = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_SERVER_ADDRESS: 
							// If the address decode throws IPAddressFormatException, the first
							// catch handles it as a MessageFormatException.
							serverAddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_SERVER_PORT: 
							// The port is decoded as a Cardinal.
							serverPort = decodeCardinalField(field, data, message);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			/// <summary>
			/// The port is shown only together with an address. A port with no address is left out
			/// of the text but kept in ToString.
			/// </summary>
			public override string getDescriptionText()
			{
				// The header key is always first.
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder(prop.ViewsProp.getString("Alarm.140"));
				if (serverAddress != null)
				{
					alarmDescription.Append("\n");
					// The address label is the same key CallQoSAlarm uses for its address.
					alarmDescription.Append(prop.ViewsProp.getString("Alarm.99"));
					alarmDescription.Append(' ');
					alarmDescription.Append(serverAddress.ToString());
					if (serverPort != null)
					{
						alarmDescription.Append("\n");
						// The port line uses its own label key, followed by a space and the port.
						alarmDescription.Append(prop.ViewsProp.getString("Alarm.40"));
						alarmDescription.Append(' ');
						alarmDescription.Append(serverPort.ToString());
					}
				}
				return alarmDescription.ToString();
			}
			
			public virtual data.basictypes.IPAddress getServerAddress()
			{
				return serverAddress;
			}
			public virtual data.basictypes.Cardinal getServerPort()
			{
				return serverPort;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (serverAddress != null)
				{
					// Both values are wrapped in parentheses in the debug text.
					res = res + ", ServerAddress: (" + serverAddress.ToString() + ")";
				}
				if (serverPort != null)
				{
					res = res + ", ServerPort: (" + serverPort.ToString() + ")";
				}
				return res;
			}
		}
		
		//***********************************************************************
		// SSLVPN Alarm
		//***********************************************************************
		public class SSLVPNAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the SSL VPN alarm type.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 2 is the name shown under the type text.
			/// </summary>
			public const int ID_NAME = 2;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Read without a null check by the description.
			/// </summary>
			public data.enums.SSLVPNAlarmTypeEnum alarmType;
			/// <summary>
			/// An SSIString. getServiceName returns it.
			/// </summary>
			public data.basictypes.SSIString name;
			public SSLVPNAlarm()
			{
				// Both fields start null.
				clearAllFields();
			}
			public SSLVPNAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both fields are reset. The generic info is reset by clear.
				alarmType = null;
				name = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as an SSLVPNAlarmTypeEnum.
							alarmType = (data.enums.SSLVPNAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.SSLVPNAlarmTypeEnum).FullName);
							break;
						
						case ID_NAME: 
							// The name is decoded as an SSIString.
							name = decodeSSIStringField(field, data, message);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.SSLVPNAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			/// <summary>
			/// alarmType must be decoded before this is called. Types not listed give an empty
			/// first line.
			/// </summary>
			public override string getDescriptionText()
			{
				string alarmMessage = "";
				switch (alarmType.getValue().getIntValue())
				{
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_CONFIGURATION_ERROR: 
						// Each of the twelve listed types maps to one key, numbered 131 to 142 in
						// case order.
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.131");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_EMERGENCY_TRANSIT_RESOURCE_FAILED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.132");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_INSUFFICIENT_RESOURCE: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.133");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_LICENCE_EXPIRED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.134");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_LICENCE_INVALID: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.135");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_NO_LICENCE: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.136");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_MAXIMUM_USERS_REACHED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.137");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_WEAK_PASSWORD_DETECTED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.138");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_DEFAULT_PASSWORD_DETECTED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.139");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_PASSWORD_EXPIRED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.140");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_CERTIFICATE_INVALID: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.141");
						break;
					
					case data.enums.SSLVPNAlarmTypeEnum.ID_CERTIFICATE_EXPIRED: 
						alarmMessage = prop.ViewsProp.getString("InfoAlarmService.142");
						break;
				}
				// The name line is added whenever a name exists, so with an unlisted type the text
				// starts with this newline.
				if (name != null)
				{
					alarmMessage = alarmMessage + "\n";
					// The name label key is numbered just below the type keys.
					alarmMessage = alarmMessage + prop.ViewsProp.getString("InfoAlarmService.130");
					alarmMessage = alarmMessage + " ";
                    alarmMessage = alarmMessage + name.ToString();
				}
				return alarmMessage;
			}
			
			public virtual data.basictypes.SSIString getServiceName()
			{
				// Returns the SSIString decoded from field 2.
				return name;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Starts from the base debug text and adds the type and the name.
				string res = base.ToString();
				if (alarmType != null)
				{
					res = res + ", AlarmType: " + alarmType.ToString();
				}
				if (name != null)
				{
					res = res + ", Name: " + name.ToString();
				}
				return res;
			}
		}
		
		//***********************************************************************
		// Storage Alarm
		//***********************************************************************
		public class StorageAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the current storage status.
			/// </summary>
			public const int ID_CURRENT_STATUS = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Read directly by the description, so it must be decoded first.
			/// </summary>
			public data.enums.StorageStatusEnum currentStatus;
			public StorageAlarm()
			{
				// Starts null. Until field 1 is decoded, the description cannot be built.
				clearAllFields();
			}
			public StorageAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the status is reset. The generic info is reset by clear.
				currentStatus = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_CURRENT_STATUS: 
							// Decoded as a StorageStatusEnum.
							currentStatus = (data.enums.StorageStatusEnum)decodeEnumField(field, data, message, typeof(data.enums.StorageStatusEnum).FullName);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.StorageStatusEnum getCurrentStatus()
			{
				return currentStatus;
			}
			/// <summary>
			/// currentStatus must be decoded before this is called, because its localized name is
			/// read directly.
			/// </summary>
			public override string getDescriptionText()
			{
				string descriptionText = prop.ViewsProp.getString("InfoLinkAlarms.10");
				// The result is the header, a newline, the status label, a space and the status's
				// localized name.
				return descriptionText + "\n" + prop.ViewsProp.getString("InfoLinkAlarms.12") + " " + getCurrentStatus().toLocalizedString();
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (currentStatus != null)
				{
					res.Append(", CurrentStatus: ");
					// The debug text prints the enum's ToString.
					res.Append(currentStatus.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// TimeServer Alarm
		//***********************************************************************
		public class TimeServerAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the alarm type, which decides which of the other fields is shown.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 3, the host name, is shown only for the invalid-hostname type.
			/// </summary>
			public const int ID_HOST_NAME = 3;
			/// <summary>
			/// Field 2, the server address, is shown only for the no-response type.
			/// </summary>
			public const int ID_SERVER_ADDRESS = 2;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until decoded, in which case the description is "".
			/// </summary>
			public data.enums.TimeServerAlarmTypeEnum alarmType;
			
			/// <summary>
			/// An SSIString.
			/// </summary>
			public data.basictypes.SSIString hostName;
			/// <summary>
			/// Decoded through the IP address decoder.
			/// </summary>
			public data.basictypes.IPAddress serverAddress;
			public TimeServerAlarm()
			{
				// All three fields start null.
				clearAllFields();
			}
			public TimeServerAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			/// <summary>
			/// Builds the alarm from known parts without decoding, and keeps all given values.
			/// </summary>
			public TimeServerAlarm(int index, GenericAlarmInfo genericInfo, data.enums.TimeServerAlarmTypeEnum alarmType, data.basictypes.IPAddress serverAddress, data.basictypes.SSIString hostName) : base(index)
			{
				// The given parts are stored as they are, without decoding.
				this.genericInfo = genericInfo;
				this.alarmType = alarmType;
				this.serverAddress = serverAddress;
				this.hostName = hostName;
			}
			public override void  clearAllFields()
			{
				// All three fields are reset. The generic info is reset by clear.
				alarmType = null;
				serverAddress = null;
				hostName = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as a TimeServerAlarmTypeEnum.
							alarmType = (data.enums.TimeServerAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.TimeServerAlarmTypeEnum).FullName);
							break;
						
						case ID_SERVER_ADDRESS: 
							// If the address decode throws IPAddressFormatException, the first
							// catch handles it as a MessageFormatException.
							serverAddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_HOST_NAME: 
							// The host name is decoded as an SSIString.
							hostName = decodeSSIStringField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id outside 0 to 3 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.TimeServerAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			
			/// <summary>
			/// The host name is shown only for the invalid-hostname type and the address only for
			/// the no-response type. Other types give "".
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				if (alarmType != null)
				{
					// Only two types are handled. For any other type the builder stays empty.
					switch (alarmType.getValue().getIntValue())
					{
						
						case data.enums.TimeServerAlarmTypeEnum.ID_INVALID_HOSTNAME_ALARM: 
							// The invalid-hostname header is written even when no host name was
							// decoded.
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.115"));
							if (hostName != null)
							{
								alarmDescription.Append("\n");
								alarmDescription.Append(prop.ViewsProp.getString("Alarm.116"));
								alarmDescription.Append(" ");
								alarmDescription.Append(hostName.ToString());
							}
							break;
						
						case data.enums.TimeServerAlarmTypeEnum.ID_NO_RESPONSE_ALARM: 
							// The no-response header is written even when no address was decoded.
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.113"));
							if (serverAddress != null)
							{
								alarmDescription.Append("\n");
								alarmDescription.Append(prop.ViewsProp.getString("Alarm.114"));
								alarmDescription.Append(" ");
								alarmDescription.Append(serverAddress.ToString());
							}
							break;
						
					}
				}
				return alarmDescription.ToString();
			}
			
			public virtual data.basictypes.SSIString getHostName()
			{
				return hostName;
			}
			public virtual data.basictypes.IPAddress getServerAddress()
			{
				return serverAddress;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (alarmType != null)
				{
					// The debug text prints all three fields whatever the type, unlike the
					// description.
					res = res + ", Alarm type: " + alarmType.ToString();
				}
				if (serverAddress != null)
				{
					res = res + ", ServerAddress: " + serverAddress.ToString();
				}
				if (hostName != null)
				{
					res = res + ", HostName: " + hostName.ToString();
				}
				return res;
			}
		}
		
		//***********************************************************************
		// Trunk Channel Alarm
		//***********************************************************************
		public class TrunkChannelAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the alarm type, which chooses the layout of the description.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 5 is the DDI, printed by the duplicate-mapping case or by the shared DDI line.
			/// </summary>
			public const int ID_DDI = 5;
			/// <summary>
			/// Field 2 is the number of DDI digits required, shown only for the DDI-limit type.
			/// </summary>
			public const int ID_DDI_DIGITS_REQUIRED = 2;
			/// <summary>
			/// Field 3 is the line group id, shown by the two duplicate cases.
			/// </summary>
			public const int ID_LINE_GROUP_ID = 3;
			/// <summary>
			/// Field 4 is the start point, shown only by the duplicate auto-route case.
			/// </summary>
			public const int ID_VMPRO_START_POINT = 4;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until decoded, in which case the description is "".
			/// </summary>
			public data.enums.TrunkChannelAlarmTypeEnum alarmType;
			/// <summary>
			/// A KeypadSequence.
			/// </summary>
			public data.basictypes.KeypadSequence ddi;
			/// <summary>
			/// A Cardinal, appended directly after its label.
			/// </summary>
			public data.basictypes.Cardinal ddiDigitsRequired;
			/// <summary>
			/// A Cardinal. Its label is printed even when it is null in the two duplicate cases.
			/// </summary>
			public data.basictypes.Cardinal lineGroupId;
			/// <summary>
			/// An SSIString.
			/// </summary>
			public data.basictypes.SSIString vmProStartPoint;
			public TrunkChannelAlarm()
			{
				// All five fields start null.
				clearAllFields();
			}
			public TrunkChannelAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			/// <summary>
			/// Builds the alarm from known parts. The values given are stored directly and
			/// clearAllFields is not called.
			/// </summary>
			public TrunkChannelAlarm(int index, GenericAlarmInfo genericInfo, data.enums.TrunkChannelAlarmTypeEnum alarmType, data.basictypes.Cardinal ddiDigitsRequired, data.basictypes.KeypadSequence targetSelected, data.basictypes.SSIString vmProStartPoint, 
				data.basictypes.KeypadSequence ddi, data.basictypes.Cardinal lineGroupId) : base(index)
			{
				// The given parts are stored as they are, without decoding.
				this.genericInfo = genericInfo;
				this.alarmType = alarmType;
				this.ddiDigitsRequired = ddiDigitsRequired;
				this.vmProStartPoint = vmProStartPoint;
				this.ddi = ddi;
				this.lineGroupId = lineGroupId;
			}
			public override void  clearAllFields()
			{
				// All five fields are reset. The generic info is reset by clear.
				alarmType = null;
				ddiDigitsRequired = null;
				vmProStartPoint = null;
				ddi = null;
				lineGroupId = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							// Runs before the get-ref check, so the value is set for both kinds of
							// message.
							setValue(field.getIntValue(), 1);
							if (message.isGetRefObject())
							{
								// After setValue, a get-ref request returns the reference result
								// for the generic info.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as a TrunkChannelAlarmTypeEnum.
							alarmType = (data.enums.TrunkChannelAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.TrunkChannelAlarmTypeEnum).FullName);
							break;
						
						case ID_DDI_DIGITS_REQUIRED: 
							// The required digit count is decoded as a Cardinal.
							ddiDigitsRequired = decodeCardinalField(field, data, message);
							break;
						
						case ID_LINE_GROUP_ID: 
							// The line group id is also a Cardinal.
							lineGroupId = decodeCardinalField(field, data, message);
							break;
						
						case ID_VMPRO_START_POINT: 
							// The start point is decoded as an SSIString.
							vmProStartPoint = decodeSSIStringField(field, data, message);
							break;
						
						case ID_DDI: 
							// The DDI is decoded as a keypad sequence.
							ddi = decodeKeypadSequenceField(field, data, message);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id outside 0 to 5 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				// Null means that the field was stored in this alarm.
				return null;
			}
			
			public virtual data.enums.TrunkChannelAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			public virtual data.basictypes.KeypadSequence getDdi()
			{
				// May be null when field 5 was not sent.
				return ddi;
			}
			public virtual data.basictypes.Cardinal getDdiDigitsRequired()
			{
				// May be null when field 2 was not sent.
				return ddiDigitsRequired;
			}
			/// <summary>
			/// Empty text when alarmType is absent, even if the other fields are set.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				if (alarmType != null)
				{
					// The integer value is kept so that the DDI check after the switch can compare
					// it with the duplicate-mapping id.
					int alarmTypeInt = alarmType.getValue().getIntValue();
					switch (alarmTypeInt)
					{
						
						case data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_CHANNEL_NO_IOCALL: 
						case data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_ANALOGUE_CHANNEL_NO_ANSWER: 
						case data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_ANALOGUE_CHANNEL_NO_ANNOUNCEMENT: 
							// The three channel types share this branch and start with the type's
							// localized name.
							alarmDescription.Append(alarmType.toLocalizedString());
							// The channel is read three levels up, while only two levels are
							// checked here. The label defaults to Alarm.17 and becomes Alarm.40
							// for an analogue port group.
							if (getParent() != null && getParent().getParent() != null)
							{
								// The object three levels up is cast to TrunkChannel.
								data.objects.TrunkChannel trunkChannel = (data.objects.TrunkChannel)getParent().getParent().getParent();
								// The label defaults to one key and is swapped only for an
								// analogue port group.
								string alarmAbout = prop.ViewsProp.getString("Alarm.17");
								data.objects.PortGroup portGroup = trunkChannel.getParentPortGroup();
								if (portGroup != null && portGroup.isAnalogue())
								{
									alarmAbout = prop.ViewsProp.getString("Alarm.40");
								}
								if (trunkChannel != null)
								{
									alarmDescription.Append("\n");
									alarmDescription.Append(alarmAbout);
									alarmDescription.Append(" ");
									// The channel's index is printed, not a channel name or
									// number.
									alarmDescription.Append(trunkChannel.getIndex());
								}
							}
							break;
						
						// The digits count follows its label directly with no space between them.
						case data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_DDI_LIMIT: 
							// The DDI-limit type starts with its localized name.
							alarmDescription.Append(alarmType.toLocalizedString());
							if (getDdiDigitsRequired() != null)
							{
								alarmDescription.Append("\n");
								alarmDescription.Append(prop.ViewsProp.getString("Alarm.44"));
								// The label is followed by the count with no space between them,
								// unlike most lines in this file.
								alarmDescription.Append(getDdiDigitsRequired().ToString());
							}
							break;
						
						// The great-grandparent must be a TrunkChannel, since it is cast without a
						// check. Empty group and start point values still print their labels.
						case data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_DUPLICATE_VMPROAUTO_ROUTE: 
							// The duplicate auto-route case uses its own header, not the type's
							// localized name.
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.13"));
							alarmDescription.Append("\n");
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.11"));
							alarmDescription.Append(' ', 1);
							// The number comes from the channel three levels up, through
							// getNumberOrTrunkGroupNumber.
							alarmDescription.Append(((data.objects.TrunkChannel)getParent().getParent().getParent()).getNumberOrTrunkGroupNumber());
							alarmDescription.Append("\n");
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.9"));
							alarmDescription.Append(' ', 1);
							if (getLineGroupId() != null)
							{
								// The Cardinal itself is appended, which uses its string form.
								alarmDescription.Append(getLineGroupId());
							}
							alarmDescription.Append("\n");
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.7"));
							alarmDescription.Append(' ', 1);
							if (getVmProStartPoint() != null)
							{
								// The start point SSIString is appended through its string form.
								alarmDescription.Append(getVmProStartPoint());
							}
							break;
						
						// This case prints the DDI itself, so the shared DDI line after the switch
						// skips this type.
						case data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_DUPLICATE_LINE_DDI_MAPPING: 
							// The duplicate mapping case uses its own header key.
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.6"));
							alarmDescription.Append("\n");
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.4"));
							alarmDescription.Append(' ');
							// The number comes from the same great-grandparent channel as in the
							// auto-route case.
							alarmDescription.Append(((data.objects.TrunkChannel)getParent().getParent().getParent()).getNumberOrTrunkGroupNumber());
							alarmDescription.Append("\n");
							alarmDescription.Append(prop.ViewsProp.getString("Alarm.2"));
							alarmDescription.Append(' ');
							if (getLineGroupId() != null)
							{
								alarmDescription.Append(getLineGroupId());
							}
							if (getDdi() != null)
							{
								alarmDescription.Append("\n");
								// The DDI line here uses a label key with a space, while the
								// shared DDI line below uses another key and no space.
								alarmDescription.Append(prop.ViewsProp.getString("Alarm.0"));
								alarmDescription.Append(' ');
								alarmDescription.Append(getDdi());
							}
							break;
						
					}
					// Every other type, including unlisted ones, gets a DDI line when a DDI is
					// present. A newline is added only when something came before it.
					if (getDdi() != null && alarmTypeInt != data.enums.TrunkChannelAlarmTypeEnum.ID_ALARM_DUPLICATE_LINE_DDI_MAPPING)
					{
						if (alarmDescription.Length > 0)
						{
							alarmDescription.Append("\n");
						}
						// A DDI-limit alarm with 6 digits required and DDI 123 gives the type
						// name, "\n", the label and "6", then "\n", the DDI label and "123".
						alarmDescription.Append(prop.ViewsProp.getString("Alarm.46"));
						alarmDescription.Append(getDdi().ToString());
					}
				}
				return alarmDescription.ToString();
			}
			
			public virtual data.basictypes.Cardinal getLineGroupId()
			{
				// May be null when field 3 was not sent.
				return lineGroupId;
			}
			public virtual data.basictypes.SSIString getVmProStartPoint()
			{
				// May be null when field 4 was not sent.
				return vmProStartPoint;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				// The debug text prints all five fields whatever the type.
				if (alarmType != null)
				{
					res.Append(", Alarm type: ");
					res.Append(alarmType.ToString());
				}
				if (ddiDigitsRequired != null)
				{
					res.Append(", DDI digits required: ");
					res.Append(ddiDigitsRequired.ToString());
				}
				if (lineGroupId != null)
				{
					res.Append(", Line group ID: ");
					res.Append(lineGroupId.ToString());
				}
				if (vmProStartPoint != null)
				{
					res.Append(", VMPro start point: ");
					res.Append(vmProStartPoint.ToString());
				}
				if (ddi != null)
				{
					res.Append(", DDI: ");
					res.Append(ddi.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Trunk Group Alarm
		//***********************************************************************
		public class TrunkGroupAlarm : Alarm
		{
			/// <summary>
			/// The alarm's only field of its own: the trunk group alarm type.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until decoded, in which case the description is "".
			/// </summary>
			public data.enums.TrunkGroupAlarmTypeEnum alarmType;
			public TrunkGroupAlarm()
			{
				// The type starts null.
				clearAllFields();
			}
			public TrunkGroupAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the type is reset. The generic info is reset by clear.
				alarmType = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as a TrunkGroupAlarmTypeEnum.
							alarmType = (data.enums.TrunkGroupAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.TrunkGroupAlarmTypeEnum).FullName);
							break;
						
						default: 
							Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
							// An id other than 0 or 1 is rejected.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// A bad encoding maps to INVALID_RECEIVED_MESSAGE.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException e)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					// Creation failures map to SYSTEM_FAILURE.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.TrunkGroupAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmDescription = new System.Text.StringBuilder();
				if (alarmType != null)
				{
					// Every type starts with its localized name. The other types add nothing more.
					alarmDescription.Append(alarmType.toLocalizedString());
					// Only the two RTP types add the group number and the VoIP address, and only
					// when the alarm has a grandparent. The great-grandparent is cast to
					// TrunkGroup.
					if ((getAlarmType().equals(data.enums.TrunkGroupAlarmTypeEnum.ID_ALARM_NO_RTP_PORTS) || getAlarmType().equals(data.enums.TrunkGroupAlarmTypeEnum.ID_ALARM_RTP_RESPONSE_TIMEOUT)) && (getParent() != null && getParent().getParent() != null))
					{
						data.objects.TrunkGroup trunkGroup = (data.objects.TrunkGroup)getParent().getParent().getParent();
						if (trunkGroup != null)
						{
							// The label and the group number are joined with no space.
							alarmDescription.Append("\n" + prop.ViewsProp.getString("TrunkAlarmTableModel.1") + trunkGroup.getNumber());
							data.objects.PortGroup portGroup = trunkGroup.getParentPortGroup();
							// The VoIP line needs the port group, its VoIP group and that group's
							// address to all be present.
							if (portGroup != null && (portGroup.getVoipGroup() != null) && (portGroup.getVoipGroup().getIpAddress() != null))
							{
								// The address is appended through its string form, directly after
								// the label.
								alarmDescription.Append("\n" + prop.ViewsProp.getString("TrunkAlarmTableModel.3") + portGroup.getVoipGroup().getIpAddress());
							}
						}
					}
				}
				return alarmDescription.ToString();
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				System.Text.StringBuilder res = new System.Text.StringBuilder(base.ToString());
				if (alarmType != null)
				{
					res.Append(", Alarm type: ");
					res.Append(alarmType.ToString());
				}
				return res.ToString();
			}
		}
		
		//***********************************************************************
		// Valid Licence Alarm
		//***********************************************************************
		public class ValidLicenceAlarm : Alarm
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// There are no own fields, and decoding uses the base decoder, which accepts only
			/// field 0.
			/// </summary>
			public ValidLicenceAlarm() : base()
			{
			}
			
			public ValidLicenceAlarm(int index) : base(index)
			{
			}
			
			/// <summary>
			/// Nothing to reset. clear still drops the generic info.
			/// </summary>
			public override void  clearAllFields()
			{
			}
			
			public override string getDescriptionText()
			{
				// The header is always used. The licence line depends on the parent.
				string descriptionText = prop.ViewsProp.getString("InfoAlarmService.67");
				// The parent's type is checked before the cast, so any other parent gives only the
				// header.
				if (getParent() != null && getParent() is data.objects.LicenceInfo.InstalledLicence)
				{
					data.objects.LicenceInfo.InstalledLicence installedLicence = (data.objects.LicenceInfo.InstalledLicence)getParent();
					// The licence type comes from the installed licence parent, not from any field
					// of this alarm.
					descriptionText = descriptionText + "\n" + prop.ViewsProp.getString("InfoAlarmService.69") + " " + installedLicence.getType().toLocalizedString();
				}
				return descriptionText;
			}
		}
		
		//***********************************************************************
		// Webservices UWS alarm
		//***********************************************************************
		public class WebservicesUWSAlarm : Alarm
		{
			/// <summary>
			/// Field 2 is the alarm code, shown only with a type.
			/// </summary>
			public const int ID_ALARM_CODE = 2;
			/// <summary>
			/// Field 1 is the alarm type.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Its integer value picks a text key by offset.
			/// </summary>
			public data.enums.WebservicesCodeEnum alarmCode;
			/// <summary>
			/// Its integer value picks a text key by offset.
			/// </summary>
			public data.enums.WebservicesTypeEnum alarmType;
			public WebservicesUWSAlarm()
			{
				// Both fields start null, so the description starts as the header alone.
				clearAllFields();
			}
			public WebservicesUWSAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both fields are reset. The generic info is reset by clear.
				alarmType = null;
				alarmCode = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type and the code each decode into their own enum type.
							alarmType = (data.enums.WebservicesTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.WebservicesTypeEnum).FullName);
							break;
						
						case ID_ALARM_CODE: 
							alarmCode = (data.enums.WebservicesCodeEnum)decodeEnumField(field, data, message, typeof(data.enums.WebservicesCodeEnum).FullName);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.WebservicesCodeEnum getAlarmCode()
			{
				return alarmCode;
			}
			public virtual data.enums.WebservicesTypeEnum getAlarmType()
			{
				return alarmType;
			}
			
			public override string getDescriptionText()
			{
				// The header key is always first, whatever the type or code.
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder(prop.ViewsProp.getString("InfoAlarmService.190"));
				if (alarmType != null)
				{
					alarmMessage.Append("\n");
					// The text key number is 180 plus the type value, so type 3 reads
					// "InfoAlarmService.183".
					alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService." + System.Convert.ToString(180 + alarmType.getValue().getIntValue())));
					if (alarmCode != null)
					{
						alarmMessage.Append("\n");
						// The code line is shown only when a type is present. Its key number is
						// 150 plus the code, so code 5 reads "InfoAlarmService.155".
						alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService." + System.Convert.ToString(150 + alarmCode.getValue().getIntValue())));
					}
				}
				return alarmMessage.ToString();
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Both values are wrapped in parentheses in the debug text.
				string res = base.ToString();
				if (alarmType != null)
				{
					res = res + ", Alarm Type: (" + alarmType.ToString() + ")";
				}
				if (alarmCode != null)
				{
					res = res + ", Code: (" + alarmCode.ToString() + ")";
				}
				return res;
			}
		}
		
		//***********************************************************************
		// Emergency Call alarm
		//***********************************************************************
		public class EmergencyCallAlarm : Alarm
		{
			/// <summary>
			/// Field ids run from 1 to 18 and are fixed by the message format. The constants are
			/// not listed in id order.
			/// </summary>
			public const int ID_BASE_EXTENSION_NUMBER = 8;
			/// <summary>
			/// Field 4 holds the called number as a keypad sequence.
			/// </summary>
			public const int ID_CALLED_NUMBER = 4;
			/// <summary>
			/// Field 5 holds the caller id as a string.
			/// </summary>
			public const int ID_CALLER_ID = 5;
			/// <summary>
			/// Field 1 holds the caller id type enum.
			/// </summary>
			public const int ID_CALLER_ID_TYPE = 1;
			/// <summary>
			/// Field 3 holds the dialled number.
			/// </summary>
			public const int ID_DIALLED_NUMBER = 3;
			/// <summary>
			/// Field 2 holds the failure cause, which also picks the header.
			/// </summary>
			public const int ID_FAILURE_CAUSE = 2;
			/// <summary>
			/// Field 13 holds the IP address.
			/// </summary>
			public const int ID_IP_ADDRESS = 13;
			/// <summary>
			/// Field 15 holds the line number.
			/// </summary>
			public const int ID_LINE_NUMBER = 15;
			/// <summary>
			/// Field 16 holds the location name.
			/// </summary>
			public const int ID_LOCATION_NAME = 16;
			/// <summary>
			/// Field 11 holds the module number.
			/// </summary>
			public const int ID_MODULE_NUMBER = 11;
			/// <summary>
			/// Field 12 holds the port number.
			/// </summary>
			public const int ID_PORT_NUMBER = 12;
			/// <summary>
			/// Field 14 holds the telephone number.
			/// </summary>
			public const int ID_TELEPHONE_NUMBER = 14;
			/// <summary>
			/// Field 7 holds the user name.
			/// </summary>
			public const int ID_USER_NAME = 7;
			/// <summary>
			/// Field 6 holds the user number.
			/// </summary>
			public const int ID_USER_NUMBER = 6;
            /// <summary>
            /// Field 9 holds the base extension id, which sits between the base extension number
            /// and the slot.
            /// </summary>
            public const int ID_BASE_EXTENSION_ID = 9;
            /// <summary>
            /// Field 10 holds the slot number.
            /// </summary>
            public const int ID_SLOT_NUMBER = 10;
            /// <summary>
            /// Field 17 holds the MAC address.
            /// </summary>
            public const int ID_MAC_ADDRESS = 17;
            /// <summary>
            /// Field 18 holds the incoming caller id.
            /// </summary>
            public const int ID_INCOMING_CALLER_ID = 18;
			private const long serialVersionUID = 1L;

			/// <summary>
			/// A keypad sequence.
			/// </summary>
			public data.basictypes.KeypadSequence baseExtensionNumber;
			public data.basictypes.KeypadSequence calledNumber;
			public data.basictypes.SSIString callerId;
			/// <summary>
			/// An enum, shown through its localized name.
			/// </summary>
			public data.enums.EmergencyCallerIdTypeEnum callerIdType;
			public data.basictypes.KeypadSequence dialledNumber;
			/// <summary>
			/// An enum, shown through its localized name in the cause line.
			/// </summary>
			public data.enums.CallFailureCauseEnum failureCause;
			public data.basictypes.IPAddress ipAddress;
			/// <summary>
			/// A Cardinal, unlike CallQoSAlarm's string line number.
			/// </summary>
			public data.basictypes.Cardinal lineNumber;
			public data.basictypes.SSIString locationName;
			public data.basictypes.Cardinal moduleNumber;
			public data.basictypes.Cardinal portNumber;
			public data.basictypes.KeypadSequence telephoneNumber;
			public data.basictypes.SSIString userName;
			public data.basictypes.KeypadSequence userNumber;
            /// <summary>
            /// These two are protected, unlike the other fields, so outside code reads them only
            /// through their getters.
            /// </summary>
            protected data.basictypes.Cardinal baseExtensionId;
            /// <summary>
            /// A Cardinal, read from outside only through getSlotNumber.
            /// </summary>
            protected data.basictypes.Cardinal slotNumber;
            /// <summary>
            /// Decoded with decodeMACAddressField.
            /// </summary>
            public data.basictypes.MACAddress macAddress;
            /// <summary>
            /// An SSIString, shown last in the description.
            /// </summary>
            public data.basictypes.SSIString incomingCallerId;
			public EmergencyCallAlarm()
			{
				// All eighteen fields start null, so a new alarm describes itself with only the
				// no-cause header.
				clearAllFields();
			}
			public EmergencyCallAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// All eighteen fields are reset, the two protected ones included. The generic info
				// is reset by clear.
				callerIdType = null;
				failureCause = null;
				dialledNumber = null;
				calledNumber = null;
				callerId = null;
				userNumber = null;
				userName = null;
				baseExtensionNumber = null;
				baseExtensionId = null;
				slotNumber = null;
				moduleNumber = null;
				portNumber = null;
				ipAddress = null;
				telephoneNumber = null;
				lineNumber = null;
				locationName = null;
                macAddress = null;
                incomingCallerId = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Ids 0 to 18 are accepted in any order, and each writes one field.
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_CALLER_ID_TYPE: 
							// The caller id type is decoded as an EmergencyCallerIdTypeEnum.
							callerIdType = (data.enums.EmergencyCallerIdTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.EmergencyCallerIdTypeEnum).FullName);
							break;
						
						case ID_FAILURE_CAUSE: 
							// The failure cause is decoded as a CallFailureCauseEnum.
							failureCause = (data.enums.CallFailureCauseEnum)decodeEnumField(field, data, message, typeof(data.enums.CallFailureCauseEnum).FullName);
							break;
						
						case ID_DIALLED_NUMBER: 
							// All the number fields except the Cardinals are decoded as keypad
							// sequences.
							dialledNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ID_CALLED_NUMBER: 
							calledNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ID_CALLER_ID: 
							callerId = decodeSSIStringField(field, data, message);
							break;
						
						case ID_USER_NUMBER: 
							userNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ID_USER_NAME: 
							userName = decodeSSIStringField(field, data, message);
							break;
						
						case ID_BASE_EXTENSION_NUMBER: 
							baseExtensionNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
                        case ID_BASE_EXTENSION_ID:
                            // The base extension id and the slot are decoded as Cardinals.
                            baseExtensionId = decodeCardinalField(field, data, message);
                            break;

                        case ID_SLOT_NUMBER:
                            slotNumber = decodeCardinalField(field, data, message);
							break;
						
						case ID_MODULE_NUMBER: 
							moduleNumber = decodeCardinalField(field, data, message);
							break;
						
						case ID_PORT_NUMBER: 
							portNumber = decodeCardinalField(field, data, message);
							break;
						
						case ID_IP_ADDRESS: 
							// If the address decode throws IPAddressFormatException, the first
							// catch handles it as a MessageFormatException.
							ipAddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_TELEPHONE_NUMBER: 
							telephoneNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ID_LINE_NUMBER: 
							lineNumber = decodeCardinalField(field, data, message);
							break;
						
						case ID_LOCATION_NAME: 
							locationName = decodeSSIStringField(field, data, message);
							break;

                        case ID_MAC_ADDRESS:
                            // The MAC address has its own decoder.
                            macAddress = decodeMACAddressField(field, data, message);
                            break;

                        case ID_INCOMING_CALLER_ID:
                            incomingCallerId = decodeSSIStringField(field, data, message);
                            break;

						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					// Creation failures map to SYSTEM_FAILURE without logging.
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public virtual data.basictypes.KeypadSequence getBaseExtensionNumber()
			{
				return baseExtensionNumber;
			}
			public virtual data.basictypes.KeypadSequence getCalledNumber()
			{
				return calledNumber;
			}
			
			public virtual data.basictypes.SSIString getCallerId()
			{
				return callerId;
			}
			public virtual data.enums.EmergencyCallerIdTypeEnum getCallerIdType()
			{
				return callerIdType;
			}
			
			/// <summary>
			/// The header says whether a failure cause exists. After that the lines follow a fixed
			/// order, with base extension id and slot placed before module and port.
			/// </summary>
			public override string getDescriptionText()
			{
				// Every line after the header is optional and starts with its own newline.
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				if (failureCause != null)
				{
					// With a cause, the header key is followed by a cause line that has its own
					// label.
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.163"));
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.164"));
					alarmMessage.Append(" ");
					alarmMessage.Append(failureCause.toLocalizedString());
				}
				else
				{
					// With no cause, only this single header key is used.
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.162"));
				}
				if (dialledNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.165"));
					alarmMessage.Append(" ");
					// Each line is a label, a space and the value's string form.
					alarmMessage.Append(dialledNumber.ToString());
				}
				if (calledNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.166"));
					alarmMessage.Append(" ");
					alarmMessage.Append(calledNumber.ToString());
				}
				if (callerId != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.167"));
					alarmMessage.Append(" ");
					alarmMessage.Append(callerId.ToString());
				}
				if (callerIdType != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.168"));
					alarmMessage.Append(" ");
					// The caller id type is shown by its localized name, not its raw ToString.
					alarmMessage.Append(callerIdType.toLocalizedString());
				}
				if (userNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.169"));
					alarmMessage.Append(" ");
					alarmMessage.Append(userNumber.ToString());
				}
				if (userName != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.170"));
					alarmMessage.Append(" ");
					alarmMessage.Append(userName.ToString());
				}
				if (baseExtensionNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.171"));
					alarmMessage.Append(" ");
					alarmMessage.Append(baseExtensionNumber.ToString());
				}
                if (baseExtensionId != null)
                {
                    alarmMessage.Append("\n");
                    alarmMessage.Append(prop.ViewsProp.getString("Alarm.178"));
                    alarmMessage.Append(" ");
                    // The base extension id line uses a key numbered after the location key.
                    alarmMessage.Append(baseExtensionId.ToString());
                }
                if (slotNumber != null)
                {
                    alarmMessage.Append("\n");
                    alarmMessage.Append(prop.ViewsProp.getString("Alarm.179"));
                    alarmMessage.Append(" ");
                    // The slot line also uses a higher key and comes before the module line.
                    alarmMessage.Append(slotNumber.ToString());
                }
				if (moduleNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.172"));
					alarmMessage.Append(" ");
					alarmMessage.Append(moduleNumber.ToString());
				}
				if (portNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.173"));
					alarmMessage.Append(" ");
					alarmMessage.Append(portNumber.ToString());
				}
				if (ipAddress != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.174"));
					alarmMessage.Append(" ");
					alarmMessage.Append(ipAddress.ToString());
				}
				if (telephoneNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.175"));
					alarmMessage.Append(" ");
					alarmMessage.Append(telephoneNumber.ToString());
				}
				if (lineNumber != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.176"));
					alarmMessage.Append(" ");
					alarmMessage.Append(lineNumber.ToString());
				}
				if (locationName != null)
				{
					alarmMessage.Append("\n");
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.177"));
					alarmMessage.Append(" ");
					// The location name is the last of the original lines, before the incoming
					// caller id.
					alarmMessage.Append(locationName.ToString());
                }
                // The MAC address is decoded and kept but never shown in this text; it appears
                // only in ToString.
                if (incomingCallerId != null)
                {
                    alarmMessage.Append("\n");
                    // The incoming caller id has its own label key.
                    alarmMessage.Append(prop.ViewsProp.getString("Alarm.186"));
                    alarmMessage.Append(" ");
                    alarmMessage.Append(incomingCallerId.ToString());
                }
                // With only a dialled number set, the result is the no-cause header, "\n", the
                // label, a space and the number.
                return alarmMessage.ToString();
			}
			public virtual data.basictypes.KeypadSequence getDialledNumber()
			{
				return dialledNumber;
			}
			
			public virtual data.enums.CallFailureCauseEnum getFailureCause()
			{
				return failureCause;
			}
			
			public virtual data.basictypes.IPAddress getIPAddress()
			{
				return ipAddress;
			}
			public virtual data.basictypes.Cardinal getLineNumber()
			{
				return lineNumber;
			}
			
			public virtual data.basictypes.SSIString getLocationName()
			{
				return locationName;
			}
			
			public virtual data.basictypes.Cardinal getModuleNumber()
			{
				return moduleNumber;
			}
			
			public virtual data.basictypes.Cardinal getPortNumber()
			{
				return portNumber;
			}
			public virtual data.basictypes.KeypadSequence getTelephoneNumber()
			{
				return telephoneNumber;
			}
			public virtual data.basictypes.SSIString getUserName()
			{
				return userName;
			}
			public virtual data.basictypes.KeypadSequence getUserNumber()
			{
				return userNumber;
			}
            public virtual data.basictypes.Cardinal getBaseExtensionId()
            {
                // Protected field, exposed through this getter.
                return baseExtensionId;
            }
            public virtual data.basictypes.Cardinal getSlotNumber()
            {
                // Protected field, exposed through this getter.
                return slotNumber;
            }

            public virtual data.basictypes.MACAddress getMACAddress()
            {
                // The only place outside ToString where the MAC address can be read.
                return macAddress;
            }

            public virtual data.basictypes.SSIString getIncomingCallerId()
            {
                return incomingCallerId;
            }

			//toString() method, not part of structure specification
			public override string ToString()
			{
				// Fields are listed in the same order as in clearAllFields, MAC address and
				// incoming caller id included, each in parentheses.
				string res = base.ToString();
				if (callerIdType != null)
				{
					res = res + ", CallerIdType: (" + callerIdType.ToString() + ")";
				}
				if (failureCause != null)
				{
					res = res + ", FailureCause: (" + failureCause.ToString() + ")";
				}
				if (dialledNumber != null)
				{
					res = res + ", DialledNumber: (" + dialledNumber.ToString() + ")";
				}
				if (calledNumber != null)
				{
					res = res + ", CalledNumber: (" + calledNumber.ToString() + ")";
				}
				if (callerId != null)
				{
					res = res + ", CallerId: (" + callerId.ToString() + ")";
				}
				if (userNumber != null)
				{
					res = res + ", UserNumber: (" + userNumber.ToString() + ")";
				}
				if (userName != null)
				{
					res = res + ", UserName: (" + userName.ToString() + ")";
				}
				if (baseExtensionNumber != null)
				{
					res = res + ", BaseExtensionNumber: (" + baseExtensionNumber.ToString() + ")";
				}
                if (baseExtensionId != null)
                {
                    res = res + ", baseExtensionId: (" + baseExtensionId.ToString() + ")";
                }
                if (slotNumber != null)
                {
                    res = res + ", slotNumber: (" + slotNumber.ToString() + ")";
                }
                if (moduleNumber != null)
				{
					res = res + ", ModuleNumber: (" + moduleNumber.ToString() + ")";
				}
				if (portNumber != null)
				{
					res = res + ", PortNumber: (" + portNumber.ToString() + ")";
				}
				if (ipAddress != null)
				{
					res = res + ", IPAddress: (" + ipAddress.ToString() + ")";
				}
				if (telephoneNumber != null)
				{
					res = res + ", TelephoneNumber: (" + telephoneNumber.ToString() + ")";
				}
				if (lineNumber != null)
				{
					res = res + ", LineNumber: (" + lineNumber.ToString() + ")";
				}
				if (locationName != null)
				{
					res = res + ", LocationName: (" + locationName.ToString() + ")";
                }
                if (macAddress != null)
                {
                    res = res + ", MACAddress: (" + macAddress.ToString() + ")";
                }
                if (incomingCallerId != null)
                {
                    res = res + ", IncomingCallerId: (" + incomingCallerId.ToString() + ")";
                }
                return res;
			}
		}
		
		//***********************************************************************
		// LocationAlarm
		//***********************************************************************
		public class LocationAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the call limit type.
			/// </summary>
			public const int ID_LIMIT_TYPE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Shown only when the location found through the parent chain has a name.
			/// </summary>
			public data.enums.CACCallLimitTypeEnum limitType;
			public LocationAlarm()
			{
				// The limit type starts null.
				clearAllFields();
			}
			public LocationAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the limit type is reset. The generic info is reset by clear.
				limitType = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_LIMIT_TYPE: 
							// The limit type is decoded as a CACCallLimitTypeEnum.
							limitType = (data.enums.CACCallLimitTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.CACCallLimitTypeEnum).FullName);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				// The header key is always first.
				alarmMessage.Append(prop.ViewsProp.getString("Alarm.180"));
				// The great-grandparent is cast to Location. The limit line is shown only when the
				// location has a name.
				if (getParent() != null && getParent().getParent() != null && getParent().getParent().getParent() != null)
				{
					// Unlike the trunk alarms, all three levels are checked for null before the
					// cast.
					data.objects.LocationTable.Location loc = (data.objects.LocationTable.Location)getParent().getParent().getParent();
					if (loc != null && loc.getName() != null)
					{
						alarmMessage.Append("\n");
						alarmMessage.Append(prop.ViewsProp.getString("Alarm.181"));
						alarmMessage.Append(" ");
						// The location's name is appended through its string form.
						alarmMessage.Append(loc.getName().ToString());
						if (limitType != null)
						{
							alarmMessage.Append("\n");
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.182"));
							alarmMessage.Append(" ");
							alarmMessage.Append(limitType.toLocalizedString());
						}
					}
				}
				// With no named location, the result is the header alone.
				return alarmMessage.ToString();
			}
			public virtual data.enums.CACCallLimitTypeEnum getLimitType()
			{
				return limitType;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (limitType != null)
				{
					// The debug text prints the enum in parentheses.
					res = res + ", LimitType: (" + limitType.ToString() + ")";
				}
				return res;
			}
		}

		//***********************************************************************
		// PLDSFile alarm
        //***********************************************************************
        public class PLDSFileAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the file alarm type.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Decides both the header, through isFileType, and the second line, through
			/// getTypeText.
			/// </summary>
			public data.enums.PLDSFileAlarmTypeEnum alarmType;
			public PLDSFileAlarm()
			{
				// The type starts null.
				clearAllFields();
			}
			public PLDSFileAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Only the type is reset. The generic info is reset by clear.
				alarmType = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as a PLDSFileAlarmTypeEnum.
							alarmType = (data.enums.PLDSFileAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.PLDSFileAlarmTypeEnum).FullName);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.PLDSFileAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			
			/// <summary>
			/// The header depends on isFileType. alarmType must be set before this is called,
			/// because getValue is read without a null check.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				// The file types take one header key, and every other type takes the other.
				if (isFileType())
				{
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.117"));
				}
				else
				{
					alarmMessage.Append(prop.ViewsProp.getString("Alarm.150"));
				}
				if (alarmType.getValue() != null)
				{
					alarmMessage.Append("\n");
					// An unlisted type gives "" here, which leaves the header followed by a bare
					// newline.
					alarmMessage.Append(getTypeText());
				}
				return alarmMessage.ToString();
			}
			
			public virtual string getTypeText()
			{
				// Returns "" when the type is null or not listed.
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				if (alarmType != null)
				{
					// The nine listed types map to keys 118 to 122 and 151 to 153, and two
					// checksum types share key 119.
					switch (alarmType.getValue().getIntValue())
					{
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_OPEN_FAIL: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.118"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_CHECKSUM_FAIL: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.119"));
							break;
						
						// A locally modified checksum uses the same text as a checksum failure.
						case data.enums.PLDSFileAlarmTypeEnum.ID_CHECKSUM_LOCALLY_MODIFIED: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.119"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_INVALID_MOUNT: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.120"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_NFS_MOUNT: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.121"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_MOUNT_FAIL: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.122"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_INVALID_FORMAT: 
							// The format, content and consistency types use keys from 151 upward
							// and count as non-file types.
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.151"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_INVALID_CONTENT: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.152"));
							break;
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_TEMPORAL_CONSISTENCY_FAIL: 
							alarmMessage.Append(prop.ViewsProp.getString("Alarm.153"));
							break;
						
					}
				}
				return alarmMessage.ToString();
			}
			
			/// <summary>
			/// True only for the open, checksum and mount types. Any other type, or no type at all,
			/// counts as not a file type.
			/// </summary>
			public virtual bool isFileType()
			{
				if (alarmType != null)
				{
					// Reads the same integer value as getTypeText, so the two methods always agree
					// on the type.
					switch (alarmType.getValue().getIntValue())
					{
						
						case data.enums.PLDSFileAlarmTypeEnum.ID_OPEN_FAIL: 
						case data.enums.PLDSFileAlarmTypeEnum.ID_CHECKSUM_FAIL: 
						case data.enums.PLDSFileAlarmTypeEnum.ID_CHECKSUM_LOCALLY_MODIFIED: 
						case data.enums.PLDSFileAlarmTypeEnum.ID_INVALID_MOUNT: 
						case data.enums.PLDSFileAlarmTypeEnum.ID_NFS_MOUNT: 
						case data.enums.PLDSFileAlarmTypeEnum.ID_MOUNT_FAIL: 
							// Six types count as file types.
							return true;
						}
				}
				// Reached for a null type and for every type outside the six above.
				return false;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (alarmType != null)
				{
					// The debug text uses the localized name, as in LicenceErrorAlarm.
					res = res + ", AlarmType: " + alarmType.toLocalizedString();
				}
				return res;
			}
		}
		
		//***********************************************************************
		// VirtualizationAlarm
		//***********************************************************************
		public class VirtualizationAlarm : Alarm
		{
			/// <summary>
			/// Field 2 is the resource's current status.
			/// </summary>
			public const int ID_CURRENT_STATUS = 2;
			/// <summary>
			/// Field 1 is the resource type.
			/// </summary>
			public const int ID_RESOURCE_TYPE = 1;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Read directly by the description, so it must be decoded first.
			/// </summary>
			public data.enums.OVAResourceStatusEnum currentStatus;
			/// <summary>
			/// Read directly by the description, so it must be decoded first.
			/// </summary>
			public data.enums.OVAResourceTypeEnum resourceType;
			public VirtualizationAlarm()
			{
				// Both fields start null.
				clearAllFields();
			}
			public VirtualizationAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// Both fields are reset. The generic info is reset by clear.
				resourceType = null;
				currentStatus = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_RESOURCE_TYPE: 
							// The type and the status each decode into their own enum type.
							resourceType = (data.enums.OVAResourceTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.OVAResourceTypeEnum).FullName);
							break;
						
						case ID_CURRENT_STATUS: 
							currentStatus = (data.enums.OVAResourceStatusEnum)decodeEnumField(field, data, message, typeof(data.enums.OVAResourceStatusEnum).FullName);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.OVAResourceStatusEnum getCurrentStatus()
			{
				return currentStatus;
			}
			
			/// <summary>
			/// Both resourceType and currentStatus must be decoded before this is called, because
			/// their localized names are read directly.
			/// </summary>
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				// The result is one line: the type's localized name, a space and the status's
				// localized name.
				alarmMessage.Append(resourceType.toLocalizedString());
				alarmMessage.Append(" ");
				alarmMessage.Append(currentStatus.toLocalizedString());
				return alarmMessage.ToString();
			}
			public virtual data.enums.OVAResourceTypeEnum getResourceType()
			{
				return resourceType;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (resourceType != null)
				{
					// Both values are wrapped in parentheses in the debug text.
					res = res + ", ResourceType: (" + resourceType.ToString() + ")";
				}
				if (currentStatus != null)
				{
					res = res + ", CurrentStatus: (" + currentStatus.ToString() + ")";
				}
				return res;
			}
		}
		
		//***********************************************************************
		// LicenceServerAlarm
		//***********************************************************************
		public class LicenceServerAlarm : Alarm
		{
			/// <summary>
			/// Field 1 is the alarm type.
			/// </summary>
			public const int ID_ALARM_TYPE = 1;
			/// <summary>
			/// Field 3 is the instance count.
			/// </summary>
			public const int ID_INSTANCES = 3;
			/// <summary>
			/// Field 2 is the licence type.
			/// </summary>
			public const int ID_LICENCE_TYPE = 2;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Null until decoded, in which case the description is "".
			/// </summary>
			public data.enums.LicenceServerAlarmTypeEnum alarmType;
			/// <summary>
			/// A Cardinal, shown only together with a licence type.
			/// </summary>
			public data.basictypes.Cardinal instances;
			/// <summary>
			/// The same enum type that NoLicenceAlarm uses.
			/// </summary>
			public data.enums.LicenceTypeEnum licenceType;
			public LicenceServerAlarm()
			{
				// All three fields start null.
				clearAllFields();
			}
			public LicenceServerAlarm(int index) : base(index)
			{
				clearAllFields();
			}
			public override void  clearAllFields()
			{
				// All three fields are reset. The generic info is reset by clear.
				alarmType = null;
				licenceType = null;
				instances = null;
			}
			public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case Alarm.ID_GENERIC_INFO: 
							if (message.isGetRefObject())
							{
								// A get-ref request for field 0 returns at once.
								return decodeGetRefObjectMessage(data, genericInfo);
							}
							genericInfo = (GenericAlarmInfo)(this.decodeEmbeddedObjectField(data, message, genericInfo, typeof(GenericAlarmInfo).FullName));
							break;
						
						case ID_ALARM_TYPE: 
							// The type is decoded as a LicenceServerAlarmTypeEnum.
							alarmType = (data.enums.LicenceServerAlarmTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.LicenceServerAlarmTypeEnum).FullName);
							break;
						
						case ID_LICENCE_TYPE: 
							licenceType = (data.enums.LicenceTypeEnum)decodeEnumField(field, data, message, typeof(data.enums.LicenceTypeEnum).FullName);
							break;
						
						case ID_INSTANCES: 
							// The instance count is decoded as a Cardinal.
							instances = decodeCardinalField(field, data, message);
							break;
						
						default: 
							// Unknown ids throw without a warning.
							throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
						
					}
				}
				catch (data.basictypes.MessageFormatException)
				{
					// Format errors map to INVALID_RECEIVED_MESSAGE without logging.
					throw new comm.SSACommException(comm.SSACommException.INVALID_RECEIVED_MESSAGE);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.SYSTEM_FAILURE);
				}
				return null;
			}
			public virtual data.enums.LicenceServerAlarmTypeEnum getAlarmType()
			{
				return alarmType;
			}
			
			public override string getDescriptionText()
			{
				System.Text.StringBuilder alarmMessage = new System.Text.StringBuilder("");
				if (alarmType != null)
				{
					// The three listed types map to keys 100 to 102. An unlisted type adds no
					// text.
					switch (alarmType.getValue().getIntValue())
					{
						
						case data.enums.LicenceServerAlarmTypeEnum.ID_INSTANCES_GRANTED: 
							alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService.100"));
							break;
						
						case data.enums.LicenceServerAlarmTypeEnum.ID_REMOVE_REQUEST_REFUSED: 
							alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService.101"));
							break;
						
						case data.enums.LicenceServerAlarmTypeEnum.ID_UNSUPPORTED_LICENCE_RECEIVED: 
							alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService.102"));
							break;
						
					}
					// The licence line is shown only when a type is present, and the instance
					// count only when there is also a licence type.
					if (licenceType != null)
					{
						alarmMessage.Append("\n");
						// Reuses the licence label key that NoLicenceAlarm uses.
						alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService.72"));
						alarmMessage.Append(" ");
						alarmMessage.Append(licenceType.toLocalizedString());
						if (instances != null)
						{
							alarmMessage.Append("\n");
							// The instance label has its own key, followed by a space and the
							// count.
							alarmMessage.Append(prop.ViewsProp.getString("InfoAlarmService.110"));
							alarmMessage.Append(" ");
							alarmMessage.Append(instances.ToString());
						}
					}
				}
				// With a granted-instances type, a licence type and a count of 5, the result is
				// three lines ending in "5".
				return alarmMessage.ToString();
			}
			public virtual data.basictypes.Cardinal getInstanceCount()
			{
				return instances;
			}
			public virtual data.enums.LicenceTypeEnum getLicenceType()
			{
				return licenceType;
			}
			//toString() method, not part of structure specification
			public override string ToString()
			{
				string res = base.ToString();
				if (alarmType != null)
				{
					// The type and the licence are shown by their localized names in this debug
					// text.
					res = res + ", AlarmType: " + alarmType.toLocalizedString();
				}
				if (licenceType != null)
				{
					res = res + ", LicenceType: " + licenceType.toLocalizedString();
				}
				if (instances != null)
				{
					res = res + ", Instances: " + instances.ToString();
				}
				return res;
			}
		}
	}
}
