/*
 * Keeps a numbered history of alarm events for a switch, recording entries only between start and
 * stopp. Each addAlarm overload resolves the alarm and its type, filters by online mode, and
 * stores a new AlarmHistoryEntry under the next free index (the highest key plus one). Each entry
 * captures a snapshot when it is built: the current switch time, a line label for trunk alarms,
 * the occurrence count and the description. Exceptions while adding are logged and swallowed, so a
 * failed add leaves the list unchanged.
 */
using System;

namespace data.objects
{
	
	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;
	
	using AbsoluteTime = data.basictypes.AbsoluteTime;
	using Cardinal = data.basictypes.Cardinal;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using AlarmEventEnum = data.enums.AlarmEventEnum;
	using AlarmTypeEnum = data.enums.AlarmTypeEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using SSACommException = comm.SSACommException;
	using DataProp = prop.DataProp;
	public class AlarmHistoryList:SortedDataObjectList
	{
		/// <summary>
		/// Snapshot of one alarm event. Its fields are filled in the constructor and are not
		/// decoded from messages.
		/// </summary>
		public class AlarmHistoryEntry:Alarm
		{
			private const long serialVersionUID = 1L;
			public string description;
			public AlarmEventEnum @event;
			public string line;
			public AbsoluteTime time;
			public AlarmTypeEnum type;
			
			public AlarmHistoryEntry(DataObjectInterface parent, int index, AlarmEventEnum @event, AlarmTypeEnum type, Alarm alarm):base(index)
			{
				setParent(parent);
				genericInfo = new GenericAlarmInfo();
				this.@event = @event;
				this.type = type;
				this.line = null;
				this.time = null;
				this.description = null;
				try
				{
					// Time stamp is start time plus up time; the start time is copied first so
					// that add does not change the switch's own start time object.
					Switch sw = getSw();
					if (sw != null && sw.getStartTime() != null && sw.getSwitchUpTime() != null)
					{
						this.time = ((AbsoluteTime) copyObject(sw.getStartTime()));
						this.time.add(sw.getSwitchUpTime().getTime());
					}
					if (alarm != null)
					{
						// For trunk alarms, walks up the parent chain for at most 20 steps. The
						// nearest TrunkChannel or TrunkGroup supplies the line label, and the walk
						// stops at the first one found.
						if (type != null && type.equals(AlarmTypeEnum.ID_TRUNK_ALARM))
						{
							DataObjectInterface ancestor = alarm.getParent();
							int steps = 0;
							while (steps < 20 && ancestor != null)
							{
								if(ancestor is TrunkChannel)
								{
									TrunkChannel channel = (TrunkChannel)ancestor;
									if (channel.getNumberOrTrunkGroupNumber() != null)
									{
										this.line = prop.DataProp.getString("AlarmHistoryList.2") + " " + System.Convert.ToString(channel.getNumberOrTrunkGroupNumber());
									}
									// Stops even when the channel has no number, so line stays
									// null rather than falling through to a TrunkGroup further up.
									break;
								}
								else if (ancestor is TrunkGroup)
								{
									TrunkGroup tg = (TrunkGroup)ancestor;
									this.line = tg.getLineID();
									break;
								}
								ancestor = ancestor.getParent();
								steps ++;
							}
						}
						GenericAlarmInfo gai = alarm.getGenericInfo();
						if (gai != null)
						{
							genericInfo.current = gai.isCurrent();
							// Copies the count so later changes to the live alarm do not alter
							// this history record.
							genericInfo.occurrenceCount = (Cardinal) copyObject(gai.getOccurrenceCount());
						}
						this.description = alarm.getDescriptionText();
					}
				}
				catch (System.Exception e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning(e.ToString());
				}
			}
			
			public override void  clearAllFields()
			{
				@event = null;
				type = null;
				line = null;
				time = null;
				description = null;
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				// Entries are built locally, so decoding is not supported and returns null.
				TraceLogger.LogWarning("Should not called");
				return null;
			}
			
			public override string getDescriptionText()
			{
				return description;
			}
			public virtual AlarmEventEnum getEvent()
			{
				return @event;
			}
			public virtual string getLine()
			{
				return line;
			}
			public virtual AbsoluteTime getTime()
			{
				return time;
			}
			public virtual AlarmTypeEnum getType()
			{
				return type;
			}
			public override string ToString()
			{
				// Fields that are null are omitted from the text.
				System.Text.StringBuilder buf = new System.Text.StringBuilder(base.ToString());
				buf.Append("Index: ");
				buf.Append(getIndex());
				if (genericInfo != null)
				{
					buf.Append(", Present: ");
					buf.Append(genericInfo.current);
				}
				if (@event != null)
				{
					buf.Append(", Event: ");
					buf.Append(@event.ToString());
				}
				if (type != null)
				{
					buf.Append(", Type: ");
					buf.Append(type.ToString());
				}
				if (line != null)
				{
					buf.Append(", Line: ");
					buf.Append(line);
				}
				if (time != null)
				{
					buf.Append(", Date: ");
					buf.Append(time.ToString());
				}
				if (genericInfo != null && genericInfo.occurrenceCount != null)
				{
					buf.Append(", Occurrences: ");
					buf.Append(genericInfo.occurrenceCount.ToString());
				}
				if (description != null)
				{
					buf.Append(", Description: ");
					buf.Append(description);
				}
				return buf.ToString();
			}
		}
		
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Set only by start and cleared by stopp; while false, both addAlarm overloads do nothing.
		/// </summary>
		private bool _isStarted = false;
		/// <summary>
		/// Chosen in start; it decides whether config alarms or data-change events are recorded.
		/// </summary>
		private bool onlineMode = false;
		private AbsoluteTime startTime = null;
		
		public AlarmHistoryList(Switch sw):base()
		{
			setParent(sw);
			_isStarted = false;
			startTime = null;
			onlineMode = false;
		}
		
		/// <summary>
		/// Shallow copy through the protected object.MemberwiseClone, invoked by reflection because
		/// it cannot be called on another object directly.
		/// </summary>
		private static object copyObject(object source)
		{
			return typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(source, null);
		}
		
		public virtual void  addAlarm(AlarmEventEnum @event, Alarm alarm)
		{
			if (_isStarted)
			{
				try
				{
					Switch sw = getSw();
					// Starts as a default type; the loop below replaces it when an entry in the
					// switch's alarm list refers to this same alarm object, and the last match
					// wins.
					AlarmTypeEnum atype = new AlarmTypeEnum();
					if (sw.getAlarms() != null && alarm != null)
					{
						for (System.Collections.IEnumerator iter = sw.getAlarms().values().GetEnumerator(); iter.MoveNext(); )
						{
							AlarmList.AlarmEntry ae = (AlarmList.AlarmEntry) iter.Current;
							if (ae.getAlarm()!=null && alarm == sw.getReferencedObject(ae.getAlarm()))
							{
								atype = ae.getAlarmType();
							}
						}
					}
					// Config alarms are recorded only in online mode; other types are always
					// recorded.
					if (!atype.equals(AlarmList.AlarmEntry.ID_CONFIG_ALARM) || onlineMode)
					{
						// Next index is the largest existing key plus one, or 0 when empty; for
						// example keys {0, 1, 4} give 5.
						int index = 0;
						if (!(this.isEmpty()))
						{
							bool first = true;
							for (System.Collections.IEnumerator iter = this.keySet().GetEnumerator(); iter.MoveNext(); )
							{
								int curIndex = System.Convert.ToInt32(iter.Current);
								if (first)
								{
									index = curIndex;
									first = false;
								}
								else if (curIndex > index)
								{
									index = curIndex;
								}
							}
							index++;
						}
						AlarmHistoryList.AlarmHistoryEntry ahe = new AlarmHistoryList.AlarmHistoryEntry(this, index, @event, atype, alarm);
                        this.put(index, ahe);
						setUpdate(true);
					}
				}
				catch (System.Exception e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning(e.ToString());
				}
			}
		}
		
		public virtual void  addAlarm(AlarmEventEnum @event, AlarmList.AlarmEntry entry)
		{
			if (_isStarted)
			{
				try
				{
					// Data-change events are skipped in online mode; a null event always passes.
					if ((@event == null||!@event.equals(AlarmEventEnum.ID_DATA_CHANGE_EVENT) || onlineMode == false))
					{
						if (entry != null)
						{
							Identifier ident = entry.getAlarm();
							Alarm alarm = null;
							// Nothing is recorded when the entry has no alarm identifier; the
							// referenced alarm itself may still be null, and the entry is then
							// built without description or count.
							if (ident != null)
							{
								alarm = (Alarm) (getSw().getReferencedObject(ident));
								int index = 0;
								if (!(this.isEmpty()))
								{
									bool first = true;
									for (System.Collections.IEnumerator iter = this.keySet().GetEnumerator(); iter.MoveNext(); )
									{
										int curIndex = System.Convert.ToInt32(iter.Current);
										if (first)
										{
											index = curIndex;
											first = false;
										}
										else if (curIndex > index)
										{
											index = curIndex;
										}
									}
									index++;
								}
								AlarmHistoryList.AlarmHistoryEntry ahe = new AlarmHistoryList.AlarmHistoryEntry(this, index, @event, entry.getAlarmType(), alarm);
                                this.put(index, ahe);
								setUpdate(true);
							}
						}
					}
				}
				catch (System.Exception e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning(e.ToString());
				}
			}
		}
		
		/// <summary>
		/// Empties the history and resets startTime to the current switch time, or to a default
		/// AbsoluteTime when the switch, its start time or its up time is missing.
		/// </summary>
		public virtual void  clearAll()
		{
			clear();
			Switch sw = getSw();
			if (sw != null && sw.getStartTime() != null && sw.getSwitchUpTime() != null)
			{
				startTime = (AbsoluteTime) copyObject(sw.getStartTime());
				// This adds the up time object itself, while the entry constructor adds its
				// getTime value.
				startTime.add(sw.getSwitchUpTime());
			}
			else
			{
				startTime = new AbsoluteTime();
			}
			setUpdate(true);
		}
		
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, data.basictypes.Cardinal index)
		{
			try
			{
				// Only get-reference-object messages are decoded; any other message is logged and
				// gives null.
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
				{
					TraceLogger.LogWarning("Should not called");
				}
			}
			catch (MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
				// Format errors are rethrown as a decoding error after logging the index.
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			return null;
		}
		
		public virtual AlarmHistoryList.AlarmHistoryEntry getElement(int key)
		{
			return (AlarmHistoryList.AlarmHistoryEntry)this[key];
		}
		public virtual AbsoluteTime getStartTime()
		{
			return startTime;
		}
		public virtual bool isStarted()
		{
			return this._isStarted;
		}
		public override void  setParent(DataObjectInterface parent)
		{
			base.setParent(parent);
		}
		public virtual void  start(bool onlineMode)
		{
			// Clears the history and resets the start time before recording is enabled, so the
			// first new entry gets index 0.
			clearAll();
			this.onlineMode = onlineMode;
			this._isStarted = true;
		}
		public virtual void  stopp()
		{
			// Stops recording but keeps the existing entries and start time.
			this._isStarted = false;
		}
		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			if (!this.isEmpty())
			{
				bool first = true;
                // Entries are joined by newlines in the order values() returns them.
                foreach (AlarmHistoryEntry ahes in values())
				{
					if (!first)
					{
						buf.Append("\n");
					}
                    buf.Append(ahes.ToString());
					first = false;
				}
			}
			return buf.ToString();
		}
	}
}
