/*
 * Serializable per-target record holding one outgoing call count, built like the other statistics
 * records with an empty SetChangeTracker, a blank-record factory and a shared static list cache.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System.Collections.Generic;
	using System.Data.Objects.DataClasses;

	[System.Serializable()]
	public class OutgoingStatistics : IOutgoingStatistics, IEntityWithChangeTracker {
		public string TargetName {
			get;
			set;
		}
		
		public int CallsOutgoing {
			get;
			set;
		}
		
		public void SetChangeTracker(IEntityChangeTracker changeTracker) {
		}

		public static OutgoingStatistics CreateEmpty() {
			return new OutgoingStatistics {TargetName = string.Empty};
		}
		
		public static readonly Cache<List<IOutgoingStatistics>> Cache = new Cache<List<IOutgoingStatistics>>();
	}
}
