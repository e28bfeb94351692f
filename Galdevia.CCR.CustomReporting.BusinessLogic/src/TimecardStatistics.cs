/*
 * Serializable per-target timecard record holding durations, counts, three integer averages, a
 * double answer-time average and several threshold counters. These are plain settable properties,
 * and none is computed from another. Like the other statistics records, it has an empty
 * SetChangeTracker, a CreateEmpty factory and a shared static list cache.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System.Collections.Generic;
	using System.Data.Objects.DataClasses;

	[System.Serializable()]
	public class TimecardStatistics : ITimecardStatistics, IEntityWithChangeTracker {
		public string TargetName {
			get;
			set;
		}
		
		public long InboundDuration {
			get;
			set;
		}
		
		public long OutboundDuration {
			get;
			set;
		}
		
		public long AnsweredCount {
			get;
			set;
		}
		
		public int OutboundCount {
			get;
			set;
		}
		
		public int RefusedCount {
			get;
			set;
		}
		
		public long ShiftDuration {
			get;
			set;
		}
		
		public long LunchDuration {
			get;
			set;
		}
		
		public long BreakDuration {
			get;
			set;
		}
		
		public int InboundAverageDuration {
			get;
			set;
		}
		
		public int OutboundAverageDuration {
			get;
			set;
		}
		
		public int TotalAverageDuration {
			get;
			set;
		}
		
		public double AnswerTimeAverage {
			get;
			set;
		}
		
		public long APFWithinThreshold {
			get;
			set;
		}
		
		public long APFTotalCount {
			get;
			set;
		}
		
		public long APFLostBeforeThreshold {
			get;
			set;
		}
		
		public long AnsweredWithinThreshold {
			get;
			set;
		}
		
		public long AnsweredExternalNonQueue {
			get;
			set;
		}
		
		public void SetChangeTracker(IEntityChangeTracker changeTracker) {
		}

		/// <summary>
		/// Only TargetName is set, so every numeric field, including the averages, stays at zero.
		/// </summary>
		public static TimecardStatistics CreateEmpty() {
			return new TimecardStatistics {TargetName = string.Empty};
		}
		
		/// <summary>
		/// One instance is shared across the application domain; how it caches is defined by
		/// Cache&lt;T&gt;.
		/// </summary>
		public static readonly Cache<List<ITimecardStatistics>> Cache = new Cache<List<ITimecardStatistics>>();
	}
}
