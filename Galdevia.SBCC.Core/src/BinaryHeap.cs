/*
 * Keeps values in a binary min-heap stored as three parallel arrays of priority, insertion order
 * and value, where index i in all three is one entry. Before orders entries by priority and then
 * by insertion order, so equal priorities come out first-in first-out. Insert appends and swaps
 * upward; Remove moves the last entry to the root and swaps downward; both go through Set and Swap
 * so the three arrays stay in step.
 */
using System;
using System.Collections;

namespace Galdevia.SBCC.Core
{
	/// <summary>
	/// The heap behind PriorityQueue: values keyed by an integer priority, the lowest priority removed
	/// first and equal priorities in insertion order. Enumeration and CopyTo give heap order.
	/// </summary>
	public class BinaryHeap : ICollection
	{
		/// <summary>
		/// The synchronized form: each member locks the shared SyncRoot around the plain heap's work.
		/// </summary>
		internal class SyncBinaryHeap : BinaryHeap
		{
			/// <summary>
			/// Takes over the wrapped heap's three arrays, count and order counter as they stand at
			/// the time of wrapping.
			/// </summary>
			internal SyncBinaryHeap(BinaryHeap heap)
			{
				_priorities = heap._priorities;
				_orders = heap._orders;
				_values = heap._values;
				_count = heap._count;
				_nextOrder = heap._nextOrder;
			}

			public override void Insert(int priority, object value) { lock (SyncRoot) base.Insert(priority, value); }
			public override object Remove() { lock (SyncRoot) return base.Remove(); }
			public override void Clear() { lock (SyncRoot) base.Clear(); }
			public override void CopyTo(Array array, int index) { lock (SyncRoot) base.CopyTo(array, index); }
			public override int Count { get { lock (SyncRoot) return base.Count; } }
			public override bool IsSynchronized { get { return true; } }
			public override BinaryHeap Clone() { lock (SyncRoot) return new SyncBinaryHeap(base.Clone()); }
		}

		/// <summary>
		/// The three arrays always have the same length, start at 16 slots and are resized
		/// together; slots from _count on hold no live entry.
		/// </summary>
		private int[] _priorities = new int[16];
		private long[] _orders = new long[16];
		private object[] _values = new object[16];
		private int _count;
		private long _nextOrder;
		private readonly object _syncRoot = new object();

		public virtual void Insert(int priority, object value)
		{
			// Grows all three arrays at once, so a full heap of 16 becomes 32 slots.
			if (_count == _values.Length) {
				Array.Resize(ref _priorities, _count * 2);
				Array.Resize(ref _orders, _count * 2);
				Array.Resize(ref _values, _count * 2);
			}
			int i = _count++;
			Set(i, priority, _nextOrder++, value);
			// Inserting priority 1 into priorities [2,5,3] puts it at slot 3, swaps it with its
			// parent at slot 1 (5), then with slot 0 (2), ending at the root.
			while (i > 0 && Before(i, (i - 1) / 2)) {
				Swap(i, (i - 1) / 2);
				i = (i - 1) / 2;
			}
		}

		/// <summary>
		/// Removes and returns the value of the lowest priority; throws when the heap is empty.
		/// </summary>
		public virtual object Remove()
		{
			if (_count == 0) {
				throw new InvalidOperationException("The heap is empty");
			}
			object top = _values[0];
			_count--;
			// Moves the last entry into the root and clears its old value slot; with one entry
			// this writes slot 0 onto itself and then clears it, leaving the heap empty.
			Set(0, _priorities[_count], _orders[_count], _values[_count]);
			_values[_count] = null;
			int i = 0;
			while (true) {
				int smallest = i;
				int left = 2 * i + 1;
				int right = left + 1;
				// Sinks the moved entry by swapping it with whichever child sorts first until
				// neither does; on [1,4,2,7], removing 1 puts 7 at the root, swaps it with 2 and
				// leaves [2,4,7].
				if (left < _count && Before(left, smallest)) smallest = left;
				if (right < _count && Before(right, smallest)) smallest = right;
				if (smallest == i) break;
				Swap(i, smallest);
				i = smallest;
			}
			return top;
		}

		public virtual void Clear()
		{
			// Only live value slots are cleared; stale priorities and orders past _count are never
			// read, and _nextOrder keeps counting.
			Array.Clear(_values, 0, _count);
			_count = 0;
		}

		public virtual void CopyTo(Array array, int index)
		{
			// Copies the live values in array order; the target must have room for Count values
			// from index.
			Array.Copy(_values, 0, array, index, _count);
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

		public IEnumerator GetEnumerator()
		{
			object[] values = new object[_count];
			// Goes through the virtual CopyTo, so on a synchronized heap the snapshot is taken
			// under its lock, and later changes to the heap don't reach the enumerator.
			CopyTo(values, 0);
			return values.GetEnumerator();
		}

		public virtual BinaryHeap Clone()
		{
			BinaryHeap copy = new BinaryHeap();
			// Each array is cloned so the copy can change on its own; the values themselves are
			// shared with the original.
			copy._priorities = (int[])_priorities.Clone();
			copy._orders = (long[])_orders.Clone();
			copy._values = (object[])_values.Clone();
			copy._count = _count;
			copy._nextOrder = _nextOrder;
			return copy;
		}

		public static BinaryHeap Synchronize(BinaryHeap heap)
		{
			if (heap is SyncBinaryHeap) {
				return heap;
			}
			return new SyncBinaryHeap(heap);
		}

		private bool Before(int a, int b)
		{
			// Priority decides first, and only equal priorities fall back to insertion order:
			// priority 3 inserted first still comes after priority 2 inserted later.
			return _priorities[a] < _priorities[b] || (_priorities[a] == _priorities[b] && _orders[a] < _orders[b]);
		}

		private void Set(int i, int priority, long order, object value)
		{
			_priorities[i] = priority;
			_orders[i] = order;
			_values[i] = value;
		}

		private void Swap(int a, int b)
		{
			int priority = _priorities[a];
			long order = _orders[a];
			object value = _values[a];
			Set(a, _priorities[b], _orders[b], _values[b]);
			Set(b, priority, order, value);
		}
	}
}
