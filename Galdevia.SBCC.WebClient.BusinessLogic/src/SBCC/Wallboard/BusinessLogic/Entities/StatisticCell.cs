namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Represents the definition of what should be shown in a wallboard cell
    /// located in the specfied row and column.
    /// </summary>
    public class StatisticCell
    {
        /// <summary>
        /// Sentinel value for an alarm threshold that has not been set.
        /// </summary>
        const int invalidAlarmValue = -1;

        /// <summary>
        /// Gets or sets the row the cell should be displayed.
        /// </summary>
        /// <value>The row.</value>
        public int Row
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the column where the cell should be displayed.
        /// </summary>
        /// <value>The column.</value>
        public int Column
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the statistic id shown in the cell.
        /// </summary>
        /// <value>The statistic id.</value>
        public int StatisticId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the statistic title shown in the cell.
        /// Only populated if statistic/view is removed
        /// </summary>
        /// <value>The title.</value>
        public string StatisticTitle
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the call type shown in the cell.
        /// </summary>
        /// <value>The call type.</value>
        public CallScope CallScope
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the view id shown in the cell.
        /// </summary>
        /// <value>The view id.</value>
        public int ViewId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="StatisticCell"/> is highlighted.
        /// </summary>
        /// <value><c>true</c> if highlighted; otherwise, <c>false</c>.</value>
        public bool Highlighted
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
        /// Gets or sets the size of the manual font.
        /// </summary>
        /// <value>The size of the manual font.</value>
        public FontStyle ManualFontSize
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticCell"/> class.
        /// </summary>
        public StatisticCell()
        {
            // Starts as empty so that code reading the title never meets null on a new cell.
            this.StatisticTitle = string.Empty;
            // A new cell has no call scope until one is assigned.
            this.CallScope = CallScope.None;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticCell"/> class.
        /// </summary>
        /// <param name="row">Proposed row for the statistic cell.</param>
        /// <param name="column">Proposed column for the statistic cell.</param>
        public StatisticCell(int row, int column)
            : this()
        {
            this.Row = row;
            this.Column = column;
        }

        /// <summary>
        /// The hash is built only from StatisticId, ViewId and CallScope, so cells at different
        /// rows or with different colours hash alike. For example, statistic 5, view 2 and scope
        /// None give the key "5:2:None". This must stay in step with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            string uniqueKey = this.StatisticId.ToString() + ":" + this.ViewId.ToString() + ":" + this.CallScope.ToString();
            return uniqueKey.GetHashCode();
        }

        /// <summary>
        /// Two cells are equal when StatisticId, ViewId and CallScope match, whatever their Row,
        /// Column, highlight, colours or font. A derived QueueStatisticCell passed in is compared
        /// on these three fields only. Null or a different type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj != null)
            {
                StatisticCell tmpCell = obj as StatisticCell;
                if (tmpCell != null)
                {
                    if (tmpCell.StatisticId == this.StatisticId && tmpCell.ViewId == this.ViewId && tmpCell.CallScope == this.CallScope)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
