/*
 * Keeps values in an array-backed binary min-heap ordered by priority and then by insertion order,
 * so Remove always yields the lowest priority and, among equal priorities, the earliest inserted.
 * Insert and Remove move a hole up or down the tree instead of swapping, and write the moving
 * entry once at its final slot. Each insert takes the next value of a running counter that neither
 * Clear nor removal resets, and Less uses it to break ties. Enumeration and CopyTo sort a copy of
 * the live entries, so they give priority order without changing the heap.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	/// <summary>
	/// A binary min-heap of values keyed by an integer priority: the lowest priority is removed
	/// first, and equal priorities leave in the order they were inserted.
	/// </summary>
	public class BinaryHeap : ICollection
	{
		/// <summary>
		/// One heap slot; Order is the insertion sequence number that breaks ties between equal
		/// priorities.
		/// </summary>
		private struct Entry
		{
			public int Priority;
			public long Order;
			public object Value;
		}

		/// <summary>
		/// The synchronized form: every member takes the heap's SyncRoot.
		/// </summary>
		internal class SyncBinaryHeap : BinaryHeap
		{
			/// <summary>
			/// Takes over the wrapped heap's array, count and order counter as they stand at the
			/// time of wrapping.
			/// </summary>
			internal SyncBinaryHeap( BinaryHeap heap )
			{
				_items = heap._items;
				_count = heap._count;
				_order = heap._order;
			}

			public override void Insert( int priority, object value ) { lock( SyncRoot ) base.Insert( priority, value ); }
			public override object Remove() { lock( SyncRoot ) return base.Remove(); }
			public override void Clear() { lock( SyncRoot ) base.Clear(); }
			public override void CopyTo( Array array, int index ) { lock( SyncRoot ) base.CopyTo( array, index ); }
			public override int Count { get { lock( SyncRoot ) return base.Count; } }
			public override bool IsSynchronized { get { return true; } }
			public override BinaryHeap Clone() { lock( SyncRoot ) return new SyncBinaryHeap( base.Clone() ); }
		}

		/// <summary>
		/// Slots 0 to _count-1 hold the heap, with each parent at (i-1)/2 never sorting after its
		/// children under Less; the array starts at 16 slots and doubles when full.
		/// </summary>
		private Entry[] _items = new Entry[16];
		private int _count;
		private long _order;
		private readonly object _syncRoot = new object();

		public virtual void Insert( int priority, object value )
		{
			if( _count == _items.Length )
			{
				Array.Resize( ref _items, _items.Length * 2 );
			}
			// Opens a hole at the end and moves parents down into it while the new entry sorts
			// before them; inserting priority 0 into [1,3,2] moves 3 to slot 3 and 1 to slot 1,
			// then writes the new entry at slot 0.
			int i = _count++;
			Entry entry = new Entry { Priority = priority, Order = _order++, Value = value };
			while( i > 0 )
			{
				int parent = ( i - 1 ) / 2;
				if( !Less( entry, _items[parent] ) )
				{
					break;
				}
				_items[i] = _items[parent];
				i = parent;
			}
			_items[i] = entry;
		}

		/// <summary>
		/// Removes and returns the value with the lowest priority; null when the heap is empty.
		/// </summary>
		public virtual object Remove()
		{
			if( _count == 0 )
			{
				return null;
			}
			object result = _items[0].Value;
			// The last entry is taken out and its slot cleared so no stale reference stays behind;
			// it is then sifted down from the root.
			Entry last = _items[--_count];
			_items[_count] = default( Entry );
			int i = 0;
			while( _count > 0 )
			{
				int child = 2 * i + 1;
				if( child >= _count )
				{
					break;
				}
				// Picks the child that sorts first; on [1,3,2,5], removing 1 leaves last=5, child
				// 2 wins, 2 moves to the root and 5 lands in slot 2, giving [2,3,5].
				if( child + 1 < _count && Less( _items[child + 1], _items[child] ) )
				{
					child++;
				}
				if( !Less( _items[child], last ) )
				{
					break;
				}
				_items[i] = _items[child];
				i = child;
			}
			// When the last entry was the root, the heap is now empty and slot 0 is already
			// cleared, so nothing is written back.
			if( _count > 0 )
			{
				_items[i] = last;
			}
			return result;
		}

		public virtual void Clear()
		{
			// Clears the whole array to drop value references; _order keeps counting, so ties
			// among later inserts still come out first-in first-out.
			Array.Clear( _items, 0, _items.Length );
			_count = 0;
		}

		public virtual void CopyTo( Array array, int index )
		{
			// Goes through GetEnumerator, so values are written in priority order starting at
			// index.
			foreach( object value in this )
			{
				array.SetValue( value, index++ );
			}
		}

		public virtual int Count
		{
			get { return _count; }
		}

		public virtual bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return _syncRoot; }
		}

		public virtual BinaryHeap Clone()
		{
			BinaryHeap copy = new BinaryHeap();
			// Cloning the array copies the entries, but the values they refer to are shared with
			// the original heap.
			copy._items = (Entry[])_items.Clone();
			copy._count = _count;
			copy._order = _order;
			return copy;
		}

		/// <summary>
		/// Enumerates the values in priority order, over a snapshot.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Copies the whole array, trims the unused slots past _count and sorts, so later
			// changes to the heap don't reach this enumeration.
			List<Entry> entries = new List<Entry>( _items );
			entries.RemoveRange( _count, entries.Count - _count );
			// Order values are unique, so two different entries never compare equal and the sorted
			// order is fully determined.
			entries.Sort( ( a, b ) => Less( a, b ) ? -1 : ( Less( b, a ) ? 1 : 0 ) );
			return entries.ConvertAll( e => e.Value ).GetEnumerator();
		}

		public static BinaryHeap Synchronize( BinaryHeap heap )
		{
			// An already synchronized heap is returned as is instead of being wrapped twice.
			if( heap is SyncBinaryHeap )
			{
				return heap;
			}
			return new SyncBinaryHeap( heap );
		}

		private static bool Less( Entry a, Entry b )
		{
			// Compares by Priority, then Order: priority 2 order 9 sorts before priority 3 order
			// 1, and priority 2 order 4 before priority 2 order 9.
			return a.Priority < b.Priority || ( a.Priority == b.Priority && a.Order < b.Order );
		}
	}
}
