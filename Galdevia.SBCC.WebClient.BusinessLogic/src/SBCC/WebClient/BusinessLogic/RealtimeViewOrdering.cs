using System;
using System.Collections.Generic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Ordering helper class for real-time view
    /// </summary>
    public static class RealtimeViewOrdering
    {
        //
        // Members
        //

        /// <summary>
        /// Sort order separation required
        /// </summary>
        private const int m_seperation = 10000;

        /// <summary>
        /// Initial starting seperator value to start the reordering at
        /// </summary>
        private const int m_startSeperator = 100000;

        //
        // Methods
        //

        /// <summary>
        /// Gets the new sort order index in the same location of a row as the old sort order
        /// </summary>
        /// <param name="index">Collection index</param>
        /// <returns>New sort index</returns>
        public static int GetSortOrder(int index)
        {
            try
            {
                if (index < 0)
                {
                    throw new ArgumentOutOfRangeException("index", "Index must be non-negative");
                }

                // Ranks are spaced by 10000 above a 100000 base: index 0 gives 110000 and index 2
                // gives 130000, leaving room to insert between rows.
                return m_startSeperator + ((index + 1) * m_seperation);
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the new sort order value to insert an item in a list at the specified position
        /// </summary>
        /// <param name="huntGroups">Hunt groups list</param>
        /// <param name="index">Index to insert the item at</param>
        /// <returns>Sort order integer index</returns>
        public static int GetSortOrder(List<HuntGroup> huntGroups, int index)
        {
            try
            {
                if (huntGroups == null)
                {
                    throw new ArgumentNullException("huntGroups", "Hunt groups list must not be null");
                }
                
                // Sort orders are read in list order, so the list must already be sorted by sort
                // order for the midpoint rules to hold.
                int[] sortOrders = new int[huntGroups.Count];
                for (int i = 0; i < huntGroups.Count; i++)
                {
                    sortOrders[i] = huntGroups[i].SortOrder;
                }

                return GetSortOrder(sortOrders, index);
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the new sort order value to insert an item in a list at the specified position
        /// </summary>
        /// <param name="statistics">Statistics list</param>
        /// <param name="index">Index to insert the item at</param>
        /// <returns>Sort order integer index</returns>
        public static int GetSortOrder(List<StatLookup> statistics, int index)
        {
            try
            {
                if (statistics == null)
                {
                    throw new ArgumentNullException("statistics", "Statistics list must not be null");
                }

                int[] sortOrders = new int[statistics.Count];
                for (int i = 0; i < statistics.Count; i++)
                {
                    sortOrders[i] = statistics[i].SortOrder;
                }

                return GetSortOrder(sortOrders, index);
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the insert index given the number of items describing how many previous objects are in the view
        /// </summary>
        /// <param name="count">Number of previous items in the view</param>
        /// <param name="ratio">Height ratio of the required position, less than zero will return index zero</param>
        /// <returns>Index to insert item at</returns>
        public static int GetInsertIndex(int count, float ratio)
        {
            int position = 0;

            try
            {
                if (count < 0)
                {
                    throw new ArgumentOutOfRangeException("count", "Count must be non-negative");
                }

                if (ratio < 0)
                {
                    throw new ArgumentOutOfRangeException("ratio", "Ratio must be non-negative");
                }

                // With no items the only position is zero.
                if (count == 0)
                {
                    position = 0;
                }
                else if (ratio > 1)
                {
                    position = count;
                }
                else
                {
                    // Rows split the range into count + 1 equal slices; with 3 items each slice is
                    // 0.25, so a ratio of 0.3 gives index 1 and 0.9 gives index 3.
                    float position1 = (float)(1.0 / ((double)count + 1.0));
                    float sum = position1;
                    int index = 0;
                    while (sum <= 1.0)
                    {
                        if (ratio < sum)
                        {
                            position = index;
                            break;
                        }
                        sum += position1;
                        index++;
                    }
                    // If the loop ends without a match, as float sums can with ratios near 1, the
                    // item goes to the end.
                    if (position == 0 && sum > position1)
                    {
                        position = count;
                    }
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }

            return position;
        }

        /// <summary>
        /// Gets the new sort order value to insert an item in a list at the specified position
        /// </summary>
        /// <param name="sortOrders">Sort order list</param>
        /// <param name="index">Index to insert the item at</param>
        /// <returns>Sort order integer index</returns>
        private static int GetSortOrder(int[] sortOrders, int index)
        {
            int newSortOrder;
            // An empty list falls back to the spaced ranks from the index.
            if (sortOrders.Length == 0)
            {
                // No previous sort orders in this list
                newSortOrder = GetSortOrder(index);
            }
            else if (index == 0)
            {
                // Start of list
                newSortOrder = sortOrders[0] / 2;
            }
            else if (index >= sortOrders.Length)
            {
                // End of list
                newSortOrder = sortOrders[index - 1] + m_seperation;
            }
            else
            {
                // Somewhere in the middle of the list
                newSortOrder = sortOrders[index - 1] + ((sortOrders[index] - sortOrders[index - 1]) / 2);
            }

            return newSortOrder;
        }
    }
}
