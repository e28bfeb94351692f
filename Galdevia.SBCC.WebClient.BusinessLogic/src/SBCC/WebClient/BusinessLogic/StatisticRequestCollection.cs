using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Represents a collection of StatRequest objects.
    /// </summary>
    public class StatisticRequestCollection : List<StatRequest>
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the StatisticRequestCollection.
        /// </summary>
        #region StatisticsCollection()
        public StatisticRequestCollection(IEnumerable<StatRequest> statistics)
        {
            // Items are added as given, so duplicates and null entries are kept; a null sequence
            // makes AddRange throw.
            AddRange(statistics);
        }
        /// <summary>
        /// Creates an instance of the StatisticRequestCollection.
        /// </summary>
        public StatisticRequestCollection()
        {
        }
        #endregion
        #endregion

        #region Public Methods

        #region Find(int statId, StatGroup targetGroupId, int targetId, int parentId, int viewId, CallStatType scope)
        /// <summary>
        /// Finds a Statistic object with the specified ID.
        /// </summary>
        /// <param name="statId">Statistic ID</param>
        /// <returns>Returns a matching Statistic, returns NULL if no match found.</returns>
        public StatRequest Find(int statId, StatGroup targetGroupId, int targetId, int parentId, int viewId, CallStatType scope)
        {
            // A viewId of 0 means any view: ViewId is then left out of the match, so a request for
            // view 0 matches the same request in any view.
            return Find(current => viewId == 0 ? (current.StatId == statId && current.StatGroupId == targetGroupId && current.TargetId == targetId && current.ParentId == parentId && current.CallType == scope) : (current.StatId == statId && current.StatGroupId == targetGroupId && current.TargetId == targetId && current.ParentId == parentId && current.ViewId == viewId && current.CallType == scope));
        }
        #endregion

        #region Contains(StatRequest statistic)
        /// <summary>
        /// Determines whether the collection contains the specified StatRequest.
        /// </summary>
        /// <param name="statistic">StatRequest to find.</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public new bool Contains(StatRequest statistic)
        {
            if (statistic == null)
            {
                return false;
            }
            // A request found here may differ in ViewId when its own ViewId is 0.
            return (null != Find(statistic.StatId, statistic.StatGroupId, statistic.TargetId, statistic.ParentId, statistic.ViewId, statistic.CallType));
        }
        #endregion

        #region Contains(IEnumerable<StatRequest> statistics)
        /// <summary>
        /// Determines whether the collection contains the specified StatRequest collection.
        /// </summary>
        /// <param name="statistics">StatRequest collection to find.</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public bool Contains(IEnumerable<StatRequest> statistics) 
        {
            //default setting
            bool returnCode = true;
            //loop thru the chceck the statistic is present
            foreach (var statistic in statistics)
            {
                // Each item goes through the null-safe Contains, so a null item makes the result
                // false.
                if (!Contains(statistic))
                {
                    //not found
                    returnCode = false;
                    // Stops at the first missing item; an empty sequence gives true, and a null
                    // sequence throws.
                    break;
                }
            }
            //return result
            return returnCode;

        }
        #endregion

        #endregion

    }
}
