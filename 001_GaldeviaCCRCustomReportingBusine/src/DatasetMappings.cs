using System.Collections.Generic;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// The name under which each data set appears in a report definition (its DataSet Name and
    /// DataSetName elements), and so the name of the data source bound to it when rendering.
    /// </summary>
    public static class DatasetMappings
    {
        public static readonly Dictionary<DataSets, string> DataSetNameMapping = new Dictionary<DataSets, string>
        {
            { DataSets.Agents, "Agents" },
            { DataSets.AgentStates, "AgentStates" },
            { DataSets.Alarms, "Alarms" },
            { DataSets.Calls, "Calls" },
            { DataSets.Queues, "Queues" },
            { DataSets.System, "System" },
            { DataSets.SystemDowntimes, "SystemDowntimes" },
            { DataSets.Voicemail, "Voicemail" },
            { DataSets.VoicemailTags, "VoicemailTags" },
        };
    }
}
