/*
 * Holds three keyed lists for calls, call alarms and QoS call alarms, and fills them from decoded
 * messages. The outer decodeFields picks a list by field ID 0, 1 or 2. Each list type decodes per
 * index and names its entry type, CallInfo, AlarmInfo or QOSAlarmInfo, through typeof, and each
 * entry decodes one embedded object from its own field 0. Get-reference messages are answered by
 * the object currently stored at that level instead of being decoded into it. Format and creation
 * errors at every level become SSACommException codes DECODING_ERROR and IMPLEMENTATION_ERROR.
 */
using System;
using System.Collections;
using System.Text;
using java.util;
using Alarm = data.objects.Alarm;

namespace data.objects
{
	
	using CreateObjectException = data.CreateObjectException;
	using data.basictypes;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using SSACommException = comm.SSACommException;
	
	public class UniqueCallList:DataObject
	{
		private const long serialVersionUID = 7799702027883176796L;
		/// <summary>
		/// The three lists start as null and are set by decodeFields or the setters, so code that
		/// reads them must allow for null.
		/// </summary>
		public AlarmList alarms = null;
		public CallListList callList = null;
		public QOSAlarmList qos_alarms = null;
		/// <summary>Stores QOSMonitors.</summary>
		public java.util.Vector qosMonitors = new java.util.Vector();
		public const int ID_CALL_LIST = 0;
		public const int ID_ALARM_LIST = 1;
		public const int ID_QOS_ALARM_LIST = 2;
		
		/// <summary>
		/// Decodes one field per call and returns null unless the message is a get-reference, in
		/// which case the value comes from the chosen list. The class name passed to
		/// decodeListField is taken from typeof, so it follows any rename of the nested list types.
		/// </summary>
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					case ID_CALL_LIST: 
						// For the call list only, any failure while resolving a reference is
						// swallowed and null is returned, so this lookup never raises. The two
						// alarm lists below let such failures propagate.
						if (message.isGetRefObject())
						{
							try
							{
								return decodeGetRefObjectMessage(data, callList);
							}
							catch (System.Exception)
							{
							}
							return null;
						}
						callList = (CallListList) (decodeListField(field, data, message, callList, java.lang.Class.FromType(typeof(CallListList)).getName()));
						break;
					
					case ID_ALARM_LIST: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, alarms);
						}
						alarms = (AlarmList) (decodeListField(field, data, message, alarms, java.lang.Class.FromType(typeof(AlarmList)).getName()));
						break;
					
					case ID_QOS_ALARM_LIST: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, qos_alarms);
						}
						qos_alarms = (QOSAlarmList) (decodeListField(field, data, message, qos_alarms, java.lang.Class.FromType(typeof(QOSAlarmList)).getName()));
						break;
					
					default: 
						// Field IDs other than 0, 1 and 2 are logged and rejected.
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					
				}
			}
			catch (data.basictypes.MessageFormatException mfe)
			{
				// Format errors are logged with the raw field number before being mapped to
				// DECODING_ERROR; the new exception keeps only that code.
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
				Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + mfe.Message);
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException coe)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
		
		/// <summary>
		/// Empties the existing call list but keeps the object, so getCallList still returns the
		/// same, now empty, list. Does nothing when no list is set.
		/// </summary>
		public virtual void deleteCallList()
		{
			if (callList != null)
			{
				callList.clear();
			}
		}
		
		public virtual AlarmList getAlarms()
		{
			return alarms;
		}
		
		public virtual CallListList getCallList()
		{
			return callList;
		}
		
		public virtual QOSAlarmList getQOSAlarms()
		{
			return qos_alarms;
		}
		
		/// <summary>
		/// The argument must be non-null because setParent is called on it right away, which links
		/// the list back to this object. setQOSAlarms follows the same rule.
		/// </summary>
		public virtual void  setAlarms(AlarmList alarms)
		{
			this.alarms = alarms;
			this.alarms.setParent(this);
		}
		
		/// <summary>
		/// Only stores the reference; no parent link is made for the call list here.
		/// </summary>
		public virtual void  setCallList(CallListList callList)
		{
			this.callList = callList;
		}
		
		public virtual void  setQOSAlarms(QOSAlarmList alarms)
		{
			this.qos_alarms = alarms;
			this.qos_alarms.setParent(this);
		}
		
		/// <summary>
		/// The call and alarm sections end in a newline, so each following section starts a new
		/// line with its comma. For example, index 2 with alarms and QoS alarms gives "Index: 2,
		/// Alarm List: (...)" and then a line ", QOS Alarm list: (...)".
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("Index: ");
			sb.Append(getIndex());
			if (callList != null)
			{
				sb.Append(", CallList: (");
				sb.Append(callList.ToString());
				sb.Append(")\n");
			}
			if (alarms != null)
			{
				sb.Append(", Alarm List: (");
				sb.Append(alarms.ToString());
				sb.Append(")\n");
			}
			if (qos_alarms != null)
			{
				sb.Append(", QOS Alarm list: (");
				sb.Append(qos_alarms.ToString());
				sb.Append(")");
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Entry of CallListList that wraps one Call decoded from field 0.
		/// </summary>
		public  class CallInfo:DataObject
		{
			private const long serialVersionUID = 1L;
			public const int ID_CALL_INFO = 0;
			
			public Call call;
			
			public CallInfo()
			{
				call = null;
			}
			
			public CallInfo(int index):base(index)
			{
				
				call = null;
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() == ID_CALL_INFO)
					{
						// A get-reference message is answered by the current call, which may still
						// be null, and leaves the field untouched.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, call);
						}
						// The entry's index and the label "Index" go along with the embedded
						// decode. Unlike AlarmInfo, the index is not set on the Call afterward.
						call = (Call) (decodeEmbeddedObjectField(data, message, call, java.lang.Class.FromType(typeof(Call)).getName(), getIndex(), "Index"));
					}
					else
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual Call getCall()
			{
				return call;
			}
			
			public virtual void  setCall(Call call)
			{
				this.call = call;
			}
			
			public  override System.String ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("Index: ");
				sb.Append(getIndex());
				if (call != null)
				{
					sb.Append(", Call: (");
					sb.Append(call.ToString());
					sb.Append(")");
				}
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Entry of AlarmList that wraps one CallAlarm from field 0. The constructors that take a
		/// parent link the entry to it at construction, before any decoding.
		/// </summary>
		public  class AlarmInfo:DataObject
		{
			private const long serialVersionUID = 1L;
			public const int ID_ALARM_INFO = 0;
			
			public Alarm.CallAlarm callAlarm;
			
			public AlarmInfo()
			{
				callAlarm = null;
			}
			
			/// <param name="parent">       is the parent of AlarmInfo
			/// </param>
			public AlarmInfo(DataObjectInterface parent)
			{
				callAlarm = null;
				setParent(parent);
			}
			
			public AlarmInfo(int index):base(index)
			{
				
				callAlarm = null;
			}
			
			/// <param name="index">              is the index of this entry
			/// </param>
			/// <param name="parent">             is the parent of the entry
			/// </param>
			public AlarmInfo(int index, DataObjectInterface parent):base(index)
			{
				
				callAlarm = null;
				setParent(parent);
			}
			
			/// <param name="index">              is the index of this entry
			/// </param>
			/// <param name="alarm">             is the data for the entry
			/// </param>
			/// <param name="parent">             is the parent of this entry
			/// </param>
			public AlarmInfo(int index, Alarm.CallAlarm alarm, DataObjectInterface parent):base(index)
			{
				
				callAlarm = alarm;
				setParent(parent);
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() == ID_ALARM_INFO)
					{
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, callAlarm);
						}
						callAlarm = (Alarm.CallAlarm) (decodeEmbeddedObjectField(data, message, callAlarm, java.lang.Class.FromType(typeof(Alarm.CallAlarm)).getName()));
						if (callAlarm != null)
						{
							// Stamps the decoded alarm with this entry's index so the alarm and
							// its list key agree; this is skipped when decoding produced null.
							callAlarm.setIndex(getIndex());
						}
					}
					else
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
					// The log line names the field through getFieldIDName, whereas the outer class
					// and CallInfo log the raw number.
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual Alarm.CallAlarm getCallAlarm()
			{
				return callAlarm;
			}
			
			/// <summary>
			/// Without an alarm, the entry prints only its index, so empty entries stay visible in
			/// list output.
			/// </summary>
			public  override System.String ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (callAlarm != null)
				{
					sb.Append("CallAlarm: (");
					sb.Append(callAlarm.ToString());
					sb.Append(")");
				}
				else
				{
					sb.Append("CallAlarmEntry: (Index: ");
					sb.Append(getIndex());
					sb.Append(")");
				}
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Same layout as AlarmInfo, for a CallQoSAlarm. Its decodeFields logs only a warning on
		/// format errors and nothing on creation errors.
		/// </summary>
		public  class QOSAlarmInfo:DataObject
		{
			private const long serialVersionUID = 1L;
			public const int ID_ALARM_INFO = 0;
			public Alarm.CallQoSAlarm callQoSAlarm;
			
			public QOSAlarmInfo()
			{
				callQoSAlarm = null;
			}
			
			/// <param name="parent">       is the parent of QOSAlarmInfo
			/// </param>
			public QOSAlarmInfo(DataObjectInterface parent)
			{
				callQoSAlarm = null;
				setParent(parent);
			}
			
			public QOSAlarmInfo(int index):base(index)
			{
				
				callQoSAlarm = null;
			}
			
			/// <param name="index">              is the index of this entry
			/// </param>
			/// <param name="parent">             is the parent of the entry
			/// </param>
			public QOSAlarmInfo(int index, DataObjectInterface parent):base(index)
			{
				
				callQoSAlarm = null;
				setParent(parent);
			}
			
			/// <param name="index">              is the index of this entry
			/// </param>
			/// <param name="alarm">             is the data for the entry
			/// </param>
			/// <param name="parent">             is the parent of this entry
			/// </param>
			public QOSAlarmInfo(int index, Alarm.CallQoSAlarm alarm, DataObjectInterface parent):base(index)
			{
				
				callQoSAlarm = alarm;
				setParent(parent);
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() == ID_ALARM_INFO)
					{
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, callQoSAlarm);
						}
						callQoSAlarm = (Alarm.CallQoSAlarm) (decodeEmbeddedObjectField(data, message, callQoSAlarm, java.lang.Class.FromType(typeof(Alarm.CallQoSAlarm)).getName()));
						if (callQoSAlarm != null)
						{
							callQoSAlarm.setIndex(getIndex());
						}
					}
					else
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual Alarm.CallQoSAlarm getCallQOSAlarm()
			{
				return callQoSAlarm;
			}
			
			/// <summary>
			/// ret is always empty, so the result is just the labelled alarm text or the index
			/// fallback, in the same format AlarmInfo builds with a StringBuilder.
			/// </summary>
			public  override System.String ToString()
			{
				System.String ret = "";
				if (callQoSAlarm != null)
				{
					return ret + "CallQoSAlarm: (" + callQoSAlarm.ToString() + ")";
				}
				else
					return ret + "CallQoSAlarmEntry: (Index: " + getIndex() + ")";
			}
		}
		
		/// <summary>
		/// List of AlarmInfo entries keyed by index; setParent only forwards to the base class.
		/// </summary>
		public  class AlarmList:SortedDataObjectList
		{
			private const long serialVersionUID = 7777119235292747175L;
			
			/// <summary>Sets the parent for this AlarmList.</summary>
			/// <param name="obj">    is the new parent
			/// </param>
			public override void  setParent(DataObjectInterface obj)
			{
				base.setParent(obj);
			}
			
			/// <summary>
			/// Get-reference messages resolve the entry at the given index and return it; other
			/// messages decode into the list and return null.
			/// </summary>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					else
					{
						decodeListField(data, message, java.lang.Class.FromType(typeof(AlarmInfo)).getName(), index.getIntValue());
					}
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			/// <summary>
			/// Entries are joined with newlines in values() order, with no trailing newline, and an
			/// empty list prints as an empty string. QOSAlarmList and CallListList print the same
			/// way.
			/// </summary>
			public  override System.String ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (!isEmpty())
				{
					System.Object[] list = values().toArray();
					for (int i = 0; i < list.Length; i++)
					{
						sb.Append(((AlarmInfo) list[i]));
						if (i < list.Length - 1)
							sb.Append("\n");
					}
				}
				return sb.ToString();
			}
		}
		
		/// <summary>
		/// Mirrors AlarmList for QOSAlarmInfo entries, but its decodeFields logs only a warning on
		/// format errors and nothing on creation errors.
		/// </summary>
		public  class QOSAlarmList:SortedDataObjectList
		{
			private const long serialVersionUID = 7777119235292747175L;
			
			/// <summary>Sets the parent for this QOSAlarmList.</summary>
			/// <param name="obj">    is the new parent
			/// </param>
			public override void  setParent(DataObjectInterface obj)
			{
				base.setParent(obj);
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					else
					{
						decodeListField(data, message, java.lang.Class.FromType(typeof(QOSAlarmInfo)).getName(), index.getIntValue());
					}
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public  override System.String ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (!isEmpty())
				{
					System.Object[] list = values().toArray();
					for (int i = 0; i < list.Length; i++)
					{
						sb.Append(((QOSAlarmInfo) list[i]));
						if (i < list.Length - 1)
							sb.Append("\n");
					}
				}
				return sb.ToString();
			}
		}
		
		public  class CallListList:SortedDataObjectList
		{
			private const long serialVersionUID = - 3210568019610008247L;
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					// As in the outer call-list case, any exception while resolving a reference
					// yields null instead of an error.
					if (message.isGetRefObject())
					{
						try
						{
							return decodeGetRefObjectMessage(data, index.getIntValue());
						}
						catch (System.Exception)
						{
						}
						return null;
					}
					decodeListField(data, message, java.lang.Class.FromType(typeof(CallInfo)).getName(), index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			/// <summary>
			/// Looks up by key through the base get and casts the result to CallInfo.
			/// </summary>
			public virtual CallInfo getElement(int key)
			{
				return (CallInfo) base.get(key);
			}
			
			public  override System.String ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (!isEmpty())
				{
					System.Object[] list = values().toArray();
					for (int i = 0; i < list.Length; i++)
					{
						sb.Append(((CallInfo) list[i]));
						if (i < list.Length - 1)
							sb.Append("\n");
					}
				}
				return sb.ToString();
			}
		}
	}
}
