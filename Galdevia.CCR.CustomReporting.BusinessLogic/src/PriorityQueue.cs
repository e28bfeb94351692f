using System;
using System.Collections;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	/// <summary>
	/// Represents a collection of high priority items that can be accessed before lower
	/// priority components.
	/// </summary>
	public class PriorityQueue : ICollection
	{
		/// <summary>
		/// Wraps a cloned heap in its synchronized form. Synchronize returns existing wrappers
		/// unchanged, so a queue is never wrapped twice.
		/// </summary>
		private class SyncPriorityQueue : PriorityQueue
		{
			// ********************************************************
			// *** Constructor *** PriorityQueue.SyncPriorityQueue ***
			// ********************************************************

			internal SyncPriorityQueue( PriorityQueue queue )
				: base( queue )
			{
				if( !( _heap is BinaryHeap.SyncBinaryHeap ) )
				{
					_heap = BinaryHeap.Synchronize( _heap );
				}
			}
		}

		/// <summary>
		/// Underlying heap used to improve performance.
		/// </summary>
		private BinaryHeap _heap;


		// ******************************************************
		// *** Constructor *** PriorityQueue / Two Overloaded ***
		// ******************************************************

		/// <summary>
		/// Building a new PriorityQueue.
		/// </summary>
		public PriorityQueue()
		{
			_heap = new BinaryHeap();
		}

		/// <summary>
		/// Pass an existing PriorityQueue to be cloned.
		/// </summary>
		public PriorityQueue( PriorityQueue queue )
		{
			// The copy works on a cloned heap, so later changes to it do not affect the source
			// queue.
			_heap = queue._heap.Clone();
		}



		// **************************************
		// *** Enqueue *** PriorityQueue ***
		// **************************************

		/// <summary>
		/// Adds an object value to the PriorityQueue.
		/// <para>
		/// The lower the priority value, the faster this object will be accessed
		/// using the <see cref="Dequeue"/> method.
		/// </para>
		/// </summary>
		public virtual void Enqueue( int priority, object value )
		{
			// Lower priority values are dequeued first.
			_heap.Insert( priority, value );
		}


		// **************************************
		// *** Dequeue *** PriorityQueue ***
		// **************************************

		/// <summary>
		/// Returns and removes the highest-priority object.
		/// </summary>
		public virtual object Dequeue()
		{
			return _heap.Remove();
		}



		// *******************************
		// *** Clear *** PriorityQueue ***
		// *******************************

		/// <summary>
		/// Removes all items from queue.
		/// </summary>
		public virtual void Clear()
		{
			_heap.Clear();
		}



		// ***********************************
		// *** CopyTo *** PriorityQueue ***
		// ***********************************
		public virtual void CopyTo( Array array, int index )
		{
			_heap.CopyTo( array, index );
		}


		// **********************************
		// *** IsSynchronized *** PriorityQueue ***
		// **********************************
		public virtual bool IsSynchronized
		{
			get
			{
				return _heap.IsSynchronized;
			}
		}


		// ************************************
		// *** Count *** PriorityQueue ***
		// ************************************

		/// <summary>
		/// Represents the number of elements in the queue.
		/// </summary>
		public virtual int Count
		{
			get
			{
				return _heap.Count;
			}
		}


		// *********************************
		// *** SyncRoot *** PriorityQueue ***
		// *********************************
		public object SyncRoot
		{
			get { return _heap.SyncRoot; }
		}

		
		// **********************************************
		// *** GetEnumerator() *** PriorityQueue ***
		// **********************************************

		/// <summary>
		/// Returns a IEnumerator to iterate through this collection.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return _heap.GetEnumerator();
		}


		// *****************************************
		// *** Synchronize *** PriorityQueue ***
		// *****************************************
		
		/// <summary>
		/// Returns a copy of the original <see cref="PriorityQueue"/> that is synchronized.
		/// </summary>
		public static PriorityQueue Synchronize( PriorityQueue queue )
		{
			// Any other queue is copied, so items enqueued into the original afterwards do not
			// appear in the returned queue.
			if( queue is SyncPriorityQueue )
				return queue;
			else
				return new SyncPriorityQueue( queue );
		}
	}
}
