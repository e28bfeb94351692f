/*
 * Extends a queue statistic cell with ranking settings: the rank type, the number of entries to
 * rank, and a ShowData flag.
 */
using System;
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class RankedAgentsCell : QueueStatisticCell
    {
        #region Public Enums
        public enum RankType
        {
            TopBased = 0,
            BottomBased,
            TopBasedWithBottom,
            // the names the cells (032, 091) use
            Greatest = TopBased, Time = TopBased, Best = TopBased, TopAgents = TopBased, BestCallsWaiting = TopBased,
            Least = BottomBased, BestAndWorstAgents = TopBasedWithBottom
        }
        #endregion

        #region Public Properties
        public RankType Type { get; set; }
        public int RankSize { get; set; }
        public bool ShowData { get; set; }
        #endregion

        #region Constructors

        public RankedAgentsCell()
        {
        }

        public RankedAgentsCell(RankedAgentsCell cell)
            : base(cell)
        {
            Type = cell.Type;
            RankSize = cell.RankSize;
        }

        #endregion
    }
}
