namespace Galdevia.SBCC.WebClient.FrontEnd
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Web;
    using System.Web.UI.DataVisualization.Charting;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.DataVisualization;

    using Galdevia.SBCC.WebClient.BusinessLogic;
    using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.SBCC.Diagnostics;

    /// <summary>
    /// Represents a pie chart of a single statistic across the queues
    /// on the single pie dashboard type.
    /// </summary>
    public class SinglePie : UserControl, IDashboardPane
    {
        const string m_statisticIdStateKey = "StatisticId";
        const string m_registrationIdStateKey = "RegistrationId";

        bool m_floatingPoint;

        protected System.Web.UI.UpdatePanel UpdatePanelMain;
        protected System.Web.UI.WebControls.Label LabelZeroValue;
        protected System.Web.UI.WebControls.Image ImagePie;
        protected System.Web.UI.Timer TimerPie;

        #region Setup methods

        /// <summary>
        /// Performs page initialisation tasks.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            Load += Page_Load;
            PreRender += Page_PreRender;
        }


        /// <summary>
        /// Handles the Load event to restore the statistic format and set up
        /// the localised strings.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                //
                // To calculate if our stat is floating point, we first need to get all stats
                //  because some stats (other than duration or wait time) can be configured
                //  to be displayed in seconds.
                //

                if (IsPostBack)
                {
                    StatisticsCollection statistics = WebController.ListAllHuntGroupStatistics(true, StatisticId);
                    StatLookup statLookup = statistics.Find(StatisticId);
                    if (null != statLookup)
                    {
                        m_floatingPoint = statLookup.IsFloatingPoint;
                    }
                }

                SetUpLocalisedStrings();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }


        /// <summary>
        /// Handles the PreRender event to set up the control state, render
        /// and register statistics.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event data.</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Setup and registration run only on the first load or after the pane is
                // reconfigured. On ordinary postbacks the statistic ID and registration ID come
                // back from view state.
                if (!IsPostBack || PaneDefinitionUpdated)
                {
                    //
                    // Set up control
                    //
                    if (PaneDefinition.Statistics.Count > 0)
                    {
                        StatisticId = PaneDefinition.Statistics[0];
                    }
                    else
                    {
                        // If no statistic is configured, the pane falls back to the first default
                        // statistic.
                        StatisticId = DefaultStatistics[0];
                    }

                    TimePeriod = PaneDefinition.TimePeriod;

                    //
                    // Register with the stat service.
                    //
                    RegisterStatistics(ViewID, StatisticId);

                    //
                    // To calculate if our stat is floating point, we first need to get all stats
                    //  because some stats (other than duration or wait time) can be configured
                    //  to be displayed in seconds.
                    //
                    StatisticsCollection statistics = WebController.ListAllHuntGroupStatistics(true, StatisticId);
                    StatLookup statLookup = statistics.Find(StatisticId);
                    if (null != statLookup)
                    {
                        m_floatingPoint = statLookup.IsFloatingPoint;
                    }

                    UpdatePie();

                    //
                    // Enable the timer
                    //
                    TimerPie.Interval = DashboardTimeUtility.CalculateInitialInterval(DashboardPane.Location, RealtimeDashboard.MinimumUpdateIntervalMs);
                    TimerPie.Enabled = true;

                    // 
                    // Script to add timer interval to client list
                    // 
                    string scriptText = String.Format("addDashboardTimer('{0}');", TimerPie.ClientID);
                    // The key includes the control ID, so several panes of this type on one page
                    // each register their own timer script.
                    ScriptManager.RegisterStartupScript(Page, GetType(), ID + "scriptToRegisterTimer", scriptText, true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion


        #region IDashboardPane

        #region Properties

        /// <summary>
        /// On this pane type, queues may be selected in groups or individually.
        /// </summary>
        public QueueSelectionOptions SupportedQueueSelectionOption
        {
            get
            {
                return QueueSelectionOptions.SelectInGroupsOrIndividually;
            }
        }


        /// <summary>
        /// On this pane type, a single stat may be selected.
        /// </summary>
        public StatisticSelectionOptions SupportedStatisticSelectionOption
        {
            get
            {
                return StatisticSelectionOptions.SingleStat;
            }
        }


        /// <summary>
        /// Gets the supported statistic types for this pane.
        /// </summary>
        public StatisticTypeOptions SupportedStatisticTypes
        {
            get
            {
                return StatisticTypeOptions.Real;
            }
        }


        /// <summary>
        /// Gets the supported time periods for this pane.
        /// </summary>
        public DashboardTimePeriods SupportedTimePeriods
        {
            get
            {
                return DashboardTimePeriods.ThirtyMinutes;
            }
        }


        /// <summary>
        /// Gets the default statistics for this pane.
        /// </summary>
        public List<int> DefaultStatistics
        {
            get
            {
                return new List<int>() { 4 };
            }
        }


        /// <summary>
        /// Gets the default time period for this pane.
        /// </summary>
        public DashboardTimePeriods DefaultTimePeriod
        {
            get
            {
                return DashboardTimePeriods.ThirtyMinutes;
            }
        }


        /// <summary>
        /// Gets the default queues option for this pane.
        /// </summary>
        public QueueDefaultOptions DefaultQueuesOption
        {
            get
            {
                return QueueDefaultOptions.AllQueues;
            }
        }


        /// <summary>
        /// Gets a value indicating whether this pane has a tall rendering available.
        /// </summary>
        public bool TallRenderingAvailable
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Gets or sets the ID of the view service view with which this pane is associated.
        /// </summary>
        public int ViewID
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the time period for this pane.
        /// </summary>
        public DashboardTimePeriods TimePeriod
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the hunt groups for this pane.
        /// </summary>
        /// <value>
        /// A collection of hunt groups configured for this pane.
        /// </value>
        public HuntGroupCollection SupervisorHuntGroups
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the collection of agents in the system.
        /// </summary>
        /// <value>
        /// A collection of agents.
        /// </value>
        public AgentCollection SystemAgents
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the WCF data contract representation of 
        /// this pane.
        /// </summary>
        public DashboardPane DashboardPane
        {
            get;
            set;
        }


        /// <summary>
        /// Provides access to the configuration of this pane, used to determine 
        /// what should be displayed on a newly created pane.
        /// </summary>
        public DashboardPaneDefinition PaneDefinition
        {
            get;
            set;
        }


        /// <summary>
        /// Indicates whether the configuration of this panel has been updated and
        /// it should be refreshed the next time the dashboard loads.
        /// </summary>
        public bool PaneDefinitionUpdated
        {
            get;
            set;
        }


        /// <summary>
        /// Indicates whether the pane has been refreshed without a full page refresh.
        /// </summary>
        /// <value>
        /// true if this instance has been refreshed; otherwise, false.
        /// </value>
        public bool PaneRefreshed
        {
            get;
            set;
        }


        /// <summary>
        /// Indicates whether the dashboard should be refreshed without a full page
        /// refresh when it is first loaded. For example, if the contained panels
        /// require access to the whole page in order to load, this should be set
        /// to true.
        /// </summary>
        /// <value>
        /// true if this instance should be refreshed; otherwise, false.
        /// </value>
        public bool RequiresRefreshOnLoad
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Indicates whether multiple panes of this type should be permitted on
        /// the same dashboard.
        /// </summary>
        public bool DuplicatesPermitted
        {
            get
            {
                return true;
            }
        }

        #endregion


        #region Stat id state

        /// <summary>
        /// Gets or sets the statistic ID configured to be displayed on 
        /// this pane.
        /// </summary>
        /// <value>
        /// The statistic ID.
        /// </value>
        internal int StatisticId
        {
            get
            {
                // If nothing is stored yet, this returns 0. That is the value until PreRender
                // first assigns a statistic.
                if (ViewState[m_statisticIdStateKey] != null)
                {
                    return (int)ViewState[m_statisticIdStateKey];
                }
                return 0;
            }
            set
            {
                ViewState[m_statisticIdStateKey] = value;
            }
        }

        #endregion

        #endregion


        #region Registration Id Viewstate

        /// <summary>
        /// Gets or sets the RegistrationId saved in viewstate.
        /// </summary>
        /// <value>
        /// The registration Id configured to be displayed on 
        /// this pane.
        /// </value>
        internal string RegistrationId
        {
            get
            {
                if (ViewState[m_registrationIdStateKey] != null)
                {
                    return ViewState[m_registrationIdStateKey] as string;
                }
                // An empty string marks "not registered", and DrawPie checks for exactly that.
                return string.Empty;
            }
            set
            {
                ViewState[m_registrationIdStateKey] = value;
            }
        }
        #endregion

        /// <summary>
        /// Handles an update of the pane's timer.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">Event data.</param>
        protected void TimerPie_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick runs at the short start-up interval set in PreRender. Once the
                // interval has dropped to twice the minimum or less, it is replaced by the steady
                // interval for the time period. The PreRender interval is expected to fall within
                // that bound.
                if (2 * RealtimeDashboard.MinimumUpdateIntervalMs >= TimerPie.Interval)
                {
                    TimePeriod = PaneDefinition.TimePeriod;
                    TimerPie.Interval = DashboardTimeUtility.CalculateInterval(
                            TimePeriod,
                            RealtimeDashboard.MaxDataPoints,
                            RealtimeDashboard.MinimumUpdateIntervalMs);
                }
                UpdatePie();

                //
                // Tell the container page that it does not need
                // to start a new inactivity timer
                //
                var basePage = this.Page as BasePage;
                if(basePage != null)
                {
                    // A timer postback is not user activity, so it must not restart the inactivity
                    // timeout.
                    basePage.ResetInactivityTimer = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }


        /// <summary>
        /// Updates the statistics shown on the graph.
        /// </summary>
        public void UpdatePie()
        {
            string dashboardImagePath = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
            // Images are kept per session in their own folder so that concurrent users do not
            // overwrite each other's charts.
            string imagePath = Path.Combine(dashboardImagePath, SessionState.SessionId);
            string chartImage = DrawPie(ViewID, StatisticId, imagePath);

            ImagePie.ImageUrl = RealtimeDashboard.TemporaryImagesFolderName +
                                SessionState.SessionId + "/" + chartImage;
            ImagePie.Visible = true;
        }


        #region Drawing methods

        /// <summary>
        /// Creates the chart.
        /// </summary>
        /// <param name="viewId">The view id.</param>
        /// <param name="statisticId">The statistic id.</param>
        /// <param name="basePath">The base path.</param>
        /// <returns>The file name of the exported chart image.</returns>
        private string DrawPie(int viewId, int statisticId, string basePath)
        {
            ChartArea chartArea;
            Series chartSeries;
            Font fontLabel;
            Font fontTitle;
            Font fontAxis;
            Chart chart = RealtimeDashboard.CreateChartBase(DashboardPane.Location, out chartArea,
                out chartSeries, out fontLabel, out fontTitle, out fontAxis);
            
            // This smaller font applies only to the percentage labels on the slices.
            var zeroFont = new Font("Segoe UI", 7);

            //
            // Chart specific details
            //
            if (m_floatingPoint)
            {
                chartArea.AxisY.LabelStyle.Format = "{0:" + RealtimeDashboard.ValueFormatter + "}";
                chartSeries.YValueType = ChartValueType.Double;
            }
            else
            {
                chartArea.AxisY.LabelStyle.Format = "{0:F0}";
                chartSeries.YValueType = ChartValueType.Int32;
            }
            chartSeries.XValueType = ChartValueType.String;

            chartArea.Area3DStyle.Enable3D = true;

            //
            // Set the chart style
            //
            chartSeries.ChartType = SeriesChartType.Pie;
            chartSeries.Color = Color.FromArgb(0, 180, 255);

            HuntGroupCollection huntGroups = SupervisorHuntGroups;

            // An empty registration ID means registration failed or never happened. In that case
            // the pie is drawn as a shell instead of querying the stats service.
            if (!String.IsNullOrEmpty(RegistrationId))
            {
                RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(new Guid(RegistrationId), TimerPie.Interval, viewId);
                if (null != response.ViewerStatistics &&
                    null != response.ViewerStatistics.StatisticsResult &&
                    response.ViewerStatistics.StatisticsResult.Count > 0)
                {
                    // An invalid response is treated the same as missing data, and the empty shell
                    // is drawn.
                    if (response.IsValid)
                    {
                        //
                        // Add the points on the graph
                        //
                        StatLookup statisticLookup = WebController.ListAllHuntGroupStatistics(false, 0).Find(StatisticId);
                        double totalValue = 0;
                        bool validData = true;
                        foreach (HuntGroup hunt in huntGroups)
                        {
                            //
                            // Omit aggregated queue statistics
                            //
                            if (hunt.HuntGroupId != 0)
                            {
                                StatResult result = response.ViewerStatistics.StatisticsResult.Find(
                                        statisticId, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.HuntGroup, hunt.HuntGroupId, 0);
                                if (null != result)
                                {
                                    bool timeType = false;

                                    float value = RealtimeDashboard.GetPlotValue(result, statisticLookup, out timeType);
                                    // Time-based values are plotted as whole seconds. This
                                    // overrides the floating-point format chosen above for every
                                    // point in the series.
                                    if (timeType)
                                    {
                                        chartArea.AxisY.LabelStyle.Format = "{0:F0}s";
                                        chartSeries.YValueType = ChartValueType.Int32;
                                    }

                                    // This first pass only sums the values. The percentages in the
                                    // second pass need the full total before any point can be
                                    // added.
                                    totalValue += (double)value;
                                }
                                //
                                // If we don't have a stat result, it's likely that the queue was permanently
                                // removed since this view was started, so we draw an empty pie until
                                // the dashboard is refreshed.
                                //
                                else
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, 
                                        "Statistic result for hunt group not found");
                                    validData = false;
                                }
                            }
                        }
                        // A single queue with no result is enough to draw the empty shell rather
                        // than a partial pie. Dropping one queue would skew the remaining
                        // percentages.
                        if (validData)
                        {
                            // A total of zero means no calls. The notice label is shown and the
                            // pie is left with no points.
                            if (totalValue != 0)
                            {
                                LabelZeroValue.Visible = false;
                                int count = 1;
                                statisticLookup = WebController.ListAllHuntGroupStatistics(false, 0).Find(StatisticId);
                                foreach (HuntGroup hunt in huntGroups)
                                {
                                    //
                                    // Omit aggregated queue statistics
                                    //
                                    if (hunt.HuntGroupId != 0)
                                    {
                                        StatResult result = response.ViewerStatistics.StatisticsResult.Find(
                                                statisticId, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.HuntGroup, hunt.HuntGroupId, 0);
                                        if (null != result)
                                        {
                                            bool timeType = false;
                                            float value = RealtimeDashboard.GetPlotValue(result, statisticLookup, out timeType);
                                            // Each slice's label is its share of the total. For
                                            // example, with values 3, 1 and 0 the total is 4, so
                                            // the slices read 75%, 25% and an empty label.
                                            // totalValue is never zero here, because the branch
                                            // above checks it, so the division cannot be by zero.
                                            double percentage = (100 * ((double)value / (double)totalValue));
                                            DataPoint point = new DataPoint();
                                            // Compare the rounded percentage so that any slice
                                            // that rounds to 0% gets no label. This keeps very
                                            // thin slices from crowding the pie with "0%" text,
                                            // and such a slice still keeps its value and its
                                            // legend entry.
                                            if (0 != Math.Round(percentage))
                                            {
                                                point.SetValueXY(Math.Round(percentage).ToString("F0") + "%", value);
                                            }
                                            else
                                            {
                                                point.SetValueXY(string.Empty, value);
                                            }
                                            point.LegendText = hunt.Name;
                                            point.Color = RealtimeDashboard.GetChartColour(count);
                                            point.Font = zeroFont;
                                            chartSeries.Points.Add(point);
                                        }
                                        // The count advances for every non-aggregate queue, even
                                        // one with no result. A queue therefore keeps the same
                                        // colour index here as it gets in DrawPieShell.
                                        count++;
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
                            DrawPieShell(huntGroups, chartSeries);
                        }
                    }
                    else
                    {
                        DrawPieShell(huntGroups, chartSeries);
                    }
                }
                else
                {
                    DrawPieShell(huntGroups, chartSeries);
                }
            }
            else
            {
                DrawPieShell(huntGroups, chartSeries);
            }            

            //
            // Add legend
            //
            chart.Legends.Add(new System.Web.UI.DataVisualization.Charting.Legend("Queues"));
            chart.Legends["Queues"].Title = LocalizationHelper.GetStringResource("DASHBOARD_LEGEND_QUEUES");
            chart.Series[0].Legend = "Queues";

            string filename = RealtimeDashboard.ExportChartImage(chart, basePath);

            //
            // Dispose of the fonts for memory management
            //
            fontLabel.Dispose();
            fontTitle.Dispose();
            fontAxis.Dispose();
            zeroFont.Dispose();
            chartSeries.Dispose();
            chartArea.Dispose();
            chart.Dispose();

            // Only the file name is returned. The caller builds the URL from the session folder
            // itself.
            return Path.GetFileName(filename);
        }


        /// <summary>
        /// Draws the pie shell.
        /// </summary>
        /// <param name="huntGroups">The hunt groups.</param>
        /// <param name="chartSeries">The chart series.</param>
        private static void DrawPieShell(IEnumerable<HuntGroup> huntGroups, Series chartSeries)
        {
            int count = 1;
            foreach (HuntGroup hunt in huntGroups)
            {
                //
                // Omit aggregated queue statistics
                //
                if (hunt.HuntGroupId != 0)
                {
                    DataPoint point = new DataPoint();
                    // A value of zero keeps the queue in the legend without drawing a slice.
                    point.SetValueXY(string.Empty, 0);
                    point.LegendText = hunt.Name;
                    point.Color = RealtimeDashboard.GetChartColour(count);
                    chartSeries.Points.Add(point);
                    count++;
                }
            }
            // Every real point has the value 0, so this white point of value 1 is the only thing
            // that gives the pie any area. The result is a blank disc with the queue legend still
            // shown. It is hidden from the legend so that only queues are listed.
            DataPoint whitePoint = new DataPoint();
            whitePoint.SetValueXY(string.Empty, 1);
            whitePoint.IsVisibleInLegend = false;
            whitePoint.Color = Color.White;
            chartSeries.Points.Add(whitePoint);
        }


        /// <summary>
        /// Registers the statistics.
        /// </summary>
        /// <param name="viewId">The view id.</param>
        /// <param name="statisticId">The statistic id.</param>
        private void RegisterStatistics(int viewId, int statisticId)
        {
            //
            // Register with the stat service
            //
            List<StatRequest> statRequests = new List<StatRequest>();
            HuntGroupCollection huntGroups = SupervisorHuntGroups;
            foreach (Galdevia.SBCC.WebClient.ServiceAgents.managementService.HuntGroup hunt in huntGroups)
            {
                StatRequest statRequest = new StatRequest();
                statRequest.TargetId = hunt.HuntGroupId;
                statRequest.StatGroupId = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.HuntGroup;
                // The statistic ID is narrowed to short for the request. IDs outside the short
                // range would wrap around.
                statRequest.StatId = (short)statisticId;
                statRequest.ParentId = 0;
                statRequest.ViewId = viewId;
                statRequest.CallType = CallStatType.Total;
                statRequests.Add(statRequest);
            }

            //
            // Check that we have at least one target to display
            //
            if (statRequests.Count > 0)
            {
                int mergeInterval = DashboardTimeUtility.CalculateInterval(
                        TimePeriod,
                        RealtimeDashboard.MaxDataPoints,
                        RealtimeDashboard.MinimumUpdateIntervalMs);
                //
                // AddViewerStatistics
                //
                RealtimeStatisticsManager.AddViewerStatisticsResponse statResponse =
                    WebController.AddViewerStatistics(
                        statRequests,
                        viewId,
                        Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent.ViewComponent.RealtimeStatisticsManager,
                        mergeInterval);


                // An empty GUID from the service means the registration was refused. The previous
                // RegistrationId is left as it was.
                if (System.Guid.Empty != statResponse.RegistrationId)
                {
                    RegistrationId = statResponse.RegistrationId.ToString();
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource("ERROR_MESSAGE_16")); // Unable to load statistics
                }
            }
        }
        #endregion

        #region Control-Specific Localisation

        /// <summary>
        /// Populates the control with localised strings.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            LabelZeroValue.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_38"); // There are currently no calls to display
        }
        #endregion
    }
}
