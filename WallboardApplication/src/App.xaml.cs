/*
 * Starts the wallboard client from the host page's init parameters. Construction wires the host
 * events. Application_Startup loads the wallboard definition and settings into static fields, then
 * either starts an offline demo or issues management-service requests. Those requests chain
 * through completion callbacks: queues, then statistics, then queue states, then alarms (or an
 * empty alarm set), then supervisor view settings. At the end of the chain ProcessConfiguration
 * hands the collected lists to the statistics, keep-alive, view-settings and alarm managers and
 * renders the main page. Service failures are thrown as exceptions, then reported from
 * Application_UnhandledException, with the server's last recorded exception preferred when it has
 * one.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Threading;
using System.Windows.Browser;
using Telerik.Windows.Controls;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using static Galdevia.SBCC.WebClient.BusinessLogic.WallboardInitialization;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using WallboardDefinition = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.WallboardDefinition;

namespace WallboardApplication
{
    public partial class App : Application
    {

        #region Constants

        /// <summary>
        /// The DEMO_ values are used only when the matching init parameter is missing, so a page
        /// that passes no parameters still gets a supervisor, view and wallboard identity.
        /// </summary>
        private const int DEMO_SUPERVISOR_USER_ID = 15;
        private const int DEMO_SUPERVISOR_VIEW_ID = 4;
        private const int DEMO_WALLBOARD_ID = 1;
        private const string DEMO_WALLBOARD_NAME = "wallboard";
        private const string DEMO_USERNAME = "wallboard";
        /// <summary>
        /// Used with DEMO_USERNAME and a fresh GUID session only when no ManagementServiceURL init
        /// parameter is given.
        /// </summary>
        private const string DEMO_DIGEST = "DEMO_DIGEST_PLACEHOLDER";
        /// <summary>
        /// Relative resource URI read by LoadDefinition only when DebugTools.DEMO_DISCONNECTED_MODE
        /// is set and the page supplies no WallboardDefinitionXML.
        /// </summary>
        private const string DEMO_DEFINITION_RESOURCE = "WallboardDefinition.xml";
        private const string DEFAULT_CULTURE_NAME = "en-US";
        private const bool DEFAULT_FULL_ANIMATION_MODE = true;
        private const bool DEFAULT_BROWSER_ENABLED = false;
        /// <summary>
        /// Applied to KeepAliveManager.GarbageMode in ProcessConfiguration when the
        /// GarbageCollectionMode init parameter is absent.
        /// </summary>
        private const GarbageCollectionMode DEFAULT_GARBAGE_COLLECTION_MODE = GarbageCollectionMode.GC_Collection;
        private const bool DEFAULT_REALTIME_DEM0_MODE_ENABLED = false;
        private const string TELERIK_THEME_NAME = "Office_Black";
        /// <summary>
        /// Prefix passed with every exception given to ExceptionManager.SaveLastException in this
        /// class.
        /// </summary>
        private const string EXCEPTION_FILE_PREFIX = "CCRWallboardApplication_";

        #endregion Constants


        #region Static Member Variables


        /// <summary>
        /// Keeps the MainPage created at startup, so static callbacks can reach it without an App
        /// instance. Instance handlers instead re-read this.RootVisual and cast it.
        /// </summary>
        private static MainPage m_rootVisual;

        /// <summary>
        /// Set once at the end of LoadDefinition. Null until Application_Startup has run.
        /// </summary>
        private static WallboardDefinitionManager m_definitionMgr;
        private static int m_wallboardID;
        private static string m_wallboardName;

        //The following are sent to Statistics Update Manager at start-up
        private static List<HuntGroup> m_queues;
        /// <summary>
        /// m_agents and m_queueAgents are filled by ListAllCSRs and ListAllQueueCSRs. These two
        /// requests are issued next to the GetAllQueues chain rather than inside it, and
        /// ProcessConfiguration reads both fields.
        /// </summary>
        private static List<CSR> m_agents;
        private static List<CSR> m_queueAgents;
        private static List<StatLookup> m_queueStatistics;
        private static List<StatLookup> m_agentStatistics;
        private static List<HuntGroupState> m_queueStates;
        /// <summary>
        /// Filled by ManagementServiceManager_GetAllCSRActivitiesCompleted, the second callback
        /// given to GetAllQueueStates.
        /// </summary>
        private static List<Activity> m_agentActivities;

        //These are sent to the View Settings Manager at start-up
        private static ViewSettings m_supervisorViewSettings;

        /// <summary>
        /// Both managers are created only on the connected path of Application_Startup. They stay
        /// null in disconnected demo mode, which is why Application_Exit null-checks them before
        /// Dispose.
        /// </summary>
        private static ManagementServiceManager m_managementManager;
        private static RealtimeServiceManager m_realtimeManager;

        private static string m_managementUrl;
        private static string m_managementUsername;
        private static string m_managementDigest;
        /// <summary>
        /// With the URL, username and digest, copied from init parameters only when
        /// ManagementServiceURL is present. Otherwise all stay null and the demo constructor is
        /// used.
        /// </summary>
        private static string m_managementSessionID;
        private static string m_realtimeUrl;
        /// <summary>
        /// Holds the exception caught by Application_UnhandledException while GetLastException
        /// runs. ManagementServiceManager_GetLastExceptionCompleted reports it when the server
        /// returns no text or the call fails.
        /// </summary>
        private static Exception m_managementServiceException;

        private static int m_supervisorViewId;
        private static int m_supervisorUserId;
        private static string m_imageUploadHandlerURL;

        /// <summary>
        /// True forces StatisticUpdateManager into demo mode in ProcessConfiguration. It also makes
        /// the queue-state callback skip the realtime GetAlarms call.
        /// </summary>
        private static bool m_realtimeDemoModeEnabled;
        private static CultureInfo m_culture;
        private static bool m_fullAnimationMode;
        private static bool m_browserEnabled;
        private static GarbageCollectionMode m_garbageCollectionMode;

        /// <summary>
        /// Both broker values are raw strings from init parameters and are only exposed through
        /// properties. The timeout is not parsed here.
        /// </summary>
        private static string m_wallboardBrokerSilverlightAddress;
        private static string m_wallboardBrokerMessageTimeout;
   
        private static string m_logoffURL;
        private static string m_helpURL;
        private static string m_bookmarkURL;
        /// <summary>
        /// When set, the browser's onbeforeunload path calls this URL with MainPage's closing
        /// parameters.
        /// </summary>
        private static string m_sessionEndURL;

        /// <summary>
        /// Copied verbatim from the UniqueID init parameter. It stays null when the parameter is
        /// absent.
        /// </summary>
        private static string m_uniqueID;

        #endregion Static Member Variables


        #region Static Properties

        /// <summary>
        /// All static properties below are read-only views of fields filled during startup. Each
        /// returns null or zero until the step that sets it has run.
        /// </summary>
        public static WallboardDefinitionManager WallboardDefinitionManager
        {
            get
            {
                return m_definitionMgr;
            }
        }

        public static int WallboardID
        {
            get
            {
                return m_wallboardID;
            }
        }

        public static string WallboardName
        {
            get
            {
                return m_wallboardName;
            }
        }

        public static string ImageUploadHandlerURL
        {
            get
            {
                return m_imageUploadHandlerURL;
            }
        }

        public static List<HuntGroup> Queues
        {
            get
            {
                return m_queues;
            }
        }

        public static List<CSR> Agents
        {
            get
            {
                return m_agents;
            }
        }

        public static List<CSR> QueueAgents
        {
            get
            {
                return m_queueAgents;
            }
        }

        public static int SupervisorUserId
        {
            get
            {
                return m_supervisorUserId;
            }
        }

        public static int SupervisorViewId
        {
            get
            {
                return m_supervisorViewId;
            }
        }

        public static CultureInfo Culture
        {
            get
            {
                return m_culture;
            }
        }

        public static bool FullAnimationMode
        {
            get
            {
                return m_fullAnimationMode;
            }
        }

        public static string WallboardMessageBrokerSilverlightURL
        {
            get
            {
                return m_wallboardBrokerSilverlightAddress;
            }
        }

        public static string WallboardMessageTimeOut
        {
            get
            {
                return m_wallboardBrokerMessageTimeout;
            }
        }

        public static ManagementServiceManager ManagementServiceManager
        {
            get
            {
                return m_managementManager;
            }
        }

        public static string LogoffURL
        {
            get
            {
                return m_logoffURL;
            }
        }

        public static string HelpURL
        {
            get
            {
                return m_helpURL;
            }
        }

        public static string BookmarkURL
        {
            get
            {
                return m_bookmarkURL;
            }
        }

        public static string UniqueID
        {
            get
            {
                return m_uniqueID;
            }
        }

        #endregion Static Properties


        /// <summary>
        /// Handlers attach before InitializeComponent so that Startup, which builds the UI, is not
        /// missed.
        /// </summary>
        public App()
        {
            Startup += this.Application_Startup;
            Exit += this.Application_Exit;
            UnhandledException += Application_UnhandledException;

            Host.Content.Resized += Host_Resized;
            Host.Content.FullScreenChanged += Host_FullScreenChanged;

            // Auto zoom is turned off, presumably because Host_Resized resizes MainPage itself.
            Host.Settings.EnableAutoZoom = false;
            Host.Settings.EnableFrameRateCounter = true;
            Host.Settings.MaxFrameRate = 100;
            Host.Settings.EnableRedrawRegions = false;
     
            //As per documentation, the frame rate counter cannot be used when GPU acceleration is enabled
            if (Host.Settings.EnableGPUAcceleration)
            {
                // The frame rate counter switched on above is switched off again whenever GPU
                // acceleration is enabled, and cache visualization is off too.
                Host.Settings.EnableCacheVisualization = false;
                Host.Settings.EnableFrameRateCounter = false;
            }

            InitializeComponent();
        }

        /// <summary>
        /// Called from the page's onbeforeunload handler that RegisterOnBeforeClose installs under
        /// the scriptable name "Bridge". The script shows a leave prompt only for a non-empty
        /// result, and this method always returns an empty string.
        /// </summary>
        [ScriptableMember]
        public string OnBeforeClose()
        {
            // With no session-end URL, nothing is sent and nothing is asked of MainPage.
            if (!string.IsNullOrEmpty(m_sessionEndURL))
            {
                MainPage page = this.RootVisual as MainPage;
                if (null != page)
                {
                    // MainPage.BeforeClose supplies the query fragment for the session-end
                    // request.
                    string parameters = page.BeforeClose();
                    try
                    {
                        // The fragment is joined with "&", so the configured SessionEndURL is
                        // expected to already carry a query string.
                        AJAXMethodCall.PerformHTTPGet(m_sessionEndURL + @"&" + parameters);
                    }
                    catch (Exception ex)
                    {
                        // A failed request is only recorded, so page unload goes on.
                        ExceptionManager.SaveLastException(ex, EXCEPTION_FILE_PREFIX);
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                    }
                }
                else if (!DebugTools.REPORT_BLOCK_VISUAL_EXCEPTION)
                {
                    // A root visual that is not a MainPage throws, unless
                    // DebugTools.REPORT_BLOCK_VISUAL_EXCEPTION suppresses it. Host_Resized,
                    // Host_FullScreenChanged and Application_Exit use the same guard.
                    throw new WallboardException("Invalid root visual element encountered");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Order matters here. The theme and localization manager are set before MainPage is built.
        /// LoadDefinition runs before LoadStandardConfiguration. The service chain starts only
        /// after the supervisor IDs it later needs have been read.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {

            // this.Resources is the ApplicationResourceDictionary
            // the application notifies all the themable controls in the UI that a theme change has been requested
            // after all theme resources in the app are merged
            Theme theme = ThemeManager.FromName(TELERIK_THEME_NAME);
            // An unknown theme name leaves the default style in place instead of failing.
            if (null != theme)
            {
                StyleManager.ApplicationTheme = theme; 
            }

            //Creates Localization text based on display language set in localization.resx file and replaces English
            //Strings from the xx.resx files automatically during runtime
            LocalizationManager.Manager = new TelerikLocalizationManager();

            // The page is kept in m_rootVisual and set as RootVisual before any data arrives.
            // Execute and ProcessConfiguration later fill it.
            m_rootVisual = new MainPage();

            this.RootVisual = m_rootVisual;

            // Both loaders read from the same InitParams dictionary. Missing keys fall back to the
            // DEMO_ or DEFAULT_ constants.
            LoadDefinition(e.InitParams);
            LoadStandardConfiguration(e.InitParams);

            // Runs after LoadDefinition has set AnimationSettings.WallboardID.
            AnimationSettings.SetFrameRate();

            // Connected mode: reads the service settings from init parameters and starts the
            // asynchronous management-service chain.
            if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                // The onbeforeunload hook is installed only in connected mode, so the disconnected
                // demo never calls the session-end URL.
                RegisterOnBeforeClose();

                // Username, digest and session ID are read only when ManagementServiceURL is
                // present. Without it they stay null and the demo credentials below are used.
                if (e.InitParams.ContainsKey("ManagementServiceURL"))
                {
                    m_managementUrl = e.InitParams["ManagementServiceURL"];
                    if (e.InitParams.ContainsKey("ManagementServiceUsername"))
                    {
                        // The username is HTML-decoded, presumably because the hosting page
                        // encodes it. The digest and session ID are used as given.
                        m_managementUsername = HttpUtility.HtmlDecode(e.InitParams["ManagementServiceUsername"]);
                    }
                    if (e.InitParams.ContainsKey("ManagementServiceDigest"))
                    {
                        m_managementDigest = e.InitParams["ManagementServiceDigest"];
                    }
                    if (e.InitParams.ContainsKey("ManagementServiceSessionID"))
                    {
                        m_managementSessionID = e.InitParams["ManagementServiceSessionID"];
                    }

                }

                if (e.InitParams.ContainsKey("RealtimeCalculationServiceURL"))
                {
                    m_realtimeUrl = e.InitParams["RealtimeCalculationServiceURL"];
                }

                if (e.InitParams.ContainsKey("WallboardMessageBrokerSilverlightServiceAddress"))
                {
                    m_wallboardBrokerSilverlightAddress = e.InitParams["WallboardMessageBrokerSilverlightServiceAddress"];
                }

                if (e.InitParams.ContainsKey("WallboardMessageBrokerInstantMessageTimeOut"))
                {
                    m_wallboardBrokerMessageTimeout = e.InitParams["WallboardMessageBrokerInstantMessageTimeOut"];
                }

                // Without a realtime URL, the parameterless RealtimeServiceManager constructor is
                // used.
                if(null != m_realtimeUrl)
                {
                    m_realtimeManager = new RealtimeServiceManager(m_realtimeUrl);
                }
                else
                {
                    m_realtimeManager = new RealtimeServiceManager();
                }

                // A missing ManagementServiceURL selects the demo constructor, with the fixed demo
                // username and digest and a new GUID as session ID each start.
                if (null != m_managementUrl)          
                {
                    m_managementManager = new ManagementServiceManager(m_managementUrl, m_managementUsername,
                        m_managementDigest, m_managementSessionID);
                }
                else // Demo mode
                {
                    // Guid.NewGuid gives each demo start its own session ID.
                    m_managementManager = new ManagementServiceManager(DEMO_USERNAME, DEMO_DIGEST, Guid.NewGuid().ToString());
                }

                // Starts the main chain. Its completion handler requests statistics, whose handler
                // requests queue states, and so on until ProcessConfiguration.
                m_managementManager.GetAllQueues(ManagementServiceManager_GetAllQueuesCompleted);

                // These two requests run separately from the chain. Their handlers only store
                // filtered agent lists into m_agents and m_queueAgents.
                m_managementManager.ListAllCSRs(ManagentServiceManager_ListAllCSRs);

                // Failed ListAllQueueCSRs and ListAllCSRs calls throw ManagementServiceException,
                // which Application_UnhandledException then reports.
                m_managementManager.ListAllQueueCSRs(ManagentServiceManager_ListAllQueueCSRs);
            }
            else
            { // Demo Mode
                //DB7 Context - For testing purposes only
                List<HuntGroupState> huntGroupStates = new List<HuntGroupState>();
                // The disconnected demo builds three hunt-group states with IDs 1, 2 and 3 and
                // fixed names. No service calls are made.
                HuntGroupState huntGroupState = new HuntGroupState();

                List<Activity> csrActivities = new List<Activity>();

                huntGroupState.StateId = 1;
                huntGroupState.StateName = "DB7_NIGHT_SERVICE";
                huntGroupStates.Add(huntGroupState);

                huntGroupState = new HuntGroupState();
                huntGroupState.StateId = 2;
                huntGroupState.StateName = "DB7_NO_AGENTS_LOGGED_ON";
                huntGroupStates.Add(huntGroupState);

                huntGroupState = new HuntGroupState();
                huntGroupState.StateId = 3;
                huntGroupState.StateName = "DB7_OUT_OF_SERVICE";
                huntGroupStates.Add(huntGroupState);

                // Demo mode is set before the handler is registered and Start is called.
                StatisticUpdateManager.DemoMode = true;
                StatisticUpdateManager.SetUpdateHandler(m_rootVisual, m_rootVisual);

                // An empty alarm collection stands in for the realtime GetAlarms result.
                StatisticUpdateManager.Alarms = new ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AddAlarmRequest>();

                // Only the hunt-group states, the view and user IDs and an empty activity list are
                // passed. Queues, statistics, agents and the realtime manager are null.
                StatisticUpdateManager.Start(null, null, huntGroupStates, null, m_supervisorViewId, m_supervisorUserId, null, null, csrActivities, null);

                // Execute is called directly because no ProcessConfiguration step runs in this
                // mode.
                m_rootVisual.Execute();
            }
          
        }

        /// <summary>
        /// Stops the background managers, disposes whichever service managers were created, closes
        /// MainPage and then detaches every handler the constructor attached. Any failure is only
        /// saved, so shutdown is never interrupted.
        /// </summary>
        private void Application_Exit(object sender, EventArgs e)
        {
            try
            {
                // Statistics, keep-alive and the arrow service are stopped before the service
                // managers they may use are disposed.
                StatisticUpdateManager.Stop();
                KeepAliveManager.Stop();
                ArrowService.Terminate();

                if (null != m_realtimeManager)
                {
                    m_realtimeManager.Dispose();
                }

                if (null != m_managementManager)
                {
                    m_managementManager.Dispose();
                }

                // A failed MainPage cast throws unless blocked, and that throw skips the handler
                // detaching below. The catch only saves the exception.
                MainPage rootVisual = this.RootVisual as MainPage;
                if (null != rootVisual)
                {
                    rootVisual.Close();
                }
                else if (!DebugTools.REPORT_BLOCK_VISUAL_EXCEPTION)
                {
                    throw new WallboardException("Invalid root visual element encountered");
                }

                // Undoes the constructor's subscriptions.
                Startup -= this.Application_Startup;
                Exit -= this.Application_Exit;
                UnhandledException -= Application_UnhandledException;

                Host.Content.Resized -= Host_Resized;
                Host.Content.FullScreenChanged -= Host_FullScreenChanged;
            }
            catch (Exception ex)
            {
                // Saved with the same prefix as the other handlers, then the debugger breaks when
                // one is attached.
                ExceptionManager.SaveLastException(ex, EXCEPTION_FILE_PREFIX);
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Marks every unhandled exception as handled, so the plugin keeps running.
        /// Management-service failures are first sent to the server for its last recorded
        /// exception. Other exceptions break into an attached debugger or are reported to the user.
        /// Any failure in this path is swallowed.
        /// </summary>
        private static void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                try
                {
                    // Leaves full screen only under a debugger, so the break is visible. Errors
                    // from changing full screen are ignored.
                    if (Debugger.IsAttached)
                    {
                        Current.Host.Content.IsFullScreen = false;
                    }
                }
                catch (Exception)
                { 
                }
                // Set before any reporting, so even a failure in the reporting below leaves the
                // exception handled.
                e.Handled = true;

                // ManagementServiceException is what the management callbacks throw on a failed
                // request.
                if (e.ExceptionObject is ManagementServiceException)
                {
                    m_managementServiceException = e.ExceptionObject;
                    // The exception is kept in m_managementServiceException because the async
                    // callback has no other link back to it.
                    m_managementManager.GetLastException(ManagementServiceManager_GetLastExceptionCompleted);
                }
                else if (Debugger.IsAttached)
                {
                    ExceptionManager.SaveLastException(e.ExceptionObject, EXCEPTION_FILE_PREFIX);
                    Debugger.Break();
                }
                else
                {
                    // Without a debugger, HandleException formats the message and shows it on the
                    // page.
                    HandleException(e.ExceptionObject);
                }
            }
            catch(Exception)
            {
            }
         
        }

        /// <summary>
        /// Reads the remaining init parameters into static fields, using the DEFAULT_ or DEMO_
        /// constant where a key is absent. No parsing error is caught: int.Parse, bool.Parse, the
        /// CultureInfo constructor and ParseEnum can throw on a malformed value and abort startup.
        /// </summary>
        private static void LoadStandardConfiguration(IDictionary<string, string> initParams)
        {

            // Example: SupervisorUserID "42" gives 42. A missing key gives
            // DEMO_SUPERVISOR_USER_ID, which is 15. A value such as "x" throws FormatException.
            if (initParams.ContainsKey("SupervisorUserID"))
            {
                m_supervisorUserId = int.Parse(initParams["SupervisorUserID"]);
            }
            else
            {
                m_supervisorUserId = DEMO_SUPERVISOR_USER_ID;
            }

            if (initParams.ContainsKey("SupervisorViewID"))
            {
                m_supervisorViewId = int.Parse(initParams["SupervisorViewID"]);
            }
            else
            {
                m_supervisorViewId = DEMO_SUPERVISOR_VIEW_ID;
            }

            // ImageUploadHandlerURL, LogoffURL, HelpURL, SessionEndURL, UniqueID and BookmarkURL
            // have no defaults. Each stays null when its key is missing.
            if (initParams.ContainsKey("ImageUploadHandlerURL"))
            {
                m_imageUploadHandlerURL = initParams["ImageUploadHandlerURL"];
            }
                

            if (initParams.ContainsKey("CultureName"))
            {
                // An unrecognized culture name makes the CultureInfo constructor throw. A missing
                // key falls back to "en-US".
                m_culture = new CultureInfo(initParams["CultureName"]);
            }
            else
            {

            m_culture = new CultureInfo(DEFAULT_CULTURE_NAME);
            }
            // Set right after either branch, so localized strings follow the chosen culture.
            LocalizationHelper.Culture = m_culture;

            if (initParams.ContainsKey("FullAnimationMode"))
            {
                m_fullAnimationMode = bool.Parse(initParams["FullAnimationMode"]);
            }
            else
            {
                m_fullAnimationMode = DEFAULT_FULL_ANIMATION_MODE;
            }


            if (initParams.ContainsKey("LogoffURL"))
            {
                m_logoffURL = initParams["LogoffURL"];
            }

            if (initParams.ContainsKey("HelpURL"))
            {
                m_helpURL = initParams["HelpURL"];
            }

            if (initParams.ContainsKey("BrowserEnabled"))
            {
                m_browserEnabled = bool.Parse(initParams["BrowserEnabled"]);
            }
            else
            {
                m_browserEnabled = DEFAULT_BROWSER_ENABLED; 
            }

            if (initParams.ContainsKey("GarbageCollectionMode"))
            {
                // ParseEnum.Parse converts the text to a GarbageCollectionMode, which
                // ProcessConfiguration later gives to KeepAliveManager.
                m_garbageCollectionMode = ParseEnum.Parse<GarbageCollectionMode>(initParams["GarbageCollectionMode"]);
            }
            else
            {
                m_garbageCollectionMode = DEFAULT_GARBAGE_COLLECTION_MODE;
            }

            // OnBeforeClose does nothing while this stays null.
            if (initParams.ContainsKey("SessionEndURL"))
            {
                m_sessionEndURL = initParams["SessionEndURL"];
            }

            if (initParams.ContainsKey("RealtimeDebugStatisticsEnabled"))
            {
                m_realtimeDemoModeEnabled = bool.Parse(initParams["RealtimeDebugStatisticsEnabled"]);
            }
            else
            {
                m_realtimeDemoModeEnabled = DEFAULT_REALTIME_DEM0_MODE_ENABLED;
            }

            if (initParams.ContainsKey("UniqueID"))
            {
                m_uniqueID = initParams["UniqueID"];
            }

            if (initParams.ContainsKey("BookmarkURL"))
            {
                m_bookmarkURL = initParams["BookmarkURL"];
            }
        }

        /// <summary>
        /// Sets the wallboard ID and name, with demo defaults, and pushes them to AnimationSettings
        /// and ImageUploader. It then picks a definition source: the WallboardDefinitionXML
        /// parameter first, otherwise a built-in XML definition when connected, otherwise an
        /// embedded resource. The result is wrapped in m_definitionMgr.
        /// </summary>
        private static void LoadDefinition(IDictionary<string, string> initParams)
        {
            
            
            // A non-numeric WallboardID makes int.Parse throw. A missing one gives
            // DEMO_WALLBOARD_ID, which is 1.
            if (initParams.ContainsKey("WallboardID"))
            {
                m_wallboardID = int.Parse(initParams["WallboardID"]);
            }
            else
            {
                m_wallboardID = DEMO_WALLBOARD_ID;
            }
            // Set before Application_Startup calls AnimationSettings.SetFrameRate.
            AnimationSettings.WallboardID = m_wallboardID;

            if (initParams.ContainsKey("WallboardName"))
            {
                m_wallboardName = HttpUtility.HtmlDecode(initParams["WallboardName"]);
            }
            else
            {
                m_wallboardName = DEMO_WALLBOARD_NAME;
            }
            // The name is HTML-decoded before ImageUploader gets it.
            ImageUploader.WallboardName = m_wallboardName;

            WallboardDefinition definition;
            // KeepAliveManager.DemoMode is set only by the two fallback branches. A definition
            // supplied by the page leaves it unchanged.
            if (initParams.ContainsKey("WallboardDefinitionXML"))
            {
                definition = WallboardDefinitionManager.Deserialize(initParams["WallboardDefinitionXML"]);
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                // Built-in definition with zero rows and columns, no movable entities, a
                // grey-to-black background gradient, a white foreground and a background image.
                definition = WallboardDefinitionManager.Deserialize(@"<WallboardDefinition xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'>
                <ContentOpacity>0.85</ContentOpacity>
              <Rows>0</Rows>
              <Columns>0</Columns>
              <MovableEntities> 
              </MovableEntities>
              <BackgroundColorRange>
                <StartColor>
                  <A>255</A>
                  <R>191</R>
                  <G>191</G>
                  <B>191</B>
                </StartColor>
                <EndColor>
                  <A>255</A>
                  <R>0</R>
                  <G>0</G>
                  <B>0</B>
                </EndColor>
              </BackgroundColorRange>
              <ForegroundColor>
                <A>255</A>
                <R>255</R>
                <G>255</G>
                <B>255</B>
              </ForegroundColor>
              <Background>
                <ImageName>Images/GreyBackground.png</ImageName>
                <Resize>false</Resize>
                <StretchMode>UniformToFill</StretchMode>
                <Opacity>0.6</Opacity>
                <Tiled>false</Tiled>
                <TileSize>
                  <Width>100</Width>
                  <Height>100</Height>
                </TileSize>
              </Background>
              <FontFamilyName>Verdana</FontFamilyName>
              <AnimationType>RollingBiDirectional</AnimationType>
              <AspectRatio>Ratio1to1618</AspectRatio>
            </WallboardDefinition>");
                // Using the built-in definition also puts keep-alive into demo mode.
                KeepAliveManager.DemoMode = true;
           }
            else
            {
                //Load Definition from resources
                
                StreamResourceInfo definitionStream = GetResourceStream(new Uri(DEMO_DEFINITION_RESOURCE, UriKind.Relative));
                // The resource stream is read to the end and deserialized. The using block
                // disposes the reader.
                using (StreamReader definitionStreamReader = new StreamReader(definitionStream.Stream))
                {
                    string definitionText = definitionStreamReader.ReadToEnd();
                    definition = WallboardDefinitionManager.Deserialize(definitionText);
                }
                KeepAliveManager.DemoMode = true;
            }
            // Each of the three branches assigns definition, so the manager is always built from
            // one of them.
            m_definitionMgr = new WallboardDefinitionManager(definition);
        }

        /// <summary>
        /// Last link of the service chain, called only from the supervisor-view-settings callback.
        /// By then m_queues, the statistics lists, m_queueStates and the view settings are set. It
        /// starts the managers in a fixed order, then calls MainPage.Execute and
        /// MainPage.ProcessConfiguration with the loaded data.
        /// </summary>
        private static void ProcessConfiguration()
        {
            
            // Either the compile-time DEMO_REALTIME_DISCONNECTED_MODE flag or the
            // RealtimeDebugStatisticsEnabled init parameter switches statistics to demo mode. This
            // is the same test the queue-state callback uses.
            if (DebugTools.DEMO_REALTIME_DISCONNECTED_MODE || m_realtimeDemoModeEnabled)
            {
                StatisticUpdateManager.DemoMode = true;
            }
            KeepAliveManager.GarbageMode = m_garbageCollectionMode;

            // The handlers are registered before Start, so MainPage is in place when updates
            // begin.
            StatisticUpdateManager.SetUpdateHandler(m_rootVisual, m_rootVisual);
            KeepAliveManager.SetSaveHandler(m_rootVisual, m_rootVisual);
            
            // m_agents, m_queueAgents and m_agentActivities come from separate callbacks. They
            // hold whatever those callbacks have stored when this runs.
            StatisticUpdateManager.Start(m_queueStatistics, m_agentStatistics, m_queueStates, m_queues,
                  m_supervisorViewId, m_supervisorUserId, m_realtimeManager, m_agents, m_agentActivities, m_queueAgents);

            // Keep-alive uses the wallboard identity from LoadDefinition and the supervisor IDs
            // from LoadStandardConfiguration.
            KeepAliveManager.Start(m_wallboardID, m_wallboardName, m_supervisorUserId, m_supervisorViewId,
                m_managementManager);

            ViewSettingsManager.Start(m_supervisorViewSettings, m_supervisorViewId, m_managementManager, m_realtimeManager);
            
            AlarmSettingsManager.Start(m_realtimeManager);

            // Execute runs before ProcessConfiguration on the page, after all managers have
            // started.
            m_rootVisual.Execute();

            // m_browserEnabled reaches only MainPage, here.
            m_rootVisual.ProcessConfiguration(m_queues, m_queueStatistics, m_agentStatistics, m_browserEnabled);

        }

        /// <summary>
        /// Shows a browser alert. Any failure, such as no HTML bridge, is swallowed.
        /// </summary>
        private static void ReportErrorToAlert(string errorMsg)
        {
            try
            {
                HtmlPage.Window.Alert(errorMsg);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises a JavaScript Error carrying the message, built into a script string and run with
        /// Eval. Any failure is swallowed.
        /// </summary>
        private static void ReportErrorToDOM(string errorMsg)
        {
            try
            {
                // Backslashes are escaped before quotes, so the backslashes added for quotes are
                // not doubled. CR and LF become spaces, so the string literal stays on one line.
                // Example: a"b\c becomes a\"b\\c.
                string escapedMsg = (errorMsg ?? string.Empty).Replace(@"\", @"\\").Replace("\"", "\\\"")
                    .Replace("\r", " ").Replace("\n", " ");
                // The escaped text sits between double quotes in the thrown Error expression.
                HtmlPage.Window.Eval(@"throw new Error(""" + escapedMsg + @""");");
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Reports an exception to the user unless a debugger is attached or it is a
        /// WallboardException with Suppress set. In every case it tries to save the exception, and
        /// all failures inside are swallowed.
        /// </summary>
        private static void HandleException(Exception ex)
        {
            try
            {
                // Under a debugger nothing is shown. The exception is still saved below.
                if (!Debugger.IsAttached)
                {
                    bool suppress = false;
                    if (ex is WallboardException)
                    {
                        WallboardException wex = ex as WallboardException;
                        // Only WallboardException can be suppressed. Other exception types are
                        // always reported when no debugger is attached.
                        suppress = wex.Suppress;
                    }

                    if (!suppress)
                    {
                        bool managementError;
                        string errorMsg = string.Empty;
                        
                        managementError = false;

                        // A message containing "getallqueues" (any letter case) gets the localized
                        // WALLBOARD_REPORT_ERROR_1 text first and is marked as a management error.
                        if (ex.Message.ToLower().Contains("getallqueues"))
                        {
                            errorMsg = LocalizationHelper.GetStringResource("WALLBOARD_REPORT_ERROR_1");
                            errorMsg += "\r\n\r\n";
                            managementError = true;
                        }

                        // The message then reads: optional localized prefix, fixed header, inner
                        // exception message and stack, " --->", then the outer message and stack.
                        errorMsg += "Unhandled Exception in IPOCCR Wallboard Application:\r\n\r\n";


                        // Only one level of inner exception is included.
                        if (ex.InnerException != null)
                        {
                            errorMsg = errorMsg + ex.InnerException.Message + ex.InnerException.StackTrace + " --->\r\n";
                           
                        }

                        errorMsg = errorMsg + ex.Message + ex.StackTrace;

                        // Management errors always go to an alert, even when
                        // DebugTools.REPORT_DOM_ONLY is set. Example: with REPORT_DOM_ONLY true
                        // and a GetAllQueues failure, the alert path is used.
                        if (DebugTools.REPORT_DOM_ONLY && !managementError)
                        {
                            // Double quotes become single quotes and CRLF pairs become spaces
                            // before ReportErrorToDOM does its own escaping.
                            errorMsg = errorMsg.Replace('"', '\''); 
                            errorMsg = errorMsg.Replace("\r\n", " ");

                            //We must dispatch to code on UI thread:
                            Deployment.Current.Dispatcher.BeginInvoke(() => ReportErrorToDOM(errorMsg));
                        }
                        else
                        {
                            //We must dispatch to code on UI thread:
                            Deployment.Current.Dispatcher.BeginInvoke(() => ReportErrorToAlert(errorMsg));
                        }
                    }
                }

                // Runs for suppressed and debugger cases too, outside the inner if.
                ExceptionManager.SaveLastException(ex, EXCEPTION_FILE_PREFIX);
            }
            catch (Exception)
            {
            }
           
        }


        /// <summary>
        /// Exposes this App to page script as "Bridge". It then sets window.onbeforeunload to look
        /// up the plugin element by its ID and call OnBeforeClose through the Content."Bridge"
        /// object.
        /// </summary>
        private void RegisterOnBeforeClose()
        {
            // Must be registered before the script below runs, since that script reaches
            // OnBeforeClose through this name.
            HtmlPage.RegisterScriptableObject("Bridge", this);

            string id = HtmlPage.Plugin.Id;
            // In the format string, doubled braces produce literal braces in the JavaScript, while
            // {0} and {1} take the plugin ID and "Bridge".
            HtmlPage.Window.Eval(
                string.Format(
                    @"window.onbeforeunload = function () {{
                       var slApp = document.getElementById('{0}');
                       var result = slApp.Content.{1}.OnBeforeClose();
                       if(result.length > 0)
                           return result;
                    }}", id, "Bridge"));

        }

        /// <summary>
        /// Passes every host resize to MainPage.Resize(true).
        /// </summary>
        private void Host_Resized(object sender, EventArgs e)
        {
            MainPage rootVisual = this.RootVisual as MainPage;
            if (null != rootVisual)
            {
                rootVisual.Resize(true);
            }
            else if (!DebugTools.REPORT_BLOCK_VISUAL_EXCEPTION)
            {
                throw new WallboardException("Invalid root visual element encountered");
            }
        }

        /// <summary>
        /// The work is queued on the root visual's dispatcher, so it runs after the full-screen
        /// change event has returned.
        /// </summary>
        private void Host_FullScreenChanged(object sender, EventArgs e)
        {
            ((UIElement)this.RootVisual).Dispatcher.BeginInvoke(() =>
            {
                // RootVisual is read again inside the queued delegate, not captured when the event
                // fires.
                MainPage rootVisual = this.RootVisual as MainPage;
                if (null != rootVisual)
                {
                    if (Host.Content.IsFullScreen)
                    {
                        rootVisual.Resize(true);
                    }
                    // Logoff is enabled only outside full screen. A resize is forced only when
                    // entering full screen.
                    rootVisual.EnableLogoff(!Host.Content.IsFullScreen);
                }
                else if (!DebugTools.REPORT_BLOCK_VISUAL_EXCEPTION)
                {
                    throw new WallboardException("Invalid root visual element encountered");
                }
            }
          );
            
        }

        /// <summary>
        /// Keeps only the agents that Agent.FilterAgents returns. A failed request throws
        /// ManagementServiceException, which reaches Application_UnhandledException.
        /// </summary>
        private void ManagentServiceManager_ListAllQueueCSRs(object sender, ListAllQueueCSRsCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                // e.Result is copied into a new List before filtering.
                m_queueAgents = Agent.FilterAgents(new List<CSR>(e.Result));
            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetAllQueues failed", e.Error);
            }
        }

        /// <summary>
        /// Same handling as the queue-agent callback, but the result is stored in m_agents.
        /// </summary>
        private void ManagentServiceManager_ListAllCSRs(object sender, ListAllCSRsCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                m_agents = Agent.FilterAgents(new List<CSR>(e.Result));
            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetAllQueues failed", e.Error);
            }
        }

        /// <summary>
        /// First step of the startup chain. On success it stores the filtered queues and requests
        /// all statistics.
        /// </summary>
        private static void ManagementServiceManager_GetAllQueuesCompleted(object sender, GetHuntGroupsCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                // Queue.FilterQueues decides which hunt groups the wallboard keeps.
                m_queues = Queue.FilterQueues(new List<HuntGroup>(e.Result));
                
                // The next request is made only after m_queues is set.
                m_managementManager.GetAllStatistics(ManagementServiceManager_GetAllStatisticsCompleted);
            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetAllQueues failed", e.Error);
            }
        }

        /// <summary>
        /// Splits the statistic lookups by group bit flags, then requests queue states and agent
        /// activities together.
        /// </summary>
        private static void ManagementServiceManager_GetAllStatisticsCompleted(object sender, GetStatLookupCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                m_queueStatistics = new List<StatLookup>();
                m_agentStatistics = new List<StatLookup>();
                foreach (StatLookup statLookup in e.Result)
                {
                    // A bitwise flag test. A lookup whose StatGroup has both the hunt-group and
                    // agent bits goes into both lists, and one with neither goes into none.
                    if (STATISTIC_GROUP.STAT_CSRHUNTGROUP == (statLookup.StatGroup & STATISTIC_GROUP.STAT_CSRHUNTGROUP))
                    {
                        m_queueStatistics.Add(statLookup);
                    }

                    // The test is separate, not an else, so a lookup can land in both lists.
                    if (STATISTIC_GROUP.STAT_CSR == (statLookup.StatGroup & STATISTIC_GROUP.STAT_CSR))
                    {
                        m_agentStatistics.Add(statLookup);
                    }
                }
                // GetAllQueueStates receives two callbacks. Only the queue-states one continues
                // the chain, while the activities one just stores its list.
                m_managementManager.GetAllQueueStates(ManagementServiceManager_GetAllQueueStatesCompleted, 
                    ManagementServiceManager_GetAllCSRActivitiesCompleted);
            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetAllStatistics failed", e.Error);
            }
        }

        /// <summary>
        /// Stores agent activities for ProcessConfiguration. Its error message names
        /// GetAllQueueStates, the call that started it.
        /// </summary>
        private static void ManagementServiceManager_GetAllCSRActivitiesCompleted(object sender, ListAllCSRActivitiesCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                
                m_agentActivities = new List<Activity>(e.Result);

            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetAllQueueStates failed", e.Error);
            }
        }

        /// <summary>
        /// Stores the hunt-group states, then picks the alarm source: the realtime service when
        /// connected, or an empty collection in realtime demo mode. Both paths then request
        /// supervisor view settings.
        /// </summary>
        private static void ManagementServiceManager_GetAllQueueStatesCompleted(object sender, ListAllHuntGroupStatesCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                m_queueStates = new List<HuntGroupState>(e.Result);

                // Same test as in ProcessConfiguration, so GetAlarms is called only when
                // statistics will not run in demo mode.
                if (!DebugTools.DEMO_REALTIME_DISCONNECTED_MODE && !m_realtimeDemoModeEnabled)
                {
                    m_realtimeManager.GetAlarms(RealtimeServiceManager_GetAlarms);
                }
                else
                {
                    // With no realtime alarms call, an empty collection is set before moving to
                    // the view-settings request.
                    StatisticUpdateManager.Alarms = new ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AddAlarmRequest>();
                    m_managementManager.GetSupervisorViewSettings(m_supervisorViewId, ManagementServiceManager_GetSupervisorViewSettings);
                }
            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetAllQueueStates failed", e.Error);
            }
        }

        /// <summary>
        /// Sets StatisticUpdateManager.Alarms from the realtime service. A failure throws a
        /// WallboardException, not a ManagementServiceException, so Application_UnhandledException
        /// reports it directly instead of asking the management server.
        /// </summary>
        private static void RealtimeServiceManager_GetAlarms(object sender, Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GetAlarmsCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                StatisticUpdateManager.Alarms = e.Result;
                m_managementManager.GetSupervisorViewSettings(m_supervisorViewId, ManagementServiceManager_GetSupervisorViewSettings);
            }
            else
            {
                throw new WallboardException("The Wallboard experienced communication failure with the Realtime Calculation Service. RealtimeServiceManager.GetAlarms failed", e.Error);
            }
        }

        /// <summary>
        /// Final callback of the chain. It stores the view settings and runs ProcessConfiguration,
        /// once per successful chain.
        /// </summary>
        private static void ManagementServiceManager_GetSupervisorViewSettings(object sender, GetSupervisorViewSettingsCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                m_supervisorViewSettings = e.Result;
                // m_supervisorViewSettings must be set first, because ProcessConfiguration passes
                // it to ViewSettingsManager.
                ProcessConfiguration();
            }
            else
            {
                throw new ManagementServiceException("The Wallboard experienced communication failure with the Management Service. ManagementServiceManager.GetSupervisorViewSettings failed", e.Error);
            }
        }

        /// <summary>
        /// Picks what to report after a management-service failure. Non-empty server text is
        /// wrapped in a new WallboardException. Otherwise, or if the call itself fails, the
        /// exception kept in m_managementServiceException is reported.
        /// </summary>
        private static void ManagementServiceManager_GetLastExceptionCompleted(object sender, GetLastExceptionCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                string exceptionText = e.Result;
                // An empty string counts the same as null and falls back to the stored exception.
                if (!string.IsNullOrEmpty(exceptionText))
                {
                    HandleException(new WallboardException(exceptionText));
                }
                else
                {
                    // Reports the exception that Application_UnhandledException kept before it
                    // called GetLastException.
                    HandleException(m_managementServiceException);
                }
            }
            else
            {
                HandleException(m_managementServiceException);
            }
        }


    }

}
