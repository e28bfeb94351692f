namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System;

    /// <summary>
    /// Ranking of agents for a queue statistic.
    /// </summary>
    public class RankedAgentsCell : QueueStatisticCell
    {
        /// <summary>
        /// The type of ranking for the cell.
        /// </summary>
        public RankType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Determines the amount of entries in the ranking.
        /// </summary>
        public int RankSize
        {
            // Number of entries shown in the ranking.
            get;
            set;
        }

        /// <summary>
        /// Defines if the cell is used to show the data.
        /// </summary>
        public bool ShowData
        {
            get;
            set;
        }

        /// <summary>
        /// Names for the ranking types; their effect on layout is decided elsewhere.
        /// </summary>
        public enum RankType
        {
            TopBased,
            BottomBased,
            TopBasedWithBottom
        }

        public RankedAgentsCell()
        {
        }

        /// <summary>
        /// ShowData is not copied and resets to false in the copy.
        /// </summary>
        public RankedAgentsCell(RankedAgentsCell cell)
            : base(cell)
        {
            this.Type = cell.Type;
            this.RankSize = cell.RankSize;
        }
    }
}
