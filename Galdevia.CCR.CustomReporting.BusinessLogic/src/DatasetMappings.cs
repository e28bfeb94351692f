/*
 * Holds one fixed table that gives each DataSets value the string used as its data set name, so
 * report definitions and the data sources bound to them agree on a single spelling.
 */
using System.Collections.Generic;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// The name under which each data set appears in a report definition (its DataSet Name and
    /// DataSetName elements), and so the name of the data source bound to it when rendering.
    /// </summary>
    public static class DatasetMappings
    {
        /// <summary>
        /// Every string spells its enum member exactly, including upper-case ones such as
        /// ABANDONED_CALL and CALL; as they are literals, renaming a member leaves its name here
        /// unchanged. Reading a DataSets value that has no entry through the indexer throws
        /// KeyNotFoundException, so a new data set needs its own row here before it can be named.
        /// </summary>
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
            { DataSets.ABANDONED_CALL, "ABANDONED_CALL" },
            { DataSets.ACW, "ACW" },
            { DataSets.AgentLoginExternal, "AgentLoginExternal" },
            { DataSets.AgentLoginInternal, "AgentLoginInternal" },
            { DataSets.AgentSkillSummary, "AgentSkillSummary" },
            { DataSets.AgentStatistics, "AgentStatistics" },
            { DataSets.AllAgentsStatistics, "AllAgentsStatistics" },
            { DataSets.AllDevicesStatistics, "AllDevicesStatistics" },
            { DataSets.CALL, "CALL" },
            { DataSets.CallCenterDataSet, "CallCenterDataSet" },
            { DataSets.HistoricalRunLengths, "HistoricalRunLengths" },
            { DataSets.InboundExternal, "InboundExternal" },
            { DataSets.InboundInternal, "InboundInternal" },
            { DataSets.QueueRealTime, "QueueRealTime" },
            { DataSets.RECORDINGS_REPORT, "RECORDINGS_REPORT" },
            { DataSets.ServiceLoginExternal, "ServiceLoginExternal" },
            { DataSets.ServiceLoginInternal, "ServiceLoginInternal" },
            { DataSets.WorkLoadSummary, "WorkLoadSummary" },
        };
    }
}
