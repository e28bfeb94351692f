namespace WallboardApplication
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
    using Galdevia.SBCC.Wallboard.BusinessLogic;
    using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
    using Galdevia.SBCC.Wallboard.Controls;
    using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
    using CompositeObjectModel = Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

    /// <summary>
    /// The main page for the Wallboard application.
    /// </summary>
    public partial class MainPage : UserControl,
                                    IStatisticsUpdate,
                                    IDefinitionProvider,
                                    IMainPageServices
    {
        /// <summary>
        /// The background colour to depict invalid drags, i.e. inability to drop.
        /// </summary>
        private static readonly Color DROP_BLOCKED_BACKGROUND = Colors.Red;

        /// <summary>
        /// Lock object for grid operations.
        /// </summary>
        private static readonly object m_syncGridOperations = new object();

        /// <summary>
        /// Creates a temporary expand panel.
        /// </summary>
        /// <param name="dropItem">The item that would be dropped.</param>
        /// <param name="panelDrop">The panel dropped on, or null if bar drop.</param>
        /// <param name="mousePoint">The mouse position.</param>
        /// <param name="layoutDrop">true if it is a layout drop, and not a cell drop.</param>
        /// <param name="columnSpan">Required column span</param>
        /// <param name="rowSpan">Required row span</param>
        /// <param name="fullRowOnly">True if the panel must span the whole row.</param>
        /// <returns>The dock panel created</returns>
        private DragDockPanel CreateExpandPanel(DragDropItem dropItem, ContentControl panelDrop, Point mousePoint, bool layoutDrop, int columnSpan, int rowSpan, bool fullRowOnly)
        {
            DragDockPanel panel = null;

            // Bail out before anything is changed: the drop fraction below divides by ActualWidth
            // and ActualHeight, so the host must have a measured size first.
            if (!GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualWidth))
            {
                return panel;
            }

            if (!GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualHeight))
            {
                return panel;
            }

            // Save the grid size so a blocked drop can put it back exactly.
            int oldMaxColumns = DragDockPanelHost1.MaxColumns;
            int oldMaxRows = DragDockPanelHost1.MaxRows;
            // The map is indexed by the order of the DragDockPanel children, and only those
            // children count. The restore loop below walks the same children in the same way, so
            // the child order must not change between building the map and restoring it.
            List<Point> positionMap = new List<Point>();

            // Build panel position map so that any artificial cells inserted to facilitate
            // the operation can be removed if the operation aborts.
            foreach (UIElement child in DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = child as DragDockPanel;
                if (dockPanel != null)
                {
                    Point globalLocation = new Point(dockPanel.Column, dockPanel.Row);
                    positionMap.Add(globalLocation);
                }
            }

            // If this is the first item added to an empty definition then just add it at 0,0
            // regardless of where the user dropped it.
            if (1 == DragDockPanelHost1.MaxColumns && 1 == DragDockPanelHost1.MaxRows && 1 == DragDockPanelHost1.Children.Count)
            {
                // With a 1x1 grid and a single child, the drop point is ignored. If both spans are
                // above one, only the columns grow here; the rows are grown by the bounds check
                // further down.
                panel = this.CreateStandardPanel();
                panel.Column = 0;
                panel.Row = 0;
                if (columnSpan > 1)
                {
                    DragDockPanelHost1.MaxColumns += (columnSpan - 1);
                }
                else if (rowSpan > 1)
                {
                    DragDockPanelHost1.MaxRows += (rowSpan - 1);
                }
            }
            else
            {
                // Get the location of the current dock panel host.  A transformation is required in order to know exactly
                // where a drop operation is occuring.
                Point topLeft, topRight, bottomLeft, bottomRight;
                VisualControlTreeUtility.GetElementBounds(DragDockPanelHost1, out topLeft, out topRight, out bottomLeft, out bottomRight);

                // Calculate the recalculated drop location where the position of the drop is relative to the top left of
                // the dock panel host itself.
                double dropLocationX = ((mousePoint.X - topLeft.X) / DragDockPanelHost1.ActualWidth);
                double dropLocationY = ((mousePoint.Y - topLeft.Y) / DragDockPanelHost1.ActualHeight);

                // Determine what panel is at the drop location.  If the location is empty then an "artificial" panel that will be
                // eventually specified will have to be inserted into a gap for insertion.
                DragDockPanel dropPanel = VisualControlTreeUtility.FindElementAt<DragDockPanel>(mousePoint, LayoutRoot);

                bool definitionEditMode = !DragDockPanelHost1.DockPanelsMode;

                // A hit on an existing panel, a layout drop or definition edit mode all lead to
                // insertion with bumping. Otherwise the drop falls in an empty area of the grid.
                if (null != dropPanel || layoutDrop || definitionEditMode)
                {
                    //// User has dropped at the side of a Dock Panel.  Therefore, we need to find the nearest 
                    //// location, and insert a blank panel at this location.  If the nearest location is outside
                    //// of the dock panel host then expand it to accommodate the new position.

                    // A bar drop inside the host is placed at the drop point, as a drop on a panel is.
                    if (null == panelDrop && !definitionEditMode &&
                        !((mousePoint.X > topLeft.X) && (mousePoint.X < topRight.X) && (mousePoint.Y > topLeft.Y) && (mousePoint.Y < bottomLeft.Y)))
                    {
                        // Bar-drop and not in definition edit mode
                        if ((mousePoint.X < topLeft.X) && ((mousePoint.Y > topLeft.Y) && (mousePoint.Y < bottomLeft.Y)) && !fullRowOnly)
                        {
                            panel = this.CreateStandardPanel();
                            panel.Column = 0;
                            panel.Row = (int)(DragDockPanelHost1.MaxRows * dropLocationY);

                            int newColumns;
                            GridFunctions.BumpColumns(DragDockPanelHost1, panel.Column, columnSpan, panel.Row, rowSpan, true, false, out newColumns);
                            DragDockPanelHost1.MaxColumns = newColumns;
                        }
                        else if ((mousePoint.X > topRight.X) && ((mousePoint.Y > topLeft.Y) && (mousePoint.Y < bottomLeft.Y)) && !fullRowOnly)
                        {
                            // Right of the host: grow first, so that MaxColumns - columnSpan is
                            // the first of the newly added columns.
                            DragDockPanelHost1.MaxColumns += columnSpan;
                            panel = this.CreateStandardPanel();
                            panel.Column = DragDockPanelHost1.MaxColumns - columnSpan;
                            panel.Row = (int)(DragDockPanelHost1.MaxRows * dropLocationY);
                        }
                        else if ((mousePoint.Y < topLeft.Y) && ((mousePoint.X > topLeft.X) && (mousePoint.X < topRight.X)))
                        {
                            panel = this.CreateStandardPanel();

                            // A full-row item always starts at column 0 rather than at the column
                            // under the mouse.
                            if (fullRowOnly)
                            {
                                panel.Column = 0;
                            }
                            else
                            {
                                panel.Column = (int)(DragDockPanelHost1.MaxColumns * dropLocationX);
                            }

                            panel.Row = 0;

                            int newRows;
                            GridFunctions.BumpRows(DragDockPanelHost1, panel.Row, rowSpan, panel.Column, columnSpan, true, false, out newRows);
                            DragDockPanelHost1.MaxRows = newRows;
                        }
                        else if ((mousePoint.Y > bottomLeft.Y) && ((mousePoint.X > topLeft.X) && (mousePoint.X < topRight.X)))
                        {
                            // Below the host: grow first, so that the new rows are the last
                            // rowSpan rows.
                            DragDockPanelHost1.MaxRows += rowSpan;
                            panel = this.CreateStandardPanel();

                            if (fullRowOnly)
                            {
                                panel.Column = 0;
                            }
                            else
                            {
                                panel.Column = (int)(DragDockPanelHost1.MaxColumns * dropLocationX);
                            }

                            panel.Row = DragDockPanelHost1.MaxRows - rowSpan;
                        }
                    }
                    else
                    {
                        //// Attempt drop to DockPanelHost that has no more columns than rows
                        //// (attempt to keep a grid)

                        if (DragDockPanelHost1.MaxColumns <= DragDockPanelHost1.MaxRows && !fullRowOnly)
                        {
                            panel = this.CreateStandardPanel();
                            panel.Column = (int)(DragDockPanelHost1.MaxColumns * dropLocationX);
                            panel.Row = (int)(DragDockPanelHost1.MaxRows * dropLocationY);

                            // Search for panels that overlap on column
                            bool overlap;
                            // If a panel that shares one of the target rows starts left of the
                            // target column and spans across it, snap to that panel's start column
                            // and rescan. The loop always ends because the column strictly
                            // decreases each time it moves.
                            do
                            {
                                overlap = false;

                                // Calculate the nearest drop point
                                foreach (UIElement child in DragDockPanelHost1.Children)
                                {
                                    DragDockPanel dockPanel = child as DragDockPanel;
                                    if (null != dockPanel)
                                    {
                                        // The row test is inclusive end against half-open range:
                                        // it is true when the existing panel's last row is at or
                                        // after panel.Row and its first row is before panel.Row +
                                        // rowSpan.
                                        if (((dockPanel.Row + dockPanel.RowSpan - 1) >= panel.Row) &&
                                            dockPanel.Row < (panel.Row + rowSpan) &&
                                            dockPanel.Column < panel.Column &&
                                            ((dockPanel.Column + dockPanel.ColumnSpan - 1) >= panel.Column))
                                        {
                                            panel.Column = dockPanel.Column;
                                            overlap = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            while (overlap);

                            int newColumns;
                            GridFunctions.BumpColumns(DragDockPanelHost1, panel.Column, columnSpan, panel.Row, rowSpan, true, false, out newColumns);
                            DragDockPanelHost1.MaxColumns = newColumns;
                        }
                        else
                        {
                            panel = this.CreateStandardPanel();

                            if (fullRowOnly)
                            {
                                panel.Column = 0;
                            }
                            else
                            {
                                panel.Column = (int)(DragDockPanelHost1.MaxColumns * dropLocationX);
                            }

                            panel.Row = (int)(DragDockPanelHost1.MaxRows * dropLocationY);

                            // Search for panels that overlap on row
                            bool overlap;
                            // This is the row version of the snap above: move up to the start row
                            // of any panel that spans across the target row within the target
                            // columns.
                            do
                            {
                                overlap = false;

                                // Calculate the nearest drop point
                                foreach (UIElement child in DragDockPanelHost1.Children)
                                {
                                    DragDockPanel dockPanel = child as DragDockPanel;
                                    if (null != dockPanel)
                                    {
                                        if (((dockPanel.Column + dockPanel.ColumnSpan - 1) >= panel.Column) &&
                                            dockPanel.Column < (panel.Column + columnSpan) &&
                                            dockPanel.Row < panel.Row && 
                                            ((dockPanel.Row + dockPanel.RowSpan - 1) >= panel.Row))
                                        {
                                            panel.Row = dockPanel.Row;
                                            overlap = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            while (overlap);

                            int newRows;
                            GridFunctions.BumpRows(DragDockPanelHost1, panel.Row, rowSpan, panel.Column, columnSpan, true, false, out newRows);
                            DragDockPanelHost1.MaxRows = newRows;
                        }
                    }
                }
                else
                {
                    //// Seems like a simple case where we just add a Dock panel into a blank area
                    //// of the currrent Dock panel host.
                    //// However, the user might drop the panel into a "Hole" where the rows and/or columns
                    //// need to be bumped.

                    if (!fullRowOnly)
                    {
                        panel = this.CreateStandardPanel();
                        panel.Column = (int)(DragDockPanelHost1.MaxColumns * dropLocationX);
                        panel.Row = (int)(DragDockPanelHost1.MaxRows * dropLocationY);

                        // The new panel already covers one cell, so only the extra span (span - 1)
                        // is bumped, starting at the drop cell.
                        if (columnSpan > 1)
                        {
                            int newColumns;
                            GridFunctions.BumpColumns(DragDockPanelHost1, panel.Column, columnSpan - 1, panel.Row, panel.RowSpan, true, true, out newColumns);
                            DragDockPanelHost1.MaxColumns = newColumns;
                        }

                        if (rowSpan > 1)
                        {
                            int newRows;
                            GridFunctions.BumpRows(DragDockPanelHost1, panel.Row, rowSpan - 1, panel.Column, panel.ColumnSpan, true, true, out newRows);
                            DragDockPanelHost1.MaxRows = newRows;
                        }
                    }
                }
            }

            bool dropBlocked = false;
            if (null != panel)
            {
                // Whatever branch ran, make sure the grid covers the whole new panel. For example,
                // column 3 with span 2 needs at least 5 columns.
                if (panel.Column + columnSpan > DragDockPanelHost1.MaxColumns)
                {
                    DragDockPanelHost1.MaxColumns = panel.Column + columnSpan;
                }

                if (panel.Row + rowSpan > DragDockPanelHost1.MaxRows)
                {
                    DragDockPanelHost1.MaxRows = panel.Row + rowSpan;
                }

                foreach (UIElement child in DragDockPanelHost1.Children)
                {
                    DragDockPanel dockPanel = child as DragDockPanel;
                    if (null != dockPanel)
                    {
                        // A message bar blocks any drop whose rows overlap its row, whatever the
                        // columns.
                        if (dockPanel.Content is MessageBarCellControl)
                        {
                            // Reject drops that share a row with the message bar
                            if (dockPanel.Row >= panel.Row && dockPanel.Row < (panel.Row + rowSpan))
                            {
                                panel = null;
                                dropBlocked = true;
                                break;
                            }
                        }
                        else if (dockPanel.Content is QueueStatisticsCellControl && 
                                 dropItem.Type != DragDropItem.DragDropItemType.SummaryStatistic &&
                                 (panel.Column + columnSpan) > dockPanel.Column && 
                                 panel.Column < (dockPanel.Column + dockPanel.ColumnSpan) && 
                                 (panel.Row + rowSpan) > dockPanel.Row && 
                                 panel.Row < (dockPanel.Row + dockPanel.RowSpan))
                        {
                            // Reject drop of statistics over queue statistics areas
                            panel = null;
                            dropBlocked = true;
                            break;
                        }
                    }
                }
            }

            // Keep any message bar spanning the full width of the grid
            if (null != panel)
            {
                foreach (UIElement child in DragDockPanelHost1.Children)
                {
                    DragDockPanel dockPanel = child as DragDockPanel;
                    if (null != dockPanel)
                    {
                        if (dockPanel.Content is MessageBarCellControl)
                        {
                            if (dockPanel.ColumnSpan < DragDockPanelHost1.MaxColumns)
                            {
                                dockPanel.ColumnSpan = DragDockPanelHost1.MaxColumns;
                            }

                            dockPanel.Column = 0;
                        }
                    }
                }
            }

            // If we didn't drop OK, place all panels back to their original settings
            if (dropBlocked)
            {
                DragDockPanelHost1.MaxColumns = oldMaxColumns;
                DragDockPanelHost1.MaxRows    = oldMaxRows;

                int position = 0;
                foreach (UIElement child in DragDockPanelHost1.Children)
                {
                    DragDockPanel dockPanel = child as DragDockPanel;
                    if (null != dockPanel)
                    {
                        // The guard skips any DragDockPanel beyond the number that were mapped.
                        if (position < positionMap.Count)
                        {
                            dockPanel.Column = (int)(positionMap[position].X);
                            dockPanel.Row = (int)(positionMap[position].Y);
                        }

                        position++;
                    }
                }
            }

            //// Allow the panel to animate to its correct size.
            //// (It was created 1 column by 1 row, and needs to be sized correctly)
            if (null != panel && ! DragDockPanelHost1.DockPanelsMode)
            {
                // Calculate the default sizes of the area.
                if (!GraphicsStyleManager.VerifyActualPosition(this.DockPanelRow.ActualHeight))
                {
                    return null;
                }
                else if (!GraphicsStyleManager.VerifyActualPosition(this.DockPanelColumn.ActualWidth))
                {
                    return null;
                }

                // Size the panel from the pre-drop grid plus one slot. For example, a 600px row
                // area with oldMaxRows 2 gives 600 / 3 = 200px per row, so rowSpan 2 gives 400px.
                double height = ((this.DockPanelRow.ActualHeight / (oldMaxRows + 1)) * rowSpan);
                double width  = ((this.DockPanelColumn.ActualWidth / (oldMaxColumns + 1)) * columnSpan);

                panel.AnimateSize(width, height);

                // Animate to the drop position
                Point topLeft, topRight, bottomLeft, bottomRight;
                VisualControlTreeUtility.GetElementBounds(DragDockPanelHost1, out topLeft, out topRight, out bottomLeft, out bottomRight);

                // The position is relative to the host's top-left corner, so the panel animates in
                // from the mouse point.
                panel.AnimatePosition((mousePoint.X - topLeft.X), (mousePoint.Y - topLeft.Y));
            }

            return panel;
        }

        /// <summary>
        /// Properly highlight the cell dependant on the colour scheme
        /// </summary>
        /// <param name="panel">The dock panel to highlight</param>
        /// <param name="cellControl">The statistic/label displayed in the panel</param>
        private void HighlightPanel(DragDockPanel panel, IMovableEntityCell cellControl)
        {
            // The application-wide brushes are used unless per-cell schemes are on and the cell
            // has a scheme. The casts require Statistic to be a StatisticCell; any other type
            // throws InvalidCastException.
            if (!m_definitionMgr.Definition.PerCellColorScheme ||
                (null == cellControl.Statistic || null == ((StatisticCell)cellControl.Statistic).ColourScheme))
            {
                // Use application-wide colours
                if (cellControl.Highlighted)
                {
                    panel.Background = m_brushSet.BackSolidBrush;
                }
                else
                {
                    panel.Background = m_brushSet.BackBrush;
                }
            }
            else
            {
                // Use cell specific colours
                if (cellControl.Highlighted)
                {
                    // A highlighted cell gets a solid fill of its own scheme colour. An
                    // unhighlighted cell gets a gradient that ends in the definition's common end
                    // colour.
                    panel.Background = new SolidColorBrush(((StatisticCell)cellControl.Statistic).ColourScheme.BackgroundColor);
                }
                else
                {
                    panel.Background = GraphicsStyleManager.CreateLinearFillBrush(((StatisticCell)cellControl.Statistic).ColourScheme.BackgroundColor, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                }
            }
        }

        /// <summary>
        /// Handles graphics changes required for a specific drop operation.
        /// </summary>
        /// <param name="item">Details of the drop</param>
        /// <returns>true if handled</returns>
        private bool HandleDropItem(DragDropItem item)
        {
            // Only title and company logo drops are handled here. For any other type this returns
            // false, and the caller has to place the item itself.
            bool completed = false;
            if (item.Type == DragDropItem.DragDropItemType.TitleBar)
            {
                this.Header1.ShowTitle();
                completed = true;
            }
            else if (item.Type == DragDropItem.DragDropItemType.CompanyLogo)
            {
                this.Header1.ShowCompanyLogo();
                completed = true;
            }

            return completed;
        }

        /// <summary>
        /// Validates the existance of a specified queue.
        /// </summary>
        /// <param name="queueId">The queue to validate</param>
        /// <returns>true if the queue is valid</returns>
        private static bool ValidateQueue(int queueId)
        {
            bool validated = false;
            // In demo disconnected mode every queue id counts as valid, and App.Queues is never
            // read.
            if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                foreach (HuntGroup group in App.Queues)
                {
                    if (group.HuntGroupId == queueId)
                    {
                        validated = true;
                        break;
                    }
                }
            }
            else
            {
                validated = true;
            }

            return validated;
        }

        /// <summary>
        /// Encodes the special characters within a queue statistic label
        /// </summary>
        /// <param name="cell">The queue statistic label</param>
        private static void EncodeSpecialCharacters(QueueStatisticCell cell)
        {
            // As we re not using XML attributes for passing the parameters to the queue statistic cell we must escape the delimited character
            if (!string.IsNullOrEmpty(cell.QueueTitle))
            {
                cell.QueueTitle = cell.QueueTitle.Replace(",", "&#44;");
            }

            // Escape commas in the statistic title as well
            if (!string.IsNullOrEmpty(cell.StatisticTitle))
            {
                cell.StatisticTitle = cell.StatisticTitle.Replace(",", "&#44;");
            }
        }

        /// <summary>
        /// Encodes the special character within a string
        /// </summary>
        /// <param name="text">The text to encode</param>
        /// <returns>The encoded string</returns>
        private static string EncodeSpecialCharacters(string text)
        {
            // This applies the same comma escape to any string. Null and empty strings are
            // returned unchanged.
            if (!string.IsNullOrEmpty(text))
            {
                text = text.Replace(",", "&#44;");
            }
                        
            return text;
        }

        /// <summary>
        /// Notifies all cells to suspend/resume ticking.
        /// </summary>
        /// <param name="suspend">Whether to suspend or resume ticking</param>
        private void SuspendCells(bool suspend)
        {
            foreach (UIElement child in DragDockPanelHost1.Children)
            {
                DragDockPanel dragDockPanel = child as DragDockPanel;

                if (null != dragDockPanel)
                {
                    // Only graph, table and league table cells are notified; all other content is
                    // skipped.
                    if (dragDockPanel.Content is GraphCellControl || 
                        dragDockPanel.Content is TableCellControl ||
                        dragDockPanel.Content is LeagueTableCellControl)
                    {
                        if (dragDockPanel.Content is IMovableEntityCell)
                        {
                            IMovableEntityCell movableCell = dragDockPanel.Content as IMovableEntityCell;
                            movableCell.NotifySuspend(suspend);
                        }
                        else
                        {
                            // Each of the three cell types must implement IMovableEntityCell. If
                            // one does not, the whole pass stops with an exception, and cells
                            // later in the list are not notified.
                            throw new WallboardException("Invalid movable cell type encountered");
                        }
                    }
                }
            }
        }
    }
}
