/*
 * Holds a time server's state as it arrives in messages: its clock, source and poll status, server
 * identity, offset, daylight-savings setting and a list of alarms. decodeFields fills exactly one
 * member, chosen by the numeric field id, so a message is applied by calling it once per field it
 * carries. Members that have not arrived stay null, and ToString leaves them out. The nested
 * AlarmInfo wraps one embedded alarm and AlarmList keeps AlarmInfo entries in sorted order, each
 * decoding field by field in the same way. Format and object-creation failures at every level are
 * turned into SSACommException codes, so callers handle a single exception type.
 */
using System;
using System.Collections;
using System.Text;
using com.ms.vjsharp.lang;
using data.basictypes;
using data.enums;
using java.lang;
using @java.util;
using prop;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
    public class TimeServerInfo : DataObject
    {
        //	 Serialization ID field
        private const long serialVersionUID = 1L;
        // Data Members
        public const int ID_DATE_TIME = 0;
        /// <summary>
        /// The ID_ constants 0 to 8 are the case labels used by decodeFields, and each value member
        /// beside them stays null until its own field is decoded.
        /// </summary>
        public AbsoluteTime dateTime = null;
        public const int ID_SOURCE = 1;
        public TimeSourceEnum source = null;
        public const int ID_LAST_POLL_RESULT = 2;
        public PollResultEnum lastPollResult = null;
        public const int ID_LAST_POLL_TIME = 3;
        public SwitchTime lastPollTime = null;
        public const int ID_SERVER_ADDRESS = 4;
        public IPAddress serverAddress = null;
        public const int ID_SERVER_INDEX = 5;
        public Cardinal serverIndex = null;
        public const int ID_CURRENT_OFFSET = 6;
        public Cardinal currentOffset = null;
        public const int ID_DAYLIGHT_SAVINGS = 7;
        public DaylightSavingsEnum daylightSavings = null;
        public const int ID_ALARM_LIST = 8;
        public AlarmList alarms = null;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public TimeServerInfo()
		{
			// Every member starts null, which ToString reads as "not received" and skips.
			this.dateTime = null;
			this.source = null;
			this.lastPollResult = null;
			this.lastPollTime = null;
			this.serverAddress = null;
			this.serverIndex = null;
			this.currentOffset = null;
			this.daylightSavings = null;
			this.alarms = null;
		} //end constructor TimeServerInfo

        /// <summary>
        // Parameterized Constructor
        /// </summary>
        /// <param name="index"></param>
        public TimeServerInfo(int index)
            : base(index)
        {
			this.dateTime = null;
			this.source = null;
			this.lastPollResult = null;
			this.lastPollTime = null;
			this.serverAddress = null;
			this.serverIndex = null;
			this.currentOffset = null;
			this.daylightSavings = null;
			this.alarms = null;
		} //end constructor TimeServerInfo

        /// <summary>
        // decodeFields Method
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// The field id chooses the member. The message data and message type are passed to
				// the matching base decoder for that member's type.
				switch (field.getIntValue())
				{
					case TimeServerInfo.ID_DATE_TIME:
					{
						this.dateTime = this.decodeAbsoluteTimeField(field, data, message);
						break;
					}

					case TimeServerInfo.ID_SOURCE:
					{
						// The enum's class name tells decodeEnumField which enum to produce, and
						// the result is cast back to that type before it is stored.
						this.source = (TimeSourceEnum)this.decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TimeSourceEnum)).getName());
						break;
					}

					case TimeServerInfo.ID_LAST_POLL_RESULT:
					{
						this.lastPollResult = (PollResultEnum)this.decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(PollResultEnum)).getName());
						break;
					}

					case TimeServerInfo.ID_LAST_POLL_TIME:
					{
						this.lastPollTime = this.decodeSwitchTimeField(field, data, message);
						break;
					}

					case TimeServerInfo.ID_SERVER_ADDRESS:
					{
						this.serverAddress = this.decodeIPAddressField(field, data, message);
						break;
					}

					case TimeServerInfo.ID_SERVER_INDEX:
					{
						this.serverIndex = this.decodeCardinalField(field, data, message);
						break;
					}

					case TimeServerInfo.ID_CURRENT_OFFSET:
					{
						this.currentOffset = this.decodeCardinalField(field, data, message);
						break;
					}

					case TimeServerInfo.ID_DAYLIGHT_SAVINGS:
					{
						this.daylightSavings = (DaylightSavingsEnum)this.decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(DaylightSavingsEnum)).getName());
						break;
					}

					case TimeServerInfo.ID_ALARM_LIST:
					{
						// For a get-reference message, the current alarm list goes to
						// decodeGetRefObjectMessage and that result is returned at once, skipping
						// the list decode and the null return at the end.
						if (message.isGetRefObject())
						{
							return this.decodeGetRefObjectMessage(data, this.alarms);
						}
						// The current list, possibly null, is passed in together with the
						// AlarmList class name, and the list that decodeListField returns replaces
						// the field.
						this.alarms = (TimeServerInfo.AlarmList)this.decodeListField(field, data, message, this.alarms, java.lang.Class.FromType(typeof(TimeServerInfo.AlarmList)).getName());
						break;
					}

					default:
					{
						// Ids outside 0 to 8 are reported with the same BAD_FIELD code used for
						// malformed data.
						throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
					}
				} //eSwitch
			} //eTry
			catch (data.basictypes.MessageFormatException e)
			{
				// Malformed field data is reported as BAD_FIELD, and the original exception is not
				// kept.
				throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
			}
			catch (CreateObjectException e)
			{
				// A failure to build a nested object is reported as BAD_CREATE_DATASTORE instead.
				throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
			}
			// Null means the field was stored in this object; only the get-reference branch
			// returns an object.
			return null;
		} //end decodeFields

        /// <summary>
        // getAlarms Method
        /// </summary>
        public virtual TimeServerInfo.AlarmList getAlarms()
		{
			return this.alarms;
		} //end method getAlarms

        /// <summary>
        // getCurrentOffset Method
        /// </summary>
        public virtual Cardinal getCurrentOffset()
		{
			return this.currentOffset;
		} //end method getCurrentOffset

        /// <summary>
        // getDateTime Method
        /// </summary>
        public virtual AbsoluteTime getDateTime()
		{
			return this.dateTime;
		} //end getDateTime

        /// <summary>
        // getDaylightSavings Method
        /// </summary>
        public virtual DaylightSavingsEnum getDaylightSavings()
		{
			return this.daylightSavings;
		} //end method getDaylightSavings

        /// <summary>
        // getLastPollResult Method
        /// </summary>
        public virtual PollResultEnum getLastPollResult()
		{
			return this.lastPollResult;
		} //end method getLastPollResult

        /// <summary>
        // getLastPollTime Method
        /// </summary>
        public virtual SwitchTime getLastPollTime()
		{
			return this.lastPollTime;
		} //end getLastPollTime

        /// <summary>
        // getServerAddress Method
        /// </summary>
        public virtual IPAddress getServerAddress()
		{
			return this.serverAddress;
		} //end method getServerAddress

        /// <summary>
        // getServerIndex Method
        /// </summary>
        public virtual Cardinal getServerIndex()
		{
			return this.serverIndex;
		} //end method getServerIndex

        /// <summary>
        // getSource Method
        /// </summary>
        public virtual TimeSourceEnum getSource()
		{
			return this.source;
		} //end method getSource

        /// <summary>
        // ToString Method
        /// </summary>
        public override string ToString()

		{
            // Builds a comma-separated summary that always starts with the index and then lists
            // the non-null members. The poll-result, address, server-index, daylight-savings and
            // alarm parts end in a newline, so the text spans several lines when those members are
            // set.
            System.String ls_text = "Index: " + this.getIndex();
			if (this.dateTime != null)
			{
				ls_text = ls_text + ", DateTime: " + this.dateTime.ToString();
			}
			if (this.source != null)
			{
				ls_text = ls_text + ", Source: " + this.source;
			}
			if (this.lastPollResult != null)
			{
				ls_text = ls_text + ", LastPollResult: " + "(" + this.lastPollResult.ToString() + ")" + "\n";
			}
			if (this.lastPollTime != null)
			{
				ls_text = ls_text + ", LastPollTime: " + this.lastPollTime.ToString();
			}
			if (this.serverAddress != null)
			{
				ls_text = ls_text + ", ServerAddress: " + "(" + this.serverAddress.ToString() + ")" + "\n";
			}
			if (this.serverIndex != null)
			{
				ls_text = ls_text + ", ServerIndex: " + "(" + this.serverIndex.ToString() + ")" + "\n";
			}
			if (this.currentOffset != null)
			{
				ls_text = ls_text + ", CurrentOffset: " + this.currentOffset;
			}
			if (this.daylightSavings != null)
			{
				ls_text = ls_text + ", DaylightSavings: " + "(" + this.daylightSavings.ToString() + ")" + "\n";
			}
			if (this.alarms != null)
			{
				ls_text = ls_text + ", Alarms: " + "(" + this.alarms.ToString() + ")" + "\n";
			}
			return ls_text;
		} //end method ToString

		/// <summary>
		/// One alarm-list entry wrapping a single time-server alarm. Its constructors differ only
		/// in which of index, alarm and parent they set.
		/// </summary>
		public class AlarmInfo : DataObject
		{
			// Serialization ID field
			private const long serialVersionUID = 1L;
            // Data Members
            public const int ID_ALARM_INFO = 0;
            public Alarm.TimeServerAlarm timeServerAlarm;

            /// <summary>
            /// Default Constructor
            /// </summary>
            public AlarmInfo()
			{
				this.timeServerAlarm = null;
			}
            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="parent"></param>
            public AlarmInfo(DataObjectInterface parent)
                : base()
            {
                this.timeServerAlarm = null;
                this.setParent(parent);
            }
            /// <summary>
            // Index constructor
            /// </summary>
            /// <param name="index"></param>
            public AlarmInfo(int index)
                : base(index)
            {
                this.timeServerAlarm = null;
            } //end constructor AlarmInfo

            /// <summary>
            // AlarmInfo Constructor
            /// </summary>
            /// <param name="index"></param>
            /// <param name="parent"></param>
            public AlarmInfo(int index, DataObjectInterface parent)
                : base(index)
            {
                this.timeServerAlarm = null;
                this.setParent(parent);
            } //end constructor AlarmInfo

            /// <summary>
            // Constructor for datastore
            /// </summary>
            /// <param name="index"></param>
            /// <param name="alarm"></param>
            /// <param name="parent"></param>
            public AlarmInfo(int index, Alarm.TimeServerAlarm alarm, DataObjectInterface parent)
                : base(index)
            {
                this.timeServerAlarm = alarm;
                this.setParent(parent);
            } //end constructor AlarmInfo

            /// <summary>
            // decodeFields Method
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						case TimeServerInfo.AlarmInfo.ID_ALARM_INFO:
						   {
						        // A get-reference message returns the embedded alarm's reference
						        // result instead of decoding into it.
						        if (message.isGetRefObject()){
						            return decodeGetRefObjectMessage(data,timeServerAlarm);
						        }

                                // The current alarm, possibly null, is passed in, and the object
                                // returned by decodeEmbeddedObjectField replaces it.
                                this.timeServerAlarm = (Alarm.TimeServerAlarm)this.decodeEmbeddedObjectField(data, message, (DataObject)this.timeServerAlarm, java.lang.Class.FromType(typeof(Alarm.TimeServerAlarm)).getName());

                                // The decoded alarm takes this entry's index so that the alarm and
                                // its entry report the same key. A null result is left unchanged.
                                if(this.timeServerAlarm != null){
                                    this.timeServerAlarm.setIndex(this.getIndex());
	                            }
							break;
						          }
						default:
						{
							// The unknown id is logged before BAD_FIELD is thrown, so the
							// offending value shows up in the trace.
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
						}
					} //eSwitch
				} //eTry
				catch (data.basictypes.MessageFormatException Exp)
				{
					TraceLogger.LogException(Exp);
					// getFieldIDName turns the numeric id into a name for the warning, followed by
					// the exception message.
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + Exp.Message);
					throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
				}
				catch (CreateObjectException Exp)
				{
					TraceLogger.LogException(Exp);
					// Creation failures are logged at severe level, while format errors are logged
					// only as warnings.
					TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + Exp.Message);
					throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
				}
				return null;
			} //end decodeFields

            /// <summary>
            // getTimeServerAlarm Method
            /// </summary>
            public virtual Alarm.TimeServerAlarm getTimeServerAlarm()
			{
				return this.timeServerAlarm;
			} //end function getTimeServerAlarm

            /// <summary>
            // ToString Method
            /// </summary>
            public override string ToString()

			{
                // When no alarm has been decoded yet, the text falls back to the entry's own
                // index.
                StringBuilder sb = new StringBuilder();

				if (timeServerAlarm != null)
				{
					sb.Append("TimeServerAlarm: (");
					sb.Append(this.timeServerAlarm.ToString());
					sb.Append(")");
				}
				else
				{
					sb.Append("TimeServerAlarmEntry: (Index: ");
					sb.Append(getIndex());
					sb.Append(")");
				}
				return sb.ToString();
			} //end method ToString
		} //end class AlarmInfo

		/// <summary>
		/// A sorted collection of AlarmInfo entries. Its decodeFields receives the entry index in
		/// place of a field id.
		/// </summary>
		public class AlarmList : SortedDataObjectList
		{
			private const long serialVersionUID = 7777119235292747175L;
            /// <summary>
            // decodeFields Method
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
                try
                {
                    // A get-reference message returns the reference for the entry at that index
                    // without decoding anything.
                    if (message.isGetRefObject()){
                        return decodeGetRefObjectMessage(data,index.getIntValue());
                    }
                    // Passes the AlarmInfo class name and the entry index to decodeListField; a
                    // CreateObjectException from this call becomes BAD_CREATE_DATASTORE below.
                    decodeListField(data, message, java.lang.Class.FromType(typeof(TimeServerInfo.AlarmInfo)).getName(), index.getIntValue());
			    } //eTry
			    catch (data.basictypes.MessageFormatException Exp)
			    {

					// Add exception info
					TraceLogger.LogException(Exp);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + Exp.Message);
				    throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
			    } //end catch
			    catch (CreateObjectException Exp)
			    {
					// Add exception info
					TraceLogger.LogException(Exp);
					TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + Exp.Message);
				    throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
			    } //end catch
			    return null;
		    } //end decodeFields

            /// <summary>
            // setParent Method
            /// </summary>
            /// <param name="obj"></param>
            public override void setParent(DataObjectInterface obj)
			{
				// Only forwards to the base implementation.
				base.setParent(obj);
			} //end method setParent

            /// <summary>
            // ToString Method
            /// </summary>
            public override string ToString()

			{
                StringBuilder ls_text = new StringBuilder();
				if (isEmpty() == false)
				{
					// Entries come out in the list's order and are joined with newlines, with none
					// after the last; an empty list gives an empty string.
					Object[] lO_AlarmArray = values().toArray();
					for (int li_Inc = 0; li_Inc < lO_AlarmArray.Length; li_Inc++)
					{
						ls_text.Append(((TimeServerInfo.AlarmInfo)lO_AlarmArray[li_Inc]).ToString());
						if (li_Inc < lO_AlarmArray.Length - 1)
						{
							ls_text.Append("\n");
						}
					}
				}
				return ls_text.ToString();
			} //end method ToString
		} //end class AlarmList
	} //end class TimeServerInfo
} //end namespace data.objects
