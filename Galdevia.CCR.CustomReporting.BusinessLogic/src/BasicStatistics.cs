/*
 * Holds one row of per-target call counts as plain integers, with one cache shared across the
 * process for lists of them; nothing here derives or checks the counts.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Call counts per target: presented, answered, lost, overflowed and how they ended.
    /// </summary>
    [Serializable()]
    public class BasicStatistics : IBasicStatistics, IEntityWithChangeTracker
    {
        public string TargetName { get; set; }

        public int CallsTotal { get; set; }

        public int CallsCustomer { get; set; }

        public int CallsPresented { get; set; }

        public int CallsAnswered { get; set; }

        public int CallsLost { get; set; }

        public int CallsRefused { get; set; }

        public int CallsRoutedToVoicemail { get; set; }

        public int CallsOverflowAnswered { get; set; }

        public int CallsOverflowLost { get; set; }

        public int CallsRoutedToOther { get; set; }

        public int CallsTransferred { get; set; }

        /// <summary>
        /// Keeps no reference to the tracker passed in, so property changes go unreported to it.
        /// </summary>
        public void SetChangeTracker(IEntityChangeTracker changeTracker)
        {
        }

        /// <summary>
        /// Static, so serialization of an instance leaves it out.
        /// </summary>
        public static readonly Cache<List<IBasicStatistics>> Cache = new Cache<List<IBasicStatistics>>();
    }
}
