namespace data.objects
{
	using System;
	using System.Collections;
	using System.Text;
	using Galdevia.Sbcc.EventLogging;
	using comm;
	using data.basictypes;
	using data.enums;
	
	/// <tt>CallList</tt> is a <tt>DataObject</tt> that implements 
	/// the <em>CALL-LIST</em> object within a ISRP Object list.
	/// This is a read-only object.
	// 
	/// ASN.1 Definition:
	// 
	/// CallList ::= SEQUENCE {
	///		callList				[1] CallListList,
	///		callAlarmList			[2] CallAlarmListList,
	///		callQosAlarmList		[3] CallQosAlarmListList
	/// }
	/// 
	/// @version	$Revision: 1.7 $ $Date: 2003/11/12 22:03:24 $
	/// </summary>
	/// <seealso cref="DataObject">
	/// @see comm.SSAConnection
	/// @see comm.SSACommList
	/// @see Dictionary
	/// </seealso>
	
	public class CallList:DataObject
	{
		public const int ID_CALL_LIST = 0;
		public const int ID_CALL_ALARM_LIST = 1;
		public const int ID_CALL_QOS_ALARM_LIST = 2;
		private const long serialVersionUID = -6198906294894838192L;
		public CallListList callList = null;
		public CallAlarmListList callAlarmList = null;
		public CallQoSAlarmListList callQoSAlarmList = null;
		
		/// <summary>
		/// now it's time to continue decoding sub-fields in the
		/// appropriate locations for this object and pass them
		/// along to the appropriate place. The rest of this
		/// decoding will decode all the subfields within
		/// the provided "field" parameter and pass
		/// the attributes on up the chain. At the conclusion
		/// of the decoding, no remaining bits should remain
		/// in the "field" parameter. 
		/// </summary>
		/// <param name="data">the raw protocol input</param>
		/// <returns>the ending position of the input stream so upper layers may continue</returns>
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			// Every decoding failure leaves this method as SSACommException. A
			// MessageFormatException becomes code 13 and a CreateObjectException becomes code 2,
			// so callers need to catch only the one type.
			try
			{
				switch (field.getIntValue())
				{
					case ID_CALL_LIST: 
						// first check for opcode=2, getRefObject
						if (message.isGetRefObject())
							return decodeGetRefObjectMessage(data, callList);
						// decodeListField receives the current list and the class name, and its
						// result replaces the field. Keep the assignment, because the list may
						// still be null before the first message.
						callList = (CallListList)decodeListField(field, data, message, callList, java.lang.Class.FromType(typeof(CallListList)).getName());
						break;
					
					case ID_CALL_ALARM_LIST: 
						// first check for opcode=2, getRefObject
						if (message.isGetRefObject())
							return decodeGetRefObjectMessage(data, callAlarmList);
						callAlarmList = (CallAlarmListList) decodeListField(field, data, message, callAlarmList, java.lang.Class.FromType(typeof(CallAlarmListList)).getName());
						break;
					
					case ID_CALL_QOS_ALARM_LIST: 
						// first check for opcode=2, getRefObject
						if (message.isGetRefObject())
							return decodeGetRefObjectMessage(data, callQoSAlarmList);
						callQoSAlarmList = (CallQoSAlarmListList) decodeListField(field, data, message, callQoSAlarmList, java.lang.Class.FromType(typeof(CallQoSAlarmListList)).getName());
						break;
					
					default: 
						TraceLogger.LogWarning("Unknwon field: " + field);
						// Only field numbers 0, 1 and 2 are accepted. Any other number is logged
						// and rejected with code 13 before any list is touched.
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
			}
			catch (MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
		
			// A normal decode returns null. Only the GetRefObject path above hands an object back
			// to the caller.
			return null;
		}
		
		public virtual CallAlarmListList getCallAlarmList()
		{
			return callAlarmList;
		}
		
		public virtual CallListList getCallList()
		{
			return callList;
		}
		
		public virtual CallQoSAlarmListList getCallQoSAlarmList()
		{
			return callQoSAlarmList;
		}
		
		public virtual void  setCallAlarmList(CallAlarmListList callAlarmList)
		{
			this.callAlarmList = callAlarmList;
		}
		
		public virtual void  setCallList(CallListList callList)
		{
			this.callList = callList;
		}
		
		public virtual void  setCallQoSAlarmList(CallQoSAlarmListList callQoSAlarmList)
		{
			this.callQoSAlarmList = callQoSAlarmList;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("Index: ");
			buf.Append(base.getIndex());
			// Each present part ends with ")\n" and the next part begins with ", ". Parts that are
			// null are left out entirely, so a CallList with no lists prints only its index.
			if (callList != null)
			{
				buf.Append(", CallList: (");
				buf.Append(callList.ToString());
				buf.Append(")\n");
			}
			if (callAlarmList != null)
			{
				buf.Append(", CallAlarmList: (");
				buf.Append(callAlarmList.ToString());
				buf.Append(")\n");
			}
			if (callQoSAlarmList != null)
			{
				buf.Append(", CallQoSAlarmList : (");
				buf.Append(callQoSAlarmList.ToString());
				buf.Append(")\n");
			}
			return buf.ToString();
		}

		///<summary>
		/// This Class holds the Callinfo List and implements the 
		/// add and delete methods for adding and deleting objects
		/// from the list.
		///</summary>
		public class CallListList : SortedDataObjectList
		{
			///<summary>
			/// Static, do not change UID
			///</summary>
			private const long serialVersionUID = 8815574473327829535L;
			
			///<summary>
			///  Required Method to setup counting object to be returned
			///   for process by the Manager.
			///</summary>
			public override void afterAddObject(int index)
			{
				// Counts every insertion since the last resetCounts. The Manager is expected to
				// read the count and then reset it.
				addedCount++;
			}
			
			///<summary>
			///  Required Method to setup counting object to be returned
			///   for process by the Manager.
			///</summary>
			public override void beforeDeleteObject(int index)
			{
				// Called before the entry is removed, so the count includes entries still present
				// at this moment.
				deletedCount++;
			}
			
			/// <summary>
			/// The individual elements of the list are decoded and added to
			/// the list.
			/// </summary>
			/// <param name="data">the raw protocol input</param>
			/// <param name="index">the <tt>Cardinal</tt> that holds the indices for the underlying data portion
			///	                      of this portion of the message</param>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				// A GetRefObject message returns the referenced element at this index without
				// changing the list or the counters.
				try
				{
					// first check for opcode=2, getRefObject
					if (message.isGetRefObject())
						return decodeGetRefObjectMessage(data, index.getIntValue());
					
					// Take the entry before decoding. If this is read after decodeListField, a
					// removed entry is already gone and its callRef can no longer be reached to
					// clear the Call.
					CallInfo tmp = getElement(index.getIntValue());
					// since call identifiers cannot actually be created
					// unless we "talk" to CM, we just need to kind of pass
					// this through and hope the caller is polling every now and then...
					decodeListField(data, message, java.lang.Class.FromType(typeof(CallInfo)).getName(), index.getIntValue());
					// The entry existed before and is gone now, so this message deleted it. A
					// newly added or updated entry leaves the element non-null and skips the
					// clear.
					if (getElement(index.getIntValue()) == null)
					{
						if (tmp != null)
						{
							// The Call is found through the object reference held in the removed
							// CallInfo. The lookup may yield null, for example when the Call was
							// never referenced, so the null check below is required.
							Call call = (Call) getSw().getReferencedObject(tmp.getCallRef());
							if (call != null)
								call.clear();
						}
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			///<summary>
			/// Get method to return total number of objects added to this list since last reset of
			/// counters
			///</summary>
			public virtual int getAddedCount()
			{
				return addedCount;
			}
			
			///<summary>
			/// Get method to return total number of objects deleted since last reset of counters
			///</summary>
			public virtual int getDeletedCount()
			{
				return deletedCount;
			}
			
			///<summary>
			/// Get method to return the element Whose index (key) is passed in the parameter
			///</summary>
			public virtual CallInfo getElement(int key)
			{
				// Returns null when no entry is stored under the key. decodeFields relies on that
				// null to detect a deletion.
				return (CallInfo)base.get(key);
			}
			
			///<summary>
			/// Reset method to reset counters for add and delete
			///</summary>
			public virtual void  resetCounts()
			{
				// Clearing both counters together keeps added and deleted counts covering the same
				// period.
				addedCount = 0;
				deletedCount = 0;
			}
			
			///<summary>
			/// The Overriden method to return a representation of the list's elements
			///</summary>
			public override System.String ToString()
			{
				StringBuilder retval = new StringBuilder();
				if (!isEmpty())
				{
					// Entries are joined in the order values() yields them, with "\n" between
					// entries and none after the last. An empty list gives "".
					System.Object[] indices = values().toArray();
					
					
					for (int i = 0; i < indices.Length; i++)
					{
						retval.Append(((CallInfo)indices[i]).ToString());
						if (i < indices.Length - 1)
						{
							retval.Append("\n");
						}
					}
				}
				return retval.ToString();
			}
			
			///<summary>
			/// This is the counter for adds
			///</summary>
			private int addedCount = 0;
			
			///<summary>
			/// This is the counter for deletes
			///</summary>
			private int deletedCount = 0;
		}
		
		///<summary>
		/// This Class holds the CallAlarm List
		///</summary>
		public class CallAlarmListList : SortedDataObjectList
		{
			///<summary>
			/// Static, do not change UID
			///</summary>
			private const long serialVersionUID = 8815574473327829535L;
			
			///<summary>
			///  Required Method to setup counting object to be returned
			///   for process by the Manager.
			///</summary>
			public override void afterAddObject(int index)
			{
				addedCount++;
			}
			
			///<summary>
			///  Required Method to setup counting object to be returned
			///   for process by the Manager.
			///</summary>
			public override void beforeDeleteObject(int index)
			{
				deletedCount++;
			}
			
			/// <summary>
			/// The individual elements of the list are decoded and added to
			/// the list.
			/// </summary>
			/// <param name="data">the raw protocol input</param>
			/// <param name="index">the <tt>Cardinal</tt> that holds the indices for the underlying data portion
			///	                      of this portion of the message</param>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					// first check for opcode=2, getRefObject
					if (message.isGetRefObject())
						return decodeGetRefObjectMessage(data, index.getIntValue());
					
					// Same snapshot rule as in CallListList: the entry must be read before
					// decoding so that a deletion can be detected and its alarm cleared.
					CallAlarm_ListEntry tmp = getElement(index.getIntValue());
					decodeListField(data, message, java.lang.Class.FromType(typeof(CallAlarm_ListEntry)).getName(), index.getIntValue());
					if (getElement(index.getIntValue()) == null)
					{
						if (tmp != null)
						{
							// The Alarm sits directly in the entry, so no reference lookup is
							// needed here. An entry decoded without an alarm gives null, which the
							// check below skips.
							Alarm alarm = tmp.getCallAlarm();
							if (alarm != null)
								alarm.clear();
						}
					}
				}
				catch (MessageFormatException e)
				{
					// Unlike CallListList, this handler does not log the exception itself; only
					// the warning line is written.
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			///<summary>
			/// Get method to return total number of objects added to this list since last reset of
			/// counters
			///</summary>
			public virtual int getAddedCount()
			{
				return addedCount;
			}
			
			///<summary>
			/// Get method to return total number of objects deleted since last reset of counters
			///</summary>
			public virtual int getDeletedCount()
			{
				return deletedCount;
			}
			
			///<summary>
			/// Get method to return the element Whose index (key) is passed in the parameter
			///</summary>
			public virtual CallAlarm_ListEntry getElement(int key)
			{
				// Returns null for a missing key, which the deletion check in decodeFields depends
				// on.
				return (CallAlarm_ListEntry)base.get(key);
			}
			
			///<summary>
			/// Reset method to reset counters for add and delete
			///</summary>
			public virtual void  resetCounts()
			{
				addedCount = 0;
				deletedCount = 0;
			}
			
			///<summary>
			/// The Overriden method to return a representation of the list's elements
			///</summary>
			public override System.String ToString()
			{
				System.String retVal = "";
				if (!isEmpty())
				{
					// Same output format as CallListList.ToString: entries separated by "\n", and
					// "" for an empty list.
					System.Object[] indices = values().toArray();
					
					
					for (int i = 0; i < indices.Length; i++)
					{
						retVal = retVal + ((CallAlarm_ListEntry)indices[i]).ToString();
						if (i < indices.Length - 1)
						{
							retVal = retVal + "\n";
						}
					}
				}
				return retVal;
			}
			
			///<summary>
			/// This is the counter for adds
			///</summary>
			private int addedCount = 0;
			
			///<summary>
			/// This is the counter for deletes
			///</summary>
			private int deletedCount = 0;

		}
		
		///<summary>
		/// This Class holds the CallQoSAlarm List
		///</summary>
		public class CallQoSAlarmListList : SortedDataObjectList
		{
			///<summary>
			/// Static, do not change UID
			///</summary>
			private const long serialVersionUID = 8815574473327829535L;
			
			///<summary>
			///  Required Method to setup counting object to be returned
			///   for process by the Manager.
			///</summary>
			public override void afterAddObject(int index)
			{
				addedCount++;
			}
			
			///<summary>
			///  Required Method to setup counting object to be returned
			///   for process by the Manager.
			///</summary>
			public override void beforeDeleteObject(int index)
			{
				deletedCount++;
			}
			
			/// <summary>
			/// The individual elements of the list are decoded and added to
			/// the list.
			/// </summary>
			/// <param name="data">the raw protocol input</param>
			/// <param name="index">the <tt>Cardinal</tt> that holds the indices for the underlying data portion
			///	                      of this portion of the message</param>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					// first check for opcode=2, getRefObject
					if (message.isGetRefObject())
						return decodeGetRefObjectMessage(data, index.getIntValue());
					
					// No snapshot is taken in this list, so a deleted QoS entry clears nothing.
					// Added and deleted entries are still counted through the hooks above.
					decodeListField(data, message, java.lang.Class.FromType(typeof(CallQoSAlarm_ListEntry)).getName(), index.getIntValue());
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			///<summary>
			/// Get method to return total number of objects added to this list since last reset of
			/// counters
			///</summary>
			public virtual int getAddedCount()
			{
				return addedCount;
			}
			
			///<summary>
			/// Get method to return total number of objects deleted since last reset of counters
			///</summary>
			public virtual int getDeletedCount()
			{
				return deletedCount;
			}
			
			///<summary>
			/// Get method to return the element Whose index (key) is passed in the parameter
			///</summary>
			public virtual CallQoSAlarm_ListEntry getElement(int key)
			{
				return (CallQoSAlarm_ListEntry)base.get(key);
			}
			
			///<summary>
			/// Reset method to reset counters for add and delete
			///</summary>
			public virtual void  resetCounts()
			{
				addedCount = 0;
				deletedCount = 0;
			}
			
			///<summary>
			/// The Overriden method to return a representation of the list's elements
			///</summary>
			public override System.String ToString()
			{
				System.String retVal = "";
				if (!isEmpty())
				{
					// Same output format as the other two lists.
					System.Object[] indices = values().toArray();
					
					
					for (int i = 0; i < indices.Length; i++)
					{
						retVal = retVal + ((CallQoSAlarm_ListEntry)indices[i]).ToString();
						if (i < indices.Length - 1)
						{
							retVal = retVal + "\n";
						}
					}
				}
				return retVal;
			}
			
			///<summary>
			/// This is the counter for adds
			///</summary>
			private int addedCount = 0;
			
			///<summary>
			/// This is the counter for deletes
			///</summary>
			private int deletedCount = 0;
		}
		
		/// <summary>
		/// This is the "CallInfo" subclass for the CallList object
		/// It implements the objectPath semantics
		/// </summary>
		public class CallInfo:DataObject
		{
			public const int ID_CALL_INFO = 0;

			///<summary>
			/// Static, do not change UID
			///</summary>
			private const long serialVersionUID = 1L;
			
			public Identifier callRef;
			
			/// <summary>
			/// Public constructor.
			/// </summary>
			public CallInfo()
				:base()
			{
				callRef = null;
			}
			
			/// <summary>
			/// Public constructor. Sets the index and call.
			/// </summary>
			public CallInfo(int index)
			{
				// The index is set so the entry matches its key in the owning list.
				setIndex(index);
				callRef = null;
			}
			
			/// <summary>
			/// now it's time to continue decoding sub-fields in the
			/// appropriate locations for this object and pass them
			/// along to the appropriate place. The rest of this
			/// decoding will decode all the subfields within
			/// the provided "field" parameter and pass
			/// the attributes on up the chain. At the conclusion
			/// of the decoding, no remaining bits should remain
			/// in the "field" parameter. 
			/// </summary>
			/// <param name="data">the raw protocol input</param>
			/// <returns>the ending position of the input stream so upper layers may continue</returns>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					// CallInfo has a single field, number 0; any other number is rejected with
					// code 13.
					switch (field.getIntValue())
					{
						case ID_CALL_INFO: 
							// The current callRef is passed in, and the decoded result replaces
							// it.
							callRef = decodeCallRefField(field, data, message, callRef);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new SSACommException(SSACommException.DECODING_ERROR);
						}
				}
				catch (MessageFormatException e)
				{
					// A MessageFormatException is reported as code 13. This method has no
					// CreateObjectException handler.
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				return null;
			}
			
			/// <summary>
			/// Get the reference.
			/// </summary>
			public virtual Identifier getCallRef()
			{
				return callRef;
			}
			
			/// <summary>
			/// Set the ref value.
			/// </summary>
			public virtual void  setCallRef(Identifier callRef)
			{
				this.callRef = callRef;
			}
			
			/// <summary>
			/// Get the ouput type.
			/// </summary>
			public override System.String ToString()
			{
				StringBuilder buf = new StringBuilder();
				buf.Append("Index: ");
				buf.Append(getIndex());
				if (callRef != null)
				{
					buf.Append(", CallInfo: ");
					buf.Append(callRef.ToString());
				}
				else
				{
					// A missing reference is printed as "<null>" so the index is still shown.
					buf.Append(", CallInfo: <null>");
				}
				return buf.ToString();
			}
		}
		
		/// <summary>
		/// This is the "CallAlarm" subclass for the CallList object
		/// It implements the objectPath semantics
		/// </summary>
		public class CallAlarm_ListEntry:DataObject
		{
			public const int ID_Alarm = 0;
			///<summary>
			/// Static, do not change UID
			///</summary>
			private const long serialVersionUID = 1L;
			public Alarm alarm; // this is provided for object decoding 
			
			/// <summary>
			/// Public constructor.
			/// </summary>
			public CallAlarm_ListEntry()
			{
				alarm = null;
			}
			
			/// <summary>
			/// Public constructor. Sets the index and call.
			/// </summary>
			public CallAlarm_ListEntry(int index)
			{
				setIndex(index);
				alarm = null;
			}
			
			/// <summary>
			/// now it's time to continue decoding sub-fields in the
			/// appropriate locations for this object and pass them
			/// along to the appropriate place. The rest of this
			/// decoding will decode all the subfields within
			/// the provided "field" parameter and pass
			/// the attributes on up the chain. At the conclusion
			/// of the decoding, no remaining bits should remain
			/// in the "field" parameter. 
			/// </summary>
			/// <param name="data">the raw protocol input</param>
			/// <returns>the ending position of the input stream so upper layers may continue</returns>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					// Only field 0 is valid for an alarm entry; anything else is rejected with
					// code 13.
					if (field.getIntValue() != ID_Alarm)
					{
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}

					alarm = (Alarm) decodeEmbeddedObjectField(data, message, alarm, java.lang.Class.FromType(typeof(Alarm.CallAlarm)).getName());
				}
				catch (SSACommException e)
				{
					// Any SSACommException raised in this method, including one with code 2, is
					// rethrown as code 13.
					TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.getMessage());
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				
				return null;
			}
			
			/// <summary>
			/// Get my object.
			/// </summary>
			public virtual Alarm getCallAlarm()
			{
				return alarm;
			}
			
			/// <summary>
			/// Set my object.
			/// </summary>
			public virtual void  setCallAlarm(Alarm an_alarm)
			{
				alarm = an_alarm;
			}
			
			/// <summary>
			/// Get the ouput type.
			/// </summary>
			public override System.String ToString()
			{
				System.String retVal = "Index: " + getIndex();
				if (alarm != null)
				{
					return retVal + ", Alarm: " + alarm.ToString();
				}
				
				// An entry without an alarm prints "<null>" instead of failing.
				return retVal + ", Alarm: <null>";
			}
		}
		
		/// <summary>
		/// This is the "CallQoSAlarm" subclass for the CallList object
		/// It implements the objectPath semantics
		/// </summary>
		public class CallQoSAlarm_ListEntry:DataObject
		{
			public const int ID_CallQoSAlarm = 0;
			///<summary>
			/// Static, do not change UID
			///</summary>
			private const long serialVersionUID = 1L;
			public Alarm.CallQoSAlarm qosalarm; // this is provided for object decoding 
			
			/// <summary>
			/// Public constructor.
			/// </summary>
			public CallQoSAlarm_ListEntry()
			{
				qosalarm = null;
			}
			
			/// <summary>
			/// Public constructor. Sets the index and call.
			/// </summary>
			public CallQoSAlarm_ListEntry(int index)
			{
				setIndex(index);
				qosalarm = null;
			}
			
			/// <summary>
			/// now it's time to continue decoding sub-fields in the
			/// appropriate locations for this object and pass them
			/// along to the appropriate place. The rest of this
			/// decoding will decode all the subfields within
			/// the provided "field" parameter and pass
			/// the attributes on up the chain. At the conclusion
			/// of the decoding, no remaining bits should remain
			/// in the "field" parameter. 
			/// </summary>
			/// <param name="data">the raw protocol input</param>
			/// <returns>the ending position of the input stream so upper layers may continue</returns>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					// Only field 0 is valid for a QoS alarm entry.
					if (field.getIntValue() != ID_CallQoSAlarm)
					{
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}

					qosalarm = (Alarm.CallQoSAlarm) decodeEmbeddedObjectField(data, message, qosalarm, java.lang.Class.FromType(typeof(Alarm.CallQoSAlarm)).getName());
				}
				catch (SSACommException e)
				{
					// Every SSACommException raised here is reported as code 13, whatever its
					// original code.
					TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.getMessage());
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				
				return null;
			}
			
			/// <summary>
			/// Get my object.
			/// </summary>
			public virtual Alarm.CallQoSAlarm getCallQoSAlarm()
			{
				return qosalarm;
			}
			
			/// <summary>
			/// Set my object.
			/// </summary>
			public virtual void  setCallQoSAlarm(Alarm.CallQoSAlarm an_alarm)
			{
				qosalarm = an_alarm;
			}
			
			/// <summary>
			/// Get the ouput type.
			/// </summary>
			public override System.String ToString()
			{
				System.String retVal = "Index: " + getIndex();
				if (qosalarm != null)
				{
					return retVal + ", QoSAlarm: " + qosalarm.ToString();
				}
				
				// An entry without a QoS alarm prints "<null>".
				return retVal + ", QoSAlarm: <null>";
			}
		}
	}
}
