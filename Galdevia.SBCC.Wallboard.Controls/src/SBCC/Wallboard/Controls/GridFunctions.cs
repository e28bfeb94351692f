using System;
using System.Windows;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Shifts panels on a DragDockPanel grid by columns or rows to open or close space, then
    /// reports how far the grid extends. These methods change panel positions in place.
    /// </summary>
    public static class GridFunctions
    {
        /// <summary>
        /// Bump panels in a Dock Panel 
        /// </summary>
        /// <param name="container">The container the panels belong to</param>
        /// <param name="startColumn">The origin column bump start point (if decreasing, value is decrease amount)</param>
        /// <param name="amount">The amount to bump the panel columns</param>
        /// <param name="startRow">the origin row to bump start point</param>
        /// <param name="rowSpan">the Row Span of the affected rows</param>
        /// <param name="increase">Should we increase or decrease the panel column index</param>
        /// <param name="empty">Should we allow for the panel positions to be empty or allow for the merge to be scootched up</param>
        /// <param name="maxColumn">returns the maximum column number of the affected panels</param>
        public static void BumpColumns(DockPanelContainer container, int startColumn, int amount, int startRow, int rowSpan, bool increase, bool empty, out int maxColumn)
        {
            // The extent starts at 1, so an empty container reports one column.
            maxColumn = 1;

            // Check for a panel within affected column and rows (the amount does not matter as it is adding an empty space).
            bool hasPanel = false;
            foreach (var child in container.Children)
            {
                // Children that are not DragDockPanels are ignored in every pass.
                DragDockPanel panel = child as DragDockPanel;
                if (panel != null &&
                    panel.Row + panel.RowSpan - 1 >= startRow && panel.Row < startRow + rowSpan)
                {
                    // When empty is set, the test reaches one column further than the inserted
                    // amount, so a panel right next to the new cells also counts as a collision.
                    if (            // collision detection
                        (!empty && panel.Column >= startColumn && panel.Column < startColumn + amount) ||
                        (empty && panel.Column >= startColumn && panel.Column < startColumn + amount + 1))
                    {
                        hasPanel = true;
                        break;
                    }
                }
            }

            // Shifting is skipped only for an increase that hits nothing, since new empty cells in
            // free space need no room made. A decrease always shifts.
            if (hasPanel || !increase)
            {
                // Check to expand the Start Row and Row Span if an affected panel does not start on the same row or 
                // runs longer in a multi-row span.
                bool loopCheckForExpandedRowSpan;
                // Without this widening, a multi-row panel would move while its neighbours on rows
                // outside the band stayed put, and the two could overlap.
                do
                {
                    loopCheckForExpandedRowSpan = false;
                    foreach (var child in container.Children)
                    {
                        DragDockPanel panel = child as DragDockPanel;
                        if (panel != null && panel.Row + panel.RowSpan - 1 >= startRow && panel.Row < startRow + rowSpan)
                        {
                            // panel starts before start row
                            if (panel.Row < startRow)
                            {
                                // A panel that begins above the band and reaches into it pulls the
                                // band start up to its first row, so it is moved whole. Example:
                                // band rows 3-4 (startRow 3, rowSpan 2) and a panel at row 1 give
                                // startRow 1, rowSpan 4.
                                rowSpan += startRow - panel.Row;
                                startRow = panel.Row;
                                loopCheckForExpandedRowSpan = true;
                                // Restart the scan after any widening, because the larger band can
                                // now touch panels that were skipped, and one widening can set off
                                // another. The loop ends only when a full pass changes nothing.
                                break;
                            }

                            // panel expands beyond row span length
                            if (panel.Row + panel.RowSpan - 1 >= startRow + rowSpan)
                            {
                                // A panel that runs past the band's last row stretches the band to
                                // its end. Example: band rows 1-4 and a panel at row 3 spanning 3
                                // rows (ending on row 5) give rowSpan 5.
                                rowSpan += panel.Row + panel.RowSpan - (startRow + rowSpan);
                                loopCheckForExpandedRowSpan = true;
                                break;
                            }
                        }
                    }
                }
                while (loopCheckForExpandedRowSpan);

                // bump the panels by the same amount as the new empty merge cell
                foreach (var child in container.Children)
                {
                    DragDockPanel panel = child as DragDockPanel;
                    if (panel != null && panel.Row + panel.RowSpan - 1 >= startRow && panel.Row < startRow + rowSpan)
                    {
                        if (increase)
                        {
                            // Panels at or past startColumn move right, so the panel at
                            // startColumn itself shifts to clear space for the inserted cells.
                            if (panel.Column >= startColumn)
                            {
                                panel.Column += amount;
                            }
                        }
                        else
                        {
                            // Only panels to the right of startColumn move, and never below column
                            // zero. A panel whose column is less than amount stays where it is.
                            if (panel.Column > startColumn && panel.Column >= amount)
                            {
                                panel.Column -= amount;
                            }
                        }
                    }
                }
            }

            // get the maximum total column length for out parameter
            foreach (var child in container.Children)
            {
                DragDockPanel panel = child as DragDockPanel;
                // Message bar cells are left out of the width count, so they do not set the grid's
                // column extent.
                if (panel != null && !(panel.Content is MessageBarCellControl) && panel.Column + panel.ColumnSpan > maxColumn)
                {
                    // The extent is one past the last occupied column. Example: column 2 with
                    // ColumnSpan 3 gives 5.
                    maxColumn = panel.Column + panel.ColumnSpan;
                }
            }

            // Cells that have just been added hold no panel, but they still widen the grid.
            if (increase && startColumn + amount > maxColumn) maxColumn = startColumn + amount; // include added empty cells
        }

        /// <summary>
        /// Bump panels in a Dock Panel 
        /// </summary>
        /// <param name="container">The container the panels belong to</param>
        /// <param name="startRow">The starting row number</param>
        /// <param name="amount">The amount to bump the panel rows</param>
        /// <param name="startColumn">The starting column number</param>
        /// <param name="columnSpan">The column span length</param>
        /// <param name="increase">Should we increase or decrease the panel row index</param>
        /// <param name="empty">Should we allow for the panel positions to be empty or allow for the merge to be scootched up</param>
        /// <param name="maxRow">The returns the maximum row number of the affected panels</param>
        public static void BumpRows(DockPanelContainer container, int startRow, int amount, int startColumn, int columnSpan, bool increase, bool empty, out int maxRow)
        {
            // The extent starts at 1, so an empty container reports one row.
            maxRow = 1;

            // Check for a panel within affected column and rows (the amount does not matter as it is adding an empty space).
            bool hasPanel = false;
            foreach (var child in container.Children)
            {
                DragDockPanel panel = child as DragDockPanel;
                if (panel != null &&
                    panel.Column + panel.ColumnSpan - 1 >= startColumn && panel.Column < startColumn + columnSpan)
                {
                    // With empty set, a panel on the row just below the added rows also counts as
                    // a collision.
                    if (            // collision detection
                        (!empty && panel.Row >= startRow && panel.Row < startRow + amount) ||
                        (empty && panel.Row >= startRow && panel.Row < startRow + amount + 1))
                    {
                        hasPanel = true;
                        break;
                    }
                }
            }

            if (hasPanel || !increase)
            {
                // Check to expand the Start column and Column Span if an affected panel does not start on the same column or 
                // runs longer in a multi-column span.
                bool loopCheckForExpandedColumnSpan;
                do
                {
                    loopCheckForExpandedColumnSpan = false;
                    foreach (var child in container.Children)
                    {
                        DragDockPanel panel = child as DragDockPanel;
                        // Same band widening as in BumpColumns, along columns: panels that partly
                        // overlap the column band pull it wider until no panel sticks out.
                        if (panel != null && panel.Column + panel.ColumnSpan - 1 >= startColumn && panel.Column < startColumn + columnSpan)
                        {
                            // panel starts before start column
                            if (panel.Column < startColumn)
                            {
                                columnSpan += startColumn - panel.Column;
                                startColumn = panel.Column;
                                loopCheckForExpandedColumnSpan = true;
                                break;
                            }

                            // panel expands beyond column span length
                            if (panel.Column + panel.ColumnSpan - 1 >= startColumn + columnSpan)
                            {
                                columnSpan += panel.Column + panel.ColumnSpan - (startColumn + columnSpan);
                                loopCheckForExpandedColumnSpan = true;
                                break;
                            }
                        }
                    }
                }
                while (loopCheckForExpandedColumnSpan);

                // bump the panels by the same amount as the new empty merge cell
                foreach (var child in container.Children)
                {
                    DragDockPanel panel = child as DragDockPanel;
                    if (panel != null && panel.Column + panel.ColumnSpan - 1 >= startColumn && panel.Column < startColumn + columnSpan)
                    {
                        if (increase)
                        {
                            if (panel.Row >= startRow)
                            {
                                panel.Row += amount;
                            }
                        }
                        else
                        {
                            // Only rows below startRow move, and a row never drops below zero.
                            if (panel.Row > startRow && panel.Row >= amount)
                            {
                                panel.Row -= amount;
                            }
                        }
                    }
                }
            }

            // get the maximum total row length for out parameter
            foreach (var child in container.Children)
            {
                DragDockPanel panel = child as DragDockPanel;
                // Unlike the column count, message bar cells are included in the row extent.
                if (panel != null && panel.Row + panel.RowSpan > maxRow)
                {
                    maxRow = panel.Row + panel.RowSpan;
                }
            }

            if (increase && startRow + amount > maxRow) maxRow = startRow + amount; // include added empty cells
        }
    }
}
