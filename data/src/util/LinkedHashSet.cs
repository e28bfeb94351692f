using System;
using System.Collections;

namespace util
{
	/// <summary>A set that keeps its elements in the order they were first added (Java's LinkedHashSet).</summary>
	[Serializable]
	public class LinkedHashSet
	{
		private readonly ArrayList items = new ArrayList();

		public virtual bool add(object o)
		{
			if (items.Contains(o))
			{
				return false;
			}
			items.Add(o);
			return true;
		}

		public virtual bool remove(object o)
		{
			int i = items.IndexOf(o);
			if (i < 0)
			{
				return false;
			}
			items.RemoveAt(i);
			return true;
		}

		public virtual bool contains(object o) { return items.Contains(o); }

		public virtual void clear() { items.Clear(); }

		public virtual int size() { return items.Count; }

		/// <summary>Iterates a copy, so the set may change while it is iterated.</summary>
		public virtual java.util.Iterator iterator() { return new Iter(new java.util.Vector(items)); }

		private class Iter : java.util.Iterator
		{
			private readonly java.util.Iterator inner;

			public Iter(java.util.Vector copy)
			{
				inner = copy.iterator();
			}

			public bool hasNext() { return inner.hasNext(); }

			public object next() { return inner.next(); }

			public void remove() { throw new java.lang.UnsupportedOperationException(); }
		}
	}
}
