/*
 * Implements the java.util.Map operations for subclasses that supply only entrySet(). Lookups,
 * removal, size, equality, hashing and string form all iterate that set. keySet() and values()
 * return live views that are created once, cached in keys and ct, and forward to the map and to
 * fresh entry-set iterators. put throws UnsupportedOperationException unless a subclass overrides
 * it, and putAll goes through put. BasicMapEntry is a simple mutable entry, and the static equals
 * and hashCode helpers give null-tolerant comparison and hashing.
 */
using System;

namespace jp.sysavo.jsharp.util
{
	public abstract class AbstractMap : java.util.AbstractMap, java.util.Map
	{
		/// <seealso cref="keySet">
		/// </seealso>
		public const int KEYS = 0;
		
		/// <seealso cref="values">
		/// </seealso>
		public const int VALUES = 1;
		
		/// <seealso cref="entrySet">
		/// </seealso>
		public const int ENTRIES = 2;
		
		/// <summary> The cache of the keySet.</summary>
		public java.util.Set keys;
		
		/// <summary> The cache of the value collection.</summary>
		public java.util.Collection ct;
		
		/// <summary>
		/// Every other operation is derived from this set, so its iterator, size and removal
		/// support decide what the map can do.
		/// </summary>
		public abstract override java.util.Set entrySet();
		
		public AbstractMap()
		{
		}
		
		public override void  clear()
		{
			entrySet().clear();
		}
		
		/// <summary>
		/// Clones the map; the clone's cached key set and value collection
		/// are cleared so that they are rebuilt for the clone.
		/// </summary>
		public override System.Object MemberwiseClone()
		{
			AbstractMap clone = (AbstractMap) base.MemberwiseClone();
			// Without this reset the clone would return the original's cached views, which hold
			// the original map as their enclosing instance.
			clone.keys = null;
			clone.ct = null;
			return clone;
		}
		
		public override bool containsKey(System.Object key)
		{
			java.util.Iterator entries = entrySet().iterator();
			// Iterates exactly size() entries instead of calling hasNext. The same pattern recurs
			// in containsValue, get, remove, putAll and ToString, so entrySet().size() must match
			// the number of entries its iterator yields.
			int pos = size();
			while (--pos >= 0)
				if (equals(key, ((java.util.Map.Entry) entries.next()).getKey()))
					return true;
			return false;
		}
		
		public override bool containsValue(System.Object value)
		{
			java.util.Iterator entries = entrySet().iterator();
			int pos = size();
			while (--pos >= 0)
				if (equals(value, ((java.util.Map.Entry) entries.next()).getValue()))
					return true;
			return false;
		}
		
		/// <summary>
		/// Maps compare equal when their entry sets are equal, so a map of another class with the
		/// same pairs counts as equal. GetHashCode hashes the same set to stay consistent.
		/// </summary>
		public override bool Equals(System.Object o)
		{
			return o == this || (o is java.util.Map && entrySet().Equals(((java.util.Map) o).entrySet()));
		}
		
		/// <summary>
		/// Returns the value of the first entry whose key matches. A missing key and a key mapped
		/// to null both give null, which containsKey tells apart.
		/// </summary>
		public override System.Object get(System.Object key)
		{
			java.util.Iterator entries = entrySet().iterator();
			int pos = size();
			while (--pos >= 0)
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) entries.next();
				if (equals(key, entry.getKey()))
					return entry.getValue();
			}
			return null;
		}
		
		public override int GetHashCode()
		{
			return entrySet().GetHashCode();
		}

		public override bool isEmpty()
		{
			return size() == 0;
		}
		
		/// <summary>
		/// The view is created on first call and then reused. It keeps no copy of the keys, so it
		/// reflects later changes to the map.
		/// </summary>
		public override java.util.Set keySet()
		{
			if (keys == null)
				// This is just a stateless proxy object, so we use a nested class.
				keys = new KeySetView(this);
			return keys;
		}
		
		public override System.Object put(System.Object key, System.Object value)
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		/// <summary>
		/// Copies each entry of m through put, so with the base put this throws on the first entry,
		/// while an empty m completes without calling put.
		/// </summary>
		public override void  putAll(java.util.Map m)
		{
			java.util.Iterator entries = m.entrySet().iterator();
			int pos = m.size();
			while (--pos >= 0)
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) entries.next();
				put(entry.getKey(), entry.getValue());
			}
		}
		
		/// <summary>
		/// Removal goes through the entry iterator, so the entry set's iterator must support
		/// remove; only the first matching entry is removed.
		/// </summary>
		public override System.Object remove(System.Object key)
		{
			java.util.Iterator entries = entrySet().iterator();
			int pos = size();
			while (--pos >= 0)
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) entries.next();
				if (equals(key, entry.getKey()))
				{
					System.Object value = entry.getValue(); // must get value before removing
					entries.remove();
					return value;
				}
			}
			return null;
		}
		
		public override int size()
		{
			return entrySet().size();
		}
		
		/// <summary>
		/// Produces text such as {a=1, b=2}, putting the separator only between entries; an empty
		/// map gives {}.
		/// </summary>
		public override System.String ToString()
		{
			java.util.Iterator entries = entrySet().iterator();
			System.Text.StringBuilder r = new System.Text.StringBuilder("{");
			for (int pos = size(); pos > 0; )
			{
				java.util.Map.Entry entry = (java.util.Map.Entry) entries.next();
				r.Append(entry.getKey());
				r.Append('=');
				r.Append(entry.getValue());
				if (--pos > 0)
					r.Append(", ");
			}
			r.Append("}");
			return r.ToString();
		}
		
		public override java.util.Collection values()
		{
			if (ct == null)
				ct = new ValueCollection(this);
			return ct;
		}
		
			/// <summary>
			/// Live key view. size and contains forward to the map, and each iterator walks a fresh
			/// entry-set iterator, returning keys and removing whole entries from the map.
			/// </summary>
			public class KeySetView : java.util.AbstractSet
		{
			private void  InitBlock(AbstractMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private AbstractMap enclosingInstance;
			public AbstractMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public override int size()
			{
				return Enclosing_Instance.size();
			}
			
			public override bool contains(System.Object key)
			{
				return Enclosing_Instance.containsKey(key);
			}
			
			public override java.util.Iterator iterator()
			{
				return new KeyIterator(this);
			}
			
					public class KeyIterator : java.util.Iterator
				{
					public virtual bool hasNext()
					{
						return mapIter.hasNext();
					}
					
					public virtual System.Object next()
					{
						return ((java.util.Map.Entry) mapIter.next()).getKey();
					}
					
					public virtual void  remove()
					{
						mapIter.remove();
					}
					private void  InitBlock(KeySetView enclosingInstance)
					{
						this.enclosingInstance = enclosingInstance;
						mapIter = Enclosing_Instance.Enclosing_Instance.entrySet().iterator();
					}
					private java.util.Iterator mapIter;
					private KeySetView enclosingInstance;
					public KeySetView Enclosing_Instance
					{
						get
						{
							return enclosingInstance;
						}
						
					}
					public KeyIterator(KeySetView enclosingInstance)
					{
						InitBlock(enclosingInstance);
					}
				}
				public KeySetView(AbstractMap enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
			}
		/// <summary>
		/// Plain key-value pair. setValue replaces the value in place and returns the previous one,
		/// so setValue(2) on a=1 returns 1.
		/// </summary>
		public class BasicMapEntry : java.util.Map.Entry
		{
			public System.Object key;
			public System.Object value;
			
			public BasicMapEntry(System.Object newKey, System.Object newValue)
			{
				key = newKey;
				value = newValue;
			}
			
			/// <summary>
			/// Equal to any Map.Entry with a matching key and value under the static equals helper.
			/// Another BasicMapEntry is compared by its fields directly instead of through its
			/// getters.
			/// </summary>
			public sealed override bool Equals(System.Object o)
			{
				if (!(o is java.util.Map.Entry))
					return false;
				if (o is BasicMapEntry)
				{
					BasicMapEntry e = (BasicMapEntry) o;
					return equals(key, e.key) && equals(value, e.value);
				}
				else
				{
					java.util.Map.Entry e = (java.util.Map.Entry) o;
					return equals(key, e.getKey()) && equals(value, e.getValue());
				}
			}
			
			public System.Object getKey()
			{
				return key;
			}
			
			public System.Object getValue()
			{
				return value;
			}
			
			/// <summary>
			/// XOR of the key and value hashes, with null hashing to 0, so a=null and null=a hash
			/// alike.
			/// </summary>
			public sealed override int GetHashCode()
			{
				return hashCode(key) ^ hashCode(value);
			}
			
			public virtual System.Object setValue(System.Object newVal)
			{
				System.Object r = value;
				value = newVal;
				return r;
			}
			
			public sealed override System.String ToString()
			{
				return new java.lang.StringBuffer().append(key).append("=").append(value).ToString();
			}
			
			/// <summary>
			/// Clone the entry. This is a shallow copy.
			/// </summary>
			/// <returns>
			/// The cloned Entry
			/// </returns>
			public virtual System.Object MemberwiseClone()
			{
				return base.MemberwiseClone();
			}
		}
		
			/// <summary>
			/// Live value view built like KeySetView. contains scans values linearly through
			/// containsValue, and iterator removal deletes the whole entry.
			/// </summary>
			internal class ValueCollection : java.util.AbstractCollection
		{
			private void  InitBlock(AbstractMap enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private AbstractMap enclosingInstance;
			public AbstractMap Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public override int size()
			{
				return Enclosing_Instance.size();
			}
			
			public override bool contains(System.Object value)
			{
				return Enclosing_Instance.containsValue(value);
			}
			
			public override java.util.Iterator iterator()
			{
				return new ValueIterator(this);
			}
			
					internal class ValueIterator : java.util.Iterator
				{
					public virtual bool hasNext()
					{
						return mapIter.hasNext();
					}
					
					public virtual System.Object next()
					{
						return ((java.util.Map.Entry) mapIter.next()).getValue();
					}
					
					public virtual void  remove()
					{
						mapIter.remove();
					}
					private void  InitBlock(ValueCollection enclosingInstance)
					{
						this.enclosingInstance = enclosingInstance;
						mapIter = Enclosing_Instance.Enclosing_Instance.entrySet().iterator();
					}
					private java.util.Iterator mapIter;
					private ValueCollection enclosingInstance;
					public ValueCollection Enclosing_Instance
					{
						get
						{
							return enclosingInstance;
						}
						
					}
					internal ValueIterator(ValueCollection enclosingInstance)
					{
						InitBlock(enclosingInstance);
					}
				}
				internal ValueCollection(AbstractMap enclosingInstance)
				{
					InitBlock(enclosingInstance);
				}
			}
		
		/// <summary>
		/// Null-tolerant equality: identical references, including two nulls, are equal, and a null
		/// first argument equals only null; otherwise JSharpUtil.equals decides.
		/// </summary>
		public static bool equals(System.Object o1, System.Object o2)
		{
			return o1 == o2 || (o1 != null && JSharpUtil.equals(o1, o2));
		}
		
		/// <summary>
		/// Null hashes to 0; strings use StringImpl.hashCode and other objects use
		/// ObjectImpl.hashCode.
		/// </summary>
		public static int hashCode(System.Object o)
		{
			return o == null ? 0 : (o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) o) : com.ms.vjsharp.lang.ObjectImpl.hashCode(o));
		}
	}
}
