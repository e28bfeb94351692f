using System;
using System.Text;
namespace data
{
	
	/// <summary> Description of an update to a DataObject field.
	/// 
	/// <P>This class has been extended to store Field and Parent field details.</P>
	/// </summary>
	public class DataObjectUpdate
	{
		
		/// <summary> The field name for the data being updated.</summary>
		private System.String fieldName;
		
		/// <summary> The current instance value for the data being updated.</summary>
		private int fieldType;
		
		/// <summary> Contains the data name for the data being updated.</summary>
		private System.String parentFieldName;
		
		/// <summary> The parent instance value for the data being updated.</summary>
		private int parentFieldType;
		
		/// <summary> Defines the type of data contained in value.</summary>
		private dataObjectContentType dataType;
		
		/// <summary> The boolean data if the data type is boolContent.</summary>
		private bool boolValue;
		
		/// <summary> The integer data if the data type is intContent.</summary>
		private int intValue;
		
		/// <summary> MAC address data if the data type is MACAddressContent</summary>
		private System.String macAddressValue;
		
		/// <summary> IP address data if the data type is IPAddressContent</summary>
		private System.String ipAddressValue;
		
		/// <summary> The string data if the data type is stringContent.</summary>
		private System.String stringValue;
		
		/// <summary> The time data if the data is of the type timeContent.</summary>
		private basictypes.AbsoluteTime timeValue;
		
		/// <summary> SwitchTime data if the data is of the type switchTimeContent.</summary>
		private basictypes.SwitchTime switchTimeValue;
		
		/// <summary> Identifier data if the data is of the type identifierContent. </summary>
		private System.String identifierValue;
		
		/// <summary> Defines the reason for the update, valid for specialUpdateType paramaters
		/// </summary>
		private dataObjectContentReason reasonType;
		
		/// <summary> Indicates that an index has been set.
		/// </summary>
		private bool hasIndex;
		
		/// <summary> The index of this update.
		/// </summary>
		private int indexValue;
		
		/// <summary> Indicates that the this update has some data.</summary>
		private bool hasValue;
		
		/// <summary> The data object's current Identifier.</summary>
		private Identifier currentIdentifer;
		
		/// <summary> The data object's parent data list.</summary>
		private DataObjectUpdates updateParent;

		/// <summary> The ssi message type - ssiMessagesEnum</summary>
		private data.enums.SSIMessagesEnum ssiMessageType;
		
        public virtual data.enums.SSIMessagesEnum getMessageType() {
		    return this.ssiMessageType;
        }
        public virtual void setMessageType(data.enums.SSIMessagesEnum value) {
		    this.ssiMessageType = value;
        }

		/// <summary>
		/// Builds the shared blank update with no parent, so it is never added to any update list.
		/// </summary>
		static DataObjectUpdate()
		{
			try
			{
				blankUpdateObject = new DataObjectUpdate(null);
			}
			catch (Exception e)
			{
				// A failure here leaves blankUpdateObject null, so callers must not assume it
				// exists.
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
			}
		}
		
		/// <summary> Default constructor for DataObjectUpdate.</summary>
		/// <param name="parent">Specifies this updates parent DataObjectUpdate.
		/// </param>
		public DataObjectUpdate(DataObjectUpdates parent)
		{
			// default values for Variables
			dataType = dataObjectContentType.unknownContent;
			hasIndex = false;
			// Minus one marks "no index"; ToString reads hasIndex, not this value, to decide
			// whether to print it.
			indexValue = - 1;
			hasValue = false;
			reasonType = dataObjectContentReason.unkwown;
			
			this.updateParent = parent;
			// Registering with the parent happens in the constructor, so every update created with
			// a parent is listed in that parent exactly once.
			if (parent != null)
				parent.addUpdate(this);
		}
		
		/// <summary> Constructor for DataObjectUpdate.</summary>
		/// <param name="parent">Specifies this updates parent DataObjectUpdate.
		/// </param>
		/// <param name="field">specifies this updates data type.
		/// </param>
		/// <param name="name">specifies this updates field name.
		/// </param>
		/// <deprecated> As of version 2.0.1, replaced by 
		/// {@link #DataObjectUpdate(DataObjectUpdates,Identifier,int,String)}
		/// </deprecated>
		public DataObjectUpdate(DataObjectUpdates parent, int field, System.String name):this(parent)
		{
			this.fieldType = field;
			this.fieldName = name;
		}
		
		/// <summary> Constructor for DataObjectUpdate.</summary>
		/// <param name="parent">Specifies this updates parent DataObjectUpdate.
		/// </param>
		/// <param name="anIdentifer">data objects identifier.
		/// </param>
		/// <param name="field">specifies this updates data type.
		/// </param>
		/// <param name="name">specifies this updates field name.
		/// </param>
		public DataObjectUpdate(DataObjectUpdates parent, Identifier anIdentifer, int field, System.String name):this(parent)
		{
			this.fieldType = field;
			this.fieldName = name;
			
			// Take the identifier for use with sibling
			if (anIdentifer != null)
				this.currentIdentifer = new Identifier(anIdentifer.ToString());
		}
		
		/// <summary> DataObjectUpdate.dataChild created as child description of current DataObject.
		/// </summary>
		/// <param name="field"> Field description.
		/// </param>
		/// <param name="name">  Name description.
		/// 
		/// </param>
		/// <returns> DataObjectUpdate.
		/// </returns>
		public virtual DataObjectUpdate createEmbeddedObject(int field, System.String name)
		{
			// Throws if name is null. A matching name returns this update unchanged, so repeated
			// calls for the same field do not relabel it.
			if (name.Equals(this.fieldName))
				return this;
			else
			{
				// createSibling with two arguments reuses this object, so result is this; the
				// label set below therefore lands on the same update whose field was just renamed.
				DataObjectUpdate result = createSibling(field, name);
				this.setDataType(dataObjectContentType.stringContent);
				stringValue = "Embedded Object";
				return result;
			}
		}
		
		/// <summary> DataObjectUpdate.dataChild created as child description of current DataObject.
		/// 
		/// </summary>
		/// <param name="field">Field description.
		/// </param>
		/// <param name="name">Name description.
		/// 
		/// </param>
		/// <returns>DataObjectUpdate.
		/// </returns>
		public virtual DataObjectUpdate createListObject(int field, System.String name)
		{
			if (name.Equals(this.fieldName))
				return this;
			else
			{
				// As with embedded objects, result is this update, relabelled "List Field" after
				// taking the new field and name.
				DataObjectUpdate result = createSibling(field, name);
				this.setDataType(dataObjectContentType.stringContent);
				stringValue = "List Field";
				return result;
			}
		}
		
		/// <summary> DataObjectUpdate.dataChild created as child description of current DataObject.
		/// </summary>
		/// <param name="field">Field description.
		/// </param>
		/// <param name="name">Name description.
		/// 
		/// </param>
		/// <returns>DataObjectUpdate.
		/// </returns>
		public virtual DataObjectUpdate createRefObject(int field, System.String name)
		{
			if (name.Equals(this.fieldName))
				return this;
			else
			{
				// Reuses this update rather than creating a new one, then labels it "Ref Object".
				DataObjectUpdate result = createSibling(field, name, false, false);
				this.setDataType(dataObjectContentType.stringContent);
				stringValue = "Ref Object";
				return result;
			}
		}
		
		/// <summary> DataObjectUpdate.dataSibling created as sibling description of dataContent.
		/// </summary>
		/// <param name="field">Field description.           
		/// </param>
		/// <param name="name">Name description.
		/// 
		/// </param>
		/// <returns>DataObjectUpdate.
		/// </returns>
		public virtual DataObjectUpdate createSibling(int field, System.String name)
		{
			return createSibling(field, name, false, true);
		}
		
		/// <summary> Creates a new sibling update, or reuses this one for the given field.
		/// </summary>
		/// <param name="createObject">true to create a new update object.
		/// </param>
		/// <returns> DataObjectUpdate.
		/// </returns>
		public virtual DataObjectUpdate createSibling(int field, System.String name, bool createObject, bool updateIdentifier)
		{
			// Only a true createObject builds a new update, attached to the same parent list and
			// sharing this update's identifier.
			if (createObject)
			{
				DataObjectUpdate result = new DataObjectUpdate(this.updateParent, this.currentIdentifer, field, name);
				return result;
			}
			else
			{
				// Otherwise this update is repurposed in place for the new field; the previous
				// field name is lost.
				fieldType = field;
				fieldName = name;
				return this;
			}
		}
		
		/// <summary> Gets the HasValue.</summary>
		/// <returns> boolean.
		/// </returns>
		public virtual bool getHasValue()
		{
			return hasValue;
		}
		
		/// <summary> Gets the field name.</summary>
		/// <returns> String.
		/// </returns>
		public virtual System.String getFieldName()
		{
			return fieldName;
		}
		
		/// <summary> Gets the field type.</summary>
		/// <returns> int.
		/// </returns>
		public virtual int getFieldType()
		{
			return fieldType;
		}
		
		/// <summary> Gets the parent field name.</summary>
		/// <returns> String.
		/// </returns>
		public virtual System.String getParentFieldName()
		{
			return parentFieldName;
		}
		
		/// <summary> Gets the parent field type.</summary>
		/// <returns> int.
		/// </returns>
		public virtual int getParentFieldType()
		{
			return parentFieldType;
		}
		
		/// <summary> Gets the value.</summary>
		/// <returns> String.
		/// </returns>
		public virtual System.String getValue()
		{
			String result;
			// An update whose type was never set yields an empty string rather than null.
			if (dataType.Equals(dataObjectContentType.unknownContent))
			{
				result = "";
			}
			else
			{
				dataObjectContentType enumType = dataType;
				if (enumType == dataObjectContentType.booleanContent)
				{
					StringBuilder sb = new StringBuilder();
					result = sb.Append(boolValue).ToString();
				}
				else if (enumType == dataObjectContentType.enumContent)
				{
					// Enum values print as text then code, for example "Alarm occurred 1".
					result = new StringBuilder().Append(stringValue).Append(" ").Append(intValue).ToString();
				}
				else if ((enumType == dataObjectContentType.stringContent) || (enumType == dataObjectContentType.guidContent) || (enumType == dataObjectContentType.keypadContent))
				{
					result = stringValue;
				}
				else if (enumType == dataObjectContentType.integerContent)
				{
					StringBuilder sb = new StringBuilder();
					result = sb.Append(intValue).ToString();
				}
				else if (enumType == dataObjectContentType.ipAddressContent)
				{
					result = ipAddressValue;
				}
				else if (enumType == dataObjectContentType.macAddressContent)
				{
					result = macAddressValue;
				}
				else if (enumType == dataObjectContentType.timeContent)
				{
					result = timeValue.toGMTString();
				}
				else if (enumType == dataObjectContentType.switchTimeContent)
				{
					result = switchTimeValue.ToString();
				}
				else if (enumType == dataObjectContentType.identifierContent)
				{
					result = identifierValue;
				}
				else
				{
					// nullContent and any type not handled above print as " NULL", with a leading
					// space.
					result = " NULL";
				}
			}
			return result;
		}
		
		/// <summary> Send the update this way the source doesn't need to know about it parent</summary>
		public virtual void  SendUpdates(DataObject value)
		{
			// Updates with no parent list are never delivered.
			if (updateParent != null)
				updateParent.SendUpdates(value);
		}
		
		/// <summary> Marks this update as changed.
		/// </summary>
		public virtual void  setChanged()
		{
			reasonType = dataObjectContentReason.changed;
		}
		
		/// <summary> Marks this update as a command field.
		/// </summary>
		public virtual void  setCommandField()
		{
			setDataType(dataObjectContentType.stringContent);
			stringValue = "Command field";
		}
		
		/// <summary> Sets the data type.</summary>
		/// <param name="value"> dataObjectContentType.
		/// </param>
		public virtual void  setDataType(dataObjectContentType value)
		{
			dataType = value;
			// nullContent never marks the parent as holding data; every other type does.
			if (!value.Equals(dataObjectContentType.nullContent))
			{
				if (updateParent != null)
					updateParent.setHasData();
			}
		}
		
		/// <summary> Marks this update as a delete.
		/// </summary>
		public virtual void  setDelete()
		{
			reasonType = dataObjectContentReason.deleted;
		}
		
		/// <summary> Sets the field.</summary>
		/// <param name="value">dataObjectContentType.
		/// </param>
		/// <param name="name">String.
		/// </param>
		public virtual void  setField(int value, System.String name)
		{
			// Throws if name is null; the field is only reassigned when the name differs.
			if (!name.Equals(this.fieldName))
			{
				fieldType = value;
				fieldName = name;
			}
		}
		
		/// <summary> Sets the field name.</summary>
		/// <param name="value"> String.
		/// </param>
		public virtual void  setFieldName(System.String value)
		{
			this.fieldName = value;
		}
		
		/// <summary> Sets the field type.</summary>
		/// <param name="value"> int.
		/// </param>
		public virtual void  setFieldType(int value)
		{
			this.fieldType = value;
		}
		
		/// <summary> Sets the index of this update.
		/// </summary>
		/// <param name="value"> int.
		/// </param>
		public virtual void  setIndex(int value)
		{
			// Once set, hasIndex stays true for the life of the update.
			hasIndex = true;
			indexValue = value;
		}
		
		/// <summary> Marks this update as a list field.
		/// </summary>
		public virtual void  setListField()
		{
			setDataType(dataObjectContentType.stringContent);
			stringValue = "List Field";
		}
		
		/// <summary> Sets the parent field name.</summary>
		/// <param name="value"> String.
		/// </param>
		public virtual void  setParentFieldName(System.String value)
		{
			this.parentFieldName = value;
		}
		
		/// <summary> Sets the parent field type.</summary>
		/// <param name="value"> int.
		/// </param>
		public virtual void  setParentFieldType(int value)
		{
			this.parentFieldType = value;
		}
		
		/// <summary> Marks this update as a trace event field.
		/// 
		/// </summary>
		public virtual void  setTraceEventField()
		{
			setDataType(dataObjectContentType.stringContent);
			stringValue = "Trace Event";
		}
		
		/// <summary> Sets the time type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.AbsoluteTime.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.AbsoluteTime value)
		{
			// Field details are applied before the value, so a null value still renames the field
			// and records nullContent.
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.timeContent);
				timeValue = value;
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the cardinal type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.Cardinal.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.Cardinal value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.integerContent);
				intValue = value.getIntValue();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the GUID type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.GUID.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.GUID value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.stringContent);
				stringValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the IPAddress type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.IPAddress.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.IPAddress value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.ipAddressContent);
				ipAddressValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the KeyPadSequence type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.KeypadSequence.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.KeypadSequence value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.stringContent);
				stringValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the MACAddress type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.MACAddress.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.MACAddress value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.macAddressContent);
				macAddressValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		
		/// <summary> Sets the SSIString type data value.
		/// 
		/// </summary>
		/// <param name="value">basictypes.SSIString.</param>
		public virtual void  setValue(int field, System.String name, basictypes.SSIString value)
		{
		    updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.stringContent);
				stringValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the SwitchTime type data value.
		/// 
		/// </summary>
		/// <param name="value"> basictypes.SwitchTime.
		/// </param>
		public virtual void  setValue(int field, System.String name, basictypes.SwitchTime value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.switchTimeContent);
				switchTimeValue = value;
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the enum type data value.
		/// 
		/// </summary>
		/// <param name="value">enums.SSIEnum.
		/// </param>
		public virtual void  setValue(int field, System.String name, enums.SSIEnum value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.enumContent);
				intValue = value.getValue().getIntValue();
				stringValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the enum type data value.
		/// 
		/// </summary>
		/// <param name="value">enums.StarExtnTypeEnum.
		/// </param>
		public virtual void  setValue(int field, System.String name, enums.StarExtnTypeEnum value)
		{
			// Unlike the other object overloads this one has no null check, so a null value throws
			// before any type is set.
			updateValue(field, name);
			setDataType(dataObjectContentType.enumContent);
			intValue = value.getExtnType().getIntValue();
			stringValue = value.ToString();
		}
		
		/// <summary> Sets the enum type data value.
		/// 
		/// </summary>
		/// <param name="value">enums.TerritoryVariantEnum.
		/// </param>
		public virtual void  setValue(int field, System.String name, enums.TerritoryVariantEnum value)
		{
			// No null check here either; a null value throws.
			updateValue(field, name);
			setDataType(dataObjectContentType.enumContent);
			intValue = value.getTerritoryVariant().getIntValue();
			stringValue = value.ToString();
		}
		
		/// <summary>  Sets the identifier type data value.
		/// 
		/// </summary>
		/// <param name="value"> data.Identifier.
		/// </param>
		public virtual void  setValue(int field, System.String name, Identifier value)
		{
			updateValue(field, name);
			if (value != null)
			{
				setDataType(dataObjectContentType.identifierContent);
				identifierValue = value.ToString();
			}
			else
			{
				setDataType(dataObjectContentType.nullContent);
			}
		}
		
		/// <summary> Sets the boolean type data value.
		/// 
		/// </summary>
		/// <param name="value">boolean.
		/// </param>
		public virtual void  setValue(int field, System.String name, bool value)
		{
			// Value types cannot be null, so these overloads always set a data type.
			updateValue(field, name);
			setDataType(dataObjectContentType.booleanContent);
			boolValue = value;
		}
		
		/// <summary> Sets the integer type data value.
		/// 
		/// </summary>
		/// <param name="value">int.
		/// 
		/// </param>
		public virtual void  setValue(int field, System.String name, int value)
		{
			updateValue(field, name);
			setDataType(dataObjectContentType.integerContent);
			intValue = value;
		}
		
		/// <summary>  Sets the string type data value.
		/// 
		/// </summary>
		/// <param name="value">String.
		/// </param>
		public virtual void  setValue(int field, System.String name, System.String value)
		{
			updateValue(field, name);
			setDataType(dataObjectContentType.stringContent);
			stringValue = value;
		}
		
		public override System.String ToString()
		{
			StringBuilder buffer = new StringBuilder();
			// Output has the form "parent field  Index : 2 [Delete] value", with each part present
			// only when set.
			if (parentFieldName != null && parentFieldName.Length != 0)
			{
				buffer.Append(new StringBuilder().Append(parentFieldName).Append(" ").ToString());
			}
			buffer.Append(new StringBuilder().Append(fieldName).Append(" ").ToString());
			if (hasIndex)
			{
				buffer.Append(new StringBuilder().Append(" Index : ").Append(indexValue).Append(" ").ToString());
			}
			if (reasonType.Equals(dataObjectContentReason.deleted))
			{
				buffer.Append("[Delete] ");
			}
			buffer.Append(getValue());
			return buffer.ToString();
		}
		
		/// <summary> Gets the parent update list.
		/// </summary>
		/// <returns> DataObjectUpdates.
		/// </returns>
		public virtual DataObjectUpdates updateList()
		{
			return this.updateParent;
		}
		
		/// <summary> Updates the field details if the name has changed.
		/// </summary>
		public virtual void  updateValue(int field, System.String name)
		{
			// hasValue becomes true only when the name changes; setting a second value under the
			// same name leaves hasValue and fieldType as they were.
			if (!name.Equals(this.fieldName))
			{
				hasValue = true;
				fieldType = field;
				fieldName = name;
			}
		}
		
		/// <summary> Used to parse TDD updates for a private update to the object.</summary>
		public static DataObjectUpdate blankUpdateObject;
	}
}
