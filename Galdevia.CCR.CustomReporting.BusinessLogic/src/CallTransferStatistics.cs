/*
 * Holds one transfer row: the call list id, which transfer it is, the agent and name it came from,
 * and when it happened.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Transfer details of one call leg.
    /// </summary>
    [Serializable()]
    public class CallTransferStatistics : ICallTransferStatistics, IEntityWithChangeTracker
    {
        public long CallListID { get; set; }

        public int TransferIndex { get; set; }

        public int TransferFromAgentID { get; set; }

        public string Transferer { get; set; }

        public DateTime TransferDate { get; set; }

        /// <summary>
        /// Empty body: the tracker given is not kept.
        /// </summary>
        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }
    }
}
