/*
 * Renders an alarms cube for a dashboard pane: an image whose three faces are a grid colouring
 * each agent-by-hunt-group cell by alarm status, a column chart of the selected statistic per
 * agent, and a column chart of it per hunt group. On the first request, or after the pane
 * definition changes, Page_PreRender picks the statistic, registers three sets of statistic
 * requests with WebController and keeps the returned registration ids in ViewState; the drawing
 * methods later fetch values through those ids. UpdateCube runs on that request and on each
 * TimerCube tick, rendering on a separate STA thread while the request thread waits, then points
 * ImageCube at the PNG written to a per-session folder. Agents are drawn in rotating batches
 * tracked by AgentRestrictionIndex, and hunt groups are cut to the first fifteen in registration
 * and drawing alike. Exceptions are caught and logged instead of propagating, and a failed render
 * leaves LabelNoCube shown or the plain outside image on the cube faces.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Windows;
using System.Windows.Media;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

using managementService = Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using DashboardHelper = Galdevia.SBCC.WebClient.DashboardHelper;
using DataMapping = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using EventLogger = Galdevia.SBCC.Diagnostics.EventLogger;
using RichPresentation = Galdevia.SBCC.WebClient.RichPresentation;
using Color = System.Windows.Media.Color;
using Size = System.Windows.Size;
using FontStyle = System.Drawing.FontStyle;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The pane reads ViewID, SupervisorHuntGroups, SystemAgents, DashboardPane and PaneDefinition
    /// without null checks, so all of them must be assigned before Page_PreRender and
    /// TimerCube_Tick run.
    /// </summary>
    public class AlarmsCube : UserControl, IDashboardPane
    {
        #region Constants

        /// <summary>
        /// Keys for the values that must survive postbacks in ViewState: the chosen statistic, the
        /// three registration ids returned by AddViewerStatistics, and the start index of the next
        /// agent batch.
        /// </summary>
        private const string m_statisticIdStateKey = "StatisticId";
        private const string m_baseRegistrationIdStateKey = "BaseRegistrationId";
        private const string m_systemAgentRegistrationIdStateKey = "SystemAgentRegistrationId";
        private const string m_queueRegistrationIdStateKey = "QueueRegistrationId";
        private const string m_agentRestrictionIndexStateKey = "AgentRestrictionIndex";

        /// <summary>
        /// Path relative to the application root, combined with Server.MapPath("~") when rendering;
        /// it is always the cube's outside face and also replaces all three data faces when any of
        /// them fails to draw.
        /// </summary>
        private const string m_outsideImagePath = @"Images\cube_outside.png";

        /// <summary>
        /// GetCSRRestriction advances AgentRestrictionIndex by this many on every render, so with
        /// 40 agents the renders show agents 0-14, 15-29, 30-39 and then wrap back to 0-14.
        /// </summary>
        private const int AGENT_RESTRICTION_BATCH_SIZE = 15;
        /// <summary>
        /// Applied through RestrictToFirst in the registrations, the base grid and the queue chart,
        /// so all of them work on the same leading hunt groups.
        /// </summary>
        private const int QUEUE_RESTRICTION_SIZE = 15;

        /// <summary>
        /// Every chart point gets this blank X value; agent and hunt group names are passed out in
        /// the title lists and shown as cube labels instead of axis labels.
        /// </summary>
        private const string EMPTY_LABEL = @" ";
        #endregion

        #region Private Members

        /// <summary>
        /// Copied from m_statistic.IsFloatingPoint; selects the Double value type and
        /// ValueFormatter axis format in both charts, otherwise Int32 and "{0:F0}".
        /// </summary>
        private bool m_floatingPoint;

        /// <summary>
        /// Copied from m_statistic.IsPercentage; makes the charts append "%" to the axis format and
        /// fix the value axis to 0-100.
        /// </summary>
        private bool m_percentage;

        /// <summary>
        /// Not kept in ViewState, so it is null at the start of every request and is looked up
        /// again in Page_Load on postbacks, in Page_PreRender or lazily in DrawBaseGrid.
        /// </summary>
        private StatLookup m_statistic;
        #endregion

        #region Controls

        protected System.Web.UI.UpdatePanel UpdatePanelMain;

        protected Label LabelNoCube;

        protected System.Web.UI.WebControls.Image ImageCube;

        /// <summary>
        /// Its interval starts from CalculateInitialInterval and is replaced in TimerCube_Tick by
        /// CalculateInterval while it is no more than twice the minimum update interval.
        /// </summary>
        protected System.Web.UI.Timer TimerCube;
        #endregion

        #region Page Event Handlers

        /// <summary>
        /// Load and PreRender are attached here so Page_Load and Page_PreRender run in the normal
        /// page order.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            Load += Page_Load;
            PreRender += Page_PreRender;
        }

        /// <summary>
        /// Only postbacks look the statistic up here, because StatisticId is first stored in
        /// ViewState by Page_PreRender; doing it in Load sets the floating-point and percentage
        /// flags before a TimerCube tick, raised later in the postback, draws the charts.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    // Find returns null when the id is not in the list; the flags then keep their
                    // default of false and the charts use integer, non-percentage formatting.
                    m_statistic = WebController.ListAllHuntGroupStatistics(true, StatisticId).Find(StatisticId);
                    if (m_statistic != null)
                    {
                        this.m_floatingPoint = m_statistic.IsFloatingPoint;
                        this.m_percentage = m_statistic.IsPercentage;
                    }
                }

                // Runs on first requests and postbacks alike, so LabelNoCube always carries the
                // localised text whenever it is made visible.
                this.SetUpLocalisedStrings();
            }
            catch (Exception ex)
            {
                // The exception is logged and reported but not rethrown, so the rest of the page
                // still renders.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Does the full setup only on the first request or when PaneDefinitionUpdated is set;
        /// ordinary postbacks do nothing here and the cube is redrawn by TimerCube_Tick instead.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack || PaneDefinitionUpdated)
                {
                    if (PaneDefinition.Statistics.Count > 0)
                    {
                        // The pane supports a single statistic, so only the first entry of the
                        // definition is used and any others are ignored.
                        StatisticId = PaneDefinition.Statistics[0];
                    }
                    else
                    {
                        // Falls back to the pane's own default when the definition lists none; the
                        // value is stored in ViewState so later postbacks reuse it.
                        StatisticId = DefaultStatistics[0];
                    }

                    TimePeriod = PaneDefinition.TimePeriod;
                    // One interval is computed from the time period, the maximum number of data
                    // points and the minimum update interval, and the same value is passed to all
                    // three registrations.
                    int newInterval = DashboardTimeUtility.CalculateInterval(TimePeriod,
                       RealtimeDashboard.MaxDataPoints,
                       RealtimeDashboard.MinimumUpdateIntervalMs);

                    // Registration has to come before UpdateCube because the drawing methods read
                    // these registration ids; if a registration sends no requests or gets an empty
                    // Guid back, the previous id (empty on a first request) is left in place and
                    // that face draws as empty or falls back.
                    RegisterBaseStatistics(ViewID, StatisticId, newInterval);
                    RegisterSystemAgentStatistics(ViewID, StatisticId, newInterval);
                    RegisterQueueStatistics(ViewID, StatisticId, newInterval);

                    // The first tick uses an interval based on the pane location; TimerCube_Tick
                    // later switches to the period-based interval.
                    TimerCube.Interval = DashboardTimeUtility.CalculateInitialInterval(DashboardPane.Location,
                       RealtimeDashboard.MinimumUpdateIntervalMs);
                    TimerCube.Enabled = true;

                    // The startup script key is prefixed with the control ID so duplicate panes on
                    // one page, which DuplicatesPermitted allows, each register their own script
                    // instead of being treated by ScriptManager as the same registration.
                    string scriptStatement = @"addDashboardTimer('" + TimerCube.ClientID + @"');";
                    ScriptManager.RegisterStartupScript(Page, GetType(), ID + @"scriptToRegisterTimer", scriptStatement, true);

                    // On a postback Page_Load may already have set m_statistic; on a first request
                    // it is still null and is looked up for the StatisticId just stored above.
                    if (m_statistic == null)
                    {
                        m_statistic = WebController.ListAllHuntGroupStatistics(true, StatisticId).Find(StatisticId);
                    }

                    if (m_statistic != null)
                    {
                        this.m_floatingPoint = m_statistic.IsFloatingPoint;
                        this.m_percentage = m_statistic.IsPercentage;
                    }

                    // Draws immediately so the response that set up the pane already carries a
                    // cube image, without waiting for the first tick.
                    UpdateCube();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region IDashboardPane Members

        /// <summary>
        /// No queue selection is offered; the hunt groups drawn come from SupervisorHuntGroups, cut
        /// to the first fifteen.
        /// </summary>
        public QueueSelectionOptions SupportedQueueSelectionOption
        {
            get { return QueueSelectionOptions.None; }
        }

        /// <summary>
        /// Matches Page_PreRender, which reads only the first statistic of the pane definition.
        /// </summary>
        public StatisticSelectionOptions SupportedStatisticSelectionOption
        {
            get { return StatisticSelectionOptions.Single; }
        }

        public StatisticTypeOptions SupportedStatisticTypes
        {
            // A flags combination, so both integer and double statistics are accepted; the two
            // cases are told apart later through m_floatingPoint.
            get { return StatisticTypeOptions.Integer | StatisticTypeOptions.Double; }
        }

        public DashboardTimePeriods SupportedTimePeriods
        {
            get { return DashboardTimePeriods.Interval; }
        }

        public List<int> DefaultStatistics
        {
            get
            {
                // Builds a new list on every call, so callers cannot change the default through
                // it; Page_PreRender uses its first element when the definition lists no
                // statistics.
                return new List<int>() { 2 };
            }
        }

        public DashboardTimePeriods DefaultTimePeriod
        {
            get { return DashboardTimePeriods.Interval; }
        }

        public QueueDefaultOptions DefaultQueuesOption
        {
            get { return QueueDefaultOptions.None; }
        }

        /// <summary>
        /// A Tall pane location makes the cube use CubeLargeSizePixels and keep its row and column
        /// labels; any other location gets the small size without labels.
        /// </summary>
        public bool TallRenderingAvailable
        {
            get { return true; }
        }

        /// <summary>
        /// Sent as the view id with every statistics registration and every GetStatisticValues
        /// query.
        /// </summary>
        public int ViewID { get; set; }

        public DashboardTimePeriods TimePeriod { get; set; }

        /// <summary>
        /// Always deep-cloned before RestrictToFirst, so cutting it to fifteen groups does not
        /// change the collection the host holds.
        /// </summary>
        public HuntGroupCollection SupervisorHuntGroups { get; set; }

        /// <summary>
        /// Registered whole in RegisterSystemAgentStatistics but drawn only in batches chosen by
        /// GetCSRRestriction.
        /// </summary>
        public AgentCollection SystemAgents { get; set; }

        public DashboardPane DashboardPane { get; set; }

        public DashboardPaneDefinition PaneDefinition { get; set; }

        /// <summary>
        /// When true, Page_PreRender picks the statistic again and registers new statistics even on
        /// a postback.
        /// </summary>
        public bool PaneDefinitionUpdated { get; set; }

        public bool PaneRefreshed { get; set; }

        public bool RequiresRefreshOnLoad
        {
            get { return false; }
        }

        /// <summary>
        /// Several instances of this pane may share a page, which is why the timer script key in
        /// Page_PreRender includes the control ID.
        /// </summary>
        public bool DuplicatesPermitted
        {
            get { return true; }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Returns 0 while ViewState has no entry, which is the case on a first request until
        /// Page_PreRender stores the chosen statistic.
        /// </summary>
        internal int StatisticId
        {
            get
            {
                if (ViewState[m_statisticIdStateKey] != null)
                {
                    return (int)ViewState[m_statisticIdStateKey];
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState[m_statisticIdStateKey] = value;
            }
        }

        /// <summary>
        /// Holds the Guid string from a successful base registration; an empty string means none
        /// has succeeded, and DrawBaseGrid checks this before parsing it with new Guid.
        /// </summary>
        internal string BaseRegistrationId
        {
            get
            {
                if (ViewState[m_baseRegistrationIdStateKey] != null)
                {
                    return ViewState[m_baseRegistrationIdStateKey] as string;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState[m_baseRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Guid string of the per-agent registration read by DrawSystemAgentsGraph; an empty string
        /// makes that chart draw its empty form.
        /// </summary>
        internal string SystemAgentRegistrationId
        {
            get
            {
                if (ViewState[m_systemAgentRegistrationIdStateKey] != null)
                {
                    return ViewState[m_systemAgentRegistrationIdStateKey] as string;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState[m_systemAgentRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Guid string of the hunt group registration read by DrawQueuesGraph; an empty string
        /// makes that chart draw its empty form.
        /// </summary>
        internal string QueueRegistrationId
        {
            get
            {
                if (ViewState[m_queueRegistrationIdStateKey] != null)
                {
                    return ViewState[m_queueRegistrationIdStateKey] as string;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState[m_queueRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Start of the next agent batch; kept in ViewState so each timer postback continues where
        /// the previous render stopped.
        /// </summary>
        internal int AgentRestrictionIndex
        {
            get
            {
                if (ViewState[m_agentRestrictionIndexStateKey] != null)
                {
                    return (int)ViewState[m_agentRestrictionIndexStateKey];
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                ViewState[m_agentRestrictionIndexStateKey] = value;
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Each tick redraws the cube; the interval is then recalculated only while it is at most
        /// twice the minimum, so with a 1000 ms minimum an initial 1500 ms interval is replaced
        /// after the first tick, while any interval above 2000 ms is left unchanged.
        /// </summary>
        protected void TimerCube_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateCube();

                if ((2 * RealtimeDashboard.MinimumUpdateIntervalMs) >= TimerCube.Interval)
                {
                    TimePeriod = PaneDefinition.TimePeriod;
                    TimerCube.Interval = DashboardTimeUtility.CalculateInterval(TimePeriod,
                       RealtimeDashboard.MaxDataPoints,
                       RealtimeDashboard.MinimumUpdateIntervalMs);
                }

                 // Timer-driven postbacks set ResetInactivityTimer to false on a BasePage; pages
                 // of any other type are left alone.
                 BasePage page = this.Page as BasePage;
                if (page != null)
                {
                    page.ResetInactivityTimer = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Register Statistics
        /// <summary>
        /// Sends one request per agent per hunt group, with the hunt group as parent, so 3 groups
        /// of 4 agents give 12 requests; DrawBaseGrid later finds each cell by the same statistic,
        /// agent and hunt group ids.
        /// </summary>
        private void RegisterBaseStatistics(int viewId, int statisticId, int intervalMs)
        {
            List<DataMapping.StatRequest> statRequests = new List<DataMapping.StatRequest>();

            // Works on a clone so that RestrictToFirst does not shorten the shared
            // SupervisorHuntGroups collection.
            HuntGroupCollection supervisorHuntGroups = SupervisorHuntGroups.DeepClone();
            supervisorHuntGroups.RestrictToFirst(QUEUE_RESTRICTION_SIZE);

            foreach (managementService.HuntGroup huntGroup in supervisorHuntGroups)
            {
                // All agents of each hunt group are registered, not only the current batch, so the
                // rotating batches in DrawBaseGrid need no new registration.
                var agents = WebController.GetCSRsInHuntGroup(huntGroup.HuntGroupId);

                foreach (managementService.CSR agent in agents)
                {
                    DataMapping.StatRequest statRequest = new DataMapping.StatRequest();
                    statRequest.TargetId = agent.UserId;
                    statRequest.StatGroupId = DataMapping.StatGroup.Agent;
                    statRequest.StatId = (short)statisticId;
                    statRequest.ParentId = huntGroup.HuntGroupId;
                    statRequest.ViewId = viewId;
                    statRequest.CallType = DataMapping.CallStatType.CallsPlusQueue;
                    statRequests.Add(statRequest);
                }
            }

            // With no requests the service is not called and BaseRegistrationId keeps its previous
            // value.
            if (statRequests.Count > 0)
            {
                RealtimeStatisticsManager.AddViewerStatisticsResponse response
                    = WebController.AddViewerStatistics(statRequests, viewId, RealtimeViewComponent.ViewComponent.WallboardPane, intervalMs);

                Guid emptyGuid = Guid.Empty;
                // An empty Guid in the response is treated as a failed registration: a warning is
                // logged and the stored id is left unchanged.
                if (!emptyGuid.Equals(response.RegistrationId))
                {
                    this.BaseRegistrationId = response.RegistrationId.ToString();
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource(@"ERROR_MESSAGE_16"));
                }
            }
        }

        /// <summary>
        /// Registers every system agent with parent id 0, the same key DrawSystemAgentsGraph uses
        /// in Find, so every batch drawn later already has values registered.
        /// </summary>
        private void RegisterSystemAgentStatistics(int viewId, int statisticId, int intervalMs)
        {
            List<DataMapping.StatRequest> statRequests = new List<DataMapping.StatRequest>();

            AgentCollection systemAgents = SystemAgents;

            foreach (managementService.CSR agent in systemAgents)
            {
                DataMapping.StatRequest statRequest = new DataMapping.StatRequest();
                statRequest.TargetId = agent.UserId;
                statRequest.StatGroupId = DataMapping.StatGroup.Agent;
                statRequest.StatId = (short)statisticId;
                statRequest.ParentId = 0;
                statRequest.ViewId = viewId;
                statRequest.CallType = DataMapping.CallStatType.CallsPlusQueue;
                statRequests.Add(statRequest);
            }

            if (statRequests.Count > 0)
            {
                RealtimeStatisticsManager.AddViewerStatisticsResponse response
                    = WebController.AddViewerStatistics(statRequests, viewId, RealtimeViewComponent.ViewComponent.WallboardPane, intervalMs);

                Guid emptyGuid = Guid.Empty;
                if (!emptyGuid.Equals(response.RegistrationId))
                {
                    this.SystemAgentRegistrationId = response.RegistrationId.ToString();
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource(@"ERROR_MESSAGE_16"));
                }
            }
        }

        /// <summary>
        /// Sends one hunt-group-level request per group, targeting the hunt group id with parent 0,
        /// and registers them under the Dashboard view component rather than WallboardPane as the
        /// two agent registrations do.
        /// </summary>
        private void RegisterQueueStatistics(int viewId, int statisticId, int intervalMs)
        {
            List<DataMapping.StatRequest> statRequests = new List<DataMapping.StatRequest>();

            HuntGroupCollection supervisorHuntGroups = SupervisorHuntGroups.DeepClone();
            supervisorHuntGroups.RestrictToFirst(QUEUE_RESTRICTION_SIZE);

            foreach (managementService.HuntGroup huntGroup in supervisorHuntGroups)
            {
                DataMapping.StatRequest statRequest = new DataMapping.StatRequest();
                statRequest.TargetId = huntGroup.HuntGroupId;
                statRequest.StatGroupId = DataMapping.StatGroup.HG;
                statRequest.StatId = (short)statisticId;
                statRequest.ParentId = 0;
                statRequest.ViewId = viewId;
                statRequest.CallType = DataMapping.CallStatType.CallsPlusQueue;

                statRequests.Add(statRequest);
            }

            if (statRequests.Count > 0)
            {
                RealtimeStatisticsManager.AddViewerStatisticsResponse response
                    = WebController.AddViewerStatistics(statRequests, viewId, RealtimeViewComponent.ViewComponent.Dashboard, intervalMs);

                Guid emptyGuid = Guid.Empty;
                if (!emptyGuid.Equals(response.RegistrationId))
                {
                    this.QueueRegistrationId = response.RegistrationId.ToString();
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource(@"ERROR_MESSAGE_16"));
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Chooses the renderer by operating system: a Win32NT platform with major version 6 or
        /// above, such as 6.1, goes to CreateCubeVista and 5.2 to CreateCubeNonVista; any other
        /// platform returns null, which makes UpdateCube show LabelNoCube.
        /// </summary>
        private string CreateCube(int viewId)
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major >= 6)
                {
                    return CreateCubeVista(viewId);
                }
                else
                {
                    return CreateCubeNonVista(viewId);
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the three face images and renders the cube through DashboardHelperManager on a
        /// new STA thread; the request thread blocks until that thread signals, then reads the file
        /// path it left in cubeImageFilename and returns only the file name.
        /// </summary>
        private string CreateCubeVista(int viewId)
        {
            // The event is set in the finally block of the worker, so WaitOne returns after
            // success and failure alike.
            AutoResetEvent evt = new AutoResetEvent(false);

            string cubeImageFilename = null;

            // Captured on the request thread so the worker can reuse it for Server, SessionState
            // and the other per-request calls.
            HttpContext outerContext = HttpContext.Current;

            Thread thread = new Thread(() =>
            {
                try
                {
                    // HttpContext is not transferred to the new thread so it needs assigning.
                    HttpContext.Current = outerContext;

                    // Images go into a subfolder named after the session id, the same folder
                    // UpdateCube later places in the image URL.
                    string temporaryFilesRoot = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
                    string temporaryFilesFolder = Path.Combine(temporaryFilesRoot, SessionState.SessionId);

                    DashboardHelper.AlarmsCubeParameters parameters = new DashboardHelper.AlarmsCubeParameters();

                    bool isVertical = false;
                    // Every location other than Tall gets the small square size and sets
                    // isVertical, which later drops the labels; Tall gets the large square size
                    // and keeps them.
                    if (DashboardPane.Location != PaneLocation.Tall)
                    {
                        parameters.WidthPixels = RealtimeDashboard.CubeSmallSizePixels;
                        parameters.HeightPixels = parameters.WidthPixels;
                        isVertical = true;
                    }
                    else
                    {
                        parameters.WidthPixels = RealtimeDashboard.CubeLargeSizePixels;
                        parameters.HeightPixels = parameters.WidthPixels;
                    }

                    parameters.BaseLabelRows = new List<string>();
                    parameters.BaseLabelColumns = new List<string>();

                    // One batch is taken per render and handed to both the base grid and the agent
                    // chart, so grid rows and chart columns describe the same agents.
                    AgentCollection restrictedAgents = GetCSRRestriction();

                    string baseGridImage = DrawBaseGrid(viewId, temporaryFilesFolder, restrictedAgents);

                    string horizontalImage = null;
                    string verticalImage = null;

                    // The agent and queue charts are only drawn when the base grid succeeded;
                    // otherwise all data faces fall back to the outside image below.
                    if (baseGridImage != null)
                    {
                        // The draw methods append agent names to BaseLabelRows and hunt group
                        // names to BaseLabelColumns while they build their charts.
                        horizontalImage = DrawSystemAgentsGraph(viewId, temporaryFilesFolder, parameters.BaseLabelRows, restrictedAgents);
                        verticalImage = DrawQueuesGraph(viewId, temporaryFilesFolder, parameters.BaseLabelColumns);
                    }

                    // The root is reassigned to the application root because the outside image
                    // lives there rather than in the temporary images folder.
                    temporaryFilesRoot = Server.MapPath(@"~");

                    string outsideImage = Path.Combine(temporaryFilesRoot, m_outsideImagePath);
                    // All three faces must exist to be used; if, for example, only the queue chart
                    // returns null, every data face shows the outside image.
                    if (baseGridImage != null && horizontalImage != null && verticalImage != null)
                    {
                        parameters.BaseFaceImagePath = baseGridImage;
                        parameters.LeftFaceImagePath = horizontalImage;
                        parameters.RightFaceImagePath = verticalImage;
                    }
                    else
                    {
                        parameters.BaseFaceImagePath = outsideImage;
                        parameters.LeftFaceImagePath = outsideImage;
                        parameters.RightFaceImagePath = outsideImage;
                    }
                    parameters.OutsideFaceImagePath = outsideImage;

                    parameters.OutputImageFolderPath = temporaryFilesFolder;

                    // The labels were filled while drawing, but for the small cube they are
                    // swapped for empty lists so none are rendered.
                    if (isVertical)
                    {
                        parameters.BaseLabelRows = new List<string>();
                        parameters.BaseLabelColumns = new List<string>();
                    }

                    // If this or any earlier step throws, cubeImageFilename stays null and the
                    // method returns null.
                    cubeImageFilename = DashboardHelperManager.RenderAlarms3DCube(parameters);
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.Dashboard_UserControl, EventLogEntryType.Warning, ex.ToString());
                }
                finally
                {
                    // Signalled before the dispatcher shutdown; the request thread's Join below
                    // still waits until the shutdown has finished.
                    evt.Set();

                    // This is required to avoid a leak
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.InvokeShutdown();
                }
            });

            thread.Name = @"AlarmsCubeVistaThread";
            // STA is required for the WPF objects used while drawing, such as the Color values and
            // the rendered controls.
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread it cannot keep the process alive, though the request thread
            // still waits for it through WaitOne and Join.
            thread.IsBackground = true;
            thread.Start();

            // Blocks the request until the worker signals; the event is closed only afterwards
            // because the worker does not touch it again after Set.
            evt.WaitOne();

            evt.Close();
            evt.Dispose();

            thread.Join();

            if (cubeImageFilename != null)
            {
                // Only the file name is returned; UpdateCube adds the temporary images folder and
                // session id to build the URL.
                return Path.GetFileName(cubeImageFilename);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same structure as CreateCubeVista, but it builds a RichPresentation.AlarmsCube control
        /// on the STA thread, lays it out and exports it with RenderedImageExporter instead of
        /// calling DashboardHelperManager.
        /// </summary>
        private string CreateCubeNonVista(int viewId)
        {
            AutoResetEvent evt = new AutoResetEvent(false);

            string cubeImageFilename = null;

            HttpContext outerContext = HttpContext.Current;

            Thread thread = new Thread(() =>
            {
                try
                {
                    // HttpContext is not transferred to the new thread so it needs assigning.
                    HttpContext.Current = outerContext;

                    string temporaryFilesRoot = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
                    string temporaryFilesFolder = Path.Combine(temporaryFilesRoot, SessionState.SessionId);

                    // The control is created on the worker thread, which must be STA for WPF
                    // elements.
                    RichPresentation.AlarmsCube cube = new RichPresentation.AlarmsCube();

                    bool isVertical = false;
                    if (DashboardPane.Location != PaneLocation.Tall)
                    {
                        cube.Width = RealtimeDashboard.CubeSmallSizePixels;
                        cube.Height = cube.Width;
                        isVertical = true;
                    }
                    else
                    {
                        cube.Width = RealtimeDashboard.CubeLargeSizePixels;
                        cube.Height = cube.Width;
                    }

                    cube.BaseLabelRows = new List<string>();
                    cube.BaseLabelColumns = new List<string>();

                    AgentCollection restrictedAgents = GetCSRRestriction();

                    string baseGridImage = DrawBaseGrid(viewId, temporaryFilesFolder, restrictedAgents);

                    string horizontalImage = null;
                    string verticalImage = null;

                    if (baseGridImage != null)
                    {
                        horizontalImage = DrawSystemAgentsGraph(viewId, temporaryFilesFolder, cube.BaseLabelRows, restrictedAgents);
                        verticalImage = DrawQueuesGraph(viewId, temporaryFilesFolder, cube.BaseLabelColumns);
                    }

                    temporaryFilesRoot = Server.MapPath(@"~");

                    string outsideImage = Path.Combine(temporaryFilesRoot, m_outsideImagePath);
                    if (baseGridImage != null && horizontalImage != null && verticalImage != null)
                    {
                        cube.BaseImageUrl = baseGridImage;
                        cube.LeftSideImageUrl = horizontalImage;
                        cube.RightSideImageUrl = verticalImage;
                    }
                    else
                    {
                        cube.BaseImageUrl = outsideImage;
                        cube.LeftSideImageUrl = outsideImage;
                        cube.RightSideImageUrl = outsideImage;
                    }
                    cube.OutsideImageUrl = outsideImage;

                    if (isVertical)
                    {
                        cube.BaseLabelRows = new List<string>();
                        cube.BaseLabelColumns = new List<string>();
                    }

                    // The cube is never placed in a window, so measuring, arranging and updating
                    // its layout by hand sizes it before it is rendered and encoded.
                    Size size = new Size(cube.Width, cube.Height);
                    cube.Measure(size);
                    cube.Arrange(new Rect(size));
                    cube.UpdateLayout();
                    cube.ForceRender();

                    // The PNG is written into the session folder; its full path is captured here
                    // and reduced to a file name after Join.
                    cubeImageFilename = RichPresentation.RenderedImageExporter.EncodeToPNGImage(cube, temporaryFilesFolder);
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.Dashboard_UserControl, EventLogEntryType.Warning, ex.ToString());
                }
                finally
                {
                    evt.Set();

                    // This is required to avoid a leak
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.InvokeShutdown();
                }
            });

            thread.Name = @"AlarmsCubeNonVistaThread";
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();

            evt.WaitOne();

            evt.Close();
            evt.Dispose();

            thread.Join();

            if (cubeImageFilename != null)
            {
                return Path.GetFileName(cubeImageFilename);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Public, and called from Page_PreRender and TimerCube_Tick; LabelNoCube becomes visible
        /// when 3D drawing is disabled or when rendering returns no file name.
        /// </summary>
        public void UpdateCube()
        {
            if (RealtimeDashboard.ThreeDimensionsEnabled)
            {
                string cubeImagePath = CreateCube(ViewID);

                if (!string.IsNullOrEmpty(cubeImagePath))
                {
                    this.LabelNoCube.Visible = false;
                    // The URL mirrors the disk location used in CreateCube: the temporary images
                    // folder, then the session id folder, then the returned file name.
                    this.ImageCube.ImageUrl = RealtimeDashboard.TemporaryImagesFolderName + SessionState.SessionId + @"/" + cubeImagePath;
                    this.ImageCube.Visible = true;
                }
                else
                {
                    this.LabelNoCube.Visible = true;
                }
            }
            else
            {
                this.LabelNoCube.Visible = true;
            }
        }

        /// <summary>
        /// Returns the next batch of system agents and advances the index. With 40 agents and index
        /// 30 it returns agents 30-39 and moves to 45; the next call computes 40-45 = -5, resets to
        /// 0 and returns agents 0-14. An empty agent list yields an empty collection.
        /// </summary>
        private AgentCollection GetCSRRestriction()
        {
            List<managementService.CSR> allCSRs = SystemAgents;
            // Math.Min caps the batch at the agents left after the index, so the last batch of a
            // round can be short.
            int numberIncluded = Math.Min(AGENT_RESTRICTION_BATCH_SIZE, allCSRs.Count - AgentRestrictionIndex);

            // A count of zero or less means the index is at or past the end, including when the
            // agent list has shrunk since the last render, so the rotation restarts from the first
            // agent.
            if (numberIncluded <= 0)
            {
                this.AgentRestrictionIndex = 0;

                numberIncluded = Math.Min(AGENT_RESTRICTION_BATCH_SIZE, allCSRs.Count - AgentRestrictionIndex);
            }

            AgentCollection retVal = new AgentCollection(allCSRs.GetRange(AgentRestrictionIndex, numberIncluded));

            // The index moves by the full batch size even after a short batch, which pushes it
            // past the end and makes the next call wrap.
            this.AgentRestrictionIndex += AGENT_RESTRICTION_BATCH_SIZE;

            return retVal;
        }

        /// <summary>
        /// Builds the base face: a grid with one row per batched agent and one column per hunt
        /// group, excluding hunt group id 0, each cell coloured by that agent's alarm status in
        /// that group. Returns null when the statistic is unknown, there is no base registration
        /// id, or the response is empty or invalid.
        /// </summary>
        private string DrawBaseGrid(int viewId, string basePath, ICollection<managementService.CSR> restrictedAgents)
        {
            string chartString = null;

            // The same fifteen-group cut as RegisterBaseStatistics, so each column has registered
            // requests behind it.
            HuntGroupCollection supervisorHuntGroups = SupervisorHuntGroups.DeepClone();
            supervisorHuntGroups.RestrictToFirst(QUEUE_RESTRICTION_SIZE);

            // Looked up here when neither Page_Load nor Page_PreRender has set m_statistic in this
            // request.
            if (m_statistic == null)
            {
                m_statistic = WebController.ListAllHuntGroupStatistics(true, StatisticId).Find(StatisticId);
            }

            if (m_statistic != null)
            {
                if (!string.IsNullOrEmpty(BaseRegistrationId))
                {
                    // The stored string came from Guid.ToString, so it parses back to the
                    // registration id; the timer interval and view id go with the query.
                    RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(new Guid(BaseRegistrationId), this.TimerCube.Interval, viewId);

                    // All four checks must pass, otherwise the method returns null and the cube
                    // falls back to the outside image on every data face.
                    if ((response.ViewerStatistics != null)
                        && (response.ViewerStatistics.StatisticsResult != null)
                        && (response.ViewerStatistics.StatisticsResult.Count > 0)
                        && response.IsValid)
                    {
                        RichPresentation.AlarmsCubeBase cubeBase = new RichPresentation.AlarmsCubeBase();

                        // Columns starts at the hunt group count and is reduced by one below if a
                        // group with id 0 is in the list.
                        cubeBase.Rows = restrictedAgents.Count;
                        cubeBase.Columns = supervisorHuntGroups.Count;

                        // Cells with no matching alarm status, or that stop at one of the early
                        // breaks, keep this colour.
                        Color defaultColouring = Color.FromRgb(253, 253, 253);

                        // The group with id 0 is met once per agent row, so this flag makes the
                        // column count drop only once; with 5 groups including id 0 and 3 agents,
                        // Columns goes from 5 to 4 and each row gets 4 colours.
                        bool noGeneralHuntGroup = false;

                        List<List<Color>> cellColourings = new List<List<Color>>();
                        List<Color> cellColouring;
                        Color cellColour;

                        foreach (managementService.CSR agent in restrictedAgents)
                        {
                            cellColouring = new List<Color>();

                            foreach (managementService.HuntGroup huntGroup in supervisorHuntGroups)
                            {
                                // The id 0 group adds no cell, matching DrawQueuesGraph and
                                // DrawEmptyQueuesGraph, which also skip it.
                                if (huntGroup.HuntGroupId == 0)
                                {
                                    if (!noGeneralHuntGroup)
                                    {
                                        cubeBase.Columns -= 1;
                                        noGeneralHuntGroup = true;
                                    }
                                    continue;
                                }

                                cellColour = defaultColouring;

                                // Looked up by statistic, agent group, agent user id and hunt
                                // group id, the same target and parent that RegisterBaseStatistics
                                // sent.
                                DataMapping.StatResult result = response.ViewerStatistics.StatisticsResult.Find(StatisticId, DataMapping.StatGroup.Agent, agent.UserId, huntGroup.HuntGroupId);
                                if (result != null)
                                {
                                    // At most one status decides the colour: statuses are skipped
                                    // only by the state filter below, and the first one that
                                    // passes it always ends the loop by one of the breaks.
                                    if ((result.aList != null) && (result.aList.Count > 0))
                                    {
                                        foreach (DataMapping.AlarmStatusResult status in result.aList)
                                        {
                                            // When the result carries an agent state, only
                                            // statuses whose agent state matches its ActivityId
                                            // count; otherwise a hunt group state is compared
                                            // against the status's hunt group state. Statuses
                                            // without time-in-state data, or results with neither
                                            // state, are not filtered.
                                            if (status.agentTimeInState != null)
                                            {
                                                if (result.agState != null)
                                                {
                                                    if (result.agState.ActivityId != (short)status.agentTimeInState.agentState)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                else if (result.hgState != null)
                                                {
                                                    if (result.hgState.ActivityId != (short)status.agentTimeInState.huntGroupState)
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }

                                            // A result with target id 0 keeps the default colour.
                                            if (result.TargetId == 0)
                                            {
                                                break;
                                            }

                                            // Bitwise test of the statistic's alarm group: unless
                                            // the CSR flag is set, for example when only a hunt
                                            // group flag is present, the cell keeps the default
                                            // colour.
                                            if ((m_statistic.AlarmGroup & StatGroup.CSR) != StatGroup.CSR)
                                            {
                                                break;
                                            }

                                            bool displayAlarm = true;

                                            // Cancellations are kept in session state per alarm,
                                            // agent and hunt group. If the alarm's status has
                                            // changed since it was cancelled, the cancellation is
                                            // cleared and the new status is coloured as usual; if
                                            // unchanged, the cell gets the cancel colour, the same
                                            // RGB as the chart columns, and no status colour.
                                            bool alarmCancelled = SessionState.GetAlarmCancelled(status.alarmID, agent.UserId, huntGroup.HuntGroupId);
                                            if (alarmCancelled == true)
                                            {
                                                DataMapping.AlarmStatus cancelledStatus = SessionState.GetAlarmCancelledStatus(status.alarmID, agent.UserId, huntGroup.HuntGroupId);
                                                if (cancelledStatus != status.currentStatus)
                                                {
                                                    SessionState.SetAlarmCancelled(status.alarmID, agent.UserId, huntGroup.HuntGroupId, false);
                                                }
                                                else
                                                {
                                                    cellColour = Color.FromRgb(0, 180, 255);
                                                    displayAlarm = false;
                                                }
                                            }

                                            if (!displayAlarm)
                                            {
                                                break;
                                            }

                                            // Logout, Acw and Held share one colour, Busy has its
                                            // own, and Available and AvailableAux share a third;
                                            // any other status leaves the current colour in place.
                                            switch (status.currentStatus)
                                            {
                                                case DataMapping.AlarmStatus.Logout:
                                                case DataMapping.AlarmStatus.Acw:
                                                case DataMapping.AlarmStatus.Held:
                                                    cellColour = Color.FromRgb(198, 55, 29);
                                                    break;
                                                case DataMapping.AlarmStatus.Busy:
                                                    cellColour = Color.FromRgb(255, 172, 26);
                                                    break;
                                                case DataMapping.AlarmStatus.Available:
                                                case DataMapping.AlarmStatus.AvailableAux:
                                                    cellColour = Color.FromRgb(131, 188, 142);
                                                    break;
                                            }

                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    // A missing result is only logged; the default-coloured cell
                                    // is still added, so each row keeps one entry per counted
                                    // column.
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, @"Statistic result for agent alarms not found");
                                }

                                cellColouring.Add(cellColour);
                            }

                            cellColourings.Add(cellColouring);
                        }

                        cubeBase.CellColouring = cellColourings;

                        // The grid is encoded as a PNG in the session folder and its path becomes
                        // the cube's base face.
                        chartString = RichPresentation.RenderedImageExporter.EncodeToPNGImage(cubeBase, basePath);
                    }
                }
            }

            return chartString;
        }

        /// <summary>
        /// Draws the right face: a column chart with one point per hunt group other than id 0,
        /// values on the secondary Y axis with the primary one hidden, and each group's name
        /// appended to titles, which becomes the cube's column labels. Returns the exported image
        /// file and disposes the chart objects afterwards.
        /// </summary>
        private string DrawQueuesGraph(int viewId, string basePath, ICollection<string> titles)
        {
            ChartArea area;
            Series chartSeries;
            Font bottomFont;
            Font leftFont;
            Font rightFont;
            // CreateChartBase returns the chart plus its area, series and three fonts through out
            // parameters; all of them are disposed after export.
            Chart chart = RealtimeDashboard.CreateChartBase(DashboardPane.Location, out area, out chartSeries, out bottomFont, out leftFont, out rightFont);

            // A grid line at every category gives each hunt group column its own cell.
            area.AxisX.MajorGrid.Interval = 1f;
            area.AxisY.Enabled = AxisEnabled.False;
            area.AxisY2.Enabled = AxisEnabled.True;

            // One bold font is shared by the X and secondary Y axis labels and is disposed only
            // after the chart has been exported.
            Font testFont = new Font(@"Segoe UI", 11, FontStyle.Bold);
            area.AxisX.LabelStyle.Font = testFont;
            area.AxisY2.LabelStyle.Font = testFont;

            // Floating-point statistics use RealtimeDashboard.ValueFormatter; integer ones use
            // "{0:F0}", so 12.7 would be labelled 13.
            if (m_floatingPoint)
            {
                area.AxisY2.LabelStyle.Format = @"{0:" + RealtimeDashboard.ValueFormatter + @"}";

                chartSeries.YValueType = ChartValueType.Double;
            }
            else
            {
                area.AxisY2.LabelStyle.Format = @"{0:F0}";

                chartSeries.YValueType = ChartValueType.Int32;
            }

            // Percentages get "%" appended, turning "{0:F0}" into "{0:F0}%", and both Y axes are
            // fixed to 0-100.
            if (m_percentage)
            {
                area.AxisY2.LabelStyle.Format += "%";
                area.AxisY2.Maximum = 100;
                area.AxisY2.Minimum = 0;
                area.AxisY.Maximum = 100;
                area.AxisY.Minimum = 0;
            }

            chartSeries.XValueType = ChartValueType.String;
            area.Area3DStyle.Enable3D = false;
            chartSeries.ChartType = SeriesChartType.Column;
            // The same RGB that DrawBaseGrid uses for cancelled alarm cells.
            chartSeries.Color = System.Drawing.Color.FromArgb(0, 180, 255);

            // The same fifteen-group cut used in RegisterQueueStatistics and DrawBaseGrid, so the
            // chart lines up with the grid columns.
            HuntGroupCollection supervisorHuntGroups = SupervisorHuntGroups.DeepClone();
            supervisorHuntGroups.RestrictToFirst(QUEUE_RESTRICTION_SIZE);

            if (!string.IsNullOrEmpty(QueueRegistrationId))
            {
                RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(new Guid(QueueRegistrationId), this.TimerCube.Interval, viewId);

                if ((response.ViewerStatistics != null)
                    && (response.ViewerStatistics.StatisticsResult != null)
                    && (response.ViewerStatistics.StatisticsResult.Count > 0))
                {
                    if (response.IsValid)
                    {
                        // This lookup uses the arguments false and 0 rather than the statistic id
                        // used for m_statistic; its result is passed to GetPlotValue with each
                        // hunt group's result.
                        StatLookup statLU = WebController.ListAllHuntGroupStatistics(false, 0).Find(StatisticId);

                        foreach (managementService.HuntGroup huntGroup in supervisorHuntGroups)
                        {
                            if (huntGroup.HuntGroupId != 0)
                            {
                                DataMapping.StatResult result = response.ViewerStatistics.StatisticsResult.Find(StatisticId, DataMapping.StatGroup.HG, huntGroup.HuntGroupId, 0);
                                if (result != null)
                                {
                                    bool convertToSeconds;
                                    float value = RealtimeDashboard.GetPlotValue(result, statLU, out convertToSeconds);
                                    // When GetPlotValue asks for seconds, the axis switches to
                                    // whole seconds such as "{0:F0}s", replacing any
                                    // floating-point or percentage format; the axis is shared, so
                                    // the change applies to every point.
                                    if (convertToSeconds)
                                    {
                                        area.AxisY2.LabelStyle.Format = @"{0:F0}s";

                                        chartSeries.YValueType = ChartValueType.Int32;
                                    }

                                    DataPoint pt = new DataPoint();
                                    pt.SetValueXY(EMPTY_LABEL, (object)value);
                                    chartSeries.Points.Add(pt);

                                    // A name is added only when the group has a result; a group
                                    // without one still gets a zero column but no title.
                                    titles.Add(huntGroup.Name);
                                }
                                else
                                {
                                    // A missing result is logged and plotted as zero, keeping one
                                    // column per counted group.
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, @"Statistic result for hunt group not found");

                                    DataPoint pt = new DataPoint();
                                    pt.SetValueXY(EMPTY_LABEL, (object)0);
                                    chartSeries.Points.Add(pt);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An invalid response gives white zero columns for every counted group and
                        // adds no titles.
                        DrawEmptyQueuesGraph(chartSeries, supervisorHuntGroups);
                    }
                }
                else
                {
                    // An empty response is handled the same way, with white zero columns.
                    DrawEmptyQueuesGraph(chartSeries, supervisorHuntGroups);
                }
            }
            else
            {
                // Without a queue registration id nothing is queried and the chart is drawn in its
                // empty form.
                DrawEmptyQueuesGraph(chartSeries, supervisorHuntGroups);
            }

            // Exported into the session folder before the fonts, series, area and chart are
            // disposed, since the export still needs them.
            string chartFilename = RealtimeDashboard.ExportChartImage(chart, basePath);

            testFont.Dispose();

            bottomFont.Dispose();
            leftFont.Dispose();
            rightFont.Dispose();
            chartSeries.Dispose();
            area.Dispose();
            chart.Dispose();

            return chartFilename;
        }

        /// <summary>
        /// Adds one white zero point per hunt group other than id 0, the same groups the normal
        /// path counts, and adds no titles.
        /// </summary>
        private static void DrawEmptyQueuesGraph(Series chartSeries, IEnumerable<managementService.HuntGroup> huntGroups)
        {
            foreach (managementService.HuntGroup huntGroup in huntGroups)
            {
                if (huntGroup.HuntGroupId != 0)
                {
                    DataPoint pt = new DataPoint();
                    pt.SetValueXY(EMPTY_LABEL, (object)(0));
                    pt.Color = System.Drawing.Color.White;

                    chartSeries.Points.Add(pt);
                }
            }
        }

        /// <summary>
        /// Draws the left face: a column chart with one point per agent in the current batch on the
        /// primary Y axis, and each agent's user name appended to titles, which becomes the cube's
        /// row labels. Returns the exported image file.
        /// </summary>
        private string DrawSystemAgentsGraph(int viewId, string basePath, ICollection<string> titles,
            IEnumerable<managementService.CSR> restrictedAgents)
        {
            ChartArea area;
            Series chartSeries;
            Font bottomFont;
            Font leftFont;
            Font rightFont;
            Chart chart = RealtimeDashboard.CreateChartBase(DashboardPane.Location, out area, out chartSeries, out bottomFont, out leftFont, out rightFont);

            area.AxisX.MajorGrid.Interval = 1f;

            Font testingFont = new Font(@"Segoe UI", 11, FontStyle.Bold);
            area.AxisX.LabelStyle.Font = testingFont;
            area.AxisY.LabelStyle.Font = testingFont;

            if (m_floatingPoint)
            {
                area.AxisY.LabelStyle.Format = @"{0:" + RealtimeDashboard.ValueFormatter + @"}";

                chartSeries.YValueType = ChartValueType.Double;
            }
            else
            {
                area.AxisY.LabelStyle.Format = @"{0:F0}";

                chartSeries.YValueType = ChartValueType.Int32;
            }

            // Only the primary Y axis is fixed to 0-100 here, because this chart plots on that
            // axis.
            if (m_percentage)
            {
                area.AxisY.LabelStyle.Format += "%";
                area.AxisY.Maximum = 100;
                area.AxisY.Minimum = 0;
            }

            chartSeries.XValueType = ChartValueType.String;
            area.Area3DStyle.Enable3D = false;
            chartSeries.ChartType = SeriesChartType.Column;
            chartSeries.Color = System.Drawing.Color.FromArgb(0, 180, 255);

            if (!string.IsNullOrEmpty(SystemAgentRegistrationId))
            {
                RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(new Guid(SystemAgentRegistrationId), this.TimerCube.Interval, viewId);

                if ((response.ViewerStatistics != null)
                    && (response.ViewerStatistics.StatisticsResult != null)
                    && (response.ViewerStatistics.StatisticsResult.Count > 0))
                {
                    if (response.IsValid)
                    {
                        // Uses the same lookup as DrawQueuesGraph to feed GetPlotValue.
                        StatLookup statLU = WebController.ListAllHuntGroupStatistics(false, 0).Find(StatisticId);

                        foreach (managementService.CSR agent in restrictedAgents)
                        {
                            // Looked up with parent 0, the key RegisterSystemAgentStatistics
                            // registered for every system agent.
                            DataMapping.StatResult result = response.ViewerStatistics.StatisticsResult.Find(StatisticId, DataMapping.StatGroup.Agent, agent.UserId, 0);
                            if (result != null)
                            {
                                bool convertToSeconds;
                                float value = RealtimeDashboard.GetPlotValue(result, statLU, out convertToSeconds);
                                // As in the queue chart, a seconds conversion switches the shared
                                // axis format to whole seconds for all points.
                                if (convertToSeconds)
                                {
                                    area.AxisY.LabelStyle.Format = @"{0:F0}s";

                                    chartSeries.YValueType = ChartValueType.Int32;
                                }

                                DataPoint pt = new DataPoint();
                                pt.SetValueXY(EMPTY_LABEL, (object)value);

                                chartSeries.Points.Add(pt);
                            }
                            else
                            {
                                // A missing result is logged and drawn as a zero column so the
                                // chart keeps one column per batched agent.
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, @"Statistic result for agent not found");

                                DataPoint pt = new DataPoint();
                                pt.SetValueXY(EMPTY_LABEL, (object)0);
                                chartSeries.Points.Add(pt);
                            }

                            // Unlike the queue chart, every agent's name is added whether or not a
                            // result was found, so the row labels always match the batch size.
                            titles.Add(agent.AgentUserName);
                        }
                    }
                    else
                    {
                        // An invalid response gives white zero columns for the batch and adds no
                        // titles.
                        DrawEmptySystemAgentsGraph(chartSeries, restrictedAgents);
                    }
                }
                else
                {
                    DrawEmptySystemAgentsGraph(chartSeries, restrictedAgents);
                }
            }
            else
            {
                DrawEmptySystemAgentsGraph(chartSeries, restrictedAgents);
            }
            
            // Exported into the session folder before the chart objects and fonts are disposed.
            string chartFilename = RealtimeDashboard.ExportChartImage(chart, basePath);

            testingFont.Dispose();

            bottomFont.Dispose();
            leftFont.Dispose();
            rightFont.Dispose();
            chartSeries.Dispose();
            area.Dispose();
            chart.Dispose();

            return chartFilename;
        }

        /// <summary>
        /// Adds one white zero point per batched agent, so the empty chart has as many columns as
        /// the normal one.
        /// </summary>
        private static void DrawEmptySystemAgentsGraph(Series chartSeries, IEnumerable<managementService.CSR> restrictedAgents)
        {
            foreach (managementService.CSR agent in restrictedAgents)
            {
                DataPoint pt = new DataPoint();
                pt.SetValueXY(EMPTY_LABEL, (object)(0));
                pt.Color = System.Drawing.Color.White;

                chartSeries.Points.Add(pt);
            }
        }

        /// <summary>
        /// Sets the text LabelNoCube shows whenever UpdateCube cannot display a cube image.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            LabelNoCube.Text = LocalizationHelper.GetStringResource(@"INFO_MESSAGE_37");
        }
        #endregion
    }
}
