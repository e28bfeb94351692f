/*
 * Fixed lookup, filled once by the static constructor, from each listed data set to the target
 * type paired with it.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System.Collections.Generic;
	
	public static class TargetMappings {
		public static readonly Dictionary<DataSets, TargetTypes> PossibleTargetsMapping;

		static TargetMappings() {
			// Only Agents and Queues get a specific type and the rest map to All; looking up an
			// unlisted key with the indexer throws.
			PossibleTargetsMapping = new Dictionary<DataSets, TargetTypes> {
				{DataSets.Agents, TargetTypes.Agent},
				{DataSets.AgentStates, TargetTypes.All},
				{DataSets.Alarms, TargetTypes.All},
				{DataSets.Calls, TargetTypes.All},
				{DataSets.Queues, TargetTypes.Queue},
				{DataSets.System, TargetTypes.All},
				{DataSets.SystemDowntimes, TargetTypes.All},
				{DataSets.Voicemail, TargetTypes.All},
				{DataSets.VoicemailTags, TargetTypes.All}
			};
		}
	}
}
