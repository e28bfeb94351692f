/*
 * Renders a dashboard pane as a scatter chart image that plots one hunt-group statistic on X
 * against another on Y. On the first render, or when the pane definition changes, PreRender stores
 * the chosen statistic and hunt-group ids in ViewState and registers both requests with
 * WebController. It then clears the point history, draws the chart and starts the timer. On each
 * timer postback, Load rebuilds the axis names and number flags from those ViewState ids, and the
 * tick handler redraws. DrawScatterChart fetches the latest values, appends one point to a history
 * kept under a session key built from the registration id and pane location, and exports an image
 * whose file name UpdateChart turns into the image URL.
 */
using System;
using System.Web.UI;
using System.Diagnostics;
using System.Collections.Generic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ScatterPlot : System.Web.UI.UserControl, IDashboardPane
    {
        #region ----- Symbols -----

        /// <summary>
        /// Axis title parts, rebuilt on each request from the ViewState ids by Load or PreRender.
        /// They stay empty when a lookup finds nothing, which gives titles such as " / ".
        /// </summary>
        private string m_targetName1 = string.Empty;
        private string m_statName1 = string.Empty;
        private string m_targetName2 = string.Empty;
        private string m_statName2 = string.Empty;
        /// <summary>
        /// ViewState keys behind the id properties below, so the selection survives timer
        /// postbacks.
        /// </summary>
        private const string m_huntGroupId1StateKey = "HuntGroupId1";
        private const string m_huntGroupId2StateKey = "HuntGroupId2";
        private const string m_statisticId1StateKey = "StatisticId1";
        private const string m_statisticId2StateKey = "StatisticId2";
        private const string m_registrationIdStateKey = "RegistrationId";
        /// <summary>
        /// Number-format flags for the X (1) and Y (2) axes, copied from the statistic lookups.
        /// Left at false, they give integer labels with no percent sign.
        /// </summary>
        private bool m_floatingPoint1;
        private bool m_percentage1;
        private bool m_floatingPoint2;
        private bool m_percentage2;
        /// <summary>
        /// Prefix of the session key for the point history. The registration id and pane location
        /// are appended, so each registration and location keeps its own list.
        /// </summary>
        private const string m_sessionPointsKey = "ScatterChartPoints_";        

        #endregion



        #region ------- Events -------

        /// <summary>
        /// Performs initialization routine for loading users controls
        /// </summary>
        /// <param name="e">Specific event properties</param>
        protected override void OnInit(EventArgs e)
        {           
            // Base init runs first, then the Load and PreRender handlers are attached so the
            // control receives both events in this request.
            base.OnInit(e);
            
            // Wire page events
            this.Load += new EventHandler(this.Page_Load);
            this.PreRender += new EventHandler(this.Page_PreRender);           
        }

        /// <summary>
        /// Respond to Page Load event
        /// </summary>
        /// <param name="sender">Specific object that triggered this event</param>
        /// <param name="e">Specific event properties</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only postbacks need this. Fields don't persist across requests, and on a timer
                // postback the PreRender block is skipped unless the definition changed. The names
                // and flags that DrawScatterChart uses must therefore be rebuilt here from the
                // ViewState ids; Load runs before the tick handler, so they are ready when it
                // draws.
                if (IsPostBack)
                {
                    StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(true, 0);
                    // A null result leaves the name and flags at their defaults, so the axis falls
                    // back to integer labels.
                    StatLookup stat = stats.Find(this.Statistic1Id);

                    if (stat != null)
                    {
                        // Line-break markup in the stored name becomes a space, so the name reads
                        // on one line in the axis title.
                        m_statName1 = stat.StatName.Replace("<br/>", " ");
                        m_floatingPoint1 = stat.IsFloatingPoint;
                        m_percentage1 = stat.IsPercentage;
                    }

                    stat = stats.Find(this.Statistic2Id);

                    if (stat != null)
                    {
                        m_statName2 = stat.StatName.Replace("<br/>", " ");
                        m_floatingPoint2 = stat.IsFloatingPoint;
                        m_percentage2 = stat.IsPercentage;
                    }

                    // Unlike PreRender, this path tolerates a null hunt-group collection and just
                    // leaves the target names empty.
                    if (this.SupervisorHuntGroups != null)
                    {
                        HuntGroup hunt = this.SupervisorHuntGroups.Find(this.HuntGroup1Id);

                        if (hunt != null)
                        {
                            m_targetName1 = hunt.Name;
                        }

                        hunt = this.SupervisorHuntGroups.Find(this.HuntGroup2Id);

                        if (hunt != null)
                        {
                            m_targetName2 = hunt.Name;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and reported rather than rethrown, so a failing pane does not
                // end the request.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Respond to Page Pre-Render event
        /// </summary>
        /// <param name="sender">Specific object that triggered this event</param>
        /// <param name="e">Specific event properties</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Setup runs on the first render and whenever the pane definition has changed.
                // Ordinary timer postbacks skip it and redraw only through the tick handler.
                if (!IsPostBack || this.PaneDefinitionUpdated)
                {

                    // Missing statistics fall back to DefaultStatistics by position. With one
                    // statistic in the definition, X uses it and Y uses the second default; with
                    // none, both defaults are used.
                    if (this.PaneDefinition.Statistics.Count > 0)
                    {
                        Statistic1Id = this.PaneDefinition.Statistics[0];
                    }
                    else
                    {
                        Statistic1Id = DefaultStatistics[0];
                    }

                    if (this.PaneDefinition.Statistics.Count > 1)
                    {
                        Statistic2Id = this.PaneDefinition.Statistics[1];
                    }
                    else
                    {
                        Statistic2Id = DefaultStatistics[1];
                    }

                    // One queue per axis is used when two are given; a single queue serves both
                    // axes. With none, the exception is logged and reported by the catch below,
                    // and the pane is not set up.
                    if (this.PaneDefinition.Queues.Count > 1)
                    {
                        HuntGroup1Id = this.PaneDefinition.Queues[0];
                        HuntGroup2Id = this.PaneDefinition.Queues[1];
                    }
                    else if (this.PaneDefinition.Queues.Count == 1)
                    {
                        HuntGroup1Id = this.PaneDefinition.Queues[0];
                        HuntGroup2Id = this.PaneDefinition.Queues[0];
                    }
                    else
                    {
                        throw new ApplicationException("Invalid hunt group specified to dashboard pane");
                    }
                    
                    // TimePeriod must be set before RegisterStatistics, which derives the request
                    // interval from it.
                    this.TimePeriod = this.PaneDefinition.TimePeriod;

                    // A new RegistrationId is stored only when the response carries a non-empty
                    // GUID. Otherwise the previous id stays, and later session keys and value
                    // fetches use it.
                    RegisterStatistics(this.ViewID, HuntGroup1Id, HuntGroup2Id, Statistic1Id, Statistic2Id);

                    // A refresh of the same definition keeps the points collected so far.
                    // Otherwise the history under the current registration id and location is
                    // cleared, so earlier points are not mixed with the new selection.
                    if (!this.PaneRefreshed)
                    {
                        ClearChartData();
                    }

                    // The same lookups as in Load are repeated here, because Load skips them on
                    // the first request and a changed definition has just replaced the ids.
                    StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(true, 0);
                    StatLookup stat = stats.Find(this.Statistic1Id);

                    if (stat != null)
                    {
                        m_statName1 = stat.StatName.Replace("<br/>", " ");
                        m_floatingPoint1 = stat.IsFloatingPoint;
                        m_percentage1 = stat.IsPercentage;
                    }

                    stat = stats.Find(this.Statistic2Id);

                    if (stat != null)
                    {
                        m_statName2 = stat.StatName.Replace("<br/>", " ");
                        m_floatingPoint2 = stat.IsFloatingPoint;
                        m_percentage2 = stat.IsPercentage;
                    }

                    // There is no null check on SupervisorHuntGroups here. A null collection
                    // throws and lands in the catch below, which leaves the timer unstarted.
                    HuntGroup hunt = this.SupervisorHuntGroups.Find(this.HuntGroup1Id);

                    if (hunt != null)
                    {
                        m_targetName1 = hunt.Name;
                    }

                    hunt = this.SupervisorHuntGroups.Find(this.HuntGroup2Id);

                    if (hunt != null)
                    {
                        m_targetName2 = hunt.Name;
                    }

                    // Draws the first point now, so the pane has an image before the first tick.
                    UpdateChart();
                    // The first tick interval comes from the pane location and the minimum
                    // interval. TimerChart_Tick later replaces it with the period-based interval.
                    this.TimerChart.Interval = DashboardTimeUtility.CalculateInitialInterval(this.DashboardPane.Location, RealtimeDashboard.MinimumUpdateIntervalMs);
                    // Only reached when every setup step above succeeded; an exception earlier
                    // leaves the timer disabled.
                    this.TimerChart.Enabled = true;
                    // The client script registers the timer by its client id. The registration key
                    // includes the control ID, so several panes on one page each register their
                    // own script.
                    string script = "addDashboardTimer('" + this.TimerChart.ClientID + "');";

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToRegisterTimer", script, true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion


        #region ------ Interfaces ------

        /// <summary>
        /// Implement the IDashboardPane interface
        /// </summary>
        public QueueSelectionOptions SupportedQueueSelectionOption
        {
            get
            {
                // This option is reported as it stands; PreRender uses the single queue for both
                // axes.
                return QueueSelectionOptions.OneHuntGroup;
            }
        }

        /// <summary>
        /// The pane asks for exactly two statistics, which PreRender reads from positions 0 and 1
        /// of the definition.
        /// </summary>
        public StatisticSelectionOptions SupportedStatisticSelectionOption
        {
            get
            {
                return StatisticSelectionOptions.TwoStatistics;
            }
        }

        public StatisticTypeOptions SupportedStatisticTypes
        {
            get
            {
                return StatisticTypeOptions.CallStats;
            }                
        }

        public DashboardTimePeriods SupportedTimePeriods
        { 
            get
            {
                return
                    DashboardTimePeriods.Last15Minutes |
                    DashboardTimePeriods.Last30Minutes |
                    DashboardTimePeriods.Last60Minutes |
                    DashboardTimePeriods.Last120Minutes;
            }
        }

        public List<int> DefaultStatistics
        {
            get
            {
                // A new list is built on every get, so callers cannot change the defaults.
                // Positions 0 and 1 serve X and Y when the definition supplies fewer statistics.
                return new List<int>() { 4, 15 };
            }
        }

        public DashboardTimePeriods DefaultTimePeriod
        {
            get
            {
                return DashboardTimePeriods.Last30Minutes;
            }
        }

        public QueueDefaultOptions DefaultQueuesOption
        {
            get
            {
                return QueueDefaultOptions.Singleton;
            }
        }

        public bool TallRenderingAvailable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The same view id is used for both stat requests and for the value fetch in
        /// DrawScatterChart.
        /// </summary>
        public int ViewID
        {
            get;
            set;
        }    

        /// <summary>
        /// Keeps track of the selected time period from the user
        /// </summary>
        public DashboardTimePeriods TimePeriod
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the HuntGroup's collection for the logged on Supervisor
        /// </summary>
        public HuntGroupCollection SupervisorHuntGroups
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the Agent's collection
        /// </summary>
        public AgentCollection SystemAgents
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a copy of the DashboardPane this UserControl was created for
        /// </summary>
        public DashboardPane DashboardPane
        {
            get;
            set;
        }

        /// <summary>
        /// Holds a copy of the desired DashboardPaneDefinition
        /// </summary>
        public DashboardPaneDefinition PaneDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// True if the DashboardPaneDefinition changed since last update
        /// </summary>
        public bool PaneDefinitionUpdated
        {
            // Checked in PreRender to rerun the full setup on a postback.
            get;
            set;
        }

        /// <summary>
        /// True if the DashboardPaneDefinition indicates that the PaneDefinition has been refreshed since last update
        /// </summary>
        public bool PaneRefreshed
        {
            // When true, PreRender keeps the stored point history instead of clearing it.
            get;
            set;
        }

        public bool RequiresRefreshOnLoad
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The same pane may appear more than once. The session key includes the location and the
        /// script key includes the control ID, which keeps the copies apart.
        /// </summary>
        public bool DuplicatesPermitted
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region ------ Properties ------

        /// <summary>
        /// Keeps track of the HuntGroup ID for the first selected statistic
        /// </summary>
        internal int HuntGroup1Id
        {
            get
            {
                // An unset key yields 0. A stored value is unboxed with a direct int cast, so
                // anything other than an int under this key would throw.
                if (this.ViewState[m_huntGroupId1StateKey] != null)
                {
                    return (int)this.ViewState[m_huntGroupId1StateKey];
                }

                return 0;
            }
            set
            {
                this.ViewState[m_huntGroupId1StateKey] = value;
            }
        }

        /// <summary>
        /// Keeps track of the HuntGroup ID for the second selected statistic
        /// </summary>
        internal int HuntGroup2Id
        {
            get
            {
                if (this.ViewState[m_huntGroupId2StateKey] != null)
                {
                    return (int)this.ViewState[m_huntGroupId2StateKey];
                }

                return 0;
            }
            set
            {
                this.ViewState[m_huntGroupId2StateKey] = value;
            }
        }

        /// <summary>
        /// Keeps track of the Statistic ID for the first selected statistic
        /// </summary>
        internal int Statistic1Id
        {
            get
            {
                // Same pattern as the hunt-group ids: 0 until PreRender setup first stores a
                // value.
                if (this.ViewState[m_statisticId1StateKey] != null)
                {
                    return (int)this.ViewState[m_statisticId1StateKey];
                }

                return 0;
            }
            set
            {
                this.ViewState[m_statisticId1StateKey] = value;
            }
        }

        /// <summary>
        /// Keeps track of the Statistic ID for the second selected statistic
        /// </summary>
        internal int Statistic2Id
        {
            get
            {
                if (this.ViewState[m_statisticId2StateKey] != null)
                {
                    return (int)this.ViewState[m_statisticId2StateKey];
                }

                return 0;
            }
            set
            {
                this.ViewState[m_statisticId2StateKey] = value;
            }
        }

        /// <summary>
        /// Keeps the Registration ID of the active registration with the API
        /// </summary>
        internal string RegistrationId
        {
            get
            {
                // The as cast gives null rather than throwing if a non-string is stored. An unset
                // key gives an empty string, and DrawScatterChart's Guid constructor throws on
                // that, which sends the error to the caller's catch.
                if (this.ViewState[m_registrationIdStateKey] != null)
                {
                    return this.ViewState[m_registrationIdStateKey] as string;
                }

                return String.Empty;
            }
            set
            {
                this.ViewState[m_registrationIdStateKey] = value;
            }
        }
        #endregion

        #region ----- Event Procedures -----

        /// <summary>
        /// Respond to TimerChart control refreshing event
        /// </summary>
        /// <param name="sender">Specific object that triggered this event</param>
        /// <param name="e">Specific event properties</param>
        protected void TimerChart_Tick(object sender, EventArgs e)
        {
            try
            {
                // The draw happens before any interval change, so this tick passes the old
                // interval to GetStatisticValues.
                UpdateChart();

                // update less often after initialization period
                // no need to keep refreshing if it's not fluid to the user
                if (2 * RealtimeDashboard.MinimumUpdateIntervalMs >= this.TimerChart.Interval)
                {
                    this.TimePeriod = this.PaneDefinition.TimePeriod;
                    this.TimerChart.Interval = DashboardTimeUtility.CalculateInterval(this.TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region ------ Methods ------

        /// <summary>
        /// Register statistic requests with API for the view's data
        /// </summary>
        /// <param name="viewId">View ID</param>
        /// <param name="huntGroup1Id">HuntGroup ID for the statistic selection 1</param>
        /// <param name="huntGroup2Id">HuntGroup ID for the statistic selection 2</param>
        /// <param name="statistic1Id">statistic ID for the first statistic</param>
        /// <param name="statistic2Id">statistic ID for the second statistic</param>
        private void RegisterStatistics(int viewId, int huntGroup1Id, int huntGroup2Id, int statistic1Id, int statistic2Id)
        {
            // register the statistic with WebController, let it figure out how to update the controller (if needed)
            List<StatRequest> statistics = new List<StatRequest>();

            // One request per axis, both in the hunt-group stat group with all call types and
            // parent 0. When both axes use the same hunt group, the two requests differ only in
            // StatId.
            StatRequest statRequest = new StatRequest();
            statRequest.TargetId = huntGroup1Id;
            statRequest.StatGroupId = StatGroup.HUNT_GROUP_STATISTICS;
            // The id is narrowed to short by an explicit cast.
            statRequest.StatId = (short)statistic1Id;
            statRequest.ParentId = 0;
            statRequest.ViewId = viewId;
            statRequest.CallType = CallStatType.AllCalls;
            statistics.Add(statRequest);

            statRequest = new StatRequest();
            statRequest.TargetId = huntGroup2Id;
            statRequest.StatGroupId = StatGroup.HUNT_GROUP_STATISTICS;
            statRequest.StatId = (short)statistic2Id;
            statRequest.ParentId = 0;
            statRequest.ViewId = viewId;
            statRequest.CallType = CallStatType.AllCalls;
            statistics.Add(statRequest);

            // The request interval uses the same calculation as the tick handler, from TimePeriod,
            // MaxDataPoints and the minimum interval.
            int statRequestInterval = DashboardTimeUtility.CalculateInterval(this.TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);

            RealtimeStatisticsManager.AddViewerStatisticsResponse response = WebController.AddViewerStatistics(statistics, viewId, RealtimeViewComponent.ViewComponent.Dashboard, statRequestInterval);

            // An empty GUID means no registration id came back. A warning from a localized
            // resource is then logged, and RegistrationId keeps its earlier value, which may be
            // empty.
            Guid empty = Guid.Empty;
            if (!empty.Equals(response.RegistrationId))
            {
                this.RegistrationId = response.RegistrationId.ToString();
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
            }
        }

        /// <summary>
        /// Update the scatter plot chart based on the current condition of the list to show
        /// </summary>
        public void UpdateChart()
        {
            // The physical folder is the mapped temp image folder plus the session id.
            // DrawScatterChart exports into it and returns only a file name.
            string imagePath = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
            string basePath = System.IO.Path.Combine(imagePath, SessionState.SessionId);
            string chartPath = DrawScatterChart(this.ViewID, basePath);
 			// The URL is joined by plain concatenation, with no separator between the folder name
 			// and the session id. The folder name itself must therefore end with a slash for the
 			// URL to match the physical path.
 			ImageChart.ImageUrl = RealtimeDashboard.TemporaryImagesFolderName + SessionState.SessionId + "/" + chartPath;
            ImageChart.Visible = true;
        }

        /// <summary>
        /// Drop the oldest (first) element from a collection
        /// </summary>
        /// <param name="statValues">Collection of plotted points</param>
        private static void DropLastElement(List<System.Web.UI.DataVisualization.Charting.Point3D> statValues)
        {
            // Precondition: the list holds at least MaxDataPoints items, or CopyTo throws; the
            // only caller checks that Count equals MaxDataPoints. Example with MaxDataPoints of 4:
            // [a, b, c, d] is copied from index 1 as [b, c, d], the list is cleared, those three
            // are added back, and the caller then appends the new point.
            System.Web.UI.DataVisualization.Charting.Point3D[] tempArray = new System.Web.UI.DataVisualization.Charting.Point3D[RealtimeDashboard.MaxDataPoints];
            statValues.CopyTo(1, tempArray, 0, RealtimeDashboard.MaxDataPoints - 1);
            statValues.Clear();

            for (int i = 0; i < RealtimeDashboard.MaxDataPoints - 1; ++i)
            {
                statValues.Add(tempArray[i]);
            }
        }

        /// <summary>
        /// Set points to null
        /// </summary>
        private void ClearChartData()
        {
            // Storing null makes the next DrawScatterChart find no history and start a new list
            // with its first valid point. The key must match the one built in DrawScatterChart, so
            // the RegistrationId in effect here decides which history is cleared.
            SessionStateManager.Set(m_sessionPointsKey + this.RegistrationId + this.DashboardPane.Location.ToString(), null);
        }

        /// <summary>
        /// Draw scatter plot chart for given information to the specified path
        /// </summary>
        /// <param name="viewId">View ID</param>
        /// <param name="basePath">Physical file system path for the output image(s)</param>
        /// <returns>String representation of the path in which the chart was exported</returns>
        private string DrawScatterChart(int viewId, string basePath)
        {
            // **************************************************
            // ******************** SET UP **********************
            // **************************************************
            System.Web.UI.DataVisualization.Charting.ChartArea ChartArea;
            System.Web.UI.DataVisualization.Charting.Series ScatterPoints1;
            System.Drawing.Font titleFont, axisXFont, axisYFont;

            // CreateChartBase builds the chart for this pane location and hands back the area, the
            // series and three fonts, all disposed at the end of this method.
            System.Web.UI.DataVisualization.Charting.Chart chart1 = RealtimeDashboard.CreateChartBase(this.DashboardPane.Location, out ChartArea, out ScatterPoints1, out titleFont, out axisXFont, out axisYFont);

            // **************************************************
            // ************ Axis format information *************
            // **************************************************
            if (m_floatingPoint1)
            {
                ChartArea.AxisX.LabelStyle.Format = "{0:" + RealtimeDashboard.ValueFormatter + "}";
                ScatterPoints1.XValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Double;
            }
            else
            {
                ChartArea.AxisX.LabelStyle.Format = "{0:F0}";
                ScatterPoints1.XValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Int32;
            }

            if (m_percentage1)
            {
                // The percent sign is appended after the closing brace, so it prints as literal
                // text after each label value.
                ChartArea.AxisX.LabelStyle.Format += "%";
                ChartArea.AxisX.Maximum = 100d;
                ChartArea.AxisX.Minimum = 0d;
            }

            if (m_floatingPoint2)
            {
                ChartArea.AxisY.LabelStyle.Format = "{0:" + RealtimeDashboard.ValueFormatter + "}";
                ScatterPoints1.YValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Double;
            }
            else
            {
                ChartArea.AxisY.LabelStyle.Format = "{0:F0}";
                ScatterPoints1.YValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Int32;
            }

            if (m_percentage2)
            {
                ChartArea.AxisY.LabelStyle.Format += "%";
                ChartArea.AxisY.Maximum = 100d;
                ChartArea.AxisY.Minimum = 0d;
            }

            // Configure basic Series and ChartArea data
            ChartArea.Area3DStyle.Enable3D = false;
            // The series color applies to every plotted point except the white placeholder, which
            // sets its own color.
            ScatterPoints1.ChartType = System.Web.UI.DataVisualization.Charting.SeriesChartType.Point;
            ScatterPoints1.Color = System.Drawing.Color.FromArgb(0, 180, 255);

            // Get statistic data for the view
            RealtimeStatisticsManager.GetStatisticsResponse statisticResponse = WebController.GetStatisticValues(new Guid(RegistrationId), this.TimerChart.Interval, viewId);
            
            // At least two results are needed to supply an X and a Y value. Otherwise a single
            // white point at the origin is drawn, and the session history is neither read nor
            // changed.
            if (statisticResponse.ViewerStatistics != null && statisticResponse.ViewerStatistics.StatisticsResult != null && statisticResponse.ViewerStatistics.StatisticsResult.Count > 1)
            {
                System.Web.UI.DataVisualization.Charting.Point3D scatterPointPair = new System.Web.UI.DataVisualization.Charting.Point3D();

                StatResult statResult1 = statisticResponse.ViewerStatistics.StatisticsResult.Find(Statistic1Id, StatGroup.HUNT_GROUP_STATISTICS, HuntGroup1Id, 0);
                StatResult statResult2 = statisticResponse.ViewerStatistics.StatisticsResult.Find(Statistic2Id, StatGroup.HUNT_GROUP_STATISTICS, HuntGroup2Id, 0);
                StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(false, 0);
                float statCastTemp;
                bool xFormatChanged;
                // When GetPlotValue reports a format change, the axis label format is replaced by
                // whole numbers followed by a literal s. This drops any percent sign set above,
                // though the 0 to 100 range of a percentage axis stays. The same out variable is
                // reused for Y.
                statCastTemp = RealtimeDashboard.GetPlotValue(statResult1, stats.Find(Statistic1Id), out xFormatChanged);

                if (xFormatChanged)
                {
                    ChartArea.AxisX.LabelStyle.Format = "{0:F0}s";
                    ScatterPoints1.XValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Int32;
                }

                scatterPointPair.X = statCastTemp;
                statCastTemp = RealtimeDashboard.GetPlotValue(statResult2, stats.Find(Statistic2Id), out xFormatChanged);

                if (xFormatChanged)
                {
                    ChartArea.AxisY.LabelStyle.Format = "{0:F0}s";
                    ScatterPoints1.YValueType = System.Web.UI.DataVisualization.Charting.ChartValueType.Int32;
                }

                scatterPointPair.Y = statCastTemp;

                // Only the X and Y members of each Point3D are used.
                List<System.Web.UI.DataVisualization.Charting.Point3D> statValues = new List<System.Web.UI.DataVisualization.Charting.Point3D>();

                // With no stored history, a new list is stored only if the response is valid. An
                // invalid first response leaves statValues empty, so nothing is plotted or saved.
                // When a history exists, the point is appended regardless of IsValid.
                if (SessionStateManager.Get(m_sessionPointsKey + this.RegistrationId + this.DashboardPane.Location.ToString()) == null)
                {
                    if (statisticResponse.IsValid)
                    {
                        statValues.Add(scatterPointPair);
                        SessionStateManager.Set(m_sessionPointsKey + this.RegistrationId + this.DashboardPane.Location.ToString(), statValues);
                    }
                }
                else
                {
                    statValues = SessionStateManager.Get(m_sessionPointsKey + this.RegistrationId + this.DashboardPane.Location.ToString()) as List<System.Web.UI.DataVisualization.Charting.Point3D>;

                    // At the cap, the oldest point is dropped before adding, so the list never
                    // grows past MaxDataPoints. The list read from session is changed in place
                    // with no further Set.
                    if (RealtimeDashboard.MaxDataPoints == statValues.Count)
                    {
                        DropLastElement(statValues);
                    }

                    statValues.Add(scatterPointPair);
                }

                // The whole history is replotted on every draw, oldest point first.
                foreach (System.Web.UI.DataVisualization.Charting.Point3D points in statValues)
                {
                    System.Web.UI.DataVisualization.Charting.DataPoint chartPoint = new System.Web.UI.DataVisualization.Charting.DataPoint();
                    chartPoint.SetValueXY(points.X, points.Y);
                    ScatterPoints1.Points.Add(chartPoint);
                }
            }
            else
            {
                System.Web.UI.DataVisualization.Charting.DataPoint singlePoint = new System.Web.UI.DataVisualization.Charting.DataPoint();
                singlePoint.SetValueXY(0, 0);
                singlePoint.Color = System.Drawing.Color.White;
                ScatterPoints1.Points.Add(singlePoint);
            }

            // Titles read "target / statistic". When both axes use one hunt group, the same target
            // name appears on both.
            ChartArea.AxisX.Title = string.Format("{0} / {1}", m_targetName1, m_statName1);
            ChartArea.AxisY.Title = string.Format("{0} / {1}", m_targetName2, m_statName2);

            // Lastly, export the chart.
            string export = RealtimeDashboard.ExportChartImage(chart1, basePath);
            titleFont.Dispose();
            axisXFont.Dispose();
            axisYFont.Dispose();
            ScatterPoints1.Dispose();
            ChartArea.Dispose();
            chart1.Dispose();
            return System.IO.Path.GetFileName(export);
        }

        #endregion

    }
}
