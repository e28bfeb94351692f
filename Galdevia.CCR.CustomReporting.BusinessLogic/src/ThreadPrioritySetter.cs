/*
 * Temporarily changes the current thread's priority: the constructor saves the old value and
 * applies the new one, and Dispose or Reset puts it back.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System;
	using System.Threading;

	public class ThreadPrioritySetter : IDisposable {
		private readonly ThreadPriority m_currentPriority;

		public ThreadPrioritySetter(ThreadPriority newPriority) {
			m_currentPriority = Thread.CurrentThread.Priority;
			Thread.CurrentThread.Priority = newPriority;
		}

		~ThreadPrioritySetter() {
			Reset();
		}

		public void Dispose() {
			GC.SuppressFinalize(this);
			Reset();
		}

		/// <summary>
		/// Acts on whichever thread calls it, so call it on the thread that built the object.
		/// </summary>
		public void Reset() {
			Thread.CurrentThread.Priority = m_currentPriority;
		}
	}
}
