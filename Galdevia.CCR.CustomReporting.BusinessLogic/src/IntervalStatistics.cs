/*
 * Serializable per-target record of call counts: fourteen integer counters, one run named for
 * answer intervals and a matching run for lost intervals, each run ending in an above-six counter.
 * It meets the entity change-tracker interface with an empty SetChangeTracker, and adds a factory
 * for a blank record and a shared static cache of record lists.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System.Collections.Generic;
	using System.Data.Objects.DataClasses;

	[System.Serializable()]
	public class IntervalStatistics : IIntervalStatistics, IEntityWithChangeTracker {
		public string TargetName {
			get;
			set;
		}
		
		public int CallsWithinAnswerInterval {
			get;
			set;
		}
		
		public int CallsWithin2AnswerInterval {
			get;
			set;
		}
		
		public int CallsWithin3AnswerInterval {
			get;
			set;
		}
		
		public int CallsWithin4AnswerInterval {
			get;
			set;
		}
		
		public int CallsWithin5AnswerInterval {
			get;
			set;
		}
		
		public int CallsWithin6AnswerInterval {
			get;
			set;
		}
		
		public int CallsAbove6AnswerInterval {
			get;
			set;
		}
		
		public int CallsWithinLostInterval {
			get;
			set;
		}
		
		public int CallsWithin2LostInterval {
			get;
			set;
		}
		
		public int CallsWithin3LostInterval {
			get;
			set;
		}
		
		public int CallsWithin4LostInterval {
			get;
			set;
		}
		
		public int CallsWithin5LostInterval {
			get;
			set;
		}
		
		public int CallsWithin6LostInterval {
			get;
			set;
		}
		
		public int CallsAbove6LostInterval {
			get;
			set;
		}
		
		public void SetChangeTracker(IEntityChangeTracker changeTracker) {
		}

		/// <summary>
		/// Only TargetName is set, so every counter starts at zero while the name is never null.
		/// </summary>
		public static IntervalStatistics CreateEmpty() {
			return new IntervalStatistics {TargetName = string.Empty};
		}
		
		public static readonly Cache<List<IIntervalStatistics>> Cache = new Cache<List<IIntervalStatistics>>();
	}
}
