/*
 * Holds per-target counts and averages as plain settable values, plus a process-wide list cache;
 * no threshold is applied here, only the results are stored.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Counts and averages that depend on the answer and lost thresholds of the report.
    /// </summary>
    [Serializable()]
    public class ThresholdDependantStatistics : IThresholdDependantStatistics, IEntityWithChangeTracker
    {
        public string TargetName { get; set; }

        public int CallsWithinAnswerThreshold { get; set; }

        public int CallsWithinLostThreshold { get; set; }

        public int CallsAnsweredByQueue { get; set; }

        public int CallsOverflowAnswered { get; set; }

        /// <summary>
        /// A double keeps fractional seconds; the abandon average below is an int of whole seconds.
        /// </summary>
        public double AverageAnswerTimeSeconds { get; set; }

        public int AverageAbandonTimeSeconds { get; set; }

        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }

        /// <summary>
        /// Static, so it is not serialized with an instance.
        /// </summary>
        public static readonly Cache<List<IThresholdDependantStatistics>> Cache = new Cache<List<IThresholdDependantStatistics>>();
    }
}
