/*
 * Renders a dashboard pane that shows a 3D pie chart of how agents are spread across activities,
 * and redraws it on each tick of a timer. On first render, or after the pane definition changes,
 * Page_PreRender reads the time period and the HideLoggedOff flag, registers one agent-state
 * statistic request per agent, clears the per-session counters and draws the first chart. DrawPie
 * adds one sample per agent to counters held in session state and plots each system-level
 * activity's share of the total. When no usable statistics exist, it draws an empty shell chart
 * instead. The registration id and HideLoggedOff live in view state, so they survive postbacks
 * from the timer and the image click.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing;
using System.IO;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class RealtimePie : System.Web.UI.UserControl, IDashboardPane
    {
        // Session/ViewState state key constants
        const string m_systemAgentRegistrationIdStateKey = "SystemAgentRegistrationId";
        const string m_hideLoggedOffStateKey = "HideLoggedOff";
        /// <summary>
        /// Prefix of the session keys for activity counters. The full key is this prefix, then the
        /// registration id, the activity id and the pane location, so each registration and pane
        /// position keeps its own counts.
        /// </summary>
        const string m_sessionActivityKey = "Activity_";

        /// <summary>
        /// Used as the statistic id in requests and lookups. DrawPie also compares it against
        /// activity ids to decide what HideLoggedOff excludes, so changing it affects both uses.
        /// </summary>
        const int m_agentStateStatisticId = 7;

        protected override void OnInit(EventArgs e)
        {
            // Handlers are wired here rather than declaratively, so Page_Load and Page_PreRender
            // run only through these subscriptions.
            base.OnInit(e);

            // Register event handlers
            Load += Page_Load;
            PreRender += Page_PreRender;
        }

        #region event handlers

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, postbacks included, so the label and tooltip text are set again
            // on each request.
            SetUpLocalisedStrings();
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Setup runs only on the first request or after the pane definition is edited.
                // Timer and click postbacks skip it, which keeps the registration and the
                // accumulated counts intact.
                if (!IsPostBack || PaneDefinitionUpdated)
                {
                    // TimePeriod must be set before RegisterSystemAgentStatistics, which uses it
                    // to calculate the statistics interval.
                    TimePeriod = PaneDefinition.TimePeriod;

                    if (!string.IsNullOrEmpty(PaneDefinition.PaneProperties))
                    {
                        // PaneProperties is written by ImagePie_Click as exactly
                        // "HideLoggedOff=True" or "HideLoggedOff=False". Everything after the
                        // marker to the end of the string is parsed, so any trailing text makes
                        // bool.Parse throw, and the catch below logs and reports the error.
                        var headStrStart = PaneDefinition.PaneProperties.IndexOf("HideLoggedOff=");
                        if (-1 != headStrStart)
                        {
                            HideLoggedOff = bool.Parse(PaneDefinition.PaneProperties.Substring(
                                                        headStrStart + "HideLoggedOff=".Length));
                        }
                    }

                    // Registration comes before the counter reset because the session keys include
                    // the new registration id.
                    RegisterSystemAgentStatistics(ViewID, m_agentStateStatisticId);

                    // Do not reset counts when simply refreshing the dashboard
                    if (!PaneRefreshed)
                        ResetStateFrequencies();

                    // Data loading
                    UpdatePie();

                    // The first interval comes from CalculateInitialInterval. TimerPie_Tick later
                    // replaces it with the period-based interval once it sees the interval is
                    // still short.
                    TimerPie.Interval = DashboardTimeUtility.CalculateInitialInterval(DashboardPane.Location, RealtimeDashboard.MinimumUpdateIntervalMs);
                    TimerPie.Enabled = true;

                    // The startup script key includes the control ID, so duplicate panes on one
                    // page, which DuplicatesPermitted allows, each register their own timer.
                    var scriptString = "addDashboardTimer('" + TimerPie.ClientID + "');";
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToRegisterTimer", scriptString, true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion event handlers

        #region IDashboardPane Members

        /// <summary>
        /// Tells the dashboard which queue, statistic and time-period options this pane offers. It
        /// takes no statistic selection because it always requests the agent-state statistic
        /// itself.
        /// </summary>
        public QueueSelectionOptions SupportedQueueSelectionOption { get { return QueueSelectionOptions.SingleQueueMultiSelect; } }
        public StatisticSelectionOptions SupportedStatisticSelectionOption { get { return StatisticSelectionOptions.NoStatistic; } }
        public StatisticTypeOptions SupportedStatisticTypes { get { return StatisticTypeOptions.NoTypes; } }
        public DashboardTimePeriods SupportedTimePeriods { get { return DashboardTimePeriods.CurrentAndCurrentDay; } }

        public List<int> DefaultStatistics
        {
            get
            {
                // Returns a new empty list on each call, so callers can modify it without
                // affecting other callers.
                return new List<int>();
            }
        }

        public DashboardTimePeriods DefaultTimePeriod
        {
            get { return DashboardTimePeriods.Current; }
        }

        public QueueDefaultOptions DefaultQueuesOption
        {
            get { return QueueDefaultOptions.NoQueue; }
        }

        public bool TallRenderingAvailable
        {
            get { return false; }
        }

        public int ViewID { get; set; }

        public DashboardTimePeriods TimePeriod { get; set; }

        public HuntGroupCollection SupervisorHuntGroups { get; set; }
        public AgentCollection SystemAgents { get; set; }

        public DashboardPane DashboardPane { get; set; }

        public DashboardPaneDefinition PaneDefinition { get; set; }

        public bool PaneDefinitionUpdated { get; set; }

        public bool PaneRefreshed { get; set; }

        public bool RequiresRefreshOnLoad { get { return false; } }

        public bool DuplicatesPermitted { get { return true; } }

        /// <summary>
        /// View state container for system agent registration Id
        /// </summary>
        internal string SystemAgentRegistrationId
        {

            // Registration Id is Guid stored as a string
            get
            {
                // Retrieve value of registration id from viewstate
                if (null != ViewState[m_systemAgentRegistrationIdStateKey])
                {
                    // The as cast yields null if something other than a string was stored under
                    // this key.
                    return ViewState[m_systemAgentRegistrationIdStateKey] as string;
                }

                // An empty string means no successful registration yet, and DrawPie then draws the
                // shell chart.
                return string.Empty;
            }
            set { ViewState[m_systemAgentRegistrationIdStateKey] = value; }
        }

        internal bool HideLoggedOff
        {
            get
            {
                // Defaults to true when nothing has been stored, so logged-off activity is hidden
                // until the pane properties or a click say otherwise.
                return ViewState[m_hideLoggedOffStateKey] == null
                       || (bool) ViewState[m_hideLoggedOffStateKey];
            }
            set
            {
                ViewState[m_hideLoggedOffStateKey] = value;
            }
        }
        #endregion IDashboardPane Members


        #region widget event handlers

        protected void TimerPie_Tick(object sender, EventArgs e)
        {
            try
            {
                TimePeriod = PaneDefinition.TimePeriod;

                // This branch runs while the interval is still the short initial one. For example,
                // if the minimum were 5000 ms, any interval up to 10000 ms would qualify. Once the
                // interval is replaced with the period-based value, later ticks skip the branch.
                if (2 * RealtimeDashboard.MinimumUpdateIntervalMs >= TimerPie.Interval)
                {
                    // Interval not increased as yet
                    // Timer reset
                    if (DashboardTimePeriods.Current == TimePeriod)
                        ResetStateFrequencies();

                    TimerPie.Interval = DashboardTimeUtility.CalculateInterval(TimePeriod,
                        RealtimeDashboard.MaxDataPoints,
                        RealtimeDashboard.MinimumUpdateIntervalMs);
                }

                // Each tick adds one more sample per agent to the session counters through
                // DrawPie.
                UpdatePie();
                if (DashboardTimePeriods.Current == TimePeriod)
                {
                    // If the Chart is created then the timer needs to be reset
                    var basePageRef = Page as BasePage;
                    // Only the Current period clears this flag on a BasePage. For other periods,
                    // and for pages of other types, it is left untouched.
                    if (null != basePageRef) basePageRef.ResetInactivityTimer = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ImagePie_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggle the visibility of the Logged Off activity
                HideLoggedOff = !HideLoggedOff;
                // Redrawing here also goes through DrawPie, so each click adds a sample to the
                // counters just as a timer tick does.
                UpdatePie();
                // Overwrites the whole PaneProperties string. HideLoggedOff is the only property
                // this pane reads back from it.
                PaneDefinition.PaneProperties = "HideLoggedOff=" + HideLoggedOff;
                DashboardPane.PaneDefinition =
                    DashboardDefinitionManager.Serialize(PaneDefinition);

                // Persisting the serialized definition lets Page_PreRender restore the same
                // HideLoggedOff setting on a later first render.
                WebController.UpdateDashboardPane(DashboardPane);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion widget event handlers

        public void UpdatePie()
        {
            var dataFolderPhysicalRoot = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
            // Chart images are written into a per-session subfolder of the temporary images
            // folder. The image URL below mirrors the same folder layout.
            var sessionFolderPath = Path.Combine(dataFolderPhysicalRoot, SessionState.SessionId);

            // DrawPie returns just the file name, which is appended to the virtual session folder
            // to form the URL.
            var chartImageName = DrawPie(ViewID, m_agentStateStatisticId, sessionFolderPath);

            ImagePie.ImageUrl = RealtimeDashboard.TemporaryImagesFolderName
                                + SessionState.SessionId + "/"
                                + chartImageName;
            ImagePie.Visible = true;
        }

        /// <summary>
        /// Clears the counter of every activity, including non-system-level ones, by setting its
        /// session key to null. DrawPie treats a null key as a zero count.
        /// </summary>
        private void ResetStateFrequencies()
        {
            // Reset all the statistics
            var agentStates = WebController.ListAllCSRActivities(false);
            foreach (var state in agentStates.Values)
            {
                SessionStateManager.Set(m_sessionActivityKey +
                                        SystemAgentRegistrationId +
                                        state.ActivityId +
                                        DashboardPane.Location , null);
            }
        }

        /// <summary>
        /// Counts are cumulative samples, not a snapshot of the current moment. With three agents
        /// sampled twice, where agent A is available both times and B and C are unavailable both
        /// times, the counts are 2 and 4, and the slices show 33% and 67%.
        /// </summary>
        private string DrawPie(int viewId, int statisticId, string basePath)
        {
            ChartArea chartArea;
            Series chartSeries;
            Font chartTitleFont,
                chartSubtitleFont,
                chartFootnoteFont;

            // Create the base chart that will be modified
            // according to whether data is passed to it or not
            var chart = RealtimeDashboard
                .CreateChartBase(DashboardPane.Location,
                                 out chartArea,
                                 out chartSeries,
                                 out chartTitleFont,
                                 out chartSubtitleFont,
                                 out chartFootnoteFont);

            var labelFont = new Font("Segoe UI", 7);

            // Chart settings
            chartArea.AxisY.LabelStyle.Format = "{0:F0}";

            chartSeries.YValueType = ChartValueType.Int32;
            chartSeries.XValueType = ChartValueType.String;

            // Builds a 3D pie on the base chart. CreateChartBase supplies the area, the series and
            // the fonts disposed at the end of this method.
            chartArea.Area3DStyle.Enable3D = true;
            chartSeries.ChartType = SeriesChartType.Pie;
            chartSeries.Color = Color.FromArgb(0, 180, 255);

            // The activity list drives both the totals and the slices, and each slice's colour
            // comes from GetActivityColour.
            var agentStates = WebController.ListAllCSRActivities(true);
            if (!string.IsNullOrEmpty(SystemAgentRegistrationId))
            {
                // The dashboard has been registered for statistic updates
                var statistics = WebController.GetStatisticValues(new Guid(SystemAgentRegistrationId), TimerPie.Interval, viewId);
                if (null != statistics.ViewerStatistics
                    && null != statistics.ViewerStatistics.StatisticsResult
                    && 0 < statistics.ViewerStatistics.StatisticsResult.Count)
                {
                    if (statistics.IsValid)
                    {
                        // Update the frequency distribution
                        var agents = WebController.ListAllCSRs();
                        foreach (CSR agentItem in agents)
                        {
                            // The lookup matches the requests built in
                            // RegisterSystemAgentStatistics: agent group, agent UserId and parent
                            // id 0.
                            var agentState = statistics.ViewerStatistics.StatisticsResult.Find
                                (statisticId, StatGroup.Agent, agentItem.UserId, 0);

                            int currentState;
                            if (null != agentState && null != agentState.agState)
                            {
                                currentState = agentState.agState.ActivityId;
                            }
                            else
                            {
                                // If value not defined, then use logged off state
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                 "Statistic result for agent state not found");
                                // An agent with no result is counted under activity 7, so it still
                                // adds to the sample total.
                                currentState = 7;
                            }

                            // Add to activity frequency distribution
                            if (null == SessionStateManager.Get(m_sessionActivityKey +
                                                                SystemAgentRegistrationId +
                                                                currentState + 
                                                                 DashboardPane.Location))
                            {
                                SessionStateManager.Set(m_sessionActivityKey +
                                                        SystemAgentRegistrationId +
                                                        currentState +
                                                        DashboardPane.Location, 1);
                            }
                            else
                            {

                                SessionStateManager.Set(m_sessionActivityKey +
                                                        SystemAgentRegistrationId +
                                                        currentState +
                                                        DashboardPane.Location,
                                    int.Parse(SessionStateManager.Get(m_sessionActivityKey +
                                                                        SystemAgentRegistrationId +
                                                                        currentState +
                                                                        DashboardPane.Location).ToString()) + 1);
                            }
                        }

                        // The total covers only system-level activities and leaves out the hidden
                        // activity. Agents counted under other activities raise no slice and do
                        // not change the percentages.
                        var totalStates = 0;

                        foreach (var stateItem in agentStates.Values)
                        {
                            // When HideLoggedOff is true, the activity whose id equals the
                            // statistic id is skipped. When it is false, every system-level
                            // activity is included.
                            if ((stateItem.ActivityId != m_agentStateStatisticId) || !HideLoggedOff)
                            {
                                if (stateItem.SystemLevel)
                                {
                                    var stateCount = 0;
                                    if (null != SessionStateManager.Get(m_sessionActivityKey +
                                                                        SystemAgentRegistrationId +
                                                                        stateItem.ActivityId +
                                                                        DashboardPane.Location))
                                    {
                                        stateCount = int.Parse(SessionStateManager.Get(m_sessionActivityKey +
                                                                                       SystemAgentRegistrationId +
                                                                                       stateItem.ActivityId +
                                                                                       DashboardPane.Location).ToString());
                                    }
                                    totalStates += stateCount;
                                }
                            }
                        }

                        // A zero total happens when every sampled agent fell into excluded or
                        // non-system-level activities. The zero-value label then shows in place of
                        // slices.
                        if (0 != totalStates)
                        {
                            LabelZeroValue.Visible = false;
                            foreach (var stateItem in agentStates.Values)
                            {
                                // This loop must use the same filter as the totalling loop above,
                                // so that the slice percentages add up to about 100.
                                if (stateItem.ActivityId != m_agentStateStatisticId || !HideLoggedOff)
                                {
                                    if (stateItem.SystemLevel)
                                    {
                                        var stateCount = 0;
                                        if (null != SessionStateManager.Get(m_sessionActivityKey +
                                                                            SystemAgentRegistrationId +
                                                                            stateItem.ActivityId +
                                                                            DashboardPane.Location))
                                        {
                                            stateCount = int.Parse(SessionStateManager.Get(m_sessionActivityKey +
                                                                                           SystemAgentRegistrationId +
                                                                                           stateItem.ActivityId +
                                                                                           DashboardPane.Location).ToString());
                                        }
                                        // For example, 3 out of 12 samples gives 25.0, which is
                                        // labelled "25%". A share such as 1 out of 250 gives 0.4,
                                        // which rounds to 0, so that slice keeps its value but
                                        // gets an empty label.
                                        var stateRatio = 100.0 * (stateCount / (double)totalStates);
                                        var point = new DataPoint();
                                        if (0.0 != Math.Round(stateRatio))
                                        {
                                            point.SetValueXY(Math.Round(stateRatio).ToString("F0") + "%", stateCount);
                                        }
                                        else
                                        {
                                            point.SetValueXY(string.Empty, stateCount);
                                        }
                                        point.LegendText = stateItem.ActivityName;
                                        point.Color = GetActivityColour(stateItem.ActivityId);
                                        point.Font = labelFont;

                                        chartSeries.Points.Add(point);
                                    }
                                }
                            }
                        }
                        else
                        {
                            LabelZeroValue.Visible = true;
                        }
                    }
                    else
                    {
                        // In case of invalid statistic response, show shell
                        DrawPieShell(agentStates, chartSeries);
                    }
                }
                else
                {
                    // Draw the shell if there are no statistics
                    DrawPieShell(agentStates, chartSeries);
                }
            }
            else
            {
                // Draw the shell if there are no statistics
                DrawPieShell(agentStates, chartSeries);
            }

            // The legend is attached to the first series. The code relies on CreateChartBase
            // having added the series passed out as chartSeries as that first series.
            chart.Legends.Add(new Legend("Activities"));
            chart.Legends["Activities"].Title = LocalizationHelper.GetStringResource("DASHBOARD_LEGEND_ACTIVITIES");
            chart.Series[0].Legend = "Activities";

            var basePath1 = basePath;
            // The image must be exported before the chart and its fonts are disposed below.
            var chartImageName = RealtimeDashboard.ExportChartImage(chart, basePath1);

            // Disposing all resources - otherwise memory/GDI leaks
            chartTitleFont.Dispose();
            chartSubtitleFont.Dispose();
            chartFootnoteFont.Dispose();
            labelFont.Dispose();

            chartSeries.Dispose();
            chartArea.Dispose();
            chart.Dispose();

            // Only the file name is returned, because UpdatePie builds the URL from the session
            // folder itself.
            return Path.GetFileName(chartImageName);
        }

        /// <summary>
        /// Adds a zero-valued point for each system-level activity, so the legend still lists every
        /// activity. A white separator point with value 1 then fills the pie. The shell does not
        /// apply HideLoggedOff.
        /// </summary>
        private static void DrawPieShell(
            Dictionary<int, Activity> agentStates,
            Series chartSeries)
        {
            foreach (var stateItem in agentStates.Values)
            {
                if (stateItem.SystemLevel)
                {
                    var point = new DataPoint();
                    point.SetValueXY(string.Empty, 0);
                    point.LegendText = stateItem.ActivityName;
                    point.Color = GetActivityColour(stateItem.ActivityId);

                    chartSeries.Points.Add(point);
                }
            }

            // Adding a totally separate DataPoint with no labels
            var pointSeparator = new DataPoint();
            // Without this point all values would be zero and there would be nothing to draw. This
            // point fills the whole pie while staying out of the legend.
            pointSeparator.SetValueXY(string.Empty, 1);
            pointSeparator.IsVisibleInLegend = false;
            pointSeparator.Color = Color.White;

            chartSeries.Points.Add(pointSeparator);
        }

        /// <summary>
        /// Activity ids without a case, such as 8 or 10 to 14, fall through to black.
        /// </summary>
        private static Color GetActivityColour(int activityId)
        {
            Color plotColour;
            switch (activityId)
            {
                // Available
                case 1:
                    plotColour = Color.DarkGreen;
                    break;
                // Unavailable
                case 2:
                    plotColour = Color.DeepPink;
                    break;
                // Wrap-up
                case 3:
                    plotColour = Color.LightGreen;
                    break;
                // Acquired
                case 4:
                    plotColour = Color.DarkRed;
                    break;
                // Ringing
                case 5:
                    plotColour = Color.Yellow;
                    break;
                // Outbound
                case 6:
                    plotColour = Color.Orange;
                    break;
                // Logged off
                case 7:
                    plotColour = Color.DimGray;
                    break;
                // Alerting
                case 9:
                    plotColour = Color.Red;
                    break;
                // ACW
                case 15:
                    plotColour = Color.LightBlue;
                    break;
                // NARDY
                case 16:
                    plotColour = Color.BlueViolet;
                    break;
                // Watch/Fixed Watch
                case 17:
                    plotColour = Color.WhiteSmoke;
                    break;
                // Walk Away
                case 18:
                    plotColour = Color.Wheat;
                    break;
                // Unknown
                default:
                    plotColour = Color.Black;
                    break;
            }
            return plotColour;
        }

		/// <summary>
		/// Builds one agent-state request per agent known to the system, so the filter is rebuilt
		/// on every setup. With no agents, nothing is registered, and any earlier registration id
		/// stays in view state.
		/// </summary>
		private void RegisterSystemAgentStatistics(int viewId, int statisticId)
        {
			var statRequestList = new List<StatRequest>();

            // Establishing the viewer's filter criteria
            // This viewer will monitor all the agents known to the system
            // Need perpetually to reset the filter because of monitoring view filter changes
            var allAgents = WebController.ListAllCSRs();
            foreach (CSR agentItem in allAgents)
            {
                // Statistic request for agent state
                var agentStatusRequest = new StatRequest();

                agentStatusRequest.TargetId = agentItem.UserId;
                agentStatusRequest.StatGroupId = StatGroup.Agent;
                agentStatusRequest.StatId = (short) statisticId;
                // Parent id 0 and the agent group must match the values DrawPie passes to Find, or
                // every agent's lookup misses.
                agentStatusRequest.ParentId = 0;
                agentStatusRequest.ViewId = viewId;
                agentStatusRequest.CallType = CallStatType.TotalCallStats;

                statRequestList.Add(agentStatusRequest);
            }

            if (0 < statRequestList.Count)
            {
                // Register for statistic updates
                var intervalMs4Stat = DashboardTimeUtility.CalculateInterval(TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);
                var viewerStatisticsResponse 
                    = WebController.AddViewerStatistics(statRequestList,
                                                                      viewId,
                                                                      RealtimeViewComponent.ViewComponent.RealtimeViewer,
                                                                      intervalMs4Stat);

                // An empty Guid means the registration failed. In that case only a warning is
                // logged, and any earlier registration id is kept.
                if (Guid.Empty != viewerStatisticsResponse.RegistrationId)
                {
                    SystemAgentRegistrationId = viewerStatisticsResponse.RegistrationId.ToString();
                }
                else
                {
                    // No registration - no statistics, so show shell
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                     LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
                }
            }
        }

        private void SetUpLocalisedStrings()
        {
            // Sets the zero-value message shown by DrawPie and the tooltip for the clickable pie
            // image.
            LabelZeroValue.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_38");
            ImagePie.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_2");
        }

    }
}
