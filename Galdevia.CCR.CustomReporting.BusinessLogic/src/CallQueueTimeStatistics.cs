/*
 * Holds one queue-time row with call list id, agent, HGID and BDate; SetChangeTracker discards the
 * tracker it gets.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Time queued of one call leg.
    /// </summary>
    [Serializable()]
    public class CallQueueTimeStatistics : ICallQueueTimeStatistics, IEntityWithChangeTracker
    {
        public long CallListID { get; set; }

        public int AgentId { get; set; }

        public int HGID { get; set; }

        public DateTime BDate { get; set; }

        /// <summary>
        /// Text rather than a number, so any total needs a conversion first.
        /// </summary>
        public string QueuedTime { get; set; }

        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }
    }
}
