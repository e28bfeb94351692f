/*
 * Wraps one wallboard element so it can be placed in the grid and listed in a definition. Each
 * typed constructor stores its payload in the matching property, sets MovableEntityType to say
 * which property is filled, and records row, column and control name. Readers switch on
 * MovableEntityType and read only that property, because the other payload properties stay null.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class MovableEntity
    {
        #region Constructors

        /// <summary>
        /// Leaves every payload null and MovableEntityType at its zero value, QueueStatisticCell,
        /// so the caller must set both afterwards.
        /// </summary>
        public MovableEntity()
        {

        }

        public MovableEntity(QueueStatisticCell statisticCell, int row, int column, string controlName)
        {
            this.QueueStatisticCell = statisticCell;
            this.MovableEntityType = MovableEntityType.QueueStatisticCell;
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        public MovableEntity(QueueStatisticsCell statisticCells, int row, int column, string controlName)
        {
            this.QueueStatisticsCell = statisticCells;
            this.MovableEntityType = MovableEntityType.QueueStatisticsCell;
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        public MovableEntity(GraphCell graph, int row, int column, string controlName)
        {
            this.Graph = graph;
            this.MovableEntityType = MovableEntityType.Graph;
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        public MovableEntity(MessageBarCell messageBar, int row, int column, string controlName)
        {
            MessageBar = messageBar;
            MovableEntityType = MovableEntityType.MessageBar;
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        public MovableEntity(RankedAgentsCell rankedAgents, int row, int column, string controlName)
        {
            RankedAgents = rankedAgents;
            MovableEntityType = MovableEntityType.RankedAgents;
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        public MovableEntity(WebBrowserCell webBrowser, int row, int column, string controlName)
        {
            WebBrowser = webBrowser;
            MovableEntityType = MovableEntityType.WebBrowser;
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        /// <summary>
        /// Only this constructor picks its type from a string. An exact, case-sensitive match on
        /// "TableCellControl" gives QueueTable; any other value, including null, gives AgentTable.
        /// </summary>
        public MovableEntity(TableCell table, int row, int column, string controlName, string panelContentType)
        {
            this.Table = table;
            if (panelContentType == "TableCellControl")
            {
                this.MovableEntityType = MovableEntityType.QueueTable;
            }
            else
            {
                this.MovableEntityType = MovableEntityType.AgentTable;
            }
            Row = row;
            Column = column;
            ControlName = controlName;
        }

        #endregion

        #region Public Properties

        public int Row { get; set; }
        public int Column { get; set; }

        /// <summary>
        /// No constructor sets this, so it stays null until a manual layout is assigned.
        /// </summary>
        public EntityManualLayout ManualLayout { get; set; }

        public MovableEntityType MovableEntityType { get; set; }

        /// <summary>
        /// The constructors fill only the property matching MovableEntityType; QueueTable and
        /// AgentTable both use Table.
        /// </summary>
        public QueueStatisticCell QueueStatisticCell { get; set; }
        public QueueStatisticsCell QueueStatisticsCell { get; set; }
        public GraphCell Graph { get; set; }
        public MessageBarCell MessageBar { get; set; }
        public RankedAgentsCell RankedAgents { get; set; }
        public WebBrowserCell WebBrowser { get; set; }
        public TableCell Table { get; set; }

        public string ControlName { get; set; }

        #endregion
    }
}
