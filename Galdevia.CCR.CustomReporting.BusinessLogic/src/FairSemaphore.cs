using System;
using System.Collections.Generic;
using System.Threading;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	/// <summary>
	/// Lets at most maximumCount threads hold the semaphore; waiters are woken in priority-queue
	/// order, not arrival order.
	/// </summary>
	public class FairSemaphore : IDisposable
	{
        /// <summary>
        /// Each waiting thread has its own event, so a release wakes exactly one chosen thread.
        /// </summary>
        internal class WaitQueueEntry
		{
			internal int ThreadId;
			internal AutoResetEvent WaitEvent;
		}

		private readonly int m_maximumCount;
		private readonly List<int> m_spinThreadIds = new List<int>();
		private readonly PriorityQueue m_waitingThreadEntries = new PriorityQueue();

		private readonly object m_syncObject = new object();

		public FairSemaphore(int maximumCount)
		{
			this.m_maximumCount = maximumCount;
		}

		public void Dispose()
		{
			m_waitingThreadEntries.Clear();
		}

		public int MaximumCount
		{
			get { return m_maximumCount; }
		}

		public int SpinCount
		{
			get { return m_spinThreadIds.Count; }
		}

		public int QueueSize
		{
			get { return m_waitingThreadEntries.Count; }
		}
		
		public bool WaitOne(int priority)
		{
			if (priority < 0)
			{
				throw new ArgumentException("Priority must be non-negative", "priority");
			}
			
			int threadId = GetThreadId();
			AutoResetEvent waitEvent = null;

			lock (m_syncObject)
			{
				// The decision to queue, or the registration as a holder, is made under the lock;
				// the wait itself happens outside it so Release can run.
				if (m_spinThreadIds.Count >= this.m_maximumCount)
				{
					WaitQueueEntry waitQueueEntry = new WaitQueueEntry();
					waitEvent = new AutoResetEvent(false);
					waitQueueEntry.ThreadId = threadId;
					waitQueueEntry.WaitEvent = waitEvent;

					m_waitingThreadEntries.Enqueue(priority, waitQueueEntry);
				}
				else
				{
					m_spinThreadIds.Add(threadId);
				}
			}

			if (waitEvent != null)
			{
				waitEvent.WaitOne();

				waitEvent.Close();
				waitEvent.Dispose();
			}

			// The holder is recorded by managed thread id (by Release for a woken waiter), so Release
			// must be called from the same thread that waited.
			return true;
		}

		/// <summary>
		/// Releases releaseCount times for the calling thread and returns the holder count before
		/// the first release.
		/// </summary>
		public int Release(int releaseCount)
		{
			if (releaseCount <= 0)
			{
				throw new ArgumentException("Release count must be positive", "releaseCount");
			}

			lock (m_syncObject)
			{
				int originalCount = m_spinThreadIds.Count;

				for (int i = 0; i < releaseCount; i++)
				{
					Release();
				}

				return originalCount;
			}
		}

		public int Release()
		{
			int originalCount;
			int threadId = GetThreadId();
			
			lock (m_syncObject)
			{
				originalCount = m_spinThreadIds.Count;

				// A thread that does not hold the semaphore gets an exception, and nothing is
				// changed.
				if (m_spinThreadIds.Contains(threadId))
				{
					m_spinThreadIds.Remove(threadId);
					if (m_waitingThreadEntries.Count > 0)
					{
						// Wakes one waiter; that thread is added to the holders before it
						// resumes.
						WaitQueueEntry waitQueueEntry = m_waitingThreadEntries.Dequeue() as WaitQueueEntry;
						if (waitQueueEntry != null)
						{
							AutoResetEvent resumeEvent = waitQueueEntry.WaitEvent;
							m_spinThreadIds.Add(waitQueueEntry.ThreadId);
							resumeEvent.Set();
						}
						else
						{
							throw new ApplicationException("Invalid priority queue entry encountered");
						}
					}
				}
				else
				{
					throw new ApplicationException("Thread does not hold fair semaphore");
				}
			}

			return originalCount;
		}

		public static int GetThreadId()
		{
			return Thread.CurrentThread.ManagedThreadId;
		}
	}
}
