/*
 * Decodes location data from bit-level protocol messages into nested objects. A LocationTable
 * holds one LocationList of Location entries, and each Location can hold a LocationAlarmList of
 * LocationAlarmEntry items that each wrap one alarm. Every class overrides decodeFields, which
 * receives one field id (or list index) per call, stores the decoded value in a public field and
 * returns null. For get-ref-object messages it instead returns whatever decodeGetRefObjectMessage
 * yields for the current value. Message-format errors are rethrown as SSA_DATA_CORRUPTED and
 * object-creation errors as SSA_OUT_OF_MEMORY.
 */
using System;
using System.Collections;
using System.Text;
using data;
using data.basictypes;
using data.enums;
using comm;

namespace data.objects
{

	public class LocationTable:DataObject
	{
		/// <summary>
		/// The only field id the table accepts; its single field is the location list.
		/// </summary>
		public const int ID_LOCATIONS = 0;
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Null until a message carrying field 0 has been decoded. Later decodes pass the current
		/// list back in, so it can be extended rather than replaced.
		/// </summary>
		public LocationList locations;

		public LocationTable():base()
		{
			locations=null;
		}

		public LocationTable(int index):base(index)
		{
			locations=null;
		}

		/// <summary>
		/// Any id other than ID_LOCATIONS is rejected before the message type is looked at, so a
		/// get-ref-object request for another id also fails as corrupted.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				if (field.getIntValue() != ID_LOCATIONS)
				{
					throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
				}
				// A get-ref-object message is answered from the existing list and leaves the
				// locations field unchanged.
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, locations);
				}
				// Passes the current list and the class name of LocationList to the base decoder,
				// then stores the returned object cast back to LocationList.
				locations = (LocationList)decodeListField(field, data, message, locations, java.lang.Class.FromType(typeof(LocationTable.LocationList)).getName());
			}
			catch (MessageFormatException e)
			{
				throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
			}
			catch (CreateObjectException e)
			{
				throw new SSACommException(SSACommException.SSA_OUT_OF_MEMORY);
			}
			// Null tells the caller that the field was stored in this object and there is no
			// referenced object to hand back.
			return null;
		}

		public virtual LocationList getLocationList()
		{
			return locations;
		}

		public override string ToString()
		{
			// Gives "Index: n" alone while no list is decoded. Otherwise it appends the list in
			// parentheses, followed by a trailing newline.
			string str = "Index: " + getIndex();
			if (locations != null)
			{
				str = str + ", LocationList: (" + locations.ToString() + ")\n";
			}

		    return str;
		}
        
		///<summary>
		///Location Class
		///</summary>
		public class Location:DataObject
		{
			/// <summary>
			/// Wire field ids for a location, declared out of numeric order. The switch in
			/// decodeFields covers every value from 0 to 10.
			/// </summary>
			public const int ID_CURRENT_CALLS=5;
			public const int ID_ALARMS=6;
			public const int ID_MAX_CALLS=4;
			public const int ID_NAME=0;
			public const int ID_PARENT_LOCATION=3;
			public const int ID_SUBNET_ADDRESS=1;
			public const int ID_SUBNET_MASK=2;
			public const int ID_MAX_EXTERNAL=7;
			public const int ID_EXTERNAL_CALLS=8;
			public const int ID_MAX_INTERNAL=9;
			public const int ID_INTERNAL_CALLS=10;
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Each field stays null until a message carrying its id has been decoded; both
			/// constructors reset all eleven to null.
			/// </summary>
			public Cardinal currentCalls;
			public Cardinal maxCalls;
			public SSIString name;
			public Identifier parentLocation;
			public IPAddress subnetAddress;
			public IPAddress subnetMask;
			public LocationAlarmList locationAlarmList;
			public Cardinal maxExternal;
			public Cardinal externalCalls;
			public Cardinal maxInternal;
			public Cardinal internalCalls;

			public Location():base()
			{
				name=null;
				subnetAddress=null;
				subnetMask=null;
				parentLocation=null;
				maxCalls=null;
				currentCalls=null;
				locationAlarmList=null;
				maxExternal=null;
				externalCalls=null;
				maxInternal=null;
				internalCalls=null;
			}

			public Location(int index):base(index)
			{
				name=null;
				subnetAddress=null;
				subnetMask=null;
				parentLocation=null;
				maxCalls=null;
				currentCalls=null;
				locationAlarmList=null;
				maxExternal=null;
				externalCalls=null;
				maxInternal=null;
				internalCalls=null;
			}

			/// <summary>
			/// Decodes exactly one field per call, chosen by the field id. Scalar fields are
			/// overwritten, and an unknown id throws SSA_DATA_CORRUPTED.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						case ID_NAME:
							name = decodeSSIStringField(field, data, message);
							break;
						case ID_SUBNET_ADDRESS:
							subnetAddress = decodeIPAddressField(field, data, message);
							break;
						case ID_SUBNET_MASK:
							subnetMask = decodeIPAddressField(field, data, message);
							break;
						case ID_PARENT_LOCATION:
							// The parent is decoded as a reference field, so it holds an
							// Identifier rather than a nested Location.
							parentLocation = decodeRefField(field, data, message);
							break;
						case ID_MAX_CALLS:
							maxCalls = decodeCardinalField(field, data, message);
							break;
						case ID_CURRENT_CALLS:
							currentCalls = decodeCardinalField(field, data, message);
							break;
						// Alarms are the only location field that answers a get-ref-object
						// request. All other ids decode the same way whatever the message type.
						case ID_ALARMS:
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, locationAlarmList);
							}
							// As with the table, the current alarm list is passed in, so repeated
							// alarm messages build on the same list.
							locationAlarmList = (LocationAlarmList)decodeListField(field, data, message, locationAlarmList, java.lang.Class.FromType(typeof(LocationTable.LocationAlarmList)).getName());
							break;
						case ID_MAX_EXTERNAL:
							maxExternal = decodeCardinalField(field, data, message);
							break;
						case ID_EXTERNAL_CALLS:
							externalCalls = decodeCardinalField(field, data, message);
							break;
						case ID_MAX_INTERNAL:
							maxInternal = decodeCardinalField(field, data, message);
							break;
						case ID_INTERNAL_CALLS:
							internalCalls = decodeCardinalField(field, data, message);
							break;
						default:
							throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);

					}
				}
				catch (MessageFormatException e)
				{
					throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
				}
				catch (CreateObjectException e)
				{
					throw new SSACommException(SSACommException.SSA_OUT_OF_MEMORY);
				}
				return null;
			}

			public virtual Cardinal getCurrentCalls()
			{
				return currentCalls;
			}

			/// <summary>
			/// Returns the limit as a double: a raw value of 40 gives 40.0, while a raw value of
			/// 99999 gives NaN. Callers must therefore test with double.IsNaN, since NaN never
			/// compares equal. maxCalls must already be decoded, because a null field makes the
			/// getIntValue call fail.
			/// </summary>
			public virtual double getMaxCalls()
			{
				if (maxCalls.getIntValue() == 99999)
				{
					return System.Double.NaN;
				}
				else
					return maxCalls.getIntValue();
			}

			public virtual SSIString getName()
			{
				return name;
			}

			public virtual Identifier getParentLocation()
			{
				return parentLocation;
			}

			public virtual IPAddress getSubnetAddress()
			{
				return subnetAddress;
			}

			public virtual IPAddress getSubnetMask()
			{
				return subnetMask;
			}

			public virtual LocationAlarmList getLocationAlarmList()
			{
				return locationAlarmList;
			}

			/// <summary>
			/// Applies the same 99999-to-NaN rule as getMaxCalls, and likewise needs maxExternal to
			/// be decoded first.
			/// </summary>
			public virtual double getMaxExternal()
			{
				if (maxExternal.getIntValue() == 99999)
				{
					return System.Double.NaN;
				}
				else
					return maxExternal.getIntValue();
			}

			public virtual Cardinal getExternalCalls()
			{
				return externalCalls;
			}

			/// <summary>
			/// Applies the same 99999-to-NaN rule as getMaxCalls, and likewise needs maxInternal to
			/// be decoded first.
			/// </summary>
			public virtual double getMaxInternal()
			{
				if (maxInternal.getIntValue() == 99999)
				{
					return System.Double.NaN;
				}
				else
					return maxInternal.getIntValue();
			}

			public virtual Cardinal getInternalCalls()
			{
				return internalCalls;
			}

			/// <summary>
			/// Appends only the fields that are non-null, in a fixed order. A location with just
			/// index 3 and name "A" decoded prints "Index: 3, Name: A".
			/// </summary>
			public override string ToString()
			{
				string str = "Index: " + getIndex();
				if (name != null)
				{
					str = str + ", Name: " + name.ToString();
				}
				if (subnetAddress != null)
				{
					str = str + ", SubnetAddress: " + subnetAddress.ToString();
				}
				if (subnetMask != null)
				{
					str = str + ", SubnetMask: " + subnetMask.ToString();
				}
				if (parentLocation != null)
				{
					str = str + ", ParentLocation: " + parentLocation.ToString();
				}
				if (maxCalls != null)
				{
					str = str + ", MaxCalls: " + maxCalls.ToString();
				}
				if (currentCalls != null)
				{
					str = str + ", CurrentCalls: " + currentCalls.ToString();
				}
				if (locationAlarmList != null)
				{
					str = str + ", LocationAlarmList: " + locationAlarmList.ToString();
				}
				if (maxExternal != null)
				{
					str = str + ", MaxExternal: " + maxExternal.ToString();
				}
				if (externalCalls != null)
				{
					str = str + ", ExternalCalls: " + externalCalls.ToString();
				}
				if (maxInternal != null)
				{
					str = str + ", MaxInternal: " + maxInternal.ToString();
				}
				if (internalCalls != null)
				{
					str = str + ", InternalCalls: " + internalCalls.ToString();
				}
				return str;
			}
		}



		/// <summary>
		///  List of locations
		/// </summary>
		public class LocationList:SortedDataObjectList
		{
			private const long serialVersionUID = 1L;

			/// <summary>
			/// The Cardinal here is an element index, not a field id, and it is passed on as an
			/// int. Elements are built under the Location class name.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, java.lang.Class.FromType(typeof(LocationTable.Location)).getName(), index.getIntValue());
				}
				catch (MessageFormatException e)
				{
					throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
				}
				catch (CreateObjectException e)
				{
					throw new SSACommException(SSACommException.SSA_OUT_OF_MEMORY);
				}
				return null;
			}

			public virtual Location getElement(int key)
			{
				// Fetches the entry by key from the base list and casts it to Location.
				return (Location) base.get(key);
			}

			/// <summary>
			/// Joins each Location's text with a newline between entries and none after the last,
			/// so two entries give "A\nB". An empty list gives "".
			/// </summary>
			public override string ToString()
			{
				StringBuilder str = new StringBuilder("");
				if (!isEmpty())
				{
					// Entries appear in the order that values() yields them.
					object[] list = values().toArray();
					for (int i = 0; i < list.Length; i++)
					{
						str.Append(((Location) list[i]).ToString());
						if (i < list.Length - 1)
						{
							str.Append("\n");
						}
					}
				}
				return str.ToString();
			}
		}

		///<summary>
		///List of location alarms
		///</summary>
		public class LocationAlarmList:SortedDataObjectList
		{
			private const long serialVersionUID = -276816124815611858L;

			/// <summary>
			/// Uses the same index-based scheme as LocationList, but builds LocationAlarmEntry
			/// elements.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, java.lang.Class.FromType(typeof(LocationTable.LocationAlarmEntry)).getName(), index.getIntValue());
				}
				catch (MessageFormatException e)
				{
					throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
				}
				catch (CreateObjectException e)
				{
					throw new SSACommException(SSACommException.SSA_OUT_OF_MEMORY);
				}
				return null;
			}

			public virtual LocationAlarmEntry getElement(int key)
			{
				return (LocationAlarmEntry) base.get(key);
			}

			/// <summary>
			/// Uses the same newline-joined format as LocationList.ToString, and returns "" for an
			/// empty list.
			/// </summary>
			public override string ToString()
			{
				StringBuilder str = new StringBuilder("");
				if (!isEmpty())
				{
					object[] list = values().toArray();
					for (int i = 0; i < list.Length; i++)
					{
						str.Append(((LocationAlarmEntry) list[i]).ToString());
						if (i < list.Length - 1)
						{
							str.Append("\n");
						}
					}
				}
				return str.ToString();
			}
		}

		///<summary>
		///Location Alarm Class
		///</summary>
		public class LocationAlarmEntry:DataObject
		{
			/// <summary>
			/// The only field id an alarm entry accepts; any other id is rejected as corrupted.
			/// </summary>
			public const int ID_ALARM_INFO=0;
			private const long serialVersionUID = 1L;
			public Alarm.LocationAlarm locationAlarm;

			public LocationAlarmEntry():base()
			{
				locationAlarm=null;
			}

			public LocationAlarmEntry(int index):base(index)
			{
				locationAlarm=null;
			}

			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() != ID_ALARM_INFO)
					{
						throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
					}
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, locationAlarm);
					}
					// The alarm is decoded as an embedded object rather than a reference. The
					// current value and the LocationAlarm class name are passed to the base
					// decoder.
					locationAlarm=(Alarm.LocationAlarm)decodeEmbeddedObjectField(data, message, locationAlarm,java.lang.Class.FromType(typeof(Alarm.LocationAlarm)).getName());
				}
				catch (MessageFormatException e)
				{
					throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
				}
				catch (CreateObjectException e)
				{
					throw new SSACommException(SSACommException.SSA_OUT_OF_MEMORY);
				}
				return null;
			}

			public virtual Alarm.LocationAlarm getLocationAlarm()
			{
				return locationAlarm;
			}

			public override string ToString()
			{
				string str = "Index: " + getIndex();
				if (locationAlarm != null)
				{
					str = str + ", LocationAlarm: (" + locationAlarm.ToString() + ")";
				}
				return str;
			}
		}
	}
}
