/*
 * Acts as the wallboard's root page: it builds the board from the loaded definition, routes
 * statistic updates to the cells, and gives cells access to the panels that host them. Execute
 * must run first, because it sets the definition manager and the brush set that the other members
 * use, then wires drag and drop, the background, the header, the footer, configuration and
 * background-settings events. GetDefinitionManager works the other way, turning the live panels
 * back into a definition while holding the manager's lock. Each cell service method finds the
 * DragDockPanel above the given cell in the visual tree and throws a WallboardException when there
 * is none.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TableCell = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.TableCell;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using Telerik.Windows.Controls;
using Galdevia.SBCC.Wallboard.Controls;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using Telerik.Windows.DragDrop;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using System.Windows.Browser;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation;
using System.Threading;

namespace WallboardApplication
{
    public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
    {
        /// <summary>
        /// Application Name
        /// </summary>
        public const string APP_NAME = "IPOCCR Wallboard Application";

        /// <summary>
        /// Duration of colour change animations
        /// </summary>
        private const int COLOR_CHANGE_DURATION_MS = 1000;

        /// <summary>
        /// Duration of drag container animations
        /// </summary>
        private const int DRAG_CONTAINER_DURATION_MS = 1000;

        /// <summary>
        /// Duration of drag panel animations
        /// </summary>
        private const int DRAG_PANEL_DURATION_MS = 700;

        /// <summary>
        /// Layout margin
        /// </summary>
        private const double LAYOUT_MARGIN = 50d;

        /// <summary>
        /// Proportion used for minimized panels
        /// </summary>
        private const double MINIMIZED_PANEL_PROPORTION = 0.25;

        /// <summary>
        /// Reference panel header font size
        /// </summary>
        private const double RESIZE_PANEL_FONT_SIZE = 25d;

        /// <summary>
        /// Reference panel gripbar height
        /// </summary>
        private const double RESIZE_PANEL_GRIPBAR = 55d;

        /// <summary>
        /// Minimum panel gripbar height
        /// </summary>
        private const double RESIZE_PANEL_GRIPBAR_MINHEIGHT = 30d;

        /// <summary>
        /// Panel header resize threshold
        /// </summary>
        private const double RESIZE_PANEL_HEADER_RESIZE = 700d;

        /// <summary>
        /// Panel header resize height factor
        /// </summary>
        private const double RESIZE_PANEL_HEADER_RESIZE_HEIGHT = 1.2;

        /// <summary>
        /// Delay before resizing after a size change
        /// </summary>
        private const int SIZE_CHANGE_DELAY_MS = 1500;

        /// <summary>
        /// Delay used when a drop is blocked
        /// </summary>
        private const int DROP_BLOCKED_DELAY_MS = 2500;

        /// <summary>
        /// Wallboard manager
        /// </summary>
        private WallboardDefinitionManager m_definitionMgr = null;

        /// <summary>
        /// Brushsets for the wallboard
        /// </summary>
        private BrushSet m_brushSet;

        /// <summary>
        /// Current animation key step
        /// </summary>
        private int m_animateKeyStep;

        /// <summary>
        /// Spinning storyboards of each panel the key sequence turned, stopped when it turns the
        /// panel back or the panel closes
        /// </summary>
        private readonly Dictionary<DragDockPanel, Storyboard[]> m_projectionStoryboards = new Dictionary<DragDockPanel, Storyboard[]>();

        /// <summary>
        /// True if in design mode
        /// </summary>
        private bool m_designMode;

        /// <summary>
        /// Background image settings
        /// </summary>
        private readonly BackgroundSettings m_backgroundSettings1 = new BackgroundSettings();

        /// <summary>
        /// Initial constructor
        /// </summary>
        public MainPage()
        {
            // Only builds the XAML tree; m_definitionMgr and m_brushSet stay null until Execute
            // runs, so the service methods that read them must not be called before then.
            InitializeComponent();
        }

        /// <summary>
        /// Synchronised call to dump the current runtime state of the wallboard for later serialisation
        /// </summary>
        /// <returns>Wallboard manager instance representing dirty state</returns>
        public WallboardDefinitionManager GetDefinitionManager()
        {
            // The finally releases the manager's lock on every exit, including the
            // WallboardException thrown for an unknown panel content type, so a failed snapshot
            // does not leave the manager locked.
            try
            {
                WallboardDefinitionManager.DirtyState state;
                WallboardDefinition definition;

                // The lock is taken before the dirty state and definition are read, so both are
                // read together and the rebuild below works on a consistent view.
                m_definitionMgr.Lock();

                // Get current dirty state of wallboard
                state = m_definitionMgr.GetDirty();

                // Each string below is replaced on this definition object by its encoded form, and
                // only when it is non-empty, so null or empty captions, names and URLs pass
                // through unchanged.
                definition = m_definitionMgr.Definition;

                // Encode any special characters used
                if (definition.TitleBar != null)
                {
                    // A missing title bar or an empty caption is skipped, not encoded.
                    if (!String.IsNullOrEmpty(definition.TitleBar.Caption))
                    {
                        definition.TitleBar.Caption = EncodeSpecialCharacters(definition.TitleBar.Caption);
                    }
                }

                // The logo name and URL are checked and encoded independently, so either may be
                // set without the other.
                if (definition.LogoImage != null)
                {
                    if (!String.IsNullOrEmpty(definition.LogoImage.ImageName))
                    {
                        definition.LogoImage.ImageName = EncodeSpecialCharacters(definition.LogoImage.ImageName);
                    }

                    // Same empty check as the image name, applied to the logo URL.
                    if (!String.IsNullOrEmpty(definition.LogoImage.ImageURL))
                    {
                        definition.LogoImage.ImageURL = EncodeSpecialCharacters(definition.LogoImage.ImageURL);
                    }
                }

                // The background image name and URL follow the same rule as the logo fields.
                if (definition.Background != null)
                {
                    if (!String.IsNullOrEmpty(definition.Background.ImageName))
                    {
                        definition.Background.ImageName = EncodeSpecialCharacters(definition.Background.ImageName);
                    }

                    // An empty background URL is left as it is.
                    if (!String.IsNullOrEmpty(definition.Background.ImageURL))
                    {
                        definition.Background.ImageURL = EncodeSpecialCharacters(definition.Background.ImageURL);
                    }
                }

                // Only the movable-entities-dirty state rebuilds the movable entity list and grid size from the
                // live panels; any other state returns the definition with its existing entities.
                if (WallboardDefinitionManager.DirtyState.MovableEntitiesDirty == state)
                {
                    // Ensure that grid size is up to date
                    definition.Rows = DragDockPanelHost1.MaxRows;
                    // Rows and columns come from the host's current maximums, so the saved grid
                    // matches the extent the panels reach now.
                    definition.Columns = DragDockPanelHost1.MaxColumns;

                    // Now construct movable entities list from current panels state
                    List<MovableEntity> movableEntities = new List<MovableEntity>();

                    // Children that are not DragDockPanels are skipped, so the new list holds one
                    // entity per panel, in the host's child order.
                    foreach (UIElement element in DragDockPanelHost1.Children)
                    {
                        DragDockPanel dockMe = element as DragDockPanel;
                        if (dockMe != null)
                        {
                            MovableEntity entity;

                            // The first content type that matches wins, and any type not in this
                            // chain aborts the whole snapshot with an exception.
                            if (((ContentControl)dockMe).Content is QueueStatisticCellControl)
                            {
                                QueueStatisticCellControl qScc = (((ContentControl)dockMe).Content) as QueueStatisticCellControl;
                                QueueStatisticCell cell = qScc.StatisticFragment;
                                EncodeSpecialCharacters(cell);
                                // Each entity records the panel's row, column and the control's
                                // name; the name is what later matches it to an existing manual
                                // layout.
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, qScc.Name);
                            }
                            else if (((ContentControl)dockMe).Content is GraphCellControl)
                            {
                                GraphCellControl gCellScc = (((ContentControl)dockMe).Content) as GraphCellControl;
                                GraphCell cell = gCellScc.Graph;
                                EncodeSpecialCharacters(cell);
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, gCellScc.Name);
                            }
                            else if (((ContentControl)dockMe).Content is QueueStatisticsCellControl)
                            {
                                QueueStatisticsCellControl qSccc = ((ContentControl)dockMe).Content as QueueStatisticsCellControl;
                                // The queue cell's definition comes from the control itself, and
                                // its queue title and every statistic title are encoded one by
                                // one.
                                QueueStatisticsCell queueCell = qSccc.GetDefinitionStatistics();

                                // Encode BEFORE send over the web
                                queueCell.QueueTitle = EncodeSpecialCharacters(queueCell.QueueTitle);
                                // Each statistic inside the queue cell gets its own title encoded.
                                foreach (var stat in queueCell.StatisticCells)
                                {
                                    stat.StatisticTitle = EncodeSpecialCharacters(stat.StatisticTitle);
                                }

                                entity = new MovableEntity(queueCell, dockMe.Row, dockMe.Column, qSccc.Name);
                            }
                            else if (((ContentControl)dockMe).Content is MessageBarCellControl)
                            {
                                MessageBarCellControl mCellScc = (((ContentControl)dockMe).Content) as MessageBarCellControl;
                                MessageBarCell cell = mCellScc.MessageBar;
                                // Message bar cells are stored without any call to
                                // EncodeSpecialCharacters.
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, mCellScc.Name);
                            }
                            else if (((ContentControl)dockMe).Content is LeagueTableCellControl)
                            {
                                LeagueTableCellControl lScc = (((ContentControl)dockMe).Content) as LeagueTableCellControl;
                                RankedAgentsCell cell = lScc.RankedAgents;
                                EncodeSpecialCharacters(cell);
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, lScc.Name);
                            }
                            else if (((ContentControl)dockMe).Content is WebBrowserCellControl)
                            {
                                WebBrowserCellControl wScc = (((ContentControl)dockMe).Content) as WebBrowserCellControl;
                                WebBrowserCell cell = wScc.WebBrowser;
                                // Only the browser cell's URL is encoded; its other fields are
                                // stored as they are.
                                cell.URL = EncodeSpecialCharacters(cell.URL);
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, wScc.Name);
                            }
                            else if (((ContentControl)dockMe).Content is TableCellControl)
                            {
                                TableCellControl tableScc = (((ContentControl)dockMe).Content) as TableCellControl;
                                TableCell cell = tableScc.Table;
                                // Both table controls hold a TableCell, so the extra name argument
                                // records which control type produced the entity.
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, tableScc.Name, "TableCellControl");
                            }
                            else if (((ContentControl)dockMe).Content is AgentTableCellControl)
                            {
                                // Same as the table branch, but tagged with the agent table
                                // control name.
                                AgentTableCellControl tableScc = (((ContentControl)dockMe).Content) as AgentTableCellControl;
                                TableCell cell = tableScc.Table;
                                entity = new MovableEntity(cell, dockMe.Row, dockMe.Column, tableScc.Name, "AgentTableCellControl");
                            }
                            else
                            {
                                // Reached for any content this chain does not know; the finally
                                // still unlocks the manager.
                                throw new WallboardException("Invalid movable cell type encountered");
                            }

                            // If not in fixed layout mode then share new layout for this panel with definition manager
                            if (!DragDockPanelHost1.DockPanelsMode)
                            {
                                // In free layout mode the panel's current position, size and
                                // z-order are captured as its manual layout.
                                entity.ManualLayout = new EntityManualLayout();
                                entity.ManualLayout.Point = dockMe.GetPosition();
                                entity.ManualLayout.Size = dockMe.GetSize();
                                entity.ManualLayout.ZIndex = dockMe.GetZIndex();
                            }
                            else if (definition.MovableEntities != null)
                            {
                                // In fixed layout mode then leave unchanged layout assigned
                                foreach (MovableEntity existingEntity in definition.MovableEntities)
                                {
                                    // In fixed mode the layout is copied from the first existing
                                    // entity with the same control name; if none matches, or the
                                    // match has no manual layout, the new entity has none.
                                    if (!String.IsNullOrEmpty(existingEntity.ControlName) && existingEntity.ControlName.Equals(entity.ControlName))
                                    {
                                        if (existingEntity.ManualLayout != null)
                                        {
                                            entity.ManualLayout = new EntityManualLayout();
                                            entity.ManualLayout.Point = existingEntity.ManualLayout.Point;
                                            entity.ManualLayout.Size = existingEntity.ManualLayout.Size;
                                            entity.ManualLayout.ZIndex = existingEntity.ManualLayout.ZIndex;
                                        }

                                        // The first matching name ends the search, so any later
                                        // duplicates are ignored.
                                        break;
                                    }
                                }
                            }
                            // The entity is added whichever layout branch ran.
                            movableEntities.Add(entity);
                        }
                    }
                    // The rebuilt list replaces the old one entirely, so panels that no longer
                    // exist drop out of the definition.
                    definition.MovableEntities = movableEntities;
                }
                // Returns the manager itself, not a copy; the finally unlocks only after this
                // value has been taken.
                return m_definitionMgr;
            }
            finally
            {
                // Unlock pairs with the Lock taken at the start of the try.
                m_definitionMgr.Unlock();
            }

        }

        /// <summary>
        /// Statistics update implementation, distributes to panels
        /// </summary>
        /// <param name="values">Statistic updates</param>
        /// <param name="updated">True is updated, false if existing, null if unknown</param>
        /// <param name="modified">True if something modified</param>
        /// <param name="completedEvent">Set on completion</param>
        public void UpdateStatistics(Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, Nullable<bool> updated, bool modified, ManualResetEvent completedEvent)
        {
            // The finally sets completedEvent on every path, including the null check's exception,
            // so a thread waiting on the event is released even when distribution fails.
            try
            {
                if (values == null)
                {
                    // Rejecting null up front keeps the dictionary lookups below from failing part
                    // way through the panels.
                    throw new ArgumentNullException("values", "Statistic values must be non-null");
                }

                // Every hosted panel is visited in child order; children that are not
                // DragDockPanels are ignored.
                foreach (UIElement element in DragDockPanelHost1.Children)
                {
                    DragDockPanel dockMe = element as DragDockPanel;
                    if (dockMe != null)
                    {
                        // Pass or distribute statistics updates depending on content
                        if (((ContentControl)dockMe).Content is IStatisticsUpdate)
                        {
                            IStatisticsUpdate statUpdate = ((ContentControl)dockMe).Content as IStatisticsUpdate;
                            // Contents that implement IStatisticsUpdate receive the full
                            // dictionary and the same completion event and choose their own
                            // updates; this test comes first, so content that also matches the
                            // next test takes this branch.
                            statUpdate.UpdateStatistics(values, updated, modified, completedEvent);
                        }
                        else if ((((ContentControl)dockMe).Content is QueueStatisticCellControl && dockMe.Projection == null) || (((ContentControl)dockMe).Content is GraphCellControl))
                        {
                            // Exclude any maximised panels
                            IMovableEntityCell cell = ((ContentControl)dockMe).Content as IMovableEntityCell;
                            if (cell != null)
                            {
                                // A cell with no statistic, or whose statistic is not a key in the
                                // dictionary, is left unchanged; matching depends on
                                // QueueStatisticCell equality as a dictionary key.
                                if (cell.Statistic != null && values.ContainsKey(cell.Statistic))
                                {
                                    // The cell receives only its own value plus the shared updated
                                    // flag.
                                    cell.UpdateStatistic(values[cell.Statistic], updated);
                                }
                            }
                            else
                            {
                                // Content that passed the type test but is not an
                                // IMovableEntityCell is treated as invalid.
                                throw new WallboardException("Invalid movable cell type encountered");
                            }
                        }
                    }
                }
            }
            finally
            {
                completedEvent.Set();
            }
        }

        /// <summary>
        /// Implementation to enable cell highlight
        /// </summary>
        /// <param name="cell">Cell that has been updated</param>
        /// <param name="highlighted">True if highlight, false otherwise</param>
        public void SetCellHighlight(UserControl cell, bool highlighted)
        {
            // The cell is a descendant of its panel, so the panel is found by walking up the
            // visual tree.
            DragDockPanel dockPanel = VisualControlTreeUtility.GetParentObject<DragDockPanel>(cell);

            if (dockPanel != null)
            {
                IMovableEntityCell statCell = cell as IMovableEntityCell;
                if (statCell != null)
                {
                    // The global scheme is used when per-cell colours are off, or the cell has no
                    // statistic, or that statistic has no colour scheme; only when all three are
                    // present is the cell's own colour used.
                    if (!m_definitionMgr.Definition.PerCellColorScheme || statCell.Statistic == null || statCell.Statistic.ColourScheme == null)
                    {
                        // Global colour scheme applied
                        if (highlighted)
                        {
                            // Highlighted panels take the solid start colour brush built in
                            // Execute.
                            dockPanel.Background = m_brushSet.BackSolidBrush;
                        }
                        else
                        {
                            // Un-highlighting restores the shared start-to-end gradient.
                            dockPanel.Background = m_brushSet.BackBrush;
                        }
                    }
                    else
                    {
                        // Per cell colour scheme applied
                        if (highlighted)
                        {
                            // A new brush is created on each call; highlighted panels take the
                            // cell's solid background colour.
                            dockPanel.Background = new SolidColorBrush(statCell.Statistic.ColourScheme.BackgroundColor);
                        }
                        else
                        {
                            // Un-highlighting draws a gradient from the cell's colour to the
                            // definition's shared end colour, so per-cell panels still fade toward
                            // the same end colour.
                            dockPanel.Background = GraphicsStyleManager.CreateLinearFillBrush(statCell.Statistic.ColourScheme.BackgroundColor, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }                        
                    }
                }
                else
                {
                    // The panel was found but the cell cannot report a statistic, so it is treated
                    // as invalid.
                    throw new WallboardException("Invalid movable cell type encountered");
                }
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }
        
        /// <summary>
        /// Get actual size of cell
        /// </summary>
        /// <param name="cell">The cell</param>
        /// <returns>Size of cell</returns>
        public Size GetCellSize(UserControl cell)
        {
            DragDockPanel dockPanel = VisualControlTreeUtility.GetParentObject<DragDockPanel>(cell);

            if (dockPanel != null)
            {
                // Some views have zero size temporarily in IE8 whilst playing, avoids IE8 crash
                if (GraphicsStyleManager.VerifyActualPosition(dockPanel.ActualWidth) && GraphicsStyleManager.VerifyActualPosition(dockPanel.ActualHeight))
                {
                    // Both dimensions must pass the check; if either fails, no partial size is
                    // returned.
                    return new Size(dockPanel.ActualWidth, dockPanel.ActualHeight);
                }
                else
                {
                    // Callers must test for Size.Empty instead of relying on a zero size.
                    return Size.Empty;
                }
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }

        /// <summary>
        /// Set cell background manually
        /// </summary>
        /// <param name="cell">Cell that has been updated</param>
        /// <param name="brush">Brush to apply</param>
        public void SetManualBackground(UserControl cell, Brush brush)
        {
            DragDockPanel dockPanel = VisualControlTreeUtility.GetParentObject<DragDockPanel>(cell);

            if (dockPanel != null)
            {
                // The brush is set directly on the panel; a later SetCellHighlight call replaces
                // it.
                dockPanel.Background = brush;
            }
            else 
            { 
                throw new WallboardException("Invalid drag dock panel"); 
            }
        }

        /// <summary>
        /// Get cell background manually
        /// </summary>
        /// <param name="cell">Cell that has been updated</param>
        /// <returns>Brush or null if not in manual mode</returns>
        public Brush GetManualBackground(UserControl cell)
        {
            DragDockPanel dockPanel = VisualControlTreeUtility.GetParentObject<DragDockPanel>(cell);

            if (dockPanel != null)
            {
                // Returns the panel's current background, whichever method set it.
                return dockPanel.Background;
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }
        }

        /// <summary>
        /// Set cell header font size manually
        /// </summary>
        /// <param name="cell">Cell that has been updated</param>
        /// <param name="size">Font size</param>
        public void SetPanelHeaderFontSize(UserControl cell, double size)
        {
            DragDockPanel dockPanel = VisualControlTreeUtility.GetParentObject<DragDockPanel>(cell);

            if (dockPanel != null)
            {
                // Update gripbar size
                double factor = size / RESIZE_PANEL_FONT_SIZE;
                // The gripbar scales in proportion to the reference font size: size 50 gives
                // factor 2 and a gripbar of 110, size 25 gives the reference 55.
                dockPanel.GripBarHeight = new GridLength(RESIZE_PANEL_GRIPBAR * factor);

                // Font updates
                dockPanel.HeaderFontSize = size;
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }

        }

        /// <summary>
        /// Get cell header font size manually
        /// </summary>
        /// <param name="cell">Cell that has been updated</param>
        /// <returns>Font size</returns>
        public double GetPanelHeaderFontSize(UserControl cell)
        {
            DragDockPanel dockPanel = VisualControlTreeUtility.GetParentObject<DragDockPanel>(cell);

            if (dockPanel != null)
            {
                // The header font size is returned as a double, as it was set by
                // SetPanelHeaderFontSize.
                return (double)dockPanel.HeaderFontSize;
            }
            else
            {
                throw new WallboardException("Invalid drag dock panel");
            }

        }

        /// <summary>
        /// Get drop handler
        /// </summary>
        public Telerik.Windows.DragDrop.DragEventHandler PanelDrop
        {
            get
            {
                // Exposes the private drop handler as a delegate so cell controls can register it
                // on their own elements.
                return DragDockPanel_Drop;
            }
        }

        /// <summary>
        /// Get drag over handler
        /// </summary>
        public Telerik.Windows.DragDrop.DragEventHandler PanelDragOver
        {
            get
            {
                // Exposes the private drag-over handler in the same way as PanelDrop.
                return DragDockPanel_DragOver;
            }
        }

        /// <summary>
        /// Main execution function
        /// </summary>
        public void Execute()
        {
            // Uses the manager the App has already loaded; a missing manager or definition throws
            // before any handler or brush is set up.
            m_definitionMgr = App.WallboardDefinitionManager;

            // The null check on the manager comes before Definition is read, so a null manager
            // gives the WallboardException, not a null reference error.
            WallboardDefinition definition = m_definitionMgr != null ? m_definitionMgr.Definition : null;
            if (m_definitionMgr == null || definition == null)
            {
                throw new WallboardException("Invalid wallboard definition loaded");
            }

            // Add listener to dirty state changes
            m_definitionMgr.DefinitionDirtyChanged += new WallboardDefinitionManager.DirtyEventHandler(WallboardDefinitionManager_DefinitionDirtyChanged);

            // Brushsets
            m_brushSet = new BrushSet();
            // The brush set must be built before Render and the Header and Footer setup; BackBrush
            // runs start to end and ReverseBackBrush runs end to start.
            m_brushSet.BackBrush = GraphicsStyleManager.CreateLinearFillBrush(definition.BackgroundColorRange.StartColor, definition.BackgroundColorRange.EndColor);
            m_brushSet.ForeSolidBrush = new SolidColorBrush(definition.ForegroundColor);
            // The solid start colour brush is also the highlight brush and the drop rectangle
            // fill.
            m_brushSet.BackSolidBrush = new SolidColorBrush(definition.BackgroundColorRange.StartColor);
            m_brushSet.ReverseBackBrush = GraphicsStyleManager.CreateLinearFillBrush(definition.BackgroundColorRange.EndColor, definition.BackgroundColorRange.StartColor);
            // The intermediate solid brush is built from the same start and end colours.
            m_brushSet.BackSolidInterBrush = GraphicsStyleManager.CreateSolidIntermediateBrush(definition.BackgroundColorRange.StartColor, definition.BackgroundColorRange.EndColor);

            if (definition.ManualLayoutMode != null)
            {
                // Fixed panel mode is the inverse of manual layout; a null ManualLayoutMode leaves
                // the host's own default, which GetDefinitionManager later reads.
                DragDockPanelHost1.DockPanelsMode = !definition.ManualLayoutMode.Enabled;
            }

            // Build complete LHS
            Render();

            // Drag and drop onto panel handler
            RectangleDragDockPanel.AllowDrop = true;
            // Drop and drag-over handlers on the drop rectangle are added after Render has built
            // the panels.
            DragDropManager.AddDropHandler(this.RectangleDragDockPanel, RectangleDragDockPanel_Drop);
            DragDropManager.AddDragOverHandler(this.RectangleDragDockPanel, RectangleDragDockPanel_DragOver);

            // Highlight colour
            RectangleDragDockPanel.Fill = m_brushSet.BackSolidBrush;

            // Drag and drop onto main hosting panel
            LayoutRoot.AllowDrop = true;
            // The page root also accepts drops, with its own pair of handlers.
            DragDropManager.AddDropHandler(this.LayoutRoot, LayoutRoot_Drop);
            DragDropManager.AddDragOverHandler(this.LayoutRoot, LayoutRoot_DragOver);

            // Minimum drag distances
            double minDistance = 5.0;
            // A drag starts only after 5 units of movement in either direction.
            DragDropManager.MinimumVerticalDragDistance = minDistance;
            DragDropManager.MinimumHorizontalDragDistance = minDistance;

            // Debug messages from the panel host reach the on-screen viewer only when the debug
            // window flag is enabled.
            if (DebugTools.DEBUG_WINDOW_ENABLED)
            {
                DebugViewer.Visibility = Visibility.Visible;
                // The host's debug messages are routed to this page's handler.
                DragDockPanelHost1.DebugMessage += new DockPanelContainer.DebugMessageEventHandler(DragDockPanelHost_WriteDebugMessage);
            }

            // Background image
            if (definition.Background != null && (!String.IsNullOrEmpty(definition.Background.ImageURL) || !String.IsNullOrEmpty(definition.Background.ImageName)))
            {
                // A background is loaded only when the definition names an image by URL or by
                // name.
                BitmapImage bgBitmap = new BitmapImage();
                
                // Add failed handler, required to ensure image loaded before passed to setup function
                EventHandler<ExceptionEventArgs> imageFailed = (failed, error) => BackgroundImage1_ImageFailed(failed, null);
                // The failure handler is attached only while SetupBackground runs and is removed
                // right after, so a failure raised after removal does not reach it; the lambda
                // passes null as the event data.
                bgBitmap.DownloadFailed += imageFailed;

                // Set up background image now
                SetupBackground(definition, bgBitmap);
                
                // Detaching here stops the lambda from holding onto this bitmap after setup.
                bgBitmap.DownloadFailed -= imageFailed;
            }
            else
            {
                // Default
                BitmapImage bgBitmap = new BitmapImage();
                // With no configured image, the grey default image from the application resources
                // is loaded but kept fully transparent.
                Uri uri = new Uri("Images/GreyBackground.png", UriKind.Relative);
                StreamResourceInfo streamInfo = App.GetResourceStream(uri);
                bgBitmap.SetSource(streamInfo.Stream);
                BackgroundImage1.ImageSource = bgBitmap;
                // Opacity 0 hides the default background.
                BackgroundImage1.Opacity = 0.0;
            }

            // Radial menu
            Header1.Setup(m_definitionMgr, m_brushSet, App.ImageUploadHandlerURL, App.WallboardID);
            // Changes made from the header menu come back through this event.
            Header1.ElementUpdated += new EventHandler(Header_ElementUpdated);

            // Footer
            Footer1.Setup(m_definitionMgr, App.WallboardName, App.LogoffURL, App.HelpURL, App.UniqueID, App.BookmarkURL);
            // Update interval changes made in the footer are raised through this event.
            Footer1.UpdateIntervalChanged += new EventHandler(Footer_UpdateIntervalChanged);

            // Configuration panel
            Configuration1.Setup(m_definitionMgr);
            // Add dirty change handler to control configuration display
            Configuration1.ExpandedChanged += new Configuration.ExpandedChangedEventHandler(Configuration_ExpandedChanged);

            // An empty board opens the configuration panel and enters design mode, with no resize
            // scheduled.
            if (m_definitionMgr.Definition.MovableEntities.Count == 0)
            {
                // If no cells then force the menu options and place into design mode
                Configuration1.Expand();
                // Design mode is set here only for a board with no cells.
                m_designMode = true;
            }
            else
            {
                // Delayed function to do the resize
                ThreadingUtility.UIFunction func = new ThreadingUtility.UIFunction(Resize);
                // The resize runs on the UI thread after a 1500 ms delay, giving the panels time
                // to lay out before they are sized.
                ThreadingUtility.ExecuteUIFunction(this, func, true, SIZE_CHANGE_DELAY_MS);
            }

            // Background colour scehemes and animation
            m_backgroundSettings1.ColorChanged += new BackgroundSettings.ColorChangedEventHandler(BackgroundSettings_ColorChanged);
            // Handlers are attached before Setup, so any event Setup raises already reaches this
            // page.
            m_backgroundSettings1.SettingsChanged += new BackgroundSettings.SettingsChangedEventHandler(BackgroundSettings_SettingsChanged);
            m_backgroundSettings1.BusyStatusChanged += new BackgroundSettings.BusyStatusChangedEventHandler(BackgroundSettings_BusyStatusChanged);
            m_backgroundSettings1.AspectRatioChanged += new EventHandler(BackgroundSettings_AspectRatioChanged);
            m_backgroundSettings1.AnimationTypeChanged += new EventHandler(BackgroundSettings_AnimationTypeChanged);
            m_backgroundSettings1.ManualLayoutChanged += new EventHandler(BackgroundSettings_ManualLayoutChanged);
            m_backgroundSettings1.ManualFontSizeReset += new EventHandler(BackgroundSettings_ManualFontSizeReset);
            m_backgroundSettings1.PerCellColoursChanged += new EventHandler(BackgroundSettings_PerCellColoursChanged);
            // Setup comes after all eight handlers are attached.
            m_backgroundSettings1.Setup(m_definitionMgr, App.ImageUploadHandlerURL, App.WallboardID);

            // The root is made visible only after everything above has been configured.
            LayoutRoot.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Internal debug only function to display messages in a scrollable panel
        /// </summary>
        /// <param name="message">Message to be displayed</param>
        public void WriteDebugMessage(string message)
        {
            // Null messages are ignored; each message is prefixed with the short time and added at
            // the top, so the newest is shown first and the text is never trimmed.
            if (message != null)
            {
                DebugOutput.Text = DateTime.Now.ToShortTimeString() + " " + message + "\n" + DebugOutput.Text;
            }
        }
    }
}
