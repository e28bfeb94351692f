using System;
using System.Collections;
using System.Reflection;
using data.basictypes;
using data.enums;
using data.objects;
using Galdevia.Sbcc.EventLogging;

namespace data
{
	/// <summary>
	/// An element of a switch's object tree (the Switch, its lists and their entries), decoded
	/// from SSI messages. Every object reads its own fields in decodeFields; this base class holds
	/// the tree links, the decoding of the message structure and of each field kind, and tells
	/// the listeners which objects a message changed.
	///
	/// Message structure (all numbers are Cardinals, see data.basictypes.Cardinal):
	///   Content   := { field FieldValue } end             the fields of one object
	///   FieldValue:= value of the field's basic type       omitted in a "field deleted" message
	///              | Content                               embedded object (deleted when empty)
	///              | { index Content } end                 list field (an entry is deleted when
	///                                                      its Content is empty in a delete)
	///              | Identifier                            reference to another object
	/// A "get referenced object" walk reads field (and index) numbers down to an end marker and
	/// returns the object found there. Basic values: boolean 1 bit, Cardinal, SSIString,
	/// KeypadSequence, IPAddress (32 bits), MACAddress (48 bits), GUID (128 bits), enum (Cardinal),
	/// SwitchTime and AbsoluteTime as they encode themselves.
	/// </summary>
	[Serializable]
	public abstract class DataObject : DataObjectInterface
	{
		/// <summary>Change states of an embedded object field, as recorded with setValue.</summary>
		public const int DEFAULT = 0;
		public const int NOCHANGE = 1;
		public const int CREATE = 2;
		public const int MODIFY = 3;
		public const int UPDATE = 4;

		private static readonly SSIMessagesEnum GET_REF_OBJECT = new SSIMessagesEnum(SSIMessagesEnum.MESSAGE_TYPE_GET_REF_OBJECT);

		private static DataObjectListener defaultListener;
		private static readonly Hashtable switchListeners = new Hashtable();

		/// <summary>The queue the session created for listener updates; updates run at once without one.</summary>
		internal static DataUpdateQueue updateQueue;

		public DataObjectInterface parent;
		private int index = -1;
		[NonSerialized]
		private bool updated;
		[NonSerialized]
		private DataObjectUpdates updates;
		/// <summary>The field of this object being decoded (the one an embedded object's delete removes).</summary>
		[NonSerialized]
		private Cardinal decoding;
		private Hashtable fieldStates;

		protected DataObject()
		{
		}

		protected DataObject(int index)
		{
			this.index = index;
		}

		public abstract DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field);

		/// <summary>Resets every field to its unset value.</summary>
		public virtual void clearAllFields()
		{
		}

		/// <summary>Runs after all fields of a message were decoded into this object.</summary>
		public virtual void afterDecodeMessage()
		{
		}

		public virtual int getIndex() { return index; }

		public virtual void setIndex(int index) { this.index = index; }

		public virtual DataObjectInterface getParent() { return parent; }

		public virtual void setParent(DataObjectInterface parent) { this.parent = parent; }

		/// <summary>The switch this object belongs to (the root of its tree).</summary>
		public virtual Switch getSw()
		{
			DataObjectInterface o = this;
			while (o != null)
			{
				if (o is Switch)
				{
					return (Switch)o;
				}
				o = o.getParent();
			}
			return null;
		}

		/// <summary>The name of the ID_ constant of this class (or a base) that has the field number.</summary>
		public virtual string getFieldIDName(int field)
		{
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
			{
				if (f.IsLiteral && f.FieldType == typeof(int) && f.Name.StartsWith("ID_") && (int)f.GetRawConstantValue() == field)
				{
					return f.Name;
				}
			}
			return "field " + field;
		}

		#region listeners

		public static DataObjectListener GetDefaultListener()
		{
			return defaultListener;
		}

		/// <summary>The listener registered for the switch, else the process-wide one.</summary>
		public static DataObjectListener GetDefaultListener(Switch sw)
		{
			if (sw != null)
			{
				lock (switchListeners)
				{
					DataObjectListener l = (DataObjectListener)switchListeners[sw];
					if (l != null)
					{
						return l;
					}
				}
			}
			return defaultListener;
		}

		public static void SetDefaultListener(DataObjectListener listener)
		{
			defaultListener = listener;
		}

		/// <summary>Registers the listener of one switch's objects; null removes it.</summary>
		public static void SetDefaultListener(Switch sw, DataObjectListener listener)
		{
			lock (switchListeners)
			{
				if (listener == null)
				{
					switchListeners.Remove(sw);
				}
				else
				{
					switchListeners[sw] = listener;
				}
			}
		}

		protected DataObjectListener defaultlistener()
		{
			return GetDefaultListener(getSw());
		}

		/// <summary>Marks this object as changed by the message being decoded.</summary>
		public virtual void setUpdate(bool value)
		{
			updated = value;
		}

		/// <summary>Records a field's old and new text for the advanced update of this message.</summary>
		public virtual void setChangeValue(int field, string oldValue, string newValue)
		{
			getUpdates().addUpdate(getFieldIDName(field), oldValue, newValue);
			updated = true;
		}

		public virtual void setChangeValue(int field, int oldValue, int newValue)
		{
			setChangeValue(field, oldValue.ToString(), newValue.ToString());
		}

		/// <summary>Java's Boolean.toString: "true" or "false".</summary>
		protected static string BooleantoString(bool value)
		{
			return value ? "true" : "false";
		}

		/// <summary>A shallow copy: the copy shares the field values.</summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>Records how an embedded object field changed (DEFAULT, NOCHANGE, CREATE, MODIFY, UPDATE).</summary>
		public virtual void setValue(int field, int state)
		{
			if (fieldStates == null)
			{
				fieldStates = new Hashtable();
			}
			fieldStates[field] = state;
			if (state != NOCHANGE)
			{
				updated = true;
			}
		}

		/// <summary>The change state last recorded for the field, DEFAULT when none was.</summary>
		public virtual int getValue(int field)
		{
			return fieldStates != null && fieldStates.ContainsKey(field) ? (int)fieldStates[field] : DEFAULT;
		}

		private DataObjectUpdates getUpdates()
		{
			if (updates == null)
			{
				updates = new DataObjectUpdates();
			}
			return updates;
		}

		private void recordChange(Cardinal field, object value)
		{
			updated = true;
			DataObjectListener l = defaultlistener();
			if (l != null && l.advancedUpdateEnabled())
			{
				getUpdates().addUpdate(getFieldIDName(field.getIntValue()), value == null ? null : value.ToString());
			}
		}

		/// <summary>
		/// Tells the switch's listener that this object changed: the advanced update with the field
		/// changes at once, the data update through the update queue.
		/// </summary>
		protected virtual void finishUpdate()
		{
			if (!updated)
			{
				return;
			}
			updated = false;
			DataObjectListener l = defaultlistener();
			if (updates != null)
			{
				DataObjectUpdates sent = updates;
				updates = null;
				if (l != null && l.advancedUpdateEnabled())
				{
					sent.SendUpdates(this);
				}
			}
			if (l == null)
			{
				return;
			}
			ArrayList targets = new ArrayList();
			targets.Add(l);
			DataUpdateRunnable runnable = new DataUpdateRunnable(targets, this, true);
			DataUpdateQueue queue = updateQueue;
			if (queue != null && queue.getQueueSize() >= 0)
			{
				queue.add(runnable);
			}
			else
			{
				runnable.run();
			}
		}

		#endregion

		#region message structure

		/// <summary>Decodes one message that starts at this object (the Switch for every received message).</summary>
		public virtual DataObjectInterface decodeMessage(BitArray data, SSIMessagesEnum message)
		{
			if (message.isGetRefObject())
			{
				return decodeReference(data);
			}
			decodeContent(data, message);
			return null;
		}

		/// <summary>
		/// Content := { field FieldValue } end. The changes of a delete message go to the listener as a delete
		/// (the fields it removed, an embedded object's among them).
		/// </summary>
		protected internal virtual void decodeContent(BitArray data, SSIMessagesEnum message)
		{
			Cardinal field;
			while (!(field = new Cardinal(data)).isEnd())
			{
				decoding = field;
				decodeFields(data, message, field);
			}
			afterDecodeMessage();
			if (message.isDelete() && updates != null)
			{
				updates.setIsDelete();
			}
			finishUpdate();
		}

		/// <summary>Follows field numbers to an end marker; returns the object reached.</summary>
		protected internal virtual DataObjectInterface decodeReference(BitArray data)
		{
			Cardinal field = new Cardinal(data);
			if (field.isEnd())
			{
				return this;
			}
			return decodeFields(data, GET_REF_OBJECT, field);
		}

		/// <summary>Skips the rest of a reference walk through an object that is not there.</summary>
		protected static void skipReference(BitArray data)
		{
			while (!new Cardinal(data).isEnd())
			{
			}
		}

		/// <summary>Continues a reference walk into a field's object.</summary>
		protected DataObjectInterface decodeGetRefObjectMessage(BitArray data, object child)
		{
			DataObject next = child as DataObject;
			if (next == null)
			{
				skipReference(data);
				return null;
			}
			return next.decodeReference(data);
		}

		/// <summary>The object an identifier ("sw.field.index...") names in this object's switch, or null.</summary>
		public virtual DataObjectInterface getReferencedObject(Identifier id)
		{
			Switch sw = getSw();
			if (id == null || sw == null)
			{
				return null;
			}
			BitArray bits = new BitArray();
			bits.setDontWait(true);
			id.encode(bits);
			try
			{
				return sw.decodeReference(bits);
			}
			catch (Exception e)
			{
				TraceLogger.LogException(e);
				return null;
			}
		}

		/// <summary>The object a reference given as its encoded identifier names, or null.</summary>
		public virtual DataObjectInterface getReferencedObject(BitArray bits)
		{
			Switch sw = getSw();
			if (bits == null || sw == null)
			{
				return null;
			}
			bits.setDontWait(true);
			return sw.decodeReference(bits);
		}

		/// <summary>True when the next Cardinal is an end marker; it is then consumed.</summary>
		protected static bool takeEnd(BitArray data)
		{
			Cardinal next = new Cardinal();
			int length = next.test(data);
			if (next.isEnd())
			{
				data.deleteFirstBits(length);
				return true;
			}
			return false;
		}

		/// <summary>Creates a data object from its class name in Java form (a$b) or .NET form (a+b or a.b).</summary>
		public static object createObject(string className)
		{
			Type type = findType(className);
			if (type == null)
			{
				throw new CreateObjectException("Unknown class " + className);
			}
			try
			{
				return Activator.CreateInstance(type, true);
			}
			catch (Exception e)
			{
				throw new CreateObjectException(className + ": " + e.Message);
			}
		}

		private static readonly Hashtable types = new Hashtable();

		private static Type findType(string className)
		{
			lock (types)
			{
				Type type = (Type)types[className];
				if (type == null)
				{
					string name = className.Replace('$', '+');
					Assembly assembly = typeof(DataObject).Assembly;
					type = assembly.GetType(name);
					// A nested class named with dots: turn the dots after the type into '+'.
					for (int dot = name.LastIndexOf('.'); type == null && dot > 0; dot = name.LastIndexOf('.', dot - 1))
					{
						name = name.Substring(0, dot) + "+" + name.Substring(dot + 1);
						type = assembly.GetType(name);
					}
					if (type != null)
					{
						types[className] = type;
					}
				}
				return type;
			}
		}

		#endregion

		#region field kinds

		public virtual Cardinal decodeCardinalField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			Cardinal value = message.isDelete() ? null : new Cardinal(data);
			recordChange(field, value);
			return value;
		}

		/// <summary>A Cardinal field whose change the caller reports itself.</summary>
		public virtual Cardinal decodeCardinalFieldNoUpdates(BitArray data, SSIMessagesEnum message)
		{
			return message.isDelete() ? null : new Cardinal(data);
		}

		public virtual LongCardinal decodeLongCardinalField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			LongCardinal value = message.isDelete() ? null : new LongCardinal(data);
			recordChange(field, value);
			return value;
		}

		public virtual bool decodeBooleanField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			bool value = false;
			if (!message.isDelete())
			{
				value = data.getBit(0);
				data.deleteFirstBits(1);
			}
			recordChange(field, value);
			return value;
		}

		public virtual SSIString decodeSSIStringField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			SSIString value = message.isDelete() ? null : new SSIString(data);
			recordChange(field, value);
			return value;
		}

		public virtual KeypadSequence decodeKeypadSequenceField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			KeypadSequence value = message.isDelete() ? null : new KeypadSequence(data);
			recordChange(field, value);
			return value;
		}

		public virtual IPAddress decodeIPAddressField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			IPAddress value = message.isDelete() ? null : new IPAddress(data);
			recordChange(field, value);
			return value;
		}

		public virtual MACAddress decodeMACAddressField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			MACAddress value = message.isDelete() ? null : new MACAddress(data);
			recordChange(field, value);
			return value;
		}

		public virtual GUID decodeGUIDField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			GUID value = message.isDelete() ? null : new GUID(data);
			recordChange(field, value);
			return value;
		}

		public virtual SwitchTime decodeSwitchTimeField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			SwitchTime value = message.isDelete() ? null : new SwitchTime(data);
			recordChange(field, value);
			return value;
		}

		public virtual AbsoluteTime decodeAbsoluteTimeField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			AbsoluteTime value = message.isDelete() ? null : new AbsoluteTime(data);
			recordChange(field, value);
			return value;
		}

		/// <summary>An enum field: a Cardinal, held in an instance of the named SSIEnum class.</summary>
		public virtual SSIEnum decodeEnumField(Cardinal field, BitArray data, SSIMessagesEnum message, string className)
		{
			if (message.isDelete())
			{
				recordChange(field, null);
				return null;
			}
			SSIEnum value = (SSIEnum)createObject(className);
			value.setValue(new Cardinal(data));
			recordChange(field, value);
			return value;
		}

		/// <summary>A reference field: the identifier of the object referred to.</summary>
		public virtual Identifier decodeRefField(Cardinal field, BitArray data, SSIMessagesEnum message)
		{
			Identifier value = message.isDelete() ? null : new Identifier(data);
			recordChange(field, value);
			return value;
		}

		public virtual Identifier decodeRefField(Cardinal field, BitArray data, SSIMessagesEnum message, Identifier current)
		{
			Identifier value = decodeRefField(field, data, message);
			if (value != null && value.Equals(current))
			{
				return current;
			}
			return value;
		}

		/// <summary>A reference to a call; a call that went away clears the field.</summary>
		public virtual Identifier decodeCallRefField(Cardinal field, BitArray data, SSIMessagesEnum message, Identifier current)
		{
			return decodeRefField(field, data, message, current);
		}

		/// <summary>An embedded object: its Content. In a delete, an empty Content removes the object.</summary>
		public virtual DataObject decodeEmbeddedObjectField(BitArray data, SSIMessagesEnum message, DataObject current, string className)
		{
			if (message.isDelete() && takeEnd(data))
			{
				if (current != null)
				{
					updated = true;
					if (decoding != null) recordChange(decoding, null);
				}
				return null;
			}
			DataObject value = current;
			if (value == null)
			{
				value = (DataObject)createObject(className);
				value.setParent(this);
				updated = true;
			}
			value.decodeContent(data, message);
			return value;
		}

		/// <summary>
		/// An embedded object that is created through its constructor taking the given number (an
		/// entry's index, a module's type), named by the label in the changes recorded.
		/// </summary>
		public virtual DataObject decodeEmbeddedObjectField(BitArray data, SSIMessagesEnum message, DataObject current, string className, int argument, string label)
		{
			if (current == null && !(message.isDelete() && takeEnd(data)))
			{
				Type type = findType(className);
				if (type == null)
				{
					throw new CreateObjectException("Unknown class " + className);
				}
				try
				{
					current = (DataObject)Activator.CreateInstance(type, argument);
				}
				catch (Exception e)
				{
					throw new CreateObjectException(className + "(" + label + " " + argument + "): " + e.Message);
				}
				current.setParent(this);
				updated = true;
				current.decodeContent(data, message);
				return current;
			}
			else if (current == null)
			{
				return null;
			}
			return decodeEmbeddedObjectField(data, message, current, className);
		}

		/// <summary>A trace event: decoded like an embedded object.</summary>
		public virtual TraceEvent decodeTraceEventField(BitArray data, SSIMessagesEnum message, TraceEvent current)
		{
			return (TraceEvent)decodeEmbeddedObjectField(data, message, current, typeof(TraceEvent).FullName);
		}

		/// <summary>A list field: { index Content } end. In a delete, an empty list part removes the list.</summary>
		public virtual SortedDataObjectList decodeListField(Cardinal field, BitArray data, SSIMessagesEnum message, SortedDataObjectList current, string className)
		{
			if (message.isDelete() && takeEnd(data))
			{
				if (current != null)
				{
					updated = true;
				}
				return null;
			}
			SortedDataObjectList value = current;
			if (value == null)
			{
				value = (SortedDataObjectList)createObject(className);
				value.setParent(this);
				updated = true;
			}
			value.decodeContent(data, message);
			return value;
		}

		/// <summary>
		/// A command field: its Content with the fields 0 enabled (boolean), 1 result
		/// (CommandResultEnum) and 2 instance tag (Cardinal). A command created here starts enabled
		/// when startEnabled is set; with keepOnDelete a delete clears the result instead of
		/// removing the command.
		/// </summary>
		public virtual Command decodeCommandField(BitArray data, SSIMessagesEnum message, Command current, string className, bool startEnabled, bool keepOnDelete)
		{
			if (message.isDelete() && takeEnd(data))
			{
				updated = true;
				if (keepOnDelete && current != null)
				{
					current.setResult(null);
					return current;
				}
				return null;
			}
			Command value = current;
			if (value == null)
			{
				value = (Command)createObject(className);
				value.setParent(this);
				value.setEnabled(startEnabled);
			}
			Cardinal field;
			while (!(field = new Cardinal(data)).isEnd())
			{
				switch (field.getIntValue())
				{
					case 0:
						value.setEnabled(decodeBooleanField(field, data, message));
						break;
					case 1:
						value.setResult((CommandResultEnum)decodeEnumField(field, data, message, typeof(CommandResultEnum).FullName));
						break;
					case 2:
						value.setInstanceTag(decodeCardinalField(field, data, message));
						break;
					default:
						throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				}
			}
			updated = true;
			return value;
		}

		#endregion
	}
}
