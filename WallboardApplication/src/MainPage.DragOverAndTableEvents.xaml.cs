/*
 * Gives visual feedback while an item is dragged over the wallboard, and grows or shrinks the grid
 * cells of queue statistics and agent table controls when they raise expand, collapse or
 * colour-scheme events. The two drag-over handlers mirror each other: over the drop rectangle, the
 * rectangle is shown and the page background changes, and over the layout root, the rectangle is
 * hidden and the background is restored. Both re-apply highlighting, opacity and colours to every
 * docked panel. Each cell event handler finds the DragDockPanel whose content is the sender while
 * holding m_syncGridOperations, changes its span, then rebuilds the host layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Telerik.Windows;
using Telerik.Windows.DragDrop;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;


namespace WallboardApplication
{
	public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
	{
		/// <summary>
		/// Runs while a drag is over the drop rectangle. It restyles every docked panel, switches
		/// the page background, and decides whether to show the rectangle as a drop target.
		/// </summary>
		private void RectangleDragDockPanel_DragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
		{
			// Marking the event handled keeps it from also reaching LayoutRoot_DragOver, which
			// would undo this feedback by hiding the rectangle.
			e.Handled = true;

			// Find all DragDockPanels within the grid
			foreach (UIElement element in DragDockPanelHost1.Children)
			{
				DragDockPanel dragDockPanel = element as DragDockPanel;
				if(null != dragDockPanel)
				{

					if(dragDockPanel.Content is IMovableEntityCell)
					{
						IMovableEntityCell movableEntityCell = dragDockPanel.Content as IMovableEntityCell;
						HighlightPanel(dragDockPanel, movableEntityCell);
					}
					else
					{
						// Every DragDockPanel in the host must hold an IMovableEntityCell, because
						// any other content aborts the whole drag-over with an exception.
						throw new WallboardException("Invalid movable cell type encountered");
					}

					// Process content specific data
					dragDockPanel.Opacity = m_definitionMgr.Definition.ContentOpacity;
					if (dragDockPanel.Content is QueueStatisticsCellControl)
					{
						QueueStatisticsCellControl QueueStatisticsCell = dragDockPanel.Content as QueueStatisticsCellControl;
						// Only queue statistics cells take the shared brush set here, and other
						// cell types keep their own colours.
						QueueStatisticsCell.SetColor(m_brushSet);
					}
				}
			}

			// A background counts as an image when either ImageURL or ImageName is non-empty. In
			// that case only the brush opacity changes, so the image itself is kept.
			if(null != m_definitionMgr.Definition.Background && (false == String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageURL)
				|| false == String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageName)) )
			{
				// If an image brush is being used, fade opacity to it instead of altering background.
				LayoutRoot.Background.Opacity = m_definitionMgr.Definition.Background.Opacity;
			}
			else
			{
				// With no image configured, BackgroundImage1 replaces the page brush.
				// LayoutRoot_DragOver puts the solid back brush in its place again.
				LayoutRoot.Background = BackgroundImage1;
			}

			DragDropItem droppedItem = e.Data as DragDropItem;
			if (null != droppedItem)
			{
				// A message bar qualifies only when the grid is exactly one column by one row and
				// holds a single child, for example MaxColumns 1, MaxRows 1, Children.Count 1. In
				// any other layout a message bar leaves the rectangle's opacity unchanged.
				bool cannotDropMessageBarCellControl = droppedItem.Type == DragDropItem.DragDropItemType.MessageBar 
					&& DragDockPanelHost1.MaxColumns == 1 && DragDockPanelHost1.MaxRows == 1 && DragDockPanelHost1.Children.Count == 1;

				if ( droppedItem.Type == DragDropItem.DragDropItemType.QueueStatistic
					|| droppedItem.Type == DragDropItem.DragDropItemType.QueueTable
					|| droppedItem.Type == DragDropItem.DragDropItemType.Clock
					|| droppedItem.Type == DragDropItem.DragDropItemType.ImageCellControl
					|| droppedItem.Type == DragDropItem.DragDropItemType.ListViewCellControl
					|| droppedItem.Type == DragDropItem.DragDropItemType.Graph
					|| droppedItem.Type == DragDropItem.DragDropItemType.AgentTable
					|| droppedItem.Type == DragDropItem.DragDropItemType.GridViewCellControl
					|| cannotDropMessageBarCellControl)
				{
					// The rectangle becomes visible only for the listed item types or the message
					// bar case, and nothing here sets it back to 0. Hiding it again is left to
					// LayoutRoot_DragOver.
					RectangleDragDockPanel.Opacity = 1.0;
				}
			}
			else
			{
				// Drag data that is not a DragDropItem is rejected, but only after the panels and
				// background have already been restyled above.
				throw new WallboardException("Invalid drop item");
			}
		}

		/// <summary>
		/// Runs while a drag is over the page outside the drop rectangle, and reverses the feedback
		/// given by RectangleDragDockPanel_DragOver.
		/// </summary>
		private void LayoutRoot_DragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
		{
			e.Handled = true;

			// Here the data is checked before the panels are touched, so a null or foreign payload
			// throws without restyling anything.
			DragDropItem droppedItem = e.Data as DragDropItem;
			if (null != droppedItem)
			{
				if (droppedItem.Type == DragDropItem.DragDropItemType.QueueStatistic
					|| droppedItem.Type == DragDropItem.DragDropItemType.QueueTable
					|| droppedItem.Type == DragDropItem.DragDropItemType.Clock
					|| droppedItem.Type == DragDropItem.DragDropItemType.MessageBar
					|| droppedItem.Type == DragDropItem.DragDropItemType.ImageCellControl
					|| droppedItem.Type == DragDropItem.DragDropItemType.ListViewCellControl
					|| droppedItem.Type == DragDropItem.DragDropItemType.Graph
					|| droppedItem.Type == DragDropItem.DragDropItemType.AgentTable
					|| droppedItem.Type == DragDropItem.DragDropItemType.GridViewCellControl)
				{
					// If an image brush is being used, fade opacity to it instead of altering background.
					if (null != m_definitionMgr.Definition.Background && (false == String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageURL)
				|| false == String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageName)))
					{
						// For an image background the brush is set fully opaque, restoring it
						// after the faded Background.Opacity set during the rectangle drag-over.
						LayoutRoot.Background.Opacity = 1;
					}
					else
					{
						// Types not in this list leave the background as it is. The panel loop
						// below and the hiding of the rectangle still run for them.
						LayoutRoot.Background = m_brushSet.BackSolidBrush;
					}
				}
			}
			else
			{
				throw new WallboardException("Invalid drop item");
			}

			// Find all DragDockPanels within the grid
			foreach (UIElement element in DragDockPanelHost1.Children)
			{
				DragDockPanel dragDockPanel = element as DragDockPanel;
				if(null != dragDockPanel)
				{
					if(dragDockPanel.Content is IMovableEntityCell)
					{
						IMovableEntityCell movableEntityCell = dragDockPanel.Content as IMovableEntityCell;
						HighlightPanel(dragDockPanel, movableEntityCell);
					}
					else
					{
						// The same invariant as the rectangle handler: every DragDockPanel must
						// hold an IMovableEntityCell, or the drag-over throws.
						throw new WallboardException("Invalid movable cell type encountered");
					}

					// Process content specific data
					dragDockPanel.Opacity = m_definitionMgr.Definition.ContentOpacity;
					if (dragDockPanel.Content is QueueStatisticsCellControl)
					{
						QueueStatisticsCellControl QueueStatisticsCell = dragDockPanel.Content as QueueStatisticsCellControl;
						QueueStatisticsCell.SetColor(m_brushSet);
					}
				}
			}

			// The rectangle is hidden for every valid drag item, whatever its type.
			RectangleDragDockPanel.Opacity = 0.0;
		}

		/// <summary>
		/// Shrinks the panel holding the sending queue statistics cell by one row. A panel already
		/// one row tall is left unchanged.
		/// </summary>
		private void QueueStatisticsCellControl_RowCollapsed(object sender, EventArgs e)
		{
			QueueStatisticsCellControl queueStatisticsCellControl = sender as QueueStatisticsCellControl;
			if (null != queueStatisticsCellControl)
			{
 				// Find the DragDockPanel containing the Control.
				lock (m_syncGridOperations)
				{ 
					// The lock is held for the whole search and rearrangement, so other code
					// holding m_syncGridOperations cannot change the grid between the span change
					// and the layout rebuild.
					foreach (UIElement element in DragDockPanelHost1.Children)
					{
						DragDockPanel dragDockPanel = element as DragDockPanel;
						// The match is on the panel's content object, not the panel itself, so the
						// sender must be the exact control instance placed in a panel.
						if (null != dragDockPanel && dragDockPanel.Content is QueueStatisticsCellControl && dragDockPanel.Content.Equals(queueStatisticsCellControl))
						{
							// A RowSpan of 1 is the minimum. At 1 the matching panel is skipped
							// and the loop goes on without changing anything.
							if (1 < dragDockPanel.RowSpan)
							{
								dragDockPanel.RowSpan--;
								// The span is reduced before CollapseGrid runs, so the grid
								// compaction sees the panel's new size.
								CollapseGrid();

								if (1 == dragDockPanel.RowSpan && 1 == dragDockPanel.ColumnSpan)
								{
									// Once the panel shrinks to a single cell, ReplaceGroup is
									// given the panel. For example, RowSpan 2 and ColumnSpan 1
									// become 1 and 1, which triggers it, while RowSpan 3 becomes 2
									// and does not.
									ReplaceGroup(dragDockPanel);
								}

								DragDockPanelHost1.ResetLayout();
								SetPanelConfiguration();
								// Collapsing marks the movable entries dirty in the definition
								// manager after the layout is rebuilt.
								m_definitionMgr.SetMovableEntriesDirty();

								// The break is needed because the Children collection may have
								// been changed by CollapseGrid or ReplaceGroup. It also stops at
								// the first match.
								break;
							}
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
		/// The column counterpart of QueueStatisticsCellControl_RowCollapsed, with the same minimum
		/// span of 1, compaction, single-cell ReplaceGroup and dirty marking.
		/// </summary>
		private void QueueStatisticsCellControl_ColumnCollapsed(object sender, EventArgs e)
		{
			QueueStatisticsCellControl queueStatisticsCellControl = sender as QueueStatisticsCellControl;
			if (null != queueStatisticsCellControl)
			{
 				// Find the DragDockPanel containing the Control.
				lock (m_syncGridOperations)
				{ 
					foreach (UIElement element in DragDockPanelHost1.Children)
					{
						DragDockPanel dragDockPanel = element as DragDockPanel;
						if (null != dragDockPanel && dragDockPanel.Content is QueueStatisticsCellControl && dragDockPanel.Content.Equals(queueStatisticsCellControl))
						{
							if (1 < dragDockPanel.ColumnSpan)
							{
								dragDockPanel.ColumnSpan--;
								CollapseGrid();

								if (1 == dragDockPanel.RowSpan && 1 == dragDockPanel.ColumnSpan)
								{
									ReplaceGroup(dragDockPanel);
								}

								DragDockPanelHost1.ResetLayout();
								SetPanelConfiguration();
								m_definitionMgr.SetMovableEntriesDirty();

								break;
							}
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
		/// Grows the panel holding the sending queue statistics cell by one row. It first pushes
		/// the panels below it down to make room.
		/// </summary>
		private void QueueStatisticsCellControl_RowExpanded(object sender, EventArgs e)
		{
			QueueStatisticsCellControl queueStatisticsCellControl = sender as QueueStatisticsCellControl;
			if (null != queueStatisticsCellControl)
			{
 				// Find the DragDockPanel containing the Control.
				lock (m_syncGridOperations)
				{ 
					foreach (UIElement element in DragDockPanelHost1.Children)
					{
						DragDockPanel dragDockPanel = element as DragDockPanel;
						if (null != dragDockPanel && dragDockPanel.Content is QueueStatisticsCellControl && dragDockPanel.Content.Equals(queueStatisticsCellControl))
						{
							// BumpRows gives back the grid's new row count through this out value,
							// and MaxRows is set from it before the span grows.
							int newMaxRows;

							// Move everything below down
							GridFunctions.BumpRows(DragDockPanelHost1, dragDockPanel.Row + dragDockPanel.RowSpan, 1, dragDockPanel.Column, dragDockPanel.ColumnSpan, true, false, out newMaxRows);

							// The shift starts at the first row below the panel (Row + RowSpan)
							// and covers only the panel's own columns. For example, a panel at Row
							// 2 with RowSpan 2 starts the shift at row 4, by one row.
							DragDockPanelHost1.MaxRows = newMaxRows;
							// The span grows only after room has been made, so the panel never
							// overlaps the panels that were pushed down.
							dragDockPanel.RowSpan++;
							DragDockPanelHost1.ResetLayout();
							SetPanelConfiguration();

							ThreadingUtility.UIFunction UIFunction = new ThreadingUtility.UIFunction(Resize);
							// Resize is queued to run after SIZE_CHANGE_DELAY_MS through
							// ThreadingUtility, not called at once, so it runs after the new
							// layout has been applied.
							ThreadingUtility.ExecuteUIFunction(this, UIFunction, true, SIZE_CHANGE_DELAY_MS);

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
		/// Grows the panel holding the sending queue statistics cell by one column. Panels to its
		/// right within its rows are pushed further right, and every message bar is kept at full
		/// width.
		/// </summary>
		private void QueueStatisticsCellControl_ColumnExpanded(object sender, EventArgs e)
		{
			QueueStatisticsCellControl queueStatisticsCellControl = sender as QueueStatisticsCellControl;
			if (null != queueStatisticsCellControl)
			{
 				// Find the DragDockPanel containing the Control.
				lock (m_syncGridOperations)
				{ 
					foreach (UIElement element in DragDockPanelHost1.Children)
					{
						DragDockPanel dragDockPanel = element as DragDockPanel;
						if (null != dragDockPanel && dragDockPanel.Content is QueueStatisticsCellControl && dragDockPanel.Content.Equals(queueStatisticsCellControl))
						{
							int newMaxColumns;

							// Move everything to the right further right
							GridFunctions.BumpColumns(DragDockPanelHost1, dragDockPanel.Column + dragDockPanel.ColumnSpan, 1, dragDockPanel.Row, dragDockPanel.RowSpan, true, false, out newMaxColumns);

							// BumpColumns starts at the column just right of the panel (Column +
							// ColumnSpan) within the panel's rows, and MaxColumns is updated from
							// its out value.
							DragDockPanelHost1.MaxColumns = newMaxColumns;
							dragDockPanel.ColumnSpan++;

							// After the grid widens, message bar panels are stretched to the new
							// width. For example, when MaxColumns goes from 3 to 4, a message bar
							// with ColumnSpan 3 becomes 4. A span already at or above MaxColumns
							// is left as it is.
							foreach (UIElement countElement in DragDockPanelHost1.Children)
							{
								DragDockPanel countDock = countElement as DragDockPanel;
								if( null != countDock && countDock.Content is MessageBarCellControl )
								{
									if(countDock.ColumnSpan < DragDockPanelHost1.MaxColumns)
										countDock.ColumnSpan = DragDockPanelHost1.MaxColumns;
									// Every message bar is moved to column 0, whether or not its
									// span changed, so that it starts at the left edge.
									countDock.Column = 0;
								}
							}
							DragDockPanelHost1.ResetLayout();
							SetPanelConfiguration();

							ThreadingUtility.UIFunction UIFunction = new ThreadingUtility.UIFunction(Resize);
							// The same delayed Resize as after a row expand, queued only after the
							// layout and panel configuration have been rebuilt.
							ThreadingUtility.ExecuteUIFunction(this, UIFunction, true, SIZE_CHANGE_DELAY_MS);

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
		/// Recolours the panel holding the sending queue statistics cell after its colour scheme
		/// changes.
		/// </summary>
		private void QueueStatisticsCellControl_ColorSchemeChanged(object sender, EventArgs e)
		{
			QueueStatisticsCellControl queueStatisticsCellControl = sender as QueueStatisticsCellControl;
			if (null != queueStatisticsCellControl)
			{
 				// Find the DragDockPanel containing the Control.
				lock (m_syncGridOperations)
				{ 
					foreach (UIElement element in DragDockPanelHost1.Children)
					{
						DragDockPanel dragDockPanel = element as DragDockPanel;
						if (null != dragDockPanel && dragDockPanel.Content is QueueStatisticsCellControl && dragDockPanel.Content.Equals(queueStatisticsCellControl))
						{
							// Use per Cell colour scheme, if specified.
							if(m_definitionMgr.Definition.PerCellColorScheme && null != queueStatisticsCellControl.Statistic
								&& null != queueStatisticsCellControl.Statistic.ColourScheme)
							{
								// The cell's own scheme is used only when the definition enables
								// per-cell schemes and the cell has both a Statistic and a
								// ColourScheme. Otherwise the shared brushes below apply.
								dragDockPanel.HeaderForeground = new SolidColorBrush(queueStatisticsCellControl.Statistic.ColourScheme.ForegroundColor);
								// The linear fill runs from the cell scheme's background colour to
								// the end colour of the definition's BackgroundColorRange, so the
								// far end of the gradient is shared by all cells.
								dragDockPanel.Background = GraphicsStyleManager.CreateLinearFillBrush(queueStatisticsCellControl.Statistic.ColourScheme.BackgroundColor
									, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
							}

							// Otherwise revert to default def colors
							else
							{
								dragDockPanel.HeaderForeground = m_brushSet.ForeSolidBrush;
								// The fallback uses the shared brush set, the same one the
								// drag-over handlers pass to queue statistics cells.
								dragDockPanel.Background = m_brushSet.BackBrush;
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
	    /// Shrinks the panel holding the sending agent table cell by one row. Unlike the queue
	    /// statistics version, it does not call ReplaceGroup when the panel reaches a single cell.
	    /// </summary>
	    private void AgentTableCellControl_RowCollapsed(object sender, EventArgs e)
        {
            AgentTableCellControl agentTableCellControl = sender as AgentTableCellControl;
            if (null != agentTableCellControl)
            {
                // Find the DragDockPanel containing the Control.
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        // Here the content type test is against TableCellControl, while the
                        // equality test still requires the content to be the sending agent table
                        // control.
                        if (null != dragDockPanel && dragDockPanel.Content is TableCellControl && dragDockPanel.Content.Equals(agentTableCellControl))
                        {
                     		// A RowSpan of 1 is the minimum, and such a panel is left unchanged.
                     		if (1 < dragDockPanel.RowSpan)
                            {
                                dragDockPanel.RowSpan--;
                                CollapseGrid();

                                DragDockPanelHost1.ResetLayout();
                                SetPanelConfiguration();
                                // The layout is rebuilt and the entries marked dirty only when the
                                // span actually shrank.
                                m_definitionMgr.SetMovableEntriesDirty();

                                break;
                            }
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
        /// The column counterpart of AgentTableCellControl_RowCollapsed: the span shrinks by one
        /// only if it is above 1, then the grid is compacted and rebuilt.
        /// </summary>
        private void AgentTableCellControl_ColumnCollapsed(object sender, EventArgs e)
        {
            AgentTableCellControl agentTableCellControl = sender as AgentTableCellControl;
            if (null != agentTableCellControl)
            {
                // Find the DragDockPanel containing the Control.
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if (null != dragDockPanel && dragDockPanel.Content is AgentTableCellControl && dragDockPanel.Content.Equals(agentTableCellControl))
                        {
                            if (1 < dragDockPanel.ColumnSpan)
                            {
                                dragDockPanel.ColumnSpan--;
                                // CollapseGrid runs after the decrement so the compaction uses the
                                // panel's reduced width.
                                CollapseGrid();

                                DragDockPanelHost1.ResetLayout();
                                SetPanelConfiguration();
                                m_definitionMgr.SetMovableEntriesDirty();

                                break;
                            }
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
        /// Grows the panel holding the sending agent table cell by one row, by the same steps as
        /// QueueStatisticsCellControl_RowExpanded.
        /// </summary>
        private void AgentTableCellControl_RowExpanded(object sender, EventArgs e)
        {
            AgentTableCellControl agentTableCellControl = sender as AgentTableCellControl;
            if (null != agentTableCellControl)
            {
                // Find the DragDockPanel containing the Control.
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if (null != dragDockPanel && dragDockPanel.Content is AgentTableCellControl && dragDockPanel.Content.Equals(agentTableCellControl))
                        {
                            int newMaxRows;

                            // Move everything below down
                            GridFunctions.BumpRows(DragDockPanelHost1, dragDockPanel.Row + dragDockPanel.RowSpan, 1, dragDockPanel.Column, dragDockPanel.ColumnSpan, true, false, out newMaxRows);

                            DragDockPanelHost1.MaxRows = newMaxRows;
                            // The span is increased only after MaxRows already counts the added
                            // row.
                            dragDockPanel.RowSpan++;
                            DragDockPanelHost1.ResetLayout();
                            SetPanelConfiguration();

                            ThreadingUtility.UIFunction UIFunction = new ThreadingUtility.UIFunction(Resize);
                            // The Resize call is delayed by SIZE_CHANGE_DELAY_MS, as in the other
                            // expand handlers.
                            ThreadingUtility.ExecuteUIFunction(this, UIFunction, true, SIZE_CHANGE_DELAY_MS);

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
        /// Grows the panel holding the sending agent table cell by one column, then stretches every
        /// message bar to the new grid width, as the queue statistics column expand does.
        /// </summary>
        private void AgentTableCellControl_ColumnExpanded(object sender, EventArgs e)
        {
            AgentTableCellControl agentTableCellControl = sender as AgentTableCellControl;
            if (null != agentTableCellControl)
            {
                // Find the DragDockPanel containing the Control.
                lock (m_syncGridOperations)
                {
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dragDockPanel = element as DragDockPanel;
                        if (null != dragDockPanel && dragDockPanel.Content is AgentTableCellControl && dragDockPanel.Content.Equals(agentTableCellControl))
                        {
                            int newMaxColumns;

                            // Move everything to the right further right
                            GridFunctions.BumpColumns(DragDockPanelHost1, dragDockPanel.Column + dragDockPanel.ColumnSpan, 1, dragDockPanel.Row, dragDockPanel.RowSpan, true, false, out newMaxColumns);

                            // MaxColumns takes the new count from BumpColumns before the span is
                            // widened, so the widened panel still fits inside the grid.
                            DragDockPanelHost1.MaxColumns = newMaxColumns;
                            dragDockPanel.ColumnSpan++;

                            // Each message bar narrower than the new MaxColumns is widened to it
                            // and moved to column 0, so it spans the whole grid again.
                            foreach (UIElement countElement in DragDockPanelHost1.Children)
                            {
                                DragDockPanel countDock = countElement as DragDockPanel;
                                if (null != countDock && countDock.Content is MessageBarCellControl)
                                {
                                    if (countDock.ColumnSpan < DragDockPanelHost1.MaxColumns)
                                        countDock.ColumnSpan = DragDockPanelHost1.MaxColumns;
                                    countDock.Column = 0;
                                }
                            }
                            DragDockPanelHost1.ResetLayout();
                            SetPanelConfiguration();

                            ThreadingUtility.UIFunction UIFunction = new ThreadingUtility.UIFunction(Resize);
                            // The delayed Resize is queued once, after the layout rebuild, and the
                            // break below ends the search at the first matching panel.
                            ThreadingUtility.ExecuteUIFunction(this, UIFunction, true, SIZE_CHANGE_DELAY_MS);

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

	}

}
