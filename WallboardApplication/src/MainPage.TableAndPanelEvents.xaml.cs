/*
 * Event handlers on the wallboard main page that respond to the cells and the drag-dock panels
 * holding them. Table cells raise row and column expand and collapse events. The handlers find the
 * panel in DragDockPanelHost1.Children whose Content is the sender and change its span under
 * m_syncGridOperations. They then reset the layout, store the panel configuration, and either mark
 * movable entries dirty or queue a delayed Resize. Alarm changes spread to the sibling cells, and
 * message bars control cell suspension and are rebuilt after a communications fault. Panel close,
 * drag, resize and window-state events tear down subscriptions, collapse the grid, or queue layout
 * work after SIZE_CHANGE_DELAY_MS.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.IO.IsolatedStorage;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.Controls;

using Telerik.Windows.Controls.Navigation;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using Galdevia.SBCC.Foundation;



using System.Windows.Browser;

namespace WallboardApplication
{
    public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
    {
        /// <summary>
        /// Asks every other agent table cell on the host to re-read its alarm settings. The sender
        /// is skipped by reference comparison. If the sender is not an AgentTableCellControl, the
        /// local is null, nothing matches it, and every agent table cell is refreshed.
        /// </summary>
        private void AgentTableCellControl_AlarmSettingsChanged(object sender, EventArgs e)
        {
            AgentTableCellControl agentTableCellControl = sender as AgentTableCellControl;

            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel dragDockPanel = element as DragDockPanel;
                if ((null != dragDockPanel) && (dragDockPanel.Content is AgentTableCellControl) && (dragDockPanel.Content != agentTableCellControl))
                {
                    IMovableEntityCell cell = dragDockPanel.Content as IMovableEntityCell;
                    cell.RefreshAlarmSettings();
                }
            }
        }

        /// <summary>
        /// Shrinks the sender's panel by one row, then collapses the grid, resets the host layout,
        /// stores the panel configuration and marks movable entries dirty. A panel spanning one row
        /// is left alone, so RowSpan never drops below 1. For example, RowSpan 3 becomes 2.
        /// </summary>
        private void TableCellControl_RowCollapsed(object sender, EventArgs e)
        {
            TableCellControl tableCell = sender as TableCellControl;

            if (null != tableCell)
            {
                // Takes the same lock as the expand handlers, Panel_Closed and Panel_DragFinished,
                // so their span and grid changes do not interleave.
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if ((null != dragDockPanel) && (dragDockPanel.Content is TableCellControl) && (dragDockPanel.Content.Equals(tableCell)))
                        {
                            if (dragDockPanel.RowSpan > 1)
                            {
                                dragDockPanel.RowSpan = dragDockPanel.RowSpan - 1;
                                CollapseGrid();
                                DragDockPanelHost1.ResetLayout();
                                SetPanelConfiguration();
                                m_definitionMgr.SetMovableEntriesDirty();
                            }
                            // Only the first panel holding this cell is considered, and the search
                            // stops even when the span was not changed.
                            break;
                        }
                    }
                }
            }
            else
            {
                // Thrown when the sender is not a TableCellControl.
                throw new WallboardException("Invalid panel cell item");
            }
        }

        /// <summary>
        /// Column counterpart of the row collapse. It reduces ColumnSpan by one only when it is
        /// above 1, then collapses the grid, resets the layout, stores the configuration and marks
        /// movable entries dirty.
        /// </summary>
        private void TableCellControl_ColumnCollapsed(object sender, EventArgs e)
        {
            TableCellControl tableCell = sender as TableCellControl;

            if (null != tableCell)
            {
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if ((null != dragDockPanel) && (dragDockPanel.Content is TableCellControl) && (dragDockPanel.Content.Equals(tableCell)))
                        {
                            if (dragDockPanel.ColumnSpan > 1)
                            {
                                dragDockPanel.ColumnSpan = dragDockPanel.ColumnSpan - 1;
                                CollapseGrid();
                                DragDockPanelHost1.ResetLayout();
                                SetPanelConfiguration();
                                m_definitionMgr.SetMovableEntriesDirty();
                            }
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid panel cell item");
            }
        }

        /// <summary>
        /// Grows the sender's panel by one row after first bumping the panels below it.
        /// </summary>
        private void TableCellControl_RowExpanded(object sender, EventArgs e)
        {
            TableCellControl tableCell = sender as TableCellControl;

            if (null != tableCell)
            {
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if ((null != dragDockPanel) && (dragDockPanel.Content is TableCellControl) && (dragDockPanel.Content.Equals(tableCell)))
                        {
                            int maxRows;
                            // The bump starts at the first row under the panel (Row + RowSpan),
                            // covers one row, and is limited to the panel's column range. For
                            // example, Row 2 with RowSpan 2 bumps from row 4. The resulting row
                            // count comes back in maxRows and becomes the host's MaxRows.
                            GridFunctions.BumpRows(DragDockPanelHost1, dragDockPanel.Row + dragDockPanel.RowSpan, 1, dragDockPanel.Column, dragDockPanel.ColumnSpan, true, false, out maxRows);
                            DragDockPanelHost1.MaxRows = maxRows;
                            // The span is widened after the bump, whose start row was computed
                            // from the old span.
                            dragDockPanel.RowSpan = dragDockPanel.RowSpan + 1;

                            DragDockPanelHost1.ResetLayout();
                            SetPanelConfiguration();
                            // Unlike the collapse handlers, expansion does not mark movable
                            // entries dirty here. It queues Resize through ThreadingUtility with
                            // argument true and a delay of SIZE_CHANGE_DELAY_MS.
                            ThreadingUtility.UIFunction resizeFunction = new ThreadingUtility.UIFunction(Resize);
                            ThreadingUtility.ExecuteUIFunction(this, resizeFunction, true, SIZE_CHANGE_DELAY_MS);
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid panel cell item");
            }
        }
        /// <summary>
        /// Grows the sender's panel by one column after bumping the panels to its right. The bump
        /// starts at Column + ColumnSpan and is limited to the panel's row range. For example,
        /// Column 1 with ColumnSpan 2 bumps from column 3. The new column count becomes MaxColumns.
        /// </summary>
        private void TableCellControl_ColumnExpanded(object sender, EventArgs e)
        {
            TableCellControl tableCell = sender as TableCellControl;

            if (null != tableCell)
            {
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if ((null != dragDockPanel) && (dragDockPanel.Content is TableCellControl) && (dragDockPanel.Content.Equals(tableCell)))
                        {
                            int maxColumns;
                            GridFunctions.BumpColumns(DragDockPanelHost1, dragDockPanel.Column + dragDockPanel.ColumnSpan, 1, dragDockPanel.Row, dragDockPanel.RowSpan, true, false, out maxColumns);
                            DragDockPanelHost1.MaxColumns = maxColumns;
                            dragDockPanel.ColumnSpan = dragDockPanel.ColumnSpan + 1;

                            // resize parameter for MessageBarCellControl - have it fill all columns available
                            foreach (UIElement element2 in DragDockPanelHost1.Children)
                            {
                                DragDockPanel dragDockPanel2 = element2 as DragDockPanel;
                                // Each message bar panel is moved to column 0 and widened to at
                                // least MaxColumns, so it keeps spanning the whole grid. For
                                // example, with MaxColumns 5 a bar spanning 4 becomes 5, while a
                                // bar already spanning 5 or more keeps its span.
                                if ((null != dragDockPanel2) && (dragDockPanel2.Content is MessageBarCellControl))
                                {
                                    if (dragDockPanel2.ColumnSpan < DragDockPanelHost1.MaxColumns)
                                    {
                                        dragDockPanel2.ColumnSpan = DragDockPanelHost1.MaxColumns;
                                    }
                                    dragDockPanel2.Column = 0;
                                }
                            }

                            // The layout reset and the delayed Resize run after both the expanded
                            // panel and the message bars have their new spans.
                            DragDockPanelHost1.ResetLayout();
                            SetPanelConfiguration();
                            ThreadingUtility.UIFunction resizeFunction = new ThreadingUtility.UIFunction(Resize);
                            ThreadingUtility.ExecuteUIFunction(this, resizeFunction, true, SIZE_CHANGE_DELAY_MS);

                            break;
                        }
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid panel cell item");
            }
        }
        /// <summary>
        /// Same fan-out as the agent table handler, but for TableCellControl siblings. The sender
        /// is skipped, and if the cast fails every table cell is refreshed.
        /// </summary>
        private void TableCellControl_AlarmSettingsChanged(object sender, EventArgs e)
        {
            TableCellControl tableCellControl = sender as TableCellControl;

            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel dragDockPanel = element as DragDockPanel;
                if ((null != dragDockPanel) && (dragDockPanel.Content is TableCellControl) && (dragDockPanel.Content != tableCellControl))
                {
                    IMovableEntityCell cell = dragDockPanel.Content as IMovableEntityCell;
                    cell.RefreshAlarmSettings();
                }
            }
        }
        /// <summary>
        /// Lifts the suspension of the other cells, then reapplies it while the bar still holds
        /// messages. The cells end up suspended only when MessageCount is above 0. A
        /// non-message-bar sender throws.
        /// </summary>
        private void MessageBarCellControl_AnimationCompleted(object sender, EventArgs e)
        {
            MessageBarCellControl cell = sender as MessageBarCellControl;
            if (null != cell)
            {
                SuspendCells(false);
                if (cell.MessageCount > 0)
                {
                    SuspendCells(true);
                }
            }
            else
            {
                throw new WallboardException("Invalid movable cell type encountered");
            }
        }
        /// <summary>
        /// Replaces a message bar whose communications faulted with a fresh instance. The new cell
        /// is built from the old cell's MessageBar and the application-wide animation mode,
        /// wallboard ID, broker URL and timeout.
        /// </summary>
        private void MessageBarCellControl_CommunicationsFaulted(object sender, EventArgs e)
        {
            MessageBarCellControl cell = sender as MessageBarCellControl;
            if (null != cell)
            {
                // re-occuring communications exception - create a new one with original values
                MessageBarCellControl newCell = new MessageBarCellControl(m_definitionMgr,
                                                                         this,
                                                                         cell.MessageBar,
                                                                         m_brushSet,
                                                                         App.FullAnimationMode,
                                                                         App.WallboardID,
                                                                         App.WallboardMessageBrokerSilverlightURL,
                                                                         App.WallboardMessageTimeOut);
                
                // The replacement keeps the old cell's Name and gets the same two handlers, this
                // one included, so a later fault on the new cell is handled the same way.
                newCell.Name = cell.Name;
                newCell.AnimationCompleted += new EventHandler(MessageBarCellControl_AnimationCompleted);
                newCell.CommunicationsFaulted += new EventHandler(MessageBarCellControl_CommunicationsFaulted);

                // remove event handler before closing cell to avoid clobbering new cell
                cell.Close(CloseReason.CellClosed);
                // Removing with a new delegate instance works because C# delegate removal matches
                // by target and method.
                cell.AnimationCompleted -= new EventHandler(MessageBarCellControl_AnimationCompleted);
                cell.CommunicationsFaulted -= new EventHandler(MessageBarCellControl_CommunicationsFaulted);

                // The old cell is still the panel's Content at this point, so its Parent gives the
                // panel to swap into. A parent that is not a DragDockPanel throws.
                DragDockPanel panel = cell.Parent as DragDockPanel;
                if (null != panel)
                {
                    if (panel.Content is IMovableEntityCell)
                    {
                        // swap in the new cell
                        panel.Content = newCell;
                    }
                    else
                    {
                        throw new WallboardException("Invalid movable cell type encountered");
                    }
                }
                else
                {
                    throw new WallboardException("Invalid drag dock panel");
                }
            }
            else
            {
                throw new WallboardException("Invalid movable cell type encountered");
            }
        }

        /// <summary>
        /// Collapses the grid and marks movable entries dirty before the sender is checked. It then
        /// stops the panel's projection storyboards and closes its cell with
        /// CloseReason.CellClosed. Finally it detaches every handler added for the panel and its
        /// cell, and removes the panel's drag-and-drop handlers.
        /// </summary>
        private void Panel_Closed(object sender, EventArgs e)
        {
            lock (m_syncGridOperations)
            {
                CollapseGrid();
            }

            // force a refresh to correct for movable object
            m_definitionMgr.SetMovableEntriesDirty();

            DragDockPanel p = sender as DragDockPanel;
            if (null != p)
            {
                StopProjectionStoryboards(p);
                if (p.Content is IMovableEntityCell)
                {
                    IMovableEntityCell entity = p.Content as IMovableEntityCell;
                    entity.Close(CloseReason.CellClosed);
                    // Each panel event handler is removed. New delegate instances are enough for
                    // removal because C# delegates compare by target and method.
                    p.PanelClosed -= new System.EventHandler(Panel_Closed);
                    p.PanelMaximized -= new System.EventHandler(Panel_Maximized);
                    p.PanelMinimized -= new System.EventHandler(Panel_Minimized);
                    p.PanelRestored -= new System.EventHandler(Panel_Restored);
                    p.DragFinished -= new DragEventHander(Panel_DragFinished);
                    p.DragStarted -= new DragEventHander(Panel_DragStarted);
                    p.ResizeFinished -= new System.EventHandler(Panel_ResizeFinished);
                    p.ResizeAnchorChanged -= new DraggablePanel.ResizeAnchorEventHandler(Panel_ResizeAnchorChanged);
                    p.PanelFocused -= new System.EventHandler(Panel_PanelFocused);
                    p.HeaderTextBoxLostFocus -= new DraggablePanel.HeaderTextBoxLostGotFocusEventHandler(Panel_HeaderTextBoxLostFocus);
                    p.HeaderTextBoxGotFocus -= new DraggablePanel.HeaderTextBoxLostGotFocusEventHandler(Panel_HeaderTextBoxGotFocus);

                    // The cell-specific handlers depend on the concrete type. All four cell types
                    // share QueueStatisticCellControl_ViewSettingsChanged, and content of any
                    // other IMovableEntityCell type has only its panel handlers removed.
                    if (p.Content is QueueStatisticCellControl)
                    {
                        QueueStatisticCellControl statControl = p.Content as QueueStatisticCellControl;
                        statControl.ViewSettingsChanged -= new StatisticSettings.ViewSettingsChangedEventHandler(QueueStatisticCellControl_ViewSettingsChanged);
                        statControl.Expand -= new QueueStatisticCellControl.ExpandEventHandler(QueueStatisticCellControl_Expand);
                    }
                    else if (p.Content is QueueStatisticsCellControl)
                    {
                        QueueStatisticsCellControl statsControl = p.Content as QueueStatisticsCellControl;
                        statsControl.ViewSettingsChanged -= new StatisticSettings.ViewSettingsChangedEventHandler(QueueStatisticCellControl_ViewSettingsChanged);
                        statsControl.RowCollapsed -= new EventHandler(QueueStatisticsCellControl_RowCollapsed);
                        statsControl.ColumnCollapsed -= new EventHandler(QueueStatisticsCellControl_ColumnCollapsed);
                        statsControl.RowExpanded -= new EventHandler(QueueStatisticsCellControl_RowExpanded);
                        statsControl.ColumnExpanded -= new EventHandler(QueueStatisticsCellControl_ColumnExpanded);
                        statsControl.ColorSchemeChanged -= new EventHandler(QueueStatisticsCellControl_ColorSchemeChanged);
                    }
                    else if (p.Content is MessageBarCellControl)
                    {
                        MessageBarCellControl sbar = p.Content as MessageBarCellControl;
                        sbar.AnimationCompleted -= new EventHandler(MessageBarCellControl_AnimationCompleted);
                        sbar.CommunicationsFaulted -= new EventHandler(MessageBarCellControl_CommunicationsFaulted);
                        // The message bar's AnimationCompleted handler has just been detached and
                        // can no longer lift suspension, so the other cells are unsuspended here.
                        SuspendCells(false);
                    }
                    else if (p.Content is TableCellControl)
                    {
                        TableCellControl tableCell = p.Content as TableCellControl;
                        tableCell.ViewSettingsChanged -= new StatisticSettings.ViewSettingsChangedEventHandler(QueueStatisticCellControl_ViewSettingsChanged);
                        tableCell.AlarmSettingsChanged -= new EventHandler(TableCellControl_AlarmSettingsChanged);
                        tableCell.RowCollapsed -= new EventHandler(TableCellControl_RowCollapsed);
                        tableCell.ColumnCollapsed -= new EventHandler(TableCellControl_ColumnCollapsed);
                        tableCell.RowExpanded -= new EventHandler(TableCellControl_RowExpanded);
                        tableCell.ColumnExpanded -= new EventHandler(TableCellControl_ColumnExpanded);
                    }
                    else if (p.Content is AgentTableCellControl)
                    {
                        AgentTableCellControl agentTableCell = p.Content as AgentTableCellControl;
                        agentTableCell.ViewSettingsChanged -= new StatisticSettings.ViewSettingsChangedEventHandler(QueueStatisticCellControl_ViewSettingsChanged);
                        agentTableCell.AlarmSettingsChanged -= new EventHandler(AgentTableCellControl_AlarmSettingsChanged);
                        agentTableCell.RowCollapsed -= new EventHandler(AgentTableCellControl_RowCollapsed);
                        agentTableCell.ColumnCollapsed -= new EventHandler(AgentTableCellControl_ColumnCollapsed);
                        agentTableCell.RowExpanded -= new EventHandler(AgentTableCellControl_RowExpanded);
                        agentTableCell.ColumnExpanded -= new EventHandler(AgentTableCellControl_ColumnExpanded);
                    }
                }
                else
                {
                    // Content that is not an IMovableEntityCell throws before the drag-and-drop
                    // handlers below are removed.
                    throw new WallboardException("Invalid movable cell type encountered");
                }
                DragDropManager.RemoveDropHandler(p, DragDockPanel_Drop);
                DragDropManager.RemoveDragOverHandler(p, DragDockPanel_DragOver);
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }
        /// <summary>
        /// In full animation mode, blurs the panel while it is dragged. Otherwise it does nothing,
        /// and does not even check the sender, so an invalid sender throws only in full animation
        /// mode.
        /// </summary>
        private static void Panel_DragStarted(object sender, EventArgs e)
        {
            if (App.FullAnimationMode)
            {
                DragDockPanel p = sender as DragDockPanel;
                if (null != p)
                {
                    p.Effect = GraphicsStyleManager.CreateBlur();
                }
                else
                {
                    throw new WallboardException("Invalid drag dock panel");
                }
            }
        }

        /// <summary>
        /// Clears the drag blur whatever the animation mode, then collapses the grid under the grid
        /// lock and marks movable entries dirty.
        /// </summary>
        private void Panel_DragFinished(object sender, EventArgs e)
        {
            DragDockPanel panel = sender as DragDockPanel;
            if (null != panel)
            {
                panel.Effect = null;
                
                lock (m_syncGridOperations)
                {
                    CollapseGrid();
                }
                
                // force a refresh to correct for movable object
                m_definitionMgr.SetMovableEntriesDirty();

            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }
        /// <summary>
        /// Marks movable entries dirty on focus only when the host is not in DockPanelsMode. In
        /// dock mode, focusing a panel changes nothing here.
        /// </summary>
        private void Panel_PanelFocused(object sender, EventArgs e)
        {
            if (!DragDockPanelHost1.DockPanelsMode)
            {
                // force a refresh to make panel movable
                m_definitionMgr.SetMovableEntriesDirty();
            }
        }
        /// <summary>
        /// Marks movable entries dirty at once, then queues ResizePanels with a null argument after
        /// SIZE_CHANGE_DELAY_MS.
        /// </summary>
        private void Panel_ResizeFinished(object sender, EventArgs e)
        {
            // force a refresh to make panel movable
            m_definitionMgr.SetMovableEntriesDirty();
            ThreadingUtility.UIFunction resizeFunction = new ThreadingUtility.UIFunction(ResizePanels);
            ThreadingUtility.ExecuteUIFunction(this, resizeFunction, null, SIZE_CHANGE_DELAY_MS);
        }
        /// <summary>
        /// Tells the panel's cell it is being resized whenever a resize anchor is active, and that
        /// resizing ended when the anchor returns to None. A sender that is not a DragDockPanel is
        /// ignored here rather than rejected. Non-movable content throws.
        /// </summary>
        private static void Panel_ResizeAnchorChanged(object sender, DraggablePanel.ResizeAnchorChangedEventArgs e)
        {
            DragDockPanel panel = sender as DragDockPanel;

            if (null != panel)
            {
                if (panel.Content is IMovableEntityCell)
                {
                    IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                    if (e.Anchor != DraggablePanel.ResizeAnchor.None)
                    {
                        cell.NotifyResizing(true);
                    }
                    else
                    {
                        cell.NotifyResizing(false);
                    }
                }
                else
                {
                    throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }
        /// <summary>
        /// Queues MaximizePanel with the panel as argument after SIZE_CHANGE_DELAY_MS.
        /// </summary>
        private void Panel_Maximized(object sender, EventArgs e)
        {
            // set min width column in dock panel host to handle the tabbing situation
            if (GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualWidth))
            {
                // The host's minimized column width is set to MINIMIZED_PANEL_PROPORTION of its
                // actual width. This happens only when GraphicsStyleManager.VerifyActualPosition
                // accepts that width; otherwise the previous MinimizedColumnWidth stays.
                DragDockPanelHost1.MinimizedColumnWidth = DragDockPanelHost1.ActualWidth * MINIMIZED_PANEL_PROPORTION;
            }
            ThreadingUtility.UIFunction resizeFunction = new ThreadingUtility.UIFunction(MaximizePanel);
            ThreadingUtility.ExecuteUIFunction(this, resizeFunction, sender, SIZE_CHANGE_DELAY_MS);

        }
        /// <summary>
        /// Defers MinimizePanel with the panel as argument, using the same delay as the other size
        /// changes.
        /// </summary>
        private void Panel_Minimized(object sender, EventArgs e)
        {
            ThreadingUtility.UIFunction resizeFunction = new ThreadingUtility.UIFunction(MinimizePanel);
            ThreadingUtility.ExecuteUIFunction(this, resizeFunction, sender, SIZE_CHANGE_DELAY_MS);
        }
        /// <summary>
        /// Defers RestorePanel with the panel as argument, using the same delay as the other size
        /// changes.
        /// </summary>
        private void Panel_Restored(object sender, EventArgs e)
        {
            ThreadingUtility.UIFunction resizeFunction = new ThreadingUtility.UIFunction(RestorePanel);
            ThreadingUtility.ExecuteUIFunction(this, resizeFunction, sender, SIZE_CHANGE_DELAY_MS);
        }
        /// <summary>
        /// Passes the edited header text only to QueueStatisticsCellControl content. Other content
        /// ignores it, and a sender that is not a DragDockPanel throws.
        /// </summary>
        private static void Panel_HeaderTextBoxLostFocus(object sender, HeaderTextBoxLostGotFocusEventArgs e)
        {
            DragDockPanel panel = sender as DragDockPanel;
            if (null != panel)
            {
                if (panel.Content is QueueStatisticsCellControl)
                {
                    QueueStatisticsCellControl cell = panel.Content as QueueStatisticsCellControl;
                    cell.HeaderTextBoxLostFocus(e.Text);
                }
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }
        /// <summary>
        /// Silverlight restricts keyboard input in full-screen mode, so the host must be windowed
        /// for the header text to be typed.
        /// </summary>
        private static void Panel_HeaderTextBoxGotFocus(object sender, HeaderTextBoxLostGotFocusEventArgs e)
        {
            // Leave full screen when HeaderText Edit is in focus
            Application.Current.Host.Content.IsFullScreen = false;
        }
    }
}
