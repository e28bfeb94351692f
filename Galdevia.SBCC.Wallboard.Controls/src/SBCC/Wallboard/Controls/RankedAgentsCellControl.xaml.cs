/*
 * Shows a league table of agents ranked by one statistic, animating rows as agents change places.
 * Render sets the cell state and title, then calls GetCSRs. The reply subscribes one statistic per
 * agent, and RenderInitialOrder builds five elements per agent before a delayed first layout.
 * UpdateStatistics hands modified values to ReorderAgents, which sorts the agents and starts a
 * move or preserve step for each row. Delayed callbacks end in FinishedUpdate, which permutes the
 * lists and writes the ranks. m_rankedAgents, m_cells and the visual lists stay index-aligned
 * under m_syncRankUpdate, and m_rankUpdating serves as the busy flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.ServiceModel;
using System.Threading;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Telerik.Windows.Controls;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using System.Windows.Media.Imaging;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using FontStyle = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.FontStyle;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class RankedAgentsCellControl : UserControl, IMovableEntityCell, IStatisticsUpdate
    {
        /// <summary>
        /// Vertical layout values are in pixels for the base font size of 40. Wherever fonts are
        /// scaled, each is multiplied by fontSize / 40, so at font 30 the top clip of 120 becomes
        /// 90. The clip values are where the first row begins, below the header. The two margins
        /// are subtracted from the cell height in ResizeLeague before the remaining space is shared
        /// among the visible rows.
        /// </summary>
        private const int VERTICAL_TOP_CLIP = 120;
        private const int VERTICAL_SPLIT_BOTTOM_CLIP = 70;
        private const int VERTICAL_BOTTOM_MARGIN = 20;
        private const int VERTICAL_SPLIT_BOTTOM_MARGIN = 30;
        /// <summary>
        /// Fixed row spacing used by RenderInitialOrder before ResizeLeague computes
        /// m_heightPerAgent from the real cell height.
        /// </summary>
        private const int VERTICAL_INITIAL_MARGIN_PER_AGENT = 40;

        /// <summary>
        /// Offsets of each element inside a row, also scaled by fontSize / 40. Names and rank
        /// numbers sit at the row top, arrows 6 pixels lower, and rank-change and value text 9
        /// pixels lower.
        /// </summary>
        private const int VERTICAL_OFFSET_NAME = 0;
        private const int VERTICAL_OFFSET_VALUE = 9;
        private const int VERTICAL_OFFSET_ARROW = 6;

        /// <summary>
        /// Horizontal offsets for a base cell width of 600. ResizeLeague multiplies each by width /
        /// 600, so at width 900 the name column moves from 140 to 210.
        /// RIGHT_HORIZONTAL_OFFSET_VALUE is measured back from the right edge rather than from the
        /// left.
        /// </summary>
        private const int HORIZONTAL_OFFSET_NAME_RANK = 0;
        private const int HORIZONTAL_OFFSET_NAME_TEXT = 140;
        private const int HORIZONTAL_OFFSET_ARROW = 60;
        private const int HORIZONTAL_OFFSET_RANK = 95;
        private const int RIGHT_HORIZONTAL_OFFSET_VALUE = 100;

        private const int CLIPPING_HEIGHT_MARGIN = 10;

        /// <summary>
        /// ReorderAgent and PreserveAgent schedule their text callbacks after
        /// POSITION_CHANGE_DURATION_MS. That equals the rotation time, so the arrow image is
        /// swapped once the turn has finished. RESIZE_TEXT_DURATION_MS is used for every font-size
        /// and layout animation.
        /// </summary>
        private const int POSITION_CHANGE_DURATION_MS = 700;
        private const int ROTATE_IMAGE_DURATION_MS = 700;
        private const int RESIZE_TEXT_DURATION_MS = 500;

        private const int FINISHED_UPDATE_DELAY_MS = 300;
        /// <summary>
        /// Delay before ResizeInitialContent runs, both after rows are built and after the manual
        /// font size changes.
        /// </summary>
        private const int SIZE_CHANGE_LARGE_DELAY_MS = 1500;
        private const int SIZE_CHANGE_SMALL_DELAY_MS = 1000;

        /// <summary>
        /// RESIZE_FONT_SIZE_LARGE is the base that every vertical offset and the arrow scale are
        /// measured against. RESIZE_FONT_SIZE_SMALL is used only for the title when the locale
        /// needs small text. RESIZE_IMAGE enlarges arrows by a fifth beyond plain font scaling.
        /// IMAGE_SIZE_ARROW gives the rotation centre.
        /// </summary>
        private const double RESIZE_FONT_SIZE_LARGE = 40;
        private const double RESIZE_FONT_SIZE_SMALL = 28;
        private const double RESIZE_WIDTH = 600;
        private const double RESIZE_IMAGE = 1.2;
        private const int IMAGE_SIZE_ARROW = 34;

        /// <summary>
        /// The two opacity arguments passed with every animated row move in ReorderAgentText.
        /// </summary>
        private const double REORDER_OPACITY = 0.5;
        private const double INITIAL_OPACITY = 1.0;

        /// <summary>
        /// UpdateValues compares TotalHours against this limit, so the hour field never needs more
        /// than two digits.
        /// </summary>
        private const int MAX_TIMESPAN_HOURS = 100;
        private const int ADD_STATISTIC_FORCE_COUNT = 5;
        /// <summary>
        /// Names are cut to this length whenever ShowData is set: in both CSR handlers, in
        /// RenderInitialOrder and in ReorderAgents. This keeps the text blocks and the agent
        /// usernames equal, which GetClippingHeight relies on when it compares them.
        /// </summary>
        private const int MAX_USERNAME_LENGTH = 13;

        /// <summary>
        /// Last size passed to Resize. It stays Size.Empty until the host calls Resize.
        /// ResizeInitialContent does not set it, and UpdateOrder moves rank-change labels only once
        /// it has a value.
        /// </summary>
        private Size m_size = Size.Empty;
        /// <summary>
        /// Guards the agent list, m_cells, the visual lists and the two state flags. The C# lock
        /// statement is reentrant on the same thread. The nested lock blocks in ReorderAgents and
        /// its helpers therefore do not block when they are reached from inside the lock in
        /// UpdateStatistics or NotifySuspend.
        /// </summary>
        private readonly object m_syncRankUpdate = new object();
        /// <summary>
        /// Busy flag for ranking. It starts true, so statistic updates are ignored until
        /// ResizeInitialContent places the first rows. It is set again for each rerank.
        /// FinishedUpdate clears it, and ReorderAgents clears it directly when nothing moved or
        /// when the update was missing a cell.
        /// </summary>
        private bool m_rankUpdating = true;

        private readonly RankedAgentsCell m_rankedAgentsCell;
        /// <summary>
        /// Agents in ranking order. Between the sort in ReorderAgents and FinishedUpdate this list
        /// is already sorted, while m_cells and the visual lists still follow the old order. After
        /// FinishedUpdate, entry i again belongs to m_cells[i] and to row i of every visual list.
        /// </summary>
        private List<RankedAgent> m_rankedAgents = new List<RankedAgent>();

        /// <summary>
        /// Visual lists, one element per agent. RenderInitialOrder builds them together and
        /// UpdateOrder permutes them together. Any code that adds or removes a row must keep their
        /// lengths equal to m_rankedAgents.Count, because loops index them with the agent count.
        /// </summary>
        private List<TextBlock> m_agentNames = new List<TextBlock>();
        private List<TextBlock> m_agentRanks = new List<TextBlock>();
        private List<Image> m_arrowImages = new List<Image>();
        private List<TextBlock> m_rankChanges = new List<TextBlock>();
        private List<TextBlock> m_statisticValues = new List<TextBlock>();
        /// <summary>
        /// Per-agent statistic subscriptions, index-aligned with m_rankedAgents. Each entry is the
        /// key used to look up that agent's value in every update dictionary.
        /// </summary>
        private List<QueueStatisticCell> m_cells = new List<QueueStatisticCell>();

        /// <summary>
        /// With m_topRanks the first m_effectiveRankSize rows are shown, otherwise the last ones.
        /// m_splitRanks halves both the rank count and the cell height used for layout.
        /// </summary>
        private readonly bool m_topRanks;
        private readonly bool m_splitRanks;
        private readonly int m_effectiveRankSize;
        private readonly WallboardDefinitionManager m_definitionMgr;
        private readonly IMainPageServices m_mainServices;
        private readonly BrushSet m_brushSet;
        private CellState m_state;
        /// <summary>
        /// Last accepted title. Null turns off the prefix guard in Title_TextChanged, which happens
        /// when a stored title starts with neither localized prefix.
        /// </summary>
        private string m_currentTitle;
        /// <summary>
        /// True until the first rerank has finished, and set again when a queue drop restarts the
        /// cell. While it is set, moves skip arrow changes and rank-change text, and ResizeLeague
        /// is not deferred by a running rerank.
        /// </summary>
        private bool m_initialRanking = true;
        private bool m_highlighted;
        /// <summary>
        /// Set once the per-cell colours have been applied from UpdateStatistics, so later updates
        /// do not repaint.
        /// </summary>
        private bool m_colourScheme;
        /// <summary>
        /// When set, font sizes and positions are animated and the storyboard arrays exist. When
        /// clear, values are set directly and the arrays stay null.
        /// </summary>
        private readonly bool m_animateTextSize;

        private readonly ManagementServiceManager m_managementService;

        /// <summary>
        /// One storyboard slot per row for the move animations. They are allocated in
        /// RenderInitialOrder only when m_animateTextSize is set, and are permuted together with
        /// the visual lists.
        /// </summary>
        private Storyboard[] m_storyboardsArrowImages;
        private Storyboard[] m_storyboardsAgentNames;
        private Storyboard[] m_storyboardsAgentRanks;
        private Storyboard[] m_storyboardsRankChanges;
        private Storyboard[] m_storyboardsStatisticValues;

        /// <summary>
        /// Arrow images, recreated by every RenderInitialOrder. Rows are compared with them by URI.
        /// </summary>
        private BitmapImage m_imageLevel;
        private BitmapImage m_imageUp;
        private BitmapImage m_imageDown;

        /// <summary>
        /// Settings dialog for this cell. Its four handlers are added in the constructor, removed
        /// in Close and added again after a queue-drop restart.
        /// </summary>
        private readonly RankedAgentsSettings m_rankedAgentsSettings1 = new RankedAgentsSettings();
        /// <summary>
        /// Vertical distance between row tops. It is 40 until ResizeLeague computes it from the
        /// cell height, and ReorderAgentText uses it to place moved rows.
        /// </summary>
        private double m_heightPerAgent;

        /// <summary>
        /// Static, so every instance shares the flag. Only one management request runs at a time
        /// across all league cells.
        /// </summary>
        private static bool m_managementGetCSRsPending;
        /// <summary>
        /// m_values holds the values from the last complete update and is read by UpdateValues,
        /// UpdateRanks and UpdateOrder. m_delayedValues holds the newest modified set received
        /// while suspended, or null.
        /// </summary>
        private IDictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> m_values;
        private IDictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> m_delayedValues;

        /// <summary>
        /// The title is styled before Render, so Render writes into a configured box.
        /// SetManualFontSize runs after Render and reads Title.FontSize, so a cell without a stored
        /// manual size records the styled title size. RenderInitialOrder later relies on that
        /// stored entry.
        /// </summary>
        public RankedAgentsCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, RankedAgentsCell cell, bool topRanks, bool splitRanks, BrushSet brushSet, bool animateTextSize, ManagementServiceManager managementService, Point position)
        {
            m_definitionMgr = definitionMgr;
            m_mainServices = mainServices;
            m_rankedAgentsCell = cell;
            m_topRanks = topRanks;
            m_splitRanks = splitRanks;
            m_effectiveRankSize = cell.RankSize;

            if (splitRanks)
            {
                // A split cell shows half of the configured ranks. Integer division: 7 ranks give
                // 3.
                m_effectiveRankSize /= 2;
            }

            m_brushSet = brushSet;
            m_animateTextSize = animateTextSize;

            InitializeComponent();

            m_managementService = managementService;

            // Only top-ranked cells show an editable title. A bottom-ranked cell collapses it.
            if (m_topRanks)
            {
                Title.Style = Application.Current.Resources["TextStyleLeagueTableTitle"] as Style;
                Title.Foreground = brushSet.ForeSolidBrush;
                Title.WatermarkTemplate = Application.Current.Resources["TextWatermark"] as DataTemplate;
                Title.Watermark = LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_1");
            }
            else
            {
                Title.Visibility = Visibility.Collapsed;
            }

            // These four subscriptions must stay in step with the removals in Close and the
            // re-subscriptions in HandleDragDrop.
            m_rankedAgentsSettings1.SettingsChanged += new EventHandler(RankedAgentsSettings_SettingsChanged);
            m_rankedAgentsSettings1.ShowDataChanged += new EventHandler(RankedAgentsSettings_ShowDataChanged);
            m_rankedAgentsSettings1.ManualFontSizeChanged += new EventHandler(RankedAgentsSettings_ManualFontSizeChanged);
            m_rankedAgentsSettings1.ColorSchemeChanged += new EventHandler(RankedAgentsSettings_ColorSchemeChanged);

            SetupLocalizedUI();

            Render(position);
            SetManualFontSize();
        }

        #region IMovableEntityCell Members

        /// <summary>
        /// RowSpan and ColumnSpan also feed the font size calculation in ResizeLeague. There a
        /// split cell halves the row span.
        /// </summary>
        public int RowSpan { get { return 2; } }

        public int ColumnSpan { get { return 1; } }

        public QueueStatisticCell Statistic { get { return m_rankedAgentsCell; } }

        public bool Highlighted { get { return m_highlighted; } }

        /// <summary>
        /// Maximize, Minimize and Restore all lay the league out again for the given size.
        /// </summary>
        public void Maximize(Size size)
        {
            Resize(size);
        }

        public void Minimize(Size size)
        {
            Resize(size);
        }

        public void Restore(Size size)
        {
            Resize(size);
        }

        public RankedAgentsCell RankedAgents { get { return m_rankedAgentsCell; } }

        public event DialogPositionEventHandler SettingsChanged;

        public event DialogPositionEventHandler ShowDataChanged;

        public event EventHandler HighlightChanged;

        public event EventHandler ManualSizeChanged;

        public event EventHandler ColorSchemeChanged;

        /// <summary>
        /// ResizeLeague may defer itself while a rerank runs, but m_size is updated at once.
        /// UpdateOrder therefore uses the new width even before the rows have moved.
        /// </summary>
        public void Resize(Size size)
        {
            ResizeLeague(size);
            m_size = size;
        }

        /// <summary>
        /// The menu check mark is set first so it shows the state. With updateDefinition false the
        /// highlight is applied without writing to the definition, as UpdateStatistics does for a
        /// stored highlight.
        /// </summary>
        public void SetHighlighted(bool highlighted, bool updateDefinition)
        {
            HighlightMenuItem.IsChecked = highlighted;
            SetHighlight(updateDefinition, highlighted);
        }

        /// <summary>
        /// While Running, the settings dialog is set up again from the current definition.
        /// </summary>
        public void SetColor(BrushSet brushSet)
        {
            if (m_state == CellState.Running)
            {
                m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, new Point());
            }
        }

        /// <summary>
        /// Arrow images have no font and are left alone. GetNegativeOffset reads the title's
        /// family, so the shift of "-" labels follows the new font at the next layout.
        /// </summary>
        public void SetFontFamily(FontFamily familyName)
        {
            Title.FontFamily = familyName;

            foreach (TextBlock agentName in m_agentNames)
            {
                agentName.FontFamily = familyName;
            }
            foreach (TextBlock rankChange in m_rankChanges)
            {
                rankChange.FontFamily = familyName;
            }
            foreach (TextBlock rank in m_agentRanks)
            {
                rank.FontFamily = familyName;
            }
            foreach (TextBlock stat in m_statisticValues)
            {
                stat.FontFamily = familyName;
            }
        }

        /// <summary>
        /// Single-value updates and these refresh calls have no effect on this cell. Values arrive
        /// as a whole dictionary through UpdateStatistics.
        /// </summary>
        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated) { }

        public void RefreshSupervisorViewSettings() { }

        public void RefreshAlarmSettings() { }

        public void RefreshUpdateInterval() { }

        /// <summary>
        /// With a per-cell scheme, the title and all row text take the scheme foreground. A
        /// highlighted cell gets a solid scheme background, otherwise a linear fill from the scheme
        /// background to the definition's end colour. Without a scheme, the brush set's back and
        /// fore brushes are used. The same branches appear in UpdateStatistics and
        /// RankedAgentsSettings_ColorSchemeChanged.
        /// </summary>
        public void RefreshPerCellColours()
        {
            if (m_definitionMgr.Definition.PerCellColorScheme && m_rankedAgentsCell.ColourScheme != null)
            {
                Title.Foreground = new SolidColorBrush(m_rankedAgentsCell.ColourScheme.ForegroundColor);

                m_agentNames.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_agentRanks.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_rankChanges.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_statisticValues.ForEach(x  =>  x.Foreground = Title.Foreground);

                if (m_highlighted)
                {
                    m_mainServices.SetManualBackground(
                        this,
                        new SolidColorBrush(m_rankedAgentsCell.ColourScheme.BackgroundColor));
                }
                else
                {
                    m_mainServices.SetManualBackground(
                        this,
                        GraphicsStyleManager.CreateLinearFillBrush(
                            m_rankedAgentsCell.ColourScheme.BackgroundColor,
                            m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                }
            }
            else
            {
                m_mainServices.SetManualBackground(this, m_brushSet.BackBrush);
                Title.Foreground = m_brushSet.ForeSolidBrush;

                m_agentNames.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_agentRanks.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_rankChanges.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_statisticValues.ForEach(x  =>  x.Foreground = Title.Foreground);
            }

            if (m_state == CellState.Running)
            {
                m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, new Point());
            }
        }

        /// <summary>
        /// Applies the definition's reset size to every element, then stores it on the cell.
        /// Nothing happens outside enabled manual layout mode.
        /// </summary>
        public void ResetManualFontSize()
        {
            if (m_definitionMgr.Definition.ManualLayoutMode != null)
            {
                if (m_definitionMgr.Definition.ManualLayoutMode.Enabled)
                {
                    SetManualFontSize(m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize);

                    // The definition is written only when the stored size differs, so unchanged
                    // cells are not marked dirty.
                    if (m_rankedAgentsCell.ManualFontSize == null ||
                        m_rankedAgentsCell.ManualFontSize.Size != m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize)
                    {
                        m_definitionMgr.Lock();
                        m_rankedAgentsCell.ManualFontSize = new FontStyle();
                        m_rankedAgentsCell.ManualFontSize.Size = m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize;
                        m_definitionMgr.Unlock();
                        m_definitionMgr.SetMovableEntriesDirty();
                    }

                    if (m_state == CellState.Running)
                    {
                        m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, new Point());
                    }
                }
            }
        }

        /// <summary>
        /// Outside enabled manual layout mode only the settings refresh runs. Inside it, an
        /// existing stored size is applied to every element.
        /// </summary>
        public void SetManualFontSize()
        {
            if (m_definitionMgr.Definition.ManualLayoutMode != null)
            {
                if (m_definitionMgr.Definition.ManualLayoutMode.Enabled)
                {
                    if (m_rankedAgentsCell.ManualFontSize == null)
                    {
                        m_definitionMgr.Lock();
                        m_rankedAgentsCell.ManualFontSize = new FontStyle();
                        // The first manual size is the title's current rounded font size. No text
                        // is resized here.
                        m_rankedAgentsCell.ManualFontSize.Size = (int)Math.Round(this.Title.FontSize);
                        m_definitionMgr.Unlock();

                        m_definitionMgr.SetMovableEntriesDirty();
                    }
                    else
                    {
                        SetManualFontSize(m_rankedAgentsCell.ManualFontSize.Size);
                    }
                }
            }

            if (m_state == CellState.Running)
            {
                m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, new Point());
            }
        }

        /// <summary>
        /// The context menu is disabled while the cell is being resized and enabled again
        /// afterwards.
        /// </summary>
        public void NotifyResizing(bool resizing)
        {
            ContextMenuController.DisableMenu(resizing, LayoutRoot);
        }

        /// <summary>
        /// Suspending only redirects modified values into m_delayedValues. On resume the stored set
        /// is ranked once if the cell is Running and idle. Otherwise it is dropped, because
        /// m_delayedValues is cleared in both cases.
        /// </summary>
        public void NotifySuspend(bool suspend)
        {
            m_delayUpdate = suspend;

            if (!suspend)
            {
                if (m_delayedValues != null)
                {
                    if (!m_rankUpdating)
                    {
                        if (CellState.Running == m_state)
                        {
                            // The flag is checked again inside the lock, so only one caller starts
                            // a rerank.
                            lock (m_syncRankUpdate)
                            {
                                if (!m_rankUpdating)
                                {
                                    m_rankUpdating = true;
                                    ReorderAgents(m_delayedValues);
                                }
                            }
                        }
                    }

                    m_delayedValues = null;
                }
            }
        }

        /// <summary>
        /// Only queue drops change the cell. Queue-statistic and agent-statistic drops are accepted
        /// without changes, and any other item type throws.
        /// </summary>
        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            failureMessage = null;

            if (item.Type == DragDropItem.DragDropItemType.Queue)
            {
                // The all-queues id (0) is refused for statistics that have no system-scope group.
                if (item.Id == 0 && m_rankedAgentsCell.StatisticId != 0 &&
                    !BusinessLogic.Statistic.HasSystemScopeGroup(m_rankedAgentsCell.StatisticId))
                {
                    failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                    return false;
                }

                // QueueTitle is cleared, so the title below is rebuilt for the new queue and
                // Render would also rebuild it on the next load.
                m_definitionMgr.Lock();
                m_rankedAgentsCell.QueueId = item.Id;
                m_rankedAgentsCell.QueueTitle = string.Empty;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();

                // Dropping a queue on a Waiting or Running cell makes it Running. Any other state
                // becomes Error.
                m_state = (m_state == CellState.Waiting || m_state == CellState.Running) ? CellState.Running : CellState.Error;
            }
            else if (item.Type == DragDropItem.DragDropItemType.QueueStatistic)
            {
                return true;
            }
            else if (item.Type == DragDropItem.DragDropItemType.AgentStatistic)
            {
                return true;
            }
            else
            {
                throw new WallboardException("Invalid drop item type");
            }

            // Close removes the rows, statistic subscriptions and storyboards of the old queue.
            // m_initialRanking is set again, so the first rerank of the new agent list only places
            // rows without arrows or change counts.
            if (CellState.Running == m_state)
            {
                // A restart closes the cell first, which removes its settings handlers. The
                // handlers are added back afterwards so they are not registered twice.
                Close(CloseReason.FourWayRefresh);

                lock (m_syncRankUpdate)
                {
                    m_initialRanking = true;
                    // The rerank lock is set until the new agent list has been rendered and
                    // resized.
                    m_rankUpdating = true;
                }

                m_rankedAgentsSettings1.SettingsChanged += new EventHandler(RankedAgentsSettings_SettingsChanged);
                m_rankedAgentsSettings1.ShowDataChanged += new EventHandler(RankedAgentsSettings_ShowDataChanged);
                m_rankedAgentsSettings1.ManualFontSizeChanged += new EventHandler(RankedAgentsSettings_ManualFontSizeChanged);
                m_rankedAgentsSettings1.ColorSchemeChanged += new EventHandler(RankedAgentsSettings_ColorSchemeChanged);

            }

            // The rebuilt title is the prefix, a space, the queue name, CRLF and the statistic
            // name. The least ranking takes WALLBOARD_LEAGUE_1, and greatest and time rankings
            // take WALLBOARD_LEAGUE_2.
            if (string.IsNullOrEmpty(m_rankedAgentsCell.QueueTitle))
            {
                if (RankedAgentsCell.RankType.Least == m_rankedAgentsCell.Type)
                {
                    Title.Text = LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1") + " ";
                }
                else
                {
                    Title.Text = LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2") + " ";
                }
                Title.Text += Queue.GetName(m_rankedAgentsCell.QueueId, string.Empty) + "\r\n" + BusinessLogic.Statistic.GetName(m_rankedAgentsCell.StatisticId, string.Empty);
                m_currentTitle = Title.Text;
            }
            else if (RankedAgentsCell.RankType.Least == m_rankedAgentsCell.Type && Title.Text.StartsWith(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1") + " "))
            {
                m_currentTitle = Title.Text;
            }
            else if ((m_rankedAgentsCell.Type == RankedAgentsCell.RankType.Greatest || RankedAgentsCell.RankType.Time == m_rankedAgentsCell.Type) && Title.Text.StartsWith(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2") + " "))
            {
                m_currentTitle = Title.Text;
            }
            else
            {
                m_currentTitle = null;
            }

            if (CellState.Running == m_state)
            {
                // The call scope is reset to the statistic's default, the settings dialog reloads,
                // and GetCSRs requests the agents of the new queue. The reply rebuilds all rows.
                lock (m_syncRankUpdate)
                {
                    m_definitionMgr.Lock();
                    m_rankedAgentsCell.CallScope = BusinessLogic.Statistic.GetDefaultScope(m_rankedAgentsCell.StatisticId);
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();

                    m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, new Point());
                    SettingsMenuItem.IsEnabled = true;

                    GetCSRs(null);
                }
            }

            return true;
        }

        public string BeforeClose()
        {
            return string.Empty;
        }

        /// <summary>
        /// Unsubscribes every per-agent statistic, resets arrow transforms, detaches and closes the
        /// settings dialog, releases all storyboards and removes all visuals from the canvas. The
        /// visual lists themselves are cleared only by the next RenderInitialOrder.
        /// </summary>
        public void Close(CloseReason reason)
        {
            ClearStatistics();

            foreach (Image image in m_arrowImages)
            {
                TransformHelper.ClearAllTransforms(image);
            }

            m_rankedAgentsSettings1.SettingsChanged -= new EventHandler(RankedAgentsSettings_SettingsChanged);
            m_rankedAgentsSettings1.ShowDataChanged -= new EventHandler(RankedAgentsSettings_ShowDataChanged);
            m_rankedAgentsSettings1.ManualFontSizeChanged -= new EventHandler(RankedAgentsSettings_ManualFontSizeChanged);
            m_rankedAgentsSettings1.ColorSchemeChanged -= new EventHandler(RankedAgentsSettings_ColorSchemeChanged);
            m_rankedAgentsSettings1.Hide();
            m_rankedAgentsSettings1.CloseWindow();

            Title.Close();

            // All five storyboard arrays are allocated together in RenderInitialOrder, so checking
            // one of them is enough.
            if (m_storyboardsArrowImages != null)
            {
                foreach (Storyboard storyboard in m_storyboardsArrowImages)
                {
                    StoryboardCreator.ReleaseStoryboard(storyboard, null);
                }

                foreach (Storyboard storyboard in m_storyboardsAgentNames)
                {
                    StoryboardCreator.ReleaseStoryboard(storyboard, null);
                }

                foreach (Storyboard storyboard in m_storyboardsAgentRanks)
                {
                    StoryboardCreator.ReleaseStoryboard(storyboard, null);
                }

                foreach (Storyboard storyboard in m_storyboardsRankChanges)
                {
                    StoryboardCreator.ReleaseStoryboard(storyboard, null);
                }

                foreach (Storyboard storyboard in m_storyboardsStatisticValues)
                {
                    StoryboardCreator.ReleaseStoryboard(storyboard, null);
                }
            }

            LeagueRoot.Children.Clear();
        }

        /// <summary>
        /// Removes every per-agent statistic added by the CSR handlers. m_cells keeps its entries
        /// until the next reply clears it.
        /// </summary>
        public void ClearStatistics()
        {
            foreach (QueueStatisticCell cell in m_cells)
            {
                StatisticUpdateManager.RemoveStatistic(cell);
            }
        }

        /// <summary>
        /// m_delayUpdate is true while the host has suspended updates. m_updateFailureCount counts
        /// failed updates toward the gray title.
        /// </summary>
        private bool m_delayUpdate = false;
        private int m_updateFailureCount = 0;
        private const int MAX_UPDATE_FAILURES = 10;

        /// <summary>
        /// Receives a full dictionary of per-agent values. Updated false counts a failure. Updated
        /// true clears the failure colour and, for modified values, starts a rerank unless one is
        /// running, the cell is suspended or the cell is not Running. A null 'updated' only applies
        /// the highlight and colours.
        /// </summary>
        public void UpdateStatistics(Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, bool? updated, bool modified, ManualResetEvent completedEvent)
        {
            // A highlight stored in the definition is applied on the first update without being
            // written back.
            if (m_rankedAgentsCell.Highlighted)
            {
                if (!HighlightMenuItem.IsChecked)
                {
                    SetHighlighted(true, false);
                }
            }

            // Per-cell colours are applied once, on the first update where the cell has a scheme.
            // The branches match RefreshPerCellColours.
            if (!m_colourScheme)
            {
                if (m_definitionMgr.Definition.PerCellColorScheme)
                {
                    if (m_rankedAgentsCell != null && m_rankedAgentsCell.ColourScheme != null)
                    {
                        Title.Foreground = new SolidColorBrush(m_rankedAgentsCell.ColourScheme.ForegroundColor);

                        m_agentNames.ForEach(x  =>  x.Foreground = Title.Foreground);
                        m_agentRanks.ForEach(x  =>  x.Foreground = Title.Foreground);
                        m_rankChanges.ForEach(x  =>  x.Foreground = Title.Foreground);
                        m_statisticValues.ForEach(x  =>  x.Foreground = Title.Foreground);

                        if (m_highlighted)
                        {
                            m_mainServices.SetManualBackground(
                                this,
                                new SolidColorBrush(m_rankedAgentsCell.ColourScheme.BackgroundColor));
                        }
                        else
                        {
                            m_mainServices.SetManualBackground(
                                this,
                                GraphicsStyleManager.CreateLinearFillBrush(
                                    m_rankedAgentsCell.ColourScheme.BackgroundColor,
                                    m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                        }

                        m_colourScheme = true;
                    }
                }
            }

            if (updated.HasValue)
            {
                bool update = updated.Value;

                if (!update)
                {
                    // After MAX_UPDATE_FAILURES - 1 failed updates the title turns gray. Any
                    // successful update then sets it back to transparent.
                    if (m_updateFailureCount >= MAX_UPDATE_FAILURES - 1)
                    {
                        Title.Background = new SolidColorBrush(Colors.Gray);
                        return;
                    }

                    m_updateFailureCount++;
                    return;
                }

                Title.Background = new SolidColorBrush(Colors.Transparent);

                // Only updates flagged as modified can start a rerank. Others just clear the gray
                // title.
                if (modified)
                {
                    if (!m_delayUpdate)
                    {
                        if (!m_rankUpdating)
                        {
                            if (CellState.Running == m_state)
                            {
                                lock (m_syncRankUpdate)
                                {
                                    if (!m_rankUpdating)
                                    {
                                        m_rankUpdating = true;
                                        ReorderAgents(values);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // While suspended, only the latest modified values are kept.
                        // NotifySuspend(false) applies them.
                        m_delayedValues = values;
                    }
                }
            }
        }
        
        /// <summary>
        /// Reports how far down the league canvas the visible band ends. It returns false while
        /// ranking, or when the row at the clip index shows a different name from the one in the
        /// agent list. When that index is past the end of either list, for example top mode with 3
        /// agents and a rank size of 5, no bounds are read and it returns true with height 0.
        /// </summary>
        public bool GetClippingHeight(out double height)
        {
            bool validData = true;
            height = 0;

            if (!m_rankUpdating)
            {
                int index;

                // The clip line sits at the first hidden row in top mode, or at the last row in
                // bottom mode. It is valid only when that row's text matches the agent list, which
                // means the lists are in sync.
                if (m_topRanks || m_rankedAgents.Count == 0)
                {
                    index = m_effectiveRankSize;
                }
                else
                {
                    index = m_rankedAgents.Count - 1;
                }

                if (index < m_rankedAgents.Count && index < m_agentNames.Count)
                {
                    if (m_agentNames[index].Text == m_rankedAgents[index].Username)
                    {
                        Point topLeft;
                        Point topRight;
                        Point bottomLeft;
                        Point bottomRight;

                        VisualControlTreeUtility.GetElementBounds(m_agentNames[index], out topLeft, out topRight, out bottomLeft, out bottomRight);
                        double agentTop = topLeft.Y;
                        VisualControlTreeUtility.GetElementBounds(LeagueRoot, out topLeft, out topRight, out bottomLeft, out bottomRight);
                        // The height is measured from the league canvas top to that row's top,
                        // plus a 10-pixel margin.
                        height = (agentTop - topLeft.Y) + CLIPPING_HEIGHT_MARGIN;
                    }
                    else
                    {
                        validData = false;
                    }
                }
            }
            else
            {
                validData = false;
            }

            return validData;
        }

        #endregion

        #region Events

        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            m_rankedAgentsSettings1.ShowWindow();
        }

        /// <summary>
        /// Uses the menu item's check state as the new highlight, writes it to the definition and
        /// raises HighlightChanged.
        /// </summary>
        private void Highlight_Click(object sender, RoutedEventArgs e)
        {
            SetHighlight(true, HighlightMenuItem.IsChecked);
            RaiseHighlightChanged();
        }

        /// <summary>
        /// Settings stay disabled while any dialog window is open, so only one dialog can be
        /// started from the menu.
        /// </summary>
        private void ContextMenu_OpenedClosed(object sender, RoutedEventArgs e)
        {
            if (CellState.Running == m_state)
            {
                SettingsMenuItem.IsEnabled = !DialogWindow.DialogOpen;
            }
        }

        /// <summary>
        /// Stores the title text as the cell's QueueTitle. A non-empty QueueTitle makes Render use
        /// it on the next load instead of building one.
        /// </summary>
        private void Title_LostFocus(object sender, RoutedEventArgs e)
        {
            m_definitionMgr.Lock();
            m_rankedAgentsCell.QueueTitle = Title.Text;
            m_definitionMgr.Unlock();
            m_definitionMgr.SetMovableEntriesDirty();

            if (CellState.Running == m_state)
            {
                m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, new Point());
            }
        }

        /// <summary>
        /// Silverlight's full-screen mode limits keyboard input, so focusing the title for editing
        /// leaves full screen first.
        /// </summary>
        private void Title_GotFocus(object sender, RoutedEventArgs e)
        {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// Runs on every keystroke. A valid edit becomes the new accepted title, and an invalid one
        /// is replaced by the previous accepted title.
        /// </summary>
        private void Title_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (m_currentTitle != null)
            {
                // An edit that removes the localized prefix for the rank type is reverted to the
                // last accepted title.
                if ((RankedAgentsCell.RankType.Least == m_rankedAgentsCell.Type) && (!Title.Text.StartsWith(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1") + " ")))
                {
                    Title.Text = m_currentTitle;
                }
                else if ((m_rankedAgentsCell.Type == RankedAgentsCell.RankType.Greatest || RankedAgentsCell.RankType.Time == m_rankedAgentsCell.Type) && (!Title.Text.StartsWith(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2") + " ")))
                {
                    Title.Text = m_currentTitle;
                }

                m_currentTitle = Title.Text;
            }
        }

        /// <summary>
        /// Both settings handlers pass the settings window's Left and Top in the event data.
        /// </summary>
        private void RankedAgentsSettings_SettingsChanged(object sender, EventArgs e)
        {
            Point position = new Point(m_rankedAgentsSettings1.Left, m_rankedAgentsSettings1.Top);
            RaiseSettingsChanged(position);
        }

        private void RankedAgentsSettings_ShowDataChanged(object sender, EventArgs e)
        {
            Point position = new Point(m_rankedAgentsSettings1.Left, m_rankedAgentsSettings1.Top);
            RaiseShowDataChanged(position);
        }

        /// <summary>
        /// Uses the size the settings window stored on the cell. It animates text to that size,
        /// tells the host, and lays the rows out again after the delay.
        /// </summary>
        private void RankedAgentsSettings_ManualFontSizeChanged(object sender, EventArgs e)
        {
            SetManualFontSize(m_rankedAgentsCell.ManualFontSize.Size);

            RaiseManualSizeChanged();

            // The manual resize waits 1.5 s so the font animations can finish first.
            ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(ResizeInitialContent);
            ThreadingUtility.ExecuteUIFunction(this, function, null, SIZE_CHANGE_LARGE_DELAY_MS);
        }

        private void RankedAgentsSettings_ColorSchemeChanged(object sender, EventArgs e)
        {
            if (m_definitionMgr.Definition.PerCellColorScheme && m_rankedAgentsCell.ColourScheme != null)
            {
                Title.Foreground = new SolidColorBrush(m_rankedAgentsCell.ColourScheme.ForegroundColor);

                m_agentNames.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_agentRanks.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_rankChanges.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_statisticValues.ForEach(x  =>  x.Foreground = Title.Foreground);

                if (m_highlighted)
                {
                    m_mainServices.SetManualBackground(
                        this,
                        new SolidColorBrush(m_rankedAgentsCell.ColourScheme.BackgroundColor));
                }
                else
                {
                    m_mainServices.SetManualBackground(
                        this,
                        GraphicsStyleManager.CreateLinearFillBrush(
                            m_rankedAgentsCell.ColourScheme.BackgroundColor,
                            m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                }
            }
            else
            {
                m_mainServices.SetManualBackground(this, m_brushSet.BackBrush);
                Title.Foreground = m_brushSet.ForeSolidBrush;

                m_agentNames.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_agentRanks.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_rankChanges.ForEach(x  =>  x.Foreground = Title.Foreground);
                m_statisticValues.ForEach(x  =>  x.Foreground = Title.Foreground);
            }

            RaiseColorSchemeChanged();
        }

        private void RaiseSettingsChanged(Point point)
        {
            if (SettingsChanged != null)
            {
                SettingsChanged(this, new DialogPositionEventsArg(point));
            }
        }

        private void RaiseShowDataChanged(Point point)
        {
            if (ShowDataChanged != null)
            {
                ShowDataChanged(this, new DialogPositionEventsArg(point));
            }
        }

        private void RaiseHighlightChanged()
        {
            if (HighlightChanged != null)
            {
                HighlightChanged(this, EventArgs.Empty);
            }
        }

        private void RaiseManualSizeChanged()
        {
            if (ManualSizeChanged != null)
            {
                ManualSizeChanged(this, EventArgs.Empty);
            }
        }

        private void RaiseColorSchemeChanged()
        {
            if (ColorSchemeChanged != null)
            {
                ColorSchemeChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region ManagementService

        /// <summary>
        /// The handler removes itself first, so it runs only once for this request. On success the
        /// agent list and the per-agent statistic cells are rebuilt under the rank lock, and then
        /// RenderInitialOrder builds the rows. On failure the pending flag is cleared so a later
        /// GetCSRs can send a new request, and an exception is thrown.
        /// </summary>
        private void ManagentServiceManager_GetCSRsInHuntGroup(object sender, GetCSRsInHuntGroupCompletedEventArgs e)
        {
            m_managementService.ClearGetCSRsInHuntGroupHandler(ManagentServiceManager_GetCSRsInHuntGroup);

            if (e.Error == null)
            {
                // A result that arrives after the pending flag was cleared is ignored.
                if (m_managementGetCSRsPending)
                {
                    lock (m_syncRankUpdate)
                    {
                        m_managementGetCSRsPending = false;
                        m_cells.Clear();
                        m_rankedAgents.Clear();
                        m_rankedAgents = new List<RankedAgent>();

                        // Agent.FilterAgents decides which CSRs appear. The filtered order becomes
                        // the initial row order.
                        List<CSR> csrs = Agent.FilterAgents(new List<CSR>(e.Result));

                        for (int index = 0; index < csrs.Count; index++)
                        {
                            RankedAgent rankedAgent;

                            if (m_rankedAgentsCell.ShowData)
                            {
                                // With data shown, names are cut to 13 characters to leave room
                                // for the value column.
                                rankedAgent = new RankedAgent(csrs[index].Username.Substring(0, Math.Min(csrs[index].Username.Length, MAX_USERNAME_LENGTH)), null, index);
                            }
                            else
                            {
                                rankedAgent = new RankedAgent(csrs[index].Username, null, index);
                            }

                            m_rankedAgents.Add(rankedAgent);

                            // Each cell copies the queue, statistic, view and scope of the league
                            // cell and adds the agent's UserId. Each agent therefore gets its own
                            // value, keyed by this cell, in later update dictionaries.
                            QueueStatisticCell cell = new QueueStatisticCell();
                            cell.QueueId = m_rankedAgentsCell.QueueId;
                            cell.AgentId = csrs[index].UserId;
                            cell.StatisticId = m_rankedAgentsCell.StatisticId;
                            cell.ViewId = m_rankedAgentsCell.ViewId;
                            cell.CallScope = m_rankedAgentsCell.CallScope;

                            // Each agent gets its own statistic cell. ClearStatistics removes
                            // these again on close.
                            StatisticUpdateManager.AddStatistic(cell, ADD_STATISTIC_FORCE_COUNT);
                            m_cells.Add(cell);
                        }
                    }

                    RenderInitialOrder();
                }
            }
            else
            {
                m_managementGetCSRsPending = false;
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetCSRsInHuntGroup failed", e.Error);
            }
        }

        /// <summary>
        /// Same steps as the hunt-group handler, used for queue 0. This result type names the user
        /// through AgentUserName.
        /// </summary>
        private void ManagentServiceManager_ListAllCSRs(object sender, ListAllCSRsCompletedEventArgs e)
        {
            m_managementService.ClearListAllCSRsHandler(ManagentServiceManager_ListAllCSRs);

            if (e.Error == null)
            {
                if (m_managementGetCSRsPending)
                {
                    lock (m_syncRankUpdate)
                    {
                        m_managementGetCSRsPending = false;
                        m_cells.Clear();
                        m_rankedAgents.Clear();
                        m_rankedAgents = new List<RankedAgent>();

                        List<CSR> csrs = Agent.FilterAgents(new List<CSR>(e.Result));

                        for (int index = 0; index < csrs.Count; index++)
                        {
                            RankedAgent rankedAgent;

                            if (m_rankedAgentsCell.ShowData)
                            {
                                rankedAgent = new RankedAgent(csrs[index].AgentUserName.Substring(0, Math.Min(csrs[index].AgentUserName.Length, MAX_USERNAME_LENGTH)), null, index);
                            }
                            else
                            {
                                rankedAgent = new RankedAgent(csrs[index].AgentUserName, null, index);
                            }

                            m_rankedAgents.Add(rankedAgent);

                            QueueStatisticCell cell = new QueueStatisticCell();
                            cell.QueueId = m_rankedAgentsCell.QueueId;
                            cell.AgentId = csrs[index].UserId;
                            cell.StatisticId = m_rankedAgentsCell.StatisticId;
                            cell.ViewId = m_rankedAgentsCell.ViewId;
                            cell.CallScope = m_rankedAgentsCell.CallScope;
                            
                            StatisticUpdateManager.AddStatistic(cell, ADD_STATISTIC_FORCE_COUNT);
                            m_cells.Add(cell);
                        }
                    }

                    RenderInitialOrder();
                }
            }
            else
            {
                m_managementGetCSRsPending = false;
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.ListAllCSRs failed", e.Error);
            }
        }

        private const int GET_CSRS_LOCK_DELAY_MS = 1000;

        /// <summary>
        /// Queue 0 lists all CSRs. Any other id asks for that queue's hunt-group members. The
        /// object parameter lets the method reschedule itself as a UI function.
        /// </summary>
        private void GetCSRs(object param)
        {
            // The pending flag is static, so all league cells share one request at a time. A later
            // caller retries every second until the flag is free.
            if (!m_managementGetCSRsPending)
            {
                m_managementGetCSRsPending = true;

                if (0 == m_rankedAgentsCell.QueueId)
                {
                    m_managementService.ListAllCSRs(ManagentServiceManager_ListAllCSRs);
                }
                else
                {
                    m_managementService.GetCSRsInHuntGroup(m_rankedAgentsCell.QueueId, ManagentServiceManager_GetCSRsInHuntGroup);
                }
            }
            else
            {
                ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(GetCSRs);
                ThreadingUtility.ExecuteUIFunction(this, function, null, GET_CSRS_LOCK_DELAY_MS);
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Runs one rerank in four steps: copy values into the agents and note each agent's current
        /// row, write value text, sort, then start a move for each displaced agent and a preserve
        /// step for each unchanged one. The caller has set m_rankUpdating. Every path below either
        /// clears it or leaves it for FinishedUpdate.
        /// </summary>
        private void ReorderAgents(IDictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values)
        {
            bool validData = true;

            lock (m_syncRankUpdate)
            {
                for (int index = 0; index < m_rankedAgents.Count; index++)
                {
                    // A cell missing from this update stops the pass. Ranking a partial set would
                    // mix old and new values, so the update is dropped and m_rankUpdating is
                    // cleared below.
                    if (values.ContainsKey(m_cells[index]))
                    {
                        // values[m_cells[index]] is this agent's own subscription, because m_cells
                        // and m_rankedAgents share indices outside a rerank.
                        m_rankedAgents[index].Value = values[m_cells[index]];
                        // Before sorting, SortIndex holds each agent's current row. After sorting,
                        // a mismatch between list position and SortIndex means that agent has to
                        // move.
                        m_rankedAgents[index].SortIndex = index;
                        // The name is taken from the text block at this row, not from the agent.
                        // The text blocks still follow the pre-sort order, so row index and agent
                        // index match at this point.
                        string name = m_agentNames[index].Text;

                        if (m_rankedAgentsCell.ShowData)
                        {
                            m_rankedAgents[index].Username = name.Substring(0, Math.Min(name.Length, MAX_USERNAME_LENGTH));
                        }
                        else
                        {
                            m_rankedAgents[index].Username = name;
                        }
                    }
                    else
                    {
                        validData = false;
                        break;
                    }
                }
            }

            // UpdateValues runs before the sort, while m_cells and m_statisticValues still share
            // the old order, so each value lands on its own row.
            if (validData)
            {
                m_values = values;

                UpdateValues();

                // Greatest and time rankings both sort greatest first. List.Sort does not keep
                // equal elements in order by itself, so the order of ties depends on the
                // comparison delegates.
                if (RankedAgentsCell.RankType.Least == m_rankedAgentsCell.Type)
                {
                    m_rankedAgents.Sort(RankedAgent.LeastFirstComparison);
                }
                else
                {
                    m_rankedAgents.Sort(RankedAgent.GreatestFirstComparison);
                }

                bool reorder = false;

                lock (m_syncRankUpdate)
                {
                    // Example: agents A, B, C in rows 0, 1, 2 sort to C, A, B. C moves from 2 to
                    // 0, and A from 0 to 1. B moves from 1 to 2 and, as the last entry, carries
                    // LastAgent.
                    for (int index = 0; index < m_rankedAgents.Count; index++)
                    {
                        RankOrder rankOrder = new RankOrder();
                        
                        // Every agent whose row changes gets its own ReorderAgent call. The last
                        // list entry carries LastAgent, so the final deferred callback can
                        // schedule FinishedUpdate.
                        if (m_rankedAgents[index].SortIndex != index)
                        {
                            rankOrder.NewSortIndex = index;
                            rankOrder.ExistingSortIndex = m_rankedAgents[index].SortIndex;

                            if (index == (m_rankedAgents.Count - 1))
                            {
                                rankOrder.LastAgent = true;
                            }

                            ReorderAgent(rankOrder);
                            reorder = true;
                        }
                    }
                }

                // When anything moves, unmoved agents still get PreserveAgent so their arrows
                // reset. FinishedUpdate then rebuilds the row lists and clears m_rankUpdating. The
                // else branch does that work straight away.
                if (reorder)
                {
                    // The last index is either moved in the loop above or preserved here, so
                    // exactly one order carries LastAgent. FinishedUpdate is therefore scheduled
                    // once per rerank.
                    lock (m_syncRankUpdate)
                    {
                        for (int index = 0; index < m_rankedAgents.Count; index++)
                        {
                            if (m_rankedAgents[index].SortIndex == index)
                            {
                                RankOrder rankOrder = new RankOrder();
                                rankOrder.ExistingSortIndex = index;
                                
                                if (index == (m_rankedAgents.Count - 1))
                                {
                                    rankOrder.LastAgent = true;
                                }

                                PreserveAgent(rankOrder);
                            }
                        }
                    }
                }
                else
                {
                    // On the initial ranking nothing has moved yet, so no list permutation is
                    // needed. Only the rank numbers get written.
                    if (!m_initialRanking)
                    {
                        UpdateOrder(false);
                    }

                    UpdateRanks();

                    lock (m_syncRankUpdate)
                    {
                        m_initialRanking = false;
                        m_rankUpdating = false;
                    }
                }
            }
            else
            {
                lock (m_syncRankUpdate)
                {
                    m_rankUpdating = false;
                }
            }
        }

        /// <summary>
        /// Writes competition-style ranks, where equal values share the best rank of their group.
        /// Example: sorted values 10, 8, 8, 5 show 1, 2, 2, 4. It reads m_values through m_cells,
        /// so it must run after UpdateOrder has put m_cells into sorted order.
        /// </summary>
        private void UpdateRanks()
        {
            lock (m_syncRankUpdate)
            {
                if (m_rankedAgents.Count > 0 && m_agentRanks.Count > 0)
                {
                    // Rank 1 is written separately because the loop below starts at index 1 and
                    // compares each row with the one before it.
                    m_agentRanks[0].Text = "  1";
                }

                for (int index = 1; index < m_rankedAgents.Count; index++)
                {
                    int rank = index;

                    // A row is compared only when both its value and the value above exist.
                    // Otherwise it keeps its plain position rank.
                    if (m_values.ContainsKey(m_cells[index - 1]) && m_values.ContainsKey(m_cells[index]))
                    {
                        StatisticUpdateManager.StatisticValue value = m_values[m_cells[index - 1]];

                        // Example for values 10, 8, 8, 8 at row 3: rank goes 3, 2, 1 and stops
                        // when the 10 differs, so the row shows 2.
                        while (value.Equals(m_values[m_cells[index]]))
                        {
                            rank--;

                            // Stops before index -1 when every row from row 0 down holds an equal
                            // value.
                            if (rank < 1 || !m_values.ContainsKey(m_cells[rank - 1]))
                            {
                                break;
                            }

                            value = m_values[m_cells[rank - 1]];
                        }
                    }

                    string rankText = string.Empty;

                    // Single-digit ranks get two leading spaces so they line up with two-digit
                    // ranks. The check is on rank < 9 because the displayed number is rank + 1.
                    if (rank < 9)
                    {
                        rankText = "  ";
                    }

                    rankText += (rank + 1);
                    m_agentRanks[index].Text = rankText;

                    // In top mode, rows at or past m_effectiveRankSize are hidden. In bottom mode
                    // only the last m_effectiveRankSize rows are shown. Row 0 is never collapsed
                    // here.
                    if (m_topRanks && (index >= m_effectiveRankSize))
                    {
                        m_rankChanges[index].Visibility = Visibility.Collapsed;
                        m_agentRanks[index].Visibility = Visibility.Collapsed;
                        m_agentNames[index].Visibility = Visibility.Collapsed;
                        m_arrowImages[index].Visibility = Visibility.Collapsed;
                        m_statisticValues[index].Visibility = Visibility.Collapsed;

                    }
                    else if (!m_topRanks && (index < (m_rankedAgents.Count - m_effectiveRankSize)))
                    {
                        m_rankChanges[index].Visibility = Visibility.Collapsed;
                        m_agentRanks[index].Visibility = Visibility.Collapsed;
                        m_agentNames[index].Visibility = Visibility.Collapsed;
                        m_arrowImages[index].Visibility = Visibility.Collapsed;
                        m_statisticValues[index].Visibility = Visibility.Collapsed;

                    }
                }
            }
        }

        /// <summary>
        /// Formats each agent's value into its row's value text. Rows whose cell is missing from
        /// m_values keep their old text. An unknown value type throws, and a Null value shows empty
        /// text.
        /// </summary>
        private void UpdateValues()
        {
            for (int index = 0; index < m_rankedAgents.Count; index++)
            {
                if (m_values.ContainsKey(m_cells[index]))
                {
                    string text;
                    StatisticUpdateManager.StatisticValue value = m_values[m_cells[index]];

                    switch (value.Type)
                    {
                        case StatisticUpdateManager.StatisticValueType.Numeric:
                            // Floating-point values show one decimal with the current culture's
                            // separator, others are rounded to whole numbers. Example: 12.34 as a
                            // percentage shows "12.3%".
                            if (value.IsFloatingPoint)
                            {
                                float floatingPoint = value.NumericValue;
                                text = floatingPoint.ToString("0.0");
                            }
                            else
                            {
                                text = value.NumericValue.ToString("0");
                            }

                            if (value.IsPercentage)
                            {
                                text += "%";
                            }
                            break;

                        case StatisticUpdateManager.StatisticValueType.Textual:
                            text = value.TextualValue;
                            break;

                        case StatisticUpdateManager.StatisticValueType.TimeSpan:
                            if (value.TimeSpanValue.TimeSpan.TotalHours < MAX_TIMESPAN_HOURS)
                            {
                                // Hours come from TotalHours, so durations of a day or more keep
                                // counting past 24. Example: 26.5 h shows "26:30:00".
                                text = string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)value.TimeSpanValue.TimeSpan.TotalHours, ":", value.TimeSpanValue.TimeSpan.Minutes, ":", value.TimeSpanValue.TimeSpan.Seconds);
                            }
                            else
                            {
                                // Durations of 100 hours or more are capped at "99:59:59".
                                text = string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (MAX_TIMESPAN_HOURS - 1), ":", (60 - 1), ":", (60 - 1));
                            }
                            break;

                        case StatisticUpdateManager.StatisticValueType.Null:
                            text = string.Empty;
                            break;

                        default:
                            throw new WallboardException("Invalid statistic type encountered");
                    }

                    m_statisticValues[index].Text = text;
                }
            }
        }

        /// <summary>
        /// Applies the sort to every list. For each new position, the element from the agent's old
        /// row is taken. Example: if sorted entry 0 has SortIndex 2, row 2's cell, name, rank,
        /// arrow, change text, value and storyboards all become row 0. When updateRankChanges is
        /// set, it then writes "+n" or "-n" beside each row.
        /// </summary>
        private void UpdateOrder(bool updateRankChanges)
        {
            lock (m_syncRankUpdate)
            {
                List<RankedAgent> rankedAgents = new List<RankedAgent>();
                List<QueueStatisticCell> cells = new List<QueueStatisticCell>();
                List<TextBlock> rankChanges = new List<TextBlock>();
                List<TextBlock> agentNames = new List<TextBlock>();
                List<TextBlock> agentRanks = new List<TextBlock>();
                List<Image> images = new List<Image>();
                List<TextBlock> statisticValues = new List<TextBlock>();

                Storyboard[] storyboardsArrowImages = new Storyboard[m_rankedAgents.Count];
                Storyboard[] storyboardsAgentNames = new Storyboard[m_rankedAgents.Count];
                Storyboard[] storyboardsAgentRanks = new Storyboard[m_rankedAgents.Count];
                Storyboard[] storyboardsRankChanges = new Storyboard[m_rankedAgents.Count];
                Storyboard[] storyboardsStatisticValues = new Storyboard[m_rankedAgents.Count];

                for (int index = 0; index < m_rankedAgents.Count; index++)
                {
                    // The sorted m_rankedAgents gives, for each new position, the old row index in
                    // SortIndex. Every parallel list is rebuilt with that mapping, so all of them
                    // must stay the same length as m_rankedAgents.
                    int newIndex = m_rankedAgents[index].SortIndex;
                    rankedAgents.Add(m_rankedAgents[index]);
                    cells.Add(m_cells[newIndex]);
                    rankChanges.Add(m_rankChanges[newIndex]);
                    agentNames.Add(m_agentNames[newIndex]);
                    agentRanks.Add(m_agentRanks[newIndex]);
                    images.Add(m_arrowImages[newIndex]);
                    statisticValues.Add(m_statisticValues[newIndex]);

                    // Storyboard arrays exist only when m_animateTextSize is set, because
                    // RenderInitialOrder allocates them only then.
                    if (m_animateTextSize)
                    {
                        storyboardsArrowImages[index] = m_storyboardsArrowImages[newIndex];
                        storyboardsAgentNames[index] = m_storyboardsAgentNames[newIndex];
                        storyboardsAgentRanks[index] = m_storyboardsAgentRanks[newIndex];
                        storyboardsRankChanges[index] = m_storyboardsRankChanges[newIndex];
                        storyboardsStatisticValues[index] = m_storyboardsStatisticValues[newIndex];
                    }
                }

                // All lists are replaced together inside the lock, so no reader holding the lock
                // sees a half-permuted set.
                m_rankedAgents = rankedAgents;
                m_cells = cells;
                m_rankChanges = rankChanges;
                m_agentNames = agentNames;
                m_agentRanks = agentRanks;
                m_arrowImages = images;
                m_statisticValues = statisticValues;

                if (m_animateTextSize)
                {
                    m_storyboardsArrowImages = storyboardsArrowImages;
                    m_storyboardsAgentNames = storyboardsAgentNames;
                    m_storyboardsAgentRanks = storyboardsAgentRanks;
                    m_storyboardsRankChanges = storyboardsRankChanges;
                    m_storyboardsStatisticValues = storyboardsStatisticValues;
                }

                if (updateRankChanges)
                {
                    // moveIndex ends as the zero-based shared rank, one less than the number
                    // UpdateRanks shows. It starts one past the row, so the first comparison is
                    // the row with itself and always steps down once. It then keeps stepping while
                    // the row above holds an equal value. Example: values 10, 8, 8 give moveIndex
                    // 1 for the last row.
                    for (int index = 0; index < m_rankedAgents.Count; index++)
                    {
                        int moveIndex = index + 1;

                        if (moveIndex > 0)
                        {
                            if (m_values.ContainsKey(m_cells[moveIndex - 1]) && m_values.ContainsKey(m_cells[index]))
                            {
                                StatisticUpdateManager.StatisticValue value = m_values[m_cells[moveIndex - 1]];

                                while (value.Equals(m_values[m_cells[index]]))
                                {
                                    moveIndex--;

                                    if (moveIndex < 1 || !m_values.ContainsKey(m_cells[moveIndex - 1]))
                                    {
                                        break;
                                    }

                                    value = m_values[m_cells[moveIndex - 1]];
                                }
                            }

                            if (!m_initialRanking)
                            {
                                string text = m_agentRanks[index].Text;
                                // The rank text still shows the old rank ("  3" parses to 3, so
                                // oldRank is 2), because UpdateRanks runs after this. A negative
                                // difference means the agent moved up and gets "+". Example: old
                                // rank 5, new position 2 gives "+3".
                                int oldRank = (int.Parse(text) - 1);
                                int moveCount = Math.Abs(moveIndex - oldRank);

                                if (moveCount > 0)
                                {
                                    if ((moveIndex - oldRank) < 0)
                                    {
                                        m_rankChanges[index].Text = "+" + moveCount;
                                    }
                                    else
                                    {
                                        m_rankChanges[index].Text = "-" + moveCount;
                                    }

                                    // Labels are moved only after Resize has recorded a size. The
                                    // horizontal scale is m_size.Width / 600.
                                    if (!m_size.Equals(Size.Empty))
                                    {
                                        if ((moveIndex - oldRank) < 0)
                                        {
                                            Canvas.SetLeft(m_rankChanges[index], HORIZONTAL_OFFSET_RANK * (m_size.Width / RESIZE_WIDTH));
                                        }
                                        else
                                        {
                                            // A "-" label is shifted right by a per-font amount
                                            // from GetNegativeOffset, scaled with the cell width
                                            // like the other horizontal offsets.
                                            Canvas.SetLeft(m_rankChanges[index], (GetNegativeOffset() + HORIZONTAL_OFFSET_RANK) * (m_size.Width / RESIZE_WIDTH));
                                        }
                                    }
                                }
                                else
                                {
                                    m_rankChanges[index].Text = string.Empty;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles an agent whose row did not change in a rerank where others moved. In the visible
        /// band, an up or down arrow starts turning back over 700 ms, and PreserveAgentText then
        /// sets the level image. ExistingSortIndex indexes the visual lists, which still follow the
        /// pre-sort order.
        /// </summary>
        private void PreserveAgent(RankOrder order)
        {
            BitmapImage arrowImage;
            int rotateAngle;
            double fontSize;
            RotateTransform transform;

            // Rotation is animated only for rows inside the visible top or bottom band. Hidden
            // rows skip the animation but still get the deferred text reset.
            if ((m_topRanks && ((order.ExistingSortIndex < m_effectiveRankSize) || (order.NewSortIndex < m_effectiveRankSize))) || ((order.ExistingSortIndex >= m_rankedAgents.Count - m_effectiveRankSize) || (order.NewSortIndex >= m_rankedAgents.Count - m_effectiveRankSize)))
            {
                lock (m_syncRankUpdate)
                {
                    arrowImage = m_arrowImages[order.ExistingSortIndex].Source as BitmapImage;

                    if (arrowImage != null)
                    {
                        // Images are matched by URI string because each render creates new
                        // BitmapImage instances. The up arrow turns 90 degrees and the down arrow
                        // -90, which brings each back toward the level arrow.
                        if (m_imageUp.UriSource.OriginalString == arrowImage.UriSource.OriginalString)
                        {
                            rotateAngle = 90;
                        }
                        else if (m_imageDown.UriSource.OriginalString == arrowImage.UriSource.OriginalString)
                        {
                            rotateAngle = -90;
                        }
                        else
                        {
                            rotateAngle = 0;
                        }

                        if (rotateAngle != 0)
                        {
                            fontSize = m_agentNames[order.ExistingSortIndex].FontSize;
                            transform = new RotateTransform();
                            // The rotation centre is half the arrow size at the current font
                            // scale. Example: font 40 gives 17 * 1 * 1.2 = 20.4. IMAGE_SIZE_ARROW
                            // / 2 is integer division, 34 / 2 = 17.
                            transform.CenterX = (IMAGE_SIZE_ARROW / 2) * (fontSize / RESIZE_FONT_SIZE_LARGE) * RESIZE_IMAGE;
                            transform.CenterY = transform.CenterX;
                            transform.Angle = 0;
                            TransformHelper.SetRotateTransform(m_arrowImages[order.ExistingSortIndex], transform);
                            StoryboardCreator.AnimateRotateTransform(transform, rotateAngle, ROTATE_IMAGE_DURATION_MS);
                        }
                    }
                    else
                    {
                        throw new WallboardException("Invalid arrow image source encountered");
                    }
                }
            }

            ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(PreserveAgentText);
            // Run after the position animation so the arrow reset happens once the movement has
            // finished.
            ThreadingUtility.ExecuteUIFunction(this, function, order, POSITION_CHANGE_DURATION_MS);
        }

        /// <summary>
        /// Runs 700 ms after PreserveAgent for the same order. The row is still at
        /// ExistingSortIndex, because UpdateOrder has not run yet.
        /// </summary>
        private void PreserveAgentText(object param)
        {
            RankOrder order = param as RankOrder;

            if (order != null)
            {
                lock (m_syncRankUpdate)
                {
                    // Once the move is done, unmoved rows go back to the level arrow and lose
                    // their change count.
                    m_arrowImages[order.ExistingSortIndex].Source = m_imageLevel;
                    TransformHelper.ClearRotateTransform(m_arrowImages[order.ExistingSortIndex]);
                    m_rankChanges[order.ExistingSortIndex].Text = string.Empty;

                    // Only the entry flagged LastAgent schedules FinishedUpdate. The rank lock
                    // stays set until that call runs.
                    if (order.LastAgent)
                    {
                        ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(FinishedUpdate);
                        ThreadingUtility.ExecuteUIFunction(this, function, null, GET_CSRS_LOCK_DELAY_MS);
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid ranking order for agents");
            }
        }

        /// <summary>
        /// Starts moving one agent from ExistingSortIndex to NewSortIndex. Rows touching the
        /// visible band become visible, including hidden rows that enter it, and their arrow starts
        /// rotating. ReorderAgentText places the row 700 ms later. A smaller NewSortIndex means the
        /// agent moved up the table.
        /// </summary>
        private void ReorderAgent(RankOrder order)
        {
            double fontSize;
            BitmapImage arrowImage;
            int rotateAngle;
            RotateTransform transform;

            // The initial ranking repositions rows without arrows or visibility changes. Only
            // later updates animate the direction of a move.
            if (!m_initialRanking)
            {
                if ((m_topRanks && ((order.ExistingSortIndex < m_effectiveRankSize) || (order.NewSortIndex < m_effectiveRankSize))) || ((order.ExistingSortIndex >= m_rankedAgents.Count - m_effectiveRankSize) || (order.NewSortIndex >= m_rankedAgents.Count - m_effectiveRankSize)))
                {
                    m_rankChanges[order.ExistingSortIndex].Visibility = Visibility.Visible;
                    m_agentRanks[order.ExistingSortIndex].Visibility = Visibility.Visible;
                    m_agentNames[order.ExistingSortIndex].Visibility = Visibility.Visible;
                    m_arrowImages[order.ExistingSortIndex].Visibility = Visibility.Visible;

                    // Values stay collapsed when ShowData is off, as RenderInitialOrder leaves
                    // them.
                    if (m_rankedAgentsCell.ShowData)
                    {
                        m_statisticValues[order.ExistingSortIndex].Visibility = Visibility.Visible;
                    }

                    lock (m_syncRankUpdate)
                    {
                        fontSize = m_agentNames[order.ExistingSortIndex].FontSize;
                        arrowImage = m_arrowImages[order.ExistingSortIndex].Source as BitmapImage;

                        if (arrowImage != null)
                        {
                            if (m_imageUp.UriSource.OriginalString == arrowImage.UriSource.OriginalString)
                            {
                                // An arrow that already points the way of the new move needs no
                                // rotation. A reversal turns it 180 degrees, and a level arrow
                                // turns 90 degrees toward the direction of the move.
                                if (order.NewSortIndex < order.ExistingSortIndex)
                                {
                                    rotateAngle = 0;
                                }
                                else
                                {
                                    rotateAngle = 180;
                                }
                            }
                            else if (m_imageDown.UriSource.OriginalString == arrowImage.UriSource.OriginalString)
                            {
                                if (order.NewSortIndex < order.ExistingSortIndex)
                                {
                                    rotateAngle = -180;
                                }
                                else
                                {
                                    rotateAngle = 0;
                                }
                            }
                            else
                            {
                                if (order.NewSortIndex < order.ExistingSortIndex)
                                {
                                    rotateAngle = -90;
                                }
                                else
                                {
                                    rotateAngle = 90;
                                }
                            }

                            if (rotateAngle != 0)
                            {
                                transform = new RotateTransform();
                                // Same rotation centre as in PreserveAgent. Example: font 30 gives
                                // 17 * 0.75 * 1.2 = 15.3.
                                transform.CenterX = (IMAGE_SIZE_ARROW / 2) * (fontSize / RESIZE_FONT_SIZE_LARGE) * RESIZE_IMAGE;
                                transform.CenterY = transform.CenterX;
                                transform.Angle = 0;
                                TransformHelper.SetRotateTransform(m_arrowImages[order.ExistingSortIndex], transform);
                                StoryboardCreator.AnimateRotateTransform(transform, rotateAngle, ROTATE_IMAGE_DURATION_MS);
                            }
                        }
                        else
                        {
                            throw new WallboardException("Invalid arrow image source encountered");
                        }
                    }
                }
            }

            ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(ReorderAgentText);
            ThreadingUtility.ExecuteUIFunction(this, function, order, POSITION_CHANGE_DURATION_MS);
        }

        /// <summary>
        /// Swaps the arrow image, then moves the row's five elements to the y position for
        /// NewSortIndex. Example in top mode with font 40 and a row height of 72: new index 2 gives
        /// 120 + 144 = 264. Name and rank go to 264, the arrow to 270, and change and value text to
        /// 273.
        /// </summary>
        private void ReorderAgentText(object param)
        {
            RankOrder order = param as RankOrder;

            if (order != null)
            {
                double fontSize;
                double yPos;
                double pos;

                lock (m_syncRankUpdate)
                {
                    if (!m_initialRanking)
                    {
                        if (order.NewSortIndex < order.ExistingSortIndex)
                        {
                            // The final arrow image is set after the rotation animation, and the
                            // rotation is then cleared so the new image shows upright.
                            m_arrowImages[order.ExistingSortIndex].Source = m_imageUp;
                        }
                        else
                        {
                            m_arrowImages[order.ExistingSortIndex].Source = m_imageDown;
                        }

                        TransformHelper.ClearRotateTransform(m_arrowImages[order.ExistingSortIndex]);
                    }
                    fontSize = m_agentNames[order.ExistingSortIndex].FontSize;

                    if (m_topRanks)
                    {
                        yPos = VERTICAL_TOP_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE) + order.NewSortIndex * m_heightPerAgent;
                    }
                    else
                    {
                        // In bottom mode, rows above the last m_effectiveRankSize are pushed above
                        // the clip area. Example: 12 agents, size 5, height 40 gives a shift of 7
                        // * 40 = 280, so row 7 lands at the top.
                        yPos = VERTICAL_SPLIT_BOTTOM_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE) + order.NewSortIndex * m_heightPerAgent - (m_rankedAgents.Count - Math.Min(m_effectiveRankSize, m_rankedAgents.Count)) * m_heightPerAgent;
                    }

                    // Only rows inside the visible band are animated. Rows outside it are moved
                    // instantly.
                    if (
                        m_animateTextSize &&
                        ((
                            m_topRanks && 
                                (
                                    (order.ExistingSortIndex < m_effectiveRankSize) ||
                                    (order.NewSortIndex < m_effectiveRankSize)
                                )
                        ) ||
                        ((order.ExistingSortIndex >= m_rankedAgents.Count - m_effectiveRankSize) || (order.NewSortIndex >= m_rankedAgents.Count - m_effectiveRankSize)))
                    )
                    {
                        // Each element keeps the same scaled offset below yPos that
                        // RenderInitialOrder and ResizeLeague use. A moved row then lines up with
                        // rows placed by a resize.
                        pos = yPos + VERTICAL_OFFSET_ARROW * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        // The storyboard slot is passed by ref so StoryboardCreator can reuse or
                        // replace the storyboard for that row.
                        StoryboardCreator.AnimateVerticalPositionAndSimpleReverseDoubleProperty(m_arrowImages[order.ExistingSortIndex], pos, Image.OpacityProperty, "(UIElement.Opacity)", REORDER_OPACITY, POSITION_CHANGE_DURATION_MS, INITIAL_OPACITY, m_animateTextSize, ref m_storyboardsArrowImages[order.ExistingSortIndex]);
                        
                        pos = yPos + VERTICAL_OFFSET_NAME * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        StoryboardCreator.AnimateVerticalPositionAndSimpleReverseDoubleProperty(m_agentNames[order.ExistingSortIndex], pos, TextBlock.OpacityProperty, "(UIElement.Opacity)", REORDER_OPACITY, POSITION_CHANGE_DURATION_MS, INITIAL_OPACITY, m_animateTextSize, ref m_storyboardsAgentNames[order.ExistingSortIndex]);
                        StoryboardCreator.AnimateVerticalPositionAndSimpleReverseDoubleProperty(m_agentRanks[order.ExistingSortIndex], pos, TextBlock.OpacityProperty, "(UIElement.Opacity)", REORDER_OPACITY, POSITION_CHANGE_DURATION_MS, INITIAL_OPACITY, m_animateTextSize, ref m_storyboardsAgentRanks[order.ExistingSortIndex]);

                        pos = yPos + VERTICAL_OFFSET_VALUE * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        StoryboardCreator.AnimateVerticalPositionAndSimpleReverseDoubleProperty(m_rankChanges[order.ExistingSortIndex], pos, TextBlock.OpacityProperty, "(UIElement.Opacity)", REORDER_OPACITY, POSITION_CHANGE_DURATION_MS, INITIAL_OPACITY, m_animateTextSize, ref m_storyboardsRankChanges[order.ExistingSortIndex]);
                        StoryboardCreator.AnimateVerticalPositionAndSimpleReverseDoubleProperty(m_statisticValues[order.ExistingSortIndex], pos, TextBlock.OpacityProperty, "(UIElement.Opacity)", REORDER_OPACITY, POSITION_CHANGE_DURATION_MS, INITIAL_OPACITY, m_animateTextSize, ref m_storyboardsStatisticValues[order.ExistingSortIndex]);
                    }
                    else
                    {
                        pos = yPos + VERTICAL_OFFSET_ARROW * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        Canvas.SetTop(m_arrowImages[order.ExistingSortIndex], pos);

                        pos = yPos + VERTICAL_OFFSET_NAME * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        Canvas.SetTop(m_agentNames[order.ExistingSortIndex], pos);
                        Canvas.SetTop(m_agentRanks[order.ExistingSortIndex], pos);

                        pos = yPos + VERTICAL_OFFSET_VALUE * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        Canvas.SetTop(m_rankChanges[order.ExistingSortIndex], pos);
                        Canvas.SetTop(m_statisticValues[order.ExistingSortIndex], pos);
                    }

                    // The last entry, when it moved, schedules FinishedUpdate 1000 ms after its
                    // move starts. That is after its 700 ms animation ends.
                    if (order.LastAgent)
                    {
                        ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(FinishedUpdate);
                        ThreadingUtility.ExecuteUIFunction(this, function, null, GET_CSRS_LOCK_DELAY_MS);
                    }
                }
            }
            else
            {
                throw new WallboardException("Invalid ranking order for agents");
            }
        }

        private void FinishedUpdate(object param)
        {
            // UpdateOrder runs before UpdateRanks because it reads the old rank text to work out
            // the +/- counts.
            UpdateOrder(true);
            UpdateRanks();

            // Clearing both flags lets the next modified update start a rerank and lets
            // ResizeLeague run without deferring.
            lock (m_syncRankUpdate)
            {
                m_initialRanking = false;
                m_rankUpdating = false;
            }
        }

        /// <summary>
        /// Sets the cell state and title from the stored definition. When Running, it sets up the
        /// settings dialog at the given position and requests the agents. A stored QueueTitle with
        /// a queue id of 0 or more and a positive statistic id goes straight to Running. Otherwise
        /// the state depends on which names resolve.
        /// </summary>
        private void Render(Point position)
        {
            if (m_rankedAgentsCell != null)
            {
                if (!string.IsNullOrEmpty(m_rankedAgentsCell.QueueTitle) && m_rankedAgentsCell.QueueId > -1 && m_rankedAgentsCell.StatisticId > 0) 
                {
                    m_state = CellState.Running;
                    Title.Text = Queue.GetName(m_rankedAgentsCell.QueueTitle);

                    // A stored title whose prefix no longer matches the rank type gets its
                    // localized prefix swapped, and the rest of the title is kept.
                    if (Title.Text.StartsWith(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1") + " "))
                    {
                        // The swap keeps everything after the old prefix, including its trailing
                        // space, so only the prefix changes.
                        if (m_rankedAgentsCell.Type == RankedAgentsCell.RankType.Greatest || RankedAgentsCell.RankType.Time == m_rankedAgentsCell.Type)
                        {
                            Title.Text = LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2") + Title.Text.Substring(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1").Length);
                        }

                        m_currentTitle = Title.Text;
                    }
                    else if (Title.Text.StartsWith(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2") + " "))
                    {
                        if (RankedAgentsCell.RankType.Least == m_rankedAgentsCell.Type)
                        {
                            Title.Text = LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1") + Title.Text.Substring(LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2").Length);
                        }

                        m_currentTitle = Title.Text;
                    }
                    else
                    {
                        m_currentTitle = null;
                    }
                }
                else
                {
                    string queueName = Queue.GetName(m_rankedAgentsCell.QueueId, string.Empty);

                    if (!string.IsNullOrEmpty(queueName))
                    {
                        m_state = CellState.Error;
                    }

                    string statisticName = BusinessLogic.Statistic.GetName(m_rankedAgentsCell.StatisticId, string.Empty);

                    if (!string.IsNullOrEmpty(statisticName))
                    {
                        // A valid queue and statistic give Running. A statistic with no queue
                        // gives Waiting. A queue with no statistic stays Error.
                        m_state = (CellState.Error == m_state) ? CellState.Running : CellState.Waiting;
                    }

                    if (RankedAgentsCell.RankType.Least == m_rankedAgentsCell.Type)
                    {
                        Title.Text = LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_1") + " ";
                    }
                    else
                    {
                        Title.Text = LocalizationHelper.GetStringResource("WALLBOARD_LEAGUE_2") + " ";
                    }
                    Title.Text += Queue.GetName(m_rankedAgentsCell.QueueId, string.Empty) + "\r\n" + BusinessLogic.Statistic.GetName(m_rankedAgentsCell.StatisticId, string.Empty);

                    m_currentTitle = Title.Text;
                }

                if (CellState.Running == m_state)
                {
                    m_rankedAgentsSettings1.Setup(m_definitionMgr, m_rankedAgentsCell, position);
                    SettingsMenuItem.IsEnabled = true;

                    GetCSRs(null);
                }
            }
            else
            {
                throw new WallboardException("Invalid agent statistic parameter");
            }
        }

        private void RenderInitialOrder()
        {
            lock (m_syncRankUpdate)
            {
                // Every visual list is rebuilt from m_rankedAgents, so all five lists and the
                // storyboard arrays share one index space.
                LeagueRoot.Children.Clear();
                m_agentNames.Clear();
                m_agentRanks.Clear();
                m_rankChanges.Clear();
                m_statisticValues.Clear();

                foreach (Image image in m_arrowImages)
                {
                    TransformHelper.ClearAllTransforms(image);
                }

                m_arrowImages.Clear();

                Uri levelUri = new Uri("Images/rank_level.png", UriKind.Relative);
                m_imageLevel = new BitmapImage();
                m_imageLevel.UriSource = levelUri;

                Uri upUri = new Uri("Images/rank_up_green.png", UriKind.Relative);
                m_imageUp = new BitmapImage();
                m_imageUp.UriSource = upUri;

                Uri downUri = new Uri("Images/rank_down_red.png", UriKind.Relative);
                m_imageDown = new BitmapImage();
                m_imageDown.UriSource = downUri;

                // Rows start at a fixed spacing. ResizeInitialContent replaces it once the real
                // cell size is known.
                m_heightPerAgent = VERTICAL_INITIAL_MARGIN_PER_AGENT;

                // Each agent gets five elements: arrow, name, rank number, rank-change text and
                // value text. They are added to the canvas and to the lists in the same order.
                // Example for row 3 in top mode: 120 + 3 * 40 = 240, so the arrow goes to 246,
                // name and rank to 240, and change and value to 249.
                for (int index = 0; index < m_rankedAgents.Count; index++)
                {
                    Image image = new Image();
                    image.Name = VisualControlTreeUtility.GetRandomName<Image>();
                    image.Source = m_imageLevel;

                    TextBlock agentName = new TextBlock();
                    agentName.Name = VisualControlTreeUtility.GetRandomName<TextBlock>();
                    agentName.Style = Application.Current.Resources["TextStyleLeagueTableName"] as Style;

                    agentName.Foreground = m_brushSet.ForeSolidBrush;
                    agentName.FontFamily = new FontFamily(m_definitionMgr.Definition.FontFamilyName);

                    if (m_rankedAgentsCell.ShowData)
                    {
                        agentName.Text = m_rankedAgents[index].Username.Substring(0, Math.Min(m_rankedAgents[index].Username.Length, MAX_USERNAME_LENGTH));
                    }
                    else
                    {
                        agentName.Text = m_rankedAgents[index].Username;
                    }

                    TextBlock agentRank = new TextBlock();
                    agentRank.Name = VisualControlTreeUtility.GetRandomName<TextBlock>();
                    agentRank.Style = Application.Current.Resources["TextStyleLeagueTableName"] as Style;
                    agentRank.Foreground = m_brushSet.ForeSolidBrush;
                    agentRank.FontFamily = new FontFamily(m_definitionMgr.Definition.FontFamilyName);

                    TextBlock rankChange = new TextBlock();
                    rankChange.Name = VisualControlTreeUtility.GetRandomName<TextBlock>();
                    rankChange.Style = Application.Current.Resources["TextStyleLeagueTableRank"] as Style;

                    rankChange.Foreground = m_brushSet.ForeSolidBrush;
                    rankChange.FontFamily = new FontFamily(m_definitionMgr.Definition.FontFamilyName);

                    TextBlock statisticValue = new TextBlock();
                    statisticValue.Name = VisualControlTreeUtility.GetRandomName<TextBlock>();
                    statisticValue.Style = Application.Current.Resources["TextStyleLeagueTableRank"] as Style;

                    statisticValue.Foreground = m_brushSet.ForeSolidBrush;
                    statisticValue.FontFamily = new FontFamily(m_definitionMgr.Definition.FontFamilyName);

                    if (!m_rankedAgentsCell.ShowData)
                    {
                        statisticValue.Visibility = Visibility.Collapsed;
                    }

                    // The value column starts 100 pixels from the cell's right edge, unscaled
                    // until ResizeLeague scales that margin with the width.
                    Size cellSize = m_mainServices.GetCellSize(this);

                    Canvas.SetLeft(image, HORIZONTAL_OFFSET_ARROW);
                    Canvas.SetLeft(agentName, HORIZONTAL_OFFSET_NAME_TEXT);
                    Canvas.SetLeft(agentRank, HORIZONTAL_OFFSET_NAME_RANK);
                    Canvas.SetLeft(rankChange, HORIZONTAL_OFFSET_RANK);
                    Canvas.SetLeft(statisticValue, cellSize.Width - RIGHT_HORIZONTAL_OFFSET_VALUE);

                    double yPos;

                    if (m_topRanks)
                    {
                        yPos = VERTICAL_TOP_CLIP + index * m_heightPerAgent;
                    }
                    else
                    {
                        // The same bottom-band shift as in ReorderAgentText, without font scaling
                        // because the font size has not been applied yet.
                        yPos = VERTICAL_SPLIT_BOTTOM_CLIP + index * m_heightPerAgent - (m_rankedAgents.Count - Math.Min(m_effectiveRankSize, m_rankedAgents.Count)) * m_heightPerAgent;
                    }

                    yPos += VERTICAL_OFFSET_ARROW;
                    Canvas.SetTop(image, yPos);

                    yPos = yPos - VERTICAL_OFFSET_ARROW + VERTICAL_OFFSET_NAME;
                    Canvas.SetTop(agentName, yPos);
                    Canvas.SetTop(agentRank, yPos);

                    yPos = yPos - VERTICAL_OFFSET_NAME + VERTICAL_OFFSET_VALUE;
                    Canvas.SetTop(rankChange, yPos);
                    Canvas.SetTop(statisticValue, yPos);
                    
                    LeagueRoot.Children.Add(image);
                    LeagueRoot.Children.Add(agentName);
                    LeagueRoot.Children.Add(agentRank);
                    LeagueRoot.Children.Add(rankChange);
                    LeagueRoot.Children.Add(statisticValue);

                    m_arrowImages.Add(image);
                    m_agentNames.Add(agentName);
                    m_agentRanks.Add(agentRank);
                    m_rankChanges.Add(rankChange);
                    m_statisticValues.Add(statisticValue);
                }

                if (m_animateTextSize)
                {
                    m_storyboardsArrowImages = new Storyboard[m_rankedAgents.Count];
                    m_storyboardsAgentNames = new Storyboard[m_rankedAgents.Count];
                    m_storyboardsAgentRanks = new Storyboard[m_rankedAgents.Count];
                    m_storyboardsRankChanges = new Storyboard[m_rankedAgents.Count];
                    m_storyboardsStatisticValues = new Storyboard[m_rankedAgents.Count];
                }

                if (m_definitionMgr.Definition.ManualLayoutMode != null)
                {
                    if (m_definitionMgr.Definition.ManualLayoutMode.Enabled)
                    {
                        // Any new rows take the stored manual size. This reads
                        // ManualFontSize.Size, so it relies on SetManualFontSize() having created
                        // that entry in the constructor.
                        SetManualFontSize(m_rankedAgentsCell.ManualFontSize.Size);
                    }
                }

                ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(ResizeInitialContent);
                ThreadingUtility.ExecuteUIFunction(this, function, null, SIZE_CHANGE_LARGE_DELAY_MS);
            }
        }

        /// <summary>
        /// Waits until the control has a parent and a non-empty cell size, retrying every 1000 ms,
        /// then performs the first layout.
        /// </summary>
        private void ResizeInitialContent(object param)
        {
            if (this.Parent != null)
            {
                Size size = m_mainServices.GetCellSize(this);
                if (!size.Equals(Size.Empty))
                {
                    if (m_splitRanks)
                    {
                        // A split cell shows half a league, so it gets half the height.
                        size.Height /= 2;
                    }

                    ResizeLeague(size);

                    lock (m_syncRankUpdate)
                    {
                        // The first layout clears m_rankUpdating, which starts as true. Rank
                        // updates are ignored until the rows have been placed.
                        m_rankUpdating = false;
                    }
                }
                else
                {
                    // The cell has no size or parent yet, so the layout is retried later.
                    ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(ResizeInitialContent);
                    ThreadingUtility.ExecuteUIFunction(this, function, null, GET_CSRS_LOCK_DELAY_MS);
                }
            }
            else
            {
                ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(ResizeInitialContent);
                ThreadingUtility.ExecuteUIFunction(this, function, null, GET_CSRS_LOCK_DELAY_MS);
            }
        }

        /// <summary>
        /// A highlight makes the title and all existing row text semi-bold, and clearing it
        /// restores normal weight.
        /// </summary>
        private void SetHighlight(bool updateDefinition, bool highlighted)
        {
            m_highlighted = highlighted;
            if (m_highlighted)
            {
                Title.FontWeight = FontWeights.SemiBold;

                foreach (TextBlock agentName in m_agentNames)
                {
                    agentName.FontWeight = FontWeights.SemiBold;
                }

                foreach (TextBlock agentRank in m_agentRanks)
                {
                    agentRank.FontWeight = FontWeights.SemiBold;
                }

                foreach (TextBlock rankChange in m_rankChanges)
                {
                    rankChange.FontWeight = FontWeights.SemiBold;
                }

                foreach (TextBlock statisticValue in m_statisticValues)
                {
                    statisticValue.FontWeight = FontWeights.SemiBold;
                }
            }
            else
            {
                Title.FontWeight = FontWeights.Normal;

                foreach (TextBlock agentName in m_agentNames)
                {
                    agentName.FontWeight = FontWeights.Normal;
                }

                foreach (TextBlock agentRank in m_agentRanks)
                {
                    agentRank.FontWeight = FontWeights.Normal;
                }

                foreach (TextBlock rankChange in m_rankChanges)
                {
                    rankChange.FontWeight = FontWeights.Normal;
                }

                foreach (TextBlock statisticValue in m_statisticValues)
                {
                    statisticValue.FontWeight = FontWeights.Normal;
                }
            }
            // The highlight is sent to the host every time, but the definition is written only
            // when updateDefinition is set.
            m_mainServices.SetCellHighlight(this, m_highlighted);

            if (updateDefinition)
            {
                m_definitionMgr.Lock();
                m_rankedAgentsCell.Highlighted = m_highlighted;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
            }
        }

        /// <summary>
        /// Applies one manual size to every element. Example at size 36: names and ranks 36, change
        /// text 18, values 20 or about 15.7 for time spans, arrows scaled by 36 / 40 * 1.2 = 1.08,
        /// and the title 36.
        /// </summary>
        private void SetManualFontSize(int size)
        {
            foreach (TextBlock agentName in m_agentNames)
            {
                if (m_animateTextSize)
                {
                    StoryboardCreator.AnimateSimpleDoubleProperty(agentName, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", size, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    agentName.FontSize = size;
                }
            }

            foreach (TextBlock agentRank in m_agentRanks)
            {
                if (m_animateTextSize)
                {
                    StoryboardCreator.AnimateSimpleDoubleProperty(agentRank, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", size, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    agentRank.FontSize = size;
                }
            }

            foreach (TextBlock rankChange in m_rankChanges)
            {
                if (m_animateTextSize)
                {
                    // Rank-change text is half the name size. Values use size / 1.8, or size / 2.3
                    // for time spans because their text is wider.
                    StoryboardCreator.AnimateSimpleDoubleProperty(rankChange, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", size / 2d, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    rankChange.FontSize = size / 2d;
                }
            }

            const double FONT_SIZE_REDUCTION_RANK = 2;
            const double FONT_SIZE_REDUCTION_VALUE = 1.8;
            const double FONT_SIZE_REDUCTION_TIMESPAN_VALUE = 2.3;

            double actualValue;
            bool floatingPoint, percentage, timeSpan;
            // Only the time-span flag from GetFormatting affects the value font here.
            BusinessLogic.Statistic.GetFormatting(m_rankedAgentsCell.StatisticId, out floatingPoint, out timeSpan, out percentage);

            if (timeSpan)
            {
                actualValue = size / FONT_SIZE_REDUCTION_TIMESPAN_VALUE;
            }
            else
            {
                actualValue = size / FONT_SIZE_REDUCTION_VALUE;
            }

            foreach (TextBlock statisticValue in m_statisticValues)
            {
                if (m_animateTextSize)
                {
                    StoryboardCreator.AnimateSimpleDoubleProperty(statisticValue, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", actualValue, RESIZE_TEXT_DURATION_MS);
                }
                else
                {
                    statisticValue.FontSize = actualValue;
                }
            }

            ScaleTransform transform = new ScaleTransform();
            // Arrows scale against the base size of 40. Example: size 30 gives 0.75 * 1.2 = 0.9.
            transform.ScaleX = (size / RESIZE_FONT_SIZE_LARGE) * RESIZE_IMAGE;
            transform.ScaleY = transform.ScaleX;

            foreach (Image arrowImage in m_arrowImages)
            {
                TransformHelper.SetScaleTransform(arrowImage, transform);
            }

            if (m_animateTextSize)
            {
                StoryboardCreator.AnimateSimpleDoubleProperty(Title, Control.FontSizeProperty, "(Control.FontSize)", size, RESIZE_TEXT_DURATION_MS);
            }
            else
            {
                Title.FontSize = size;
            }
        }

        private void SetupLocalizedUI()
        {
             SettingsMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_1") + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
             HighlightMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_2");
        }

        /// <summary>
        /// Lays out all rows for a cell size. Outside manual mode it derives a font size through
        /// GraphicsStyleManager.GetFontSize with base 40 and width 600, then sizes the text as
        /// SetManualFontSize does. In both modes it recomputes the row height and moves every row,
        /// animated or direct. The object parameter lets it reschedule itself with the boxed size.
        /// </summary>
        private void ResizeLeague(object param)
        {
            Size size = (Size)param;
            // While a rerank is running, after the first ranking, the resize is retried later.
            // Moving rows now would fight the running position animations.
            if (m_rankUpdating && !m_initialRanking)
            {
                ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(ResizeLeague);
                ThreadingUtility.ExecuteUIFunction(this, function, size, GET_CSRS_LOCK_DELAY_MS);
            }
            else
            {
                lock (m_syncRankUpdate)
                {
                    int rowSpan = RowSpan;

                    if (m_splitRanks)
                    {
                        // RowSpan is always 2, so a split cell sizes its font as if it spanned one
                        // row.
                        rowSpan /= 2;
                    }

                    double fontSize;

                    if ((m_definitionMgr.Definition.ManualLayoutMode == null) || !m_definitionMgr.Definition.ManualLayoutMode.Enabled)
                    {
                        fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, rowSpan, ColumnSpan, m_definitionMgr.Definition.AspectRatio);

                        foreach (TextBlock agentName in m_agentNames)
                        {
                            if (m_animateTextSize)
                            {
                                StoryboardCreator.AnimateSimpleDoubleProperty(agentName, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", fontSize, RESIZE_TEXT_DURATION_MS);
                            }
                            else
                            {
                                agentName.FontSize = fontSize;
                            }
                        }

                        foreach (TextBlock agentRank in m_agentRanks)
                        {
                            if (m_animateTextSize)
                            {
                                StoryboardCreator.AnimateSimpleDoubleProperty(agentRank, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", fontSize, RESIZE_TEXT_DURATION_MS);
                            }
                            else
                            {
                                agentRank.FontSize = fontSize;
                            }
                        }

                        const double FONT_SIZE_REDUCTION_RANK = 2;
                        const double FONT_SIZE_REDUCTION_VALUE = 1.8;
                        const double FONT_SIZE_REDUCTION_TIMESPAN_VALUE = 2.3;

                        double actualValue;
                        bool floatingPoint, percentage, timeSpan;
                        BusinessLogic.Statistic.GetFormatting(m_rankedAgentsCell.StatisticId, out floatingPoint, out timeSpan, out percentage);

                        if (timeSpan)
                        {
                            actualValue = fontSize / FONT_SIZE_REDUCTION_TIMESPAN_VALUE;
                        }
                        else
                        {
                            actualValue = fontSize / FONT_SIZE_REDUCTION_VALUE;
                        }

                        foreach (TextBlock statisticValue in m_statisticValues)
                        {
                            if (m_animateTextSize)
                            {
                                StoryboardCreator.AnimateSimpleDoubleProperty(statisticValue, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", actualValue, RESIZE_TEXT_DURATION_MS);
                            }
                            else
                            {
                                statisticValue.FontSize = actualValue;
                            }
                        }

                        ScaleTransform transform = new ScaleTransform();
                        transform.ScaleX = (fontSize / RESIZE_FONT_SIZE_LARGE) * RESIZE_IMAGE;
                        transform.ScaleY = transform.ScaleX;

                        foreach (Image arrowImage in m_arrowImages)
                        {
                            TransformHelper.SetScaleTransform(arrowImage, transform);
                        }

                        foreach (TextBlock rankChange in m_rankChanges)
                        {
                            if (m_animateTextSize)
                            {
                                StoryboardCreator.AnimateSimpleDoubleProperty(rankChange, TextBlock.FontSizeProperty, "(TextBlock.FontSize)", fontSize / 2, RESIZE_TEXT_DURATION_MS);
                            }
                            else
                            {
                                rankChange.FontSize = fontSize / 2;
                            }
                        }

                        // Some locales need a smaller title, so the title size is recomputed from
                        // the small base size after the rows have taken the large size.
                        if (LocalizationHelper.IsSmallTextNeeded)
                        {
                            fontSize = GraphicsStyleManager.GetFontSize(size, RESIZE_FONT_SIZE_SMALL, RESIZE_WIDTH, true, rowSpan, ColumnSpan, m_definitionMgr.Definition.AspectRatio);
                        }

                        if (m_animateTextSize)
                        {
                            StoryboardCreator.AnimateSimpleDoubleProperty(Title, Control.FontSizeProperty, "(Control.FontSize)", fontSize, RESIZE_TEXT_DURATION_MS);
                        }
                        else
                        {
                            Title.FontSize = fontSize;
                        }
                    }
                    else
                    {
                        // In manual layout mode the stored font size is used for positions, and
                        // text sizes are left as they are.
                        fontSize = m_rankedAgentsCell.ManualFontSize.Size;
                    }

                    double tempHeight;
                    if (m_topRanks)
                    {
                        tempHeight = size.Height - VERTICAL_TOP_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE) - VERTICAL_BOTTOM_MARGIN;
                    }
                    else
                    {
                        // Example for bottom mode: height 400 at font 40 leaves 400 - 70 - 30 =
                        // 300. With 3 agents and a rank size of 5, each row gets 100.
                        tempHeight = size.Height - VERTICAL_SPLIT_BOTTOM_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE) - VERTICAL_SPLIT_BOTTOM_MARGIN;
                    }

                    // Row height spreads the space left below the header over the visible rows.
                    // Math.Max(..., 1) avoids dividing by zero when there are no agents. Example:
                    // height 500, font 40, top mode, 5 ranks gives (500 - 120 - 20) / 5 = 72.
                    m_heightPerAgent = tempHeight / Math.Min(m_effectiveRankSize, Math.Max(m_rankedAgents.Count, 1));

                    double pos;
                    double yPos;
                    // Rows outside the visible band are placed too. In top mode they continue
                    // below the band, and in bottom mode they are pushed above it.
                    for (int index = 0; index < m_rankedAgents.Count; index++)
                    {
                        double tmp;
                        if (m_topRanks)
                        {
                            tmp = VERTICAL_TOP_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE) + index * m_heightPerAgent;
                        }
                        else
                        {
                            tmp = VERTICAL_SPLIT_BOTTOM_CLIP * (fontSize / RESIZE_FONT_SIZE_LARGE) + index * m_heightPerAgent - (m_rankedAgents.Count - Math.Min(m_effectiveRankSize, m_rankedAgents.Count)) * m_heightPerAgent;
                        }

                        yPos = tmp + VERTICAL_OFFSET_NAME * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        pos = tmp + VERTICAL_OFFSET_ARROW * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        // With animation, rows glide to their new places over 500 ms. Otherwise
                        // the Canvas positions are set directly.
                        if (m_animateTextSize)
                        {
                            StoryboardCreator.AnimateVerticalPosition(m_agentRanks[index], yPos, RESIZE_TEXT_DURATION_MS);
                            StoryboardCreator.AnimateVerticalPosition(m_arrowImages[index], pos, RESIZE_TEXT_DURATION_MS);
                            StoryboardCreator.AnimateVerticalPosition(m_agentNames[index], yPos, RESIZE_TEXT_DURATION_MS);
                            StoryboardCreator.AnimateHorizontalPosition(m_agentRanks[index], HORIZONTAL_OFFSET_NAME_RANK * (size.Width / RESIZE_WIDTH), RESIZE_TEXT_DURATION_MS);
                            StoryboardCreator.AnimateHorizontalPosition(m_arrowImages[index], HORIZONTAL_OFFSET_ARROW * (size.Width / RESIZE_WIDTH), RESIZE_TEXT_DURATION_MS);
                            StoryboardCreator.AnimateHorizontalPosition(m_agentNames[index], HORIZONTAL_OFFSET_NAME_TEXT * (size.Width / RESIZE_WIDTH), RESIZE_TEXT_DURATION_MS);
                        }
                        else
                        {
                            Canvas.SetTop(m_arrowImages[index], pos);
                            Canvas.SetTop(m_agentNames[index], yPos);
                            Canvas.SetTop(m_agentRanks[index], yPos);
                            Canvas.SetLeft(m_arrowImages[index], HORIZONTAL_OFFSET_ARROW * (size.Width / RESIZE_WIDTH));
                            Canvas.SetLeft(m_agentNames[index], HORIZONTAL_OFFSET_NAME_TEXT * (size.Width / RESIZE_WIDTH));
                            Canvas.SetLeft(m_agentRanks[index], HORIZONTAL_OFFSET_NAME_RANK * (size.Width / RESIZE_WIDTH));
                        }

                        yPos = tmp + VERTICAL_OFFSET_VALUE * (fontSize / RESIZE_FONT_SIZE_LARGE);
                        if (m_animateTextSize)
                        {
                            StoryboardCreator.AnimateVerticalPosition(m_rankChanges[index], yPos, RESIZE_TEXT_DURATION_MS);
                            StoryboardCreator.AnimateVerticalPosition(m_statisticValues[index], yPos, RESIZE_TEXT_DURATION_MS);

                            // A "-" label keeps its per-font shift after a resize, matching the
                            // placement in UpdateOrder.
                            if (!m_rankChanges[index].Text.StartsWith("-"))
                            {
                                StoryboardCreator.AnimateHorizontalPosition(m_rankChanges[index], HORIZONTAL_OFFSET_RANK * (size.Width / RESIZE_WIDTH), RESIZE_TEXT_DURATION_MS);
                            }
                            else
                            {
                                StoryboardCreator.AnimateHorizontalPosition(m_rankChanges[index], (GetNegativeOffset() + HORIZONTAL_OFFSET_RANK) * (size.Width / RESIZE_WIDTH), RESIZE_TEXT_DURATION_MS);
                            }
                            
                            // The value keeps a right margin that scales with width. Example:
                            // width 600 gives 600 - 100 = 500.
                            StoryboardCreator.AnimateHorizontalPosition(m_statisticValues[index], size.Width - RIGHT_HORIZONTAL_OFFSET_VALUE * (size.Width / RESIZE_WIDTH), RESIZE_TEXT_DURATION_MS);
                        }
                        else
                        {
                            Canvas.SetTop(m_rankChanges[index], yPos);
                            Canvas.SetTop(m_statisticValues[index], yPos);
                            
                            if (!m_rankChanges[index].Text.StartsWith("-"))
                            {
                                Canvas.SetLeft(m_rankChanges[index], HORIZONTAL_OFFSET_RANK * (size.Width / RESIZE_WIDTH));
                            }
                            else
                            {
                                Canvas.SetLeft(m_rankChanges[index], (GetNegativeOffset() + HORIZONTAL_OFFSET_RANK) * (size.Width / RESIZE_WIDTH));
                            }
                            
                            // Example: width 900 puts the value at 900 - 150 = 750.
                            Canvas.SetLeft(m_statisticValues[index], size.Width - RIGHT_HORIZONTAL_OFFSET_VALUE * (size.Width / RESIZE_WIDTH));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The offset is in base-width units. Callers add HORIZONTAL_OFFSET_RANK and scale the sum
        /// by width / 600. Example: Arial at width 900 gives (5 + 95) * 1.5 = 150.
        /// </summary>
        private double GetNegativeOffset()
        {
            double negativeOffset;

            // Per-font right shift for "-" labels. Fonts not listed here use 8.
            if (Title.FontFamily.Source.Equals("Arial"))
            {
                negativeOffset = 5d;
            }
            else if (Title.FontFamily.Source.Equals("Arial Black"))
            {
                negativeOffset = 7d;
            }
            else if (Title.FontFamily.Source.Equals("Comic Sans MS"))
            {
                negativeOffset = 1d;
            }
            else if (Title.FontFamily.Source.Equals("Courier New"))
            {
                negativeOffset = 1d;
            }
            else if (Title.FontFamily.Source.Equals("Lucida Grande"))
            {
                negativeOffset = 8d;
            }
            else if (Title.FontFamily.Source.Equals("Times New Roman"))
            {
                negativeOffset = 3d;
            }
            else if (Title.FontFamily.Source.Equals("Trebuchet MS"))
            {
                negativeOffset = 2d;
            }
            else
            {
                negativeOffset = 8d;
            }
            return negativeOffset;
        }
        #endregion

        /// <summary>
        /// One agent's move within a rerank. ExistingSortIndex is the agent's row in the visual
        /// lists before UpdateOrder. NewSortIndex is its sorted position and is set only for moved
        /// agents. LastAgent marks the single order whose callback schedules FinishedUpdate.
        /// </summary>
        internal class RankOrder
        {
            internal int NewSortIndex;
            internal int ExistingSortIndex;
            internal bool LastAgent;
        }

        #region Children
        /// <summary>
        /// Event data carrying the settings window's position, taken from its Left and Top.
        /// </summary>
        public class DialogPositionEventsArg : EventArgs
        {
            private readonly Point m_position;
            public DialogPositionEventsArg(Point position)
            {
                m_position = position;
            }
            public Point Position { get { return m_position; } }
        }
        /// <summary>
        /// Signature of SettingsChanged and ShowDataChanged, which pass the settings window's
        /// position.
        /// </summary>
        public delegate void DialogPositionEventHandler(object sender, DialogPositionEventsArg e);
        #endregion
    }
}
