namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// One queue with several statistics shown together in a single cell, which can span more than
    /// one grid row and column.
    /// </summary>
    public sealed class QueueStatisticsCell
    {
        /// <summary>
        /// Gets or sets the queue id shown in the cell.
        /// </summary>
        /// <value>The queue id.</value>
        public int QueueId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the queue title shown in the cell.
        /// </summary>
        /// <value>The queue title.</value>
        public string QueueTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the statistic cells.
        /// </summary>
        /// <value>The statistic cells.</value>
        public List<StatisticCell> StatisticCells
        {
            // Null after the parameterless constructor. Only the copy constructor creates the
            // list.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size of the manual font.
        /// </summary>
        /// <value>The size of the manual font.</value>
        public FontStyle ManualFontSize
        {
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

        /// <summary>
        /// Gets or sets the colour scheme.
        /// </summary>
        /// <value>The colour scheme.</value>
        public ColourScheme ColourScheme
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueStatisticsCell"/> class.
        /// </summary>
        public QueueStatisticsCell()
        {
            // Spans default to one grid cell.
            RowSpan = 1;
            ColumnSpan = 1;
            this.QueueTitle = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueStatisticsCell"/> class.
        /// </summary>
        /// <param name="queueStatisticCell">The queue statistic cell.</param>
        public QueueStatisticsCell(QueueStatisticCell queueStatisticCell)
        {
            RowSpan = 1;
            ColumnSpan = 1;

            // ManualFontSize and ColourScheme are not set at this level, so they stay null. The
            // single copied statistic carries its own font and colours.
            this.QueueId = queueStatisticCell.QueueId;
            this.QueueTitle = queueStatisticCell.QueueTitle;
            // Copies the statistic part into a plain StatisticCell so that the list holds no queue
            // or agent data. AgentId is dropped.
            StatisticCell scell = new StatisticCell();
            scell.StatisticId = queueStatisticCell.StatisticId;
            scell.StatisticTitle = queueStatisticCell.StatisticTitle;
            scell.ViewId = queueStatisticCell.ViewId;
            scell.CallScope = queueStatisticCell.CallScope;
            scell.Highlighted = queueStatisticCell.Highlighted;
            scell.ManualFontSize = queueStatisticCell.ManualFontSize;
            scell.ColourScheme = queueStatisticCell.ColourScheme;
            // Starts with exactly one statistic, taken from the source cell.
            StatisticCells = new List<StatisticCell>();
            StatisticCells.Add(scell);
        }

    }
}
