namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// Table of statistics across several queues or agents. It is shown as a queue table or an
    /// agent table depending on how MovableEntity was built.
    /// </summary>
    public class TableCell : QueueStatisticCell
    {
        /// <summary>
        /// Off leaves rows in their stored order.
        /// </summary>
        public enum SortDirectionOption { Off, Ascending, Descending };

        public List<int> QueueIds
        {
            get;
            set;
        }

        public List<int> AgentIds
        {
            get;
            set;
        }

        public List<int> StatisticIds
        {
            get;
            set;
        }

        ///<summary>
        /// What statistic is the table sorted on
        ///</summary>
        public int SortStatisticIndex
        {
            // Selects the statistic the table is sorted on when SortDirection is not Off.
            get;
            set;
        }

        public SortDirectionOption SortDirection
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the statistic scopes.
        /// </summary>
        /// <value>The statistic scopes.</value>
        public string StatisticScopes
        {
            // Scopes for the table's statistics, stored as one string.
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the row span.
        /// </summary>
        /// <value>The row span.</value>
        public int RowSpan
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the column span.
        /// </summary>
        /// <value>The column span.</value>
        public int ColumnSpan
        {
            get;
            set;
        }
    }
}
