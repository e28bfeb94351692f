using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Represents a collection of Statistic objects.
    /// </summary>
    public class StatisticsCollection : List<StatLookup>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the StatisticsCollection.
        /// </summary>
        #region StatisticsCollection()
        public StatisticsCollection(IEnumerable<StatLookup> statistics)
        {
            // Items are added as given, so duplicates and null entries are kept; a null sequence
            // makes AddRange throw.
            AddRange(statistics);
        }
        /// <summary>
        /// Creates an instance of the StatisticsCollection.
        /// </summary>
        public StatisticsCollection()
        {
        }
        #endregion
        #endregion

        #region Public Methods

        #region Find(int id)
        /// <summary>
        /// Finds a Statistic object with the specified ID.
        /// </summary>
        /// <param name="id">Statistic ID</param>
        /// <returns>Returns a matching Statistic, returns NULL if no match found.</returns>
        public StatLookup Find(int id)
        {
            // Returns the first match in list order, or null when no statistic has the id.
            return Find(current => current.StatId == id);
        }
        #endregion

        #region FindIndex(int id)
        /// <summary>
        /// Finds the index position of the Statistic object with the specified id.
        /// </summary>
        /// <param name="id">Statistic ID</param>
        /// <returns>Returns the index position of the matching Statistic, returns -1 if no match found.</returns>
        public int FindIndex(int id)
        {
            return FindIndex(current => current.StatId == id);
        }
        #endregion

        #region void Sort()
        /// <summary>
        /// Sort the collection by Name.
        /// </summary>
        public void Sort(SortDirection direction)
        {
            // Sorts in place; List.Sort is not stable, so equal names may come out in any order.
            Sort((one, two) =>
                    {
                        // Descending order is made by swapping the operands, which only reverses
                        // the comparer result.
                        if (SortDirection.Descending == direction)
                        {
                            var temp = one;
                            one = two;
                            two = temp;
                        }
                        // This is a culture-sensitive compare, not the natural sort used by the
                        // other collections, so "Stat 10" sorts before "Stat 2".
                        return string.Compare(one.StatName, two.StatName);
                    });
        }
        #endregion

        #region RemoveQueueState()
        /// <summary>
        /// Remove queue state stats
        /// </summary>
        public void RemoveQueueState()
        {
            // Removes every entry with these ids, not just the first.
            RemoveAll(x => x.StatId == 11 || x.StatId == 12);
        }
        #endregion

        #region RemoveAgentState()
        /// <summary>
        /// Remove agent state stats
        /// </summary>
        public void RemoveAgentState()
        {
            // Removes every entry whose id is 5, 6, 7 or 8.
            RemoveAll(x => x.StatId == 5 || x.StatId == 6 || x.StatId == 7 || x.StatId == 8);
        }
        #endregion

        #region DeepClone

        #region Clone()
        public object Clone()
        {
            var collection = new StatisticsCollection();
            foreach (var statistics in this)
            {
                // Each item is copied through serialization, so changes to the copy never reach
                // the original objects.
                var clonedStat = ObjectContractSerializer<StatLookup>.DeepClone(statistics);
                if (clonedStat != null)
                {
                    collection.Add(clonedStat);
                }
                else
                {
                    // One failed item aborts the whole clone and no partial collection is
                    // returned.
                    throw new ApplicationException("Unable to deep clone");
                }
            }

            return collection;
        }
        #endregion

        #region DeepClone()
        public StatisticsCollection DeepClone()
        {
            return (StatisticsCollection)Clone();
        }
        #endregion

        #endregion
        #endregion

    }
}
