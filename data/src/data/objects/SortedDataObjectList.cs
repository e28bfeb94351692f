using System;
using System.Collections;
using System.Collections.Generic;
using data.basictypes;
using data.enums;

namespace data.objects
{
	/// <summary>
	/// A list field of the switch's object tree: data objects kept in the order of their index.
	/// Its Content in a message is { index Content-of-the-entry } end; each subclass's decodeFields
	/// names the entry class through decodeListField(data, message, className, index). In a
	/// delete, an entry whose Content is empty is removed. Subclasses count or watch changes
	/// through afterAddObject and beforeDeleteObject.
	/// </summary>
	[Serializable]
	public abstract class SortedDataObjectList : DataObject, IEnumerable
	{
		private readonly SortedList<int, object> entries = new SortedList<int, object>();

		protected SortedDataObjectList()
		{
		}

		protected SortedDataObjectList(int index) : base(index)
		{
		}

		/// <summary>A list holding the entries of a map keyed by index.</summary>
		protected SortedDataObjectList(java.util.Map map)
		{
			foreach (object key in map.keySet())
			{
				put(Convert.ToInt32(key), map.get(key));
			}
		}

		/// <summary>Runs after an entry was added at the index.</summary>
		public virtual void afterAddObject(int index)
		{
		}

		/// <summary>Runs before the entry at the index is removed.</summary>
		public virtual void beforeDeleteObject(int index)
		{
		}

		/// <summary>Content := { index entry-Content } end.</summary>
		protected internal override void decodeContent(BitArray data, SSIMessagesEnum message)
		{
			Cardinal index;
			while (!(index = new Cardinal(data)).isEnd())
			{
				decodeFields(data, message, index);
			}
			afterDecodeMessage();
			finishUpdate();
		}

		/// <summary>A reference walk through a list reads an entry index next.</summary>
		protected internal override DataObjectInterface decodeReference(BitArray data)
		{
			Cardinal index = new Cardinal(data);
			if (index.isEnd())
			{
				return this;
			}
			return decodeFields(data, new SSIMessagesEnum(SSIMessagesEnum.MESSAGE_TYPE_GET_REF_OBJECT), index);
		}

		/// <summary>Continues a reference walk into the entry at the index.</summary>
		protected DataObjectInterface decodeGetRefObjectMessage(BitArray data, int index)
		{
			return decodeGetRefObjectMessage(data, get(index));
		}

		/// <summary>Decodes the entry at the index, creating it (of the named class) when new.</summary>
		public virtual DataObjectInterface decodeListField(BitArray data, SSIMessagesEnum message, string className, int index)
		{
			DataObject entry;
			lock (entries)
			{
				object o;
				entries.TryGetValue(index, out o);
				entry = o as DataObject;
			}
			if (message.isGetRefObject())
			{
				if (entry == null)
				{
					skipReference(data);
					return null;
				}
				return entry.decodeReference(data);
			}
			if (message.isDelete() && takeEnd(data))
			{
				if (entry != null)
				{
					remove(index);
					setUpdate(true);
				}
				return null;
			}
			if (entry == null)
			{
				entry = (DataObject)createObject(className);
				entry.setIndex(index);
				entry.setParent(this);
				put(index, entry);
				setUpdate(true);
			}
			entry.decodeContent(data, message);
			return null;
		}

		public virtual object get(int index)
		{
			lock (entries)
			{
				object o;
				entries.TryGetValue(index, out o);
				return o;
			}
		}

		public virtual object get(object key)
		{
			return key is int ? get((int)key) : null;
		}

		/// <summary>Stores the entry at the index; returns the entry it replaced.</summary>
		public virtual object put(int index, object value)
		{
			object old;
			lock (entries)
			{
				entries.TryGetValue(index, out old);
				entries[index] = value;
			}
			if (old == null)
			{
				afterAddObject(index);
			}
			return old;
		}

		public virtual object remove(int index)
		{
			object old;
			lock (entries)
			{
				if (!entries.TryGetValue(index, out old))
				{
					return null;
				}
			}
			beforeDeleteObject(index);
			lock (entries)
			{
				entries.Remove(index);
			}
			return old;
		}

		public virtual bool containsKey(int index)
		{
			lock (entries)
			{
				return entries.ContainsKey(index);
			}
		}

		public virtual int size()
		{
			lock (entries)
			{
				return entries.Count;
			}
		}

		public virtual bool isEmpty()
		{
			return size() == 0;
		}

		/// <summary>Removes every entry (each through beforeDeleteObject).</summary>
		public virtual void clear()
		{
			foreach (int index in keys())
			{
				remove(index);
			}
		}

		public override void clearAllFields()
		{
			clear();
		}

		private int[] keys()
		{
			lock (entries)
			{
				int[] k = new int[entries.Count];
				entries.Keys.CopyTo(k, 0);
				return k;
			}
		}

		/// <summary>The entries in index order (a copy).</summary>
		public virtual java.util.Collection values()
		{
			lock (entries)
			{
				return new java.util.Vector(new List<object>(entries.Values));
			}
		}

		/// <summary>The indexes in order (a copy), as Java Integers.</summary>
		public virtual java.util.Set keySet()
		{
			return new KeySet(Array.ConvertAll(keys(), k => new java.lang.Integer(k)));
		}

		/// <summary>The entry at the index, or null (.NET form of get).</summary>
		public virtual object this[int index]
		{
			get { return get(index); }
		}

		/// <summary>The entries in index order (.NET form of values).</summary>
		public virtual List<object> Values
		{
			get
			{
				lock (entries)
				{
					return new List<object>(entries.Values);
				}
			}
		}

		public virtual bool IsEmpty
		{
			get { return isEmpty(); }
		}

		public virtual IEnumerator GetEnumerator()
		{
			return ((IEnumerable)values()).GetEnumerator();
		}

		/// <summary>The number of entries (.NET form of size).</summary>
		public virtual int Count
		{
			get { return size(); }
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (object o in values())
			{
				if (sb.Length > 0)
				{
					sb.Append('\n');
				}
				sb.Append(o);
			}
			return sb.ToString();
		}

		[Serializable]
		private class KeySet : java.util.Vector, java.util.Set
		{
			public KeySet(java.lang.Integer[] keys) : base(keys)
			{
			}
		}
	}
}
