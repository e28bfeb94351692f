/*
 * Holds per-target seconds in each state as long integers, plus one list cache shared by the
 * process; nothing here checks that the states add up to any total.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Seconds per target spent in each agent or queue state.
    /// </summary>
    [Serializable()]
    public class TimeStatistics : ITimeStatistics, IEntityWithChangeTracker
    {
        public string TargetName { get; set; }

        /// <summary>
        /// Every duration here is a long, so sums can pass int's 2,147,483,647-second limit without
        /// wrapping.
        /// </summary>
        public long HuntGroupEnabledTimeSeconds { get; set; }

        public long RingingTimeSeconds { get; set; }

        public long TalkInboundTimeSeconds { get; set; }

        public long TalkOutboundTimeSeconds { get; set; }

        public long TalkInternalTimeSeconds { get; set; }

        public long BusyNotAvailableTimeSeconds { get; set; }

        public long AfterCallWorkTimeSeconds { get; set; }

        public long HoldTimeSeconds { get; set; }

        public long OffHookTimeSeconds { get; set; }

        public long NonQueueTimeSeconds { get; set; }

        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }

        /// <summary>
        /// Static, so serializing an instance leaves it out.
        /// </summary>
        public static readonly Cache<List<ITimeStatistics>> Cache = new Cache<List<ITimeStatistics>>();
    }
}
