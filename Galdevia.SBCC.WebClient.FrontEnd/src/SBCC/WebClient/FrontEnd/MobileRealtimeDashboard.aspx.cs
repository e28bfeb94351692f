/*
 * Drives a mobile supervisor dashboard page with three parts: a goal readout for one statistic on
 * one hunt group, a ticker of statistics across chosen hunt groups with alarms, and one small
 * chart pane. The static constructor reads optional app settings once per app domain. Page_Init
 * resolves the supervisor's view and loads the dashboard panes, which also loads the ticker
 * selection. Page_Load, on the first request, registers the goal, alarm and ticker statistics with
 * the real-time service and then rebuilds the selection lists on every request so that their
 * change events can fire. The list and text handlers save the new choices through WebController
 * and set per-request flags; Page_PreRender reads those flags to re-register and to emit the
 * client polling scripts. All state that must survive postbacks (registration GUIDs, selections
 * and the parallel alarm lists) lives in ViewState properties, and each old registration is
 * removed before a new one is added.
 */
using System;
using System.IO;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.ServiceModel;
using System.Diagnostics;
using System.Configuration;
using System.Web.Services;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System.Data.Common;
using System.Web.Script.Serialization;
using AjaxControlToolkit;
using DashboardGoal = Galdevia.SBCC.WebClient.ServiceAgents.managementService.DashboardGoal;
using DashboardPane = Galdevia.SBCC.WebClient.ServiceAgents.managementService.DashboardPane;
using HuntGroup = Galdevia.SBCC.WebClient.ServiceAgents.managementService.HuntGroup;
using PaneLocation = Galdevia.SBCC.WebClient.ServiceAgents.managementService.PaneLocation;
using PaneType = Galdevia.SBCC.WebClient.ServiceAgents.managementService.PaneType;
using SupervisorView = Galdevia.SBCC.WebClient.ServiceAgents.managementService.SupervisorView;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
   public partial class MobileRealtimeDashboard : BasePage
   {
      #region View State Properties
      /// <summary>
      /// Stored as a boxed int and read back through ToString and int.Parse, so any stored value
      /// whose text is an integer works; a missing entry reads as 0. Page_Init and Page_Load both
      /// set it to the first view returned for the supervisor.
      /// </summary>
      internal int ViewId
      {
         get { return this.ViewState[m_viewIdStateKey] != null ? int.Parse(this.ViewState[m_viewIdStateKey].ToString()) : 0; }
         set { this.ViewState[m_viewIdStateKey] = value; }
      }

      /// <summary>
      /// Statistic tracked by the goal readout; 0 when unset. It is set from the stored goal on the
      /// first request and from the goal statistic list afterwards, and RegisterGoalStatistic and
      /// RenderGoalStatistic read it.
      /// </summary>
      internal int GoalStatisticId
      {
         get { return this.ViewState[m_goalStatisticIdStateKey] != null ? int.Parse(this.ViewState[m_goalStatisticIdStateKey].ToString()) : 0; }
         set { this.ViewState[m_goalStatisticIdStateKey] = value; }
      }

      /// <summary>
      /// Hunt group the goal statistic is measured on. RegisterGoalStatistic overwrites it with the
      /// supervisor's first hunt group when the stored one is no longer in scope, so handlers must
      /// set it before calling that method.
      /// </summary>
      internal int GoalHuntGroupId
      {
         get { return this.ViewState[m_goalHuntGroupIdStateKey] != null ? int.Parse(this.ViewState[m_goalHuntGroupIdStateKey].ToString()) : 0; }
         set { this.ViewState[m_goalHuntGroupIdStateKey] = value; }
      }

      /// <summary>
      /// Goal threshold, read back with float.Parse of the stored value's text and 0.0 when unset.
      /// RenderGoalStatistic clamps it to the slider's minimum and maximum on each render.
      /// </summary>
      internal float GoalValue
      {
         get { return this.ViewState[m_goalValueStateKey] != null ? float.Parse(this.ViewState[m_goalValueStateKey].ToString()) : 0.0f; }
         set { this.ViewState[m_goalValueStateKey] = value; }
      }

      /// <summary>
      /// GUID text of the current goal registration, or empty when none exists.
      /// RegisterGoalStatistic removes the registration named here before making a new one, and
      /// RenderGoalStatistic renders nothing while it is empty.
      /// </summary>
      internal string GoalRegistrationId
      {
         get { return this.ViewState[m_goalRegistrationIdStateKey] != null ? (this.ViewState[m_goalRegistrationIdStateKey] as string) : string.Empty; }
         set { this.ViewState[m_goalRegistrationIdStateKey] = value; }
      }

      /// <summary>
      /// First of six parallel lists written together by RegisterAlarmStatistics; entry i of each
      /// list describes the same registration, and RenderAlarms reads them all by the same index.
      /// When nothing is stored the getter returns a new list that is not saved, so callers must
      /// assign a whole list back rather than add to the one returned.
      /// </summary>
      internal List<string> AlarmRegistrationIds
      {
         get { return this.ViewState[m_registrationIdsStateKey] != null ? (this.ViewState[m_registrationIdsStateKey] as List<string>) : new List<string>(); }
         set { this.ViewState[m_registrationIdsStateKey] = value; }
      }

      /// <summary>
      /// Hunt group id for each alarm registration, taken from the queue list that
      /// RealtimeRegistrationHelper.RegisterView fills.
      /// </summary>
      internal List<int> AlarmAgentHuntGroupIds
      {
         get { return this.ViewState[m_agentHuntGroupIdsStateKey] != null ? (this.ViewState[m_agentHuntGroupIdsStateKey] as List<int>) : new List<int>(); }
         set { this.ViewState[m_agentHuntGroupIdsStateKey] = value; }
      }

      /// <summary>
      /// Position of the owning view in the supervisor's view list, repeated once per registration
      /// of that view.
      /// </summary>
      internal List<int> AlarmViewIndexes
      {
         get { return this.ViewState[m_viewIndexesStateKey] != null ? (this.ViewState[m_viewIndexesStateKey] as List<int>) : new List<int>(); }
         set { this.ViewState[m_viewIndexesStateKey] = value; }
      }

      /// <summary>
      /// Id of the owning view, repeated once per registration in step with AlarmViewIndexes.
      /// </summary>
      internal List<int> AlarmViewIds
      {
         get { return this.ViewState[m_viewIdsStateKey] != null ? (this.ViewState[m_viewIdsStateKey] as List<int>) : new List<int>(); }
         set { this.ViewState[m_viewIdsStateKey] = value; }
      }

      /// <summary>
      /// View component for each alarm registration, as returned by RegisterView.
      /// </summary>
      internal List<RealtimeViewComponent.ViewComponent> AlarmViewComponents
      {
         get { return this.ViewState[m_viewComponentsStateKey] != null ? (this.ViewState[m_viewComponentsStateKey] as List<RealtimeViewComponent.ViewComponent>) : new List<RealtimeViewComponent.ViewComponent>(); }
         set { this.ViewState[m_viewComponentsStateKey] = value; }
      }

      /// <summary>
      /// Holds StatGroup values, one per alarm registration, taken from RegisterView's second
      /// output list.
      /// </summary>
      internal List<StatGroup> AlarmTargetIds
      {
         get { return this.ViewState[m_targetIdsStateKey] != null ? (this.ViewState[m_targetIdsStateKey] as List<StatGroup>) : new List<StatGroup>(); }
         set { this.ViewState[m_targetIdsStateKey] = value; }
      }

      /// <summary>
      /// Hunt groups chosen for the ticker. The values come from the stored ticker pane definition
      /// in LoadDashboardPanes or from ListAlarmQueues_Changed, and RegisterStatistics crosses them
      /// with StatisticIds.
      /// </summary>
      internal List<int> StatisticQueuesIds
      {
         get { return this.ViewState[m_statisticsQueuesStateKey] != null ? (this.ViewState[m_statisticsQueuesStateKey] as List<int>) : new List<int>(); }
         set { this.ViewState[m_statisticsQueuesStateKey] = value; }
      }

      /// <summary>
      /// Statistics chosen for the ticker, paired with every id in StatisticQueuesIds when the
      /// ticker registration is built.
      /// </summary>
      internal List<int> StatisticIds
      {
         get { return this.ViewState[m_statisticsStateKey] != null ? (this.ViewState[m_statisticsStateKey] as List<int>) : new List<int>(); }
         set { this.ViewState[m_statisticsStateKey] = value; }
      }

      /// <summary>
      /// GUID text of the ticker statistics registration. RegisterStatistics assigns null after
      /// removing the old one, and the getter then reads it back as empty.
      /// </summary>
      internal string StatisticsRegistrationId
      {
         get { return this.ViewState[m_statisticsRegistrationIdsStateKey] != null ? (this.ViewState[m_statisticsRegistrationIdsStateKey] as string) : string.Empty; }
         set { this.ViewState[m_statisticsRegistrationIdsStateKey] = value; }
      }
      #endregion

      #region Class Properties

      /// <summary>
      /// Returns 0 as this page's help page id.
      /// </summary>
      public override int HelpPageID { get { return 0; } }
      /// <summary>
      /// Static, so it is shared by every request in the app domain; each page method stores the
      /// last exception it catches here instead of returning it to the client.
      /// </summary>
      public static Exception WebMethodException { get { return m_webMethodException; } }
      /// <summary>
      /// Both values come from the static constructor, which can override them from app settings.
      /// </summary>
      public static int MaxDataPoints { get { return m_maxDataPoints; } }
      public static int MinimumUpdateIntervalMs { get { return m_minUpdateInterval; } }
      /// <summary>
      /// Fixed pixel sizes with no configuration override.
      /// </summary>
      public static int ImageWidthPixels { get { return 450; } }
      public static int ImageHeightSmallPixels { get { return 200; } }
      public static int ImageHeightLargePixels { get { return 350; } }
      public static int CubeSmallSizePixels { get { return 200; } }
      public static int CubeLargeSizePixels { get { return 440; } }

      #endregion

      #region Private Properties
      /// <summary>
      /// Static, so one value is shared across all sessions in the app domain.
      /// </summary>
      public static List<PaneType> PaneTypes { get; set; }
      public static string ValueFormatter { get { return m_valueFormatter; } }
      public static int ValueRounding { get { return m_valueRounding; } }
      public static bool ThreeDimensionsEnabled { get { return m_3dEnabled; } }
      #endregion

      #region Global Constants
      public const int MILLSECONDS_IN_SECOND = 1000;
      /// <summary>
      /// Derived as 60 × 1000 = 60000 milliseconds.
      /// </summary>
      public const int MILLSECONDS_IN_MINUTE = (60 * MILLSECONDS_IN_SECOND);
      public const int X_AXIS_MINUTES_TO_RENDER_SECONDS = 2;
      #endregion

      #region View State Keys
      /// <summary>
      /// View state keys; each must be unique within the page, since two properties with the same
      /// key would overwrite each other.
      /// </summary>
      const string m_viewIdStateKey = "ViewId";
      const string m_goalStatisticIdStateKey = "GoalStatisticId";
      const string m_goalHuntGroupIdStateKey = "GoalHuntGroupId";
      const string m_goalValueStateKey = "GoalValue";
      const string m_goalRegistrationIdStateKey = "GoalRegistrationId";
      /// <summary>
      /// Statistic used for a new goal when WebController.GetDashboardGoal returns null.
      /// </summary>
      const int m_defaultGoalStatisticId = 4;
      /// <summary>
      /// Threshold used for a new goal; RenderGoalStatistic clamps it to the statistic's alarm
      /// threshold range before showing it.
      /// </summary>
      const float m_defaultGoalAlarmValue = 95.0f;
      /// <summary>
      /// Keys for the alarm and ticker state, all sharing one prefix.
      /// </summary>
      const string m_registrationIdsStateKey = "AlarmViewer_RegistrationIds";
      const string m_viewIndexesStateKey = "AlarmViewer_ViewIndexes";
      const string m_viewIdsStateKey = "AlarmViewer_ViewIds";
      const string m_viewComponentsStateKey = "AlarmViewer_ViewComponents";
      const string m_agentHuntGroupIdsStateKey = "AlarmViewer_AgentHuntGroupIds";
      const string m_targetIdsStateKey = "AlarmViewer_TargetIds";
      const string m_statisticsStateKey = "AlarmViewer_Statistics";
      const string m_statisticsQueuesStateKey = "AlarmViewer_StatisticsQueues";
      const string m_statisticsRegistrationIdsStateKey = "AlarmViewer_StatisticsRegistrationId";
      #endregion

      #region Private Constants
      /// <summary>
      /// Number of statistic and queue slots that InitializePane ensures each pane definition has.
      /// </summary>
      const int m_defaultStatisticsQueuesCount = 3;
      /// <summary>
      /// Default for MaxDataPoints when DashboardMaximumDataPointCount is absent.
      /// </summary>
      const int m_defaultMaxDataPoints = 360;
      /// <summary>
      /// 10000 ms, that is 10 seconds, when DashboardMinimumUpdateIntervalMs is absent.
      /// </summary>
      const int m_defaultMinUpdateInterval = 10000;
      /// <summary>
      /// A value of 0 disables the auto-refresh script in WriteClientScripts; only a positive
      /// DashboardRefreshIntervalMs enables it.
      /// </summary>
      const int m_defaultRefreshInterval = 0;
      const bool m_default3dEnabled = true;
      /// <summary>
      /// 60000 ms, one minute. The same interval is used for the alarm registrations, the ticker
      /// statistics registration and the client polling timer in RenderAlarms.
      /// </summary>
      const int m_defaultAlarmsUpdateIntervalMs = 60000;
      /// <summary>
      /// A static readonly field can still be assigned in the static constructor, which replaces
      /// this default from DashboardAlarmUpdateIntervalMs.
      /// </summary>
      static readonly int m_alarmsUpdateIntervalMs = m_defaultAlarmsUpdateIntervalMs;
      /// <summary>
      /// Numeric format string exposed through ValueFormatter, for example 12.34 formats as "12.3".
      /// </summary>
      const string m_defaultValueFormatter = "0.0";
      const int m_defaultValueRounding = 1;
      const int m_deleteImageDelayMs = 2000;
      #endregion

      #region Fields
      /// <summary>
      /// App-relative folder; Page_Init maps it to a physical path and caches that path in
      /// m_temporaryImagesFolderPath.
      /// </summary>
      public static readonly string TemporaryImagesFolderName = "~/supervisor/dashboard/images/";
      /// <summary>
      /// Per-request flag set by the goal handlers. RenderGoalStatistic then registers the script
      /// block that declares the goal polling globals again, even on a postback.
      /// </summary>
      private bool m_goalUpdated;
      /// <summary>
      /// Starts true on every request. Page_Load clears it on the first request when the supervisor
      /// has no hunt groups, so Page_PreRender skips the goal render.
      /// </summary>
      private bool m_goalInitialized = true;
      /// <summary>
      /// Starts true on every request. Page_Init clears it only on the first request when no hunt
      /// groups are visible, which skips the panes, the ticker and the scripts.
      /// </summary>
      bool m_initialized = true;
      /// <summary>
      /// Captured from SessionState in Page_Init and used by later steps that need the supervisor
      /// id.
      /// </summary>
      int m_userId;
      /// <summary>
      /// Static physical path, set by the first request that reaches that code and reused by all
      /// later ones.
      /// </summary>
      static string m_temporaryImagesFolderPath;
      static Exception m_webMethodException;
      static readonly string m_valueFormatter = m_defaultValueFormatter;
      static readonly int m_valueRounding = m_defaultValueRounding;
      /// <summary>
      /// Per-request flag set by the ticker list handlers. Page_PreRender then re-registers the
      /// alarm and ticker statistics and renders the ticker again.
      /// </summary>
      private bool m_alarmsUpdated;
      static readonly int m_maxDataPoints = m_defaultMaxDataPoints;
      static readonly int m_minUpdateInterval = m_defaultMinUpdateInterval;
      static readonly int m_refreshInterval = m_defaultRefreshInterval;      
      static readonly bool m_3dEnabled = m_default3dEnabled;
      /// <summary>
      /// Maps a pane location to the serialized pane definition that InitializePane changed. Keying
      /// by location keeps one pending write per location, with the last one winning;
      /// LoadDashboardPanes sends these writes and then clears the map.
      /// </summary>
      readonly Dictionary<PaneLocation, string> m_updatePanes = new Dictionary<PaneLocation, string>();
      /// <summary>
      /// The stored ticker pane and its definition, set when LoadDashboardPanes meets a Ticker
      /// pane; the ticker handlers create new ones when neither exists.
      /// </summary>
      private DashboardPane m_tickerPane;
      private DashboardPaneDefinition m_tickerPaneDefinition;
      const string IMAGE_FILE_EXTENSION = ".png";
      /// <summary>
      /// Statistics offered in the goal statistic list, in this order; only those found in the hunt
      /// group statistic lookup appear.
      /// </summary>
      static readonly int[] m_goalStatisticIds = new int[] { 4, 3, 44 };
      #endregion

      #region Static Public Methods
      /// <summary>
      /// Runs once per app domain before the first use of the type. Every setting is optional, but
      /// all of them share one try block: a value that fails to parse stops the settings after it,
      /// which keep their defaults, and the exception is logged and reported rather than rethrown.
      /// </summary>
      static MobileRealtimeDashboard()
      {
         //
         // Parse web.config parameters:
         //
         try
         {
            // The time period in milliseconds between alarm updates for the wallboard screen:            
            if (ConfigurationManager.AppSettings["DashboardAlarmUpdateIntervalMs"] != null)
            {
               // Int32.Parse throws FormatException on non-numeric text, which ends parsing of the
               // settings that follow.
               m_alarmsUpdateIntervalMs = Int32.Parse(ConfigurationManager.AppSettings["DashboardAlarmUpdateIntervalMs"]);
            }

            // The way statistics will be formatted in the visualisation (using the .NET
            // framework formatting rules):
            if (ConfigurationManager.AppSettings["ViewerStatisticFormatter"] != null)
            {
               m_valueFormatter = ConfigurationManager.AppSettings["ViewerStatisticFormatter"];
            }

            // The precision passed to the Math.Round function when replacing NaN, Infinity or other strange
            // formatter values:
            if (ConfigurationManager.AppSettings["ViewerStatisticRounding"] != null)
            {
               // Rounding digits exposed through ValueRounding.
               m_valueRounding = Int32.Parse(ConfigurationManager.AppSettings["ViewerStatisticRounding"]);
            }

            // The maximum number of data points for the dashboard screen:
            if (ConfigurationManager.AppSettings["DashboardMaximumDataPointCount"] != null)
            {
               // Overrides MaxDataPoints.
               m_maxDataPoints = Int32.Parse(ConfigurationManager.AppSettings["DashboardMaximumDataPointCount"]);
            }

            // The time period in milliseconds between chart data updates for the dashboard screen:
            if (ConfigurationManager.AppSettings["DashboardMinimumUpdateIntervalMs"] != null)
            {
               // Overrides MinimumUpdateIntervalMs.
               m_minUpdateInterval = Int32.Parse(ConfigurationManager.AppSettings["DashboardMinimumUpdateIntervalMs"]);
            }

            // The time period in milliseconds between chart auto-refresh for the dashboard screen:            
            if (ConfigurationManager.AppSettings["DashboardRefreshIntervalMs"] != null)
            {
               // Any positive value makes WriteClientScripts schedule a full page reload after
               // that many milliseconds.
               m_refreshInterval = Int32.Parse(ConfigurationManager.AppSettings["DashboardRefreshIntervalMs"]);
            }

            // bool.Parse accepts "true" or "false" in any letter case and throws on anything else.
            if (ConfigurationManager.AppSettings["Dashboard3DEnabled"] != null)
            {
               m_3dEnabled = bool.Parse(ConfigurationManager.AppSettings["Dashboard3DEnabled"]);
            }

            // File monitoring is shut down when this setting is absent or "true"; only an explicit
            // "false" leaves it running.
            if (ConfigurationManager.AppSettings["SuspendDomainWatcherEnabled"] != null)
            {
               var watcher = bool.Parse(ConfigurationManager.AppSettings["SuspendDomainWatcherEnabled"]);
               if (watcher)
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
      #endregion

      #region Event Handlers

      /// <summary>
      /// Handlers are attached after base.OnPreInit, and PreInit comes before the Init, Load and
      /// PreRender events, so each handler is in place before its event is raised.
      /// </summary>
      protected override void OnPreInit(EventArgs e)
      {
         base.OnPreInit(e);

         Init += Page_Init;
         Load += Page_Load;
         PreRender += Page_PreRender;
      }

      /// <summary>
      /// Runs on every request, postbacks included, so the dashboard pane controls are rebuilt
      /// before postback events are raised. Any exception other than ThreadAbortException is logged
      /// and reported, and the rest of the initialization is skipped.
      /// </summary>
      protected void Page_Init(object sender, EventArgs e)
      {
         try
         {
            // Get local user identifier:
            m_userId = SessionState.UserId;

            // Set up localised strings:
            SetUpLocalisedStrings();

            // Add a default supervisor view if one cannot be found for this user:
            SupervisorViewsCollection views = WebController.GetViewsForSupervisor(m_userId);
            // Only the first view is used. With no views the ApplicationException goes to the
            // catch below, so panes are not loaded on that request.
            if (views.Count > 0)
            {
               ViewId = views[0].ViewId;
            }
            else
            {
               throw new ApplicationException("Supervisor view is invalid");
            }

            // The hunt group check and the folder preparation run only on the first request.
            if (!IsPostBack)
            {
               // Check for any viewable hunt groups (resources):
               HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);
               // With no hunt groups a failure message is shown and m_initialized is cleared,
               // which skips the panes here and the ticker and scripts in Page_Load.
               if (huntGroups.Count == 0)
               {
                  LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_59");
                  m_initialized = false;
               }
               // The restyle class is applied only when the base page finds a content panel.
               Panel contentPane = GetContentPanel();
               if (contentPane != null)
               {
                  contentPane.CssClass = "restyle_contentmain";
               }

               //
               // Prepare the temporary images folder (creating or removing existing images)
               //
               string tempatureFolder = Server.MapPath(RealtimeDashboard.TemporaryImagesFolderName);
               // Builds a folder per session under the temporary images folder and creates it when
               // it is missing; existing files in it are left in place.
               string sessionFolder = System.IO.Path.Combine(tempatureFolder, SessionState.SessionId);
               // Check if the folder exists
               if (!Directory.Exists(sessionFolder))
               {
                  // Create session folder in advance
                  Directory.CreateDirectory(sessionFolder);
               }
            }
            // On postbacks m_initialized is always true, because only the first-request branch
            // clears it.
            if (m_initialized)
            {
               // Panes are loaded only for BlackBerry, Android and iPhone browsers; other browser
               // types get no pane.
               if (SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.BlackBerry ||
                  SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.Android ||
                  SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.iPhone)
                  LoadDashboardPanes(false);

               // Maps TemporaryImagesFolderName once and caches the result in the static field for
               // all later requests.
               if (m_temporaryImagesFolderPath == null)
                  m_temporaryImagesFolderPath = HttpContext.Current.Server.MapPath(TemporaryImagesFolderName);
            }
         }
         catch (Exception ex)
         {
            // ThreadAbortException, which Response.Redirect and Response.End raise, is not logged.
            if (!(ex is System.Threading.ThreadAbortException))
            {
               LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
               WebController.ReportError(ex);
            }
         }
      }

      /// <summary>
      /// The first request sets up the goal, the registrations and the scripts. Every request then
      /// rebuilds the ticker lists and the goal selection so that their SelectedIndexChanged events
      /// can be raised after Load.
      /// </summary>
      protected void Page_Load(object sender, EventArgs e)
      {
         try
         {
            if (!IsPostBack)
            {
               // Add a default supervisor view if one cannot be found for this user:
               SupervisorViewsCollection views = WebController.GetViewsForSupervisor(SessionState.UserId);
               // Repeats the view lookup from Page_Init using SessionState.UserId.
               if (views.Count > 0)
               {
                  ViewId = views[0].ViewId;
               }
               else
               {
                  throw new ApplicationException("Supervisor view is invalid");
               }

               HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
               // With no hunt groups the goal panel is hidden and m_goalInitialized is cleared, so
               // Page_PreRender does not render the goal.
               if (huntGroups.Count == 0)
               {
                  PanelGoal.Visible = false;
                  m_goalInitialized = false;
               }
               else
               {
                  PanelGoal.Visible = true;
                  // When no goal is stored, a default one is built in memory from the default
                  // statistic, the first hunt group and the default threshold; it is saved only if
                  // RegisterGoalStatistic moves it to another hunt group.
                  DashboardGoal goal = WebController.GetDashboardGoal();
                  if (goal ==  null)
                  {
                     goal = new DashboardGoal();
                     goal.SupervisorId = SessionState.UserId;
                     goal.StatId = m_defaultGoalStatisticId;
                     goal.HuntGroupId = huntGroups[0].HuntGroupId;
                     goal.GoalValue = m_defaultGoalAlarmValue;
                  }
                  // The view state copies are set before RegisterGoalStatistic, which reads
                  // GoalHuntGroupId, GoalStatisticId and GoalValue.
                  GoalStatisticId = goal.StatId;
                  GoalHuntGroupId = goal.HuntGroupId;
                  GoalValue = goal.GoalValue;
                  RegisterGoalStatistic(goal);
               }
               if (m_initialized)
               {
                  // Register and setup alarm view page parameters:
                  RegisterAlarmStatistics();
                  // Builds the ticker registration from the ticker selection that
                  // LoadDashboardPanes loaded during Page_Init.
                  RegisterStatistics();

                  // Write required client-side scripts:
                  WriteClientScripts();
               }
            }
            // Builds the lists unselected (update is false) so they exist for postback event
            // handling; Page_PreRender builds them again with the selections ticked.
            if (m_initialized)
            {
               // Refresh registered statistics lists:
               HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);
               StatisticsCollection queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
               RenderStatistics(false, huntGroups, queueStatistics);
            }
            // With update false this fills the labels and builds the goal selection lists and
            // popups; Page_PreRender calls it again with true to emit the polling extender and
            // script.
            RenderGoalStatistic(false);
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
            WebController.ReportError(ex);
         }
      }

      /// <summary>
      /// Runs after the postback event handlers, so m_alarmsUpdated and m_goalUpdated already hold
      /// what those handlers set on this request.
      /// </summary>
      protected void Page_PreRender(object sender, EventArgs e)
      {
         try
         {
            if (m_goalInitialized)
            {
               // Second goal pass, which adds the DynamicPopulateExtender and the client polling
               // script.
               RenderGoalStatistic(true);
            }
            if (m_initialized)
            {
               // Second pane pass with update true, so a pane whose header reports a type change
               // has its content control replaced.
               if (SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.BlackBerry ||
                  SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.Android ||
                  SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.iPhone)
                  LoadDashboardPanes(true);

               // Refresh registered statistics lists:
               HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);
               StatisticsCollection queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);               
               // Rebuilds the ticker lists with ticks taken from StatisticIds and
               // StatisticQueuesIds, which the handlers may have changed on this request.
               RenderStatistics(true, huntGroups, queueStatistics);

               // The ticker extender and its scripts are emitted only on the first request or
               // after a ticker selection change.
               if ((!IsPostBack) || (m_alarmsUpdated) )
               {
                  if (m_alarmsUpdated)
                  {
                     // Re-registering comes before RenderAlarms so that the context key it builds
                     // carries the new registration ids.
                     RegisterAlarmStatistics();
                     RegisterStatistics();
                  }
                  RenderAlarms();
               }
            }
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
            WebController.ReportError(ex);
         }
      }
      #endregion

      #region Web-Method Event Handlers
      /// <summary>
      /// Page method called from client script. Session state is enabled so that the alarm
      /// cancellation can be recorded in SessionState, and nothing happens once the session has
      /// expired. Exceptions are logged and stored in the static WebMethodException; the client
      /// call still completes.
      /// </summary>
      [WebMethod(EnableSession = true)]
      [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
      public static void CancelAlarm(int alarmId, int targetId, int parentId, int targetGroup, int alarmStatus, int random)
      {
         try
         {
            if (!SessionState.IsExpired)
            {
               // Cancel this alarm if we aren't already sending a cancel:
               SessionState.SetAlarmCancelled(alarmId, targetId, parentId, true);

               // pass on the status so that we can cancel correctly
               SessionState.SetAlarmCancelledStatus(alarmId, targetId, parentId, (AlarmStatus)alarmStatus);

               // Marks the alarm's target group as having a cancellation update; targetGroup is
               // cast straight to StatGroup.
               SessionState.SetAlarmCancelledUpdated((StatGroup)targetGroup, true);
            }
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            m_webMethodException = ex;
         }
      }
      #endregion

      /// <summary>
      /// Page method that runs without session state, so it needs only the registration GUID passed
      /// as contextKey. A malformed GUID makes the Guid constructor throw FormatException, which is
      /// logged and stored in WebMethodException.
      /// </summary>
      [WebMethod(EnableSession = false)]
      [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
      public static void DebugSnapshot(string contextKey, int random)
      {
         try
         {
            if (!string.IsNullOrEmpty(contextKey))
            {
               //
               // Ensure a valid registration identifier was provided:
               //
               Guid registrationId = new Guid(contextKey);

               //
               // Get updated statistic values:
               //
               RealtimeStatisticsManager.GetStatisticsResponse statisticsResponse = WebController.GetStatisticValues(registrationId, RealtimeStatisticsManager.Instance.UpdateIntervalMs, 0);
               // Diagnostics are written only when the response is valid and includes viewer
               // statistics; the output location is the application root's physical path.
               if ((null != statisticsResponse.ViewerStatistics) && (statisticsResponse.IsValid))
               {
                  //
                  // Perform diagnostic output:
                  //
                  RealtimeStatisticsDiagnostics.PerformSnapshotDiagnosticOutput(statisticsResponse.ViewerStatistics, registrationId, 0, DateTime.MinValue, HttpContext.Current.Server.MapPath("~"));
               }
            }
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            m_webMethodException = ex;
         }
      }

      #region Dynamically Added Statistics Event Handlers

      /// <summary>
      /// Attached by SetupGoalSelection on every request. It takes the selected hunt group,
      /// rebuilds the goal from the view state values, re-registers it, saves it with
      /// UpdateDashboardGoal and sets m_goalUpdated for Page_PreRender.
      /// </summary>
      void GoalQueues_SelectedIndexChanged(object sender, EventArgs e)
      {
         try
         {
            TickListControl listControl = PanelDynamicGoal.FindControl("ListQueues") as TickListControl;
            if (listControl != null)
            {
               // GoalHuntGroupId is set before RegisterGoalStatistic, because that method checks
               // whether the property, not the goal argument, is in scope. Int32.Parse throws when
               // the selected value is not numeric, which is logged and reported.
               GoalHuntGroupId = Int32.Parse(listControl.SelectedValue);

               DashboardGoal goal = new DashboardGoal();
               goal.SupervisorId = SessionState.UserId;
               goal.StatId = GoalStatisticId;
               goal.HuntGroupId = GoalHuntGroupId;
               goal.GoalValue = GoalValue;
               RegisterGoalStatistic(goal);
               WebController.UpdateDashboardGoal(goal);
               m_goalUpdated = true;
            }
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            WebController.ReportError(ex);
         }
      }

      /// <summary>
      /// Same flow as the hunt group handler, but it replaces the goal statistic and keeps the
      /// current hunt group and threshold.
      /// </summary>
      void GoalStatistics_SelectedIndexChanged(object sender, EventArgs e)
      {
         try
         {
            TickListControl listControl = PanelDynamicGoal.FindControl("ListStatistics") as TickListControl;
            if (listControl != null)
            {
               GoalStatisticId = Int32.Parse(listControl.SelectedValue);

               DashboardGoal goal = new DashboardGoal();
               goal.SupervisorId = SessionState.UserId;
               goal.StatId = GoalStatisticId;
               goal.HuntGroupId = GoalHuntGroupId;
               goal.GoalValue = GoalValue;
               RegisterGoalStatistic(goal);
               WebController.UpdateDashboardGoal(goal);
               m_goalUpdated = true;
            }
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            WebController.ReportError(ex);
         }
      }

      /// <summary>
      /// Parses the typed threshold with float.Parse; text that does not parse is logged and
      /// reported, and the goal is left unchanged. The parsed value is saved as typed, and clamping
      /// happens later, when RenderGoalStatistic displays it: with a range of 0 to 100, typing 150
      /// saves 150 and shows 100.
      /// </summary>
      protected void AlarmValue_Changed(object sender, EventArgs e)
      {
         try
         {
            GoalValue = float.Parse(AlarmValue.Text);

            DashboardGoal goal = new DashboardGoal();
            goal.SupervisorId = SessionState.UserId;
            goal.StatId = GoalStatisticId;
            goal.HuntGroupId = GoalHuntGroupId;
            goal.GoalValue = GoalValue;
            RegisterGoalStatistic(goal);
            WebController.UpdateDashboardGoal(goal);
            m_goalUpdated = true;
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            WebController.ReportError(ex);
         }
      }

      protected void AlarmSliderValue_Changed(object sender, EventArgs e)
      {

      }

      /// <summary>
      /// Collects every ticked statistic, replaces StatisticIds, sets m_alarmsUpdated and saves the
      /// ticker pane. Page_Init ran LoadDashboardPanes before this event, so a stored ticker pane
      /// is already loaded by the time this runs.
      /// </summary>
      protected void ListAlarmStatistics_Changed(object sender, EventArgs e)
      {
         try
         {
            // The ID is built the same way as in RenderStatistics; if the page ID is null, the
            // concatenation yields just "ListAlarmStatistics".
            TickListControl listControl = PanelAlarmsContent.FindControl(this.ID + "ListAlarmStatistics") as TickListControl;
            if (listControl != null)
            {
               List<int> statisticIds = new List<int>();
               foreach (TickListControl.TickListItem item in listControl.Items)
               {
                  if (item.Selected)
                  {
                     statisticIds.Add(Int32.Parse(item.Value));
                  }
               }
               StatisticIds = statisticIds;
               m_alarmsUpdated = true;

               // With no stored ticker pane loaded on this request, a new Ticker pane for this
               // supervisor is created with an empty definition.
               if ((null == m_tickerPane) || (null == m_tickerPaneDefinition))
               {
                  m_tickerPane = new DashboardPane();
                  m_tickerPane.SupervisorId = SessionState.UserId;
                  m_tickerPane.Location = PaneLocation.Ticker;
                  m_tickerPane.Type = PaneType.Ticker;
                  m_tickerPaneDefinition = new DashboardPaneDefinition();
               }
               // Only the statistics list is replaced; the queues list keeps whatever the loaded
               // definition held.
               m_tickerPaneDefinition.Statistics = statisticIds;
               var paneDefinitionJSON = DashboardDefinitionManager.Serialize(m_tickerPaneDefinition);
               m_tickerPane.PaneDefinition = paneDefinitionJSON;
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
      /// Counterpart of ListAlarmStatistics_Changed for hunt groups: it replaces StatisticQueuesIds
      /// and only the Queues list of the ticker pane definition.
      /// </summary>
      protected void ListAlarmQueues_Changed(object sender, EventArgs e)
      {
         try
         {
            TickListControl listControl = PanelAlarmsContent.FindControl(this.ID + "ListAlarmQueues") as TickListControl;
            if (listControl != null)
            {
               List<int> queueIds = new List<int>();
               foreach (TickListControl.TickListItem item in listControl.Items)
               {
                  if (item.Selected)
                  {
                     queueIds.Add(Int32.Parse(item.Value));
                  }
               }
               StatisticQueuesIds = queueIds;
               m_alarmsUpdated = true;

               if ((null == m_tickerPane) || (null == m_tickerPaneDefinition))
               {
                  m_tickerPane = new DashboardPane();
                  m_tickerPane.SupervisorId = SessionState.UserId;
                  m_tickerPane.Location = PaneLocation.Ticker;
                  m_tickerPane.Type = PaneType.Ticker;
                  m_tickerPaneDefinition = new DashboardPaneDefinition();
               }
               // Only the queues list is replaced; the statistics list keeps its loaded value.
               m_tickerPaneDefinition.Queues = queueIds;
               var paneDefinitionJSON = DashboardDefinitionManager.Serialize(m_tickerPaneDefinition);
               m_tickerPane.PaneDefinition = paneDefinitionJSON;
               WebController.UpdateDashboardPane(m_tickerPane);
            }
         }
         catch (Exception ex)
         {
            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            WebController.ReportError(ex);
         }
      }
      #endregion

      #region Private Goal Methods

      /// <summary>
      /// Removes any previous goal registration, makes sure the goal's hunt group is still visible
      /// to the supervisor, then registers one hunt group statistic request and stores the new GUID
      /// in GoalRegistrationId. The scope check reads GoalHuntGroupId, so callers must set that
      /// property before calling.
      /// </summary>
      void RegisterGoalStatistic(DashboardGoal goal)
      {
         //
         // Remove existing registrations:
         //
         if (!string.IsNullOrEmpty(GoalRegistrationId))
         {
            // The old registration is dropped first so that one page instance holds at most one
            // goal registration.
            WebController.RemoveViewerStatistics(new Guid(GoalRegistrationId));
            GoalRegistrationId = string.Empty;
         }

         //
         // Ensure the hunt group is in-scope:
         //
         HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
         // Substitutes only when the supervisor has at least one hunt group. For example, with
         // stored hunt group 12 and visible groups [5, 7], GoalHuntGroupId becomes 5, and the
         // corrected goal is saved and used in place of the argument.
         if ((null == huntGroups.Find(GoalHuntGroupId)) && (huntGroups.Count > 0))
         {
            GoalHuntGroupId = huntGroups[0].HuntGroupId;

            DashboardGoal newGoal = new DashboardGoal();
            newGoal.SupervisorId = SessionState.UserId;
            newGoal.StatId = GoalStatisticId;
            newGoal.HuntGroupId = GoalHuntGroupId;
            newGoal.GoalValue = GoalValue;
            WebController.UpdateDashboardGoal(newGoal);
            goal = newGoal;
         }

         //
         // Register new goal statistics:
         //
         List<StatRequest> requests = new List<StatRequest>();

         // Request a goal statistic:
         StatRequest queueRequest = new StatRequest();
         // One request is made for the goal's hunt group and statistic, counting both call types.
         // It is registered as a Wallboard component at the statistics manager's update interval.
         queueRequest.TargetId = goal.HuntGroupId;            // HuntGroup_ID
         queueRequest.StatGroupId = StatGroup.HuntGroup;      // Just cover HuntGroups as this panel doesn't deal with agents/agent groups
         queueRequest.StatId = (short)goal.StatId;            // StatID
         queueRequest.ViewId = ViewId;                        // ViewID
         queueRequest.CallType = CallStatType.Both;           // Monitor "Both" (Total) call values.
         requests.Add(queueRequest);

         //
         // Add viewer statistics to the data service prior to invoking the initial request:
         //
         RealtimeStatisticsManager.AddViewerStatisticsResponse response = WebController.AddViewerStatistics(requests, ViewId, RealtimeViewComponent.ViewComponent.Wallboard, RealtimeStatisticsManager.Instance.UpdateIntervalMs);

         //
         // Store registration to use when polling for updates (on each call to the content pane):
         //
         GoalRegistrationId = response.RegistrationId.ToString();
      }

      /// <summary>
      /// Renders nothing when there is no goal registration, when the goal's hunt group is no
      /// longer visible, or when the statistic lookup fails. Otherwise it fills the labels on both
      /// passes; update false builds the selection UI (from Load) and update true emits the polling
      /// extender and script (from PreRender).
      /// </summary>
      void RenderGoalStatistic(bool update)
      {
         if (!string.IsNullOrEmpty(GoalRegistrationId))
         {
            HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
            HuntGroup queue = huntGroups.Find(GoalHuntGroupId);
            if (queue != null)
            {
               string name = queue.Name;
               LabelGoalQueue.Text = name;

               // Looks up the goal statistic's name, threshold range and percentage flag.
               StatisticsCollection queueStatistics = WebController.ListAllStatistics(true, GoalStatisticId);
               Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup st = queueStatistics.Find(GoalStatisticId);
               if (st != null)
               {
                  // The line break markup in the statistic name is replaced with a space so the
                  // name fits on one label line.
                  string statText = st.StatName.Replace("<br/>", " ");
                  LabelGoalStatistic.Text = statText;

                  // The slider range comes from the statistic's alarm thresholds, and GoalValue is
                  // clamped into it. With a minimum of 0 and a maximum of 100, a value of 120
                  // becomes 100 and a value of 95 stays 95.
                  SliderAlarmValue.Minimum = st.AlarmThresholdMinimum;
                  SliderAlarmValue.Maximum = st.AlarmThresholdMaximum;
                  if (GoalValue < SliderAlarmValue.Minimum)
                  {
                     GoalValue = (float)SliderAlarmValue.Minimum;
                  }
                  if (GoalValue > SliderAlarmValue.Maximum)
                  {
                     GoalValue = (float)SliderAlarmValue.Maximum;
                  }

                  // Format "F0" rounds to a whole number, so 95.6 shows as "96"; a percentage
                  // statistic adds "%".
                  LabelGoalAlarm.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_43") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + GoalValue.ToString("F0");
                  if (st.IsPercentage)
                  {
                     LabelGoalAlarm.Text += "%";
                  }

                  if (!update)
                  {
                     SetupGoalSelection(ImageGoalQueue, ImageGoalStatistic, ImageGoalAlarm);
                  }
                  else
                  {
                     //-----------------------------------------------------------------------------------------------
                     //                                    RENDERING

                     //
                     // Setup the goal:
                     //
                     RealtimeViewPopulation.GoalKey statisticsKey = new RealtimeViewPopulation.GoalKey();
                     statisticsKey.RegistrationId = GoalRegistrationId;                 // Goal registration identifier to use when updating data.
                     statisticsKey.ViewId = ViewId;
                     statisticsKey.AlarmValue = GoalValue;
                     statisticsKey.Target = StatGroup.HuntGroup;
                     statisticsKey.StatisticId = GoalStatisticId;
                     statisticsKey.TargetId = GoalHuntGroupId;
                     statisticsKey.ParentId = 0;
                     // The trailing "_" is there because the client script appends a random number
                     // to the key, for example "…_48213", so each poll sends a different context
                     // key.
                     string contextKey = RealtimeViewPopulation.CreateGoalKey(statisticsKey) + "_";

                     //
                     // Create a dynamic populate extender to initiate the content update:
                     //
                     DynamicPopulateExtender populator = new DynamicPopulateExtender();
                     // The fixed ID doubles as the BehaviorID, which is the name the client
                     // script's $find looks up.
                     populator.ID = "DynamicPopulateGoalExtender";
                     populator.BehaviorID = populator.ID;
                     // With caching off, every poll calls DynamicPopulateDashboardGoal on the
                     // anonymous dynamic page.
                     populator.CacheDynamicResults = false;                             // No client-side caching should be used
                     populator.ContextKey = contextKey;                                 // The context data should provide all the data necessary to update the cube
                     populator.ServiceMethod = "DynamicPopulateDashboardGoal";          // The method to invoke whenever an update is due
                     populator.ServicePath = Global.DynamicAnonymousPage;               // Use the anonymous dynamic population service
                     populator.ClearContentsDuringUpdate = false;                       // Don't clear the target contents during update
                     populator.TargetControlID = LabelGoalValue.ID;
                     PanelGoal.Controls.Add(populator);

                     //
                     // Create script to drive continuous updates using the dynamic populate extender:
                     //
                     int updateIntervalMs = RealtimeStatisticsManager.Instance.UpdateIntervalMs;
                     // Built from the page ID, so the JavaScript global and function names are
                     // distinct per page instance and separate from the "_Ticker" script.
                     string scriptKey = this.ID + "_Goal";
                     // The block declaring the polling globals is registered only on the first
                     // request or after a goal change; registering it again resets the cached
                     // behaviour, label and handler references.
                     if ((!IsPostBack) || (m_goalUpdated))
                     {
                        string scriptData = @"var m_populateCell_" + scriptKey + @" = null;
                                             var m_populateBeh_" + scriptKey + @" = null;
                                             var m_alarmRenderFn_" + scriptKey + @" = null;
                                             var m_alarmRenderPending_" + scriptKey + @" = false;";
                        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateGoalHeader", scriptData, true);
                     }
                     // Starts one repeating timer per script name, using findDashboardClientTimer
                     // to avoid duplicates, plus a one-off call after InitialPopulateDelayMs. Each
                     // poll skips while an async postback or an earlier poll is pending, and
                     // populates with the context key plus a random 0 to 99999. The populated
                     // handler clears the pending flag and blanks the label when the response is
                     // empty or contains the toolkit's timeout or error text.
                     string clientScript = @"if ((null == findDashboardClientTimer('populate_" + scriptKey + @"'))) 
                                                                  { 
                                                                     var handle = window.setInterval('populate_" + scriptKey + @"()', " + updateIntervalMs.ToString() + @");
                                                                     addDashboardClientTimer('populate_" + scriptKey + @"', handle, " + updateIntervalMs.ToString() + @"); 
                                                                  }
                                                                  window.setTimeout('populate_" + scriptKey + @"()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); 
                                                                 
                                                                  function populate_" + scriptKey + @"()
                                                                  { 
                                                                    var prm = Sys.WebForms.PageRequestManager.getInstance();
                                                                    if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                                                    if (true == m_alarmRenderPending_" + scriptKey + @")
                                                                        return;
                                                                    if (null == m_populateBeh_" + scriptKey + @")
                                                                        m_populateBeh_" + scriptKey + @" = $find('" + populator.ID + @"');
                                                                    var element = m_populateBeh_" + scriptKey + @";
                                                                    if (element)
                                                                    { 
                                                                        var rand = Math.floor(" + 100000 + @"*Math.random()); 
                                                                        if (null == m_alarmRenderFn_" + scriptKey + @")
                                                                        {
                                                                            m_alarmRenderFn_" + scriptKey + @" = handleGoal_" + scriptKey + @";
                                                                            element.add_populated(m_alarmRenderFn_" + scriptKey + @");
                                                                        }
                                                                        if (null == m_populateCell_" + scriptKey + @")
                                                                            m_populateCell_" + scriptKey + @" = $get('" + LabelGoalValue.ClientID + @"'); 
                                                                        m_alarmRenderPending_" + scriptKey + @" = true;
                                                                        element.populate('" + populator.ContextKey + @"' + rand);
                                                                        element = null;
                                                                    }
                                                                  }
                                                                  function validateGoalPoll(response)
                                                                  {  
                                                                        var valid = false;
                                                                        if (response.length > 0)
                                                                        {   
                                                                            if ((-1 == response.indexOf(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceTimeout)) && (-1 == response.indexOf(String.format(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceError), '')))
                                                                                valid = true;
                                                                        }
                                                                        return valid;
                                                                  }
                                                                  function handleGoal_" + scriptKey + @"()
                                                                  {
                                                                        m_alarmRenderPending_" + scriptKey + @" = false;
                                                                        if (null == m_populateCell_" + scriptKey + @")
                                                                            m_populateCell_" + scriptKey + @" = $get('" + LabelGoalValue.ClientID + @"'); 
                                                                        var label = m_populateCell_" + scriptKey + @";
                                                                        if (label)  
                                                                        {                                                                 
                                                                            var contents = label.innerHTML;
                                                                            if (!validateGoalPoll(contents))
                                                                            {
                                                                                label.innerHTML='';
                                                                            }
                                                                            label = null;
                                                                        }
                                                                  }";
                     // Registered on each PreRender goal render, so the timer check in the script
                     // is what stops a second interval from starting.
                     ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateGoal", clientScript, true);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Builds the goal's hunt group and statistic tick lists, plus three popup extenders tied to
      /// the goal images, inside PanelDynamicGoal. It runs on every request so the lists exist to
      /// raise their change events; initial selections are set only on the first request. The list
      /// IDs must match the names the goal handlers pass to FindControl.
      /// </summary>
      void SetupGoalSelection(Control imageGoalTarget, Control imageGoalStatistic, Control imageGoalAlarm)
      {
         //
         // Build list controls:
         //
         HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
         StatisticsCollection queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
         TickListControl listQueues = new TickListControl();
         listQueues.ID = "ListQueues";
         listQueues.CssClass = "dashboardHeaderPanel";
         listQueues.RowStyleClass = "shortcutMenuContent";
         listQueues.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
         listQueues.DataSource = huntGroups;
         listQueues.DataTextField = "Name";
         listQueues.DataValueField = "HuntGroupId";
         listQueues.DataBind();
         // The list is hidden until its popup extender shows it.
         listQueues.Attributes.Add("style", "display:none;");
         // Each click runs cancelDashboardClientTimers(true) in the browser before the auto
         // postback.
         listQueues.OnClientClick = "cancelDashboardClientTimers(true);";
         listQueues.AutoPostBack = true;
         PanelDynamicGoal.Controls.Add(listQueues);

         //
         // Add a popup control extender:
         //
         PopupControlExtender queues = new PopupControlExtender();
         queues.EnableViewState = false;
         queues.ID = "PopupExtenderQueues";
         // Clicking the hunt group image opens the list through the popup extender.
         queues.TargetControlID = imageGoalTarget.ID;
         queues.PopupControlID = "ListQueues";
         queues.Position = PopupControlPopupPosition.Bottom;
         queues.OffsetX = 10;
         queues.OffsetY = 10;
         queues.BehaviorID = queues.ID;
         PanelDynamicGoal.Controls.Add(queues);

         //
         // Update the values of the tick list on an initial load of the page
         // Act as if the user changed queue selection to populate the rest of the selections
         //
         if (!IsPostBack)
         {
            // On the first request the stored hunt group is ticked, falling back to the first
            // entry. The exception is reached only when the list is empty.
            TickListControl.TickListItem item = listQueues.Items.FindByValue(this.GoalHuntGroupId.ToString());
            if (item != null)
            {
               item.Selected = true;
            }
            else if (huntGroups.Count > 0)
            {
               listQueues.SelectedIndex = 0;
            }
            else
            {
               throw new ApplicationException("Unable to select queue for dashboard goal statistic");
            }
         }
         // The handler is attached on every request because the list is a new control each time.
         listQueues.SelectedIndexChanged += new EventHandler(GoalQueues_SelectedIndexChanged);

         //
         // Add statistic list controls:
         //
         TickListControl listAlarmStatistics = new TickListControl();
         listAlarmStatistics.ID = "ListStatistics";
         listAlarmStatistics.CssClass = "dashboardHeaderPanel";
         listAlarmStatistics.RowStyleClass = "shortcutMenuContent";
         listAlarmStatistics.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
         // Only goal statistics found in the hunt group statistic lookup are offered, in the order
         // of m_goalStatisticIds, with line break markup replaced by spaces.
         foreach (int statId in m_goalStatisticIds)
         {
            Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup stat = queueStatistics.Find(statId);
            if (stat != null)
            {
               listAlarmStatistics.Items.Add(new TickListControl.TickListItem(stat.StatName.Replace("<br/>", " "), stat.StatId.ToString()));
            }
         }
         listAlarmStatistics.Attributes.Add("style", "display:none;");
         listAlarmStatistics.OnClientClick = "cancelDashboardClientTimers(true);";
         listAlarmStatistics.AutoPostBack = true;
         PanelDynamicGoal.Controls.Add(listAlarmStatistics);

         //
         // Add a popup control extender:
         //
         queues = new PopupControlExtender();
         queues.EnableViewState = false;
         queues.ID = "PopupExtenderStatistics";
         queues.TargetControlID = imageGoalStatistic.ID;
         queues.PopupControlID = "ListStatistics";
         queues.Position = PopupControlPopupPosition.Bottom;
         queues.OffsetX = 10;
         queues.OffsetY = 10;
         queues.BehaviorID = queues.ID;
         PanelDynamicGoal.Controls.Add(queues);

         //
         // Update the values of the tick list on an initial load of the page
         //
         if (!IsPostBack)
         {
            // On the first request the current goal statistic is ticked, otherwise the first entry
            // is selected.
            TickListControl.TickListItem item = listAlarmStatistics.Items.FindByValue(this.GoalStatisticId.ToString());
            if (item != null)
            {
               item.Selected = true;
            }
            else if (m_goalStatisticIds.Length > 0)
            {
               listAlarmStatistics.SelectedIndex = 0;
            }
            else
            {
               throw new ApplicationException("Unable to select queue for dashboard goal statistic");
            }
         }
         listAlarmStatistics.SelectedIndexChanged += new EventHandler(GoalStatistics_SelectedIndexChanged);

         //
         // Add a popup control extender:
         //
         queues = new PopupControlExtender();
         queues.EnableViewState = false;
         queues.ID = "PopupExtenderAlarmValue";
         queues.TargetControlID = imageGoalAlarm.ID;
         // The third popup shows PanelAlarmGoal, which holds the threshold slider and text box,
         // under the threshold image.
         queues.PopupControlID = PanelAlarmGoal.ID;
         queues.Position = PopupControlPopupPosition.Bottom;
         queues.OffsetX = 10;
         queues.OffsetY = 10;
         queues.BehaviorID = queues.ID;
         PanelDynamicGoal.Controls.Add(queues);

         //
         // Initialize slider value:
         //
         if (!IsPostBack)
         {
            // The slider text and the text box both start from the goal value formatted with "F0".
            AlarmSliderValue.Text = GoalValue.ToString("F0");
            AlarmValue.Text = AlarmSliderValue.Text;

            // Appends the timer cancel call to any existing onChange script; a missing attribute
            // is null, and null concatenated with a string gives just the call.
            string script = AlarmValue.Attributes["onChange"];
            script += "cancelDashboardClientTimers(true);";
            AlarmValue.Attributes["onChange"] = script;

            script = AlarmSliderValue.Attributes["onChange"];
            script += "cancelDashboardClientTimers(true);";
            AlarmSliderValue.Attributes["onChange"] = script;

            PanelAlarmGoal.Attributes.Add("style", "display:none;");
         }
      }
      #endregion

      #region Private Alarm Methods
      /// <summary>
      /// Removes every earlier alarm registration, then registers each of the supervisor's views
      /// through RealtimeRegistrationHelper.RegisterView. Results are kept only from views whose
      /// outputs line up one to one, and all six parallel view state lists are written at the end
      /// so that they stay the same length.
      /// </summary>
      void RegisterAlarmStatistics()
      {
         //
         // Remove existing alarm registrations:
         //
         if (AlarmRegistrationIds.Count > 0)
         {
            List<string> registrationIds = AlarmRegistrationIds;
            foreach (string registrationId in registrationIds)
            {
               WebController.RemoveViewerStatistics(new Guid(registrationId));
            }
            // The tracked ids are cleared as soon as the old registrations are removed, before any
            // new ones are made.
            AlarmRegistrationIds = new List<string>();
         }

         //
         // Register new alarm statistics:
         //
         List<string> newRegistrationIds = new List<string>();
         List<int> viewIndexes = new List<int>();
         List<int> viewIds = new List<int>();
         List<int> agentHuntGroupIds = new List<int>();
         List<RealtimeViewComponent.ViewComponent> viewComponents = new List<RealtimeViewComponent.ViewComponent>();
         List<StatGroup> targetFilterIds = new List<StatGroup>();

         // Get a new registration for the appropriate statistics in each view:
         SupervisorViewsCollection internalViews = WebController.GetViewsForSupervisor(m_userId);
         for (int viewIndex = 0; viewIndex < internalViews.Count; viewIndex++)
         {
            SupervisorView view = internalViews[viewIndex];
            
            List<int> queueHuntGroupIds = new List<int>();
            List<StatGroup> agentHuntGroupIds_Dummy = new List<StatGroup>();
            List<RealtimeViewComponent.ViewComponent> viewComponents_Dummy = new List<RealtimeViewComponent.ViewComponent>();
            // RegisterView fills three output lists and returns the registration ids, at the alarm
            // update interval and with the view's HasTotal flag.
            List<string> registrationIds = RealtimeRegistrationHelper.RegisterView(view.ViewId, queueHuntGroupIds, agentHuntGroupIds_Dummy, viewComponents_Dummy, m_alarmsUpdateIntervalMs, true, view.HasTotal);

            // Results are kept only when every output has as many entries as registration ids. For
            // example, 2 ids with 2 hunt groups, 2 target groups and 2 components are appended,
            // while counts of 2, 2, 1 and 2 drop that view's results.
            if ((registrationIds.Count > 0) && (queueHuntGroupIds.Count == registrationIds.Count) && (agentHuntGroupIds_Dummy.Count == registrationIds.Count) && (viewComponents_Dummy.Count == registrationIds.Count))
            {
               agentHuntGroupIds.AddRange(queueHuntGroupIds);
               targetFilterIds.AddRange(agentHuntGroupIds_Dummy);
               viewComponents.AddRange(viewComponents_Dummy);

               foreach (string registrationId in registrationIds)
               {
                  newRegistrationIds.Add(registrationId);
                  // The view index and view id are repeated once per registration so that each
                  // entry in the lists keeps its position.
                  viewIndexes.Add(viewIndex);
                  viewIds.Add(view.ViewId);
               }
            }
         }

         // All six lists are assigned together, which keeps the shared index that RenderAlarms
         // relies on.
         AlarmRegistrationIds = newRegistrationIds;
         AlarmViewIndexes = viewIndexes;
         AlarmViewIds = viewIds;
         AlarmViewComponents = viewComponents;
         AlarmAgentHuntGroupIds = agentHuntGroupIds;
         AlarmTargetIds = targetFilterIds;
      }

      /// <summary>
      /// Replaces the ticker registration with one request for every pair of selected hunt group
      /// and statistic. For example, hunt groups [5, 7] and statistics [3, 44] give four requests:
      /// (5,3), (5,44), (7,3) and (7,44). If either list is empty no request is sent and
      /// StatisticsRegistrationId stays cleared.
      /// </summary>
      void RegisterStatistics()
      {
         List<StatRequest> requests = new List<StatRequest>();

         if (!string.IsNullOrEmpty(StatisticsRegistrationId))
         {
            WebController.RemoveViewerStatistics(new Guid(StatisticsRegistrationId));
            // Assigning null clears the entry, and the getter then reads it back as empty.
            StatisticsRegistrationId = null;
         }

         List<int> queues = StatisticQueuesIds;
         foreach (int queue in queues)
         {
            List<int> statisticIds = StatisticIds;
            foreach (int statisticId in statisticIds)
            {
               StatRequest request = new StatRequest();
               request.TargetId = queue;
               request.StatGroupId = StatGroup.HuntGroup;
               request.StatId = (short)statisticId;
               request.ParentId = 0;
               request.ViewId = ViewId;
               request.CallType = CallStatType.Both;
               requests.Add(request);
            }
         }

         //
         // Add viewer statistics to the data service prior to invoking the initial request:
         //
         if (requests.Count > 0)
         {
            // The ticker statistics are registered as a Wallboard component at the alarm interval
            // rather than the manager's interval.
            RealtimeStatisticsManager.AddViewerStatisticsResponse response = WebController.AddViewerStatistics(requests, ViewId, RealtimeViewComponent.ViewComponent.Wallboard, m_alarmsUpdateIntervalMs);

            //
            // Store registration to use when polling for updates (on each call to the content pane):
            //
            if (!(Guid.Empty.Equals(response.RegistrationId)))
            {
               StatisticsRegistrationId = response.RegistrationId.ToString();
            }
            else
            {
               LoggingManager.Instance.AddEntry(TraceEventType.Warning, LocalizationHelper.GetStringResource("ERROR_MESSAGE_16"));
            }
         }
      }

      /// <summary>
      /// Finds or creates the two ticker tick lists and their popups in PanelAlarmsContent, then
      /// reloads their items from the lookups passed in. It is called twice per request: from Load
      /// with update false, so no item is ticked, and from PreRender with update true, which ticks
      /// items found in StatisticIds or StatisticQueuesIds.
      /// </summary>
      void RenderStatistics(bool update, IEnumerable<HuntGroup> huntGroups, IEnumerable<Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup> queueStatistics)
      {
         TickListControl listAlarmStatistics = PanelAlarmsContent.FindControl(this.ID + "ListAlarmStatistics") as TickListControl;
         if (null == listAlarmStatistics)
         {
            listAlarmStatistics = new TickListControl();
            listAlarmStatistics.ID = this.ID + "ListAlarmStatistics";
            listAlarmStatistics.MultipleSelect = true;
            listAlarmStatistics.AutoPostBack = true;
            listAlarmStatistics.CssClass = "dashboardHeaderPanel";
            listAlarmStatistics.RowStyleClass = "shortcutMenuContent";
            listAlarmStatistics.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
            listAlarmStatistics.Attributes.Add("style", "display:none;");
            listAlarmStatistics.OnClientClick = "cancelDashboardClientTimers(true);";
            PanelAlarmsContent.Controls.Add(listAlarmStatistics);
         }

         // Removing the handler with a new delegate works because delegates compare equal on
         // target and method, so the list never holds more than one subscription and the Clear
         // below cannot raise the handler.
         listAlarmStatistics.SelectedIndexChanged -= new EventHandler(ListAlarmStatistics_Changed);
         listAlarmStatistics.Items.Clear();
         foreach (Galdevia.SBCC.WebClient.ServiceAgents.managementService.StatLookup stat in queueStatistics)
         {
            TickListControl.TickListItem item = new TickListControl.TickListItem(stat.StatName.Replace("<br/>", " "), stat.StatId.ToString());
            listAlarmStatistics.Items.Add(item);
            // Items are ticked only on the PreRender pass, using the statistics the handlers may
            // just have changed.
            if ((update) && (StatisticIds.Contains(stat.StatId)))
            {
               item.Selected = true;
            }
         }
         listAlarmStatistics.SelectedIndexChanged += new EventHandler(ListAlarmStatistics_Changed);

         //
         // Add a popup control extender:
         //
         if (null == PanelAlarmsContent.FindControl(this.ID + "PopupExtenderAlarmStatistics"))
         {
            PopupControlExtender queues = new PopupControlExtender();
            queues.EnableViewState = false;
            queues.ID = this.ID + "PopupExtenderAlarmStatistics";
            queues.TargetControlID = ImageAlarmStatistic.ID;
            queues.PopupControlID = this.ID + "ListAlarmStatistics";
            queues.Position = PopupControlPopupPosition.Bottom;
            queues.OffsetX = 0;
            queues.OffsetY = 10;
            queues.BehaviorID = queues.ID;
            PanelAlarmsContent.Controls.Add(queues);
         }

         // Same find-or-create and refill pattern as above, for the hunt group list, with ticks
         // taken from StatisticQueuesIds.
         TickListControl listAlarmQueues = PanelAlarmsContent.FindControl(this.ID + "ListAlarmQueues") as TickListControl;
         if (null == listAlarmQueues)
         {
            listAlarmQueues = new TickListControl();
            listAlarmQueues.ID = this.ID + "ListAlarmQueues";
            listAlarmQueues.MultipleSelect = true;
            listAlarmQueues.AutoPostBack = true;
            listAlarmQueues.CssClass = "dashboardHeaderPanel";
            listAlarmQueues.RowStyleClass = "shortcutMenuContent";
            listAlarmQueues.TickImageUri = new Uri("~/Images/09_checkbox.png", UriKind.Relative);
            listAlarmQueues.Attributes.Add("style", "display:none;");
            listAlarmQueues.OnClientClick = "cancelDashboardClientTimers(true);";
            PanelAlarmsContent.Controls.Add(listAlarmQueues);
         }

         listAlarmQueues.SelectedIndexChanged -= new EventHandler(ListAlarmQueues_Changed);
         listAlarmQueues.Items.Clear();
         foreach (HuntGroup queue in huntGroups)
         {
            TickListControl.TickListItem item = new TickListControl.TickListItem(queue.Name, queue.HuntGroupId.ToString());
            listAlarmQueues.Items.Add(item);
            if ((update) && (StatisticQueuesIds.Contains(queue.HuntGroupId)))
            {
               item.Selected = true;
            }
         }
         listAlarmQueues.SelectedIndexChanged += new EventHandler(ListAlarmQueues_Changed);

         //
         // Add a popup control extender:
         //
         if (null == PanelAlarmsContent.FindControl(this.ID + "PopupExtenderAlarmQueues"))
         {
            PopupControlExtender statistics = new PopupControlExtender();
            statistics.EnableViewState = false;
            statistics.ID = this.ID + "PopupExtenderAlarmQueues";
            statistics.TargetControlID = ImageAlarmQueue.ID;
            statistics.PopupControlID = this.ID + "ListAlarmQueues";
            statistics.Position = PopupControlPopupPosition.Bottom;
            statistics.OffsetX = 0;
            statistics.OffsetY = 10;
            statistics.BehaviorID = statistics.ID;
            PanelAlarmsContent.Controls.Add(statistics);
         }
      }

      /// <summary>
      /// Builds one AlarmRegisteredStatistics per alarm registration by reading the six parallel
      /// lists at the same index, adds a target panel and a DynamicPopulateExtender, and registers
      /// the client polling script. It relies on RegisterAlarmStatistics having written all six
      /// lists together, so that every index is valid.
      /// </summary>
      void RenderAlarms()
      {
         List<RealtimeViewPopulation.AlarmRegisteredStatistics> registeredStatisticSet = new List<RealtimeViewPopulation.AlarmRegisteredStatistics>();
         int index = 0;
         foreach (string registrationId in AlarmRegistrationIds)
         {
            RealtimeViewPopulation.AlarmRegisteredStatistics registeredStatistics = new RealtimeViewPopulation.AlarmRegisteredStatistics();
            registeredStatistics.RegistrationId = registrationId;
            registeredStatistics.ViewIndex = AlarmViewIndexes[index];
            registeredStatistics.TargetId = AlarmTargetIds[index];
            registeredStatistics.AgentHuntGroupId = AlarmAgentHuntGroupIds[index];
            registeredStatistics.ViewId = AlarmViewIds[index];
            registeredStatistics.ViewComponent = AlarmViewComponents[index];
            registeredStatisticSet.Add(registeredStatistics);
            index++;
         }

         // Create the cube display panel and add to the content container:
         Panel labelPanel = new Panel();
         // A new target panel is added on each call; Page_PreRender calls this only on the first
         // request or after a ticker change.
         labelPanel.ID = this.ID + "LabelAlarms";
         PanelAlarmsContent.Controls.Add(labelPanel);

         //
         // Setup the agent and queue statistics lists:
         //
         RealtimeViewPopulation.AlarmsKey statisticsKey = new RealtimeViewPopulation.AlarmsKey();
         statisticsKey.RegisteredStatisticsSet = registeredStatisticSet;
         statisticsKey.WallboardMode = true;                                                // Ticker is visible on all screens (this setting effects colour schemes)
         statisticsKey.ViewerIndex = 0;                                                     // Index of the view registration in the view
         statisticsKey.UpdateIntervalMs = m_alarmsUpdateIntervalMs;                         // The update interval in milliseconds
         statisticsKey.StatisticsIDs = StatisticIds;                                        // The identifiers for the statistics to update (these aren't associated with a specific queue or agent)
         statisticsKey.TargetQueueIDs = StatisticQueuesIds;                                 // The identifiers for the queues or agents to update (these aren't associated with a specific statistic)
         statisticsKey.StatisticsRegistrationID = StatisticsRegistrationId;                 // The registration identifier for the statistics collection
         statisticsKey.StatisticsViewID = ViewId;                                           // The view identifier for thei statistics collection
         statisticsKey.SlowTicker = true;
         // As with the goal key, the trailing "_" is followed by a random number added by the
         // client on each poll.
         string contextKey = RealtimeViewPopulation.CreateAlarmsKey(statisticsKey) + "_";

         //
         // Create a dynamic populate extender to initiate the content update:
         //
         DynamicPopulateExtender dynamicPopulator = new DynamicPopulateExtender();
         // The BehaviorID equals the ID so that the client script's $find can look it up.
         dynamicPopulator.ID = this.ID + "DynamicPopulateAlarmsExtender";
         dynamicPopulator.BehaviorID = dynamicPopulator.ID;
         dynamicPopulator.CacheDynamicResults = false;                                      // No client-side caching should be used
         dynamicPopulator.ContextKey = contextKey;                                          // The context data should provide all the data necessary to update the cube
         dynamicPopulator.ServiceMethod = "DynamicPopulateDashboardTicker";                 // The method to invoke whenever an update is due
         dynamicPopulator.ServicePath = Global.DynamicAnonymousPage;                        // Use the anonymous dynamic population service
         dynamicPopulator.ClearContentsDuringUpdate = false;                                // Don't clear the target contents during update
         dynamicPopulator.TargetControlID = labelPanel.ID;
         PanelAlarmsContent.Controls.Add(dynamicPopulator);

         //
         // Create script to drive continuous updates using the dynamic populate extender
         //
         int updateIntervalMs = m_alarmsUpdateIntervalMs;
         // The "_Ticker" suffix keeps this poller's globals and functions apart from the goal
         // poller's "_Goal" set.
         string scriptKey = this.ID + "_Ticker";
         // The globals are declared again only on the first request or after a ticker change,
         // which resets the cached behaviour and label.
         if ((!IsPostBack) || (m_alarmsUpdated))
         {
            string scriptData = @"var m_populateCell_" + scriptKey + @" = null;
                                                          var m_populateBeh_" + scriptKey + @" = null;
                                                          var m_alarmRenderFn_" + scriptKey + @" = null;
                                                          var m_alarmRenderPending_" + scriptKey + @" = false;";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateAlarmsHeader", scriptData, true);
         }
         // Same polling pattern as the goal script, at m_alarmsUpdateIntervalMs (with the default,
         // one poll per minute), targeting the ticker panel through handleAlarms and
         // validateAlarmsPoll.
         string clientScript = @"if ((null == findDashboardClientTimer('populate_" + scriptKey + @"'))) 
                                                      {  
                                                         var handle = window.setInterval('populate_" + scriptKey + @"()', " + updateIntervalMs.ToString() + @");
                                                         addDashboardClientTimer('populate_" + scriptKey + @"', handle, " + updateIntervalMs.ToString() + @"); 
                                                      }
                                                      window.setTimeout('populate_" + scriptKey + @"()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); 
                                                      function populate_" + scriptKey + @"()
                                                      { 
                                                        var prm = Sys.WebForms.PageRequestManager.getInstance();
                                                        if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                                        if (true == m_alarmRenderPending_" + scriptKey + @")
                                                            return;
                                                        if (null == m_populateBeh_" + scriptKey + @")
                                                            m_populateBeh_" + scriptKey + @" = $find('" + dynamicPopulator.ID + @"');
                                                        var element = m_populateBeh_" + scriptKey + @";
                                                        if (element)
                                                        { 
                                                            var rand = Math.floor(" + 100000 + @"*Math.random()); 
                                                            if (null == m_alarmRenderFn_" + scriptKey + @")
                                                            {
                                                                m_alarmRenderFn_" + scriptKey + @" = handleAlarms_" + scriptKey + @";
                                                                element.add_populated(m_alarmRenderFn_" + scriptKey + @"); 
                                                            }
                                                            if (null == m_populateCell_" + scriptKey + @")
                                                                m_populateCell_" + scriptKey + @" = $get('" + labelPanel.ClientID + @"'); 
                                                            m_alarmRenderPending_" + scriptKey + @" = true;
                                                            element.populate('" + dynamicPopulator.ContextKey + @"' + rand);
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
                                                      function handleAlarms_" + scriptKey + @"()
                                                      {
                                                            m_alarmRenderPending_" + scriptKey + @" = false;
                                                            if (null == m_populateCell_" + scriptKey + @")
                                                                m_populateCell_" + scriptKey + @" = $get('" + labelPanel.ClientID + @"'); 
                                                            var label = m_populateCell_" + scriptKey + @";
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
         // The startup script is registered each time the ticker is rendered.
         ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateAlarms", clientScript, true);
      }
      #endregion

      #region Private Dashboard Methods

      /// <summary>
      /// Fetches the lookup data once, then walks the stored panes: a BottomLeft pane becomes a
      /// control in the small top panel, a Ticker pane loads the ticker selection into view state,
      /// and any other location is skipped. If the small panel is still empty a default pie pane is
      /// added, and finally the changed definitions collected in m_updatePanes are saved. It throws
      /// ApplicationException when the supervisor has no view.
      /// </summary>
      void LoadDashboardPanes(bool update)
      {
         // Add a default supervisor view if one cannot be found for this user:
         SupervisorViewsCollection views = WebController.GetViewsForSupervisor(m_userId);
         if (views.Count > 0)
         {
            HuntGroupCollection huntGroups = WebController.GetHuntGroupsForSupervisor(m_userId, true);
            AgentCollection agents = WebController.ListAllCSRs();
            StatisticsCollection queueStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
            StatisticsCollection queueAgentStatistics = WebController.ListAllHuntGroupAgentStatistics(true);
            StatisticsCollection queueAgentSystemStatistics = WebController.ListAllHuntGroupAgentSystemStatistics(true);
            StatisticsCollection queueAgentSystemAlarmStatistics = WebController.ListAllHuntGroupAgentSystemAlarmStatistics(true);

            // Remove Agent specific statistics (these have been grouped by Queue)
            queueStatistics.RemoveQueueState();
            queueStatistics.RemoveAgentState();
            queueAgentStatistics.RemoveQueueState();
            queueAgentStatistics.RemoveAgentState();
            queueAgentSystemStatistics.RemoveQueueState();
            queueAgentSystemStatistics.RemoveAgentState();
            queueAgentSystemAlarmStatistics.RemoveQueueState();
            queueAgentSystemAlarmStatistics.RemoveAgentState();

            // A new list on each call records the pane types that do not permit duplicates, and is
            // published through RealtimeDashboard.PaneTypes.
            List<PaneType> paneTypes = new List<PaneType>();
            RealtimeDashboard.PaneTypes = paneTypes;
            DashboardPanesCollection paneSet = WebController.GetDashboardPanes();
            foreach (Galdevia.SBCC.WebClient.ServiceAgents.managementService.DashboardPane pane in paneSet)
            {
               Panel headerPanel;
               Panel panel;
               string controlVirtualPath;
               // Only the BottomLeft and Ticker locations are acted on; every other location
               // leaves panel null and the pane is skipped.
               switch (pane.Location)
               {
                  case PaneLocation.BottomLeft: headerPanel = PanelSmallPaneTopHeader; panel = PanelSmallPaneTop; break;
                  case PaneLocation.Ticker:
                     m_tickerPane = pane;
                     // The ticker has no control of its own; its stored definition supplies
                     // StatisticQueuesIds and StatisticIds, and continue moves on to the next
                     // pane.
                     m_tickerPaneDefinition = DashboardDefinitionManager.Deserialize(pane.PaneDefinition);
                     StatisticQueuesIds = m_tickerPaneDefinition.Queues;
                     StatisticIds = m_tickerPaneDefinition.Statistics;                     
                     continue;
                  default: headerPanel = null; panel = null; break;
               }

               if (null != panel)
               {
                  // Create the appropriate control to add to the panel and set up the page properties:
                  switch (pane.Type)
                  {
                     // Maps each pane type to its user control; any other type falls back to
                     // AlarmsCube.ascx.
                     case PaneType.CurrentState: controlVirtualPath = "~/Supervisor/Dashboard/AlarmsCube.ascx"; break;
                     case PaneType.RealtimeScatter: controlVirtualPath = "~/Supervisor/Dashboard/ScatterCube.ascx"; break;
                     case PaneType.RealtimeTable: controlVirtualPath = "~/Supervisor/Dashboard/StatisticsTable.ascx"; break;
                     case PaneType.CurrentStatePie: controlVirtualPath = "~/Supervisor/Dashboard/RealtimePie.ascx"; break;
                     case PaneType.HistoricalMultiple: controlVirtualPath = "~/Supervisor/Dashboard/MultiPlot.ascx"; break;
                     case PaneType.HistoricalSingle: controlVirtualPath = "~/Supervisor/Dashboard/SinglePlot.ascx"; break;
                     case PaneType.HistoricalScatter: controlVirtualPath = "~/Supervisor/Dashboard/ScatterPlot.ascx"; break;
                     case PaneType.HistoricalSinglePie: controlVirtualPath = "~/Supervisor/Dashboard/SinglePie.ascx"; break;
                     default: controlVirtualPath = "~/Supervisor/Dashboard/AlarmsCube.ascx"; break;
                  }
                  System.Web.UI.Control dashboardControl = LoadControl(controlVirtualPath);
                  IDashboardPane dashboardPane = dashboardControl as IDashboardPane;
                  if (null != dashboardPane)
                  {
                     // When a type that disallows duplicates has already been placed,
                     // DuplicatePane.ascx is loaded instead. For example, a second RealtimePie
                     // pane whose control reports DuplicatesPermitted false is shown as a
                     // DuplicatePane. InitializePaneControls then receives the DuplicatePane
                     // control together with the first-loaded IDashboardPane.
                     if (!paneTypes.Contains(pane.Type))
                     {
                        if (!dashboardPane.DuplicatesPermitted)
                        {
                           paneTypes.Add(pane.Type);
                        }
                     }
                     else
                     {
                        dashboardControl = LoadControl("~/Supervisor/Dashboard/DuplicatePane.ascx");
                     }

                     // Initialize the dashboard pane:
                     InitializePaneControls(update, pane, dashboardControl, dashboardPane, panel, headerPanel, huntGroups, agents, queueStatistics, queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
                  }
                  else
                  {
                     throw new ApplicationException("Dashboard pane control does not implement required interfaces");
                  }
               }
            }

            // The fallback pie pane exists only in memory. With no stored definition,
            // InitializePane builds a default that is not queued, and the save loop below finds
            // only stored panes.
            if( PanelSmallPaneTop.Controls.Count == 0 )
            {           
               DashboardPane pane = new DashboardPane();
               pane.SupervisorId = SessionState.UserId;
               pane.Location = PaneLocation.BottomLeft;
               pane.Type = PaneType.CurrentStatePie;

               System.Web.UI.Control dashboardControl = LoadControl("~/Supervisor/Dashboard/RealtimePie.ascx");
               IDashboardPane dashboardPane = dashboardControl as IDashboardPane;
               if (null != dashboardPane)
               {
                  if (!paneTypes.Contains(pane.Type))
                  {
                     if (!dashboardPane.DuplicatesPermitted)
                     {
                        paneTypes.Add(pane.Type);
                     }
                  }
                  else
                  {
                     dashboardControl = LoadControl("~/Supervisor/Dashboard/DuplicatePane.ascx");
                  }

                  // Initialize the dashboard pane:
                  InitializePaneControls(update, pane, dashboardControl, dashboardPane, PanelSmallPaneTop, PanelSmallPaneTopHeader, huntGroups, agents, queueStatistics, queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
               }
               else
               {
                  throw new ApplicationException("Dashboard pane control does not implement required interfaces");
               }
            }

            // Update any modified pane definitions:
            paneSet = WebController.GetDashboardPanes();
            foreach (var location in m_updatePanes.Keys)
            {
               var pane = paneSet.Find(location);
               if (null != pane)
               {
                  pane.PaneDefinition = m_updatePanes[location];
                  WebController.UpdateDashboardPane(pane);
               }
            }
            // Clearing the map stops the PreRender pass from sending the same writes a second
            // time.
            m_updatePanes.Clear();
         }
         else
         {
            throw new ApplicationException("Supervisor view is invalid");
         }
      }

      /// <summary>
      /// Finds or creates the header for the pane's location and places it first in the header
      /// panel. On the update pass, a header that reports a type change causes the content control
      /// to be removed and rebuilt; content that already exists is reinitialized in place. Control
      /// IDs are built from the page ID plus the location name, so each location has at most one
      /// header and one content control.
      /// </summary>
      void InitializePaneControls(bool update,
                                  Galdevia.SBCC.WebClient.ServiceAgents.managementService.DashboardPane pane,
                                  System.Web.UI.Control dashboardControl,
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
         //
         // Create and initialize the dashboard header control:
         //
         DashboardHeader headerControl;
         if (headerPanel.FindControl(this.ID + "PanelHeader" + pane.Location.ToString()) == null)
         {
            headerControl = (DashboardHeader)LoadControl("~/Supervisor/Dashboard/DashboardHeader.ascx");
            headerControl.ID = this.ID + "PanelHeader" + pane.Location.ToString();
            // AddAt(0) places the header before anything else in the header panel.
            headerPanel.Controls.AddAt(0, headerControl);
         }
         else
         {
            headerControl = (DashboardHeader)headerPanel.FindControl(this.ID + "PanelHeader" + pane.Location.ToString());
         }

         //
         // Ensure the dashboard header control is initialized appropriately to the dashboard control and dashboard pane type:
         //
         bool recreateDashboardHeader = false;
         if (update)
         {
            // The flag is reset so that one type change is handled only once.
            if (headerControl.PaneTypeUpdated)
            {
               headerControl.PaneTypeUpdated = false;
               if (panel.FindControl(this.ID + "Content" + pane.Location.ToString()) != null)
               {
                  panel.Controls.Remove(panel.FindControl(this.ID + "Content" + pane.Location.ToString()));
                  recreateDashboardHeader = true;
               }
            }
         }

         //
         // Initialize dashboard pane controls:
         //
         if (panel.FindControl(this.ID + "Content" + pane.Location.ToString()) == null)
         {
            dashboardControl.ID = this.ID + "Content" + pane.Location.ToString();

            //
            // Add the relevant dashboard control and dashboard pane controls to the content panel:
            //

            // If postback is due to an update in the dropdown list of dashboard pane type, refresh the page
            if (recreateDashboardHeader)
            {
               // Panes that need a refresh on load trigger a full browser reload instead of being
               // added now, as the existing comment explains.
               if (dashboardPane.RequiresRefreshOnLoad)
               {
                  //
                  // Multi-Plot needs to reload to refresh the images
                  // These images cannot be cached because they are the same URL for different legends
                  //
                  ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "postbackScriptStatisticsTable", "window.location.reload(false);", true);
               }
               else
               {
                  // A TopRight pane without tall rendering keeps the existing controls and gets
                  // one 50-pixel spacer; in any other case the panel is emptied before the new
                  // control is added.
                  if ((pane.Location == PaneLocation.TopRight) && (!dashboardPane.TallRenderingAvailable))
                  {
                     if (panel.FindControl("PanelSpacer") == null)
                     {
                        Panel spacerPanel = new Panel();
                        spacerPanel.ID = "PanelSpacer";
                        spacerPanel.Height = 50;
                        panel.Controls.Add(spacerPanel);
                     }
                  }
                  else
                  {
                     panel.Controls.Clear();
                  }
                  panel.Controls.Add(dashboardControl);
               }
               // Passes true so that InitializePane checks the stored definition against what the
               // new pane type supports.
               InitializePane(pane, dashboardPane, headerControl, true, huntGroups, agents, queueStatistics, queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
            }
            else
            {
               if ((pane.Location == PaneLocation.TopRight) && (!dashboardPane.TallRenderingAvailable))
               {
                  if (panel.FindControl("PanelSpacer") == null)
                  {
                     Panel spacerPanel = new Panel();
                     spacerPanel.ID = "PanelSpacer";
                     spacerPanel.Height = 50;
                     panel.Controls.Add(spacerPanel);
                  }
               }
               else
               {
                  panel.Controls.Clear();
               }
               panel.Controls.Add(dashboardControl);                          
               // Passes false, so the stored definition is used without type checks and only its
               // queues are validated.
               InitializePane(pane, dashboardPane, headerControl, false, huntGroups, agents, queueStatistics, queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
            }
         }
         else
         {            
            // recreateDashboardHeader is always false here, because it is set only after the
            // content control has been removed, which sends control to the branch above.
            System.Web.UI.Control cachedControl = panel.FindControl(this.ID + "Content" + pane.Location.ToString()) as System.Web.UI.Control;
            IDashboardPane cachedPane = cachedControl as IDashboardPane;
            if (null != cachedPane)
            {               
               // Keep track of previous dashboard control configuration to reset the last pane configuration when changed
               InitializePane(pane, cachedPane, headerControl, recreateDashboardHeader, huntGroups, agents, queueStatistics, queueAgentStatistics, queueAgentSystemStatistics, queueAgentSystemAlarmStatistics);
            }
            else
            {
               throw new ApplicationException("Dashboard pane control does not implement required interfaces");
            }
         }
      }

      /// <summary>
      /// Attaches the stored pane to the pane control and its header, then either repairs the
      /// stored definition or builds a default one, and passes the shared lookups to both. A
      /// repaired definition is serialized into m_updatePanes for LoadDashboardPanes to save; a
      /// built default is not queued. Several steps index huntGroups[0], so the supervisor must
      /// have at least one hunt group.
      /// </summary>
      void InitializePane(Galdevia.SBCC.WebClient.ServiceAgents.managementService.DashboardPane pane,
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
         // Check selection options are valid:
         if (dashboardPane.SupportedQueueSelectionOption == QueueSelectionOptions.MultipleSelection)
         {
            // A pane with multiple queue selection cannot also use per-queue or per-statistic
            // multiple statistic selection; that combination throws.
            if ((dashboardPane.SupportedStatisticSelectionOption == StatisticSelectionOptions.MultipleSingleQueue) || (dashboardPane.SupportedStatisticSelectionOption == StatisticSelectionOptions.MultipleSingleStatistic))
            {
               throw new ApplicationException("Dashboard panel selection options not currently supported");
            }
         }

         //
         // Tell the dashboard pane and header about the dashboard pane configuration:
         //
         dashboardPane.DashboardPane = pane;
         headerControl.DashboardPane = pane;

         if (!string.IsNullOrEmpty(pane.PaneDefinition))
         {
            dashboardPane.PaneDefinition = DashboardDefinitionManager.Deserialize(pane.PaneDefinition);
            
            // Build a new pane definition if the configuration is no longer current:
            bool updateConfiguration = false;
            if (updatePaneType)
            {
               // Set default time period if following pane addition or update does not support previous time period:
               if (dashboardPane.PaneDefinition.TimePeriod != (dashboardPane.SupportedTimePeriods & dashboardPane.PaneDefinition.TimePeriod))
               {
                  dashboardPane.PaneDefinition.TimePeriod = dashboardPane.DefaultTimePeriod;
                  updateConfiguration = true;
               }

               //
               // Set default statistics lists:
               //
               if (StatisticTypeOptions.AgentSystemAlarmStatistics == dashboardPane.SupportedStatisticTypes)
               {
                  for (int index = 0; index < dashboardPane.PaneDefinition.Statistics.Count; index++)
                  {
                     if (dashboardPane.PaneDefinition.Statistics[index] != 0)
                     {
                        if (null == queueAgentSystemAlarmStatistics.Find(dashboardPane.PaneDefinition.Statistics[index]))
                        {
                           // Not supported: set to empty
                           dashboardPane.PaneDefinition.Statistics[index] = 0;
                           updateConfiguration = true;
                        }
                     }
                  }
               }
               else if (StatisticTypeOptions.AgentSystemStatistics == dashboardPane.SupportedStatisticTypes)
               {
                  for (int index = 0; index < dashboardPane.PaneDefinition.Statistics.Count; index++)
                  {
                     if (dashboardPane.PaneDefinition.Statistics[index] != 0)
                     {
                        if (null == queueAgentSystemStatistics.Find(dashboardPane.PaneDefinition.Statistics[index]))
                        {
                           // Not supported: set to empty
                           dashboardPane.PaneDefinition.Statistics[index] = 0;
                           updateConfiguration = true;
                        }
                     }
                  }
               }
               else if (StatisticTypeOptions.AgentStatistics == dashboardPane.SupportedStatisticTypes)
               {
                  for (int index = 0; index < dashboardPane.PaneDefinition.Statistics.Count; index++)
                  {
                     if (dashboardPane.PaneDefinition.Statistics[index] != 0)
                     {
                        if (null == queueAgentStatistics.Find(dashboardPane.PaneDefinition.Statistics[index]))
                        {
                           // Not supported: set to empty
                           dashboardPane.PaneDefinition.Statistics[index] = 0;
                           updateConfiguration = true;
                        }
                     }
                  }
               }
               
               // Ensure that defaults are set:
               for (int index = 0; index < m_defaultStatisticsQueuesCount; index++)
               {
                  // Add a default statistic if no valid statistic selected for index:
                  if (dashboardPane.PaneDefinition.Statistics.Count <= index)
                  {
                     if (dashboardPane.DefaultStatistics.Count > index)
                     {
                        dashboardPane.PaneDefinition.Statistics.Add(dashboardPane.DefaultStatistics[index]);
                     }
                     else
                     {
                        dashboardPane.PaneDefinition.Statistics.Add(0);
                     }
                     updateConfiguration = true;
                  }
                  else if ((dashboardPane.PaneDefinition.Statistics[index] == 0) && (dashboardPane.DefaultStatistics.Count > index))
                  {
                     dashboardPane.PaneDefinition.Statistics[index] = dashboardPane.DefaultStatistics[index];
                     updateConfiguration = true;
                  }

                  // Add a default hunt group if no queue selected for index:
                  if (dashboardPane.PaneDefinition.Queues.Count <= index)
                  {
                     // With the Distinct option, slot i takes the i-th hunt group when there is
                     // one, otherwise the first. Example: hunt groups [5, 7] fill three slots as
                     // 5, 7, 5.
                     if ((huntGroups.Count > index) && (dashboardPane.DefaultQueuesOption == QueueDefaultOptions.Distinct))
                     {
                        dashboardPane.PaneDefinition.Queues.Add(huntGroups[index].HuntGroupId);
                     }
                     else
                     {
                        dashboardPane.PaneDefinition.Queues.Add(huntGroups[0].HuntGroupId);
                     }
                     updateConfiguration = true;
                  }
               }
            }

            //
            // Set default queues list:
            //
            List<int> invalidQueues = new List<int>();
            // Runs on every call. An unknown queue in a single-selection pane is replaced in place
            // (following the same Distinct rule as above), while unknown queues in a
            // multiple-selection pane are collected and removed after the loop so the indexes do
            // not shift during the walk.
            for (int index = 0; index < dashboardPane.PaneDefinition.Queues.Count; index++)
            {
               int queueId = dashboardPane.PaneDefinition.Queues[index];
               if (null == huntGroups.Find(queueId))
               {
                  if (QueueSelectionOptions.MultipleSelection != dashboardPane.SupportedQueueSelectionOption)
                  {
                     // Not supported: set to hunt group 1
                     if ((huntGroups.Count > index) && (dashboardPane.DefaultQueuesOption == QueueDefaultOptions.Distinct))
                     {
                        dashboardPane.PaneDefinition.Queues[index] = huntGroups[index].HuntGroupId;
                     }
                     else
                     {
                        dashboardPane.PaneDefinition.Queues[index] = huntGroups[0].HuntGroupId;
                     }
                     updateConfiguration = true;
                  }
                  else
                  {
                     invalidQueues.Add(queueId);
                  }
               }
            }
            if (invalidQueues.Count > 0)
            {
               foreach (int queueId in invalidQueues)
               {
                  dashboardPane.PaneDefinition.Queues.Remove(queueId);
               }
               updateConfiguration = true;
            }
            // A multiple-selection pane left with no queues gets the first hunt group.
            if ((QueueSelectionOptions.MultipleSelection == dashboardPane.SupportedQueueSelectionOption) && (dashboardPane.PaneDefinition.Queues.Count == 0))
            {
               dashboardPane.PaneDefinition.Queues.Add(huntGroups[0].HuntGroupId);
               updateConfiguration = true;
            }

            // The repaired definition is queued under its location; a later write for the same
            // location replaces the earlier one.
            if (updateConfiguration)
            {
               var paneDefinitionJSON = DashboardDefinitionManager.Serialize(dashboardPane.PaneDefinition);
               if (!m_updatePanes.ContainsKey(pane.Location))
               {
                  m_updatePanes.Add(pane.Location, paneDefinitionJSON);
               }
               else
               {
                  m_updatePanes[pane.Location] = paneDefinitionJSON;
               }
            }
         }
         else
         {
            // Construct a default pane definition:
            dashboardPane.PaneDefinition = new DashboardPaneDefinition();
            for (int index = 0; index < m_defaultStatisticsQueuesCount; index++)
            {
               if (dashboardPane.DefaultStatistics.Count > index)
               {
                  dashboardPane.PaneDefinition.Statistics.Add(dashboardPane.DefaultStatistics[index]);
               }
               else
               {
                  dashboardPane.PaneDefinition.Statistics.Add(0);
               }

               if ((huntGroups.Count > index) && (dashboardPane.DefaultQueuesOption == QueueDefaultOptions.Distinct))
               {
                  dashboardPane.PaneDefinition.Queues.Add(huntGroups[index].HuntGroupId);
               }
               else
               {
                  dashboardPane.PaneDefinition.Queues.Add(huntGroups[0].HuntGroupId);
               }
            }
            dashboardPane.PaneDefinition.TimePeriod = dashboardPane.DefaultTimePeriod;
         }

         // Pass configuration parameters to pane header user control:
         headerControl.PaneDefinition = dashboardPane.PaneDefinition;
         dashboardPane.PaneDefinitionUpdated = headerControl.PaneDefinitionUpdated;

         // Pass the page load state to the pane to indicate whether this is initial pane load:
         dashboardPane.PaneRefreshed = !IsPostBack && !(null == Request.QueryString["p"]);

         // Pass "view" configuration to dashboard pane:
         dashboardPane.ViewID = ViewId;
         dashboardPane.SupervisorHuntGroups = huntGroups;
         dashboardPane.SystemAgents = agents;

         // Pass configuration values to header:
         headerControl.SupportedQueueSelectionOption = dashboardPane.SupportedQueueSelectionOption;
         headerControl.SupportedStatisticSelectionOption = dashboardPane.SupportedStatisticSelectionOption;
         headerControl.SupportedTimePeriods = dashboardPane.SupportedTimePeriods;
         headerControl.DefaultStatistics = dashboardPane.DefaultStatistics;
         headerControl.SupervisorHuntGroups = huntGroups;
         headerControl.SystemAgents = agents;
         // The header's statistic choices follow the pane's statistic type; any type not tested
         // here, including AgentSystemAlarmStatistics, gets the alarm lookup.
         if (dashboardPane.SupportedStatisticTypes == StatisticTypeOptions.QueueStatistics)
         {
            headerControl.Statistics = queueStatistics;
         }
         else if (dashboardPane.SupportedStatisticTypes == StatisticTypeOptions.AgentStatistics)
         {
            headerControl.Statistics = queueAgentStatistics;
         }
         else if (dashboardPane.SupportedStatisticTypes == StatisticTypeOptions.AgentSystemStatistics)
         {
            headerControl.Statistics = queueAgentSystemStatistics;
         }
         else
         {
            headerControl.Statistics = queueAgentSystemAlarmStatistics;
         }
      }
      #endregion

      #region Private Methods
      private void SetUpLocalisedStrings()
      {
         // Set up title:
         this.Page.Title = LocalizationHelper.GetStringResource("DASHBOARD_VIEW");
      }

      /// <summary>
      /// Called only on the first request. When m_refreshInterval is positive it defines
      /// refreshPage, which navigates to this page with p=1, and schedules it once. Because each
      /// reload is again a first request the timer is scheduled anew, so a setting of 300000
      /// reloads the page every five minutes.
      /// </summary>
      private void WriteClientScripts()
      {
         // If auto refresh enabled, write script to refresh the page at the predefined interval:
         if (m_refreshInterval > 0)
         {
            string url = SiteMapHelper.CreateSitePath(new Uri("Supervisor/Dashboard/Mobile/MobileRealtimeDashboard.aspx?p=1", UriKind.Relative)).ToString();
            string script = "function refreshPage() { window.location.href='" + url + "'; }";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "RefreshDashboard", script, true);

            // Create a delayed event:
            script = "window.setTimeout('refreshPage()', " + m_refreshInterval.ToString() + "); ";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "TriggerRefresh", script, true);
         }

      }
      #endregion
   }
}
