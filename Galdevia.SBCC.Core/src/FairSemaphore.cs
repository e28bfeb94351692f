using Galdevia.SBCC.Diagnostics;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Represents a fair semaphore which uses a thread identifier to grant
    /// access and honours priority resulting in a FIFO behaviour within the
    /// specified priority.
    /// </summary>
    public class FairSemaphore : IDisposable
    {
        /// <summary>
        /// The maximum number of concurrent threads
        /// </summary>
        private readonly int m_maximumCount;

        /// <summary>
        /// The spin thread chain
        /// </summary>
        private readonly List<int> m_spinThreadIds = new List<int>();

        /// <summary>
        /// The waiting thread chain
        /// </summary>
        private readonly PriorityQueue m_waitingThreadEntries = new PriorityQueue();

        /// <summary>
        /// The synchronization object
        /// </summary>
        private readonly object m_syncObject = new object();

        /// <summary>
        /// Define our wait queue entry
        /// </summary>
        internal class WaitQueueEntry
        {
            /// <summary>
            /// Thread identifier
            /// </summary>
            internal int ThreadId;

            /// <summary>
            /// Wait event
            /// </summary>
            internal AutoResetEvent WaitEvent;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="maximumCount">The maximum number of threads allowed to enter simultaneously.</param>
        public FairSemaphore(int maximumCount)
        {
            // No check is made on the value; with zero or a negative count every caller finds the
            // semaphore at capacity and queues until some other holder releases.
            m_maximumCount = maximumCount;
        }

        /// <summary>
        /// Release resources
        /// </summary>
        public void Dispose()
        {
            // Only the queue is emptied; threads still blocked on their events are not signalled,
            // and the spin list keeps its entries.
            m_waitingThreadEntries.Clear();
        }

        /// <summary>
        /// The maximum number of concurrent threads
        /// </summary>
        public int MaximumCount
        {
            get
            {
                return m_maximumCount;
            }
        }
        
        /// <summary>
        /// Gets the number of threads which are currently inside the semaphore
        /// </summary>
        public int SpinCount
        {
            get
            {
                return m_spinThreadIds.Count;
            }
        }

        /// <summary>
        /// Gets the number of threads in the queue
        /// </summary>
        public int QueueSize
        {
            get
            {
                return m_waitingThreadEntries.Count;
            }
        }

        /// <summary>
        /// Enter the semaphore and if there is sufficient capacity then proceed
        /// otherwise enqueue the thread entry and wait for wakeup signal.
        /// </summary>
        /// <param name="priority">The priority of this wait operation.</param>
        /// <returns></returns>
        public bool WaitOne(int priority)
        {
            if (priority < 0)
            {
                throw new ArgumentException("Priority must be non-negative", "priority");
            }

            // make a note of our thread id
            int threadId = GetThreadId();
            AutoResetEvent waitEvent = null;

            // The capacity test and the enqueue sit under one lock so that a release cannot slip
            // between them and leave a thread queued while a slot is free.
            lock (m_syncObject)
            {
                // if we are at capacity then add ourselves to the waiting
                // thread queue and wait to be woken by another thread
                // performing a release
                if (m_spinThreadIds.Count >= m_maximumCount)
                {
                    // enqueue
                    WaitQueueEntry waitQueueEntry = new WaitQueueEntry();
                    // Each waiter gets its own event, so a release wakes exactly the entry the
                    // priority queue hands out and no other thread can take that wakeup.
                    waitEvent = new AutoResetEvent(false);
                    waitQueueEntry.ThreadId = threadId;
                    waitQueueEntry.WaitEvent = waitEvent;

                    m_waitingThreadEntries.Enqueue(priority, waitQueueEntry);
                }
                else
                {
                    // add this thread to the spin gate
                    m_spinThreadIds.Add(threadId);
                }
            }

            // are we blocked?
            if (waitEvent != null)
            {
                // wait for us to be signaled
                waitEvent.WaitOne();
                // The event belongs to this waiter alone and has been set once, so it is closed
                // here rather than reused.
                waitEvent.Close();
            }

            // A woken thread was already added to the spin gate by the release that woke it.
            return true;
        }

        /// <summary>
        /// Release process.
        /// </summary>
        /// <param name="releaseCount">The release count.</param>
        /// <returns></returns>
        public int Release(int releaseCount)
        {
            if (releaseCount <= 0)
            {
                throw new ArgumentException("Release count must be positive", "releaseCount");
            }

            int previousCount;
            lock (m_syncObject)
            {
                // The count is read before any release, so a caller that holds the semaphore once
                // sees it as the count before this call, not after.
                previousCount = m_spinThreadIds.Count;

                for (int i = 0; i < releaseCount; ++i)
                {
                    // Each inner release removes the calling thread's id once, so the calling
                    // thread must have entered at least releaseCount times; otherwise the first
                    // release that fails to find the id throws from inside the loop.
                    Release();
                }
            }

            return previousCount;
        }

        /// <summary>
        /// Release process.
        /// </summary>
        /// <returns></returns>
        public int Release()
        {
            int previousCount;
            int threadId = GetThreadId();

            lock (m_syncObject)
            {
                previousCount = m_spinThreadIds.Count;
                // Ownership is by managed thread id, so the thread that entered must be the one
                // that releases; a release from any other thread throws.
                if (m_spinThreadIds.Contains(threadId))
                {
                    // remove ourselves from the chain
                    m_spinThreadIds.Remove(threadId);

                    // need to wake the next waiting thread pending service
                    if (m_waitingThreadEntries.Count > 0)
                    {
                        // Dequeuing and signalling happen under the same lock as the removal, so
                        // the freed slot is passed straight to the chosen waiter in queue order.
                        WaitQueueEntry waitQueueEntry = m_waitingThreadEntries.Dequeue() as WaitQueueEntry;
                        if (waitQueueEntry != null)
                        {
                            AutoResetEvent waitEvent = waitQueueEntry.WaitEvent;
                            m_spinThreadIds.Add(waitQueueEntry.ThreadId);
                            waitEvent.Set();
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

            return previousCount;
        }

        /// <summary>
        /// Gets the current thread identifier.
        /// </summary>
        /// <returns></returns>
        public static int GetThreadId()
        {
            // Managed thread ids are unique among live threads but may be reused after a thread
            // ends, which is why ownership holds only while the owning thread is alive.
            return Thread.CurrentThread.ManagedThreadId;
        }
    }
}
