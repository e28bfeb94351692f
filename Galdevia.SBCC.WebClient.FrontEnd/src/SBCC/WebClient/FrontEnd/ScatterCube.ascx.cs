/*
 * Renders a dashboard pane that plots three live hunt-group statistic values as one point in a 3D
 * scatter cube, redrawn as a PNG image on each timer tick. On first load, or when the pane
 * definition changes, Page_PreRender copies the statistic and hunt-group ids into ViewState,
 * registers a three-request statistics query, clears stored point history unless the pane was only
 * refreshed, draws the cube and starts the timer. On each postback Page_Load fills the per-request
 * label and format fields from those ids before the tick or click handlers run. Each tick fetches
 * the latest values, appends a point to a session-held history capped at MaxDataPoints, and
 * renders the image on a dedicated STA thread. Clicking the image toggles surface plotting and
 * saves that choice back to the pane definition.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Windows.Threading;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.RichPresentation;
using AmCP = Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Dashboard pane plotting three hunt group statistics in a 3D cube.
    /// </summary>
    public class ScatterCube : System.Web.UI.UserControl, IDashboardPane
    {
        #region Controls
        protected System.Web.UI.UpdatePanel UpdatePanelMain;
        protected System.Web.UI.WebControls.Label LabelNoCube;
        /// <summary>
        /// Clickable image showing the rendered cube; its Click handler toggles surface plotting.
        /// </summary>
        protected System.Web.UI.WebControls.ImageButton ImageCube;
        /// <summary>
        /// Drives periodic redraws; it is enabled and given its first interval in Page_PreRender,
        /// and TimerCube_Tick may later change the interval.
        /// </summary>
        protected System.Web.UI.Timer TimerCube;
        #endregion

        #region Public properties
        public QueueSelectionOptions SupportedQueueSelectionOption { get { return QueueSelectionOptions.QueueCountDefined; } }
        public StatisticSelectionOptions SupportedStatisticSelectionOption { get { return StatisticSelectionOptions.StatisticCountDefined; } }
        public StatisticTypeOptions SupportedStatisticTypes { get { return StatisticTypeOptions.NoStatisticTypes; } }
        public DashboardTimePeriods SupportedTimePeriods { get { return DashboardTimePeriods.Instantaneous | DashboardTimePeriods.Short | DashboardTimePeriods.ThirtyMinutes | DashboardTimePeriods.OneHour | DashboardTimePeriods.ThreeHour | DashboardTimePeriods.OneDay; } }
        /// <summary>
        /// A new list is built on each read, so callers cannot change the defaults that
        /// Page_PreRender falls back on position by position.
        /// </summary>
        public List<int> DefaultStatistics { get { return new List<int>() { 4, 15, 27 }; } }
        public DashboardTimePeriods DefaultTimePeriod { get { return DashboardTimePeriods.Short; } }
        public QueueDefaultOptions DefaultQueuesOption { get { return QueueDefaultOptions.ThreeHuntGroups; } }
        public bool TallRenderingAvailable { get { return true; } }
        /// <summary>
        /// Passed to the statistics service when registering and fetching values, and used in
        /// RegisterStatistics as each request's ViewId.
        /// </summary>
        public int ViewID { get; set; }
        public DashboardTimePeriods TimePeriod { get; set; }
        public HuntGroupCollection SupervisorHuntGroups { get; set; }
        public AgentCollection SystemAgents { get; set; }
        public AmCP.DashboardPane DashboardPane { get; set; }
        public DashboardPaneDefinition PaneDefinition { get; set; }
        /// <summary>
        /// When true on a postback, Page_PreRender redoes the full setup (ids, registration, names,
        /// render, timer) as on a first load.
        /// </summary>
        public bool PaneDefinitionUpdated { get; set; }
        /// <summary>
        /// Read by Page_PreRender: when true the stored point history is kept instead of being
        /// cleared after re-registration.
        /// </summary>
        public bool PaneRefreshed { get; set; }
        public bool RequiresRefreshOnLoad { get { return false; } }
        public bool DuplicatesPermitted { get { return true; } }
        #endregion

        #region State properties
        // State keys
        private const string m_huntGroupId1StateKey = "HuntGroupId1";
        private const string m_huntGroupId2StateKey = "HuntGroupId2";
        private const string m_huntGroupId3StateKey = "HuntGroupId3";
        private const string m_statisticId1StateKey = "StatisticId1";
        private const string m_statisticId2StateKey = "StatisticId2";
        private const string m_statisticId3StateKey = "StatisticId3";
        /// <summary>
        /// These keys name the ViewState entries behind the internal properties below and the
        /// segment of the session key for point history.
        /// </summary>
        private const string m_registrationIdStateKey = "RegistrationId";
        private const string m_surfacePlotStateKey = "SurfacePlot";

        // Internal properties
        internal int HuntGroup1Id
        {
            // Ids live in ViewState so they survive postbacks between the first setup and later
            // ticks; a missing entry reads as 0.
            get
            {
                if (ViewState[m_huntGroupId1StateKey] != null)
                {
                    return (int)ViewState[m_huntGroupId1StateKey];
                }

                return 0;
            }

            set
            {
                ViewState[m_huntGroupId1StateKey] = value;
            }
        }

        internal int HuntGroup2Id
        {
            get
            {
                if (ViewState[m_huntGroupId2StateKey] != null)
                {
                    return (int)ViewState[m_huntGroupId2StateKey];
                }

                return 0;
            }

            set
            {
                ViewState[m_huntGroupId2StateKey] = value;
            }
        }

        internal int HuntGroup3Id
        {
            get
            {
                if (ViewState[m_huntGroupId3StateKey] != null)
                {
                    return (int)ViewState[m_huntGroupId3StateKey];
                }

                return 0;
            }

            set
            {
                ViewState[m_huntGroupId3StateKey] = value;
            }
        }

        /// <summary>
        /// Set only in Page_PreRender; each statistic id pairs with the hunt group of the same
        /// number to form one axis (1 is X, 2 is Y, 3 is Z).
        /// </summary>
        internal int Statistic1Id
        {
            get
            {
                if (ViewState[m_statisticId1StateKey] != null)
                {
                    return (int)ViewState[m_statisticId1StateKey];
                }

                return 0;
            }

            set
            {
                ViewState[m_statisticId1StateKey] = value;
            }
        }

        internal int Statistic2Id
        {
            get
            {
                if (ViewState[m_statisticId2StateKey] != null)
                {
                    return (int)ViewState[m_statisticId2StateKey];
                }

                return 0;
            }

            set
            {
                ViewState[m_statisticId2StateKey] = value;
            }
        }

        internal int Statistic3Id
        {
            get
            {
                if (ViewState[m_statisticId3StateKey] != null)
                {
                    return (int)ViewState[m_statisticId3StateKey];
                }

                return 0;
            }

            set
            {
                ViewState[m_statisticId3StateKey] = value;
            }
        }

        /// <summary>
        /// Holds the Guid string returned by the statistics registration; BuildPoints parses it, so
        /// registration must have stored a value first. A missing entry reads as an empty string.
        /// </summary>
        internal string RegistrationId
        {
            get
            {
                if (ViewState[m_registrationIdStateKey] != null)
                {
                    return ViewState[m_registrationIdStateKey] as string;
                }

                return string.Empty;
            }

            set
            {
                ViewState[m_registrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// False when never set, so a pane starts as a scatter plot until its properties or a click
        /// turn surface plotting on.
        /// </summary>
        internal bool SurfacePlot
        {
            get
            {
                return ViewState[m_surfacePlotStateKey] != null && (bool)ViewState[m_surfacePlotStateKey];
            }

            set
            {
                ViewState[m_surfacePlotStateKey] = value;
            }
        }
        #endregion

        #region Control events
        /// <summary>
        /// Handlers are attached here, before Load fires, so Page_Load and Page_PreRender run on
        /// every request for this control.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            //
            // Register event handler
            //
            this.Load += new EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        /// <summary>
        /// Refills the label and number-format fields from the ids in ViewState, since those fields
        /// are instance members that start empty on each request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Exception unhandledEx = null;
            try
            {
                // Only postbacks need this; on a first load the ids are not yet set and
                // Page_PreRender fills the same fields after setting them.
                if (IsPostBack)
                {
                    //
                    // Get the supervised hunt groups
                    //
                    StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(true, 0);
                    // A statistic id not found in the lookup leaves that axis's name empty and its
                    // format flags false.
                    AmCP.StatLookup focus = stats.Find(Statistic1Id);
                    if (focus != null)
                    {
                        // Markup line breaks in statistic names become spaces so the name fits a
                        // single-line axis label.
                        m_statName1 = focus.StatName.Replace("<br/>", " ");
                        m_floatingPoint1 = focus.IsFloatingPoint;
                        m_percentage1 = focus.IsPercentage;
                    }

                    focus = stats.Find(Statistic2Id);
                    if (focus != null)
                    {
                        m_statName2 = focus.StatName.Replace("<br/>", " ");
                        m_floatingPoint2 = focus.IsFloatingPoint;
                        m_percentage2 = focus.IsPercentage;
                    }

                    focus = stats.Find(Statistic3Id);
                    if (focus != null)
                    {
                        m_statName3 = focus.StatName.Replace("<br/>", " ");
                        m_floatingPoint3 = focus.IsFloatingPoint;
                        m_percentage3 = focus.IsPercentage;
                    }

                    // If the supervised hunt group collection is absent, the hunt group names stay
                    // empty and only the statistic names reach the axis labels.
                    if (SupervisorHuntGroups != null)
                    {
                        //
                        // Match the targetId with its name
                        //
                        AmCP.HuntGroup target = SupervisorHuntGroups.Find(HuntGroup1Id);
                        if (target != null)
                        {
                            m_targetName1 = target.Name;
                        }

                        target = SupervisorHuntGroups.Find(HuntGroup2Id);
                        if (target != null)
                        {
                            m_targetName2 = target.Name;
                        }

                        target = SupervisorHuntGroups.Find(HuntGroup3Id);
                        if (target != null)
                        {
                            m_targetName3 = target.Name;
                        }
                    }
                }

                // Runs on every request, including first loads, so the label text and tooltip are
                // always set.
                SetUpLocalisedStrings();
            }
            catch (Exception ex)
            {
                // Errors are logged here and then passed to WebController.ReportError in the
                // finally block rather than rethrown.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                unhandledEx = ex;
            }
            finally
            {
                if (unhandledEx != null)
                {
                    WebController.ReportError(unhandledEx);
                }
            }
        }

        /// <summary>
        /// Performs the full pane setup; it runs after postback event handlers, so a tick or click
        /// on the same request has already used the earlier ids.
        /// </summary>
        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            Exception unhandledEx = null;
            try
            {
                // Skipped on ordinary postbacks so that ticks keep the existing registration,
                // timer interval and point history.
                if (!IsPostBack || PaneDefinitionUpdated)
                {
                    //
                    // Set up the statistics
                    //
                    if (PaneDefinition.Statistics.Count > 0)
                    {
                        // Missing statistics are filled from DefaultStatistics by position: with
                        // Statistics holding one id, Statistic1Id takes it and Statistic2Id and
                        // Statistic3Id take DefaultStatistics[1] and [2].
                        Statistic1Id = PaneDefinition.Statistics[0];
                    }
                    else
                    {
                        Statistic1Id = DefaultStatistics[0];
                    }

                    if (PaneDefinition.Statistics.Count > 1)
                    {
                        Statistic2Id = PaneDefinition.Statistics[1];
                    }
                    else
                    {
                        Statistic2Id = DefaultStatistics[1];
                    }

                    if (PaneDefinition.Statistics.Count > 2)
                    {
                        Statistic3Id = PaneDefinition.Statistics[2];
                    }
                    else
                    {
                        Statistic3Id = DefaultStatistics[2];
                    }

                    //
                    // Set up the hunt groups
                    //
                    if (PaneDefinition.Queues.Count > 2)
                    {
                        // Exactly the first three queues are used; fewer than three throws, the
                        // catch below reports it, and the registration, render and timer start are
                        // all skipped.
                        HuntGroup1Id = PaneDefinition.Queues[0];
                        HuntGroup2Id = PaneDefinition.Queues[1];
                        HuntGroup3Id = PaneDefinition.Queues[2];
                    }
                    else
                    {
                        // Cannot proceed
                        throw new ApplicationException("Invalid hunt group specified to dashboard pane");
                    }

                    // TimePeriod must be set before registration, because RegisterStatistics
                    // derives its polling interval from it; ClearChartData then runs after
                    // registration so the cleared session key uses the new RegistrationId.
                    TimePeriod = PaneDefinition.TimePeriod;

                    //
                    // Register the statistics query
                    //
                    RegisterStatistics(ViewID, HuntGroup1Id, HuntGroup2Id, HuntGroup3Id, Statistic1Id, Statistic2Id, Statistic3Id);

                    //
                    // If the pane was refreshed due to the time interval change there is no need to reset the stat history
                    //
                    if (!PaneRefreshed)
                    {
                        //
                        // Get rid of any stat history shown for this chart
                        //
                        ClearChartData();
                    }

                    //
                    // Check if we're doing Surface plot
                    //
                    int index;
                    // PaneProperties is expected to hold "SurfacePlot=" followed by a boolean, the
                    // same form ImageCube_Click writes; when it is absent SurfacePlot keeps its
                    // current ViewState value.
                    if (!string.IsNullOrEmpty(PaneDefinition.PaneProperties))
                    {
                        index = PaneDefinition.PaneProperties.IndexOf("SurfacePlot=");

                        if (-1 != index)
                        {
                            // Everything after the marker is parsed: "SurfacePlot=True" gives
                            // true, while any trailing text makes bool.Parse throw and the catch
                            // reports the error.
                            SurfacePlot = bool.Parse(PaneDefinition.PaneProperties.Substring(index + "SurfacePlot=".Length));
                        }
                    }
                    //
                    // Get the supervised hunt groups and find out stat names
                    //
                    StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(true, 0);
                    // The names and flags are resolved again here because on this path the ids
                    // were only just set, after Page_Load had run.
                    AmCP.StatLookup focus = stats.Find(Statistic1Id);
                    if (focus != null)
                    {
                        m_statName1 = focus.StatName.Replace("<br/>", " ");
                        m_floatingPoint1 = focus.IsFloatingPoint;
                        m_percentage1 = focus.IsPercentage;
                    }

                    focus = stats.Find(Statistic2Id);
                    if (focus != null)
                    {
                        m_statName2 = focus.StatName.Replace("<br/>", " ");
                        m_floatingPoint2 = focus.IsFloatingPoint;
                        m_percentage2 = focus.IsPercentage;
                    }

                    focus = stats.Find(Statistic3Id);
                    if (focus != null)
                    {
                        m_statName3 = focus.StatName.Replace("<br/>", " ");
                        m_floatingPoint3 = focus.IsFloatingPoint;
                        m_percentage3 = focus.IsPercentage;
                    }

                    // SupervisorHuntGroups is read without a null check on this path; an unmatched
                    // id leaves that hunt group's name empty.
                    AmCP.HuntGroup target = SupervisorHuntGroups.Find(HuntGroup1Id);
                    if (target != null)
                    {
                        m_targetName1 = target.Name;
                    }

                    target = SupervisorHuntGroups.Find(HuntGroup2Id);
                    if (target != null)
                    {
                        m_targetName2 = target.Name;
                    }

                    target = SupervisorHuntGroups.Find(HuntGroup3Id);
                    if (target != null)
                    {
                        m_targetName3 = target.Name;
                    }

                    //
                    // Update the pane
                    //
                    UpdateCube(true);

                    //
                    // Calculate the initial refresh interval
                    //
                    TimerCube.Interval = DashboardTimeUtility.CalculateInitialInterval(DashboardPane.Location, RealtimeDashboard.MinimumUpdateIntervalMs);

                    //
                    // Start the update timer
                    //
                    TimerCube.Enabled = true;

                    // Register this timer with the JavaScript function responsible for registering all dashboard timers with the asynchronous timer component
                    string script = "addDashboardTimer('" + TimerCube.ClientID + "');";
                    // The key includes this control's ID, so several instances of this pane on one
                    // page each register their own timer script.
                    System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToRegisterTimer", script, true);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the setup is logged and reported; the timer is then not started
                // for this request.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                unhandledEx = ex;
            }
            finally
            {
                if (unhandledEx != null)
                {
                    WebController.ReportError(unhandledEx);
                }
            }
        }
        #endregion

        #region Statistics update
        /// <summary>
        /// Registers the statistics being requested
        /// </summary>
        /// <param name="viewId">The view identifier</param>
        /// <param name="huntGroup1Id">The first hunt group identifier</param>
        /// <param name="huntGroup2Id">The second hunt group identifier</param>
        /// <param name="huntGroup3Id">The third hunt group identifier</param>
        /// <param name="statistic1Id">The first statistic identifier</param>
        /// <param name="statistic2Id">The second statistic identifier</param>
        /// <param name="statistic3Id">The third statistic identifier</param>
        private void RegisterStatistics(int viewId, int huntGroup1Id, int huntGroup2Id, int huntGroup3Id, int statistic1Id, int statistic2Id, int statistic3Id)
        {
            // Builds one hunt-group request per axis, pairing hunt group N with statistic N, and
            // registers all three in a single call.
            List<StatRequest> requests = new List<StatRequest>();
    
            // Noting that values are only requested when the dashboard is not paused
            StatRequest focus = new StatRequest();
            focus.TargetId = huntGroup1Id;
            focus.StatGroupId = StatGroup.HuntGroup;
            // Statistic ids are narrowed to short, so they must fit that range to reach the
            // service unchanged.
            focus.StatId = (short)statistic1Id;
            focus.ParentId = 0;
            focus.ViewId = viewId;
            focus.CallType = CallStatType.InternalOutbound;
            requests.Add(focus);

            focus = new StatRequest();
            focus.TargetId = huntGroup2Id;
            focus.StatGroupId = StatGroup.HuntGroup;
            focus.StatId = (short)statistic2Id;
            focus.ParentId = 0;
            focus.ViewId = viewId;
            focus.CallType = CallStatType.InternalOutbound;
            requests.Add(focus);

            focus = new StatRequest();
            focus.TargetId = huntGroup3Id;
            focus.StatGroupId = StatGroup.HuntGroup;
            focus.StatId = (short)statistic3Id;
            focus.ParentId = 0;
            focus.ViewId = viewId;
            focus.CallType = CallStatType.InternalOutbound;
            requests.Add(focus);

            // Need to make the call to add the view stats, even when the dashboard is initially paused - as the view itself will always get stats - in changed state
            int shortestPollingInterval = DashboardTimeUtility.CalculateInterval(TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);
            // The polling interval comes from the selected time period, the maximum number of
            // plotted points and the minimum update interval.
            RealtimeStatisticsManager.AddViewerStatisticsResponse response = WebController.AddViewerStatistics(requests, viewId, RealtimeViewComponent.ViewComponent.Dashboard, shortestPollingInterval);

            // Check we didn't get the special Guid that means "agent is being re-created after timeout, ignore this request for new stats"
            if (!Guid.Empty.Equals(response.RegistrationId))
            {
                // Save the registration for future retreival of values
                RegistrationId = response.RegistrationId.ToString();
            }
            else
            {
                // With an empty Guid the previous RegistrationId is kept, and a warning read from
                // resource key ERROR_MESSAGE_16 is logged.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
            }
        }
        #endregion

        #region Rendering to cube
        /// <summary>
        /// Creates the cube
        /// </summary>
        /// <param name="update">Tells if the cube needs updated data to be added</param>
        /// <param name="viewId">The view Id</param>
        /// <returns></returns>
        private string CreateCube(bool update, int viewId)
        {
            // Picks the rendering path from the operating system: on the NT platform, major
            // version 6 or higher uses CreateCubeVista and lower versions use CreateCubeNonVista.
            OperatingSystem osInfo = Environment.OSVersion;

            if (osInfo.Platform == PlatformID.Win32NT)
            {
                // Render using Visyph DLLs on Vista and above and Presentation on others
                if (osInfo.Version.Major >= 6)
                {
                    return CreateCubeVista(update, viewId);
                }
                else
                {
                    return CreateCubeNonVista(update, viewId);
                }
            }

            // A non-NT platform yields null, which UpdateCube treats as "no cube" and answers by
            // showing LabelNoCube.
            return null;
        }

        /// <summary>
        /// Renders the Scatter Cube using Visyph libraries (compiled for .NET 2.0)
        /// </summary>
        /// <param name="update">Whether data needs updated or not</param>
        /// <param name="viewId">The view Id</param>
        /// <returns>The image Url</returns>
        private string CreateCubeVista(bool update, int viewId)
        {
            // The request thread waits on this event until the rendering thread signals in its
            // finally block, so the wait ends on success and on failure.
            AutoResetEvent evt = new AutoResetEvent(false);
            string cubeImageFilename = null;

            // HttpContext is not available here, so we need to set it, so that it can be used in BuildPoints method
            System.Web.HttpContext currentContext = System.Web.HttpContext.Current;

            // Rendering runs on its own thread so it can use the STA apartment that WPF types
            // need; cubeImageFilename is shared with the lambda and read only after the thread has
            // finished.
            Thread wpfThread = new Thread(() => 
            {
                try
                {
                    // HttpContext.Current is tied to the thread, so the captured request context
                    // is set again here for Server.MapPath, the session lookups and the service
                    // calls made inside BuildPoints.
                    System.Web.HttpContext.Current = currentContext;

                    // This will be the absolute path to the images
                    string tempImagesFolderPath = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);

                    // Construct the output folder name as subfolder with SessionId 
                    string outputImageFolderPath = System.IO.Path.Combine(tempImagesFolderPath, SessionState.SessionId);

                    // We will now build our StatisticsCube parameters
                    StatisticsCubeParameters cubeParams = new StatisticsCubeParameters();

                    // Here, we must investigate if we're rendering the small version for the dashboard (dimensions), or the large version (AllStats)
                    bool isSmall = false;
                    // Any pane location other than Left gets the small square size and generic
                    // axis letters; the Left location gets the large size and full axis labels.
                    if (this.DashboardPane.Location != AmCP.PaneLocation.Left)
                    {
                        cubeParams.HeightPixels = cubeParams.WidthPixels = RealtimeDashboard.CubeSmallSizePixels;
                        isSmall = true;
                    }
                    else
                    {
                        cubeParams.HeightPixels = cubeParams.WidthPixels = RealtimeDashboard.CubeLargeSizePixels;
                    }

                    if (SurfacePlot)
                    {
                        cubeParams.SurfacePlot = true;
                    }
                    
                    // Build the points to plot
                    IEnumerable<System.Windows.Media.Media3D.Point3D> mediaPoints = BuildPoints(update, viewId);

                    // Convert to list of container 3D points
                    List<Galdevia.SBCC.WebClient.DashboardHelper.Point3D> cubePoints = new List<Galdevia.SBCC.WebClient.DashboardHelper.Point3D>();
                    // BuildPoints must run before the axis flags are copied below, because it sets
                    // the timespan flags and clears the floating-point flags for time-span
                    // statistics.
                    foreach (System.Windows.Media.Media3D.Point3D mediaPoint in mediaPoints)
                    {
                        Galdevia.SBCC.WebClient.DashboardHelper.Point3D containerPoint = new Galdevia.SBCC.WebClient.DashboardHelper.Point3D();

                        containerPoint.X = mediaPoint.X;
                        containerPoint.Y = mediaPoint.Y;
                        containerPoint.Z = mediaPoint.Z;

                        cubePoints.Add(containerPoint);
                    }

                    cubeParams.Points = cubePoints;

                    // Small cubes label axes only with X, Y and Z; large ones use "hunt group /
                    // statistic", for example "Sales / Calls Waiting".
                    if (isSmall)
                    {
                        cubeParams.AxisXLabel = "X";
                        cubeParams.AxisYLabel = "Y";
                        cubeParams.AxisZLabel = "Z";
                    }
                    else
                    {
                        cubeParams.AxisXLabel = string.Format("{0} / {1}", this.m_targetName1, m_statName1);
                        cubeParams.AxisYLabel = string.Format("{0} / {1}", m_targetName2, m_statName2);
                        cubeParams.AxisZLabel = string.Format("{0} / {1}", m_targetName3, m_statName3);
                    }

                    cubeParams.AxisXFloatingPoint = m_floatingPoint1;
                    cubeParams.AxisYFloatingPoint = m_floatingPoint2;
                    cubeParams.AxisZFloatingPoint = m_floatingPoint3;

                    cubeParams.AxisXPercentage = m_percentage1;
                    cubeParams.AxisYPercentage = m_percentage2;
                    cubeParams.AxisZPercentage = m_percentage3;

                    cubeParams.AxisXTimespan = m_timespan1;
                    cubeParams.AxisYTimespan = m_timespan2;
                    cubeParams.AxisZTimespan = m_timespan3;

                    cubeParams.FloatingValueFormatter = RealtimeDashboard.ValueFormatter;

                    cubeParams.OutputImageFolderPath = outputImageFolderPath;

                    // The helper writes the image into the per-session folder and returns its
                    // path; null is left in place if an exception occurs first.
                    cubeImageFilename = DashboardHelperManager.RenderStatistics3DCube(cubeParams);
                }
                catch (Exception ex)
                {
                    // This is a non-essential feature - all exceptions are handled internally, do not propagate further.
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.AuraDashboards, System.Diagnostics.EventLogEntryType.Warning, ex.ToString());
                }
                finally
                {
                    // Signalling before shutting down the dispatcher releases the waiting request
                    // thread even if rendering threw.
                    evt.Set();
                    // Shut down the dispatcher of this rendering thread
                    Dispatcher.CurrentDispatcher.InvokeShutdown();
                }
            });

            wpfThread.Name = "StatisticsCubeVistaThread";
            // WPF objects must be created on an STA thread, which has to be set before Start.
            wpfThread.SetApartmentState(ApartmentState.STA);
            wpfThread.IsBackground = true;
            wpfThread.Start();
            // The event is closed after the wait, and Join then guarantees the thread has ended
            // before cubeImageFilename is read.
            evt.WaitOne();
            evt.Close();
            evt.Dispose();
            wpfThread.Join();

            // Only the file name is returned; UpdateCube adds the public images folder and session
            // segment to build the URL.
            if (cubeImageFilename != null)
            {
                // Return the part that is publicly visble (images folder)
                return System.IO.Path.GetFileName(cubeImageFilename);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Renders the Scatter Cube using VS compiled libraries (.NET 3.5)
        /// </summary>
        /// <param name="update">Whether data needs updated or not</param>
        /// <param name="viewId">The view Id</param>
        /// <returns>The image Url</returns>
        private string CreateCubeNonVista(bool update, int viewId)
        {
            // Same thread and signalling pattern as CreateCubeVista, but the cube is a WPF control
            // that is laid out and encoded to PNG here.
            AutoResetEvent evt = new AutoResetEvent(false);
            string cubeImageFilename = null;

            // HttpContext is not available here, so we need to set it, so that it can be used in BuildPoints method
            System.Web.HttpContext currentContext = System.Web.HttpContext.Current;

            // As in CreateCubeVista, the captured HttpContext is set again on this STA thread
            // before Server.MapPath and BuildPoints use it.
            Thread wpfThread = new Thread(() =>
            {
                try
                {
                    System.Web.HttpContext.Current = currentContext;

                    // This will be the absolute path to the images
                    string tempImagesFolderPath = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);

                    // Construct the output folder name as subfolder with SessionId 
                    string outputImageFolderPath = System.IO.Path.Combine(tempImagesFolderPath, SessionState.SessionId);

                    // We will now build our StatisticsCube
                    Galdevia.SBCC.WebClient.RichPresentation.ScatterCube cube = new Galdevia.SBCC.WebClient.RichPresentation.ScatterCube();

                    // Here, we must investigate if we're rendering the small version for the dashboard (dimensions), or the large version (AllStats)
                    bool isSmall = false;
                    // Sizes are given as doubles because the WPF control's Width and Height are
                    // double properties.
                    if (this.DashboardPane.Location != AmCP.PaneLocation.Left)
                    {
                        cube.Width = cube.Height = (double)RealtimeDashboard.CubeSmallSizePixels;
                        isSmall = true;
                    }
                    else
                    {
                        cube.Width = cube.Height = (double)RealtimeDashboard.CubeLargeSizePixels;
                    }

                    if (SurfacePlot)
                    {
                        cube.SurfacePlot = true;
                    }

                    // Build the points to plot
                    cube.Points = BuildPoints(update, viewId);

                    if (isSmall)
                    {
                        cube.AxisXLabel = "X";
                        cube.AxisYLabel = "Y";
                        cube.AxisZLabel = "Z";
                    }
                    else
                    {
                        cube.AxisXLabel = string.Format("{0} / {1}", this.m_targetName1, m_statName1);
                        cube.AxisYLabel = string.Format("{0} / {1}", m_targetName2, m_statName2);
                        cube.AxisZLabel = string.Format("{0} / {1}", m_targetName3, m_statName3);
                    }

                    cube.AxisXFloatingPoint = m_floatingPoint1;
                    cube.AxisYFloatingPoint = m_floatingPoint2;
                    cube.AxisZFloatingPoint = m_floatingPoint3;

                    cube.AxisXPercentage = m_percentage1;
                    cube.AxisYPercentage = m_percentage2;
                    cube.AxisZPercentage = m_percentage3;

                    cube.AxisXTimespan = m_timespan1;
                    cube.AxisYTimespan = m_timespan2;
                    cube.AxisZTimespan = m_timespan3;

                    cube.FloatingValueFormatter = RealtimeDashboard.ValueFormatter;

                    // Required for values to be rendered
                    Size size = new Size(cube.Width, cube.Height);
                    // A control that is never placed in a window gets no layout pass, so measure,
                    // arrange and update are forced before encoding, or the image would contain no
                    // rendered values.
                    cube.Measure(size);
                    cube.Arrange(new Rect(size));
                    cube.UpdateLayout();
                    cube.ForceRender();

                    // Returns the path of the PNG written into the session's folder; an exception
                    // leaves cubeImageFilename null.
                    cubeImageFilename = RenderedImageExporter.EncodeToPNGImage(cube, outputImageFolderPath);
                }
                catch (Exception ex)
                {
                    // This is a non-essential feature - all exceptions are handled internally, do not propagate further.
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.AuraDashboards, System.Diagnostics.EventLogEntryType.Warning, ex.ToString());
                }
                finally
                {
                    evt.Set();
                    // Shut down the dispatcher of this rendering thread
                    Dispatcher.CurrentDispatcher.InvokeShutdown();
                }
            });

            // Start, wait, close the event and join in the same order as CreateCubeVista.
            wpfThread.Name = "StatisticsCubeNonVistaThread";
            wpfThread.SetApartmentState(ApartmentState.STA);
            wpfThread.IsBackground = true;
            wpfThread.Start();
            evt.WaitOne();
            evt.Close();
            evt.Dispose();
            wpfThread.Join();

            if (cubeImageFilename != null)
            {
                // Return the part that is publicly visble (images folder)
                return System.IO.Path.GetFileName(cubeImageFilename);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Updates the main pane data
        /// </summary>
        public void UpdateCube(bool update)
        {
            // Requires the global 3D setting; when it is off, or rendering yields no file, only
            // LabelNoCube is made visible and ImageCube's visibility is left as it was.
            if (RealtimeDashboard.ThreeDimensionsEnabled)
            {
                string cubeUrl = CreateCube(update, ViewID);

                // The URL joins TemporaryImagesFolderName, the session id and the file name; no
                // separator is added after the folder name, so the folder name must end with one
                // to match the folder the renderer wrote to.
                if (!string.IsNullOrEmpty(cubeUrl))
                {
                    // Hide the "cube not available" label
                    this.LabelNoCube.Visible = false;

                    // Add the cube image URL
                    this.ImageCube.ImageUrl = RealtimeDashboard.TemporaryImagesFolderName + SessionState.SessionId + "/" + cubeUrl;

                    this.ImageCube.Visible = true;
                }
                else
                {
                    // Show the "cube not available" label
                    this.LabelNoCube.Visible = true;
                }
            }
            else
            {
                // Show the "cube not available" label
                this.LabelNoCube.Visible = true;
            }
        }

        /// <summary>
        /// Removes the oldest point at index 0, not the newest, by copying elements 1 to
        /// MaxDataPoints-1 forward; with MaxDataPoints 3, [a,b,c] becomes [b,c], and the caller
        /// then appends d to give [b,c,d].
        /// </summary>
        private static void DropLastElement(List<System.Windows.Media.Media3D.Point3D> statValues)
        {
            // The list must hold at least MaxDataPoints elements, which BuildPoints checks before
            // calling.
            System.Windows.Media.Media3D.Point3D[] points = new System.Windows.Media.Media3D.Point3D[RealtimeDashboard.MaxDataPoints];

            // Make sure we preserve the Z order
            statValues.CopyTo(1, points, 0, RealtimeDashboard.MaxDataPoints - 1);

            // The list is cleared and refilled in place, so the caller's reference stays valid and
            // keeps the shifted points in order.
            statValues.Clear();

            for (int i = 0; i < RealtimeDashboard.MaxDataPoints - 1; ++i)
            {
                statValues.Add(points[i]);
            }
        }

        /// <summary>
        /// Setting the entry to null makes the next BuildPoints call start a new history from the
        /// first valid point.
        /// </summary>
        private void ClearChartData()
        {
            SessionStateManager.Set(m_sessionPointsKey + RegistrationId + DashboardPane.Location.ToString(), null);
        }

        /// <summary>
        /// Per-request display data: names and format flags are filled by Page_Load or
        /// Page_PreRender, and each number matches the axis of the same number.
        /// </summary>
        private  string m_targetName1 = string.Empty;
        private string m_statName1 = string.Empty;
        private bool m_floatingPoint1 = false;
        private bool m_percentage1 = false;
        private string m_targetName2 = string.Empty;
        private string m_statName2 = string.Empty;
        private bool m_floatingPoint2 = false;
        private bool m_percentage2 = false;
        private string m_targetName3 = string.Empty;
        private string m_statName3 = string.Empty;
        private bool m_floatingPoint3 = false;
        private bool m_percentage3 = false;

        /// <summary>
        /// These start false on every request and are set only by BuildPoints when a statistic is
        /// reported as a time span.
        /// </summary>
        private bool m_timespan1 = false;
        private bool m_timespan2 = false;
        private bool m_timespan3 = false;

        /// <summary>
        /// The full session key is this prefix plus RegistrationId plus the pane location, so a new
        /// registration or a different location starts a separate history.
        /// </summary>
        private const string m_sessionPointsKey = "ScatterCubePoints_";

        /// <summary>
        /// Builds the points from raw data
        /// </summary>
        /// <returns>A colleciton of points for rendering</returns>
        private List<System.Windows.Media.Media3D.Point3D> BuildPoints(bool update, int viewId)
        {
            // Returns the point history to plot; an empty list is returned when the response holds
            // fewer than three results or the first response is invalid.
            List<System.Windows.Media.Media3D.Point3D> statValues = new List<System.Windows.Media.Media3D.Point3D>();
            
            // Get the statistics values
            RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(new Guid(RegistrationId), TimerCube.Interval, viewId);
            // At least three results are needed, one for each axis; otherwise no point is made and
            // the stored history is not read.
            if (response.ViewerStatistics != null && response.ViewerStatistics.StatisticsResult != null && response.ViewerStatistics.StatisticsResult.Count > 2)
            {
                StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(false, 0);
                
                bool timeSpan;
                // Each axis value is found by its statistic id and hunt group; GetPlotValue
                // converts the result using the statistic's lookup entry.
                StatResult statResult = response.ViewerStatistics.StatisticsResult.Find(Statistic1Id, StatGroup.HuntGroup, HuntGroup1Id, 0);
                float x = RealtimeDashboard.GetPlotValue(statResult, stats.Find(Statistic1Id), out timeSpan);

                // Time-span statistics turn off floating-point formatting for their axis, so the
                // axis is shown in the time-span format.
                if (timeSpan)
                {
                    m_timespan1 = true;
                    m_floatingPoint1 = false;
                }

                statResult = response.ViewerStatistics.StatisticsResult.Find(Statistic2Id, StatGroup.HuntGroup, HuntGroup2Id, 0);
                float y = RealtimeDashboard.GetPlotValue(statResult, stats.Find(Statistic2Id), out timeSpan);

                if (timeSpan)
                {
                    m_timespan2 = true;
                    m_floatingPoint2 = false;
                }

                statResult = response.ViewerStatistics.StatisticsResult.Find(Statistic3Id, StatGroup.HuntGroup, HuntGroup3Id, 0);
                float z = RealtimeDashboard.GetPlotValue(statResult, stats.Find(Statistic3Id), out timeSpan);

                if (timeSpan)
                {
                    m_timespan3 = true;
                    m_floatingPoint3 = false;
                }

                System.Windows.Media.Media3D.Point3D mediaPoint = new System.Windows.Media.Media3D.Point3D(x, y, z);

                // With no stored history only a valid response starts one, storing a one-point
                // list; an invalid first response stores nothing.
                if (SessionStateManager.Get(m_sessionPointsKey + RegistrationId + DashboardPane.Location.ToString()) == null)
                {
                    // Only add value if it's valid 
                    if (response.IsValid)
                    {
                        // The list is stored in the session right after this, so later ticks
                        // extend it and it lasts only as long as the session.
                        statValues.Add(mediaPoint);

                        // Save this for the next time refresh (works as long as session is valid - otherwise, it starts over (filling up the screen again)
                        SessionStateManager.Set(m_sessionPointsKey + RegistrationId + DashboardPane.Location.ToString(), statValues);
                    }
                }
                else
                {
                    // The stored list is changed in place below and is not stored again here.
                    statValues = (List<System.Windows.Media.Media3D.Point3D>)SessionStateManager.Get(m_sessionPointsKey + RegistrationId + DashboardPane.Location.ToString());

                    // With update false, as on an image click, the stored history is returned
                    // unchanged and the new reading is not added.
                    if (update && response.IsValid)
                    {
                        // When the history is full, the oldest point is dropped first, so the
                        // count never rises above MaxDataPoints.
                        if (RealtimeDashboard.MaxDataPoints == statValues.Count)
                        {
                            DropLastElement(statValues);
                            statValues.Add(mediaPoint);
                        }
                        else
                        {
                            statValues.Add(mediaPoint);
                        }
                    }
                }
            }

            return statValues;
        }

        /// <summary>
        /// Loads the text shown when no cube is available and the image's tooltip from string
        /// resources.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            this.LabelNoCube.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_37");
            this.ImageCube.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_3");
        }

        /// <summary>
        /// Handles the Click event of the ImageCube control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ImageCube_Click(object sender, System.EventArgs e)
        {
            // Toggles surface plotting, redraws without adding a point, and saves the choice to
            // the pane definition so later loads read it back.
            Exception unhandledEx = null;
            try
            {
                // The toggle is kept in ViewState, so it holds across later timer postbacks.
                SurfacePlot = !SurfacePlot;

                // Passing false redraws the current history in the new style without appending the
                // latest reading.
                UpdateCube(false);

                // This replaces the entire PaneProperties string with "SurfacePlot=True" or
                // "SurfacePlot=False", which Page_PreRender parses back.
                this.PaneDefinition.PaneProperties = "SurfacePlot=" + SurfacePlot.ToString();

                // The definition is serialized into the pane and saved, so the choice persists
                // beyond this session.
                DashboardPane.PaneDefinition = DashboardDefinitionManager.Serialize(this.PaneDefinition);
                WebController.UpdateDashboardPane(this.DashboardPane);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                unhandledEx = ex;
            }
            finally
            {
                if (unhandledEx != null)
                {
                    WebController.ReportError(unhandledEx);
                }
            }
        }

        /// <summary>
        /// Handles the Tick event of the TimerCube control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void TimerCube_Tick(object sender, System.EventArgs e)
        {
            // Each tick appends the latest reading and redraws, then may recalculate the interval.
            Exception unhandledEx = null;
            try
            {
                // Page_Load has already refilled the axis names and flags on this postback, so the
                // render uses current labels.
                UpdateCube(true);

                // Attempt to increase refresh rate if the current rate is now longer than the max
                if (2 * RealtimeDashboard.MinimumUpdateIntervalMs >= TimerCube.Interval)
                {
                    // Recalculates when the interval is at most twice the minimum: with a minimum
                    // of 1000 ms, an interval of 2000 ms is replaced by the value derived from the
                    // time period, while 2500 ms is left as it is.
                    TimePeriod = PaneDefinition.TimePeriod;
                    TimerCube.Interval = DashboardTimeUtility.CalculateInterval(TimePeriod, RealtimeDashboard.MaxDataPoints, RealtimeDashboard.MinimumUpdateIntervalMs);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                unhandledEx = ex;
            }
            finally
            {
                if (unhandledEx != null)
                {
                    WebController.ReportError(unhandledEx);
                }
            }
        }

        #endregion
    }
}
