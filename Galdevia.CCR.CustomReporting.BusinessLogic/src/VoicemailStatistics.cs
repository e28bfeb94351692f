/*
 * Serializable record of three voicemail call totals, with no target name and no blank-record
 * factory.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System.Data.Objects.DataClasses;

	[System.Serializable()]
	public class VoicemailStatistics : IVoicemailStatistics, IEntityWithChangeTracker {
		public int CallsTotalAnswered {
			get;
			set;
		}
		
		public int CallsTotalLost {
			get;
			set;
		}
		
		public int CallsTotalTriggered {
			get;
			set;
		}
		
		public void SetChangeTracker(IEntityChangeTracker changeTracker) {
		}
		
		/// <summary>
		/// Caches a single statistics object rather than a list, unlike the per-target records.
		/// </summary>
		public static readonly Cache<IVoicemailStatistics> Cache = new Cache<IVoicemailStatistics>();
	}
}
