namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the definition of what should be shown in a wallboard cell and includes a queue
    /// located in the specfied row and column.
    /// </summary>
    public class QueueStatisticCell : StatisticCell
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
        /// Gets or sets the agent id shown in the cell.
        /// </summary>
        /// <value>The agent id.</value>
        public int AgentId
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueStatisticCell"/> class.
        /// </summary>
        /// <param name="cell">Display Cell Information.</param>
        /// <param name="queueId">Queue Id.</param>
        /// <param name="queueTitle">Queue Title.</param>
        /// <param name="agentId">Agent Id</param>
        public QueueStatisticCell(StatisticCell cell, int queueId, string queueTitle, int agentId)
        {
            // Rejects a null source before any field is copied.
            if (cell == null)
            {
                throw new ArgumentNullException("cell", "Statistic cell was null");
            }

            // Copies the statistic settings but not Row or Column, so the new cell keeps position
            // 0,0 until it is placed.
            this.QueueId = queueId;
            this.QueueTitle = queueTitle;
            this.AgentId = agentId;
            this.StatisticId = cell.StatisticId;
            this.StatisticTitle = cell.StatisticTitle;
            this.ViewId = cell.ViewId;
            this.CallScope = cell.CallScope;
            this.Highlighted = cell.Highlighted;
            // ColourScheme and ManualFontSize are references. The new cell shares the same objects
            // with the source, so a change through one cell shows in the other.
            this.ColourScheme = cell.ColourScheme;
            this.ManualFontSize = cell.ManualFontSize;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueStatisticCell" /> class.
        /// </summary>
        /// <param name="cell">Queue Statistic Cell.</param>
        public QueueStatisticCell(QueueStatisticCell cell)
            : this((StatisticCell)cell, cell.QueueId, cell.QueueTitle, cell.AgentId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueStatisticCell"/> class.
        /// </summary>
        public QueueStatisticCell()
        {
            // QueueTitle defaults to empty here only. The copy constructors take whatever title
            // they are given, null included.
            this.QueueTitle = string.Empty;
        }

        /// <summary>
        /// The key adds QueueId and AgentId in front of the base fields. For example, queue 3,
        /// agent 0, statistic 5, view 2 and scope None give "3:0:5:2:None". This must stay in step
        /// with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            string uniqueKey = this.QueueId.ToString() + ":" + this.AgentId.ToString() + ":" + this.StatisticId.ToString() + ":" + this.ViewId.ToString() + ":" + this.CallScope.ToString();
            return uniqueKey.GetHashCode();
        }

        /// <summary>
        /// Equal only to another QueueStatisticCell whose queue, agent, statistic, view and call
        /// scope all match. Position and styling are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj != null)
            {
                QueueStatisticCell tmpCell = obj as QueueStatisticCell;
                if (tmpCell != null)
                {
                    if (tmpCell.QueueId == this.QueueId && tmpCell.AgentId == this.AgentId && tmpCell.StatisticId == this.StatisticId && tmpCell.ViewId == this.ViewId && tmpCell.CallScope == this.CallScope)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
