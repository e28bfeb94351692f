using System;
using System.Threading;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// A wrapper class used to simplify the sections of program where thread priority is set
    /// to highest and require that this be reset on exit
    /// </summary>
    public class ThreadPrioritySetter : IDisposable
    {
        /// <summary>
        /// The caller's priority is captured before it is changed, so Reset restores it and not a
        /// fixed value.
        /// </summary>
        private readonly ThreadPriority m_currentPriority;

        /// <summary>
        /// Set the thread priority to the new priority
        /// </summary>
        /// <param name="newPriority">The priority to set </param>
        public ThreadPrioritySetter(ThreadPriority newPriority)
        {
            m_currentPriority = Thread.CurrentThread.Priority;
            Thread.CurrentThread.Priority = newPriority;
        }

        /// <summary>
        /// Dispose of the child elements and suppress finalisation
        /// </summary>
        public void Dispose()
        {
            // Finalisation is suppressed because the finaliser would otherwise run Reset again on
            // the finaliser thread.
            GC.SuppressFinalize(this);
            Reset();
        }

        /// <summary>
        /// Reset the thread priority
        /// </summary>
        ~ThreadPrioritySetter()
        {
            // This runs on the finaliser thread, so it sets that thread's priority and not the
            // priority of the thread that created the object.
            Reset();
        }

        /// <summary>
        /// Reset the thread priority to the priority at the time the object was declared
        /// </summary>
        public void Reset()
        {
            // Changes the priority of whichever thread calls this, so Dispose must be called on
            // the thread that created the object.
            Thread.CurrentThread.Priority = m_currentPriority;         
        }

    }
}
