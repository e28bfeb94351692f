/*
 * Code-behind for a supervisor's realtime dashboard page. It fills three chart panes (large, small
 * top and small bottom) with user controls chosen from stored pane records, and adds a bottom
 * ticker of alarm and queue statistics that the browser polls. Settings are read once from
 * appSettings in the static constructor into static read-only values, which pane controls reach
 * through public static properties and through helpers such as CreateChartBase, ExportChartImage
 * and GetPlotValue. On each request, Page_Init resolves the supervisor's first view and builds the
 * panes, and Page_Load registers statistics and writes scripts on a first load. Page_PreRender
 * then rebuilds the panes in update mode, re-registers statistics after a ticker selection change,
 * and emits the polling script. Registration ids and ticker selections travel between postbacks in
 * ViewState, while pane definitions corrected during rendering are queued in m_updatePanes and
 * saved at the end of LoadDashboardPanes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Collections;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Script.Services;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.RichPresentation;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class RealtimeDashboard : BasePage
    {
        /// <summary>
        /// Supervisor id copied from the session in Page_Init. Every later WebController lookup on
        /// this request uses it, so it must be set before LoadDashboardPanes or either registration
        /// method runs.
        /// </summary>
        private int m_userId;
        /// <summary>
        /// Conversion constants exposed for code outside this class; none of the methods in this
        /// class reads them.
        /// </summary>
        public const int MILLSECONDS_IN_SECOND = 1000;

        public const int MILLSECONDS_IN_MINUTE = 60000;

        /// <summary>
        /// Number of X-axis minutes threshold to render on the seconds basis
        /// </summary>
        public const int X_AXIS_MINUTES_TO_RENDER_SECONDS = 2;

        /// <summary>
        /// ViewState keys for per-page state carried across postbacks. Each property getter below
        /// falls back to an empty or zero value when its key is absent, so a changed key name reads
        /// as no state on the next postback.
        /// </summary>
        private const string m_viewIdStateKey = "ViewId";
        private const string m_registrationIdsStateKey = "AlarmViewer_RegistrationIds";
        private const string m_viewIndexesStateKey = "AlarmViewer_ViewIndexes";
        private const string m_viewIdsStateKey = "AlarmViewer_ViewIds";
        private const string m_viewComponentsStateKey = "AlarmViewer_ViewComponents";
        private const string m_agentHuntGroupIdsStateKey = "AlarmViewer_AgentHuntGroupIds";
        private const string m_targetIdsStateKey = "AlarmViewer_TargetIds";

        /// <summary>
        /// Keys for the ticker selection (statistic ids and queue ids) and for the single
        /// registration that covers their cross product.
        /// </summary>
        private const string m_statisticsStateKey = "AlarmViewer_Statistics";
        private const string m_statisticsQueuesStateKey = "AlarmViewer_StatisticsQueues";
        private const string m_statisticsRegistrationIdsStateKey = "AlarmViewer_StatisticsRegistrationId";

        /// <summary>
        /// Number of statistic and queue slots InitializePane fills in a pane definition. With 3, a
        /// definition holding one statistic gets two more, taken from the pane's DefaultStatistics
        /// or set to 0.
        /// </summary>
        private const int m_defaultStatisticsQueuesCount = 3;

        /// <summary>
        /// Fallbacks used when the matching appSettings key is absent; the static constructor
        /// overwrites them. A refresh interval of 0 means WriteClientScripts emits no auto-refresh
        /// script.
        /// </summary>
        private const int m_defaultMaxDataPoints = 360;
        private const int m_defaultMinUpdateInterval = 10000;
        private const int m_defaultRefreshInterval = 0;
        private const bool m_default3dEnabled = true;
        
        /// <summary>
        /// Defaults for the ticker poll interval and for value display. GetPlotValue rounds to 1
        /// decimal place, and the formatter string is only exposed through ValueFormatter.
        /// </summary>
        private const int m_defaultAlarmsUpdateIntervalMs = 60000;
        private const string m_defaultValueFormatter = "0.0";
        private const int m_defaultValueRounding = 1;

        /// <summary>
        /// Wait applied before the background cleanup thread deletes images; the synchronous path
        /// passes 0 instead.
        /// </summary>
        private const int m_deleteImageDelayMs = 2000;
        private const string IMAGE_FILE_EXTENSION = ".png";

        /// <summary>
        /// Effective settings shared by all requests in the AppDomain. Static readonly fields may
        /// still be assigned in the static constructor, and that is where configured values replace
        /// the defaults.
        /// </summary>
        private static readonly int m_alarmsUpdateIntervalMs = m_defaultAlarmsUpdateIntervalMs;
        private static readonly string m_valueFormatter = m_defaultValueFormatter;
        private static readonly int m_valueRounding = m_defaultValueRounding;
        /// <summary>
        /// Set by the ticker list change handlers during postback event processing, which runs
        /// between Page_Load and Page_PreRender. PreRender then re-registers statistics and
        /// rebuilds the ticker.
        /// </summary>
        private bool m_alarmsUpdated = false;
        /// <summary>
        /// Starts true and is cleared in Page_Init, on a first load only, when the supervisor has
        /// no hunt groups. While false, the page skips panes, registration and rendering and shows
        /// only the failure label.
        /// </summary>
        private bool m_initialized = true;

        private static readonly int m_maxDataPoints = m_defaultMaxDataPoints;
        private static readonly int m_minUpdateInterval = m_defaultMinUpdateInterval;
        private static readonly int m_refreshInterval = m_defaultRefreshInterval;
        private static readonly bool m_3dEnabled = m_default3dEnabled;

        /// <summary>
        /// Last exception caught by the static web methods, which have no page to report through.
        /// Being static, it holds the most recent failure from any session, and nothing in this
        /// class resets it.
        /// </summary>
        private static Exception m_webMethodException;

        /// <summary>
        /// Pane definitions corrected by InitializePane during this request, keyed by location.
        /// LoadDashboardPanes writes them back through UpdateDashboardPane and then clears the
        /// dictionary, so each location appears at most once per pass.
        /// </summary>
        private readonly Dictionary<PaneLocation, string> m_updatePanes = new Dictionary<PaneLocation,string>();
        /// <summary>
        /// Stored Bottom pane record that holds the ticker's queue and statistic selection.
        /// LoadDashboardPanes sets it when such a record exists; otherwise a change handler creates
        /// it on the first selection change.
        /// </summary>
        private DashboardPane m_tickerPane = null;
        private DashboardPaneDefinition m_tickerPaneDefinition = null;
  
        /// <summary>
        /// Physical path of the temporary images folder, resolved on the first initialized
        /// Page_Init. Until then, both DeleteDashboardImages overloads do nothing.
        /// </summary>
        private static string m_temporaryImagesFolderPath = null;
        /// <summary>
        /// Virtual root under which each session gets its own subfolder, named by session id.
        /// </summary>
        public static readonly string TemporaryImagesFolderName = @"~/supervisor/dashboard/images/";

        /// <summary>
        /// Controls declared in the page markup, matched by ID.
        /// </summary>
        protected ScriptManagerProxy ScriptManager1;
        protected UpdatePanel UpdatePanel3;
        protected Panel PanelAlarmsContent;
        protected System.Web.UI.WebControls.Image ImageAlarmQueue;
        protected System.Web.UI.WebControls.Image ImageAlarmStatistic;
        protected Label LabelFailure;
        protected Panel Panel1;
        protected UpdatePanel UpdatePanelLargePane;
        protected Panel PanelLargePaneHeader;
        protected Panel PanelLargePane;
        protected Panel Panel2;
        protected UpdatePanel UpdatePanel1;
        protected Panel PanelSmallPaneTopHeader;
        protected Panel PanelSmallPaneTop;
        protected Panel Panel4;
        protected UpdatePanel UpdatePanel2;
        protected Panel PanelSmallPaneBottomHeader;
        protected Panel PanelSmallPaneBottom;

        /// <summary>
        /// Runs once per AppDomain before the type is first used. Each setting is applied only if
        /// its key exists. A malformed value makes int.Parse or bool.Parse throw, which skips every
        /// setting after it and leaves those at their defaults; the exception is logged and
        /// reported.
        /// </summary>
        static RealtimeDashboard()
        {
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings["DashboardAlarmUpdateIntervalMs"] != null)
                {
                    m_alarmsUpdateIntervalMs = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DashboardAlarmUpdateIntervalMs"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticFormatter"] != null)
                {
                    m_valueFormatter = System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticFormatter"];
                }
                if (System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticRounding"] != null)
                {
                    m_valueRounding = int.Parse(System.Configuration.ConfigurationManager.AppSettings["ViewerStatisticRounding"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["DashboardMaximumDataPointCount"] != null)
                {
                    m_maxDataPoints = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DashboardMaximumDataPointCount"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["DashboardMinimumUpdateIntervalMs"] != null)
                {
                    m_minUpdateInterval = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DashboardMinimumUpdateIntervalMs"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["DashboardRefreshIntervalMs"] != null)
                {
                    m_refreshInterval = int.Parse(System.Configuration.ConfigurationManager.AppSettings["DashboardRefreshIntervalMs"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["Dashboard3DEnabled"] != null)
                {
                    m_3dEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["Dashboard3DEnabled"]);
                }
                // ShutdownFileMonitoring runs when the key is missing or parses as true; only an
                // explicit false leaves file monitoring on.
                if (System.Configuration.ConfigurationManager.AppSettings["SuspendDomainWatcherEnabled"] != null)
                {
                    if (bool.Parse(System.Configuration.ConfigurationManager.AppSettings["SuspendDomainWatcherEnabled"]))
                    {
                        DomainUnloadWatcher.ShutdownFileMonitoring();
                    }
                }
                else
                {
                    DomainUnloadWatcher.ShutdownFileMonitoring();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Subscribing in PreInit means the Init, Load and PreRender events of this same request
        /// all reach the handlers below.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the dynamic pane controls are recreated
        /// before ViewState and postback data are restored. Their state and events depend on that
        /// order.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                m_userId = SessionState.UserId;

                SetUpLocalisedStrings();

                // The first of the supervisor's views becomes the page's ViewId, which is used for
                // the ticker's stat requests and handed to each pane. With no views, the throw
                // lands in the catch below, which logs and reports it.
                var viewsCollection = WebController.GetViewsForSupervisor(m_userId);

                if (viewsCollection.Count > 0)
                    this.ViewId = viewsCollection[0].ViewId;
                else
                    throw new ApplicationException("Supervisor view is invalid");

                // First load only: check hunt groups, restyle the content panel and make sure this
                // session's image folder exists.
                if (!IsPostBack)
                {
                    var huntGroupList = WebController.GetHuntGroupsForSupervisor(m_userId, true);
                    // With no hunt groups, the failure text is shown and m_initialized is cleared,
                    // which suppresses the rest of the setup on this request. Execution still
                    // continues to the folder creation below.
                    if (huntGroupList.Count == 0)
                    {
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_59");
                        m_initialized = false;

                    }

                    Panel panelContent = GetContentPanel();
                    if (null != panelContent)
                        panelContent.CssClass = "restyle_contentmain";

                    // Ensure dashboard image temporary folder exists for current active session
                    string imagesFolderPath = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
                    // One folder per session id lets DeleteDashboardImages(string, bool) remove
                    // one session's charts without touching other sessions. CreateDirectory is
                    // skipped when the folder already exists.
                    string sessionImageFolder = Path.Combine(imagesFolderPath, SessionState.SessionId);
                    if (!Directory.Exists(sessionImageFolder))
                        Directory.CreateDirectory(sessionImageFolder);
                }
                // With false, the panes are built without acting on header type changes. The
                // PreRender pass calls LoadDashboardPanes again with true, after postback events
                // have set the header flags.
                if (m_initialized)
                {
                    LoadDashboardPanes(false);
                    // The physical folder path is cached statically by the first request that gets
                    // here. MapPath of this fixed virtual path gives the same result for every
                    // session of the application.
                    if (m_temporaryImagesFolderPath == null) m_temporaryImagesFolderPath = System.Web.HttpContext.Current.Server.MapPath(TemporaryImagesFolderName);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// On a first load, registers alarm and ticker statistics with the statistics service and
        /// writes the refresh script. On every initialized request, it rebuilds the two ticker
        /// selection lists so that their change events can fire during postback processing, which
        /// follows Load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack && m_initialized)
                {
                    RegisterAlarmStatistics();

                    RegisterStatistics();

                    WriteClientScripts();
                }
                if (m_initialized)
                {
                    var huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);

                    var queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);

                    // With false, the list items are refilled without ticking any of them; the
                    // PreRender call passes true to tick the choices stored in ViewState.
                    RenderStatistics(false, huntGroups, queueStatistics);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Runs after postback events, so it sees m_alarmsUpdated and any header changes. It
        /// reloads the panes in update mode, refreshes the ticker lists with their selections, and,
        /// on a first load or after a selection change, re-registers statistics and rebuilds the
        /// alarm ticker.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (m_initialized)
                {
                    LoadDashboardPanes(true);

                    var huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);
                    var queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
                    
                    RenderStatistics(true, huntGroups, queueStatistics);

                    // On a first load, registration already happened in Page_Load, so here it
                    // repeats only when a ticker list changed. RenderAlarms runs in both cases and
                    // is skipped on other postbacks.
                    if (!IsPostBack || m_alarmsUpdated)
                    {
                        if (m_alarmsUpdated)
                        {
                            RegisterAlarmStatistics();

                            RegisterStatistics();
                        }
                        RenderAlarms();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        public override int HelpPageID
        {
            get { return 2009; }
        }

        public override bool MobileVariantExists
        {
            get { return true; }
        }

        /// <summary>
        /// Exposes the last failure recorded by CancelAlarm or DebugSnapshot.
        /// </summary>
        public static Exception WebMethodException
        {
            get { return m_webMethodException; }
        }

        /// <summary>
        /// Limits read from config: MaxDataPoints falls back to 360 and MinimumUpdateIntervalMs to
        /// 10000 when their keys are missing. Neither is read within this class.
        /// </summary>
        public static int MaxDataPoints
        {
            get { return m_maxDataPoints; }
        }

        public static int MinimumUpdateIntervalMs
        {
            get { return m_minUpdateInterval; }
        }

        /// <summary>
        /// Fixed chart sizes in pixels. CreateChartBase uses the width and picks the large height
        /// only for PaneLocation.Large; the cube sizes are not read in this class.
        /// </summary>
        public static int ImageWidthPixels
        {
            get { return 450; }
        }

        public static int ImageHeightSmallPixels
        {
            get { return 200; }
        }

        public static int ImageHeightLargePixels
        {
            get { return 350; }
        }

        public static int CubeSmallSizePixels
        {
            get { return 200; }
        }

        public static int CubeLargeSizePixels
        {
            get { return 440; }
        }

        /// <summary>
        /// Static, so shared by all requests. Each run of LoadDashboardPanes replaces it with a
        /// fresh list of the pane types placed on that page that don't permit duplicates.
        /// </summary>
        public static List<PaneType> PaneTypes
        {
            get;
            set;
        }

        /// <summary>
        /// Format string from ViewerStatisticFormatter, defaulting to 0.0; it is not applied within
        /// this class.
        /// </summary>
        public static string ValueFormatter
        {
            get { return m_valueFormatter; }
        }

        public static int ValueRounding
        {
            get { return m_valueRounding; }
        }

        public static bool ThreeDimensionsEnabled
        {
            get { return m_3dEnabled; }
        }

        /// <summary>
        /// Deletes every file in one session's image folder and then the folder itself.
        /// sessionImageFolder is combined with the cached images root; when it is already an
        /// absolute path, as the other overload passes, Path.Combine returns it unchanged. Failures
        /// on single files are swallowed so the remaining files still get deleted, while failures
        /// of the enumeration or of Directory.Delete are only logged. With async set, the work runs
        /// on a background thread after 2000 ms; otherwise it runs inline with a zero sleep.
        /// </summary>
        public static void DeleteDashboardImages(string sessionImageFolder, bool async)
        {
            ParameterizedThreadStart t = new ParameterizedThreadStart(
                delegate(object param)
                {
                    try
                    {
                        // param is a boxed int: null skips the wait, and 0 sleeps for zero
                        // milliseconds.
                        if (param != null)
                            Thread.Sleep((int)param);

                        if (m_temporaryImagesFolderPath != null)
                        {
                            string theFolder = Path.Combine(m_temporaryImagesFolderPath, sessionImageFolder);

                            foreach (string file in Directory.EnumerateFiles(theFolder))
                            {
                                try { File.Delete(file); }
                                catch (Exception) { }
                            }
                            // A non-recursive Directory.Delete throws if any file survived the
                            // loop, and the outer catch logs that.
                            Directory.Delete(theFolder);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    }
                }
            );
            // A background thread does not keep the process alive, so pending cleanup can be
            // abandoned when the process shuts down.
            if (async)
            {
                Thread deleteFolderThread = new Thread(t) { Name = "DeleteDashboardImagesFolderThread", IsBackground = true };
                deleteFolderThread.Start(m_deleteImageDelayMs);
            }
            else
                t((object)0);
        }

        /// <summary>
        /// Removes all session image folders under the images root by calling the per-folder
        /// overload synchronously for each one, so the whole sweep runs on a single thread. With
        /// async set, the sweep starts on a background thread after the same 2000 ms delay.
        /// </summary>
        public static void DeleteDashboardImages(bool async)
        {
            ParameterizedThreadStart t = new ParameterizedThreadStart (
                delegate(object param)
                {
                    try
                    {
                        if (param != null)
                            Thread.Sleep((int)param);

                        if (m_temporaryImagesFolderPath != null)
                        {
                            foreach (string folder in Directory.GetDirectories(m_temporaryImagesFolderPath))
                            {
                                DeleteDashboardImages(folder, false);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    }
                }
            );
            if (async)
            {
                Thread deleteFolderThread = new Thread(t) { Name = "DeleteDashboardImagesThread", IsBackground = true };
                deleteFolderThread.Start(m_deleteImageDelayMs);
            }
            else
                t((object)0);
        }

        /// <summary>
        /// Builds the common chart shell: a white chart 450 pixels wide, 350 high for the Large
        /// location and 200 otherwise, with one chart area named CA and one series S bound to it.
        /// The caller gets the area, the series and three bold Segoe UI fonts (10, 9 and 8 pt)
        /// through out parameters, to add data and titles. The area's lighting and angles are set
        /// for 3D rendering, but 3D itself is not switched on here.
        /// </summary>
        public static Chart CreateChartBase(PaneLocation location, out ChartArea chartArea, out Series chartSeries, out Font largeFont, out Font smallFont, out Font tinyFont)
        {
            Chart chart = new Chart();
            chart.Width = Unit.Pixel(ImageWidthPixels);
            if (location != PaneLocation.Large)
                chart.Height = Unit.Pixel(ImageHeightSmallPixels);
            else
                chart.Height = Unit.Pixel(ImageHeightLargePixels);
            chart.TextAntiAliasingQuality = TextAntiAliasingQuality.Normal;
            chart.BackSecondaryColor = Color.White;
            chart.BackColor = Color.White;
            chart.BackGradientStyle = GradientStyle.TopBottom;
            chart.BorderColor = Color.DimGray;
            chart.BorderWidth = 0;
            chart.BorderSkin.SkinStyle = BorderSkinStyle.None;

            // The series must name CA to plot in this area. Both names are fixed, so a caller
            // adding more areas or series must pick other names.
            chartArea = new ChartArea("CA");
            chart.ChartAreas.Add(chartArea);
            chartArea.BorderWidth = 0;
            chartArea.ShadowOffset = 0;
            chartArea.ShadowColor = Color.White;
            chartArea.BackColor = Color.White;
            chartArea.Area3DStyle.LightStyle = LightStyle.Realistic;
            chartArea.Area3DStyle.Inclination = 30;
            chartArea.Area3DStyle.Rotation = 30;
            chartArea.Area3DStyle.IsRightAngleAxes = true;

            chartSeries = new Series("S");
            chartSeries.ChartArea = "CA";
            chartSeries.BorderWidth = 2;
            chart.Series.Add(chartSeries);
            
            chartSeries.XAxisType = AxisType.Primary;
            chartSeries.YAxisType = AxisType.Primary;

            chartArea.AxisX.MajorGrid.Enabled = true;
            chartArea.AxisX.MinorGrid.Enabled = false;
            chartArea.AxisY.MajorGrid.Enabled = true;
            chartArea.AxisY.MinorGrid.Enabled = false;

            largeFont = new Font("Segoe UI", 10, FontStyle.Bold);
            smallFont = new Font("Segoe UI", 9, FontStyle.Bold);
            tinyFont = new Font("Segoe UI", 8, FontStyle.Bold);

            // Axis titles use the 9 pt font and axis labels the 8 pt font; largeFont is only
            // handed back to the caller.
            chartArea.AxisX.TitleFont = smallFont;
            chartArea.AxisY.TitleFont = smallFont;
            chartArea.AxisX.LabelStyle.Font = tinyFont;
            chartArea.AxisY.LabelStyle.Font = tinyFont;

            return chart;
        }

        /// <summary>
        /// Writes the chart as a PNG to a new GUID-named file in basePath and returns the full file
        /// path. The random name keeps concurrent renders into one folder from colliding. basePath
        /// must already exist, because File.Create does not create folders.
        /// </summary>
        public static string ExportChartImage(Chart chart, string basePath)
        {
            string fileName = Guid.NewGuid().ToString() + IMAGE_FILE_EXTENSION;

            // Create file in desired base path           
            string binFile = Path.Combine(basePath, fileName);

            using (Stream stream = File.Create(binFile))
            {
                chart.SaveImage(stream, ChartImageFormat.Png);
                stream.Close();
            }

            return binFile;
        }

        /// <summary>
        /// Turns one statistic result into a float to plot. Agent state takes precedence over queue
        /// state; either one becomes the seconds elapsed since its StartDate when a start date is
        /// set, or its activity id otherwise. A plain statistic is rounded to m_valueRounding
        /// decimals with banker's rounding, so with the default of 1, 0.25 becomes 0.2 and 0.75
        /// becomes 0.8. isTimespan comes from the lookup and is forced true whenever a state
        /// duration is returned, and a null result plots as 0.
        /// </summary>
        public static float GetPlotValue(StatResult result, StatLookup statistic, out bool isTimespan)
        {
            if (statistic != null)
                isTimespan = statistic.IsTimespan;
            else
                isTimespan = false;

            float value;
            if (result != null)
            {
                if (result.agState != null)
                {
                    if (DateTime.MinValue != result.agState.StartDate)
                    {
                        // The difference is taken against DateTime.Now, so StartDate must be local
                        // time for the seconds to be right; a start 90 s ago plots as 90.
                        TimeSpan diff = DateTime.Now - result.agState.StartDate;
                        value = (float)diff.TotalSeconds;
                        isTimespan = true;
                    }
                    else
                        value = result.agState.ActivityId;
                }
                else if (result.hgState != null)
                {
                    if (DateTime.MinValue != result.hgState.StartDate)
                    {
                        value = (float)(DateTime.Now - result.hgState.StartDate).TotalSeconds;
                        isTimespan = true;
                    }
                    else
                        value = result.hgState.ActivityId;
                }
                else
                    value = (float)Math.Round(result.StatValue, m_valueRounding, MidpointRounding.ToEven);
            }
            else
                value = 0;

            return value;
        }

        /// <summary>
        /// Maps an index to a fixed colour. Indexes with no case, including 0, 8 and 10 to 14,
        /// return Color.Empty, and 2 and 17 both give Brown.
        /// </summary>
        public static System.Drawing.Color GetChartColour(int index)  
        {  
            System.Drawing.Color colour;
            switch (index)  
            {
                case 1: colour =  System.Drawing.Color.Blue;
                    break;  
                case 2: colour =  System.Drawing.Color.Brown;
                    break;  
                case 3: colour =  System.Drawing.Color.Cyan;  
                    break;  
                case 4: colour =  System.Drawing.Color.DimGray;  
                    break;  
                case 5: colour =  System.Drawing.Color.Green;  
                    break;  
                case 6: colour =  System.Drawing.Color.Magenta;  
                    break;  
                case 7: colour =  System.Drawing.Color.Orange;  
                    break;  
                case 9: colour =  System.Drawing.Color.Red;
                    break;  
                case 15: colour =  System.Drawing.Color.Yellow;
                    break;  
                case 16: colour =  System.Drawing.Color.Lime;
                    break;  
                case 17: colour =  System.Drawing.Color.Brown;
                    break;  
                case 18: colour =  System.Drawing.Color.Gold;
                    break;  
                case 19: colour =  System.Drawing.Color.WhiteSmoke;
                    break;  
                case 20: colour =  System.Drawing.Color.Black;
                    break;
                default: colour = System.Drawing.Color.Empty;
                    break;  
            }

            return colour;  
        }

        /// <summary>
        /// Page method called from client script. It marks one alarm as cancelled in session state
        /// with the given status and flags its stat group, so the next ticker render picks up the
        /// change. It does nothing for an expired session, and random is not read. Errors are
        /// logged and kept in WebMethodException rather than thrown to the caller.
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static void CancelAlarm(int alarmId, int targetId, int parentId, int targetGroup, int alarmStatus, int random)
        {
            try
            {
                if (!SessionState.IsExpired)
                {
                    SessionState.SetAlarmCancelled(alarmId, targetId, parentId, true);
                    SessionState.SetAlarmCancelledStatus(alarmId, targetId, parentId, (AlarmStatus)alarmStatus);
                    // targetGroup is cast straight to StatGroup and alarmStatus to AlarmStatus
                    // without range checks, so an out-of-range integer passes through as an
                    // unnamed enum value.
                    SessionState.SetAlarmCancelledUpdated((StatGroup)targetGroup, true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                m_webMethodException = ex;
            }
        }

        /// <summary>
        /// Page method without session access that writes diagnostic output for one statistics
        /// registration. contextKey must be a GUID string; new Guid throws on any other format, and
        /// that lands in the catch. Values are fetched at the manager's current update interval and
        /// written under the application root only when the result is valid and carries statistics.
        /// </summary>
        [WebMethod(EnableSession = false)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static void DebugSnapshot(string contextKey, int random)
        {
            try
            {
                if (!string.IsNullOrEmpty(contextKey))
                {
                    Guid registrationId = new Guid(contextKey);

                    var result = WebController.GetStatisticValues(registrationId, RealtimeStatisticsManager.Instance.UpdateIntervalMs, 0);
                    if ((null != result.ViewerStatistics) && (result.IsValid))
                    {
                        RealtimeStatisticsDiagnostics.PerformSnapshotDiagnosticOutput(result.ViewerStatistics, registrationId,
                            0, DateTime.MinValue, HttpContext.Current.Server.MapPath("~"));
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                m_webMethodException = ex;
            }
        }

        /// <summary>
        /// Kept in ViewState so postbacks keep the view chosen on the first load; an absent value
        /// reads as 0. The getter reparses through ToString, so a value stored as a string is
        /// accepted as well.
        /// </summary>
        internal int ViewId
        {
            get
            {
                if (null != this.ViewState[m_viewIdStateKey])
                    return int.Parse(this.ViewState[m_viewIdStateKey].ToString());
                else
                    return 0;
            }
            set
            {
                this.ViewState[m_viewIdStateKey] = value;
            }
        }

        /// <summary>
        /// Alarm ticker registration ids, parallel by position to AlarmViewIndexes, AlarmViewIds,
        /// AlarmViewComponents, AlarmAgentHuntGroupIds and AlarmTargetIds. RenderAlarms walks all
        /// six with one shared index, so they must be set together, as RegisterAlarmStatistics
        /// does. When the key is absent, the getter returns a new list that is not stored, so
        /// adding to it has no effect; assign the property instead.
        /// </summary>
        internal List<string> AlarmRegistrationIds
        {
            get
            {
                if (null != this.ViewState[m_registrationIdsStateKey])
                    return this.ViewState[m_registrationIdsStateKey] as List<string>;
                else
                    return new List<string>();
            }
            set
            {
                this.ViewState[m_registrationIdsStateKey] = value;
            }
        }

        /// <summary>
        /// Hunt group id for each alarm registration, at the same position as its id in
        /// AlarmRegistrationIds.
        /// </summary>
        internal List<int> AlarmAgentHuntGroupIds
        {
            get
            {
                if (null != this.ViewState[m_agentHuntGroupIdsStateKey])
                    return this.ViewState[m_agentHuntGroupIdsStateKey] as List<int>;
                else
                    return new List<int>();
            }
            set
            {
                this.ViewState[m_agentHuntGroupIdsStateKey] = value;
            }
        }

        /// <summary>
        /// Position, in GetViewsForSupervisor's collection, of the view each registration came
        /// from.
        /// </summary>
        internal List<int> AlarmViewIndexes
        {
            get
            {
                if (null != this.ViewState[m_viewIndexesStateKey])
                    return this.ViewState[m_viewIndexesStateKey] as List<int>;
                else
                    return new List<int>();
            }
            set
            {
                this.ViewState[m_viewIndexesStateKey] = value;
            }
        }

        /// <summary>
        /// View id for each registration; a view's id repeats once for each of its registrations.
        /// </summary>
        internal List<int> AlarmViewIds
        {
            get
            {
                if (null != this.ViewState[m_viewIdsStateKey])
                    return this.ViewState[m_viewIdsStateKey] as List<int>;
                else
                    return new List<int>();
            }
            set
            {
                this.ViewState[m_viewIdsStateKey] = value;
            }
        }

        /// <summary>
        /// View component for each registration, as reported by
        /// RealtimeRegistrationHelper.RegisterView.
        /// </summary>
        internal List<RealtimeViewComponent.ViewComponent> AlarmViewComponents
        {
            get
            {
                if (null != this.ViewState[m_viewComponentsStateKey])
                    return this.ViewState[m_viewComponentsStateKey] as List<RealtimeViewComponent.ViewComponent>;
                else
                    return new List<RealtimeViewComponent.ViewComponent>();
            }
            set
            {
                this.ViewState[m_viewComponentsStateKey] = value;
            }
        }

        /// <summary>
        /// Holds the StatGroup of each registration, in the same order as the other alarm lists.
        /// </summary>
        internal List<StatGroup> AlarmTargetIds
        {
            get
            {
                if (null != this.ViewState[m_targetIdsStateKey])
                    return this.ViewState[m_targetIdsStateKey] as List<StatGroup>;
                else
                    return new List<StatGroup>();
            }
            set
            {
                this.ViewState[m_targetIdsStateKey] = value;
            }
        }

        /// <summary>
        /// Queue ids ticked in the ticker's queue list. LoadDashboardPanes loads them from the
        /// stored Bottom pane and ListAlarmQueues_Changed replaces them; together with StatisticIds
        /// they define the requests RegisterStatistics builds.
        /// </summary>
        internal List<int> StatisticQueuesIds
        {
            get
            {
                if (null != this.ViewState[m_statisticsQueuesStateKey])
                    return this.ViewState[m_statisticsQueuesStateKey] as List<int>;
                else
                    return new List<int>();
            }
            set
            {
                this.ViewState[m_statisticsQueuesStateKey] = value;
            }
        }

        /// <summary>
        /// Statistic ids ticked in the ticker's statistic list; RegisterStatistics requests each
        /// one for every queue in StatisticQueuesIds.
        /// </summary>
        internal List<int> StatisticIds
        {
            get
            {
                if (null != this.ViewState[m_statisticsStateKey])
                    return this.ViewState[m_statisticsStateKey] as List<int>;
                else
                    return new List<int>();
            }
            set
            {
                this.ViewState[m_statisticsStateKey] = value;
            }
        }

        /// <summary>
        /// GUID string of the single ticker statistics registration, or empty when there is none.
        /// RegisterStatistics removes the old registration before adding a new one, so a page holds
        /// at most one.
        /// </summary>
        internal string StatisticsRegistrationId
        {
            get
            {
                if (null != this.ViewState[m_statisticsRegistrationIdsStateKey])
                    return this.ViewState[m_statisticsRegistrationIdsStateKey] as string;
                else
                    return string.Empty;
            }
            set
            {
                this.ViewState[m_statisticsRegistrationIdsStateKey] = value;
            }
        }

        /// <summary>
        /// Fires during postback event handling when the statistic list changes. It collects the
        /// ticked ids, stores them in ViewState, flags m_alarmsUpdated so PreRender re-registers,
        /// and saves them into the Bottom pane's definition. The list is found by ID under
        /// PanelAlarmsContent, so RenderStatistics must have recreated it in Page_Load before
        /// events run.
        /// </summary>
        protected void ListAlarmStatistics_Changed(object sender, EventArgs e)
        {
            try
            {
                TickListControl list = PanelAlarmsContent.FindControl(this.ID + "ListAlarmStatistics") as TickListControl;
                if (null != list)
                {
                    // Obtain selected items
                    List<int> selectedStatistics = new List<int>();
                    foreach (TickListControl.TickListItem item in list.Items)
                    {
                        if (item.Selected)
                        {
                            // Item values are the statistic ids written by RenderStatistics;
                            // int.Parse throws on anything else, and the catch logs it.
                            selectedStatistics.Add(int.Parse(item.Value));
                        }
                    }
                    StatisticIds = selectedStatistics;
                    // Reregister
                    m_alarmsUpdated = true;

                    // Save pane settings
                    if (null == m_tickerPane || null == m_tickerPaneDefinition)
                    {
                        // With no stored Bottom pane, a new ticker pane record is built for this
                        // supervisor with a fresh definition; only its Statistics list is filled
                        // here.
                        m_tickerPane = new DashboardPane();
                        m_tickerPane.SupervisorId = SessionState.UserId;
                        m_tickerPane.Location = PaneLocation.Bottom;
                        m_tickerPane.Type = PaneType.Ticker;
                        m_tickerPaneDefinition = new DashboardPaneDefinition();
                    }
                    // The whole definition is serialized, so a queue selection already held in
                    // this definition is saved alongside the new statistics.
                    m_tickerPaneDefinition.Statistics = selectedStatistics;
                    string paneDefinition = DashboardDefinitionManager.Serialize(m_tickerPaneDefinition);
                    m_tickerPane.PaneDefinition = paneDefinition;
                    WebController.UpdateDashboardPane(m_tickerPane);
                }

            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Counterpart of the statistic handler for the queue list: it stores the ticked hunt group
        /// ids as StatisticQueuesIds and in the definition's Queues, leaving the statistics part
        /// untouched.
        /// </summary>
        protected void ListAlarmQueues_Changed(object sender, EventArgs e)
        {
            try
            {
                TickListControl list = PanelAlarmsContent.FindControl(this.ID + "ListAlarmQueues") as TickListControl;
                if (null != list)
                {
                    // Obtain selected items
                    List<int> selectedQueues = new List<int>();
                    foreach (TickListControl.TickListItem item in list.Items)
                    {
                        if (item.Selected)
                        {
                            selectedQueues.Add(int.Parse(item.Value));
                        }
                    }
                    StatisticQueuesIds = selectedQueues;
                    // Reregister
                    m_alarmsUpdated = true;

                    // Save pane settings
                    if (null == m_tickerPane || null == m_tickerPaneDefinition)
                    {
                        m_tickerPane = new DashboardPane();
                        m_tickerPane.SupervisorId = SessionState.UserId;
                        m_tickerPane.Location = PaneLocation.Bottom;
                        m_tickerPane.Type = PaneType.Ticker;
                        m_tickerPaneDefinition = new DashboardPaneDefinition();
                    }
                    m_tickerPaneDefinition.Queues = selectedQueues;
                    string paneDefinition = DashboardDefinitionManager.Serialize(m_tickerPaneDefinition);
                    m_tickerPane.PaneDefinition = paneDefinition;
                    WebController.UpdateDashboardPane(m_tickerPane);
                }

            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Replaces the alarm ticker registrations. It removes every previous registration from the
        /// statistics service, then registers each of the supervisor's views. For each registration
        /// it keeps the view index, view id, component, hunt group and stat group in parallel
        /// ViewState lists, which RenderAlarms later combines.
        /// </summary>
        private void RegisterAlarmStatistics()
        {
            // Deregister existing registrations
            if (AlarmRegistrationIds.Count > 0)
            {
                List<string> arrRegistrationIds = AlarmRegistrationIds;
                foreach (string registrationId in arrRegistrationIds)
                {
                    WebController.RemoveViewerStatistics(new Guid(registrationId));
                }
                // If a later step throws, ViewState is left holding this empty list rather than
                // the ids just removed.
                AlarmRegistrationIds = new List<string>();
            }

            // Registration for each view (combine all supervisor's U+N/A views, then filter for configured alarms)
            List<string> registrationIds = new List<string>();
            List<int> indexes = new List<int>();
            List<int> viewIds = new List<int>();
            List<RealtimeViewComponent.ViewComponent> viewComponents = new List<RealtimeViewComponent.ViewComponent>();
            List<int> agentHuntGroups = new List<int>();
            List<StatGroup> targetIds = new List<StatGroup>();
            List<int> arrViewIds = new List<int>();
            List<int> arrIndexes = new List<int>();
            List<bool> arrHasTotal = new List<bool>();
            SupervisorViewsCollection svc = WebController.GetViewsForSupervisor(m_userId);
            // First pass: copy each view's id, position and HasTotal flag into parallel lists.
            for (int index = 0; index < svc.Count; index++)
            {
                SupervisorView sv = svc[index];
                arrViewIds.Add(sv.ViewId);
                arrIndexes.Add(index);
                arrHasTotal.Add(sv.HasTotal);
            }
            for (int nv = 0; nv < arrViewIds.Count; nv++)
            {
                int viewId = arrViewIds[nv];
                int viewIndex = arrIndexes[nv];
                // Register queue/agent state and call statistics
                List<int> huntGroupIds = new List<int>();
                List<StatGroup> registeredStatGroups = new List<StatGroup>();
                List<RealtimeViewComponent.ViewComponent> registeredViewComponents = new List<RealtimeViewComponent.ViewComponent>();

                // RegisterView fills the three output lists, one entry for each registration id it
                // returns, and uses the alarm poll interval.
                List<string> viewRegistrationIds = RealtimeRegistrationHelper.RegisterView(viewId,
                            huntGroupIds, registeredStatGroups, registeredViewComponents, m_alarmsUpdateIntervalMs, true, arrHasTotal[nv]);

                // A view's registrations are kept only when all four lists have the same non-zero
                // length, so the parallel state lists never misalign. For example, 3 ids with 3
                // hunt groups, 3 stat groups and 3 components add 3 entries to each list, while 3
                // ids with only 2 components add none.
                if (viewRegistrationIds.Count > 0 && huntGroupIds.Count == viewRegistrationIds.Count && registeredStatGroups.Count == viewRegistrationIds.Count && registeredViewComponents.Count == viewRegistrationIds.Count)
                {
                    agentHuntGroups.AddRange(huntGroupIds);
                    targetIds.AddRange(registeredStatGroups);
                    viewComponents.AddRange(registeredViewComponents);
                    foreach (string reg in viewRegistrationIds)
                    {
                        registrationIds.Add(reg);
                        indexes.Add(viewIndex);
                        viewIds.Add(viewId);
                    }
                }
            }
            // Set state
            AlarmRegistrationIds = registrationIds;
            // All six lists are written together after the loop, so they stay equal in length.
            AlarmViewIndexes = indexes;
            AlarmViewIds = viewIds;
            AlarmViewComponents = viewComponents;
            AlarmAgentHuntGroupIds = agentHuntGroups;
            AlarmTargetIds = targetIds;
        }

        /// <summary>
        /// Registers the ticker's own statistics as one request set: the cross product of selected
        /// queues and statistics, each a System hunt-group request for the page's view. With 2
        /// queues and 3 statistics it sends 6 requests. The previous registration is removed first.
        /// If either selection is empty, nothing new is registered and StatisticsRegistrationId
        /// stays empty.
        /// </summary>
        private void RegisterStatistics()
        {
            List<StatRequest> viewerStatistics = new List<StatRequest>();

            if (!string.IsNullOrEmpty(StatisticsRegistrationId))
            {
                WebController.RemoveViewerStatistics(new Guid(StatisticsRegistrationId));
                // Set to null, which the getter reports as empty.
                StatisticsRegistrationId = null;
            }

            foreach (int queueId in StatisticQueuesIds)
            {
                foreach (int statId in StatisticIds)
                {
                    StatRequest statRequest = new StatRequest();
                    statRequest.TargetId = queueId;
                    statRequest.StatGroupId = StatGroup.HuntGroup;
                    // StatId is a short, so an id above 32767 does not keep its value through this
                    // cast.
                    statRequest.StatId = (short)statId;
                    statRequest.ParentId = 0;
                    statRequest.ViewId = ViewId;
                    statRequest.CallType = CallStatType.System;
                    viewerStatistics.Add(statRequest);
                }
            }

            if (viewerStatistics.Count > 0)
            {
                RealtimeStatisticsManager.AddViewerStatisticsResponse stats = WebController.AddViewerStatistics(viewerStatistics, ViewId, RealtimeViewComponent.ViewComponent.None, m_alarmsUpdateIntervalMs);
                // An empty GUID from the service means the registration failed. A warning is
                // logged and no id is stored, so RenderAlarms passes an empty id on.
                Guid invalidId = Guid.Empty;
                if (!invalidId.Equals(stats.RegistrationId))
                    StatisticsRegistrationId = stats.RegistrationId.ToString();
                else
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
            }
        }

        /// <summary>
        /// On the first call in a request, creates the two hidden multi-select ticker lists
        /// (statistics and queues) and the popup extenders that show them under their icons; later
        /// calls reuse them. Each call then refills the items, and with update set, ticks the items
        /// whose ids are in ViewState. Controls are looked up by ID first because this runs twice
        /// per request, from Page_Load and from Page_PreRender.
        /// </summary>
        private void RenderStatistics(bool update, IEnumerable<HuntGroup> huntGroups, IEnumerable<StatLookup> queueStatistics)
        {
            TickListControl queueStatisticList = PanelAlarmsContent.FindControl(this.ID + "ListAlarmStatistics") as TickListControl;
            if (null == queueStatisticList)
            {
                queueStatisticList = new TickListControl();
                queueStatisticList.ID = this.ID + "ListAlarmStatistics";
                queueStatisticList.MultipleSelect = true;
                queueStatisticList.AutoPostBack = true;
                queueStatisticList.CssClass = "dashboardHeaderPanel";
                queueStatisticList.RowStyleClass = "shortcutMenuContent";
                queueStatisticList.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                // Hidden until its popup extender shows it. A click runs
                // cancelDashboardClientTimers before the autopostback.
                queueStatisticList.Attributes.Add("style", "display:none;");
                queueStatisticList.OnClientClick = "cancelDashboardClientTimers(true);";
                PanelAlarmsContent.Controls.Add(queueStatisticList);
            }
            
            // The handler is removed before the items are refilled and added again after, so
            // repeated calls in one request leave a single subscription.
            queueStatisticList.SelectedIndexChanged -= new EventHandler(ListAlarmStatistics_Changed);
            queueStatisticList.Items.Clear();
            foreach (StatLookup statistic in queueStatistics)
            {
                // Names may contain <br/> line breaks, which are replaced with spaces for the
                // single-line list.
                TickListControl.TickListItem listItem = new TickListControl.TickListItem(statistic.StatName.Replace("<br/>", " "), statistic.StatId.ToString());
                queueStatisticList.Items.Add(listItem);
                if (update && (StatisticIds.Contains(statistic.StatId)))
                {
                    listItem.Selected = true;
                }
            }
            queueStatisticList.SelectedIndexChanged += new EventHandler(ListAlarmStatistics_Changed);

            // Added only if not already present, since this method runs twice per request;
            // BehaviorID is set equal to the ID.
            if (PanelAlarmsContent.FindControl(this.ID + "PopupExtenderAlarmStatistics") == null)
            {
                AjaxControlToolkit.PopupControlExtender popupListView = new AjaxControlToolkit.PopupControlExtender();
                popupListView.EnableViewState = false;
                popupListView.ID = this.ID + "PopupExtenderAlarmStatistics";
                popupListView.TargetControlID = ImageAlarmStatistic.ID;
                popupListView.PopupControlID = this.ID + "ListAlarmStatistics"; // Fixed short
                popupListView.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
                popupListView.OffsetX = 0;
                popupListView.OffsetY = 10;
                popupListView.BehaviorID = popupListView.ID;
                PanelAlarmsContent.Controls.Add(popupListView);
            }

            TickListControl queueList = PanelAlarmsContent.FindControl(this.ID + "ListAlarmQueues") as TickListControl;
            if (null == queueList)
            {
                queueList = new TickListControl();
                queueList.ID = this.ID + "ListAlarmQueues";
                queueList.MultipleSelect = true;
                queueList.AutoPostBack = true;
                queueList.CssClass = "dashboardHeaderPanel";
                queueList.RowStyleClass = "shortcutMenuContent";
                queueList.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
                queueList.Attributes.Add("style", "display:none;");
                queueList.OnClientClick = "cancelDashboardClientTimers(true);";
                PanelAlarmsContent.Controls.Add(queueList);
            }

            queueList.SelectedIndexChanged -= new EventHandler(ListAlarmQueues_Changed);
            queueList.Items.Clear();
            // Items are the supervisor's hunt groups with their ids as values, which
            // ListAlarmQueues_Changed parses back.
            foreach (HuntGroup queue in huntGroups)
            {
                TickListControl.TickListItem listItem = new TickListControl.TickListItem(queue.Name, queue.HuntGroupId.ToString());
                queueList.Items.Add(listItem);
                if (update && (StatisticQueuesIds.Contains(queue.HuntGroupId)))
                {
                    listItem.Selected = true;
                }
            }
            queueList.SelectedIndexChanged += new EventHandler(ListAlarmQueues_Changed);

            if (PanelAlarmsContent.FindControl(this.ID + "PopupExtenderAlarmQueues") == null)
            {
                AjaxControlToolkit.PopupControlExtender popupListView = new AjaxControlToolkit.PopupControlExtender();
                popupListView.EnableViewState = false;
                popupListView.ID = this.ID + "PopupExtenderAlarmQueues";
                popupListView.TargetControlID = ImageAlarmQueue.ID;
                popupListView.PopupControlID = this.ID + "ListAlarmQueues"; // Fixed short
                popupListView.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
                popupListView.OffsetX = 0;
                popupListView.OffsetY = 10;
                popupListView.BehaviorID = popupListView.ID;
                PanelAlarmsContent.Controls.Add(popupListView);
            }
        }

        /// <summary>
        /// Builds the alarm ticker. It packs the parallel registration lists and the ticker
        /// selection into an AlarmsKey, encodes that as the context key of a
        /// DynamicPopulateExtender targeting a new panel, and registers client script. The script
        /// calls the DynamicPopulateDashboardTicker service on a timer and blanks the panel when
        /// the reply is empty or a timeout or error message.
        /// </summary>
        private void RenderAlarms()
        {
            // Combine registration state 
            List<RealtimeViewPopulation.AlarmRegisteredStatistics> registeredStatistics = new List<RealtimeViewPopulation.AlarmRegisteredStatistics>();
            int index = 0;
            // The parallel lists are read by one index and must be the same length, which
            // RegisterAlarmStatistics maintains.
            foreach (string registrationId in AlarmRegistrationIds)
            {
                RealtimeViewPopulation.AlarmRegisteredStatistics stats = new RealtimeViewPopulation.AlarmRegisteredStatistics();
                stats.RegistrationId = registrationId;
                stats.ViewIndex = AlarmViewIndexes[index];
                stats.TargetId = AlarmTargetIds[index];
                stats.AgentHuntGroupId = AlarmAgentHuntGroupIds[index];
                stats.ViewId = AlarmViewIds[index];
                stats.ViewComponent = AlarmViewComponents[index];
                registeredStatistics.Add(stats);
                index++;
            }

            // The populate response is written into this new panel.
            Panel panelLabelAlarms = new Panel();
            panelLabelAlarms.ID = this.ID + "LabelAlarms";
            PanelAlarmsContent.Controls.Add(panelLabelAlarms);
            RealtimeViewPopulation.AlarmsKey key = new RealtimeViewPopulation.AlarmsKey();
            key.RegisteredStatisticsSet = registeredStatistics;
            key.WallboardMode = true;
            key.ViewerIndex = 0;                                    // 0 - only viewer on Dashboard
            key.UpdateIntervalMs = m_alarmsUpdateIntervalMs;
            key.StatisticsIDs = StatisticIds;
            key.TargetQueueIDs = StatisticQueuesIds;
            key.StatisticsRegistrationID = StatisticsRegistrationId;
            key.StatisticsViewID = ViewId;
            key.SlowTicker = false;
            // The trailing underscore separates the key from the random number the client appends
            // on each poll, as in key_4821, so successive requests differ.
            string contextKey = RealtimeViewPopulation.CreateAlarmsKey(key) + "_";

            // With result caching off, each poll fetches fresh content; with
            // ClearContentsDuringUpdate off, the previous text stays visible until the new content
            // arrives.
            AjaxControlToolkit.DynamicPopulateExtender populateExtender = new AjaxControlToolkit.DynamicPopulateExtender();
            populateExtender.ID = this.ID + "DynamicPopulateAlarmsExtender";
            populateExtender.BehaviorID = populateExtender.ID;
            populateExtender.CacheDynamicResults = false;
            populateExtender.ContextKey = contextKey;
            populateExtender.ServiceMethod = "DynamicPopulateDashboardTicker";
            populateExtender.ServicePath = Global.DynamicAnonymousPage;
            populateExtender.ClearContentsDuringUpdate = false;
            populateExtender.TargetControlID = panelLabelAlarms.ID;
            PanelAlarmsContent.Controls.Add(populateExtender);

            // uniqueTag ties the script's global names to this page instance's ID.
            string uniqueTag = this.ID + "_Ticker";
            int tickInterval = m_alarmsUpdateIntervalMs;
            // Declares the browser globals the polling functions share: the cached cell and
            // behavior, the populated callback and a pending flag.
            if (!IsPostBack || m_alarmsUpdated)
            {
                string script = @"var m_populateCell_" + uniqueTag + @" = null;
                              var m_populateBeh_" + uniqueTag + @" = null;
                              var m_alarmRenderFn_" + uniqueTag + @" = null;
                              var m_alarmRenderPending_" + uniqueTag + @" = false;";
                // A client script block is emitted near the top of the form, before the startup
                // script that uses these variables.
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateAlarmsHeader", script, true);
            }
            // The interval timer is created only if findDashboardClientTimer doesn't already know
            // it, so re-running the script doesn't stack timers, and a one-off timeout fires the
            // first poll after InitialPopulateDelayMs. A poll is skipped while an async postback
            // runs or an earlier poll is pending. Otherwise it attaches the populated handler once
            // and calls populate with the key plus a random number below KeyRandomMax. On return,
            // the handler clears the pending flag and empties the panel when the content is blank
            // or holds the extender's timeout or error text.
            string scriptPopulate = @"if ((null == findDashboardClientTimer('populate_" + uniqueTag + @"'))) 
                                          {  
                                             var handle = window.setInterval('populate_" + uniqueTag + @"()', " + tickInterval.ToString() + @");
                                             addDashboardClientTimer('populate_" + uniqueTag + @"', handle, " + tickInterval.ToString() + @"); 
                                          }
                                          window.setTimeout('populate_" + uniqueTag + @"()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); 
                                          function populate_" + uniqueTag + @"()
                                          { 
                                            var prm = Sys.WebForms.PageRequestManager.getInstance();
                                            if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                            if (true == m_alarmRenderPending_" + uniqueTag + @")
                                                return;
                                            if (null == m_populateBeh_" + uniqueTag + @")
                                                m_populateBeh_" + uniqueTag + @" = $find('" + populateExtender.ID + @"');
                                            var element = m_populateBeh_" + uniqueTag + @";
                                            if (element)
                                            { 
                                                var rand = Math.floor(" + DynamicPopulate.KeyRandomMax.ToString() + @"*Math.random()); 
                                                if (null == m_alarmRenderFn_" + uniqueTag + @")
                                                {
                                                    m_alarmRenderFn_" + uniqueTag + @" = handleAlarms_" + uniqueTag + @";
                                                    element.add_populated(m_alarmRenderFn_" + uniqueTag + @"); 
                                                }
                                                if (null == m_populateCell_" + uniqueTag + @")
                                                    m_populateCell_" + uniqueTag + @" = $get('" + panelLabelAlarms.ClientID + @"'); 
                                                m_alarmRenderPending_" + uniqueTag + @" = true;
                                                element.populate('" + populateExtender.ContextKey + @"' + rand);
                                                element = null;
                                            }
                                          }
                                          function validateAlarmsPoll(response)
                                          {  
                                            var valid = false;
                                            if (response.length > 0)
                                            {   
                                                if ((-1 == response.indexOf(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceTimeout)) && (-1 == response.indexOf(String.format(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceError), '')))
                                                    valid = true;
                                            }
                                            return valid;
                                          }
                                          function handleAlarms_" + uniqueTag + @"()
                                          {
                                                m_alarmRenderPending_" + uniqueTag + @" = false;
                                                if (null == m_populateCell_" + uniqueTag + @")
                                                    m_populateCell_" + uniqueTag + @" = $get('" + panelLabelAlarms.ClientID + @"'); 
                                                var label = m_populateCell_" + uniqueTag + @";
                                                if (label)  
                                                {                                                                 
                                                    var contents = label.innerHTML;
                                                    if (!validateAlarmsPoll(contents))
                                                    {
                                                        label.innerHTML='';
                                                    }
                                                    label = null;
                                                }
                                          }";
            // Registered as a startup script under a fixed key, so it is emitted once per
            // response.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateAlarms", scriptPopulate, true);
        }

        /// <summary>
        /// Builds or refreshes the three chart panes from stored pane records. It fetches the
        /// supervisor's hunt groups, agents and four statistic collections once, maps each record's
        /// location to a panel and its type to a user control, and hands them to
        /// InitializePaneControls. Bottom records carry no chart and instead load the ticker
        /// selection into ViewState. A panel still empty afterwards gets a default pane: AlarmsCube
        /// for large, RealtimePie for top, MultiPlot for bottom. Definitions corrected along the
        /// way are written back at the end, and with no views it throws.
        /// </summary>
        private void LoadDashboardPanes(bool update)
        {
            var views = WebController.GetViewsForSupervisor(m_userId);

            if (views.Count > 0)
            {
                var huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);
                var agents = WebController.ListAllCSRs();
                var queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
                var queueAgentStatistics = WebController.ListAllHuntGroupAgentStatistics(true);
                var queueAgentSystemStatistics = WebController.ListAllHuntGroupAgentSystemStatistics(true);
                var queueAgentSystemAlarmStatistics = WebController.ListAllHuntGroupAgentSystemAlarmStatistics(true);

                // Queue and agent state entries are stripped from each statistic collection before
                // it reaches the pane headers.
                queueStatistics.RemoveQueueState();
                queueStatistics.RemoveAgentState();
                queueAgentStatistics.RemoveQueueState();
                queueAgentStatistics.RemoveAgentState();
                queueAgentSystemStatistics.RemoveQueueState();
                queueAgentSystemStatistics.RemoveAgentState();
                queueAgentSystemAlarmStatistics.RemoveQueueState();
                queueAgentSystemAlarmStatistics.RemoveAgentState();
                var paneTypes = new List<PaneType>();
                // The local list and the static property refer to the same list, so types added
                // below become visible through PaneTypes.
                PaneTypes = paneTypes;

                var panes = WebController.GetDashboardPanes();

                foreach (var pane in panes)
                {
                    Panel panel;
                    Panel panelHeader;

                    // Locations with no case fall to the large panel, together with Large itself.
                    switch (pane.Location)
                    {
                        case PaneLocation.Large:
                        default:
                            panel = PanelLargePane;
                            panelHeader = PanelLargePaneHeader;
                            break;

                        case PaneLocation.SmallBottom:
                            panel = PanelSmallPaneBottom;
                            panelHeader = PanelSmallPaneBottomHeader;
                            break;

                        case PaneLocation.SmallTop:
                            panel = PanelSmallPaneTop;
                            panelHeader = PanelSmallPaneTopHeader;
                            break;
                        case PaneLocation.Bottom:
                            // The Bottom record holds the ticker's saved selection, which is
                            // copied into ViewState; continue skips control loading because this
                            // location has no chart panel.
                            m_tickerPane = pane;
                            m_tickerPaneDefinition = DashboardDefinitionManager.Deserialize(pane.PaneDefinition);
                            StatisticQueuesIds = m_tickerPaneDefinition.Queues;
                            StatisticIds = m_tickerPaneDefinition.Statistics;
                            continue;
                    }

                    string pathToUserCtrl;

                    switch (pane.Type)
                    {
                        case PaneType.AlarmsCube:
                            pathToUserCtrl = "~/Supervisor/Dashboard/AlarmsCube.ascx";
                            break;

                        case PaneType.ScatterCube:
                            pathToUserCtrl = "~/Supervisor/Dashboard/ScatterCube.ascx";
                            break;

                        case PaneType.StatisticsTable:
                            pathToUserCtrl = "~/Supervisor/Dashboard/StatisticsTable.ascx";
                            break;

                        case PaneType.RealtimePie:
                            pathToUserCtrl = "~/Supervisor/Dashboard/RealtimePie.ascx";
                            break;

                        case PaneType.MultiPlot:
                            pathToUserCtrl = "~/Supervisor/Dashboard/MultiPlot.ascx";
                            break;

                        case PaneType.SinglePlot:
                            pathToUserCtrl = "~/Supervisor/Dashboard/SinglePlot.ascx";
                            break;

                        case PaneType.ScatterPlot:
                            pathToUserCtrl = "~/Supervisor/Dashboard/ScatterPlot.ascx";
                            break;

                        case PaneType.SinglePie:
                            pathToUserCtrl = "~/Supervisor/Dashboard/SinglePie.ascx";
                            break;

                        // Types with no case fall back to the alarms cube control.
                        default:
                            pathToUserCtrl = "~/Supervisor/Dashboard/AlarmsCube.ascx";
                            break;
                    }

                    Control paneControl = LoadControl(pathToUserCtrl);
                    IDashboardPane paneCtrl = paneControl as IDashboardPane;

                    if (null != paneCtrl)
                    {
                        // The first pane of a type that forbids duplicates records the type, and
                        // any later pane of that type gets DuplicatePane.ascx instead. paneCtrl
                        // still refers to the control first loaded, so settings are applied to it
                        // while the placeholder is what gets placed. Types that permit duplicates
                        // are never recorded.
                        if (!paneTypes.Contains(pane.Type))
                        {
                            if (!paneCtrl.DuplicatesPermitted)
                                paneTypes.Add(pane.Type);
                        }
                        else
                            paneControl = LoadControl("~/Supervisor/Dashboard/DuplicatePane.ascx");

                        InitializePaneControls(update, pane, paneControl, paneCtrl, panel, panelHeader, huntGroups, agents, queueStatistics,
                            queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                    }
                    else
                        throw new ApplicationException("Dashboard pane control does not implement required interfaces");
                }

                // Check for default / missing panes
                if (PanelLargePane.Controls.Count == 0)
                {
                    // A location with no stored record gets a default pane record without a
                    // definition, so InitializePane builds one from the control's defaults. The
                    // record itself is not saved here.
                    var pane = new DashboardPane();
                    pane.SupervisorId = SessionState.UserId;
                    pane.Location = PaneLocation.Large;
                    pane.Type = PaneType.AlarmsCube;

                    Control paneControl = LoadControl("~/Supervisor/Dashboard/AlarmsCube.ascx");
                    IDashboardPane paneCtrl = paneControl as IDashboardPane;

                    if (null != paneCtrl)
                    {
                        if (!paneTypes.Contains(pane.Type))
                        {
                            if (!paneCtrl.DuplicatesPermitted)
                                paneTypes.Add(pane.Type);
                        }
                        else
                            paneControl = LoadControl("~/Supervisor/Dashboard/DuplicatePane.ascx");

                        InitializePaneControls(update, pane, paneControl, paneCtrl, PanelLargePane, PanelLargePaneHeader, huntGroups, agents, queueStatistics,
                            queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                    }
                    else
                        throw new ApplicationException("Dashboard pane control does not implement required interfaces");
                }

                // Same fallback for the small top panel, using the realtime pie.
                if (PanelSmallPaneTop.Controls.Count == 0)
                {
                    var pane = new DashboardPane();
                    pane.SupervisorId = SessionState.UserId;
                    pane.Location = PaneLocation.SmallTop;
                    pane.Type = PaneType.RealtimePie;

                    Control paneControl = LoadControl("~/Supervisor/Dashboard/RealtimePie.ascx");
                    IDashboardPane paneCtrl = paneControl as IDashboardPane;

                    if (null != paneCtrl)
                    {
                        if (!paneTypes.Contains(pane.Type))
                        {
                            if (!paneCtrl.DuplicatesPermitted)
                                paneTypes.Add(pane.Type);
                        }
                        else
                            paneControl = LoadControl("~/Supervisor/Dashboard/DuplicatePane.ascx");

                        InitializePaneControls(update, pane, paneControl, paneCtrl, PanelSmallPaneTop, PanelSmallPaneTopHeader, huntGroups, agents, queueStatistics,
                            queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                    }
                    else
                        throw new ApplicationException("Dashboard pane control does not implement required interfaces");
                }

                // Same fallback for the small bottom panel, using the multi plot.
                if (PanelSmallPaneBottom.Controls.Count == 0)
                {
                    var pane = new DashboardPane();
                    pane.SupervisorId = SessionState.UserId;
                    pane.Location = PaneLocation.SmallBottom;
                    pane.Type = PaneType.MultiPlot;

                    Control paneControl = LoadControl("~/Supervisor/Dashboard/MultiPlot.ascx");
                    IDashboardPane paneCtrl = paneControl as IDashboardPane;

                    if (null != paneCtrl)
                    {
                        if (!paneTypes.Contains(pane.Type))
                        {
                            if (!paneCtrl.DuplicatesPermitted)
                                paneTypes.Add(pane.Type);
                        }
                        else
                            paneControl = LoadControl("~/Supervisor/Dashboard/DuplicatePane.ascx");

                        InitializePaneControls(update, pane, paneControl, paneCtrl, PanelSmallPaneBottom, PanelSmallPaneBottomHeader, huntGroups, agents, queueStatistics,
                            queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                    }
                    else
                        throw new ApplicationException("Dashboard pane control does not implement required interfaces");
                }

                // Pane records are fetched again, and each queued definition is written to the
                // record at its location; locations without a stored record are skipped. The
                // dictionary is then cleared so the next pass starts empty.
                panes = WebController.GetDashboardPanes();

                foreach (var paneLocation in m_updatePanes.Keys)
                {
                    var pane = panes.Find(paneLocation);
                    if (pane != null)
                    {
                        pane.PaneDefinition = m_updatePanes[paneLocation];
                        WebController.UpdateDashboardPane(pane);
                    }
                }

                m_updatePanes.Clear();

                return;
            }

            throw new ApplicationException("Supervisor view is invalid");
        }

        /// <summary>
        /// Places one pane's header and content controls and initializes them. The header control
        /// is created once per location and kept at index 0 of its header panel. In the update
        /// pass, a header that reports a type change causes the existing content control to be
        /// removed, so the newly loaded control takes its place; otherwise an existing content
        /// control is reused and only re-initialized.
        /// </summary>
        private void InitializePaneControls(
            bool update,
            DashboardPane pane,
            Control dashboardControl, 
            IDashboardPane dashboardPane, 
            Control panel, 
            Control headerPanel,
            HuntGroupCollection huntGroups, 
            AgentCollection agents,
            StatisticsCollection queueStatistics, 
            StatisticsCollection queueAgentStatistics, 
            StatisticsCollection queueAgentSystemStatistics,
            StatisticsCollection queueAgentSystemAlarmStatistics)
        {
            DashboardHeader headerControl;
            if (headerPanel.FindControl(this.ID + "PanelHeader" + pane.Location.ToString()) == null)
            {
                headerControl = (DashboardHeader)LoadControl("~/Supervisor/Dashboard/DashboardHeader.ascx");
                headerControl.ID = this.ID + "PanelHeader" + pane.Location.ToString();
                headerPanel.Controls.AddAt(0, headerControl);
            }
            else
                headerControl = (DashboardHeader)headerPanel.FindControl(this.ID + "PanelHeader" + pane.Location.ToString());

            // Becomes true only when an existing content control was removed for a type change,
            // which switches InitializePane into its repair mode.
            bool paneUpdated = false;
            if (update)
            {
                if (headerControl.PaneTypeUpdated)
                {
                    headerControl.PaneTypeUpdated = false;
                    if (panel.FindControl(this.ID + "Content" + pane.Location.ToString()) != null)
                    {
                        panel.Controls.Remove(panel.FindControl(this.ID + "Content" + pane.Location.ToString()));
                        paneUpdated = true;
                    }
                }
            }

            // Content ids combine the page ID, "Content" and the location name, so each location
            // has at most one content control.
            if (panel.FindControl(this.ID + "Content" + pane.Location.ToString()) == null)
            {
                dashboardControl.ID = this.ID + "Content" + pane.Location.ToString();
                if (paneUpdated)
                {
                    // A control that needs a refresh on load is not added; instead the browser is
                    // told to reload the page.
                    if (dashboardPane.RequiresRefreshOnLoad)
                    {
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "postbackScriptStatisticsTable", "window.location.reload(false);", true);
                    }
                    else
                    {
                        // A large pane that can't render tall keeps the panel's existing children
                        // and gets a 50-pixel spacer panel added once; any other pane clears the
                        // panel first so only the new control remains.
                        if (pane.Location == PaneLocation.Large && !dashboardPane.TallRenderingAvailable)
                        {
                            if (panel.FindControl("PanelSpacer") == null)
                            {
                                var panelSpacer = new Panel();
                                panelSpacer.ID = "PanelSpacer";
                                panelSpacer.Height = Unit.Pixel(50);
                                panel.Controls.Add(panelSpacer);
                            }
                        }
                        else
                            panel.Controls.Clear();

                        panel.Controls.Add(dashboardControl);
                    }

                    // Passing true makes InitializePane check and repair the definition against
                    // the new type's capabilities.
                    InitializePane(pane, dashboardPane, headerControl, true, huntGroups, agents, queueStatistics,
                        queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                }
                else
                {
                    if (pane.Location == PaneLocation.Large && !dashboardPane.TallRenderingAvailable)
                    {
                        if (panel.FindControl("PanelSpacer") == null)
                        {
                            var panelSpacer = new Panel();
                            panelSpacer.ID = "PanelSpacer";
                            panelSpacer.Height = Unit.Pixel(50);
                            panel.Controls.Add(panelSpacer);
                        }
                    }
                    else
                        panel.Controls.Clear();

                    panel.Controls.Add(dashboardControl);

                    // First placement of this control in the request, so the definition is loaded
                    // without the type-change checks.
                    InitializePane(pane, dashboardPane, headerControl, false, huntGroups, agents, queueStatistics,
                        queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                }
            }
            else
            {
                // The content is already present from the Init pass and is re-initialized in place
                // with the same header.
                Control control = panel.FindControl(this.ID + "Content" + pane.Location.ToString());
                IDashboardPane updatedPane = control as IDashboardPane;
                if (null != updatedPane)
                {
                    InitializePane(pane, updatedPane, headerControl, paneUpdated, huntGroups, agents, queueStatistics,
                        queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                }
                else
                    throw new ApplicationException("Dashboard pane control does not implement required interfaces");
            }
        }

        /// <summary>
        /// Gives a pane control and its header their definition and the data they offer for
        /// selection. A stored definition is deserialized; when updatePaneType is set, it is fitted
        /// to the pane's capabilities: an unsupported time period reverts to the default,
        /// statistics missing from the pane's type list become 0, and the statistic and queue lists
        /// are padded to three slots. Queues the supervisor no longer has are replaced, or removed
        /// for single-queue panes, and any change is queued in m_updatePanes. A record without a
        /// definition gets a default one, which is not queued.
        /// </summary>
        private void InitializePane(DashboardPane pane, 
            IDashboardPane dashboardPane, 
            DashboardHeader headerControl, 
            bool updatePaneType, 
            HuntGroupCollection huntGroups, 
            AgentCollection agents,
            StatisticsCollection queueStatistics, 
            StatisticsCollection queueAgentStatistics, 
            StatisticsCollection queueAgentSystemStatistics,
            StatisticsCollection queueAgentSystemAlarmStatistics)
        {
            // A single-queue pane may not also take multiple statistics; such a control makes the
            // whole pane load fail here.
            if (QueueSelectionOptions.Single == dashboardPane.SupportedQueueSelectionOption)
            {
                if ((StatisticSelectionOptions.Multiple == dashboardPane.SupportedStatisticSelectionOption) ||
                    (StatisticSelectionOptions.MandatoryMultiple == dashboardPane.SupportedStatisticSelectionOption))
                {
                    throw new ApplicationException("Dashboard panel selection options not currently supported");
                }
            }

            dashboardPane.DashboardPane = pane;
            headerControl.DashboardPane = pane;
            if (!string.IsNullOrEmpty(pane.PaneDefinition))
            {
                dashboardPane.PaneDefinition = DashboardDefinitionManager.Deserialize(pane.PaneDefinition);

                bool definitionUpdated = false;
                if (updatePaneType)
                {
                    // If current time period not supported, revert to default
                    if (dashboardPane.PaneDefinition.TimePeriod != (dashboardPane.SupportedTimePeriods & dashboardPane.PaneDefinition.TimePeriod))
                    {
                        // TimePeriod is a flag value and is kept only if all its bits are in
                        // SupportedTimePeriods. For example, a period of 4 against supported flags
                        // 1|2 masks to 0, so it reverts to DefaultTimePeriod.
                        dashboardPane.PaneDefinition.TimePeriod = dashboardPane.DefaultTimePeriod;
                        definitionUpdated = true;
                    }

                    // Statistic ids are checked against the collection matching the pane's
                    // statistic type. 0 means no statistic and is always allowed, and Queue-type
                    // panes are not checked here.
                    if (StatisticTypeOptions.Alarm == dashboardPane.SupportedStatisticTypes)
                    {
                        for (int i = 0; i < dashboardPane.PaneDefinition.Statistics.Count; i++)
                        {
                            if ((dashboardPane.PaneDefinition.Statistics[i] != 0) && (null == queueAgentSystemAlarmStatistics.Find(dashboardPane.PaneDefinition.Statistics[i])))
                            {
                                // Queue staistic not supported, revert to zero (None)
                                dashboardPane.PaneDefinition.Statistics[i] = 0;
                                definitionUpdated = true;
                            }
                        }
                    }
                    else if (StatisticTypeOptions.System == dashboardPane.SupportedStatisticTypes)
                    {
                        for (int i = 0; i < dashboardPane.PaneDefinition.Statistics.Count; i++)
                        {
                            if ((dashboardPane.PaneDefinition.Statistics[i] != 0) && (null == queueAgentSystemStatistics.Find(dashboardPane.PaneDefinition.Statistics[i])))
                            {
                                // Queue staistic not supported, revert to zero (None)
                                dashboardPane.PaneDefinition.Statistics[i] = 0;
                                definitionUpdated = true;
                            }
                        }
                    }
                    else if (StatisticTypeOptions.AgentState == dashboardPane.SupportedStatisticTypes)
                    {
                        for (int i = 0; i < dashboardPane.PaneDefinition.Statistics.Count; i++)
                        {
                            if ((dashboardPane.PaneDefinition.Statistics[i] != 0) && (null == queueAgentStatistics.Find(dashboardPane.PaneDefinition.Statistics[i])))
                            {
                                // Queue staistic not supported, revert to zero (None)
                                dashboardPane.PaneDefinition.Statistics[i] = 0;
                                definitionUpdated = true;
                            }
                        }
                    }

                    // Pads the lists to three slots. A missing statistic slot takes
                    // DefaultStatistics at that position or 0, and an existing 0 takes the default
                    // when there is one. For example, stored [7] with defaults [7, 9] becomes [7,
                    // 9, 0].
                    for (int i = 0; i < m_defaultStatisticsQueuesCount; i++)
                    {
                        // Ensure configured statistics are valid queue statistics
                        if (dashboardPane.PaneDefinition.Statistics.Count <= i)
                        {
                            if (dashboardPane.DefaultStatistics.Count > i)
                                dashboardPane.PaneDefinition.Statistics.Add(dashboardPane.DefaultStatistics[i]);
                            else
                                dashboardPane.PaneDefinition.Statistics.Add(0);

                            definitionUpdated = true;
                        }
                        else if ((dashboardPane.PaneDefinition.Statistics[i] == 0) && (dashboardPane.DefaultStatistics.Count > i))
                        {
                            dashboardPane.PaneDefinition.Statistics[i] = dashboardPane.DefaultStatistics[i];
                            definitionUpdated = true;
                        }

                        // Ensure configured queues are valid
                        if (dashboardPane.PaneDefinition.Queues.Count <= i)
                        {
                            // A missing queue slot takes the supervisor's hunt group at the same
                            // position, when the pane defaults to supervisor queues and that many
                            // exist; otherwise it takes the first hunt group, so the supervisor
                            // must have at least one.
                            if (huntGroups.Count > i && dashboardPane.DefaultQueuesOption == QueueDefaultOptions.Supervisor)
                                dashboardPane.PaneDefinition.Queues.Add(huntGroups[i].HuntGroupId);
                            else
                                dashboardPane.PaneDefinition.Queues.Add(huntGroups[0].HuntGroupId);
                            definitionUpdated = true;
                        }
                    }
                }

                List<int> invalidQueues = new List<int>();
                // Runs on every load, not only after a type change. A queue missing from the
                // supervisor's hunt groups is swapped for a default on multi-queue panes, or
                // collected for removal on single-queue panes; removal waits until after the
                // indexed loop so no entry is skipped.
                for (int i = 0; i < dashboardPane.PaneDefinition.Queues.Count; i++)
                {
                    int queueId = dashboardPane.PaneDefinition.Queues[i];
                    if (null == huntGroups.Find(queueId))
                    {
                        // Queue isn't present in supervisor's huntgroup collection
                        if (QueueSelectionOptions.Single != dashboardPane.SupportedQueueSelectionOption)
                        {
                            if (huntGroups.Count > i && dashboardPane.DefaultQueuesOption == QueueDefaultOptions.Supervisor)
                                dashboardPane.PaneDefinition.Queues[i] = huntGroups[i].HuntGroupId;
                            else
                                dashboardPane.PaneDefinition.Queues[i] = huntGroups[0].HuntGroupId;
                            definitionUpdated = true;
                        }
                        else
                            invalidQueues.Add(queueId);
                    }
                }

                if (invalidQueues.Count > 0)
                {
                    // Remove invalid queues from collection
                    foreach (var queueId in invalidQueues)
                        dashboardPane.PaneDefinition.Queues.Remove(queueId);

                    definitionUpdated = true;
                }

                // If removal left a single-queue pane without a queue, the first hunt group is
                // used.
                if ((QueueSelectionOptions.Single == dashboardPane.SupportedQueueSelectionOption) && 
                    (0 == dashboardPane.PaneDefinition.Queues.Count))
                {
                    // Configure single queue to default as all invalid queues removed from collection for single queue 
                    dashboardPane.PaneDefinition.Queues.Add(huntGroups[0].HuntGroupId);
                    definitionUpdated = true;
                }

                // Changes are queued per location; a later call for the same location in the same
                // pass overwrites the earlier string.
                if (definitionUpdated)
                {
                    string updatedPaneDefinition = DashboardDefinitionManager.Serialize(dashboardPane.PaneDefinition);
                    if (!m_updatePanes.ContainsKey(pane.Location))
                        m_updatePanes.Add(pane.Location, updatedPaneDefinition);
                    else
                        m_updatePanes[pane.Location] = updatedPaneDefinition;
                }
            }
            else
            {
                // With no stored definition, three statistic and queue slots are built from the
                // pane's defaults. For example, defaults [5] and hunt groups [11, 12] with
                // supervisor queue defaults give statistics [5, 0, 0] and queues [11, 12, 11].
                dashboardPane.PaneDefinition = new DashboardPaneDefinition();
                for (int i = 0; i < m_defaultStatisticsQueuesCount; i++)
                {
                    if (dashboardPane.DefaultStatistics.Count > i)
                        dashboardPane.PaneDefinition.Statistics.Add(dashboardPane.DefaultStatistics[i]);
                    else
                        dashboardPane.PaneDefinition.Statistics.Add(0);

                    if (huntGroups.Count > i && dashboardPane.DefaultQueuesOption == QueueDefaultOptions.Supervisor)
                        dashboardPane.PaneDefinition.Queues.Add(huntGroups[i].HuntGroupId);
                    else
                        dashboardPane.PaneDefinition.Queues.Add(huntGroups[0].HuntGroupId);
                }
                dashboardPane.PaneDefinition.TimePeriod = dashboardPane.DefaultTimePeriod;
            }

            // The header and the pane are given the same definition, and PaneDefinitionUpdated
            // flows from the header control into the pane.
            headerControl.PaneDefinition = dashboardPane.PaneDefinition;
            dashboardPane.PaneDefinitionUpdated = headerControl.PaneDefinitionUpdated;
            // True only on a first load that carries a p query value; WriteClientScripts reloads
            // with p=1, so a timed refresh sets it.
            dashboardPane.PaneRefreshed = !IsPostBack && !(null == Request.QueryString["p"]); // Applies on O/V pane close
            dashboardPane.ViewID = this.ViewId;
            dashboardPane.SupervisorHuntGroups = huntGroups;
            dashboardPane.SystemAgents = agents;

            headerControl.SupportedQueueSelectionOption = dashboardPane.SupportedQueueSelectionOption;
            headerControl.SupportedStatisticSelectionOption = dashboardPane.SupportedStatisticSelectionOption;
            headerControl.SupportedTimePeriods = dashboardPane.SupportedTimePeriods;
            headerControl.DefaultStatistics = dashboardPane.DefaultStatistics;
            headerControl.SupervisorHuntGroups = huntGroups;
            headerControl.SystemAgents = agents;
            // The header's statistic choices follow the pane's type. Any type other than Queue,
            // AgentState and System, Alarm included, gets the alarm collection.
            if (StatisticTypeOptions.Queue == dashboardPane.SupportedStatisticTypes)
                headerControl.Statistics = queueStatistics;
            else if (StatisticTypeOptions.AgentState == dashboardPane.SupportedStatisticTypes)
                headerControl.Statistics = queueAgentStatistics;
            else if (StatisticTypeOptions.System == dashboardPane.SupportedStatisticTypes)
                headerControl.Statistics = queueAgentSystemStatistics;
            else
                headerControl.Statistics = queueAgentSystemAlarmStatistics;
        }

        private void SetUpLocalisedStrings()
        {
            this.Page.Title = LocalizationHelper.GetStringResource("DASHBOARD_VIEW");
        }

        /// <summary>
        /// With a positive DashboardRefreshIntervalMs, registers a function that navigates to the
        /// dashboard with p=1, plus a one-shot timer that calls it after that many milliseconds;
        /// for example, 300000 reloads after five minutes. This runs only on a first load, and the
        /// reloaded page is again a first load, so the cycle repeats. A value of 0 or less disables
        /// it.
        /// </summary>
        private void WriteClientScripts()
        {
            // If configured, write JavaScript to enable regular refresh of Dashboard
            if (m_refreshInterval > 0)
            {
                // Create script to support refresh
                Uri redirectionPage = SiteMapHelper.CreateSitePath(new Uri("Supervisor/Dashboard/RealtimeDashboard.aspx?p=1", UriKind.Relative));
                string refreshScript = "function refreshPage() { window.location.href='" + redirectionPage.ToString() + @"'; }";
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "RefreshDashboard", refreshScript, true);

                // Create timer to trigger refresh
                string startupScript = @"window.setTimeout('refreshPage()', " + m_refreshInterval.ToString() + @"); ";
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "TriggerRefresh", startupScript, true);
            }
        }
    }
}
