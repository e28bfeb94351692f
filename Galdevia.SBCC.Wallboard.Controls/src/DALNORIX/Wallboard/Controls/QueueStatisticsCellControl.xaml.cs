/*
 * Hosts a grid of statistic panels for one queue inside DragDockPanelHost1. It builds one
 * DragDockPanel holding a QueueStatisticCellControl for each entry of the QueueStatisticsCell it
 * is given, and keeps that cell's row and column spans in step with the host grid as statistics
 * are dropped in, dragged or closed. Most public operations fan out over
 * DragDockPanelHost1.Children: they skip children that are not DragDockPanels and throw
 * WallboardException for a panel whose content is not a QueueStatisticCellControl. Grid changes
 * run in ExpandGrid and CollapseGrid under the shared m_syncGridOperations lock, are followed by
 * SetMovableEntriesDirty, and reach the owner through delayed Row/Column Expanded and Collapsed
 * events. Writes to the cell definition are bracketed by m_definitionMgr.Lock and Unlock, and the
 * StatisticsSettings popup is set up again whenever fonts, colours or view settings change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using FontStyle = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.FontStyle;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class QueueStatisticsCellControl : IMovableEntityCell, IStatisticsUpdate
    {
        /// <summary>
        /// The queue cell definition this control renders and edits in place. Its StatisticCells,
        /// RowSpan, ColumnSpan, ManualFontSize and QueueTitle are all written by this class, so the
        /// object returned by Statistics and GetDefinitionStatistics carries every layout change.
        /// </summary>
        private readonly QueueStatisticsCell m_cell;
        /// <summary>
        /// Supplies the wallboard Definition (PerCellColorScheme, ManualLayoutMode,
        /// ContentOpacity), plus the Lock, Unlock and SetMovableEntriesDirty calls that bracket
        /// each change to m_cell.
        /// </summary>
        private readonly WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// Owner-side services: getting and setting the header font size for this control, and the
        /// PanelDrop and PanelDragOver handlers attached to every panel.
        /// </summary>
        private readonly IMainPageServices m_mainServices;
        /// <summary>
        /// Brushes for panel backgrounds and, when no per-cell colour scheme applies, for the
        /// border. It is passed unchanged to every child control built in Render and ExpandGrid.
        /// </summary>
        private readonly BrushSet m_brushSet;
        /// <summary>
        /// Settings popup for this cell. Its Setup is called again after every font, colour or view
        /// change so the popup shows current values, and Close unhooks, hides and closes it.
        /// </summary>
        private readonly StatisticsSettings m_statisticsSettings1 = new StatisticsSettings();
        /// <summary>
        /// Stamped as ViewId on each StatisticCell created by a drop in ExpandGrid.
        /// </summary>
        private readonly int m_supervisorViewId;

        /// <summary>
        /// Lock object supplied by the owner. It is held around each ExpandGrid and CollapseGrid
        /// call, so grid reshapes from drops, drags, closes and child expand requests never
        /// interleave.
        /// </summary>
        private readonly object m_syncGridOperations;
        /// <summary>
        /// Passed to every child control. When true, Panel_DragStarted also blurs the dragged
        /// panel.
        /// </summary>
        private readonly bool m_animateTextSize;
        /// <summary>
        /// Starts false. The first UpdateStatistics call applies the manual font size and sets it
        /// to true, so later updates skip that step.
        /// </summary>
        private bool m_initializing;

        /// <summary>
        /// Delay in milliseconds handed to ThreadingUtility.ExecuteUIFunction before the Row/Column
        /// Expanded and Collapsed events are raised to the owner.
        /// </summary>
        private const int PARENT_COLLAPSE_DELAY_MS = 1000;
        /// <summary>
        /// Delay in milliseconds for the deferred minimize, maximize and restore of child panels,
        /// both for the whole control and for a single panel.
        /// </summary>
        private const int SIZE_CHANGE_DELAY_MS = 1500;
        /// <summary>
        /// Length of the DragDockPanelHost1 panel animation, set once in Render.
        /// </summary>
        private const int DRAG_PANEL_DURATION_MS = 700;
        /// <summary>
        /// Fraction of the host width used as MinimizedColumnWidth when a panel is maximized; a
        /// host 1000 pixels wide gives minimized columns 300 pixels wide.
        /// </summary>
        private const double MINIMIZED_PANEL_PROPORTION = 0.3;
        /// <summary>
        /// Width of the edge band that counts as an expand drop, measured at a host width of
        /// RESIZE_WIDTH and scaled to the actual width in ExpandGrid.
        /// </summary>
        private const int BORDER_DROP_SIZE = 30;
        /// <summary>
        /// Reference host width against which BORDER_DROP_SIZE is scaled.
        /// </summary>
        private const int RESIZE_WIDTH = 800;

        /// <summary>
        /// InitializeComponent must run before the named elements (DragDockPanelHost1,
        /// SettingsMenuItem, Border1) are touched. The settings popup is set up and hooked before
        /// Render builds the child panels from the cell definition, so the popup already exists
        /// when the first panel appears.
        /// </summary>
        public QueueStatisticsCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, QueueStatisticsCell cell, int supervisorViewId, BrushSet brushSet, object syncGridOperations, bool animateTextSize)
        {
            m_cell = cell;
            m_definitionMgr = definitionMgr;
            m_mainServices = mainServices;
            m_supervisorViewId = supervisorViewId;
            m_brushSet = brushSet;
            m_syncGridOperations = syncGridOperations;
            m_animateTextSize = animateTextSize;

            InitializeComponent();

            // Small change to get inner drop panels to work with dock panels
            DragDockPanelHost1.DockPanelsMode = true;

            // The localized UI has to be setup earlier
            // than normal before any dialog access takes place
            SetupLocalizedUI();

            // Setup and hook up popup window
            m_statisticsSettings1.Setup(
                    m_definitionMgr, 
                    m_cell,
                    ViewSettingsManager.Settings);
            // Both handlers are removed again in Close. The font size handler reads
            // m_cell.ManualFontSize.Size, so it expects a stored size at the time the popup raises
            // the event.
            m_statisticsSettings1.ManualFontSizeChanged += StatisticsSettings_ManualFontSizeChanged;
            m_statisticsSettings1.ColorSchemeChanged += StatisticsSettings_ColorSchemeChanged;

            // Builds one panel per stored statistic and sets the border brush.
            Render();
        }

        // Properties

        #region Properties

        public int RowSpan
        {
            // This control itself always occupies one row and one column of its owner's grid; the
            // spans of the inner grid are kept on m_cell instead.
            get { return 1; }
        }

        public int ColumnSpan
        {
            get { return 1; }
        }

        /// <summary>
        /// Returns a new QueueStatisticCell on each call that carries only the cell's ColourScheme,
        /// so two reads never give the same instance.
        /// </summary>
        public QueueStatisticCell Statistic
        {
            get
            {
                return new QueueStatisticCell()
                {
                    ColourScheme = m_cell.ColourScheme
                };
            }
        }

        /// <summary>
        /// Returns the live definition object, not a copy, so callers see later layout edits.
        /// </summary>
        public QueueStatisticsCell Statistics
        {
            get { return m_cell; }
        }

        /// <summary>
        /// Always false for this control.
        /// </summary>
        public bool Highlighted
        {
            get { return false; }
        }

        #endregion

        // Events

        #region Events

        public event EventHandler RowCollapsed;
        /// <summary>
        /// ColumnCollapsed and RowCollapsed are raised by CollapseGrid through a delayed call once
        /// m_cell's spans shrink, so the owner can lay out its own grid again.
        /// </summary>
        public event EventHandler ColumnCollapsed;

        /// <summary>
        /// Raised by ExpandGrid only when m_cell's span actually grows. When a single drop grows
        /// both dimensions, only RowExpanded is raised.
        /// </summary>
        public event EventHandler RowExpanded;
        public event EventHandler ColumnExpanded;

        /// <summary>
        /// Raised after a colour change from the settings popup, once the border brush has been
        /// updated.
        /// </summary>
        public event EventHandler ColorSchemeChanged;
        /// <summary>
        /// Relays ViewSettingsChanged from any child statistic control with its original event
        /// arguments.
        /// </summary>
        public event StatisticSettings.ViewSettingsChangedEventHandler ViewSettingsChanged;

        #endregion

        // Methods

        #region Methods

        public void UpdateStatistics(Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, bool? updated, bool modified, ManualResetEvent completedEvent)
        {
            // Child values are pushed only when modified is true. Each child's value is looked up
            // by that child's Statistic, so a child with no matching key keeps what it already
            // shows.
            if (modified)
            {
                foreach (UIElement item in DragDockPanelHost1.Children)
                {
                    var ddp = item as DragDockPanel;
                    if (ddp != null)
                    {
                        if (ddp.Content is QueueStatisticCellControl)
                        {
                            var statControl = ddp.Content as QueueStatisticCellControl;

                            // ContainsKey compares by the key type's Equals and GetHashCode, so a
                            // child's Statistic must match a dictionary key under those to be
                            // updated.
                            if (statControl.Statistic != null
                                && values.ContainsKey(statControl.Statistic))
                            {
                                statControl.UpdateStatistic(values[statControl.Statistic], updated);
                            }
                        }
                        else
                            throw new WallboardException("Invalid movable cell type encountered");
                    }
                }
            }

            // Runs on the first call whether or not modified is set. On that call m_initializing
            // is false, so SetManualFontSize runs and the flag becomes true; every later call
            // skips it.
            if (m_initializing == false)
            {
                SetManualFontSize();
                m_initializing = true;
            }
        }

        /// <summary>
        /// This control shows no single value of its own and ignores the value; statistic values
        /// reach the child panels through UpdateStatistics instead.
        /// </summary>
        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
            return;
        }

        /// <summary>
        /// Forwards the refresh to every child control; panels are visited in the host's Children
        /// order.
        /// </summary>
        public void RefreshSupervisorViewSettings()
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.RefreshSupervisorViewSettings();
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// No alarm state is held at this level, so this and RefreshUpdateInterval do nothing here.
        /// </summary>
        public void RefreshAlarmSettings()
        {
        }

        public void RefreshUpdateInterval()
        {
        }

        /// <summary>
        /// Children are recoloured first. Then this control's border is set from the current scheme
        /// and the popup is set up again, so it shows the scheme now in force.
        /// </summary>
        public void RefreshPerCellColours()
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.RefreshPerCellColours();
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }

            // The cell's own background colour is used only when the definition enables per-cell
            // schemes and this cell has a scheme; otherwise the shared solid back brush is used.
            if (m_definitionMgr.Definition.PerCellColorScheme
            && m_cell.ColourScheme != null)
            {
                Border1.BorderBrush =
                    new System.Windows.Media.SolidColorBrush(m_cell.ColourScheme.BackgroundColor);
            }
            else
            {
                Border1.BorderBrush =
                    m_brushSet.BackSolidBrush;
            }

            // Just refresh ViewSettings
            m_statisticsSettings1.Setup(
                    m_definitionMgr,
                    m_cell,
                    ViewSettingsManager.Settings);
        }

        /// <summary>
        /// Resets every child first. Then, only in manual layout mode, the definition's
        /// ResetFontSize is applied to this control's header and stored on the cell.
        /// </summary>
        public void ResetManualFontSize()
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.ResetManualFontSize();
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }

            if (m_definitionMgr.Definition.ManualLayoutMode != null
            && m_definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                // Applied to the header straight away, even when the stored value already equals
                // it.
                SetManualFontSize(m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize);

                // Optimise Saving
                if (m_cell.ManualFontSize == null
                || m_cell.ManualFontSize.Size != m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize)
                {
                    // Example: a stored size of 24 with ResetFontSize 16 replaces the stored
                    // FontStyle and marks the definition dirty; a stored 16 skips both.
                    m_definitionMgr.Lock();
                    {
                        // A new FontStyle replaces the previous one rather than changing Size on
                        // it, so values held on the previous FontStyle are not carried over.
                        m_cell.ManualFontSize = new FontStyle();
                        m_cell.ManualFontSize.Size = m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize;
                    }
                    m_definitionMgr.Unlock();

                    m_definitionMgr.SetMovableEntriesDirty();
                }

                // Refresh selection panel
                m_statisticsSettings1.Setup(m_definitionMgr, m_cell, ViewSettingsManager.Settings);
            }
        }

        /// <summary>
        /// In manual layout mode, a cell with no stored size takes the current header size, which
        /// is saved but not applied again. A stored size is pushed to the header. Outside manual
        /// mode nothing is stored or applied, but the popup is still refreshed and every child is
        /// still visited.
        /// </summary>
        public void SetManualFontSize()
        {
            if (m_definitionMgr.Definition.ManualLayoutMode != null
            && m_definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                if (m_cell.ManualFontSize == null)
                {
                    // The definition is locked only while m_cell is written; it is marked dirty
                    // after the unlock.
                    m_definitionMgr.Lock();
                    {
                        m_cell.ManualFontSize = new FontStyle();
                        // Math.Round rounds half to even by default, so a header size of 17.6 is
                        // stored as 18, 18.5 as 18 and 19.5 as 20.
                        m_cell.ManualFontSize.Size = (int)Math.Round(m_mainServices.GetPanelHeaderFontSize(this));
                    }
                    m_definitionMgr.Unlock();

                    m_definitionMgr.SetMovableEntriesDirty();
                }
                else
                {
                    SetManualFontSize(m_cell.ManualFontSize.Size);
                }
            }

            // Refresh selection panel
            m_statisticsSettings1.Setup(
                    m_definitionMgr,
                    m_cell,
                    ViewSettingsManager.Settings);

            // Children are handled after this control here, the reverse of ResetManualFontSize.
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.SetManualFontSize();
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// Disables this control's context menu while resizing is true and enables it again when it
        /// is false.
        /// </summary>
        public void NotifyResizing(bool resizing)
        {
            ContextMenuController.DisableMenu(resizing, this);
        }

        /// <summary>
        /// Suspension has no effect on this control.
        /// </summary>
        public void NotifySuspend(bool suspend)
        {
            return;
        }

        /// <summary>
        /// Each child is sized from its own panel's ActualWidth and ActualHeight. Panels whose
        /// width or height fails GraphicsStyleManager.VerifyActualPosition are skipped without an
        /// error.
        /// </summary>
        public void Resize(System.Windows.Size size)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null && GraphicsStyleManager.VerifyActualPosition(ddp.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(ddp.ActualHeight))
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;

                        var ddpSize = new System.Windows.Size(ddp.ActualWidth, ddp.ActualHeight);
                        statControl.Resize(ddpSize);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// Passes the font family to every child; this control's own header font is not changed
        /// here.
        /// </summary>
        public void SetFontFamily(System.Windows.Media.FontFamily fontFamily)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.SetFontFamily(fontFamily);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// Passes the animation type to every child.
        /// </summary>
        public void SetAnimationType(AnimationType animationType)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.SetAnimationType(animationType);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// The popup is refreshed before the brush set is handed to the children. The brushSet
        /// argument goes only to the children; this control's border and panel backgrounds keep
        /// m_brushSet.
        /// </summary>
        public void SetColor(BrushSet brushSet)
        {
            // Refresh selection panel
            m_statisticsSettings1.Setup(
                    m_definitionMgr,
                    m_cell,
                    ViewSettingsManager.Settings);

            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.SetColor(brushSet);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// The size passed in is not read. MinimizePanels runs after SIZE_CHANGE_DELAY_MS and reads
        /// each panel's size at that time, not at the time of this call.
        /// </summary>
        public void Minimize(System.Windows.Size size)
        {
            var function = new ThreadingUtility.UIFunction(MinimizePanels);
            ThreadingUtility.ExecuteUIFunction(this, function, null, SIZE_CHANGE_DELAY_MS);
        }

        /// <summary>
        /// Deferred the same way as Minimize, through MaximizePanels.
        /// </summary>
        public void Maximize(System.Windows.Size size)
        {
            var function = new ThreadingUtility.UIFunction(MaximizePanels);
            ThreadingUtility.ExecuteUIFunction(this, function, null, SIZE_CHANGE_DELAY_MS);
        }

        /// <summary>
        /// Deferred the same way as Minimize, through RestorePanels.
        /// </summary>
        public void Restore(System.Windows.Size size)
        {
            var function = new ThreadingUtility.UIFunction(RestorePanels);
            ThreadingUtility.ExecuteUIFunction(this, function, null, SIZE_CHANGE_DELAY_MS);
        }

        /// <summary>
        /// Only queue statistic drops change the grid, inside the shared lock. Tile drops are
        /// refused with a message, and any other item type throws.
        /// </summary>
        public bool HandleDragDrop(DragDropItem item, System.Windows.Point mousePoint, out String failureMessage)
        {
            failureMessage = null;
            bool res;

            if (item.Type == DragDropItem.DragDropItemType.QueueStatistic)
            {
                lock (m_syncGridOperations)
                {
                    res = ExpandGrid(item, mousePoint, out failureMessage);
                }
                // Marked dirty after every statistic drop, whether ExpandGrid accepted it or not,
                // and after the grid lock has been released.
                m_definitionMgr.SetMovableEntriesDirty();
            }

                // Tile drops are not supported
            else if (item.Type == DragDropItem.DragDropItemType.Tile)
            {
                // The caller receives the localized WALLBOARD_ERROR_12 text, the same message
                // ExpandGrid uses for a non-global statistic dropped on a cell with queue id 0.
                failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                return false;
            }
            else
                throw new WallboardException("Invalid drop item type");

            // Return result
            return res;
        }

        public String BeforeClose()
        {
            return String.Empty;
        }

        /// <summary>
        /// Undoes the wiring made in Render, ExpandGrid and CreateStandardPanel. Each child is
        /// closed with the given reason, then its handlers, its panel's eight handlers and the
        /// owner's drop handlers are removed. The panels themselves stay in the host.
        /// </summary>
        public void Close(CloseReason reason)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        statControl.Close(reason);

                        // Statistic View Settings Changed event
                        statControl.ViewSettingsChanged -= QueueStatisticCellControl_ViewSettingsChanged;
                        statControl.Expand -= QueueStatisticCellControl_Expand;

                        // Unhook from event notifications with DragDockPanels
                        ddp.PanelClosed -= Panel_Closed;
                        ddp.PanelMaximized -= Panel_Maximized;
                        ddp.PanelMinimized -= Panel_Minimized;
                        ddp.PanelRestored -= Panel_Restored;
                        ddp.DragFinished -= Panel_DragFinished;
                        ddp.DragStarted -= Panel_DragStarted;
                        ddp.HeaderTextBoxLostFocus -= Panel_HeaderTextBoxLostFocus;
                        ddp.HeaderTextBoxGotFocus -= Panel_HeaderTextBoxGotFocus;
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");

                    // Remove Drag/Drop event handling
                    DragDropManager.RemoveDropHandler(ddp, m_mainServices.PanelDrop);
                    // Drop handlers are removed for every DragDockPanel child, after the content
                    // check has passed.
                    DragDropManager.RemoveDragOverHandler(ddp, m_mainServices.PanelDragOver);
                }
            }

            // Unhook from events and hide settings panel
            m_statisticsSettings1.ManualFontSizeChanged -= StatisticsSettings_ManualFontSizeChanged;
            m_statisticsSettings1.ColorSchemeChanged -= StatisticsSettings_ColorSchemeChanged;
            // The popup is hidden and then its window closed, after its two handlers have been
            // removed.
            m_statisticsSettings1.Hide();
            m_statisticsSettings1.CloseWindow();
        }

        /// <summary>
        /// Rebuilds the definition from the panels as they are laid out now. Each panel's current
        /// Row and Column are written onto its child's Statistic, which is then appended. m_cell
        /// itself is returned, so the live definition changes too.
        /// </summary>
        public QueueStatisticsCell GetDefinitionStatistics()
        {
            // All we need is the row and column of the panel to reconstruct

            var result = m_cell;
            // Clearing first means the list holds only panels currently hosted, in Children order.
            // A host with no panels leaves the list empty.
            result.StatisticCells.Clear();

            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;
                        var stat = statControl.Statistic;
                        stat.Row = ddp.Row;
                        stat.Column = ddp.Column;
                        result.StatisticCells.Add(stat);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }

            return result;
        }

        /// <summary>
        /// A title equal to the queue's name from Queue.GetName is stored as empty rather than as a
        /// copy; any other text is stored as the custom title. Example: queue named Sales, text
        /// Sales gives an empty QueueTitle, while text Sales North is stored as is.
        /// </summary>
        public void HeaderTextBoxLostFocus(String text)
        {
            m_definitionMgr.Lock();
            {
                var queueName = Queue.GetName(m_cell.QueueId, String.Empty);

                if (text != queueName)
                {
                    m_cell.QueueTitle = text;
                }
                else
                {
                    m_cell.QueueTitle = String.Empty;
                }
            }
            m_definitionMgr.Unlock();

            m_definitionMgr.SetMovableEntriesDirty();
        }

        #endregion

        // Drawing

        #region Drawing

        private void Render()
        {
            // Animation effects
            DragDockPanelHost1.MaxColumns = m_cell.ColumnSpan;
            // The host grid takes its size from the cell's spans, so every stored entity's Row and
            // Column are expected to fall inside them.
            DragDockPanelHost1.MaxRows = m_cell.RowSpan;
            DragDockPanelHost1.AnimationDuration = TimeSpan.FromMilliseconds(DRAG_PANEL_DURATION_MS);
            DragDockPanelHost1.FullAnimationMode = false;
            DragDockPanelHost1.MinimizedPosition = MinimizedPosition.Left;

            // Add the statistic control panels
            foreach (var entity in m_cell.StatisticCells)
            {
                // Each stored statistic is wrapped with this cell's queue id and title, so every
                // child reports for this cell's queue.
                var queueStat = new QueueStatisticCell(entity, m_cell.QueueId, m_cell.QueueTitle, 0);
                var statControl = new QueueStatisticCellControl(m_definitionMgr, m_mainServices, queueStat, true, m_brushSet, m_animateTextSize);
                statControl.Name = VisualControlTreeUtility.GetRandomName<QueueStatisticCellControl>();

                // Statistic View Settings Changed event
                statControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;

                // Hook into Cell Layout events
                statControl.Expand += QueueStatisticCellControl_Expand;

                // Add the panel control
                var panel = CreateStandardPanel();
                // Position comes from the stored entity; the spans come from the child control.
                panel.Row = entity.Row;
                panel.Column = entity.Column;
                panel.RowSpan = statControl.RowSpan;
                panel.ColumnSpan = statControl.ColumnSpan;
                panel.Content = statControl;
                // Panels use the application-level ReducedHeaderControlTemplate resource; the
                // as-cast gives null if that resource is not a ControlTemplate.
                panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as System.Windows.Controls.ControlTemplate;

                DragDockPanelHost1.AddPanel(panel);
            }

            // Color applied to the cell ?
            if (m_definitionMgr.Definition.PerCellColorScheme
            && m_cell.ColourScheme != null)
            {
                // Same border rule as RefreshPerCellColours and
                // StatisticsSettings_ColorSchemeChanged.
                Border1.BorderBrush =
                    new System.Windows.Media.SolidColorBrush(m_cell.ColourScheme.BackgroundColor);
            }
            else
            {
                Border1.BorderBrush =
                    m_brushSet.BackSolidBrush;
            }
        }

        /// <summary>
        /// Runs after the SIZE_CHANGE_DELAY_MS delay from Restore. Each child whose panel has a
        /// valid width and height is restored with that panel's current size; the others are
        /// skipped.
        /// </summary>
        private void RestorePanels(object param)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null && GraphicsStyleManager.VerifyActualPosition(ddp.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(ddp.ActualHeight))
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;

                        var ddpSize = new System.Windows.Size(ddp.ActualWidth, ddp.ActualHeight);
                        statControl.Restore(ddpSize);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// Deferred from Maximize, with the same size check and skip rule as RestorePanels.
        /// </summary>
        private void MaximizePanels(object param)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null && GraphicsStyleManager.VerifyActualPosition(ddp.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(ddp.ActualHeight))
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;

                        var ddpSize = new System.Windows.Size(ddp.ActualWidth, ddp.ActualHeight);
                        statControl.Maximize(ddpSize);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// Deferred from Minimize, with the same size check and skip rule as RestorePanels.
        /// </summary>
        private void MinimizePanels(object param)
        {
            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null && GraphicsStyleManager.VerifyActualPosition(ddp.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(ddp.ActualHeight))
                {
                    if (ddp.Content is QueueStatisticCellControl)
                    {
                        var statControl = ddp.Content as QueueStatisticCellControl;

                        var ddpSize = new System.Windows.Size(ddp.ActualWidth, ddp.ActualHeight);
                        statControl.Minimize(ddpSize);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        /// <summary>
        /// Every panel, whether from Render or from a drop, is built here: closable, draggable,
        /// maximizable and not resizable. Each is hooked to eight panel handlers and to the owner's
        /// drop handlers, and Close and Panel_Closed remove exactly this set.
        /// </summary>
        private DragDockPanel CreateStandardPanel()
        {
            // Create and setup DockDragPanel panel
            var panel = new DragDockPanel();
            panel.Name = VisualControlTreeUtility.GetRandomName<DragDockPanel>();
            panel.Closable = true;
            panel.DraggingEnabled = true;
            panel.Draggable = true;
            panel.ResizeEnabled = false;
            panel.PanelState = PanelState.Normal;
            panel.Margin = new System.Windows.Thickness(0);
            panel.Background = m_brushSet.BackBrush;
            // Panel opacity follows the definition's ContentOpacity at creation time; it is not
            // updated here later.
            panel.Opacity = m_definitionMgr.Definition.ContentOpacity;
            panel.Maximizable = true;

            // Hook into event notifications
            panel.PanelClosed += Panel_Closed;
            panel.PanelMaximized += Panel_Maximized;
            panel.PanelMinimized += Panel_Minimized;
            panel.PanelRestored += Panel_Restored;
            panel.DragFinished += Panel_DragFinished;
            panel.DragStarted += Panel_DragStarted;
            panel.HeaderTextBoxLostFocus += Panel_HeaderTextBoxLostFocus;
            panel.HeaderTextBoxGotFocus += Panel_HeaderTextBoxGotFocus;

            // Add the Drag and Drop events
            DragDropManager.AddDropHandler(panel, m_mainServices.PanelDrop);
            DragDropManager.AddDragOverHandler(panel, m_mainServices.PanelDragOver);

            // Return panel to caller
            return panel;
        }

        /// <summary>
        /// Places a dropped statistic in the grid. A drop inside the scaled edge band, or above the
        /// host, grows the grid at the nearest edge. A drop onto an existing panel shifts panels to
        /// make room, and a drop onto empty space takes that cell. Callers hold
        /// m_syncGridOperations.
        /// </summary>
        private bool ExpandGrid(DragDropItem dropItem, System.Windows.Point mousePoint, out String failureMessage)
        {
            // Create the panel
            var ddp = CreateStandardPanel();
            failureMessage = null;

            // Until the host has a valid width and height nothing is added, yet true is returned,
            // so the caller treats the drop as handled.
            if (!GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualWidth))
                return true;

            if (!GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualHeight))
                return true;

            // Work out if global condition is being violated
            if (m_cell.QueueId == 0)
            {
                // Skill not global
                if (!BusinessLogic.Statistic.HasSystemScopeGroup(dropItem.Id))
                {
                    // A cell with queue id 0 accepts only statistics for which HasSystemScopeGroup
                    // holds; any other is refused with false and the localized message.
                    failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                    return false;
                }
            }

            // Determine panel bounds
            System.Windows.Point tl, tr, bl, br;

            // GetElementBounds gives the host's four corners. The distances below run from the
            // mouse to each edge, using tl for the left and top edges, tr for the right and bl for
            // the bottom.
            VisualControlTreeUtility.GetElementBounds(DragDockPanelHost1, out tl, out tr, out bl, out br);
            double distToLeft = Math.Abs(mousePoint.X - tl.X);
            double distToRight = Math.Abs(tr.X - mousePoint.X);
            double distToTop = Math.Abs(mousePoint.Y - tl.Y);
            double distToBottom = Math.Abs(bl.Y - mousePoint.Y);

            // Work out if drop point on Expand zone
            double dropWidth = (double)BORDER_DROP_SIZE * ((tr.X - tl.X) / (double)RESIZE_WIDTH);

            // The band scales with host width: at 1600 pixels it is 30 × 1600 / 800 = 60 pixels,
            // and at 400 pixels it is 15. A point above the host's top edge always counts,
            // whatever its distance.
            bool expandDrop = false;
            if (distToLeft < dropWidth
                || distToRight < dropWidth
                || distToTop < dropWidth
                || distToBottom < dropWidth
                || mousePoint.Y < tl.Y)                    // Allow for title bar
            {
                expandDrop = true;
            }

            // Calculate drop position
            double colPosAlongPerc =
                (mousePoint.X - tl.X) / DragDockPanelHost1.ActualWidth;

            // These fractions are measured from the top-left corner; truncating fraction ×
            // MaxColumns or MaxRows gives a grid index. Example: with 3 rows, 0.5 gives (int)1.5 =
            // row 1. A point above the host gives a negative fraction such as -0.1, and
            // (int)(-0.3) truncates toward zero to row 0.
            double rowPosAlongPerc =
                (mousePoint.Y - tl.Y) / DragDockPanelHost1.ActualHeight;

            bool columnExpanded = false;
            bool rowExpanded = false;

            if (expandDrop)
            {
                // The nearest edge wins, using strict comparisons. When two edges tie as nearest,
                // the left, right and top tests all fail and the drop falls to the bottom branch;
                // for example, a point 10 pixels from both the left and top edges grows the grid
                // at the bottom.
                if (distToLeft < distToRight && distToLeft < distToTop && distToLeft < distToBottom)
                {
                    // Inserting at column 0 shifts the panels in that row to the right through
                    // BumpColumns, which reports the new column count. The cell's span only ever
                    // grows in this branch.
                    ddp.Column = 0;
                    ddp.Row = (int)(DragDockPanelHost1.MaxRows * rowPosAlongPerc);

                    // Expand grid here
                    int newCols;
                    GridFunctions.BumpColumns(
                            DragDockPanelHost1, ddp.Column, 1, ddp.Row, 1, true, false, out newCols);

                    DragDockPanelHost1.MaxColumns = newCols;

                    if (m_cell.ColumnSpan < newCols)
                    {
                        m_cell.ColumnSpan = newCols;
                        columnExpanded = true;
                    }
                }
                else if (distToRight < distToLeft && distToRight < distToTop && distToRight < distToBottom)
                {
                    // Expand grid here
                    DragDockPanelHost1.MaxColumns += 1;
                    // Adding at the right edge needs no shifting: one column is appended to both
                    // the host and the cell, and the new panel takes the new last column.
                    m_cell.ColumnSpan += 1;

                    ddp.Column = DragDockPanelHost1.MaxColumns - 1;
                    ddp.Row = (int)(DragDockPanelHost1.MaxRows * rowPosAlongPerc);
                    columnExpanded = true;
                }
                else if (distToTop < distToLeft && distToTop < distToRight &&
                         distToTop < distToBottom)
                {
                    // Mirrors the left-edge case for rows. The new panel goes into row 0 under the
                    // mouse's column, and BumpRows pushes that column's panels down.
                    ddp.Column = (int)(DragDockPanelHost1.MaxColumns * colPosAlongPerc);
                    ddp.Row = 0;

                    // Expand grid here
                    int newRows;
                    GridFunctions.BumpRows(
                            DragDockPanelHost1, ddp.Row, 1, ddp.Column, 1, true, false, out newRows);

                    DragDockPanelHost1.MaxRows = newRows;

                    if (m_cell.RowSpan < newRows)
                    {
                        m_cell.RowSpan = newRows;
                        rowExpanded = true;
                    }
                }
                else
                {
                    // Expand grid here
                    DragDockPanelHost1.MaxRows += 1;
                    // Mirrors the right-edge case: one row is appended to both host and cell, and
                    // the new panel takes the last row under the mouse's column.
                    m_cell.RowSpan += 1;

                    ddp.Column = (int)(DragDockPanelHost1.MaxColumns * colPosAlongPerc);
                    ddp.Row = DragDockPanelHost1.MaxRows - 1;
                    rowExpanded = true;
                }
            }
            else
            {
                // Just put where mouse pos dropped, but search for an existing empty location
                var mouseOverPanel = VisualControlTreeUtility.FindElementAt<DragDockPanel>(mousePoint, LayoutRoot);
                // FindElementAt looks under the mouse inside LayoutRoot. A hit means that cell is
                // taken, so existing panels are shifted to free it.
                if (mouseOverPanel != null)
                {
                    // The smaller dimension grows. With 2 columns and 3 rows, columns are bumped;
                    // with 3 columns and 2 rows, rows are; with equal counts, columns are.
                    if (DragDockPanelHost1.MaxColumns <= DragDockPanelHost1.MaxRows)
                    {
                        // Expand grid maximising columns
                        ddp.Column = (int)(DragDockPanelHost1.MaxColumns * colPosAlongPerc);
                        ddp.Row = (int)(DragDockPanelHost1.MaxRows * rowPosAlongPerc);

                        int newCols;
                        GridFunctions.BumpColumns(
                                DragDockPanelHost1, ddp.Column, 1, ddp.Row, 1, true, false, out newCols);

                        DragDockPanelHost1.MaxColumns = newCols;

                        if (m_cell.ColumnSpan < newCols)
                        {
                            m_cell.ColumnSpan = newCols;
                            columnExpanded = true;
                        }
                    }
                    else
                    {
                        // Expand grid maximising rows
                        ddp.Column = (int)(DragDockPanelHost1.MaxColumns * colPosAlongPerc);
                        ddp.Row = (int)(DragDockPanelHost1.MaxRows * rowPosAlongPerc);

                        int newRows;
                        GridFunctions.BumpRows(
                            DragDockPanelHost1, ddp.Row, 1, ddp.Column, 1, true, false, out newRows);

                        DragDockPanelHost1.MaxRows = newRows;

                        if (m_cell.RowSpan < newRows)
                        {
                            m_cell.RowSpan = newRows;
                            rowExpanded = true;
                        }
                    }
                }
                else
                {
                    // An empty spot is used as it is, with no change to the host or cell spans and
                    // no event raised.
                    ddp.Column = (int)(DragDockPanelHost1.MaxColumns * colPosAlongPerc);
                    ddp.Row = (int)(DragDockPanelHost1.MaxRows * rowPosAlongPerc);
                }
            }

            // Force layout of parent grid to support correct grid sizing
            if (rowExpanded && RowExpanded != null)
            {
                // At most one event is raised per drop: a row expansion takes precedence over a
                // column expansion. Nothing is scheduled when no handler is attached at the time
                // of the drop.
                var function = new ThreadingUtility.UIFunction(RaiseRowExpand);
                ThreadingUtility.ExecuteUIFunction(this, function, null, PARENT_COLLAPSE_DELAY_MS);
            }
            else if (columnExpanded && ColumnExpanded != null)
            {
                var function = new ThreadingUtility.UIFunction(RaiseColumnExpand);
                ThreadingUtility.ExecuteUIFunction(this, function, null, PARENT_COLLAPSE_DELAY_MS);
            }

            // Add the statistic control panel
            var entity = new StatisticCell();
            // The new entity starts with an empty title, the dropped statistic's id and this
            // cell's supervisor view id. Its Row and Column are later read from the panel by
            // GetDefinitionStatistics.
            entity.StatisticTitle = String.Empty;
            entity.StatisticId = dropItem.Id;
            entity.ViewId = m_supervisorViewId;

            // Copies the first existing statistic's manual font size so the new panel uses the
            // same setting. A drop into a cell with no statistics leaves the entity's own default.
            if (m_cell.StatisticCells.Count > 0)
            {
                entity.ManualFontSize = m_cell.StatisticCells[0].ManualFontSize;
            }

            var queueStat = new QueueStatisticCell(entity, m_cell.QueueId, m_cell.QueueTitle, 0);
            // The call scope starts at the dropped statistic's default from GetDefaultScope.
            queueStat.CallScope = BusinessLogic.Statistic.GetDefaultScope(entity.StatisticId);

            var statControl = new QueueStatisticCellControl(m_definitionMgr, m_mainServices, queueStat, true, m_brushSet, m_animateTextSize);
            statControl.Name = VisualControlTreeUtility.GetRandomName<QueueStatisticCellControl>();

            // Statistic View Settings Changed event
            statControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;

            // Hook into Cell Layout events
            statControl.Expand += QueueStatisticCellControl_Expand;

            // Attach the panel control
            ddp.RowSpan = statControl.RowSpan;
            ddp.ColumnSpan = statControl.ColumnSpan;
            ddp.Content = statControl;
            ddp.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as System.Windows.Controls.ControlTemplate;

            // Hooked onto event handlers in Add Panel
            DragDockPanelHost1.AddPanel(ddp);
            // The layout is reset after AddPanel so the host positions panels for the new grid
            // size, including any bumped panels.
            DragDockPanelHost1.ResetLayout();

            // Success
            return true;
        }

        /// <summary>
        /// Removes every row and column that no panel covers and shrinks the cell's spans to match.
        /// The mark pass records covered rows in cellsX and covered columns in cellsY across each
        /// panel's span. The sweep removes unmarked indices from last to first, so removing one
        /// never shifts an index still to be visited.
        /// </summary>
        private void CollapseGrid()
        {
            bool rowShrunk = false;
            bool columnShrunk = false;

            // Mark Stage
            var cellsX = new bool[DragDockPanelHost1.MaxRows];
            var cellsY = new bool[DragDockPanelHost1.MaxColumns];

            foreach (UIElement item in DragDockPanelHost1.Children)
            {
                var ddp = item as DragDockPanel;
                if (ddp != null)
                {
                    // Loop through all the row/col pairs and mark off that they used
                    for (var cellRow = ddp.Row; cellRow < (ddp.Row + ddp.RowSpan); cellRow++)
                    {
                        cellsX[cellRow] = true;
                    }

                    for (var cellCol = ddp.Column; cellCol < (ddp.Column + ddp.ColumnSpan); cellCol++)
                    {
                        cellsY[cellCol] = true;
                    }
                }
            }

            // Sweep Stage - Rows
            for (var i = cellsX.Length - 1; i >= 0; i--)
            {
                // Example: MaxRows 4 with panels covering rows 0 and 2 leaves rows 3 and 1
                // unmarked. Row 3 is removed first, then row 1, and MaxRows ends as the count
                // BumpRows reports.
                var usedCell = cellsX[i];
                if (!usedCell)
                {
                    // Shrink from grid here

                    // Check if we bumped into any Movable objects or ourselves
                    int newRows;
                    // Called with false in the argument position where ExpandGrid passes true,
                    // across all MaxColumns columns starting at column 0.
                    GridFunctions.BumpRows(DragDockPanelHost1, i, 1, 0, DragDockPanelHost1.MaxColumns, false, false, out newRows);

                    DragDockPanelHost1.MaxRows = newRows;

                    // Spans only shrink in this pass; a host count above the cell's span leaves
                    // the span unchanged.
                    if (m_cell.RowSpan > newRows)
                    {
                        m_cell.RowSpan = newRows;
                        rowShrunk = true;
                    }
                }
            }

            // Sweep Stage - Column
            for (var i = cellsY.Length - 1; i >= 0; i--)
            {
                var usedCell = cellsY[i];
                if (!usedCell)
                {
                    // Shrink from grid here

                    // Check if we bumped into any Movable objects or ourselves
                    int newCols;
                    // Columns are swept after rows, across the host's MaxRows as it stands after
                    // the row sweep.
                    GridFunctions.BumpColumns(DragDockPanelHost1, i, 1, 0, DragDockPanelHost1.MaxRows, false, false, out newCols);

                    DragDockPanelHost1.MaxColumns = newCols;

                    if (m_cell.ColumnSpan > newCols)
                    {
                        m_cell.ColumnSpan = newCols;
                        columnShrunk = true;
                    }
                }
            }

            // Force layout of parent grid to support correct grid sizing
            if (rowShrunk || columnShrunk)
            {
                // Force Update
                DragDockPanelHost1.ResetLayout();

                // Send out an event is needed
                if (rowShrunk && RowCollapsed != null)
                {
                    // Unlike ExpandGrid, a single collapse can raise both events, each after
                    // PARENT_COLLAPSE_DELAY_MS.
                    var function = new ThreadingUtility.UIFunction(RaiseRowCollapse);
                    ThreadingUtility.ExecuteUIFunction(this, function, null, PARENT_COLLAPSE_DELAY_MS);
                }

                if (columnShrunk && ColumnCollapsed != null)
                {
                    var function = new ThreadingUtility.UIFunction(RaiseColumnCollapse);
                    ThreadingUtility.ExecuteUIFunction(this, function, null, PARENT_COLLAPSE_DELAY_MS);
                }
            }
        }

        /// <summary>
        /// Runs deferred with the panel that raised the event as param. A param that is not a panel
        /// throws, and a panel without a valid size yet is left unchanged.
        /// </summary>
        private static void RestorePanel(object param)
        {
            var panel = param as DragDockPanel;

            if (panel != null)
            {
                if (GraphicsStyleManager.VerifyActualPosition(panel.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(panel.ActualHeight))
                {
                    if (panel.Content is QueueStatisticCellControl)
                    {
                        var statisticsCell = panel.Content as QueueStatisticCellControl;
                        var size = new System.Windows.Size(panel.ActualWidth, panel.ActualHeight);
                        statisticsCell.Restore(size);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
            else
                throw new WallboardException("Invalid drag dock panel");
        }

        /// <summary>
        /// Same checks as RestorePanel, ending in the child's Minimize.
        /// </summary>
        private static void MinimizePanel(object param)
        {
            var panel = param as DragDockPanel;

            if (panel != null)
            {
                if (GraphicsStyleManager.VerifyActualPosition(panel.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(panel.ActualHeight))
                {
                    if (panel.Content is QueueStatisticCellControl)
                    {
                        var statisticsCell = panel.Content as QueueStatisticCellControl;
                        var size = new System.Windows.Size(panel.ActualWidth, panel.ActualHeight);
                        statisticsCell.Minimize(size);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
            else
                throw new WallboardException("Invalid drag dock panel");
        }

        /// <summary>
        /// Same checks as RestorePanel, ending in the child's Maximize.
        /// </summary>
        private static void MaximizePanel(object param)
        {
            var panel = param as DragDockPanel;

            if (panel != null)
            {
                if (GraphicsStyleManager.VerifyActualPosition(panel.ActualWidth)
                        && GraphicsStyleManager.VerifyActualPosition(panel.ActualHeight))
                {
                    if (panel.Content is QueueStatisticCellControl)
                    {
                        var statisticsCell = panel.Content as QueueStatisticCellControl;
                        var size = new System.Windows.Size(panel.ActualWidth, panel.ActualHeight);
                        statisticsCell.Maximize(size);
                    }
                    else
                        throw new WallboardException("Invalid movable cell type encountered");
                }
            }
            else
                throw new WallboardException("Invalid drag dock panel");
        }

        #endregion

        // Event Overrides

        #region Event Handlers

        // DockDragPanel specific events
        void Panel_DragStarted(object sender, EventArgs e)
        {
            // The blur is applied only when text animation is on; Panel_DragFinished clears the
            // effect either way.
            if (m_animateTextSize)
            {
                var ddp = sender as DragDockPanel;
                if (ddp != null)
                {
                    ddp.Effect = GraphicsStyleManager.CreateBlur();
                }
                else
                    throw new WallboardException("Invalid drag dock panel");
            }
        }

        void Panel_DragFinished(object sender, EventArgs e)
        {
            var ddp = sender as DragDockPanel;
            if (ddp != null)
            {
                ddp.Effect = null;
                // A finished drag can leave a row or column empty, so the grid is collapsed under
                // the shared lock before the definition is marked dirty.
                lock (m_syncGridOperations)
                {
                    CollapseGrid();
                }
                m_definitionMgr.SetMovableEntriesDirty();
            }
            else
                throw new WallboardException("Invalid drag dock panel");
        }

        void Panel_Closed(object sender, EventArgs e)
        {
            // The grid is collapsed and the definition marked dirty first. After that the closed
            // panel's control is closed and unhooked, and a sender that is not a panel throws only
            // at that point.
            lock (m_syncGridOperations)
            {
                CollapseGrid();
            }
            m_definitionMgr.SetMovableEntriesDirty();

            var ddp = sender as DragDockPanel;
            if (ddp != null)
            {
                if (ddp.Content is QueueStatisticCellControl)
                {
                    var statControl = ddp.Content as QueueStatisticCellControl;
                    statControl.Close(CloseReason.DragClose);

                    // Statistic View Settings Changed event
                    statControl.ViewSettingsChanged -= QueueStatisticCellControl_ViewSettingsChanged;
                    statControl.Expand -= QueueStatisticCellControl_Expand;

                    // Unhook from event notifications with DragDockPanels
                    ddp.PanelClosed -= Panel_Closed;
                    ddp.PanelMaximized -= Panel_Maximized;
                    ddp.PanelMinimized -= Panel_Minimized;
                    ddp.PanelRestored -= Panel_Restored;
                    ddp.DragFinished -= Panel_DragFinished;
                    ddp.DragStarted -= Panel_DragStarted;
                    ddp.HeaderTextBoxLostFocus -= Panel_HeaderTextBoxLostFocus;
                    ddp.HeaderTextBoxGotFocus -= Panel_HeaderTextBoxGotFocus;
                }
                else
                    throw new WallboardException("Invalid movable cell type encountered");
            }
            else
                throw new WallboardException("Invalid drag dock panel");
        }

        void Panel_Maximized(object sender, EventArgs e)
        {
            // This is done to make contents larger
            if (GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualWidth))
            {
                // MinimizedColumnWidth changes only when the host width is valid; otherwise the
                // previous value stays.
                DragDockPanelHost1.MinimizedColumnWidth = DragDockPanelHost1.ActualWidth * MINIMIZED_PANEL_PROPORTION;
            }

            var function = new ThreadingUtility.UIFunction(MaximizePanel);
            // The child's maximize is deferred by SIZE_CHANGE_DELAY_MS, with the panel passed
            // through as param.
            ThreadingUtility.ExecuteUIFunction(this, function, sender, SIZE_CHANGE_DELAY_MS);
        }

        void Panel_Minimized(object sender, EventArgs e)
        {
            var function = new ThreadingUtility.UIFunction(MinimizePanel);
            ThreadingUtility.ExecuteUIFunction(this, function, sender, SIZE_CHANGE_DELAY_MS);
        }

        void Panel_Restored(object sender, EventArgs e)
        {
            var function = new ThreadingUtility.UIFunction(RestorePanel);
            ThreadingUtility.ExecuteUIFunction(this, function, sender, SIZE_CHANGE_DELAY_MS);
        }

        void Panel_HeaderTextBoxLostFocus(object sender, HeaderTextBoxLostGotFocusEventArgs e)
        {
            // The edited header text goes through the same title rule as HeaderTextBoxLostFocus.
            HeaderTextBoxLostFocus(e.Text);
        }

        static void Panel_HeaderTextBoxGotFocus(object sender, HeaderTextBoxLostGotFocusEventArgs e)
        {
            // Full-screen mode is left before header editing, since Silverlight limits keyboard
            // input while full screen.
            Application.Current.Host.Content.IsFullScreen = false;
        }

        void QueueStatisticCellControl_ViewSettingsChanged(object sender, StatisticSettings.ViewSettingsChangedEventArgs e)
        {
            // Forwarded without change to this control's own listeners.
            RaiseViewSettingsChanged(e);
        }

        /// <summary>
        /// A child's Expand request takes the same ExpandGrid path as a drop. A refusal is shown as
        /// an alert owned by the panel hosting this control, while the grid lock is still held, and
        /// the definition is marked dirty either way.
        /// </summary>
        void QueueStatisticCellControl_Expand(object sender, QueueStatisticCellControl.ExpandEventArgs e)
        {
            String failureMessage;

            // Send this back to the Wallboard window to handle the grid
            // layout operation so we can animate away the stuff!
            lock (m_syncGridOperations)
            {
                if (!ExpandGrid(e.DragDropItem, e.MousePoint, out failureMessage))
                {
                    var dialogParams = new DialogParameters
                    {
                        Owner = Parent as DragDockPanel,
                        Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_7"),
                        Content = new TextBlock
                        {
                            Text = failureMessage,
                            TextWrapping = TextWrapping.Wrap,
                            Width = 400,
                        },
                        OkButtonContent = LocalizationHelper.GetStringResource("OK")
                    };

                    RadWindow.Alert(dialogParams);
                }
            }

            m_definitionMgr.SetMovableEntriesDirty();
        }

        #endregion

        #region Context Menu

        /// <summary>
        /// SettingsMenuItem is enabled only while no DialogWindow is open; this is checked each
        /// time the menu opens or closes.
        /// </summary>
        void ContextMenu_OpenedClosed(object sender, RoutedEventArgs e)
        {
            // Prevent us from opening a dialog when another is open!!
            SettingsMenuItem.IsEnabled = !DialogWindow.DialogOpen;
        }

        /// <summary>
        /// The popup was set up in the constructor and refreshed after each change, so it opens
        /// with current values.
        /// </summary>
        void Settings_Click(object sender, RoutedEventArgs e)
        {
            // Just display the panel
            m_statisticsSettings1.ShowWindow();
        }

        #endregion

        #region Localization

        /// <summary>
        /// The menu header is two localized resources joined together.
        /// </summary>
        private void SetupLocalizedUI()
        {
            // Setup the right click menu
            SettingsMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_1")
                + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
        }

        #endregion

        // Event Overrides

        #region Event Overrides

        void StatisticsSettings_ManualFontSizeChanged(object sender, EventArgs e)
        {
            // Applies the size the popup has just stored on m_cell; the stored ManualFontSize must
            // be set at this point.
            SetManualFontSize(m_cell.ManualFontSize.Size);
        }

        private void SetManualFontSize(int size)
        {
            // The main page services own the header font size, keyed by this control.
            m_mainServices.SetPanelHeaderFontSize(this, size);
        }

        /// <summary>
        /// Same border rule as Render; afterwards ColorSchemeChanged is raised to the owner.
        /// </summary>
        void StatisticsSettings_ColorSchemeChanged(object sender, EventArgs e)
        {
            // Color applied to the cell ?
            if (m_definitionMgr.Definition.PerCellColorScheme
            && m_cell.ColourScheme != null)
            {
                Border1.BorderBrush =
                    new System.Windows.Media.SolidColorBrush(m_cell.ColourScheme.BackgroundColor);
            }
            else
            {
                Border1.BorderBrush =
                    m_brushSet.BackSolidBrush;
            }

            // Handle real cell data changed
            RaiseColorSchemeChanged();
        }

        #endregion

        #region Event Raisers

        /// <summary>
        /// These run after a delay through ThreadingUtility. Each checks for handlers again when it
        /// runs, since handlers may change during the delay.
        /// </summary>
        private void RaiseRowCollapse(object param)
        {
            if (RowCollapsed != null)
                RowCollapsed(this, EventArgs.Empty);
        }

        private void RaiseColumnCollapse(object param)
        {
            if (ColumnCollapsed != null)
                ColumnCollapsed(this, EventArgs.Empty);
        }

        private void RaiseRowExpand(object param)
        {
            if (RowExpanded != null)
                RowExpanded(this, EventArgs.Empty);
        }

        private void RaiseColumnExpand(object param)
        {
            if (ColumnExpanded != null)
                ColumnExpanded(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised synchronously from StatisticsSettings_ColorSchemeChanged, not delayed.
        /// </summary>
        private void RaiseColorSchemeChanged()
        {
            if (ColorSchemeChanged != null)
                ColorSchemeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Passes the child's event arguments on with this control as sender.
        /// </summary>
        private void RaiseViewSettingsChanged(StatisticSettings.ViewSettingsChangedEventArgs e)
        {
            if (ViewSettingsChanged != null)
                ViewSettingsChanged(this, e);
        }

        #endregion
    }
}
