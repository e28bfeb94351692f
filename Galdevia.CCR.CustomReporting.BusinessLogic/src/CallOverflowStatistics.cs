/*
 * Holds one overflow row per call list id and overflow index, carrying the queued time, call time
 * and user name as set.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Overflow details of one call leg.
    /// </summary>
    [Serializable()]
    public class CallOverflowStatistics : ICallOverflowStatistics, IEntityWithChangeTracker
    {
        public long CallListID { get; set; }

        public int OverflowIndex { get; set; }

        /// <summary>
        /// Stored as text, so callers parse it before comparing times.
        /// </summary>
        public string QueuedTime { get; set; }

        public DateTime CallDateTime { get; set; }

        public string UserName { get; set; }

        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }
    }
}
