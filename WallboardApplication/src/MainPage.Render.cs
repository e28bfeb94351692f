/*
 * Lays the wallboard definition out on the drag-dock host and turns dropped statistics into
 * groups. Render sizes the grid, and for each movable entity it asks CreateCellControl for a
 * control of that entity's kind, wraps it in a standard panel and adds the panel.
 * CreateCellControl subscribes the page's handlers to each control's events.
 * CreateStatisticsControl builds group controls for both Render and CreateGroup, so a group made
 * by a drop is wired like one loaded from the definition. CreateGroup swaps a single-statistic
 * panel's content for such a group and keeps the panel itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;

namespace WallboardApplication
{
    /// <summary>
    /// The main page's cells: the definition's movable entities laid out as panels (Render), and a queue statistic cell
    /// turned into a group of its queue's statistics (CreateGroup, the reverse of ReplaceGroup).
    /// </summary>
    public partial class MainPage
    {
        /// <summary>
        /// Builds the wallboard from the definition: the grid's size, then one panel per movable entity at its row and
        /// column, holding the cell control of its kind with the page's handlers (as a dropped cell gets them).
        /// </summary>
        private void Render()
        {
            WallboardDefinition definition = m_definitionMgr.Definition;
            // A definition with zero or negative rows or columns still yields at least a one-cell
            // grid: Rows 0 gives MaxRows 1.
            DragDockPanelHost1.MaxRows = Math.Max(1, definition.Rows);
            DragDockPanelHost1.MaxColumns = Math.Max(1, definition.Columns);

            foreach (MovableEntity entity in definition.MovableEntities)
            {
                UserControl cellControl = CreateCellControl(entity);
                // Every control CreateCellControl returns must also implement IMovableEntityCell,
                // or this cast throws InvalidCastException.
                IMovableEntityCell cell = (IMovableEntityCell)cellControl;
                // An entity with no stored control name gets a generated one, so every cell
                // control ends up with a non-empty name.
                cellControl.Name = String.IsNullOrEmpty(entity.ControlName) ? VisualControlTreeUtility.GetRandomName<UserControl>() : entity.ControlName;

                DragDockPanel panel = CreateStandardPanel();
                panel.Row = entity.Row;
                panel.Column = entity.Column;
                panel.RowSpan = cell.RowSpan;
                // A message bar always spans the full width, read from the MaxColumns set above,
                // so the sizing must come before this loop; with Columns 4 the bar spans 4
                // whatever its cell's own ColumnSpan.
                panel.ColumnSpan = entity.MovableEntityType == MovableEntityType.MessageBar ? DragDockPanelHost1.MaxColumns : cell.ColumnSpan;
                panel.Content = cellControl;
                // The as cast leaves Template null if the resource is not a ControlTemplate.
                panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;
                // Only group cells are given header text, taken from the group's queue title.
                if (entity.MovableEntityType == MovableEntityType.QueueStatisticsCell)
                {
                    panel.Header = entity.QueueStatisticsCell.QueueTitle;
                }
                DragDockPanelHost1.AddPanel(panel);
            }

            // Configuration and the layout reset run once, after every panel has been added.
            SetPanelConfiguration();
            DragDockPanelHost1.ResetLayout();
        }

        private UserControl CreateCellControl(MovableEntity entity)
        {
            // Each entity type maps to one control class, and the entity's matching property
            // supplies that cell's definition. Any type without a case throws WallboardException,
            // which stops Render partway with the earlier panels already added.
            switch (entity.MovableEntityType)
            {
                // Single-statistic controls are the only ones wired to Expand; CreateGroup
                // detaches exactly these two handlers when it replaces one.
                case MovableEntityType.QueueStatisticCell:
                    QueueStatisticCellControl queueControl = new QueueStatisticCellControl(m_definitionMgr, this, entity.QueueStatisticCell, false, m_brushSet, App.FullAnimationMode);
                    queueControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
                    queueControl.Expand += QueueStatisticCellControl_Expand;
                    return queueControl;
                case MovableEntityType.QueueStatisticsCell:
                    return CreateStatisticsControl(entity.QueueStatisticsCell);
                case MovableEntityType.Graph:
                    return new GraphCellControl(m_definitionMgr, this, entity.Graph, m_brushSet, App.FullAnimationMode, App.Culture);
                case MovableEntityType.MessageBar:
                    // The message bar is the only cell given the wallboard ID, the message broker
                    // address and the message timeout.
                    MessageBarCellControl messageBarControl = new MessageBarCellControl(m_definitionMgr, this, entity.MessageBar, m_brushSet,
                        App.FullAnimationMode, App.WallboardID, App.WallboardMessageBrokerSilverlightURL, App.WallboardMessageTimeOut);
                    messageBarControl.AnimationCompleted += MessageBarCellControl_AnimationCompleted;
                    messageBarControl.CommunicationsFaulted += MessageBarCellControl_CommunicationsFaulted;
                    return messageBarControl;
                case MovableEntityType.RankedAgents:
                    return new LeagueTableCellControl(m_definitionMgr, this, entity.RankedAgents, m_brushSet, App.FullAnimationMode, App.ManagementServiceManager);
                // A web browser cell gets only the definition manager and its entity: no page,
                // brush set, animation mode or handlers.
                case MovableEntityType.WebBrowser:
                    return new WebBrowserCellControl(m_definitionMgr, entity.WebBrowser);
                // Queue and agent tables are both built from entity.Table and share the
                // view-settings handler with statistic cells, but each has its own alarm, collapse
                // and expand handlers.
                case MovableEntityType.QueueTable:
                    TableCellControl tableControl = new TableCellControl(m_definitionMgr, this, entity.Table, m_brushSet, m_syncGridOperations, App.FullAnimationMode);
                    tableControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
                    tableControl.AlarmSettingsChanged += TableCellControl_AlarmSettingsChanged;
                    tableControl.RowCollapsed += TableCellControl_RowCollapsed;
                    tableControl.ColumnCollapsed += TableCellControl_ColumnCollapsed;
                    tableControl.RowExpanded += TableCellControl_RowExpanded;
                    tableControl.ColumnExpanded += TableCellControl_ColumnExpanded;
                    return tableControl;
                case MovableEntityType.AgentTable:
                    AgentTableCellControl agentTableControl = new AgentTableCellControl(m_definitionMgr, this, entity.Table, m_brushSet, m_syncGridOperations, App.FullAnimationMode);
                    agentTableControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
                    agentTableControl.AlarmSettingsChanged += AgentTableCellControl_AlarmSettingsChanged;
                    agentTableControl.RowCollapsed += AgentTableCellControl_RowCollapsed;
                    agentTableControl.ColumnCollapsed += AgentTableCellControl_ColumnCollapsed;
                    agentTableControl.RowExpanded += AgentTableCellControl_RowExpanded;
                    agentTableControl.ColumnExpanded += AgentTableCellControl_ColumnExpanded;
                    return agentTableControl;
                default:
                    throw new WallboardException("Invalid movable cell type encountered");
            }
        }

        /// <summary>
        /// Render and CreateGroup both use this, so every group control gets the same six handlers
        /// and the supervisor view ID.
        /// </summary>
        private QueueStatisticsCellControl CreateStatisticsControl(QueueStatisticsCell cell)
        {
            QueueStatisticsCellControl statsControl = new QueueStatisticsCellControl(m_definitionMgr, this, cell, App.SupervisorViewId, m_brushSet,
                m_syncGridOperations, App.FullAnimationMode);
            statsControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
            statsControl.RowCollapsed += QueueStatisticsCellControl_RowCollapsed;
            statsControl.ColumnCollapsed += QueueStatisticsCellControl_ColumnCollapsed;
            statsControl.RowExpanded += QueueStatisticsCellControl_RowExpanded;
            statsControl.ColumnExpanded += QueueStatisticsCellControl_ColumnExpanded;
            statsControl.ColorSchemeChanged += QueueStatisticsCellControl_ColorSchemeChanged;
            return statsControl;
        }

        /// <summary>
        /// A statistic dropped on a queue statistic cell that already shows one: the panel's cell becomes a group of
        /// the queue's statistics (its own first), and the dropped statistic joins the group.
        /// </summary>
        private void CreateGroup(DragDockPanel panel, DragDropItem dragDropItem, Point mousePoint)
        {
            // The panel's content must be a single-statistic control; anything else throws
            // InvalidCastException here.
            QueueStatisticCellControl queueControl = (QueueStatisticCellControl)panel.Content;
            // The statistic is read before Close so it can seed the group.
            QueueStatisticCell statistic = queueControl.StatisticFragment;
            // The two handlers CreateCellControl attached are removed before closing, so the
            // replaced control no longer reaches the page's handlers.
            queueControl.ViewSettingsChanged -= QueueStatisticCellControl_ViewSettingsChanged;
            queueControl.Expand -= QueueStatisticCellControl_Expand;
            queueControl.Close(CloseReason.CellClosed);

            // Seeding the group with the existing statistic puts it first; the dropped one comes
            // after.
            QueueStatisticsCellControl statsControl = CreateStatisticsControl(new QueueStatisticsCell(statistic));
            // Reusing the old control's name keeps the panel content's name unchanged across the
            // swap.
            statsControl.Name = queueControl.Name;
            panel.Content = statsControl;
            panel.Header = statistic.QueueTitle;

            string failureMessage;
            // The drop is replayed on the new group control at the same mouse point, so the group
            // handles the dropped item itself.
            statsControl.HandleDragDrop(dragDropItem, mousePoint, out failureMessage);
        }
    }
}
