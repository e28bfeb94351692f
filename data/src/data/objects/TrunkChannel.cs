/*
 * Models one trunk channel as a DataObject whose fields are filled one at a time from encoded
 * message bit data. decodeFields takes a field number, matches it against the ID_ constants,
 * decodes that one field into its public member and records the number in lastupdatedfieldid.
 * Alarms arrive as an AlarmList of AlarmInfo entries; each entry wraps one trunk channel alarm and
 * stamps it with the entry's index. The accessors return the decoded values. The trunk group, its
 * number and the parent port group are found by walking three levels up the parent chain, and the
 * idle duration comes from the switch's up time.
 */
using System;
using System.Text;

using data.basictypes;
using data.enums;
using comm;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	/*******************************************************************************
	Class TrunkChannel
	*******************************************************************************/
	[Serializable]
	public class TrunkChannel : DataObject
	{
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Field number of the most recent successful decode, read through LastUpdateField. Every
		/// constructor sets -1, meaning no field has been decoded yet, and get-reference requests
		/// return before it is updated.
		/// </summary>
		private int lastupdatedfieldid;
		/// <summary>
		/// Each ID_ constant is the field number that decodeFields matches to the member declared
		/// just below it; the numbers run from 0 to 14 with no gaps.
		/// </summary>
		public const int ID_TRUNK_NUMBER = 0;
		public		   Cardinal number; 
		public const int ID_APPEARANCE_ID = 1;
		public		   Cardinal appearanceID; 
		public const int ID_ANALOGUE_SIGNALLING_TYPE = 2;
		public		   AnalogueSignallingEnum analogueSignallingType; 
		public const int ID_R2_SIGNALLING_TYPE = 3;
		public		   R2SignallingEnum r2SignallingType; 
		public const int ID_SERVICE_TYPE = 4;
		public		   AT_TServiceEnum serviceType; 
		public const int ID_ACTIVE_CALL = 5;
		public		   Identifier activeCall; 
		/// <summary>
		/// Field 6 fills idleChannelState; when it decodes as PRE_ALERTING it also notifies the
		/// switch's trace events.
		/// </summary>
		public const int ID_CHANNEL_STATE = 6;
		public		   TrunkIdleStateEnum idleChannelState; 
		public const int ID_IDLE_ENTRY_TIME = 7;
		public		   SwitchTime idleEntryTime; 
		public const int ID_CALLS_BY_CATEGORY = 8;
		public		   CallsByCategory callsByCategory; 
		public const int ID_ALARM_LIST = 9;
		public		   TrunkChannel.AlarmList alarmList; 
		public const int ID_CALL_PEER = 10;
		public		   IPAddress callPeer; 
		public const int ID_TRACE = 11;
		public		   TraceEvent trace; 
		public const int ID_ADMIN_STATE = 12;
		public		   AdminStateEnum adminState; 
		public const int ID_LOOPBACKSTATUS = 13;
		public		   LoopBackStatusEnum loopBackStatus;
		public const int ID_TRUNKTEST = 14;
		public		   data.objects.TrunkTest trunkTest; 
		//-----------------------------------------------------------------------------
		public TrunkChannel() 
		{
			// Every member starts null, so ToString and the accessors report nothing until a field
			// is decoded.
			lastupdatedfieldid = -1;
			number 								= null;
			appearanceID 						= null;
			analogueSignallingType            	= null;
			r2SignallingType           			= null;
			serviceType 						= null;
			activeCall 							= null;
			idleChannelState 					= null;
			idleEntryTime 						= null;
			callsByCategory 					= null;
			alarmList                          	= null;
			callPeer                           	= null;
			trace 								= null;
			adminState                          = null;
			loopBackStatus                      = null;
			trunkTest                         = null;
		}
		//-----------------------------------------------------------------------------
		public TrunkChannel(int index) : base(index)
		{
			// Same empty start as the parameterless constructor, with the index handed to the base
			// class.
			lastupdatedfieldid = -1;
			number 								= null;
			appearanceID 						= null;
			analogueSignallingType            	= null;
			r2SignallingType           			= null;
			serviceType 						= null;
			activeCall 							= null;
			idleChannelState 					= null;
			idleEntryTime 						= null;
			callsByCategory 					= null;
			alarmList                          	= null;
			callPeer                           	= null;
			trace 								= null;
			adminState                          = null;
			loopBackStatus                      = null;
			trunkTest                         = null;
		}
		//-----------------------------------------------------------------------------
		public TrunkChannel(int index, Identifier activeCall) :
			base(index)
		{
			// Only the active call reference is kept; every other member stays null until it is
			// decoded.
			lastupdatedfieldid = -1;
			this.activeCall = activeCall;

			number 								= null;
			appearanceID 						= null;
			analogueSignallingType            	= null;
			r2SignallingType           			= null;
			serviceType 						= null;
			idleChannelState 					= null;
			idleEntryTime 						= null;
			callsByCategory 					= null;
			alarmList                          	= null;
			callPeer                           	= null;
			trace 								= null;
			adminState                          = null;
			loopBackStatus                      = null;
			trunkTest                         = null;
		}
		//-----------------------------------------------------------------------------
		public TrunkChannel(int index,
							Cardinal number,
							Cardinal appearanceID,
							AnalogueSignallingEnum analogueSignallingType,		
							R2SignallingEnum signallingType,			
							AT_TServiceEnum serviceType,
							Identifier activeCall,
							TrunkIdleStateEnum idleChannelState,
							SwitchTime idleEntryTime,
							CallsByCategory callsByCategory,
							TrunkChannel.AlarmList alarmList,
							IPAddress callPeer,
							TraceEvent trace,
							AdminStateEnum adminState,
							LoopBackStatusEnum loopBackStatus,
							data.objects.TrunkTest trunkTest) : base(index)
		{
			// Stores every value as given, nulls included; the R2 signalling type arrives in the
			// parameter named signallingType.
			this.number = number;
			this.appearanceID = appearanceID;
			this.analogueSignallingType = analogueSignallingType;
			this.r2SignallingType = signallingType;
			this.serviceType = serviceType;
			this.activeCall = activeCall;
			this.idleChannelState = idleChannelState;
			this.idleEntryTime = idleEntryTime;
			this.callsByCategory = callsByCategory;
			this.alarmList = alarmList;
			this.callPeer = callPeer;
			this.trace = trace;
			this.adminState = adminState;
			this.loopBackStatus = loopBackStatus;
			this.trunkTest = trunkTest;
			// Even a fully supplied channel reports -1 from LastUpdateField, because nothing has
			// been decoded.
			lastupdatedfieldid = -1;
		}
		//-----------------------------------------------------------------------------
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			// Decodes exactly one field per call. For the embedded fields (calls by category,
			// alarm list, trace, trunk test), a get-reference message returns whatever
			// decodeGetRefObjectMessage gives for the current member and skips the update of
			// lastupdatedfieldid. Any other successful decode stores the value, records the field
			// number and returns null. Format errors and unknown field numbers are logged and
			// rethrown as SSACommException, and object creation failures become
			// IMPLEMENTATION_ERROR.
			try
			{
				switch (field.getIntValue())
				{
					case ID_TRUNK_NUMBER         : number                     = (Cardinal)decodeCardinalField(field, data, message);               break;
					case ID_APPEARANCE_ID        : appearanceID               = (Cardinal)decodeCardinalField(field, data, message);               break;
					// Enum fields pass their type's name so the shared decoder knows which enum to
					// produce; the result is then cast back to that type.
					case ID_ANALOGUE_SIGNALLING_TYPE : analogueSignallingType = (AnalogueSignallingEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(AnalogueSignallingEnum)).getName());                  break;
					case ID_R2_SIGNALLING_TYPE   : r2SignallingType           = (R2SignallingEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(R2SignallingEnum)).getName());     break;
					case ID_SERVICE_TYPE         : serviceType                = (AT_TServiceEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(AT_TServiceEnum)).getName());              break;
					// The current call reference is passed in alongside the bit data, so the
					// decoder receives the existing value.
					case ID_ACTIVE_CALL          : activeCall                 = decodeCallRefField(field, data, message, activeCall); break;
					case ID_CHANNEL_STATE        : idleChannelState           = (TrunkIdleStateEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TrunkIdleStateEnum)).getName()); 
						// Notifies only when the decoded state is non-null, equals PRE_ALERTING
						// and the channel can reach its switch; the state is stored either way.
						// Decoding PRE_ALERTING twice calls addLinePrealerting twice.
						if ((idleChannelState != null)&&(idleChannelState.equals(TrunkIdleStateEnum.PRE_ALERTING))&&(getSw() != null))
						{
							getSw().getTraceEvents().addLinePrealerting(this);
						}
						break;
					case ID_IDLE_ENTRY_TIME      : idleEntryTime              = decodeSwitchTimeField(field, data, message);          break;
					case ID_CALLS_BY_CATEGORY    : if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,callsByCategory);}
						                           // The decoder receives both the current
						                           // CallsByCategory object and the type name to build.
						                           callsByCategory            = (CallsByCategory) decodeEmbeddedObjectField(data, message, callsByCategory, java.lang.Class.FromType(typeof(CallsByCategory)).getName());               break;
					case ID_ALARM_LIST           : if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,alarmList);}
						                           // The alarm list goes through decodeListField with
						                           // the current AlarmList and its type name.
						                           alarmList                  = (AlarmList) decodeListField(field, data, message, alarmList, java.lang.Class.FromType(typeof(AlarmList)).getName());     break;
					case ID_CALL_PEER            : callPeer                   = decodeIPAddressField(field, data, message);                 break;
					case ID_TRACE                : if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,trace);}
						                           // The trace has its own decoder, which is given the
						                           // current TraceEvent.
						                           trace                      = (TraceEvent) decodeTraceEventField(data, message, trace);        break;
					case ID_ADMIN_STATE          : adminState                 = (AdminStateEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(AdminStateEnum)).getName());  break;
					case ID_LOOPBACKSTATUS       : loopBackStatus             = (LoopBackStatusEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(LoopBackStatusEnum)).getName()); break;
					case ID_TRUNKTEST            : if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,trunkTest);}
						                           trunkTest                  = (TrunkTest)decodeEmbeddedObjectField(data, message, trunkTest, java.lang.Class.FromType(typeof(TrunkTest)).getName());     break;
						                           

					// An unrecognised field number, such as 15, is logged and raised as
					// SSACommException before anything is stored.
					default : TraceLogger.LogWarning("Unknwon field: " + field); throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
				}
			}
			catch(MessageFormatException e)
			{
				TraceLogger.LogException(e);
				// Logs the field's name, looked up from its number, together with the parser's
				// message, then raises SSACommException.
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
			}
			catch(CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			// Reached only after a decode that was not a get-reference request has succeeded.
			lastupdatedfieldid = field.getIntValue();
			return null;
		}
		//-----------------------------------------------------------------------------
		public virtual bool equals(TrunkChannel tChannel)
		{
			if(tChannel != null)
			{
				Cardinal thisOne = this.getNumberOrTrunkGroupNumber();
				Cardinal thatOne = tChannel.getNumberOrTrunkGroupNumber();
				if((thisOne != null)&&(thatOne != null)&&
					(thisOne.Equals(thatOne))&&(this.getIndex() == tChannel.getIndex()))
				{
					return true;
				}
			}
			return false;
		}
		//-----------------------------------------------------------------------------
		public virtual Identifier getActiveCall()
		{
			return activeCall; 
		}
		//-----------------------------------------------------------------------------
		public virtual AdminStateEnum getAdminState()
		{
			return adminState; 
		}
		//-----------------------------------------------------------------------------
		public virtual TrunkChannel.AlarmList getAlarmList()
		{
			return alarmList; 
		}
		//-----------------------------------------------------------------------------		
		public virtual AnalogueSignallingEnum getAnalogueSignallingType()
		{
			return analogueSignallingType; 
		}
		//-----------------------------------------------------------------------------
		public virtual Cardinal getAppearanceID()
		{
			return appearanceID;
		}
		//-----------------------------------------------------------------------------
		public virtual IPAddress getCallPeer()
		{
			return callPeer; 
		}
		//-----------------------------------------------------------------------------
		public virtual CallsByCategory getCallsByCategory()
		{
			return callsByCategory; 
		}
		//-----------------------------------------------------------------------------
		public virtual TrunkIdleStateEnum getIdleChannelState()
		{
			return idleChannelState; 
		}
		//-----------------------------------------------------------------------------
		public virtual SwitchTime getIdleEntryTime() 
		{ 
			return idleEntryTime; 
		}
		//-----------------------------------------------------------------------------
		public virtual string getIdleEntryTimeComplete(Switch sw)
		{
			string time_string = "";
			if(sw != null)
			{
				SwitchTime sw_uptime = sw.getSwitchUpTime();
				if(sw_uptime != null)
				{
					// Works on a shallow copy so that setTime below does not overwrite the
					// switch's own up time object.
					sw_uptime = (SwitchTime)sw_uptime.MemberwiseClone();
				}
				SwitchTime idle_time = this.getIdleEntryTime();
				if((sw_uptime != null)&&(idle_time != null))
				{
					long ticks = sw_uptime.getTime() - idle_time.getTime();
					sw_uptime.setTime(java.lang.Math.max(ticks, 0L));
					time_string = sw_uptime.toStringTime();
				}
			}
			return time_string;
		}
		//-----------------------------------------------------------------------------
		public virtual LoopBackStatusEnum getLoopBackStatus()
		{
			return loopBackStatus; 
		}
		//-----------------------------------------------------------------------------
		public virtual Cardinal getNumber()
		{
			return number; 
		}
		//-----------------------------------------------------------------------------
		public virtual Cardinal getNumberOrTrunkGroupNumber()
		{
			Cardinal ret_val = null;
			if(this.getNumber() != null)
			{
				return this.getNumber();
			}
			else
			{
				if((this.getParent() != null)&&(this.getParent().getParent() != null))
				{
					data.objects.TrunkGroup tGroup = (data.objects.TrunkGroup)this.getParent().getParent().getParent();
					if(tGroup != null)
					{
						ret_val = tGroup.getNumber();
					}
				}
				return ret_val; 
			}
		}
		//-----------------------------------------------------------------------------
		public virtual PortGroup getParentPortGroup()
		{
			// Delegates to the trunk group found by getTrunkGroup, and returns null when the
			// channel has no such ancestor.
			TrunkGroup parent = this.getTrunkGroup();
			if(parent != null)
			{
				return parent.getParentPortGroup();
			}
			return null;
		}
		//-----------------------------------------------------------------------------
		public virtual R2SignallingEnum getR2SignallingType()
		{
			return r2SignallingType; 
		}
		//-----------------------------------------------------------------------------
		public virtual AT_TServiceEnum getServiceType()
		{
			return serviceType; 
		}
		//-----------------------------------------------------------------------------
		public virtual DataObject getTrace()
		{
			return trace; 
		}
		//-----------------------------------------------------------------------------
		public virtual TrunkGroup getTrunkGroup()
		{
			// Same three-level walk as getNumberOrTrunkGroupNumber, but returns the ancestor
			// itself, which may still be null.
			if((this.getParent() != null)&&(this.getParent().getParent() != null))
			{
				return (TrunkGroup)this.getParent().getParent().getParent();
			}
			return null;
		}
		//-----------------------------------------------------------------------------
		public virtual data.objects.TrunkTest getTrunkTest()
		{
			return trunkTest; 
		}
		//-----------------------------------------------------------------------------
		public virtual int LastUpdateField(){return lastupdatedfieldid;}
		//-----------------------------------------------------------------------------
		public override string ToString()
		{
			// Builds a comma-separated summary that starts with the index and appends only
			// non-null members, e.g. "Index: 3, Number: 12". Admin state, loopback status and
			// trunk test are not printed, and calls by category and the alarm list are wrapped in
			// parentheses.
			StringBuilder buf = new StringBuilder();
			buf.Append("Index: ");
			buf.Append(getIndex());
			if(number != null)
			{
				buf.Append(", Number: ");
				buf.Append(number.ToString());
			}
			if(appearanceID != null)
			{
				buf.Append(", Appearance ID: ");
				buf.Append(appearanceID.ToString());
			}
			if(analogueSignallingType != null)
			{
				buf.Append(", Analogue signalling type: ");
				buf.Append(analogueSignallingType.ToString());
			}
			if(r2SignallingType != null)
			{
				buf.Append(", R2 signalling type: ");
				buf.Append(r2SignallingType.ToString());
			}
			if(serviceType != null)
			{
				buf.Append(", Service type: ");
				buf.Append(serviceType.ToString());
			}
			if(activeCall != null)
			{
				buf.Append(", Active call: ");
				buf.Append(activeCall.ToString());
			}
			if(idleChannelState != null)
			{
				buf.Append(", Idle channel state: ");
				buf.Append(idleChannelState.ToString());
			}
			if(idleEntryTime != null)
			{
				buf.Append(", Idle entry time: ");
				buf.Append(idleEntryTime.ToString());
			}
			if(callsByCategory != null)
			{
				buf.Append(", Calls by category: (");
				buf.Append(callsByCategory.ToString());
				buf.Append(")");
			}
			if(alarmList != null)
			{
				buf.Append(", Alarm list: (");
				buf.Append(alarmList.ToString());
				buf.Append(")");
			}
			if(callPeer != null)
			{
				buf.Append(", Call peer: ");
				buf.Append(callPeer.ToString());
			}
			if(trace != null)
			{
				buf.Append(", Trace: ");
				buf.Append(trace.ToString());
			}
			return buf.ToString();
		}
		//-----------------------------------------------------------------------------
		/*******************************************************************************
		inner Class AlarmInfo
		*******************************************************************************/
		[Serializable]
		public class AlarmInfo : DataObject
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Field number 0, holding one trunk channel alarm, is the only field AlarmInfo's
			/// decodeFields accepts.
			/// </summary>
			public const int ID_ALARM_INFO = 0; 
			public		   Alarm.TrunkChannelAlarm trunkChannelAlarm; 
			//-----------------------------------------------------------------------------
			public AlarmInfo():base()
			{
				trunkChannelAlarm = null;
			}
			//-----------------------------------------------------------------------------
			public AlarmInfo(int index) : base(index)
			{
				trunkChannelAlarm = null;
			}
			//-----------------------------------------------------------------------------
			public AlarmInfo(int index, Alarm.TrunkChannelAlarm alarm) : base(index)
			{
				trunkChannelAlarm = alarm;
			}
			//-----------------------------------------------------------------------------
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						// A get-reference message returns at once. Otherwise the embedded alarm is
						// decoded and given this entry's index, so the alarm carries the position
						// it holds in the list.
						case ID_ALARM_INFO    : if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,trunkChannelAlarm);}
							                    trunkChannelAlarm   = (Alarm.TrunkChannelAlarm) decodeEmbeddedObjectField(data, message, trunkChannelAlarm, java.lang.Class.FromType(typeof(Alarm.TrunkChannelAlarm)).getName());              
							                    if(trunkChannelAlarm != null)
							                    {
								                    trunkChannelAlarm.setIndex(getIndex());
							                    }
							                    break;

						// Any field other than 0 is logged and raised as SSACommException.
						default : TraceLogger.LogWarning("Unknwon field: " + field); throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
					}
				}
				catch(MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			//-----------------------------------------------------------------------------
			public virtual Alarm.TrunkChannelAlarm getTrunkChannelAlarm()
			{
				return trunkChannelAlarm;
			}
			//-----------------------------------------------------------------------------
			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();
				// Shows the wrapped alarm in parentheses, or only the entry index while no alarm
				// has been decoded.
				if(trunkChannelAlarm != null)
				{
					buf.Append("TrunkChannelAlarm: (");
					buf.Append(trunkChannelAlarm.ToString());
					buf.Append(")");
				}
				else
				{
					buf.Append("TrunkChannelAlarmEntry: (Index: ");
					buf.Append(this.getIndex());
					buf.Append(")");
				}	
				return buf.ToString();
			}
		}
		/*******************************************************************************
		inner Class AlarmList
		*******************************************************************************/
		[Serializable]
		public class AlarmList : SortedDataObjectList
		{
			private const long serialVersionUID = -9100386584285962421L;
			//-----------------------------------------------------------------------------
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					// Here the Cardinal argument is a list position, not a field number. A
					// get-reference request for that position returns early; otherwise
					// decodeListField is told to decode an AlarmInfo at that index.
					if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,index.getIntValue());}
					decodeListField(data, message, java.lang.Class.FromType(typeof(TrunkChannel.AlarmInfo)).getName(), index.getIntValue());
				}
				catch(MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			//-----------------------------------------------------------------------------
			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();
				// Joins the entries' texts with newlines in the order values() yields them, with
				// none after the last: three entries give "a\nb\nc", and an empty list gives an
				// empty string.
				if(this.isEmpty() == false)
				{
					System.Object[] alarm = this.values().toArray();
					for(int i=0; i<alarm.Length; i++)
					{
						// Each stored value is cast to AlarmInfo before printing.
						buf.Append(((AlarmInfo)alarm[i]).ToString());
						if(i<alarm.Length - 1)
						{
							buf.Append("\n");
						}
					}
				}
				return buf.ToString();
			}
		}
	}
}
