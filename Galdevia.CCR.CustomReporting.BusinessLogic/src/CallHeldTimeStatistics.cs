/*
 * Holds one hold-time row for a call list id, agent and state time, with change tracking left as a
 * no-op.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Time on hold of one call leg.
    /// </summary>
    [Serializable()]
    public class CallHeldTimeStatistics : ICallHeldTimeStatistics, IEntityWithChangeTracker
    {
        public long CallListID { get; set; }

        public int AgentID { get; set; }

        public DateTime StateCreateDate { get; set; }

        /// <summary>
        /// Text, not a number; convert before summing.
        /// </summary>
        public string HeldDuration { get; set; }

        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }
    }
}
