/*
 * Extends a queue statistic cell with lists of queue, agent and statistic ids, plus sort settings,
 * for a table.
 */
using System.Collections.Generic;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class TableCell : QueueStatisticCell
    {
        #region Properties
        
        public List<int> QueueIds { get; set; }
        public List<int> AgentIds { get; set; }
        public List<int> StatisticIds { get; set; }
        public int SortStatisticIndex { get; set; }
        /// <summary>
        /// Off is the zero value, so SortDirection starts as Off. The id lists stay null and the
        /// spans stay 0 until assigned.
        /// </summary>
        public SortDirectionOption SortDirection { get; set; }
        public string StatisticScopes { get; set; }

        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }

        public enum SortDirectionOption
        {
            Off = 0,
            Ascending,
            Descending
        }
        #endregion
    }
}
