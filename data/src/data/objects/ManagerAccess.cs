/*
 * Models manager access records as a three-level tree of DataObjects decoded from field-numbered
 * messages: ManagerAccess holds an AccessRecordsList, that list holds AccessRecord entries by
 * index, and each AccessRecord holds a ChangeList of ChangeEntry items. At each level decodeFields
 * dispatches on a field or index number. A list-valued field either answers a get-ref-object
 * message through decodeGetRefObjectMessage and returns its result, or passes the current list to
 * decodeListField along with the element type's full name. Failures are logged through TraceLogger
 * and rethrown as SSACommException carrying a decoding or implementation error code.
 */
using System;
using System.Collections;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using data;
using data.basictypes;
using data.enums;

/// 
/// <P> Description: This specifically handles reading and report on specific
///  information being sent from the ssAgent. </P>
/// 
namespace data.objects
{
	
	/// <summary>This specific class aggregates data sent from the ssAgent.
	/// </summary>
	
	[Serializable]
	public class ManagerAccess:DataObject
	{
		/// <summary>
		/// This is the only field id ManagerAccess accepts; any other number takes the default
		/// branch and fails.
		/// </summary>
		public const int ID_ACCESS_RECORDS = 0;
		
		/// <summary>The serialVersionUID. </summary>
		[NonSerialized()]
		internal new const long serialVersionUID = 1L;
		
		/// <summary>
		/// Null until the first ID_ACCESS_RECORDS field is decoded; decodeFields passes the current
		/// value into decodeListField and keeps the list it returns.
		/// </summary>
		public AccessRecordsList accessRecords;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public ManagerAccess()
		{
			accessRecords = null;
		}
		
		/// <summary>
		/// The index goes to the DataObject base and is what getIndex reports in ToString.
		/// </summary>
		public ManagerAccess(int index) : base(index)
		{
			accessRecords = null;
		}
		
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					// A get-ref-object message returns at once with the result of
					// decodeGetRefObjectMessage for the existing list, which may still be null,
					// and leaves accessRecords unassigned. Any other message decodes into the list
					// and the method falls through to return null.
					case ID_ACCESS_RECORDS:  if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, accessRecords);
					}
					accessRecords = (AccessRecordsList) decodeListField(field, data, message, accessRecords, typeof(AccessRecordsList).FullName); break;
					
					// An unrecognized field id is logged as a warning and raised as
					// DECODING_ERROR, so unlike LoadableModule this class does not silently skip
					// unknown fields.
					default: 
						TraceLogger.LogWarning("Unknwon field: " + field.ToString());
						throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
					
				}
			}
			catch (MessageFormatException e)
			{
                // A malformed message is logged with the field's name from getFieldIDName and
                // surfaces as DECODING_ERROR, while a failure to create an object surfaces as
                // IMPLEMENTATION_ERROR; callers see only SSACommException for these two cases.
                TraceLogger.LogException(e);
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException e)
			{
                TraceLogger.LogException(e);
				throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
		
		public virtual AccessRecordsList getAccessRecords()
		{
			return accessRecords;
		}
		
		public override System.String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Index: ");
			sb.Append(getIndex());
			if (accessRecords != null)
			{
				sb.Append(", AccessRecords: (");
				sb.Append(accessRecords.ToString());
				sb.Append(")");
			}
			return sb.ToString();
		}
		
		[Serializable]
		public class AccessRecordsList:SortedDataObjectList
		{
			[NonSerialized()]
			internal new const long serialVersionUID = 1L;
			
			/// <summary>
			/// Here the third argument is the element index, not a field id. A get-ref-object
			/// message returns the decode result for that index; any other message goes to
			/// decodeListField for the entry at that index, with AccessRecord named as the element
			/// type.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, typeof(AccessRecord).FullName, index.getIntValue());
				}
				catch (MessageFormatException e)
				{
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
                    TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			/// <summary>
			/// Casts whatever get returns for the key; an entry of another type would throw
			/// InvalidCastException, while a null from get passes through as null.
			/// </summary>
			public virtual AccessRecord getElement(int key)
			{
				return ((AccessRecord) (this.get(key)));
			}
			
			/// <summary>
			/// Joins the entries' texts with newlines in the order values() returns them, with no
			/// trailing newline: entries a, b and c give a, newline, b, newline, c, and an empty
			/// list gives an empty string.
			/// </summary>
			public override System.String ToString()
			{
				StringBuilder sb = new StringBuilder();
				if (!this.isEmpty())
				{
					Object[] entries = this.values().toArray();
					for (int i = 0; i < entries.Length; i++)
					{
						sb.Append(((AccessRecord) entries[i]).ToString());
						if (i < entries.Length - 1)
						{
							sb.Append("\n");
						}
					}
				}
				return sb.ToString();
			}
		}
		
		[Serializable]
		public class AccessRecord : DataObject
		{
			/// <summary>
			/// The constants are listed alphabetically but take the values 0 to 8. decodeFields
			/// matches on the value, so their order here does not matter, but each value must stay
			/// unique.
			/// </summary>
			public const int ID_ACCESS_TIME = 0;
			public const int ID_CHANGE_LIST = 8;
			public const int ID_HOST_LOGIN = 4;
			public const int ID_MANAGER_IP_ADDRESS = 2;
			public const int ID_MANAGER_MAC_ADDRESS = 3;
			public const int ID_REBOOT_TIME = 6;
			public const int ID_RESULT = 7;
			public const int ID_SWITCH_ACCESS_TYPE = 5;
			public const int ID_SWITCH_ACCOUNT = 1;
			
			/// <summary>The serialVersionUID. </summary>
			[NonSerialized()]
			internal new const long serialVersionUID = 1L;
			
			public AbsoluteTime accessTime;
			
			public ChangeList changeList;
			
			public SSIString hostLogin;
			
			public IPAddress managerIPAddress;
			
			public MACAddress managerMACAddress;
			
			public SSIString rebootTime;
			
			public AuditTrailResultEnum result;
			
			public SwitchAccessTypeEnum switchAccessType;
			
			public SSIString switchAccount;
			
			/// <summary>
			/// Constructor.
			/// </summary>
			public AccessRecord()
			{
				accessTime = null;
				switchAccount = null;
				managerIPAddress = null;
				managerMACAddress = null;
				hostLogin = null;
				switchAccessType = null;
				rebootTime = null;
				result = null;
				changeList = null;
			}
			
			public AccessRecord(int index) : base(index)
			{
				accessTime = null;
				switchAccount = null;
				managerIPAddress = null;
				managerMACAddress = null;
				hostLogin = null;
				switchAccessType = null;
				rebootTime = null;
				result = null;
				changeList = null;
			}
			
			/// <summary>
			/// Fields 0 to 7 are plain values stored directly. Field 8, the change list, follows
			/// the same get-ref-object or list path as the record list in ManagerAccess, so only a
			/// get-ref-object message for that field returns non-null.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_ACCESS_TIME: accessTime = decodeAbsoluteTimeField(field, data, message); break;
						

						case ID_SWITCH_ACCOUNT: switchAccount = decodeSSIStringField(field, data, message); break;
						

						case ID_MANAGER_IP_ADDRESS: managerIPAddress = decodeIPAddressField(field, data, message); break;
						

						case ID_MANAGER_MAC_ADDRESS: managerMACAddress = decodeMACAddressField(field, data, message); break;
						

						case ID_HOST_LOGIN: hostLogin = decodeSSIStringField(field, data, message); break;
						

						case ID_SWITCH_ACCESS_TYPE: switchAccessType = (SwitchAccessTypeEnum) decodeEnumField(field, data, message, typeof(SwitchAccessTypeEnum).FullName); break;
						

						case ID_REBOOT_TIME: rebootTime = decodeSSIStringField(field, data, message); break;
						

						case ID_RESULT: result = (AuditTrailResultEnum) decodeEnumField(field, data, message, typeof(AuditTrailResultEnum).FullName); break;
						

						case ID_CHANGE_LIST:  if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, changeList);
					}
					changeList = (ChangeList) decodeListField(field, data, message,changeList, typeof(ChangeList).FullName); break;					
							
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field.ToString());
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException e)
				{
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
                    TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual AbsoluteTime getAccessTime()
			{
				return accessTime;
			}
			
			public virtual ChangeList getChangeList()
			{
				return changeList;
			}
			
			public virtual SSIString getHostLogin()
			{
				return hostLogin;
			}
			
			public virtual IPAddress getManagerIPAddress()
			{
				return managerIPAddress;
			}
			
			public virtual MACAddress getManagerMACAddress()
			{
				return managerMACAddress;
			}

			public virtual SSIString getRebootTime()
			{
				return rebootTime;
			}
			
			public virtual AuditTrailResultEnum getResult()
			{
				return result;
			}
			
			public virtual SwitchAccessTypeEnum getSwitchAccessType()
			{
				return switchAccessType;
			}
			
			public virtual SSIString getSwitchAccount()
			{
				return switchAccount;
			}
			
			/// <summary>Check whether the code is a failure.
			/// </summary>
			public virtual bool isFailure()
			{
				// A null result counts as no failure; otherwise the answer is whatever
				// result.equals reports when compared with the integer 1.
				return result != null && result.equals(1);
			}
			
			/// <summary>
			/// The index is always printed, and every other member is added as a comma-separated
			/// label and value only when it is non-null. The change list is wrapped in parentheses,
			/// with its entries on separate lines.
			/// </summary>
			public override System.String ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("Index: ");
				sb.Append(getIndex());
				if (accessTime != null)
				{
					sb.Append(", AccessTime: ");
					sb.Append(accessTime.ToString());
				}
				if (switchAccount != null)
				{
					sb.Append(", SwitchAccount: ");
					sb.Append(switchAccount.ToString());
				}
				if (managerIPAddress != null)
				{
					sb.Append(", ManagerIPAddress: ");
					sb.Append(managerIPAddress.ToString());
				}
				if (managerMACAddress != null)
				{
					sb.Append(", ManagerMACAddress: ");
					sb.Append(managerMACAddress.ToString());
				}
				if (hostLogin != null)
				{
					sb.Append(", HostLogin: ");
					sb.Append(hostLogin.ToString());
				}
				if (switchAccessType != null)
				{
					sb.Append(", SwitchAccessType: ");
					sb.Append(switchAccessType.ToString());
				}
				if (rebootTime != null)
				{
					sb.Append(", RebootTime: ");
					sb.Append(rebootTime.ToString());
				}
				if (result != null)
				{
					sb.Append(", Result: ");
					sb.Append(result.ToString());
				}
				if (changeList != null)
				{
					sb.Append(", ChangeList: (");
					sb.Append(changeList.ToString());
					sb.Append(")");
				}
				return sb.ToString();
			}
		}
		
		[Serializable]
		public class ChangeList:SortedDataObjectList
		{
			[NonSerialized()]
			internal new const long serialVersionUID = 1L;
			
			/// <summary>
			/// Follows the same index-based pattern as AccessRecordsList, with ChangeEntry as the
			/// element type.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, typeof(ChangeEntry).FullName, index.getIntValue());
				}
				catch (MessageFormatException e)
				{
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
                    TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual ChangeEntry getElement(int key)
			{
				return ((ChangeEntry) (this.get(key)));
			}
			
			/// <summary>
			/// Uses the same newline-joined layout as the access record list, and an empty list
			/// gives an empty string.
			/// </summary>
			public override System.String ToString()
			{
				StringBuilder sb = new StringBuilder();
				if (!this.isEmpty())
				{
					Object[] entries = this.values().toArray();
					for (int i = 0; i < entries.Length; i++)
					{
						sb.Append(((ChangeEntry) entries[i]).ToString());
						if (i < entries.Length - 1)
						{
							sb.Append("\n");
						}
					}
				}
				return sb.ToString();
			}
		}
		
		
		[Serializable]
		public class ChangeEntry : DataObject
		{
			public const int ID_FORM_CHANGED = 0;
			public const int ID_ITEM_CHANGED = 1;
			public const int ID_MULTIPLE_CHANGES = 2;

			/// <summary>The serialVersionUID. </summary>
			[NonSerialized()]
			internal new const long serialVersionUID = 1L;
			
			public ManagerFormEnum formChanged;
			
			public SSIString itemChanged;
			
			/// <summary>
			/// As a plain bool it reads false both when decoded as false and when never decoded;
			/// ToString prints it unconditionally.
			/// </summary>
			public bool multipleChanges;
			
			/// <summary>
			/// Constructor.
			/// </summary>
			public ChangeEntry()
			{
				formChanged = null;
				itemChanged = null;
				multipleChanges = false;
			}
			
			public ChangeEntry(int index) : base(index)
			{
				formChanged = null;
				itemChanged = null;
				multipleChanges = false;
			}
			
			/// <summary>
			/// Accepts only ids 0 to 2, and anything else fails with DECODING_ERROR; each decoded
			/// value replaces any earlier one.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_FORM_CHANGED: formChanged = (ManagerFormEnum) decodeEnumField(field, data, message, typeof(ManagerFormEnum).FullName); break;
						

						case ID_ITEM_CHANGED: itemChanged = decodeSSIStringField(field, data, message); break;
						

						case ID_MULTIPLE_CHANGES: multipleChanges = decodeBooleanField(field, data, message); break;						
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field.ToString());
							throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException e)
				{
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
                    TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual ManagerFormEnum getFormChanged()
			{
				return formChanged;
			}
			
			public virtual SSIString getItemChanged()
			{
				return itemChanged;
			}
			
			public virtual bool isMultipleChanges()
			{
				return multipleChanges;
			}
			
			public override System.String ToString()
			{
				StringBuilder sb = new StringBuilder();
				sb.Append("Index: ");
				sb.Append(getIndex());
				if (formChanged != null)
				{
					sb.Append(", FormChanged: ");
					sb.Append(formChanged.ToString());
				}
				if (itemChanged != null)
				{
					sb.Append(", ItemChanged: ");
					sb.Append(itemChanged.ToString());
				}
				sb.Append(", MultipleChanges: ");
				sb.Append(multipleChanges);
				return sb.ToString();
			}
		}
	}
}
