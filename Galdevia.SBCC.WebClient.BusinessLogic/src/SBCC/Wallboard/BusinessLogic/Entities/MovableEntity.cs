namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// Wrapper that places exactly one kind of cell on the board. Each typed constructor fills one
    /// content property and sets MovableEntityType to match; the other content properties stay
    /// null. Readers should pick the property according to MovableEntityType.
    /// </summary>
    public class MovableEntity
    {
        public int Row
        {
            get;
            set;
        }

        public int Column
        {
            get;
            set;
        }

        /// <summary>
        /// Free position, size and stacking order. None of the typed constructors set it, so it
        /// stays null until assigned.
        /// </summary>
        public EntityManualLayout ManualLayout
        {
            get;
            set;
        }

        public MovableEntityType MovableEntityType
        {
            get;
            set;
        }

        public QueueStatisticCell QueueStatisticCell
        {
            get;
            set;
        }

        public QueueStatisticsCell QueueStatisticsCell
        {
            get;
            set;
        }

        public GraphCell Graph
        {
            get;
            set;
        }

        public MessageBarCell MessageBar
        {
            get;
            set;
        }

        public RankedAgentsCell RankedAgents
        {
            get;
            set;
        }

        public WebBrowserCell WebBrowser
        {
            get;
            set;
        }

        public TableCell Table
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the control.
        /// </summary>
        /// <value>The name of the control.</value>
        public string ControlName
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves every content property null and MovableEntityType at its default value; the
        /// caller must set both to match.
        /// </summary>
        public MovableEntity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableEntity" /> class.
        /// </summary>
        /// <param name="statisticCell">Queue Statistic Cell.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="controlName">Name of the control.</param>
        public MovableEntity(QueueStatisticCell statisticCell, int row, int column, string controlName)
        {
            // The cell is stored by reference, not copied.
            this.QueueStatisticCell = statisticCell;
            this.MovableEntityType = MovableEntityType.QueueStatisticCell;
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableEntity" /> class.
        /// </summary>
        /// <param name="statisticCells">Queue Statistics Cell.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="controlName">Name of the control.</param>
        public MovableEntity(QueueStatisticsCell statisticCells, int row, int column, string controlName)
        {
            this.QueueStatisticsCell = statisticCells;
            this.MovableEntityType = MovableEntityType.QueueStatisticsCell;
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableEntity" /> class.
        /// </summary>
        /// <param name="graph">Graph Cell.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="controlName">Name of the control.</param>
        public MovableEntity(GraphCell graph, int row, int column, string controlName)
        {
            this.Graph = graph;
            this.MovableEntityType = MovableEntityType.Graph;
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableEntity" /> class.
        /// </summary>
        /// <param name="messageBar">Message Bar Cell.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="controlName">Name of the control.</param>
        public MovableEntity(MessageBarCell messageBar, int row, int column, string controlName)
        {
            this.MessageBar = messageBar;
            this.MovableEntityType = MovableEntityType.MessageBar;
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableEntity" /> class.
        /// </summary>
        /// <param name="rankedAgents">Ranked Agents Cell.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="controlName">Name of the control.</param>
        public MovableEntity(RankedAgentsCell rankedAgents, int row, int column, string controlName)
        {
            this.RankedAgents = rankedAgents;
            this.MovableEntityType = MovableEntityType.RankedAgents;
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MovableEntity" /> class.
        /// </summary>
        /// <param name="webBrowser">Web Browser Cell.</param>
        /// <param name="row">The row.</param>
        /// <param name="column">The column.</param>
        /// <param name="controlName">Name of the control.</param>
        public MovableEntity(WebBrowserCell webBrowser, int row, int column, string controlName)
        {
            this.WebBrowser = webBrowser;
            this.MovableEntityType = MovableEntityType.WebBrowser;
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

        /// <summary>
        /// One TableCell type serves two table kinds. The kind is chosen by the panel content type
        /// name.
        /// </summary>
        public MovableEntity(TableCell table, int row, int column, string controlName, string panelContentType)
        {
            this.Table = table;
            // Only the exact, case-sensitive string "TableCellControl" gives a queue table. Any
            // other value, including null, gives an agent table.
            if (panelContentType == "TableCellControl")
            {
                this.MovableEntityType = MovableEntityType.QueueTable;
            }
            else
            {
                this.MovableEntityType = MovableEntityType.AgentTable;
            }
            this.Row = row;
            this.Column = column;
            this.ControlName = controlName;
        }

    }
}
