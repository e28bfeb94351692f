using System;
using System.Collections;

namespace Galdevia.SBCC.Core
{
	/// <summary>
	/// Represents a collection of objects that are removed based on priority.
	/// </summary>
	public class PriorityQueue : ICollection
	{
		/// <summary>
		/// Represents a thread-safe PriorityQueue.
		/// </summary>
		public class SyncPriorityQueue : PriorityQueue
		{
			/// <summary>
			/// Initializes a new instance of the SyncPriorityQueue class.
			/// </summary>
			internal SyncPriorityQueue(PriorityQueue queue) {
				// The wrapper shares the same heap as the source queue, so items added through
				// either one appear in both.
				_heap = queue._heap;
				if (! (_heap is BinaryHeap.SyncBinaryHeap)) {
					// A heap that is already synchronized is not wrapped a second time.
					_heap = BinaryHeap.Synchronize(_heap);
				}
			}
		}

		/// <summary>
		/// Synchronize binary heap.
		/// </summary>
		private BinaryHeap _heap;
		
		/// <summary>
		/// Initializes a new instance of the PriorityQueue class.
		/// </summary>
		public PriorityQueue() {
			_heap = new BinaryHeap();
		}
		
		/// <summary>
		/// Initializes a new instance of the PriorityQueue class.
		/// </summary>
		/// <param name="queue">The queue.</param>
		public PriorityQueue(PriorityQueue queue) {
			// The copy gets a cloned heap, so later changes to either queue do not affect the
			// other.
			_heap = queue._heap.Clone();
		}

		/// <summary>
		/// Puts an object into the PriorityQueue.
		/// </summary>
		/// <param name="priority"> The priority of the Queue item.</param>
		/// <param name="value">The Object to push into the Queue.</param>
		/// <seealso cref="PriorityQueue" />
		/// <seealso cref="Dequeue"/>
		public virtual void Enqueue(int priority, object value)
		{
			_heap.Insert(priority, value);
		}

		/// <summary>
		/// Removes and returns the object at the beginning of the PriorityQueue.
		/// </summary>
		/// <seealso cref="Enqueue"/>
		/// <returns>object dequeued</returns>
		public virtual object Dequeue()
		{
			return _heap.Remove();
		}

		/// <summary>
		/// Removes all objects from the PriorityQueue.
		/// </summary>
		public virtual void Clear()
		{
			_heap.Clear();
		}

		/// <summary>
		/// Copies the PriorityQueue to an existing one-dimensional Array, starting at the specified array index.
		/// </summary>
		/// <param name="array">target object array.</param>
		/// <param name="index">target array's starting index.</param>
		public virtual void CopyTo(Array array, int index)
		{
			_heap.CopyTo(array, index);
		}

		/// <summary>
		/// Gets a value indicating whether access to the PriorityQueue is synchronized (thread-safe).
		/// </summary>
		public virtual bool IsSynchronized
		{
			get { return _heap.IsSynchronized; }
		}

		/// <summary>
		/// Gets the number of objects contained in the PriorityQueue.
		/// </summary>
		public virtual int Count
		{
			get { return _heap.Count; }
		}

		/// <summary>
		/// Gets an object that can be used to synchronize access to the PriorityQueue.
		/// </summary>
		public object SyncRoot
		{
			get { return _heap.SyncRoot; }
		}

		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		/// <returns>An IEnumerator that can be used to iterate through the collection.</returns>
		public IEnumerator GetEnumerator()
		{
			return _heap.GetEnumerator();
		}

		/// <summary>
		/// Returns a synchronized PriorityQueue.
		/// </summary>
		/// <param name="queue">The PriorityQueue to synchronize.</param>
		/// <returns>A synchronized PriorityQueue.</returns>
		public static PriorityQueue Synchronize(PriorityQueue queue)
		{
			// A queue that is already synchronized is returned as it is, so calling this twice
			// gives the same instance.
			if (queue is SyncPriorityQueue) {
				return queue;
			}

			return new SyncPriorityQueue(queue);
		}
	}
}
