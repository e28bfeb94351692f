/*
 * Shows a grid of live statistic values whose rows come from a subclass and whose columns come
 * from the table's statistic ids. Render rebuilds the whole grid, unregisters every old cell from
 * StatisticUpdateManager and registers one new cell per row and column. The poller then calls
 * UpdateStatistics, which animates only the cells this table holds. A drop adds an id to the
 * entity's own list under the shared lock, rebuilds, marks the definitions dirty and raises the
 * matching growth event. The two subclasses differ only in where row ids come from, how a cell is
 * keyed and how a row is titled.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// A table cell of the wallboard: one row per queue (TableCellControl) or per agent (AgentTableCellControl), one
    /// column per statistic, each value polled through the StatisticUpdateManager. Dropping a queue (an agent) adds a
    /// row, a statistic a column; the panel grows with RowExpanded / ColumnExpanded.
    /// </summary>
    public abstract class StatisticsTableControl : UserControl, IMovableEntityCell, IStatisticsUpdate
    {
        private readonly WallboardDefinitionManager m_definitionMgr;
        private readonly TableCell m_table;
        /// <summary>
        /// A lock object supplied by the caller and shared with other grid operations; it guards
        /// changes to the entity's id lists.
        /// </summary>
        private readonly object m_syncGridOperations;
        private readonly bool m_animateTextSize;
        private readonly Grid m_grid = new Grid();
        /// <summary>
        /// Keys are exactly the cells registered with StatisticUpdateManager, so removing a key
        /// must also unregister it.
        /// </summary>
        private readonly Dictionary<QueueStatisticCell, AnimatedValue> m_values = new Dictionary<QueueStatisticCell, AnimatedValue>();
        /// <summary>
        /// Kept so later Renders build text and values with the current colours.
        /// </summary>
        private BrushSet m_brushSet;
        /// <summary>
        /// While true, UpdateStatistics ignores polled values and the last shown values stay.
        /// </summary>
        private bool m_suspended;

        protected StatisticsTableControl(WallboardDefinitionManager definitionMgr, TableCell table, BrushSet brushSet, object syncGridOperations, bool animateTextSize)
        {
            m_definitionMgr = definitionMgr;
            m_table = table;
            m_brushSet = brushSet;
            m_syncGridOperations = syncGridOperations;
            m_animateTextSize = animateTextSize;
            Content = m_grid;
            // The table is assigned before this call, so the abstract members the subclasses
            // implement can read Table here.
            Render();
        }

        public event StatisticSettings.ViewSettingsChangedEventHandler ViewSettingsChanged;
        public event EventHandler AlarmSettingsChanged;
        public event EventHandler RowCollapsed;
        public event EventHandler ColumnCollapsed;
        public event EventHandler RowExpanded;
        public event EventHandler ColumnExpanded;

        /// <summary>The table entity shown by this control.</summary>
        public TableCell Table
        {
            get { return m_table; }
        }

        /// <summary>The ids of the rows: queues, or agents.</summary>
        protected abstract List<int> RowIds { get; }

        /// <summary>The drop kind that adds a row.</summary>
        protected abstract DragDropItem.DragDropItemType RowItemType { get; }

        /// <summary>The statistic of a row's id (a queue's, or an agent's on the table's queue).</summary>
        protected abstract QueueStatisticCell CreateStatistic(int rowId, int statisticId);

        /// <summary>The heading of a row.</summary>
        protected abstract string RowTitle(int rowId);

        /// <summary>Lays the table out again and registers its statistics with the poller.</summary>
        private void Render()
        {
            // Old cells are unregistered first so the poller stops sending values for cells that
            // are no longer shown.
            foreach (QueueStatisticCell cell in m_values.Keys)
            {
                StatisticUpdateManager.RemoveStatistic(cell);
            }
            m_values.Clear();
            m_grid.Children.Clear();
            m_grid.RowDefinitions.Clear();
            m_grid.ColumnDefinitions.Clear();

            // A null list of rows or statistics is treated as empty, which leaves only the heading
            // row and column.
            List<int> rows = RowIds ?? new List<int>();
            List<int> statistics = m_table.StatisticIds ?? new List<int>();
            // One column more than there are statistics, and below one row more than there are
            // rows, for the headings: 2 queues by 3 statistics give a 3 by 4 grid with the
            // top-left cell left empty.
            for (int column = 0; column <= statistics.Count; column++)
            {
                m_grid.ColumnDefinitions.Add(new ColumnDefinition());
            }
            for (int row = 0; row <= rows.Count; row++)
            {
                m_grid.RowDefinitions.Add(new RowDefinition());
            }
            for (int column = 0; column < statistics.Count; column++)
            {
                var lookup = StatisticUpdateManager.GetStatistic(statistics[column]);
                // A statistic the poller doesn't know is headed by its id.
                AddText(lookup != null ? lookup.StatName : statistics[column].ToString(), 0, column + 1);
            }
            for (int row = 0; row < rows.Count; row++)
            {
                AddText(RowTitle(rows[row]), row + 1, 0);
                for (int column = 0; column < statistics.Count; column++)
                {
                    QueueStatisticCell cell = CreateStatistic(rows[row], statistics[column]);
                    // Each cell takes the table's view id, so a rebuild picks up a changed view.
                    cell.ViewId = m_table.ViewId;
                    AnimatedValue value = new AnimatedValue();
                    value.Setup(m_definitionMgr, m_brushSet.ForeSolidBrush, m_animateTextSize);
                    Grid.SetRow(value, row + 1);
                    Grid.SetColumn(value, column + 1);
                    m_grid.Children.Add(value);
                    m_values[cell] = value;
                    StatisticUpdateManager.AddStatistic(cell);
                }
            }
        }

        private void AddText(string text, int row, int column)
        {
            TextBlock block = new TextBlock { Text = text, Foreground = m_brushSet.ForeSolidBrush, TextWrapping = TextWrapping.Wrap };
            Grid.SetRow(block, row);
            Grid.SetColumn(block, column);
            m_grid.Children.Add(block);
        }

        private static void Raise(EventHandler handler, object sender)
        {
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        #region IStatisticsUpdate Members

        public void UpdateStatistics(Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, bool? updated, bool modified, ManualResetEvent completedEvent)
        {
            if (m_suspended)
            {
                return;
            }
            foreach (KeyValuePair<QueueStatisticCell, AnimatedValue> shown in m_values)
            {
                StatisticUpdateManager.StatisticValue value;
                // Cells absent from this batch keep their current display.
                if (values.TryGetValue(shown.Key, out value))
                {
                    shown.Value.AnimateToTarget(value);
                }
            }
        }

        #endregion

        #region IMovableEntityCell Members

        public int RowSpan
        {
            // A span of zero or less is shown as one.
            get { return Math.Max(1, m_table.RowSpan); }
        }

        public int ColumnSpan
        {
            get { return Math.Max(1, m_table.ColumnSpan); }
        }

        public QueueStatisticCell Statistic
        {
            get { return m_table; }
        }

        public bool Highlighted
        {
            get { return m_table.Highlighted; }
        }

        /// <summary>
        /// A row's item (a queue, or an agent) adds a row and a statistic a column; one already shown, or another
        /// item, is refused.
        /// </summary>
        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            failureMessage = null;
            List<int> ids;
            EventHandler grown;
            // Either statistic kind adds a column, whichever kind of table this is.
            if (item.Type == RowItemType)
            {
                ids = RowIds;
                grown = RowExpanded;
            }
            else if (item.Type == DragDropItem.DragDropItemType.QueueStatistic || item.Type == DragDropItem.DragDropItemType.AgentStatistic)
            {
                ids = m_table.StatisticIds;
                grown = ColumnExpanded;
            }
            else
            {
                failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                return false;
            }

            // An id already in the list is refused, so a row or column is never repeated.
            if (ids.Contains(item.Id))
            {
                failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                return false;
            }
            // The list belongs to the shared entity, so it is changed under the caller's lock.
            lock (m_syncGridOperations)
            {
                ids.Add(item.Id);
            }
            // The whole grid is rebuilt, re-registering every cell, rather than only the new row
            // or column being added.
            Render();
            m_definitionMgr.SetMovableEntriesDirty();
            // Raised last, after the grid is rebuilt, so the growth event sees the new row or
            // column.
            Raise(grown, this);
            return true;
        }

        public void Maximize(Size size)
        {
        }

        public void Minimize(Size size)
        {
        }

        public void Restore(Size size)
        {
        }

        public void Resize(Size size)
        {
            foreach (AnimatedValue value in m_values.Values)
            {
                // Each value gets half a row's height, with at least two for the divisor: a height
                // of 400 with 3 queues (4 rows) gives 400 / 8 = 50.
                value.Resize(size.Height / Math.Max(2, m_grid.RowDefinitions.Count * 2));
            }
        }

        public void SetColor(BrushSet brushSet)
        {
            // Stored so a later Render builds text and values with these brushes.
            m_brushSet = brushSet;
            Background = brushSet.BackBrush;
            foreach (UIElement child in m_grid.Children)
            {
                TextBlock block = child as TextBlock;
                if (block != null)
                {
                    block.Foreground = brushSet.ForeSolidBrush;
                }
                AnimatedValue value = child as AnimatedValue;
                if (value != null)
                {
                    value.SetForeground(brushSet.ForeSolidBrush);
                }
            }
        }

        public void SetFontFamily(FontFamily familyName)
        {
            // The headings inherit the control's font family; the values are each set explicitly.
            FontFamily = familyName;
            foreach (AnimatedValue value in m_values.Values)
            {
                value.SetFontFamily(familyName);
            }
        }

        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
        }

        public void RefreshSupervisorViewSettings()
        {
            // A rebuild re-registers every cell with the table's current view id.
            Render();
        }

        public void RefreshAlarmSettings()
        {
        }

        public void RefreshUpdateInterval()
        {
        }

        public void RefreshPerCellColours()
        {
        }

        public void ResetManualFontSize()
        {
        }

        public void SetManualFontSize()
        {
        }

        public void NotifyResizing(bool resizing)
        {
        }

        public void NotifySuspend(bool suspend)
        {
            m_suspended = suspend;
        }

        public string BeforeClose()
        {
            return String.Empty;
        }

        /// <summary>Takes the table's statistics off the poller.</summary>
        public void Close(CloseReason reason)
        {
            // Each cell leaves the poller and its display is closed; with the map empty, later
            // updates find nothing to show.
            foreach (KeyValuePair<QueueStatisticCell, AnimatedValue> shown in m_values)
            {
                StatisticUpdateManager.RemoveStatistic(shown.Key);
                shown.Value.Close();
            }
            m_values.Clear();
        }

        #endregion
    }

    /// <summary>A table of queues (rows) by statistics (columns).</summary>
    public class TableCellControl : StatisticsTableControl
    {
        public TableCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, TableCell table, BrushSet brushSet,
            object syncGridOperations, bool animateTextSize)
            : base(definitionMgr, table, brushSet, syncGridOperations, animateTextSize)
        {
        }

        protected override List<int> RowIds
        {
            get { return Table.QueueIds; }
        }

        protected override DragDropItem.DragDropItemType RowItemType
        {
            get { return DragDropItem.DragDropItemType.Queue; }
        }

        protected override QueueStatisticCell CreateStatistic(int rowId, int statisticId)
        {
            // A queue row's cell is keyed by that queue and the column's statistic.
            return new QueueStatisticCell { QueueId = rowId, StatisticId = statisticId };
        }

        protected override string RowTitle(int rowId)
        {
            var queue = StatisticUpdateManager.GetQueue(rowId);
            // A queue the poller doesn't know is titled by its id.
            return queue != null ? queue.Name : rowId.ToString();
        }
    }

    /// <summary>A table of agents (rows) by agent statistics (columns), on the table's queue.</summary>
    public class AgentTableCellControl : StatisticsTableControl
    {
        public AgentTableCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, TableCell table, BrushSet brushSet,
            object syncGridOperations, bool animateTextSize)
            : base(definitionMgr, table, brushSet, syncGridOperations, animateTextSize)
        {
        }

        protected override List<int> RowIds
        {
            get { return Table.AgentIds; }
        }

        protected override DragDropItem.DragDropItemType RowItemType
        {
            get { return DragDropItem.DragDropItemType.Agent; }
        }

        protected override QueueStatisticCell CreateStatistic(int rowId, int statisticId)
        {
            // An agent row's cell is on the table's single queue, keyed by the agent's id.
            return new QueueStatisticCell { QueueId = Table.QueueId, AgentId = rowId, StatisticId = statisticId };
        }

        protected override string RowTitle(int rowId)
        {
            // Searches the agents of the table's queue for one whose CsrSwitchId matches the row
            // id; a null list counts as empty, and with no match the row is titled by its id.
            foreach (var agent in StatisticUpdateManager.GetAgent(Table.QueueId) ?? new List<Foundation.ServiceAgents.managementService.CSR>())
            {
                if (agent.CsrSwitchId == rowId)
                {
                    return agent.AgentFullName;
                }
            }
            return rowId.ToString();
        }
    }
}
