using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Talk duration of one call leg, keyed by call, agent and transfer.
    /// </summary>
    [Serializable()]
    public class CallDurationStatistics : ICallDurationStatistics, IEntityWithChangeTracker
    {
        public long CallListID { get; set; }

        public int AgentId { get; set; }

        public int TransferIndex { get; set; }

        public DateTime StateCreateDate { get; set; }

        public string CallDuration { get; set; }

        /// <summary>
        /// The tracker is discarded, so edits to these records are never tracked.
        /// </summary>
        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }
    }
}
