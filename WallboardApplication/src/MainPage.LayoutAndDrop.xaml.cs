/*
 * Handles how the wallboard panels are laid out and changed, and what happens when items are
 * dropped onto them. The handlers react to layout-mode and colour setting changes, to the
 * configuration pane opening or closing, to mouse and key input on the layout root, and to
 * drag-over and drop on panels, on the placeholder rectangle and on the background. They all work
 * on the children of DragDockPanelHost1 and the current definition from m_definitionMgr, and many
 * of them finish by queuing Resize after SIZE_CHANGE_DELAY_MS. A drop is offered to HandleDropItem
 * first. If that does not take it and the item type is accepted, ExpandGrid runs under
 * m_syncGridOperations and the movable entries are then marked dirty.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace WallboardApplication
{
    /// <summary>
    /// Wallboard interface top level frame
    /// </summary>
    public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
    {
        private void BackgroundSettings_ManualLayoutChanged(object sender, EventArgs e)
        {
            // Keep-alive state is saved before the host mode and the panel configuration change.
            KeepAliveManager.Save();

            // Dock mode is the opposite of manual layout, so enabling manual layout turns
            // DockPanelsMode off and disabling it turns it back on.
            DragDockPanelHost1.DockPanelsMode = !m_definitionMgr.Definition.ManualLayoutMode.Enabled;

            // Runs after DockPanelsMode is assigned, so the configuration is applied with the new
            // mode.
            SetPanelConfiguration();

            // In dock mode, saved positions are ignored: fonts are recalculated, the host's
            // metrics are reset, a resize is queued and the method returns.
            if (DragDockPanelHost1.DockPanelsMode)
            {
                // Reset internal container metrics
                foreach (UIElement element in DragDockPanelHost1.Children)
                {
                    // Children that are not DragDockPanel are skipped without error, but every
                    // DragDockPanel must hold an IMovableEntityCell.
                    DragDockPanel panel = element as DragDockPanel;
                    if (panel != null)
                    {
                        IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                        if (cell != null)
                        {
                            // Reset to calc font sizes
                            cell.SetManualFontSize();
                        }
                        else
                        {
                            // The same exception is thrown by every handler here that walks the
                            // panels, so one wrongly typed panel stops the whole pass partway
                            // through.
                            throw new WallboardException("Invalid movable cell type encountered");
                        }
                    }
                }

                // Reset container metrics
                DragDockPanelHost1.ResetLayout();

                // Resize is queued through ThreadingUtility with SIZE_CHANGE_DELAY_MS instead of
                // being called directly.
                ThreadingUtility.UIFunction func = Resize;
                ThreadingUtility.ExecuteUIFunction(this, func, true, SIZE_CHANGE_DELAY_MS);                
                return;
            }
            
            // This test always holds at this point, because the dock-mode branch above has already
            // returned.
            if (!DragDockPanelHost1.DockPanelsMode)
            {
                // Saved manual positions are restored only when the host holds exactly one more
                // child than there are movable entities, for example 3 entities and 4 children;
                // any other count falls through to the refresh-only loop below.
                if (m_definitionMgr.Definition.MovableEntities.Count == DragDockPanelHost1.Children.Count - 1)
                {
                    // index counts only DragDockPanel children, so the i-th panel in child order
                    // takes the i-th movable entity.
                    int index = 0;
                    // -1 marks that no entity had a manual layout yet.
                    int maxZIndex = -1;

                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel panel = element as DragDockPanel;
                        if (panel != null)
                        {
                            IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                            if (cell != null)
                            {
                                MovableEntity me = m_definitionMgr.Definition.MovableEntities[index];

                                if (me.ManualLayout != null)
                                {
                                    // Position and size are animated to the stored values rather
                                    // than set at once, and the stored z-order is applied to the
                                    // panel.
                                    panel.AnimatePosition(me.ManualLayout.Point.X, me.ManualLayout.Point.Y);
                                    panel.AnimateSize(me.ManualLayout.Size.Width, me.ManualLayout.Size.Height);
                                    panel.UpdateZIndex(me.ManualLayout.ZIndex);

                                    // Tracks the highest restored z-index. For example, stored
                                    // values 2, 7 and 4 leave maxZIndex at 7.
                                    maxZIndex = Math.Max(maxZIndex, me.ManualLayout.ZIndex);
                                }

                                // Reset back to cell size settings for font sizes (since new container needs to bind into existing model
                                // during transition from another container)
                                cell.SetManualFontSize();
                                ++index;
                            }
                            else
                            {
                                throw new WallboardException("Invalid movable cell type encountered");
                            }
                        }
                    }

                    // The host's CurrentZIndex is updated only when at least one entity had a
                    // manual layout; otherwise it keeps its current value.
                    if (maxZIndex >= 0)
                    {
                        DragDockPanelHost1.CurrentZIndex = maxZIndex;
                    }

                    // The resize is queued after the animations have been started.
                    ThreadingUtility.UIFunction layoutFunc = Resize;
                    ThreadingUtility.ExecuteUIFunction(this, layoutFunc, true, SIZE_CHANGE_DELAY_MS);
                    
                    return;
                }

                // If we're restoring from a NON-DockPanel layout which contains no elements layouts (i.e. default -> TDP
                // we need to fire message so the containers/bindings are forced to refresh)
                foreach (UIElement element in DragDockPanelHost1.Children)
                {
                    // Reached when the entity count and the panel count do not match. Positions
                    // are left alone and only the font sizes are refreshed, so the cells rebind.
                    DragDockPanel panel = element as DragDockPanel;
                    if (panel != null)
                    {
                        IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                        if (cell != null)
                        {
                            // Reset to calc font sizes
                            cell.SetManualFontSize();
                        }
                        else
                        {
                            throw new WallboardException("Invalid movable cell type encountered");
                        }
                    }
                }

                // As in the other branches, the layout is recalculated through the delayed Resize.
                ThreadingUtility.UIFunction func = Resize;
                ThreadingUtility.ExecuteUIFunction(this, func, true, SIZE_CHANGE_DELAY_MS);
            }
        }

        /// <summary>
        /// Calls ResetManualFontSize on every cell. The layout-mode handler above calls
        /// SetManualFontSize instead.
        /// </summary>
        private void BackgroundSettings_ManualFontSizeReset(object sender, EventArgs e)
        {
            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;
                if (panel != null)
                {
                    IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                    if (cell != null)
                    {
                        // Reset to calc font sizes
                        cell.ResetManualFontSize();
                    }
                    else
                    {
                        throw new WallboardException("Invalid movable cell type encountered");
                    }
                }
            }
        }

        /// <summary>
        /// Each cell first refreshes its own colours. Queue statistic panels then also have their
        /// header and background brushes chosen here.
        /// </summary>
        private void BackgroundSettings_PerCellColoursChanged(object sender, EventArgs e)
        {
            foreach (UIElement element in DragDockPanelHost1.Children)
            {
                DragDockPanel panel = element as DragDockPanel;
                if (panel != null)
                {
                    IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                    if (cell != null)
                    {
                        cell.RefreshPerCellColours();
                    }
                    else
                    {
                        throw new WallboardException("Invalid movable cell type encountered");
                    }

                    if (panel.Content is QueueStatisticsCellControl)
                    {
                        QueueStatisticsCellControl stat = panel.Content as QueueStatisticsCellControl;
                        // The per-cell colour scheme is used only when it is enabled and the
                        // statistic and its colour scheme both exist. The background is then a
                        // linear fill from the scheme's background colour to the definition's end
                        // colour.
                        if (m_definitionMgr.Definition.PerCellColorScheme && stat.Statistic != null && stat.Statistic.ColourScheme != null)
                        {
                            panel.HeaderForeground = new SolidColorBrush(stat.Statistic.ColourScheme.ForegroundColor);
                            panel.Background = GraphicsStyleManager.CreateLinearFillBrush(stat.Statistic.ColourScheme.BackgroundColor, 
                                m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }
                        else
                        {
                            // In every other case the panel falls back to the shared brush set.
                            panel.HeaderForeground = m_brushSet.ForeSolidBrush;
                            panel.Background = (Brush)m_brushSet.BackBrush;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Configuration state changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Configuration_ExpandedChanged(object sender, Configuration.ExpandedChangedEventArgs e)
        {
            // Design mode follows the expanded state of the configuration pane.
            m_designMode = e.Expanded;

            if (m_designMode)
            {
                // The arrow service is initialised with this page, and drag arrows are switched
                // on, only while the pane is expanded.
                ArrowService.Initialize(this);
                ArrowService.DisplayDragArrow = true;
                ArrowService.ArrowVisibilityMinimumThreshold = 5;
            }
            else
            {
                // Collapsing the pane shuts the arrow service down again.
                ArrowService.Terminate();
            }

            // A resize is queued in both states so that the layout is recalculated after the pane
            // opens or closes.
            ThreadingUtility.UIFunction func = Resize;
            ThreadingUtility.ExecuteUIFunction(this, func, true, SIZE_CHANGE_DELAY_MS);
        }

        /// <summary>
        /// Definition dirty state changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WallboardDefinitionManager_DefinitionDirtyChanged(object sender, WallboardDefinitionManager.DirtyEventArgs e)
        {
            // The footer's save control follows the definition's dirty flag.
            Footer1.SetupSave(e.DefinitionDirty);
        }

        /// <summary>
        /// Handled when one of the header elements is updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Header_ElementUpdated(object sender, EventArgs e)
        {
            ThreadingUtility.UIFunction func = Resize;
            ThreadingUtility.ExecuteUIFunction(this, func, true, SIZE_CHANGE_DELAY_MS);
        }

        private void LayoutRoot_MouseMove(object sender, MouseEventArgs e)
        {
            // The pointer is located relative to LayoutRoot, and the four element types are each
            // searched for at that point.
            Point p = e.GetPosition((UIElement)this.LayoutRoot);
            Configuration config = VisualControlTreeUtility.FindElementAt<Configuration>(p, this.LayoutRoot);
            DragDockPanel dockPanel = VisualControlTreeUtility.FindElementAt<DragDockPanel>(p, this.LayoutRoot);
            Header header = VisualControlTreeUtility.FindElementAt<Header>(p, this.LayoutRoot);
            Footer footer = VisualControlTreeUtility.FindElementAt<Footer>(p, this.LayoutRoot);

            // The context menu is disabled over the configuration pane, a panel, the header or the
            // footer. It is enabled only over bare background.
            if (config != null || dockPanel != null || header != null || footer != null)
            {
                ContextMenuController.DisableMenu(true, this.LayoutRoot);
            }
            else
            {
                ContextMenuController.DisableMenu(false, this.LayoutRoot);
            }
        }

        /// <summary>
        /// Keyboard stuff
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutRoot_KeyUp(object sender, KeyEventArgs e)
        {
            // Letters are compared directly with virtual-key codes. This works because letter keys
            // have virtual-key codes equal to their uppercase ASCII codes, so 'R' is 0x52.
            const string sequence = "REDUNDANT";

            // Keys are counted only while both Shift and the Windows key are held. A key released
            // without them resets the progress.
            if (((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift) &&
                ((Keyboard.Modifiers & ModifierKeys.Windows) == ModifierKeys.Windows))
            {
                // m_animateKeyStep points at the next expected letter, and any wrong key sets it
                // back to 0. For example, after "RE" a second 'E' resets to 0, and that 'E' does
                // not count as the start of a new try.
                if (KeyInterop.VirtualKeyFromKey(e.Key) == sequence[m_animateKeyStep])
                {
                    m_animateKeyStep++;
                }
                else
                {
                    m_animateKeyStep = 0;
                }

                // After all nine letters the counter is cleared and the key is marked handled
                // before every panel is toggled.
                if (m_animateKeyStep == sequence.Length)
                {
                    m_animateKeyStep = 0;
                    e.Handled = true;

                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dockPanel = element as DragDockPanel;
                        if (dockPanel != null)
                        {
                            // Each panel is toggled on its own. A panel that already has a
                            // projection loses it and has its animations stopped; any other panel
                            // gains a new one.
                            if (dockPanel.Projection != null)
                            {
                                dockPanel.Projection = null;
                                StopProjectionStoryboards(dockPanel);
                            }
                            else
                            {
                                // The rotation centre is the panel's midpoint, pushed 300 units
                                // along Z, and the panel starts tilted by -45 degrees about Z.
                                PlaneProjection projection = new PlaneProjection();
                                projection.CenterOfRotationX = 0.5;
                                projection.CenterOfRotationY = 0.5;
                                projection.CenterOfRotationZ = 300;
                                projection.RotationZ = -45;

                                dockPanel.Projection = projection;

                                // Three storyboards of 4000 ms each turn X and Y from 0 to 360 and
                                // Z from -45 to 315. They are stored under the panel's key so
                                // StopProjectionStoryboards can find them later, and the indexer
                                // replaces any earlier entry.
                                m_projectionStoryboards[dockPanel] = new Storyboard[] {
                                    StoryboardCreator.AnimatePlaneProjection(projection, "(PlaneProjection.RotationX)", 0, 360, 4000),
                                    StoryboardCreator.AnimatePlaneProjection(projection, "(PlaneProjection.RotationY)", 0, 360, 4000),
                                    StoryboardCreator.AnimatePlaneProjection(projection, "(PlaneProjection.RotationZ)", -45, (-45) + 360, 4000) };

                                // Test stating update for stats
                                if (dockPanel.Content is QueueStatisticCellControl)
                                {
                                    // For that content type, a textual statistic value is built
                                    // and passed to the cell through UpdateStatistic, with the
                                    // flag set to true.
                                    IMovableEntityCell cell = dockPanel.Content as IMovableEntityCell;

                                    StatisticUpdateManager.StatisticValue stat = new StatisticUpdateManager.StatisticValue();
                                    stat.SetTextualValue("P45", 0, 0);
                                    cell.UpdateStatistic(stat, true);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                m_animateKeyStep = 0;
            }
        }

        /// <summary>
        /// Stops the spin the key sequence started on a panel, if any
        /// </summary>
        private void StopProjectionStoryboards(DragDockPanel panel)
        {
            Storyboard[] storyboards;
            // Does nothing for a panel that has no stored storyboards. Otherwise it stops all
            // three and removes the entry, so a later toggle starts fresh.
            if (m_projectionStoryboards.TryGetValue(panel, out storyboards))
            {
                foreach (Storyboard storyboard in storyboards)
                    storyboard.Stop();
                m_projectionStoryboards.Remove(panel);
            }
        }

        private void ContextMenu_OpenedClosed(object sender, RoutedEventArgs e)
        {
            // The same handler runs on open and on close. The main settings item is disabled while
            // a dialog window is open.
            MainSettingsMenuItem.IsEnabled = !DialogWindow.DialogOpen;
        }

        /// <summary>
        /// Drop occurred
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragDockPanel_Drop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // The drop is marked handled before any checks, so it counts as handled even when it
            // is ignored or an exception is thrown below.
            e.Handled = true;
            DragDockPanel panel = sender as DragDockPanel;
            if (panel != null)
            {
                IMovableEntityCell cell = panel.Content as IMovableEntityCell;
                if (cell != null)
                {
                    // Remove "layout alignment rectangle" if current
                    this.HighlightPanel(panel, cell);
                    panel.Opacity = m_definitionMgr.Definition.ContentOpacity;

                    if (panel.Content is QueueStatisticsCellControl)
                    {
                        QueueStatisticsCellControl stat = panel.Content as QueueStatisticsCellControl;
                        stat.SetColor(m_brushSet);
                    }
                }
                else
                {
                    throw new WallboardException("Invalid movable cell type encountered");
                }

                DragDropItem dropData = e.Data as DragDropItem;
                if (dropData != null)
                {
                    // HandleDropItem gets the first chance at the item. Only items it does not
                    // take, and only of the listed types, expand the grid.
                    bool handled = HandleDropItem(dropData);

                    if (handled == false)
                    {
                        // Panel drops also accept Agent and KeepAlive items, which the rectangle
                        // and background drops do not.
                        if (dropData.Type == DragDropItem.DragDropItemType.Queue ||
                            dropData.Type == DragDropItem.DragDropItemType.Agent ||
                            dropData.Type == DragDropItem.DragDropItemType.KeepAlive ||
                            dropData.Type == DragDropItem.DragDropItemType.Skill ||
                            dropData.Type == DragDropItem.DragDropItemType.Clock ||
                            dropData.Type == DragDropItem.DragDropItemType.Announcement ||
                            dropData.Type == DragDropItem.DragDropItemType.Carousel ||
                            dropData.Type == DragDropItem.DragDropItemType.AgentSkillCombo ||
                            dropData.Type == DragDropItem.DragDropItemType.DefaultBackground)
                        {
                            lock (m_syncGridOperations)
                            {
                                // The target panel and the drop point relative to LayoutRoot are
                                // passed to ExpandGrid. The lock stops grid changes from
                                // overlapping.
                                ExpandGrid(dropData, panel, e.GetPosition((UIElement)this.LayoutRoot), true);
                            }

                            // The movable entries are marked dirty only after the grid has
                            // actually been expanded.
                            m_definitionMgr.SetMovableEntriesDirty();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drop into rectangle (now only rare case when no panels on layout)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RectangleDragDockPanel_Drop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // The rectangle is hidden as soon as anything is dropped on it, even if the item is
            // then ignored.
            this.RectangleDragDockPanel.Opacity = 0;  // Invisible after user dropped content in that rectangle
            e.Handled = true;

            DragDropItem dropData = e.Data as DragDropItem;
            if (dropData != null)
            {
                bool handled = HandleDropItem(dropData);

                if (handled == false)
                {
                    // Create panel in center of grid if rectangle is currently visible (no panels)
                    // Or if item is background and the grid is empty
                    bool track = (dropData.Type == DragDropItem.DragDropItemType.DefaultBackground &&
                        this.DragDockPanelHost1.MaxColumns == 1 && this.DragDockPanelHost1.MaxRows == 1 &&
                        this.DragDockPanelHost1.Children.Count == 1);

                    if (dropData.Type == DragDropItem.DragDropItemType.Queue ||
                        dropData.Type == DragDropItem.DragDropItemType.Skill ||
                        dropData.Type == DragDropItem.DragDropItemType.AgentSkillCombo ||
                        dropData.Type == DragDropItem.DragDropItemType.Clock ||
                        dropData.Type == DragDropItem.DragDropItemType.Announcement ||
                        dropData.Type == DragDropItem.DragDropItemType.Carousel ||
                        track)
                    {
                        lock (m_syncGridOperations)
                        {
                            // No target panel is passed and the last argument is false, which
                            // differs from the panel and background drops.
                            ExpandGrid(dropData, null, e.GetPosition((UIElement)this.LayoutRoot), false);
                        }

                        m_definitionMgr.SetMovableEntriesDirty();
                    }
                }
            }
            else
            {
                // Unlike the other drop handlers, data that is not a DragDropItem throws here
                // instead of being ignored.
                throw new WallboardException("Invalid drop item");    
            }
        }

        /// <summary>
        /// Background was drop target
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutRoot_Drop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Should only happen with background colors / images
            if (m_definitionMgr.Definition.Background != null &&
                (!string.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageURL) || 
                 !string.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageName)))
            {
                // When the background has an image URL or name, the configured opacity is put back
                // on it. Otherwise the root background is reset to BackgroundImage1.
                this.LayoutRoot.Background.Opacity = m_definitionMgr.Definition.Background.Opacity;
            }
            else
            {
                // CST restores to the custom bg image (which might be nothing)
                this.LayoutRoot.Background = this.BackgroundImage1;  // Image/Repeating or no bg
            }

            DragDropItem dropData = e.Data as DragDropItem;
            if (dropData != null)
            {
                bool handled = HandleDropItem(dropData);

                // Here e.Handled is set only when the drop is consumed, so an unaccepted item
                // stays unhandled.
                if (handled)
                {
                    e.Handled = true;
                    return;
                }

                if (dropData.Type == DragDropItem.DragDropItemType.Queue ||
                    dropData.Type == DragDropItem.DragDropItemType.Skill ||
                    dropData.Type == DragDropItem.DragDropItemType.Clock ||
                    dropData.Type == DragDropItem.DragDropItemType.Announcement ||
                    dropData.Type == DragDropItem.DragDropItemType.Carousel ||
                    dropData.Type == DragDropItem.DragDropItemType.AgentSkillCombo ||
                    dropData.Type == DragDropItem.DragDropItemType.DefaultBackground)
                {
                    // The background accepts the same types as the rectangle drop, plus an
                    // unconditional DefaultBackground, and passes no target panel.
                    e.Handled = true;
                    lock (m_syncGridOperations)
                    {
                        ExpandGrid(dropData, null, e.GetPosition((UIElement)this.LayoutRoot), true);
                    }

                    m_definitionMgr.SetMovableEntriesDirty();
                }
            }
        }

        private void DragDockPanel_DragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Every drag-over on a panel is marked handled.
            e.Handled = true;
            DragDockPanel panel = sender as DragDockPanel;

            if (panel != null)
            {
                foreach (UIElement element in DragDockPanelHost1.Children)
                {
                    DragDockPanel tmpPanel = element as DragDockPanel;
                    // Every panel except the one under the pointer is taken out of its highlight
                    // and returned to content opacity and its normal colours.
                    if (tmpPanel != null && tmpPanel != panel)
                    {
                        IMovableEntityCell cell = tmpPanel.Content as IMovableEntityCell;
                        if (cell != null)
                        {
                            // Remove "layout alignment rectangle" if current
                            this.HighlightPanel(tmpPanel, cell);
                        }
                        else
                        {
                            throw new WallboardException("Invalid movable cell type encountered");
                        }

                        tmpPanel.Opacity = m_definitionMgr.Definition.ContentOpacity;

                        if (tmpPanel.Content is QueueStatisticsCellControl)
                        {
                            QueueStatisticsCellControl stat = tmpPanel.Content as QueueStatisticsCellControl;
                            stat.SetColor(m_brushSet);
                        }
                    }
                }

                // BG used
                this.RectangleDragDockPanel.Opacity = 0;
                // The background is restored in the same way as in LayoutRoot_Drop, and the
                // placeholder rectangle is hidden.
                if (m_definitionMgr.Definition.Background != null &&
                    (!string.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageURL) ||
                     !string.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageName)))
                {
                    this.LayoutRoot.Background.Opacity = m_definitionMgr.Definition.Background.Opacity;
                }
                else
                {
                    // CST restores to the custom bg image (which might be nothing)
                    this.LayoutRoot.Background = this.BackgroundImage1;  // Image/Repeating or no bg
                }

                // Restore opacity and back color
                IMovableEntityCell movCell = panel.Content as IMovableEntityCell;
                // The hovered panel gets a solid background: the per-cell scheme colour when that
                // feature is on and a scheme exists, otherwise the shared back brush.
                if (!m_definitionMgr.Definition.PerCellColorScheme || movCell == null || movCell.Statistic == null ||
                    movCell.Statistic.ColourScheme == null)
                {
                    panel.Background = m_brushSet.BackSolidBrush;
                }
                else
                {
                    panel.Background = new SolidColorBrush(movCell.Statistic.ColourScheme.BackgroundColor);
                }
                // The hovered panel is shown at full opacity. The others use the definition's
                // ContentOpacity.
                panel.Opacity = 1.0;
            }
            else
            {
                // A drag-over raised by anything other than a DragDockPanel throws.
                throw new WallboardException("Invalid drag dock panel");     
            }
        }
    }
}
