namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public static class StatisticGroupsExtensions
    {
        /// <summary>
        /// True when every flag of group is set in groups.
        /// </summary>
        public static bool IsSet(this StatisticGroups groups, StatisticGroups group)
        {
            return (groups & group) == group;
        }

        /// <summary>
        /// The groups with every flag of group set as well.
        /// </summary>
        public static StatisticGroups Set(this StatisticGroups groups, StatisticGroups group)
        {
            return groups | group;
        }
    }
}
