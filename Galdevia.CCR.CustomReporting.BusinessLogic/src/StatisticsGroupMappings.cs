/*
 * Decides from a report's data field names which statistic groups it needs, using a fixed table
 * from each group to the field names that group fills. IsGroupReferenced looks the group up and
 * tests whether any of the given names appears in its list, so a caller can ask once per group and
 * fill only the groups that come back true.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Which data fields each statistic group fills: the fields the custom reporting service assigns
    /// when the group is set (the Assign*Statistics methods of its data set entities and the
    /// call/system blocks of 042's CustomReportingService). A report needs a group when it
    /// references one of the group's fields.
    /// </summary>
    public static class StatisticsGroupMappings
    {
        /// <summary>
        /// Names are matched exactly and case-sensitively, as in "c72", and no name appears under
        /// two groups, so each field points to at most one group. A new field has to be added to
        /// its group's list, or reports using it will not ask for that group.
        /// </summary>
        private static readonly Dictionary<StatisticGroups, string[]> GroupFields = new Dictionary<StatisticGroups, string[]>
        {
            { StatisticGroups.AgentBasic, new[] { "c11", "c12", "c13", "c14", "c15", "c16", "c17", "c18", "c19", "c96", "c97" } },
            { StatisticGroups.AgentIntervals, new[] { "c134", "c135", "c136", "c137", "c138", "c139", "c140", "c141", "c142", "c143", "c144", "c145", "c146", "c147" } },
            { StatisticGroups.AgentOutgoing, new[] { "c177" } },
            { StatisticGroups.AgentThresholdDependent, new[] { "c63", "c80", "c81", "c82" } },
            { StatisticGroups.AgentTimecard, new[] { "c100", "c101", "c102", "c103", "c104", "c105", "c106", "c107", "c108", "c109", "c110", "c111", "c112", "c113", "c114", "c115", "c116" } },
            { StatisticGroups.AgentTimes, new[] { "c39", "c40", "c41", "c42", "c43", "c44", "c45", "c46", "c47", "c48" } },
            { StatisticGroups.CallAnsweredDuration, new[] { "c92" } },
            { StatisticGroups.CallDerived, new[] { "d30", "d31", "d63", "d64" } },
            { StatisticGroups.CallDuration, new[] { "c72" } },
            { StatisticGroups.CallHeldTime, new[] { "c73" } },
            { StatisticGroups.CallOverflow, new[] { "c71", "c76", "c78" } },
            { StatisticGroups.CallQueueTime, new[] { "c70" } },
            { StatisticGroups.CallTransfer, new[] { "c75", "c79" } },
            { StatisticGroups.QueueBasic, new[] { "c2", "c3", "c4", "c5", "c6", "c7", "c8", "c9", "c10", "c94", "c95" } },
            { StatisticGroups.QueueIntervals, new[] { "c148", "c149", "c150", "c151", "c152", "c153", "c154", "c155", "c156", "c157", "c158", "c159", "c160", "c161" } },
            { StatisticGroups.QueueThresholdDependent, new[] { "c61", "c62", "c84", "c85", "c86", "c87" } },
            { StatisticGroups.QueueTimes, new[] { "c29", "c30", "c31", "c32", "c33", "c34", "c35", "c36", "c37", "c38" } },
            { StatisticGroups.SystemBasic, new[] { "c20", "c21", "c22", "c23", "c24", "c25", "c26", "c27", "c28", "c98", "c99" } },
            { StatisticGroups.SystemInformation, new[] { "d71", "d72", "d73", "d74", "d75", "d76", "d77", "d78", "d79", "d80", "d81", "d82", "d83" } },
            { StatisticGroups.SystemIntervals, new[] { "c162", "c163", "c164", "c165", "c166", "c167", "c168", "c169", "c170", "c171", "c172", "c173", "c174", "c175" } },
            { StatisticGroups.SystemOutgoing, new[] { "c176" } },
            { StatisticGroups.SystemThresholdDependent, new[] { "c65", "c66", "c88", "c89", "c90", "c91" } },
            { StatisticGroups.SystemTimecard, new[] { "c117", "c118", "c119", "c120", "c121", "c122", "c123", "c124", "c125", "c126", "c127", "c128", "c129", "c130", "c131", "c132", "c133" } },
            { StatisticGroups.SystemTimes, new[] { "c49", "c50", "c51", "c52", "c53", "c54", "c55", "c56", "c57", "c58" } },
            { StatisticGroups.Voicemail, new[] { "c59", "c60", "c93" } },
        };

        /// <summary>
        /// True when any of the data fields is one the group fills.
        /// </summary>
        public static bool IsGroupReferenced(StatisticGroups group, IList<string> dataFields)
        {
            string[] fields;
            // A group with no entry returns false before dataFields is read; otherwise each field
            // is checked against the group's list until one matches, and an empty dataFields gives
            // false. A null dataFields throws ArgumentNullException from Any, but only for a group
            // that has an entry. Example: CallDuration with ["c70", "c72"] finds "c72" on the
            // second field and returns true, while ["c70"] alone returns false because c70 is
            // listed under CallQueueTime.
            return GroupFields.TryGetValue(group, out fields) && dataFields.Any(field => fields.Contains(field));
        }
    }
}
