/*
 * Manages the wallboard's dockable panels in DragDockPanelHost1. It passes changed supervisor view
 * settings from one queue cell to the others, expands a single queue cell into a group, and turns
 * a group back into a single cell. It also sets up the background image, forwards maximize,
 * minimize, restore and resize requests to each panel's cell, and removes empty grid rows and
 * columns. Every method reads or changes the host's shared Children, MaxRows, MaxColumns and
 * DockPanelsMode. After a layout change the code calls ResetLayout, then SetPanelConfiguration,
 * then queues Resize with a SIZE_CHANGE_DELAY_MS delay.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using static Galdevia.SBCC.Wallboard.Controls.StatisticSettings;
using Telerik.Windows.DragDrop.DragVisuals;

namespace WallboardApplication
{
    public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
    {
        #region Implementation of IMainPageServices interface

        /// <summary>
        /// StatisticUpdateManager gets the new supervisor view settings before any other cell
        /// refreshes. The loop then calls RefreshSupervisorViewSettings on every queue, queue-group
        /// or table cell in the host except the sender. Panels holding other content, such as
        /// message bars, are passed over.
        /// </summary>
        private void QueueStatisticCellControl_ViewSettingsChanged(object sender, ViewSettingsChangedEventArgs e)
        {
            StatisticUpdateManager.UpdateViewSettings(e.SupervisorViewSettings);

            // If the sender is not an IMovableEntityCell, entityCell is null, and the inequality
            // test below then skips no panel, so every matching cell refreshes.
            IMovableEntityCell entityCell = sender as IMovableEntityCell;

            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;

                if (panel != null)
                {
                    if ((panel.Content is QueueStatisticCellControl) || (panel.Content is QueueStatisticsCellControl) || (panel.Content is TableCellControl))
                    {
                        if (panel.Content is IMovableEntityCell)
                        {
                            if (panel.Content != entityCell)
                            {
                                IMovableEntityCell movableCell = panel.Content as IMovableEntityCell;
                                movableCell.RefreshSupervisorViewSettings();
                            }
                        }
                        else
                        {
                            // This is reached only when a panel's content is one of the three cell
                            // types above but does not implement IMovableEntityCell.
                            throw new WallboardException("Invalid movable cell type encountered");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the panel that holds the sending queue cell and passes it, the dragged item and
        /// the mouse point to CreateGroup. Message bars are then stretched across the grid and the
        /// layout is rebuilt.
        /// </summary>
        private void QueueStatisticCellControl_Expand(object sender, QueueStatisticCellControl.ExpandEventArgs e)
        {
            QueueStatisticCellControl queueCell = sender as QueueStatisticCellControl;

            if (queueCell != null)
            {
                foreach (UIElement element in DragDockPanelHost1.Children)
                {
                    DragDockPanel panel = element as DragDockPanel;

                    // Equals against the sender picks out its own panel. The break after the
                    // rebuild stops the scan at the first match, so one Expand event creates at
                    // most one group.
                    if ((panel != null) && (panel.Content is QueueStatisticCellControl) && (((QueueStatisticCellControl)panel.Content).Equals(queueCell)))
                    {
                        CreateGroup(panel, e.DragDropItem, e.MousePoint);

                        foreach (UIElement childElement in DragDockPanelHost1.Children)
                        {
                            DragDockPanel childPanel = childElement as DragDockPanel;

                            if ((childPanel != null) && (childPanel.Content is MessageBarCellControl))
                            {
                                // Each message bar is pinned to column 0 and widened to span at
                                // least MaxColumns columns. For example, a span of 2 with
                                // MaxColumns 3 becomes 3, while a wider span is left unchanged.
                                if (childPanel.ColumnSpan < DragDockPanelHost1.MaxColumns)
                                {
                                    childPanel.ColumnSpan = DragDockPanelHost1.MaxColumns;
                                }
                                childPanel.Column = 0;
                            }
                        }

                        // SetPanelConfiguration reads Children.Count and DockPanelsMode, so it
                        // runs after ResetLayout. Resize is queued on the UI thread with the
                        // SIZE_CHANGE_DELAY_MS delay rather than called directly.
                        DragDockPanelHost1.ResetLayout();
                        SetPanelConfiguration();

                        ThreadingUtility.UIFunction resize = new ThreadingUtility.UIFunction(Resize);
                        ThreadingUtility.ExecuteUIFunction(this, resize, true, SIZE_CHANGE_DELAY_MS);

                        break;
                    }
                }
            }
            else
            {
                // The sender was not a QueueStatisticCellControl, so no panel can be matched.
                throw new WallboardException("Invalid panel cell item");
            }
        }

        #endregion
                
        #region Private, protected, internal methods
        
        #region Background image setup

        /// <summary>
        /// An absolute ImageURL takes precedence. Otherwise ImageName is loaded as a relative
        /// application resource, and Images/GreyBackground.png is used when that resource is not
        /// found. The bitmap is then shown either stretched or tiled.
        /// </summary>
        private void SetupBackground(WallboardDefinition definition, BitmapImage bmp)
        {
            if (!String.IsNullOrEmpty(definition.Background.ImageURL))
            {
                // The Uri constructor with UriKind.Absolute throws UriFormatException when
                // ImageURL is not an absolute URI.
                Uri uri = new Uri(definition.Background.ImageURL, UriKind.Absolute);
                bmp.UriSource = uri;
            }
            else
            {
                Uri uri = new Uri(definition.Background.ImageName, UriKind.Relative);
                StreamResourceInfo info = Application.GetResourceStream(uri);

                if (info != null)
                {
                    bmp.SetSource(info.Stream);
                }
                else
                {
                    uri = new Uri("Images/GreyBackground.png", UriKind.Relative);
                    info = Application.GetResourceStream(uri);
                    bmp.SetSource(info.Stream);
                }
            }

            // In the non-tiled case BackgroundImage1 takes the bitmap, the opacity and the stretch
            // mode. In the tiled case TiledBackgroundImage1 is made visible with the tile size,
            // and BackgroundImage1 is set fully transparent so only the tiles show.
            if (!definition.Background.Tiled)
            {
                BackgroundImage1.ImageSource = bmp;
                BackgroundImage1.Opacity = definition.Background.Opacity;
                BackgroundImage1.Stretch = definition.Background.StretchMode;
            }
            else
            {
                TiledBackgroundImage1.Visibility = Visibility.Visible;
                TiledBackgroundImage1.ImageSource = bmp;
                TiledBackgroundImage1.Opacity = definition.Background.Opacity;
                TiledBackgroundImage1.ImageSize = definition.Background.TileSize;

                BackgroundImage1.Opacity = 0.0;
            } 
        }
        #endregion

        #region Panel maximization, minimization, restore, focus, etc.

        /// <summary>
        /// Takes an Object and casts it, so null or a non-panel argument throws a
        /// WallboardException. If VerifyActualPosition rejects either the width or the height, the
        /// method returns without doing anything. Otherwise the cell is maximized to the panel's
        /// actual size.
        /// </summary>
        private static void MaximizePanel(Object param)
        {
            DragDockPanel dragDockPanel = param as DragDockPanel;

            if (dragDockPanel != null)
            {
                if (GraphicsStyleManager.VerifyActualPosition(dragDockPanel.ActualWidth) && GraphicsStyleManager.VerifyActualPosition(dragDockPanel.ActualHeight))
                {
                    Size size = new Size(dragDockPanel.ActualWidth, dragDockPanel.ActualHeight);
                    if (dragDockPanel.Content is IMovableEntityCell)
                    {
                        IMovableEntityCell cell = dragDockPanel.Content as IMovableEntityCell;
                        cell.Maximize(size);
                    }
                    else
                    {
                        throw new WallboardException("Invalid movable cell type encountered");
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }

        /// <summary>
        /// Follows the same checks as MaximizePanel but calls Minimize on the cell. A panel whose
        /// size fails verification is left alone silently.
        /// </summary>
        private static void MinimizePanel(Object param)
        {
            DragDockPanel dragDockPanel = param as DragDockPanel;

            if (dragDockPanel != null)
            {
                if (GraphicsStyleManager.VerifyActualPosition(dragDockPanel.ActualWidth) && GraphicsStyleManager.VerifyActualPosition(dragDockPanel.ActualHeight))
                {
                    Size size = new Size(dragDockPanel.ActualWidth, dragDockPanel.ActualHeight);
                    if (dragDockPanel.Content is IMovableEntityCell)
                    {
                        IMovableEntityCell cell = dragDockPanel.Content as IMovableEntityCell;
                        cell.Minimize(size);
                    }
                    else
                    {
                        throw new WallboardException("Invalid movable cell type encountered");
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }

        /// <summary>
        /// Follows the same checks as MaximizePanel but calls Restore on the cell, passing the
        /// panel's current actual width and height.
        /// </summary>
        private static void RestorePanel(Object param)
        {
            DragDockPanel dragDockPanel = param as DragDockPanel;

            if (dragDockPanel != null)
            {
                if (GraphicsStyleManager.VerifyActualPosition(dragDockPanel.ActualWidth) && GraphicsStyleManager.VerifyActualPosition(dragDockPanel.ActualHeight))
                {
                    Size size = new Size(dragDockPanel.ActualWidth, dragDockPanel.ActualHeight);
                    if (dragDockPanel.Content is IMovableEntityCell)
                    {
                        IMovableEntityCell cell = dragDockPanel.Content as IMovableEntityCell;
                        cell.Restore(size);
                    }
                    else
                    {
                        throw new WallboardException("Invalid movable cell type encountered");
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }
        #endregion

        #region Panel resizing

        /// <summary>
        /// Each panel whose actual width and height pass VerifyActualPosition has its cell resized
        /// to that size. Content that is not an IMovableEntityCell throws. Queue-group panels in
        /// dock mode also get a scaled grip bar and header font.
        /// </summary>
        private void ResizePanels(Object param)
        {
            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;

                if (panel != null)
                {
                    if (GraphicsStyleManager.VerifyActualPosition(panel.ActualWidth) && GraphicsStyleManager.VerifyActualPosition(panel.ActualHeight))
                    {
                        if (panel.Content is IMovableEntityCell)
                        {
                            IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                            Size size = new Size(panel.ActualWidth, panel.ActualHeight);
                            cell.Resize(size);
                        }
                        else
                        {
                            throw new WallboardException("Invalid movable cell type encountered");
                        }

                        if ((panel.Content is QueueStatisticsCellControl) && (DragDockPanelHost1.DockPanelsMode))
                        {
                            // The scale is the root mean square of the width divided by
                            // RESIZE_PANEL_HEADER_RESIZE_HEIGHT and the height multiplied by it.
                            // That result is then divided by RESIZE_PANEL_HEADER_RESIZE.
                            double scale = Math.Sqrt((Math.Pow(panel.ActualWidth / RESIZE_PANEL_HEADER_RESIZE_HEIGHT, 2) + 
                                Math.Pow(RESIZE_PANEL_HEADER_RESIZE_HEIGHT * panel.ActualHeight, 2)) / 2) / RESIZE_PANEL_HEADER_RESIZE;
                            
                            // When the scaled grip bar would fall below
                            // RESIZE_PANEL_GRIPBAR_MINHEIGHT, the bar is clamped to that minimum
                            // and the font gets a fixed size. Otherwise the bar height and the
                            // font size both scale linearly by the same factor.
                            if ((RESIZE_PANEL_GRIPBAR * scale) < RESIZE_PANEL_GRIPBAR_MINHEIGHT)
                            {
                                panel.GripBarHeight = new GridLength(RESIZE_PANEL_GRIPBAR_MINHEIGHT);
                                panel.HeaderFontSize = 13.636363636363635;
                            }
                            else
                            {
                                panel.GripBarHeight = new GridLength(RESIZE_PANEL_GRIPBAR * scale);
                                panel.HeaderFontSize = RESIZE_PANEL_FONT_SIZE * scale;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Configure panel object, properties etc.

        /// <summary>
        /// Builds a panel that is closable, maximizable, draggable, in the normal state, with zero
        /// margin and a generated name. The caller must add the returned panel to
        /// DragDockPanelHost1, since this method does not.
        /// </summary>
        private DragDockPanel CreateStandardPanel()
        {
            DragDockPanel panel = new DragDockPanel();
            panel.Name = VisualControlTreeUtility.GetRandomName<DragDockPanel>();

            panel.Closable = true;
            panel.Maximizable = true;
            panel.DraggingEnabled = true;
            panel.Draggable = true;
            panel.PanelState = PanelState.Normal;
            panel.Margin = new Thickness(0.0);
            panel.Background = m_brushSet.BackBrush;
            // Reads m_definitionMgr.Definition, so a definition must already be loaded before this
            // method is called.
            panel.Opacity = m_definitionMgr.Definition.ContentOpacity;

            // Wires all panel events and the drop and drag-over handlers, so every panel created
            // here reports to the same MainPage handlers.
            panel.PanelClosed += Panel_Closed;
            panel.PanelMaximized += Panel_Maximized;
            panel.PanelMinimized += Panel_Minimized;
            panel.PanelRestored += Panel_Restored;
            panel.DragFinished += Panel_DragFinished;
            panel.DragStarted += Panel_DragStarted;
            panel.ResizeFinished += Panel_ResizeFinished;
            panel.ResizeAnchorChanged += Panel_ResizeAnchorChanged;
            panel.PanelFocused += Panel_PanelFocused;
            panel.HeaderTextBoxLostFocus += Panel_HeaderTextBoxLostFocus;
            panel.HeaderTextBoxGotFocus += Panel_HeaderTextBoxGotFocus;

            DragDropManager.AddDropHandler(panel, DragDockPanel_Drop);
            DragDropManager.AddDragOverHandler(panel, DragDockPanel_DragOver);

            return panel;
        }

        /// <summary>
        /// Sets each panel's abilities from the host's total child count, which includes message
        /// bars and any non-panel elements. With exactly two children, maximizing is turned off,
        /// and dragging and resizing are off in dock mode and on otherwise. With any other count,
        /// panels stay draggable, and dock mode allows maximizing but not resizing, while free mode
        /// does the reverse.
        /// </summary>
        private void SetPanelConfiguration()
        {
            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;

                if (panel != null)
                {
                   // The three-child branch and the default branch below set the same values.
                   if (2 == DragDockPanelHost1.Children.Count)
                    {
                       panel.Maximizable = false;

                        if (DragDockPanelHost1.DockPanelsMode)
                        {
                            panel.Draggable = false;
                            panel.ResizeEnabled = false;
                        }
                        else
                        {
                            panel.Draggable = true;
                            panel.ResizeEnabled = true;
                        }
                    }
                    else if (3 == DragDockPanelHost1.Children.Count)
                    {
                        if (DragDockPanelHost1.DockPanelsMode)
                        {
                            panel.Maximizable = true;
                            panel.ResizeEnabled = false;
                        }
                        else
                        {
                            panel.Maximizable = false;
                            panel.ResizeEnabled = true;
                        }

                        panel.Draggable = true;
                    }
                    else
                    {
                        if (DragDockPanelHost1.DockPanelsMode)
                        {
                            panel.Maximizable = true;
                            panel.ResizeEnabled = false;
                        }
                        else
                        {
                            panel.Maximizable = false;
                            panel.ResizeEnabled = true;
                        }

                        panel.Draggable = true;
                    }
                }
            }
        }
        #endregion

        #region ReplaceGroup, Collapse UI etc.

        private void SetupLocalizedUI()
        {
            // The menu header joins two localized strings end to end, with no separator.
            MainSettingsMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_1") + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
        }

        /// <summary>
        /// Closes the group cell with CellClosed and takes the first statistic from its definition.
        /// It builds a single QueueStatisticCellControl for the same queue id and title, then swaps
        /// it into the panel with the reduced header template and an empty header. Non-group
        /// content throws, and so does a group with no statistics, but the empty group has already
        /// been closed before that check.
        /// </summary>
        private void ReplaceGroup(Galdevia.SBCC.Wallboard.Controls.DragDockPanels.HeaderedContentControl panel)
        {
            QueueStatisticsCellControl statsCell = panel.Content as QueueStatisticsCellControl;

            if (statsCell != null)
            {
                statsCell.Close(CloseReason.CellClosed);

                Galdevia.SBCC.Wallboard.BusinessLogic.Entities.QueueStatisticsCell queueCell =
                    statsCell.GetDefinitionStatistics();

                if (queueCell.StatisticCells.Count > 0)
                {
                    Galdevia.SBCC.Wallboard.BusinessLogic.Entities.QueueStatisticCell cell =
                        new Galdevia.SBCC.Wallboard.BusinessLogic.Entities.QueueStatisticCell
                        (queueCell.StatisticCells[0], statsCell.Statistics.QueueId, statsCell.Statistics.QueueTitle,  0);

                    QueueStatisticCellControl queueControl = new QueueStatisticCellControl(m_definitionMgr, 
                        this, cell, false, m_brushSet, App.FullAnimationMode);

                    // The replacement cell keeps the old cell's name.
                    queueControl.Name = statsCell.Name;

                    // The new cell gets the same view-settings and expand handlers as other queue
                    // cells, so it can spread settings and be expanded into a group again.
                    queueControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
                    queueControl.Expand += QueueStatisticCellControl_Expand;

                    panel.Content = queueControl;
                    panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;
                    panel.Header = String.Empty;

                    // The per-cell colour scheme is used only when the definition enables it and
                    // the statistic has a non-null scheme. The background then runs as a gradient
                    // from the scheme's background colour to the definition's
                    // BackgroundColorRange.EndColor. In every other case the shared brush set is
                    // used.
                    if ((m_definitionMgr.Definition.PerCellColorScheme) && (null != statsCell.Statistic))
                    {
                        if (null != statsCell.Statistic.ColourScheme)
                        {
                            panel.HeaderForeground = new SolidColorBrush(statsCell.Statistic.ColourScheme.ForegroundColor);
                            panel.Background = GraphicsStyleManager.CreateLinearFillBrush(statsCell.Statistic.ColourScheme.BackgroundColor, 
                                m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }
                        else
                        {
                            panel.HeaderForeground = m_brushSet.ForeSolidBrush;
                            panel.Background = m_brushSet.BackBrush;
                        }
                    }
                    else
                    {
                        panel.HeaderForeground = m_brushSet.ForeSolidBrush;
                        panel.Background = m_brushSet.BackBrush;
                    }
                }
                else
                {
                    throw new WallboardException("Invalid statistics group to replace");
                }            
            }
            else
            {
                throw new WallboardException("Invalid movable cell type encountered");
            }
        }

        /// <summary>
        /// Flags the grid rows and columns that any panel covers, then removes each unflagged row
        /// and column with BumpRows and BumpColumns. After each removal, MaxRows or MaxColumns is
        /// set from the returned index. Every panel's row and column span must lie inside MaxRows
        /// by MaxColumns, or the flag arrays are indexed out of range.
        /// </summary>
        private void CollapseGrid()
        {
            bool resetLayoutGrid = false;
            bool resetLayoutColumn = false;

            bool[] rows = new bool[DragDockPanelHost1.MaxRows];
            bool[] columns = new bool[DragDockPanelHost1.MaxColumns];

            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;

                if (panel != null)
                {
                    for (int i = panel.Row; i < (panel.Row + panel.RowSpan); i++)
                    {
                        rows[i] = true;
                    }
                    // Message bars mark their rows but not their columns, so a column covered only
                    // by a message bar counts as empty and is removed. For example, with MaxRows 3
                    // and panels only in rows 0 and 2, the flags are true, false, true, and only
                    // row 1 is removed.
                    for (int j = panel.Column; j < (panel.Column + panel.ColumnSpan); j++)
                    {
                        if (!(panel.Content is MessageBarCellControl))
                        {
                            columns[j] = true;
                        }
                    }
                }
            }

            // The flags are all taken before any removal, and the walk runs from the highest index
            // down. Each removal therefore happens at an index above every index still to be
            // checked.
            for (int i = rows.Length - 1; i >= 0; i--)
            {
                bool active = rows[i];

                if (!active)
                {
                    int rowIndex;

                    GridFunctions.BumpRows(DragDockPanelHost1, i, 1, 0, DragDockPanelHost1.MaxColumns, false, false, out rowIndex);
                    DragDockPanelHost1.MaxRows = rowIndex;

                    resetLayoutGrid = true;

                }
            }

            for (int j = columns.Length - 1; j >= 0; j--)
            {
                bool active = columns[j];

                if (!active)
                {
                    int columnIndex;

                    // The column pass uses MaxRows as already reduced by the row pass.
                    GridFunctions.BumpColumns(DragDockPanelHost1, j, 1, 0, DragDockPanelHost1.MaxRows, false, false, out columnIndex);
                    DragDockPanelHost1.MaxColumns = columnIndex;

                    resetLayoutColumn = true;

                }
            }

            // Message bars are pinned to column 0 and narrowed to at most the new MaxColumns. For
            // example, a span of 4 with MaxColumns now 3 becomes 3, the counterpart of the
            // widening done on expand.
            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;

                if ((panel != null) && (panel.Content is MessageBarCellControl))
                {
                    if (panel.ColumnSpan > DragDockPanelHost1.MaxColumns)
                    {
                        panel.ColumnSpan = DragDockPanelHost1.MaxColumns;
                    }
                    panel.Column = 0;
                }
            }

            // The layout is rebuilt only if at least one row or column was removed, in the same
            // order used after an expand: ResetLayout, SetPanelConfiguration, then the delayed
            // Resize.
            if ((resetLayoutGrid) || (resetLayoutColumn))
            {
                DragDockPanelHost1.ResetLayout();
                SetPanelConfiguration();

                ThreadingUtility.UIFunction resize = new ThreadingUtility.UIFunction(Resize);
                ThreadingUtility.ExecuteUIFunction(this, resize, true, SIZE_CHANGE_DELAY_MS);
            }
        }
        #endregion

        #endregion

    }
}
