using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Presents a league table cell of 1 to 2 cells
    /// </summary>
    public partial class LeagueTableCellControl : UserControl, IMovableEntityCell, IStatisticsUpdate
    {
        #region Constants

        /// <summary>
        /// Provide the default rank size.
        /// </summary>
        public const int                        DEFAULT_RANK_SIZE = 10;

        /// <summary>
        /// Provide the default rank type.
        /// </summary>
        public const RankedAgentsCell.RankType  DEFAULT_RANK_TYPE = RankedAgentsCell.RankType.BestCallsWaiting;

        /// <summary>
        /// The vertical split margin for the bottom rank.
        /// </summary>
        private const int               VERTICAL_SPLIT_BOTTOM_CLIP = 70;

        /// <summary>
        /// Define the vertical seperator image offset.
        /// </summary>
        private const int               SEPERATOR_IMAGE_VERTICAL_OFFSET = -15;

        /// <summary>
        /// Define the width of the seperator image.
        /// </summary>
        private const int               SEPERATOR_IMAGE_WIDTH = 344;

        /// <summary>
        /// Define the height of the seperator image.
        /// </summary>
        private const int               SEPERATOR_IMAGE_HEIGHT = 21;

        /// <summary>
        /// Large resize font size.
        /// </summary>
        private const double            RESIZE_FONT_SIZE_LARGE = 40.0;

        /// <summary>
        /// Resize font width.
        /// </summary>
        private const double            RESIZE_WIDTH = 600.0;

        /// <summary>
        /// Size change large delay MS.
        /// </summary>
        private const int               SIZE_CHANGE_LARGE_DELAY_MS = 1500;

        /// <summary>
        /// Clip change delay MS.
        /// </summary>
        private const int               CLIP_CHANGE_DELAY_MS = 1200;

        /// <summary>
        /// Clip retry delay MS.
        /// </summary>
        private const int               CLIP_RETRY_DELAY_MS = 800;

        #endregion

        #region Private fields

        /// <summary>
        /// Provide the ranked agents cell.
        /// </summary>
        private readonly RankedAgentsCell           m_cell;

        /// <summary>
        /// Provide a reference to the wallboard definition manager.
        /// </summary>
        private readonly WallboardDefinitionManager m_definitionMgr;

        /// <summary>
        /// Provide acces to the main page services.
        /// </summary>
        private readonly IMainPageServices          m_mainServices;

        /// <summary>
        /// Provide the brush set used for the custom brush definition.
        /// </summary>
        private readonly BrushSet                   m_brushSet;

        /// <summary>
        /// Is animated text size enabled
        /// </summary>
        private readonly bool                       m_animateTextSize;

        /// <summary>
        /// Provide access to the management service manager when required.
        /// </summary>
        private readonly ManagementServiceManager   m_managementService;

        /// <summary>
        /// Provide the top rank.
        /// </summary>
        private RankedAgentsCellControl             m_topRank;

        /// <summary>
        /// Provide the bottom rank.
        /// </summary>
        private RankedAgentsCellControl             m_bottomRank;

        /// <summary>
        /// Provide the seperator image.
        /// </summary>
        private System.Windows.Controls.Image       m_seperatorImage;

        /// <summary>
        /// Provide the seperator rectangle.
        /// </summary>
        private Rectangle                           m_seperatorRectangle;

        #endregion

        #region Constructors

        /// <summary>
        /// League table cell Constructor
        /// </summary>
        /// <param name="definitionMgr">Provide the definition manager.</param>
        /// <param name="mainServices">Provide the main services</param>
        /// <param name="cell">Provide the cell.</param>
        /// <param name="brushSet">Provide the custom brush set.</param>
        /// <param name="animateTextSize">Determine if animated text size is enabled.</param>
        /// <param name="managementService">Provide access to the management service manager.</param>
        public LeagueTableCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, RankedAgentsCell cell,
            BrushSet brushSet, bool animateTextSize, ManagementServiceManager managementService)
        {
            m_definitionMgr     = definitionMgr;
            m_mainServices      = mainServices;
            m_cell              = cell;
            m_brushSet          = brushSet;
            m_animateTextSize   = animateTextSize;

            // InitializeComponent must run before Render, because Render adds children to
            // LayoutRoot.
            InitializeComponent();

            m_managementService = managementService;

            // render content
            Render(new Point());

            // check for manual layout mode
            if (definitionMgr.Definition.ManualLayoutMode != null && definitionMgr.Definition.ManualLayoutMode.Enabled)
                ThreadingUtility.ExecuteUIFunction(this, ResizeInitialContent, null, SIZE_CHANGE_LARGE_DELAY_MS);

        }

        #endregion

        #region Properties

        /// <summary>
        /// Row span property.
        /// </summary>
        public int RowSpan
        {
            // These properties read from the top list only. m_topRank is always set after
            // construction, because Render sets it or throws.
            get { return m_topRank.RowSpan; }
        }   

        /// <summary>
        /// Column span property.
        /// </summary>
        public int ColumnSpan
        {
            get { return m_topRank.ColumnSpan; }
        }

        /// <summary>
        /// Statistic property.
        /// </summary>
        public QueueStatisticCell Statistic
        {
            get { return m_topRank.Statistic; }
        }

        /// <summary>
        /// Highlighted property.
        /// </summary>
        public bool Highlighted
        {
            get { return m_topRank.Highlighted; }
        }

        /// <summary>
        /// Ranked agents property.
        /// </summary>
        public RankedAgentsCell RankedAgents
        {
            get { return m_topRank.RankedAgents; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Maximize size
        /// </summary>
        /// <param name="size">Size to maximize to</param>
        public void Maximize(Size size)
        {
            if (m_bottomRank != null)
            {
                // Each list gets half the height and the full width. The bottom list is placed at
                // the midpoint.
                var halfSize = new Size(size.Width, size.Height / 2);
                m_topRank.Maximize(halfSize);
                m_bottomRank.Maximize(halfSize);
                Canvas.SetTop(m_bottomRank, halfSize.Height);
                m_topRank.Visibility = Visibility.Visible;
                m_bottomRank.Visibility = Visibility.Visible;
                var fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, RowSpan / 2, ColumnSpan, m_definitionMgr.Definition.AspectRatio);

                // set seperator
                m_seperatorImage.Visibility = Visibility.Visible;
                m_seperatorRectangle.Visibility = Visibility.Visible;
                // Maximize, Minimize and Restore always compute the font from the geometry here,
                // even in manual layout mode. Only Resize and ResizeClipping use the manual font
                // size.
                var top = halfSize.Height - (SEPERATOR_IMAGE_VERTICAL_OFFSET * (fontSize / RESIZE_FONT_SIZE_LARGE));
                Canvas.SetTop(m_seperatorImage, top);
                Canvas.SetTop(m_seperatorRectangle, top);

                // Clipping is applied after a delay, so the rank controls have laid out before
                // their clipping heights are read. ResizeClipping retries on its own until both
                // ranks report a height.
                ThreadingUtility.ExecuteUIFunction(this, ResizeClipping, halfSize, CLIP_CHANGE_DELAY_MS);
            }
            else
            {
                m_topRank.Maximize(size);
                m_topRank.Visibility = Visibility.Visible;
            } // if..else
        }

        /// <summary>
        /// Minimize to size from a maximized state
        /// </summary>
        /// <param name="size">Size to minimize to</param>
        public void Minimize(Size size)
        {
            if (m_bottomRank != null)
            {
                var halfSize = new Size(size.Width, size.Height / 2);
                m_topRank.Minimize(halfSize);
                m_bottomRank.Minimize(halfSize);
                Canvas.SetTop(m_bottomRank, halfSize.Height);
                m_topRank.Visibility = Visibility.Visible;
                m_bottomRank.Visibility = Visibility.Visible;
                var fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, RowSpan / 2, ColumnSpan, m_definitionMgr.Definition.AspectRatio);

                // set seperator
                m_seperatorImage.Visibility = Visibility.Visible;
                m_seperatorRectangle.Visibility = Visibility.Visible;
                var top = halfSize.Height - (SEPERATOR_IMAGE_VERTICAL_OFFSET * (fontSize / RESIZE_FONT_SIZE_LARGE));
                Canvas.SetTop(m_seperatorImage, top);
                Canvas.SetTop(m_seperatorRectangle, top);

                ThreadingUtility.ExecuteUIFunction(this, ResizeClipping, halfSize, CLIP_CHANGE_DELAY_MS);
            }
            else
            {
                m_topRank.Minimize(size);
                m_topRank.Visibility = Visibility.Visible;
            } // if..else
        }

        /// <summary>
        /// Restore from a maximized state to a size.
        /// </summary>
        /// <param name="size">Size to restore to</param>
        public void Restore(Size size)
        {
            if (m_bottomRank != null)
            {
                var halfSize = new Size(size.Width, size.Height / 2);
                m_topRank.Restore(halfSize);
                m_bottomRank.Restore(halfSize);
                Canvas.SetTop(m_bottomRank, halfSize.Height);
                m_topRank.Visibility = Visibility.Visible;
                m_bottomRank.Visibility = Visibility.Visible;
                var fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, RowSpan / 2, ColumnSpan, m_definitionMgr.Definition.AspectRatio);

                // set seperator
                m_seperatorImage.Visibility = Visibility.Visible;
                m_seperatorRectangle.Visibility = Visibility.Visible;
                var top = halfSize.Height - (SEPERATOR_IMAGE_VERTICAL_OFFSET * (fontSize / RESIZE_FONT_SIZE_LARGE));
                Canvas.SetTop(m_seperatorImage, top);
                Canvas.SetTop(m_seperatorRectangle, top);

                ThreadingUtility.ExecuteUIFunction(this, ResizeClipping, halfSize, CLIP_CHANGE_DELAY_MS);
            }
            else
            {
                m_topRank.Restore(size);
                m_topRank.Visibility = Visibility.Visible;
            } // if..else
        }

        /// <summary>
        /// Resize to size taking into consideration a maximized or minimized state.
        /// </summary>
        /// <param name="size">size to resize to</param>
        public void Resize(Size size)
        {
            if (m_bottomRank != null)
            {
                var halfSize = new Size(size.Width, size.Height / 2);
                m_topRank.Resize(halfSize);
                m_bottomRank.Resize(halfSize);
                Canvas.SetTop(m_bottomRank, halfSize.Height);
                m_topRank.Visibility = Visibility.Visible;
                m_bottomRank.Visibility = Visibility.Visible;

                double fontSize;
                // In manual layout mode the font size comes from the cell's own stored value, not
                // from the cell geometry. The divider position and the bottom clip then follow the
                // user's font choice.
                if (m_definitionMgr.Definition.ManualLayoutMode == null || !m_definitionMgr.Definition.ManualLayoutMode.Enabled)
                    fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, RowSpan / 2, ColumnSpan, m_definitionMgr.Definition.AspectRatio);
                else
                    fontSize = m_cell.ManualFontSize.Size;

                // set seperator
                m_seperatorImage.Visibility = Visibility.Visible;
                m_seperatorRectangle.Visibility = Visibility.Visible;
                // SEPERATOR_IMAGE_VERTICAL_OFFSET is negative, so subtracting it moves the divider
                // below the midpoint by an amount that grows with the font. Example: a 300 pixel
                // cell has a 150 pixel half. A 20pt font gives 150 - (-15 * 0.5) = 157.5. A 40pt
                // font gives 165.
                var top = halfSize.Height - (SEPERATOR_IMAGE_VERTICAL_OFFSET * (fontSize / RESIZE_FONT_SIZE_LARGE));
                Canvas.SetTop(m_seperatorImage, top);
                Canvas.SetTop(m_seperatorRectangle, top);
                var scaleTransform = new ScaleTransform();
                // Only the width is stretched, so the divider image spans the whole cell while
                // keeping its own height. Example: a 688 pixel wide cell gives ScaleX = 688 / 344
                // = 2.0.
                scaleTransform.ScaleX = size.Width / SEPERATOR_IMAGE_WIDTH;
                scaleTransform.ScaleY = 1.0;
                TransformHelper.SetScaleTransform(m_seperatorImage, scaleTransform);
                m_seperatorRectangle.Width = size.Width;

                //  resolve clipping
                ThreadingUtility.ExecuteUIFunction(this, ResizeClipping, halfSize, CLIP_CHANGE_DELAY_MS);
            }
            else
            {
                m_topRank.Resize(size);
                m_topRank.Visibility = Visibility.Visible;
            } // if..else
        }

        /// <summary>
        /// Close the control.
        /// </summary>
        /// <param name="reason">Reason for the close</param>
        public void Close(CloseReason reason)
        {
            m_topRank.Close(reason);

            // remove handlers
            m_topRank.SettingsChanged -= LeagueTableCellControl_SettingsChanged;
            m_topRank.ShowDataChanged -= LeagueTableCellControl_ShowDataChanged;
            m_topRank.HighlightChanged -= LeagueTableCellControl_HighlightChanged;
            m_topRank.ManualSizeChanged -= LeagueTableCellControl_ManualSizeChanged;
            m_topRank.ColorSchemeChanged -= LeagueTableCellControl_ColorSchemeChanged;

            if (m_bottomRank != null)
            {
                m_bottomRank.Close(reason);
                // Transforms on the divider image are cleared only when two lists were shown,
                // since only then does Resize set a scale on it.
                TransformHelper.ClearAllTransforms(m_seperatorImage);

                // remove handlers
                m_bottomRank.SettingsChanged -= LeagueTableCellControl_SettingsChanged;
                m_bottomRank.ShowDataChanged -= LeagueTableCellControl_ShowDataChanged;
                m_bottomRank.HighlightChanged -= LeagueTableCellControl_HighlightChanged;
                m_bottomRank.ManualSizeChanged -= LeagueTableCellControl_ManualSizeChanged;
                m_bottomRank.ColorSchemeChanged -= LeagueTableCellControl_ColorSchemeChanged;
            }

            // The children are cleared only after the handlers are detached, so no events reach
            // this control after it closes.
            LayoutRoot.Children.Clear();
        }

        /// <summary>
        /// Before close - check if cell can be closed.
        /// </summary>
        /// <returns>Provide reason if cannot be closed or empty string if it can</returns>
        public string BeforeClose()
        {
            return string.Empty;
        }

        /// <summary>
        /// Set the colors of the cells.
        /// </summary>
        /// <param name="brushSet">Provide the brush set.</param>
        public void SetColor(BrushSet brushSet)
        {
            // set the colors
            m_topRank.SetColor(brushSet);

            if (m_bottomRank != null)
                m_bottomRank.SetColor(brushSet);
        }

        /// <summary>
        /// Set the font family of the cells.
        /// </summary>
        /// <param name="familyName">Provide the family name of the font to set.</param>
        public void SetFontFamily(FontFamily familyName)
        {
            // set the font family colors
            m_topRank.SetFontFamily(familyName);

            if (m_bottomRank != null)
                m_bottomRank.SetFontFamily(familyName);
        }

        /// <summary>
        /// Update this control with the latest statistic value.
        /// </summary>
        /// <param name="value">Provide the latest statistic value.</param>
        /// <param name="updated">Provide an indication flag determining if the update was actual or not.</param>
        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
            // replaced by method with one command
        }      

        /// <summary>
        /// Refresh supervisor view settings.
        /// </summary>
        public void RefreshSupervisorViewSettings()
        {
            // no supervisor view exists
        }

        /// <summary>
        /// Refresh alarm settings.
        /// </summary>
        public void RefreshAlarmSettings()
        {
            // no supervisor view exists
        }

        /// <summary>
        /// Refresh the update interval.
        /// </summary>
        public void RefreshUpdateInterval()
        {
            // no supervisor operations that use update interval
        }

        /// <summary>
        /// Refresh per cell colours when the option is enabled or disabled.
        /// </summary>
        public void RefreshPerCellColours()
        {
            m_topRank.RefreshPerCellColours();

            if (m_bottomRank != null)
                m_bottomRank.RefreshPerCellColours();

            // check for the loading of this item
            if (m_seperatorRectangle != null)
            {
                // The divider is blended from the cell's own background and the end colour of the
                // board's background range, but only when per-cell colours are enabled. Otherwise
                // the divider uses the shared brush.
                if (m_definitionMgr.Definition.PerCellColorScheme && m_cell.ColourScheme != null)
                    m_seperatorRectangle.Fill = GraphicsStyleManager.CreateSolidIntermediateBrush(m_cell.ColourScheme.BackgroundColor, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                else
                    m_seperatorRectangle.Fill = m_brushSet.BackSolidInterBrush;
            } // if
        }

        /// <summary>
        /// Reset the manual font size - usually method is used when name change event fires on child control.
        /// </summary>
        public void ResetManualFontSize()
        {
            // pass onto the rank controls
            m_topRank.ResetManualFontSize();

            if (m_bottomRank != null)
                m_bottomRank.ResetManualFontSize();
        }

        /// <summary>
        /// Set the manual font setting for all dependent controls.
        /// </summary>
        public void SetManualFontSize()
        {
            // pass onto the rank controls
            m_topRank.SetManualFontSize();

            if (m_bottomRank != null)
                m_bottomRank.SetManualFontSize();
        }

        /// <summary>
        /// Notify controls that cell is resizing.
        /// </summary>
        /// <param name="resizing">Provide flag indicator.</param>
        public void NotifyResizing(bool resizing)
        {
            // pass onto the rank controls
            m_topRank.NotifyResizing(resizing);

            if (m_bottomRank != null)
                m_bottomRank.NotifyResizing(resizing);
        }

        /// <summary>
        /// Notify controls that cell is suspended - progress followed prompt.
        /// </summary>
        /// <param name="suspend">Provide flag indicator.</param>
        public void NotifySuspend(bool suspend)
        {
            // pass onto the rank controls
            m_topRank.NotifySuspend(suspend);

            if (m_bottomRank != null)
                m_bottomRank.NotifySuspend(suspend);
        }

        /// <summary>
        /// Handle drag drop.
        /// </summary>
        /// <param name="item">Provide the dragged item.</param>
        /// <param name="mousePoint">Provide the mouse poiint.</param>
        /// <param name="failureMessage">Provide the failure message is rejected.</param>
        /// <returns>Provide true if the drop was accepted.</returns>
        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            // handle as for statistic - league table controls handle as per statistic
            var success = m_topRank.HandleDragDrop(item, mousePoint, out failureMessage);

            // The drop is passed to the bottom list only if the top list accepted it. The result
            // of the bottom list then replaces the overall result and the failure message.
            if (success && m_bottomRank != null)
            {
                // Both lists are hidden while they rebuild for the new content. The delayed
                // ResizeInitialContent makes them visible again at the current cell size.
                m_topRank.Visibility = Visibility.Collapsed;
                m_bottomRank.Visibility = Visibility.Collapsed;
                success = m_bottomRank.HandleDragDrop(item, mousePoint, out failureMessage);
                // The layout is redone after the delay, since the lists may change size after the
                // drop.
                ThreadingUtility.ExecuteUIFunction(this, ResizeInitialContent, null, SIZE_CHANGE_LARGE_DELAY_MS); // adjust overlays
            } // if

            return success;
        }

        /// <summary>
        /// Update all statistics within a single command: Implements interface method.
        /// </summary>
        /// <param name="values">Provide the values and related queue statistic.</param>
        /// <param name="updated">Provide an indication flag determining if the update was actual or not.</param>
        /// <param name="modified">Provide flag indicating that there has been a check edit operation</param>
        /// <param name="completedEvent">Notify the completed event when completed.</param>
        public void UpdateStatistics(Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, bool? updated, bool modified, System.Threading.ManualResetEvent completedEvent)
        {
            m_topRank.UpdateStatistics(values, updated, modified, completedEvent);

            if (m_bottomRank != null)
                m_bottomRank.UpdateStatistics(values, updated, modified, completedEvent);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// League table top cell settings changed event handler raised after a change to the league table has been performed from
        /// the agent data setting dialog.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments</param>
        private void LeagueTableCellControl_SettingsChanged(object sender, RankedAgentsCellControl.DialogPositionEventsArg e)
        {
            // clear statistics
            m_topRank.ClearStatistics();

            // The clear statistics, close, clear children and render sequence fully rebuilds both
            // lists from the changed cell settings. The rank type may have changed between single
            // and top and bottom lists.
            if (m_bottomRank != null)
                m_bottomRank.ClearStatistics();

            // remove visuals
            m_topRank.Close(CloseReason.Settings);

            if (m_bottomRank != null)
                m_bottomRank.Close(CloseReason.Settings);

            LayoutRoot.Children.Clear();
            
            // redraw using changes
            Render(e.Position);

            // render and adjust overlays
            ThreadingUtility.ExecuteUIFunction(this, ResizeInitialContent, null, SIZE_CHANGE_LARGE_DELAY_MS); // adjust overlays
        }

        /// <summary>
        /// League table cell highlight changed raised when a cell is manually highlighted.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments</param>
        private void LeagueTableCellControl_HighlightChanged(object sender, EventArgs e)
        {
            if (m_bottomRank != null)
            {
                // A highlight on one list is mirrored onto the other list. The second argument is
                // passed as true in every call here, so the mirrored change does not bounce back
                // as a new highlight event.
                if (sender.Equals(m_topRank))
                    m_bottomRank.SetHighlighted(m_topRank.Highlighted, true);
                else
                    m_topRank.SetHighlighted(m_bottomRank.Highlighted, true);
            } // if
        }

        /// <summary>
        /// League table cell manual size changed raised when a cell manual size change is triggered.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments</param>
        private void LeagueTableCellControl_ManualSizeChanged(object sender, EventArgs e)
        {
            if (m_bottomRank != null)
            {
                // A manual font change on one list is copied to the other list, so both lists keep
                // the same font size.
                if (sender.Equals(m_topRank))
                    m_bottomRank.SetManualFontSize();
                else
                    m_topRank.SetManualFontSize();
            } // if
        }

        /// <summary>
        /// League table cell color scheme changed event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments</param>
        private void LeagueTableCellControl_ColorSchemeChanged(object sender, EventArgs e)
        {
            // update the seperator rectangle
            if (m_seperatorRectangle != null)
            {
                // Unlike RefreshPerCellColours, this does not check PerCellColorScheme. Any colour
                // scheme on the cell tints the divider.
                if (m_cell.ColourScheme != null) 
                    m_seperatorRectangle.Fill = GraphicsStyleManager.CreateSolidIntermediateBrush(m_cell.ColourScheme.BackgroundColor, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                else
                    m_seperatorRectangle.Fill = m_brushSet.BackSolidInterBrush;
            } // if

            // pass off to the corresponding rank to manage the colour changes, if not sender then we ignore
            if (m_bottomRank != null)
            {
                // Only the list that did not raise the event is refreshed; the sender has already
                // applied its own colours. In single list mode the divider check above covers the
                // rest.
                if (sender.Equals(m_topRank))
                    m_bottomRank.RefreshPerCellColours();
                else
                    m_topRank.RefreshPerCellColours();
            } // if
        }

        /// <summary>
        /// League table agent data changed event handler raised after a change to the league tables agent data has been performed from
        /// the agent data setting dialog.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments</param>
        private void LeagueTableCellControl_ShowDataChanged(object sender, RankedAgentsCellControl.DialogPositionEventsArg e)
        {
            // clear statistics
            m_topRank.ClearStatistics();

            // This is the same rebuild as for a settings change. It also handles a change to the
            // data shown by either list.
            if (m_bottomRank != null)
                m_bottomRank.ClearStatistics();

            // remove visuals
            m_topRank.Close(CloseReason.Settings);

            if (m_bottomRank != null)
                m_bottomRank.Close(CloseReason.Settings);

            LayoutRoot.Children.Clear();

            // redraw using changes
            Render(e.Position);

            // render and adjust overlays
            ThreadingUtility.ExecuteUIFunction(this, ResizeInitialContent, null, SIZE_CHANGE_LARGE_DELAY_MS); // adjust overlays
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Render items.
        /// </summary>
        /// <param name="position">Provide the initial position.</param>
        private void Render(Point position)
        {
            // The single list types create no divider and no bottom list, and do not subscribe to
            // highlight or manual size changes. Every method that uses the bottom list checks it
            // for null first.
            if (m_cell.Type == RankedAgentsCell.RankType.BestCallsWaiting || m_cell.Type == RankedAgentsCell.RankType.TopAgents )
            {
                // provide top cell only, but create build the widget with both cells
                m_topRank = new RankedAgentsCellControl(m_definitionMgr, m_mainServices, m_cell, true, false, m_brushSet, m_animateTextSize, m_managementService, position);
                m_topRank.Name = VisualControlTreeUtility.GetRandomName<RankedAgentsCellControl>();
                m_topRank.SettingsChanged += LeagueTableCellControl_SettingsChanged;
                m_topRank.ShowDataChanged += LeagueTableCellControl_ShowDataChanged;
                m_topRank.ColorSchemeChanged += LeagueTableCellControl_ColorSchemeChanged;
                // All children start collapsed. They become visible only once a Maximize,
                // Minimize, Restore or Resize call has sized them.
                m_topRank.Visibility = Visibility.Collapsed;
                LayoutRoot.Children.Add(m_topRank);

                m_bottomRank = null;
            }
            else if (m_cell.Type == RankedAgentsCell.RankType.BestAndWorstAgents)
            {
                // add both cells
                m_topRank = new RankedAgentsCellControl(m_definitionMgr, m_mainServices, m_cell, true, true, m_brushSet, m_animateTextSize, m_managementService, position);
                m_topRank.Name = VisualControlTreeUtility.GetRandomName<RankedAgentsCellControl>();
                m_topRank.SettingsChanged += LeagueTableCellControl_SettingsChanged;
                m_topRank.ShowDataChanged += LeagueTableCellControl_ShowDataChanged;
                m_topRank.HighlightChanged += LeagueTableCellControl_HighlightChanged;
                m_topRank.ManualSizeChanged += LeagueTableCellControl_ManualSizeChanged;
                m_topRank.ColorSchemeChanged += LeagueTableCellControl_ColorSchemeChanged;
                m_topRank.Visibility = Visibility.Collapsed;
                LayoutRoot.Children.Add(m_topRank);

                // use png bitmap
                var seperatorBitmapImage = new BitmapImage();
                seperatorBitmapImage.UriSource = new Uri("Images/rank_seperator.png", UriKind.Relative);
                m_seperatorImage = new System.Windows.Controls.Image();
                m_seperatorImage.Name = VisualControlTreeUtility.GetRandomName<System.Windows.Controls.Image>();
                m_seperatorImage.Source = seperatorBitmapImage;
                m_seperatorImage.Visibility = Visibility.Collapsed;
                LayoutRoot.Children.Add(m_seperatorImage);
                // The divider image is drawn above the coloured rectangle, which is set to z-index
                // 1 below.
                Canvas.SetZIndex(m_seperatorImage, 2);

                // seperator rectangle provides colour distinction between rank cells
                m_seperatorRectangle = new Rectangle();
                m_seperatorRectangle.Name = VisualControlTreeUtility.GetRandomName<Rectangle>();
                if (m_definitionMgr.Definition.PerCellColorScheme && m_cell.ColourScheme != null) 
                    m_seperatorRectangle.Fill = GraphicsStyleManager.CreateSolidIntermediateBrush(m_cell.ColourScheme.BackgroundColor, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                else
                    m_seperatorRectangle.Fill = m_brushSet.BackSolidInterBrush;

                m_seperatorRectangle.Visibility = Visibility.Collapsed;
                // The rectangle keeps the fixed image height. Only its width follows the cell, set
                // in Resize.
                m_seperatorRectangle.Height = SEPERATOR_IMAGE_HEIGHT;
                LayoutRoot.Children.Add(m_seperatorRectangle);
                Canvas.SetZIndex(m_seperatorRectangle, 1);
        
                m_bottomRank = new RankedAgentsCellControl(m_definitionMgr, m_mainServices, m_cell, false, true, m_brushSet, m_animateTextSize, m_managementService, new Point()) ;
                m_bottomRank.Name = VisualControlTreeUtility.GetRandomName<RankedAgentsCellControl>();
                m_bottomRank.SettingsChanged += LeagueTableCellControl_SettingsChanged;
                m_bottomRank.ShowDataChanged += LeagueTableCellControl_ShowDataChanged;
                m_bottomRank.HighlightChanged += LeagueTableCellControl_HighlightChanged;
                m_bottomRank.ManualSizeChanged += LeagueTableCellControl_ManualSizeChanged;
                m_bottomRank.ColorSchemeChanged += LeagueTableCellControl_ColorSchemeChanged;

                m_bottomRank.Visibility = Visibility.Collapsed;
                LayoutRoot.Children.Add(m_bottomRank);
            }
            else
            {
                // Any rank type other than the three handled here makes construction fail.
                throw new WallboardException("Invalid rank cell type") ;
            }
        }

        /// <summary>
        /// Resize initial content.
        /// </summary>
        /// <param name="param">Provide the parameter.</param>
        private void ResizeInitialContent(object param)
        {
            // check for existing parent
            if (Parent == null)
                return;

            if (m_bottomRank != null)
            {
                // Old clips are removed before resizing, so a clip sized for the previous layout
                // cannot hide content.
                m_topRank.Clip = Geometry.Empty;
                m_bottomRank.Clip = Geometry.Empty;
            } // if

            // get cell size
            var size = m_mainServices.GetCellSize(this);
            // A cell size of Size.Empty means no size is known yet, so nothing is resized.
            if (!size.Equals(Size.Empty))
                Resize(size);
        }

        /// <summary>
        /// Resize clipping.
        /// </summary>
        /// <param name="param">Provide the parameter.</param>
        private void ResizeClipping(object param)
        {
            var size = (Size)param;

            double fontSize;
            if (m_definitionMgr.Definition.ManualLayoutMode == null || !m_definitionMgr.Definition.ManualLayoutMode.Enabled)
                fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, RowSpan / 2, ColumnSpan, m_definitionMgr.Definition.AspectRatio);
            else
                fontSize = m_cell.ManualFontSize.Size;

            // call clipping method on sub-controls
            double topHeight;
            double bottomHeight;
            if (m_bottomRank != null && m_topRank.GetClippingHeight(out topHeight) && m_bottomRank.GetClippingHeight(out bottomHeight))
            {
                // A height of zero or less removes the clip, so the list is shown uncropped.
                if (topHeight > 0)
                {
                    var topClip = new RectangleGeometry();
                    topClip.Rect = new Rect(0, 0, size.Width, topHeight);
                    m_topRank.Clip = topClip;
                }
                else
                {
                    m_topRank.Clip = null;
                }

                if (bottomHeight > 0)
                {
                    var bottomClip = new RectangleGeometry();
                    // The bottom clip starts below the top edge of the bottom list by a margin
                    // scaled with the font. Example: a 20pt font against the 40pt reference gives
                    // a start of 70 * 0.5 = 35 pixels. A 40pt font gives the full 70 pixels.
                    bottomClip.Rect = new Rect(0, (VERTICAL_SPLIT_BOTTOM_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE)), size.Width, bottomHeight);
                    m_bottomRank.Clip = bottomClip;
                }
                else
                {
                    m_bottomRank.Clip = null;
                }
            }
            else
            {
                // Neither rank has reported a clipping height yet, or this is a single list. The
                // same clip pass is queued again after a shorter delay. Nothing stops the retry,
                // so with a single list this keeps rescheduling itself for as long as the control
                // exists.
                ThreadingUtility.ExecuteUIFunction(this, ResizeClipping, size, CLIP_RETRY_DELAY_MS);
            } // if..else
        }

        #endregion
    }
}
