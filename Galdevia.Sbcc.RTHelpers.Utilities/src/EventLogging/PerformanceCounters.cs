/*
 * Keeps process-wide event totals and mirrors each new value into the matching Windows performance
 * counter where one could be opened. The static constructor opens one writable counter per
 * installed name, and each public method updates one slot of the shared totals array and then
 * publishes that value. Counters that are missing or that fail stay null, so for them only the
 * in-process totals are kept.
 */
namespace Galdevia.Sbcc.EventLogging
{
    using System;
    using System.Diagnostics;
    using System.Threading;

    /// <summary>
    /// The data analyser's performance counters. Counts are kept in the process and handed on to
    /// the Windows counters of the category below where that category is installed; where it is
    /// not (or the platform has none) the process counts alone are kept.
    /// </summary>
    public static class PerformanceCounters
    {
        public const string CategoryName = "Galdevia SBCC Data Analyser";

        /// <summary>
        /// A name's position is its index. The constants below must follow this order, and the
        /// array's length sizes both slot arrays.
        /// </summary>
        private static readonly string[] CounterNames =
        {
            "Calls added", "Calls updated", "Calls deleted", "Calls queued", "Queued calls cleared",
            "Lost calls", "First answers", "Agent activities", "Agent activities ended",
            "Licences acquired", "Licences released", "RTCE event queue"
        };

        private const int AddCall = 0, UpdateCall = 1, DeletedCall = 2, Queued = 3, QueueCleared = 4, Lost = 5,
            FirstAnswer = 6, AgentActivity = 7, EndAgentActivity = 8, AcquireLicence = 9, ReleaseLicence = 10,
            RTCEEventQueue = 11;

        private static readonly long[] _values = new long[CounterNames.Length];

        /// <summary>
        /// A null slot means the value is not published: the counter was not installed, could not
        /// be created, or a write to it failed.
        /// </summary>
        private static readonly PerformanceCounter[] _counters = new PerformanceCounter[CounterNames.Length];

        static PerformanceCounters()
        {
            // If an exception is thrown part way through the loop, counters created before it stay
            // in use and the rest stay null.
            try
            {
                if (PerformanceCounterCategory.Exists(CategoryName))
                {
                    for (int i = 0; i < CounterNames.Length; i++)
                    {
                        if (PerformanceCounterCategory.CounterExists(CounterNames[i], CategoryName))
                        {
                            _counters[i] = new PerformanceCounter(CategoryName, CounterNames[i], false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogExceptionMessage("Performance counters not available: " + ex.Message);
            }
        }

        private static void Increment(int index)
        {
            // Interlocked.Increment returns the new total, so two threads that both start from 4
            // publish 5 and 6 rather than 5 twice.
            long value = Interlocked.Increment(ref _values[index]);
            Publish(index, value);
        }

        private static void Publish(int index, long value)
        {
            // The slot is read once into a local, so a concurrent reset of it to null cannot fall
            // between the check and the write.
            PerformanceCounter counter = _counters[index];
            if (counter != null)
            {
                try
                {
                    // RawValue sets an absolute value, so the Windows counter shows the same total
                    // as the process.
                    counter.RawValue = value;
                }
                catch (Exception)
                {
                    _counters[index] = null;
                }
            }
        }

        public static void IncrementAddCall() { Increment(AddCall); }

        public static void IncrementUpdateCall() { Increment(UpdateCall); }

        public static void IncrementDeletedCall() { Increment(DeletedCall); }

        public static void IncrementQueued() { Increment(Queued); }

        public static void IncrementQueueCleared() { Increment(QueueCleared); }

        public static void IncrementLost() { Increment(Lost); }

        public static void IncrementFirstAnswer() { Increment(FirstAnswer); }

        public static void IncrementAgentActivity() { Increment(AgentActivity); }

        public static void IncrementEndAgentActivity() { Increment(EndAgentActivity); }

        public static void IncrementDAClientAcquireLicence() { Increment(AcquireLicence); }

        public static void IncrementDAClientReleaseLicence() { Increment(ReleaseLicence); }

        /// <summary>The length of the queue of events waiting for the real-time service.</summary>
        public static void SetRTCEEventQueue(int length)
        {
            // The length is stored as a gauge, not a running total, so setting 7 and then 3 leaves
            // 3.
            Interlocked.Exchange(ref _values[RTCEEventQueue], length);
            Publish(RTCEEventQueue, length);
        }
    }
}
