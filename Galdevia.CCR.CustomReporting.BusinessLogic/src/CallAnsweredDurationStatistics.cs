/*
 * Holds one answer-time row keyed by call list id, agent and state time; nothing here parses or
 * checks the values.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Answer time of one call leg.
    /// </summary>
    [Serializable()]
    public class CallAnsweredDurationStatistics : ICallAnsweredDurationStatistics, IEntityWithChangeTracker
    {
        public long CallListID { get; set; }

        public int AgentID { get; set; }

        public DateTime StateCreateDate { get; set; }

        /// <summary>
        /// Kept as text, so callers convert it before any arithmetic.
        /// </summary>
        public string AnsweredDuration { get; set; }

        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }
    }
}
