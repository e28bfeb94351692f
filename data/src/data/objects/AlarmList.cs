/*
 * Keeps the switch's current alarms, one AlarmEntry per index, and feeds changes into the switch's
 * AlarmHistoryList. Decoding works in two steps: decodeFields stores one alarm reference and
 * remembers the previous one, and afterDecodeMessage then compares them and logs a data-change
 * event only when the reported alarm really changed. Deleting an entry logs a clear event first,
 * through beforeDeleteObject. The query methods work on an array copy of the entries and match
 * trunk or security alarms by identifier prefix, building that prefix from the port group's kind.
 */
using System;

namespace data.objects
{

	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;
	using Cardinal = data.basictypes.Cardinal;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using AlarmEventEnum = data.enums.AlarmEventEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using SSACommException = comm.SSACommException;

    /// <summary>
    /// Current alarms by index. Each entry holds one alarm reference per alarm category.
    /// </summary>
    public class AlarmList : SortedDataObjectList
	{
		public AlarmList() :   base()
		{
		}
		/// <summary>
		/// Entry fields are indexed by the ID_* constants, which are also the message field numbers
		/// and the type codes accepted by getAlarmCount(int).
		/// </summary>
		public class AlarmEntry:DataObject
		{
            /// <summary>
            /// The constants are listed out of numeric order. The numbers 0 to 5, not this order,
            /// decide which field a message fills and which category is counted.
            /// </summary>
            public const int ID_CALL_QOS_ALARM = 4;
            public const int ID_CONFIG_ALARM = 0;
            public const int ID_LINK_ALARM = 3;
            public const int ID_SECURITY_ALARM = 5;
            public const int ID_SERVICE_ALARM = 1;
            public const int ID_TRUNK_ALARM = 2;
			private const long serialVersionUID = 1L;
			
			// fields
			public Identifier callQoSAlarm;
			public Identifier configAlarm;
			/// <summary>
			/// Holds the getAlarm() result saved at the start of the latest decodeFields call.
			/// afterDecodeMessage compares it with the current value.
			/// </summary>
			private Identifier lastAlarm;
			public Identifier linkAlarm;
			public Identifier securityAlarm;
			public Identifier serviceAlarm;
			/// <summary>
			/// Set by each category field that decodes without error. afterDecodeMessage resets it,
			/// so each decoded message logs at most one data-change event.
			/// </summary>
			private bool triggerAddAlarm;
			public Identifier trunkAlarm;
			
			/// <summary>
			/// All six categories start null, so getAlarm() returns null and getAlarmType() returns
			/// a type with no value until a field is decoded.
			/// </summary>
			public AlarmEntry():base()
			{
				lastAlarm = null;
				triggerAddAlarm = false;
				configAlarm = null;
				serviceAlarm = null;
				trunkAlarm = null;
				linkAlarm = null;
				callQoSAlarm = null;
				securityAlarm = null;
			}
			
			public AlarmEntry(int index):base(index)
			{
				lastAlarm = null;
				triggerAddAlarm = false;
				configAlarm = null;
				serviceAlarm = null;
				trunkAlarm = null;
				linkAlarm = null;
				callQoSAlarm = null;
				securityAlarm = null;
			}
			
			/// <summary>
			/// Logs a data-change event only when the alarm that getAlarm() reports differs from
			/// its value before the last decoded field. Setting the same reference again logs
			/// nothing.
			/// </summary>
			public override void  afterDecodeMessage()
			{
				// Without a decoded category field, nothing is compared or logged.
				if (triggerAddAlarm)
				{
					triggerAddAlarm = false;
					Identifier currentAlarm = getAlarm();
					// Logs when exactly one of the two is null, or when both are set and not
					// Equals. For example, A then A logs nothing, null then B logs, and A then
					// null logs. AlarmHistoryList ignores the call unless it was started, and
					// drops data-change events when it runs in online mode.
					if (!(((lastAlarm == null) && (currentAlarm == null)) || ((currentAlarm != null) && currentAlarm.Equals(lastAlarm))))
					{
						Switch sw = getSw();
						if (sw != null && sw.getAlarmHistoryList() != null)
						{
							// Passes the whole entry. The history resolves getAlarm() through the
							// switch and takes the category from getAlarmType().
							sw.getAlarmHistoryList().addAlarm(new AlarmEventEnum(AlarmEventEnum.ID_DATA_CHANGE_EVENT), this);
						}
					}
				}
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					// The previous alarm is saved before the field is overwritten, so
					// afterDecodeMessage can compare old and new.
					lastAlarm = getAlarm();
					switch (field.getIntValue())
					{
						
						case AlarmList.AlarmEntry.ID_CONFIG_ALARM: 
							configAlarm =  decodeRefField(field, data, message);
							triggerAddAlarm = true;
							break;
						
						case AlarmList.AlarmEntry.ID_SERVICE_ALARM: 
							serviceAlarm = decodeRefField(field, data, message);
							triggerAddAlarm = true;
							break;
						
						case AlarmList.AlarmEntry.ID_TRUNK_ALARM: 
							trunkAlarm = decodeRefField(field, data, message);
							triggerAddAlarm = true;
							break;
						
						case AlarmList.AlarmEntry.ID_LINK_ALARM: 
							linkAlarm = decodeRefField(field, data, message);
							triggerAddAlarm = true;
							break;
						
						case AlarmList.AlarmEntry.ID_CALL_QOS_ALARM: 
							callQoSAlarm = decodeRefField(field, data, message);
							triggerAddAlarm = true;
							break;
						
						case AlarmList.AlarmEntry.ID_SECURITY_ALARM: 
							securityAlarm = decodeRefField(field, data, message);
							triggerAddAlarm = true;
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							// This SSACommException is thrown inside the try, but the catch below
							// takes only MessageFormatException.
							throw new SSACommException(SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				return null;
			}
			
			/// <summary>
			/// Checks categories in the order config, link, service, trunk, QoS, security.
			/// getAlarmType below checks service before link, so an entry with both set reports the
			/// link alarm here but the service type there.
			/// </summary>
			public virtual Identifier getAlarm()
			{
                // Returns the first non-null category in this order. For example, with only
                // serviceAlarm and trunkAlarm set, serviceAlarm is returned.
                if (configAlarm != null)
                {
                    return configAlarm; 
                }
                else if (linkAlarm != null)
                {
                    return linkAlarm; 
                }
                else if (serviceAlarm != null)
                {
                    return serviceAlarm; 
                }
                else if (trunkAlarm != null)
                {
                    return trunkAlarm; 
                }
                else if (callQoSAlarm != null)
				{
					return callQoSAlarm;
				}
				else if (securityAlarm != null)
				{
					return securityAlarm;
				}
				return null;
			}
			
			/// <summary>
			/// If no category is set, this returns a default AlarmTypeEnum with no value set.
			/// </summary>
			public virtual data.enums.AlarmTypeEnum getAlarmType()
			{
				// A new enum object is built on each call, so callers can change the result
				// without touching the entry.
				data.enums.AlarmTypeEnum result = new data.enums.AlarmTypeEnum();
				if (configAlarm != null)
				{
					result.setValue(data.enums.AlarmTypeEnum.ID_CONFIG_ALARM);
					return result;
				}
				else if (serviceAlarm != null)
				{
					result.setValue(data.enums.AlarmTypeEnum.ID_SERVICE_ALARM);
					return result;
				}
				else if (trunkAlarm != null)
				{
					result.setValue(data.enums.AlarmTypeEnum.ID_TRUNK_ALARM);
					return result;
				}
				else if (linkAlarm != null)
				{
					result.setValue(data.enums.AlarmTypeEnum.ID_LINK_ALARM);
					return result;
				}
				else if (callQoSAlarm != null)
				{
					result.setValue(data.enums.AlarmTypeEnum.ID_CALL_QOS_ALARM);
					return result;
				}
				else
				{
					// Security is the last category checked. With none set, result keeps its
					// default value.
					if (securityAlarm != null)
					{
						result.setValue(data.enums.AlarmTypeEnum.ID_SECURITY_ALARM);
					}
					return result;
				}
			}
			
			public virtual Identifier getCallQoSAlarm()
			{
				return callQoSAlarm;
			}
			
			public virtual Identifier getConfigAlarm()
			{
				return configAlarm;
			}
			
			public virtual Identifier getLinkAlarm()
			{
				return linkAlarm;
			}
			
			public virtual Identifier getSecurityAlarm()
			{
				return securityAlarm;
			}
			
			public virtual Identifier getServiceAlarm()
			{
				return serviceAlarm;
			}
			
			public virtual Identifier getTrunkAlarm()
			{
				return trunkAlarm;
			}
			
			public override System.String ToString()
			{
				System.Text.StringBuilder buf = new System.Text.StringBuilder();
				buf.Append("Index: ");
				buf.Append(getIndex());
				if (configAlarm != null)
				{
					buf.Append(", ConfigAlarm: ");
					buf.Append(configAlarm.ToString());
				}
				if (serviceAlarm != null)
				{
					buf.Append(", ServiceAlarm: ");
					buf.Append(serviceAlarm.ToString());
				}
				if (trunkAlarm != null)
				{
					buf.Append(", TrunkAlarm: ");
					buf.Append(trunkAlarm.ToString());
				}
				if (linkAlarm != null)
				{
					buf.Append(", LinkAlarm: ");
					buf.Append(linkAlarm.ToString());
				}
				if (callQoSAlarm != null)
				{
					buf.Append(", CallQoSAlarm: ");
					buf.Append(callQoSAlarm.ToString());
				}
				if (securityAlarm != null)
				{
					// The security field is printed under the label TLSAlarm.
					buf.Append(", TLSAlarm: ");
					buf.Append(securityAlarm.ToString());
				}
				return buf.ToString();
			}
		}
		
		private const long serialVersionUID = 8815574473327829535L;
		
		// methods
		public override void  beforeDeleteObject(int index)
		{
			// Runs before the entry is removed, so its alarm references can still be read and
			// logged as a clear event. With no switch, no history list, or no element at index,
			// nothing is logged.
			Switch sw = getSw();
			if (sw != null && sw.getAlarmHistoryList() != null)
			{
				AlarmList.AlarmEntry ae = getElement(index);
				if (ae != null)
				{
					sw.getAlarmHistoryList().addAlarm(new AlarmEventEnum(AlarmEventEnum.ID_CLEAR_EVENT), ae);
				}
			}
		}
		
		public override DataObjectInterface decodeFields(data.BitArray data, enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
		{
			try
			{
				// Get-ref-object messages return the referenced object. Every other message is
				// decoded into a list element and ends with a null return.
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
				{
					// The element type is passed by its full class name. A failure to create that
					// element comes back as CreateObjectException.
					decodeListField(data, message, typeof(AlarmList.AlarmEntry).FullName, index.getIntValue());
				}
			}
			catch (MessageFormatException)
			{
				// Malformed data maps to code 13, and failing to create a list element maps to
				// code 2.
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
		
		/// <summary>
		/// Copies the entries in values() order into an array, so the counting and matching loops
		/// work on a fixed snapshot.
		/// </summary>
		private AlarmList.AlarmEntry[] getEntryArray()
		{
			System.Collections.ArrayList entries = new System.Collections.ArrayList();
			foreach (AlarmList.AlarmEntry entry in values())
			{
				entries.Add(entry);
			}
			return (AlarmList.AlarmEntry[]) entries.ToArray(typeof(AlarmList.AlarmEntry));
		}
		
		/// <summary>
		/// Counts entries, not references. An entry with three categories set still counts once.
		/// </summary>
		public virtual int getAlarmCount()
		{
			if (!(isEmpty()))
			{
                AlarmList.AlarmEntry[] entryArray = getEntryArray();
				return (entryArray.Length);
			}
			else
				return (0);
		}
		
		/// <summary>
		/// Counts entries whose field for the given category is set. A type code outside 0 to 5
		/// gives 0.
		/// </summary>
		public virtual int getAlarmCount(int type)
		{
			// Each entry adds at most one to count, whichever category is asked for.
			int count = 0;
			if (!(isEmpty()))
			{
				AlarmList.AlarmEntry[] entryArray = getEntryArray();
				for (int i = 0; i < entryArray.Length; i++)
				{
					switch (type)
					{
						
						case AlarmList.AlarmEntry.ID_CONFIG_ALARM: 
							if (entryArray[i].getConfigAlarm() != null)
								count++;
							break;
						
						case AlarmList.AlarmEntry.ID_SERVICE_ALARM: 
							if (entryArray[i].getServiceAlarm() != null)
								count++;
							break;
						
						case AlarmList.AlarmEntry.ID_TRUNK_ALARM: 
							if (entryArray[i].getTrunkAlarm() != null)
								count++;
							break;
						
						case AlarmList.AlarmEntry.ID_LINK_ALARM: 
							if (entryArray[i].getLinkAlarm() != null)
								count++;
							break;
						
						case AlarmList.AlarmEntry.ID_CALL_QOS_ALARM: 
							if (entryArray[i].getCallQoSAlarm() != null)
								count++;
							break;
						
						case AlarmList.AlarmEntry.ID_SECURITY_ALARM: 
							if (entryArray[i].getSecurityAlarm() != null)
								count++;
							break;
						
					}
				}
			}
			return (count);
		}
		
		/// <summary>
		/// Matches by identifier prefix, so passing a group or port-group prefix collects the
		/// alarms of every channel below it.
		/// </summary>
		public virtual java.util.Vector getAlarmsForTrunk(Identifier trunkID)
		{
            // The result holds the matching trunk Identifiers, in entry order. A null trunkID or
            // an empty list gives an empty Vector.
            java.util.Vector result = new java.util.Vector();
			if (trunkID != null && !(isEmpty()))
			{
				AlarmList.AlarmEntry[] entryArray = getEntryArray();
				for (int i = 0; i < entryArray.Length; i++)
				{
                    Identifier tID = entryArray[i].getTrunkAlarm();
					// Only trunkAlarm is tested. An entry whose trunk alarm matches but which also
					// has other categories set is still listed.
					if (tID != null && tID.startsWith(trunkID))
					{
                        result.add(tID);
					}
				}
			}
			return (result);
		}
		
		public virtual java.util.Vector getAlarmsForTrunk(TrunkChannel tChannel)
		{
            java.util.Vector result = new java.util.Vector();
			// Only analog trunk groups are handled. A channel with no parent port group gets the
			// empty Vector too.
			PortGroup pGroup = tChannel.getParentPortGroup();
			if (pGroup != null && pGroup.isAnalogTrunkGroup())
			{
                // Identifier prefix used for analog channels. Only analog trunk groups are handled
                // here, so channels in any other group get an empty result.
                int[] path = new int[]{Switch.ID_PORT_GROUPS, pGroup.getIndex(), PortGroup.ID_TRUNK_GROUP, TrunkGroup.ID_CHANNEL_INFO_LIST, tChannel.getIndex(), TrunkChannelList.TrunkChannelEntry.ID_CHANNEL_INFO};
                // The path runs through the port group, its trunk group, the channel list, this
                // channel's index and the channel-info field. So only alarms at or below this one
                // channel match.
                Identifier tID = new Identifier(path);
				return (getAlarmsForTrunk(tID));
			}
			return (result);
		}
		
		public virtual java.util.Vector getAlarmsForTrunk(TrunkGroup tGroup)
		{
			PortGroup pGroup = tGroup.getParentPortGroup();
			// A group with no parent port group has no prefix to build, so it gets an empty
			// result.
			if (pGroup == null)
			{
                return new java.util.Vector();
			}
			else if (pGroup.isDigitalTrunkGroup())
			{
                // The digital prefix is the port group, its digital trunk module field, this
                // group's index and a trailing 0.
                int[] path = new int[]{Switch.ID_PORT_GROUPS, pGroup.getIndex(), PortGroup.ID_DIGITAL_TRUNK_MODULE, tGroup.getIndex(), 0};
                Identifier tID = new Identifier(path);
				return (getAlarmsForTrunk(tID));
			}
			else if (pGroup.isVoipTrunkGroup())
			{
                // Voice-over-IP groups use a shorter prefix than digital groups, with no trunk
                // index, so every trunk alarm under that port group matches.
                int[] path = new int[]{Switch.ID_PORT_GROUPS, pGroup.getIndex(), PortGroup.ID_TRUNK_GROUP};
                Identifier tID = new Identifier(path);
				return (getAlarmsForTrunk(tID));
			}
            // Port groups that are neither digital nor voice-over-IP give an empty Vector.
            return new java.util.Vector();
		}
		
		public virtual AlarmList.AlarmEntry getElement(int key)
		{
            return (AlarmList.AlarmEntry)this[key];
		}
		
		/// <summary>
		/// Prefix match on security alarms, in the same way as getAlarmsForTrunk.
		/// </summary>
		public virtual java.util.Vector getSecurityAlarm(Identifier securityID)
		{
            // A null securityID or an empty list gives an empty Vector. Otherwise the result lists
            // each matching security Identifier in entry order.
            java.util.Vector result = new java.util.Vector();
			if (securityID != null && !(isEmpty()))
			{
				AlarmList.AlarmEntry[] entryArray = getEntryArray();
				for (int i = 0; i < entryArray.Length; i++)
				{
                    Identifier sTD = entryArray[i].getSecurityAlarm();
					if (sTD != null && sTD.startsWith(securityID))
					{
                        result.add(sTD);
					}
				}
			}
			return (result);
		}
		
		public override System.String ToString()
		{
			// Entries are joined by newlines, with no trailing newline. An empty list gives an
			// empty string.
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			if (!(isEmpty()))
			{
				bool first = true;
                foreach(AlarmEntry aes in values())
				{
					if (!first)
					{
						buf.Append("\n");
					}
                    buf.Append(aes.ToString());
					first = false;
				}
			}
			return buf.ToString();
		}
	}
}
