/*
 * Builds the shared frame around each content page: dynamic tab panels, role-based navigation
 * icons, the logged-on user name, a polled system status image, an inactivity logoff timer and, on
 * the realtime dashboard, an editable goal statistic. OnInit runs Page_Init directly and then
 * wires Page_Load and Page_PreRender. As a result, tabs are built at Init, the goal is registered
 * at Load, and its polling script is emitted at PreRender. The tab renderers share a running tab
 * index and a selected index passed by reference. Goal settings are kept in ViewState and saved to
 * the server whenever the queue, statistic or alarm value changes.
 */
namespace Galdevia.SBCC.WebClient.FrontEnd
{
    using System;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Resources;
    using AjaxControlToolkit;
    using Galdevia.SBCC.Diagnostics;
    using Galdevia.SBCC.Core;
    using Galdevia.SBCC.WebClient.BusinessLogic;
    using Galdevia.SBCC.WebClient.ServiceAgents;
    using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
    using Galdevia.SBCC.WebClient.Controls;

    /// <summary>
    /// The base master page for all contents in SBCC Web Client
    /// </summary>
    public partial class WebMaster : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Tab panel prefix for use in constructing unique tab panel identifiers
        /// </summary>
        private const string m_tabPanelIdPrefix = "TabPanel";

        /// <summary>
        /// Invalid request parameter index
        /// </summary>
        private const int m_invalidIndex = -1;

        /// <summary>
        /// 10 second status interval
        /// </summary>
        private const int m_defaultStatusIntervalMs = 10000;

        /// <summary>
        /// The status interval property
        /// </summary>
        private static readonly int m_statusIntervalMs = m_defaultStatusIntervalMs;

        /// <summary>
        /// The product version
        /// </summary>
        private static readonly string m_version;
        
        /// <summary>
        /// The state key for the supervisor view identifiers
        /// </summary>
        private const string m_viewIdStateKey = "ViewId";

        /// <summary>
        /// The state key for the goal statistic identifier
        /// </summary>
        private const string m_goalStatisticIdStateKey = "GoalStatisticId";
        
        /// <summary>
        /// The state key for the goal hunt group identifier
        /// </summary>
        private const string m_goalHuntGroupIdStateKey = "GoalHuntGroupId";
        
        /// <summary>
        /// The state key for the goal value
        /// </summary>
        private const string m_goalValueStateKey = "GoalValue";

        /// <summary>
        /// The state key for the registration identifier
        /// </summary>
        private const string m_goalRegistrationIdStateKey = "GoalRegistrationId";
 
        /// <summary>
        /// The default goal statistic
        /// </summary>
        private const int m_defaultGoalStatisticId = 4;
       
        /// <summary>
        /// The default goal alarm value (95(%))
        /// </summary>
        private const float m_defaultGoalAlarmValue = 95.0F;
       
        /// <summary>
        /// Milli-seconds in a second conversion factor
        /// </summary>
        private const int MS_IN_SECOND = 1000;

        /// <summary>
        /// 60 seconds in a minute conversion factor
        /// </summary>
        private const int SECONDS_IN_MINUTE = 60;
        
        /// <summary>
        /// The list of statistics that can have alerts defined for them
        /// </summary>
        private static readonly int[] m_goalStatisticIds = { 4, 3, 44 }; 
 
        /// <summary>
        /// A Queue selection list control was rendered in m_PanelDynamicGoal
        /// </summary>
        private bool m_goalInitialized = true;

        /// <summary>
        /// A Goal value was updated and m_PanelDynamicGoal will be re-rendered to reflect this change
        /// </summary>
        private bool m_goalUpdated = false;
 
        /// <summary>
        /// The static constructor
        /// </summary>
        static WebMaster()
        {
            // Reads the status polling interval from the SystemStatusOverallUpdateMs application
            // setting and caches the product version, once per application domain. Both fields are
            // static readonly, so this is the only place they can be assigned. Any failure is
            // logged and reported here, so the type initialiser itself does not throw.
            try
            {
                // SystemStatusOverallUpdateMs is configured in milli seconds
                if (null != System.Configuration.ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"])
                {
                    // When the setting is present, its text must be a whole number of
                    // milliseconds. For example, "5000" makes the browser poll the status every
                    // five seconds instead of the 10000 default. A non-numeric value makes
                    // int.Parse throw, and the catch below handles it.
                    m_statusIntervalMs = int.Parse(System.Configuration.ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"]);
                }

                // Retrieve the product version
                m_version = BusinessLogic.Versioning.ProductVersion;
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is written at Critical level
                // and then passed to WebController.ReportError. Most handlers in this class end
                // with the same log-then-report pair.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// On Init
        /// </summary>
        /// <param name="e">EventArgs type</param>
        protected override void OnInit(EventArgs e)
        {
            // Do base class OnInit
            base.OnInit(e);

            // Call Page_Init
            Page_Init(this, e);
            
            // Hookup an event
            Load += new EventHandler(Page_Load);
            // PreRender is needed because the goal scripts and help set-up must run after postback
            // event handlers. By then, the goal change handlers have already stored any new queue,
            // statistic or alarm value.
            PreRender += new EventHandler(Page_PreRender);
        }

        /// <summary>
        /// Page initialise event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // Rebuilds all dynamic tabs on every request, including postbacks, because ASP.NET
            // does not recreate dynamically added controls and they must exist before postback
            // data is applied. Renderers run in a fixed order: realtime views, historical reports,
            // site map tabs, then the diagnostic tab. Tab IDs TabPanel0, TabPanel1 and so on
            // therefore follow display order.
            try
            {
                // Shared counter. Each renderer names its panel TabPanel{n} and its script
                // navigate{n} from this value, then advances it, so the next renderer continues
                // where the previous one stopped. For example, three realtime view tabs use 0 to
                // 2, and the first site map tab after them becomes TabPanel3.
                int tabPanelIndex = 0;
                // Starts at -1, meaning no renderer has claimed the current page yet. Any renderer
                // whose tab matches the request URL or site map node overwrites it, so the last
                // match wins.
                int selectedtabPanelIndexIndex = m_invalidIndex;
                // Labels are localised before any tab is built. This step splits m_version, so it
                // depends on the static constructor having set the version.
                SetUpLocalisedStrings();
                RenderRealtimeViews(ref tabPanelIndex, ref selectedtabPanelIndexIndex);
                RenderHistoricalReports(ref tabPanelIndex, ref selectedtabPanelIndexIndex);
                RenderStandardTabs(ref tabPanelIndex, ref selectedtabPanelIndexIndex);
                // The diagnostic tab and the denied-roles notice are only considered for
                // authenticated requests.
                if (Request.IsAuthenticated)
                {
                    string diagnosticAccount = WebController.GetSystemSetting("DiagnosticAccount");
                    // The diagnostic tab is shown when the signed-in name matches the
                    // DiagnosticAccount setting, ignoring case. It is also shown to a SuperAdmin
                    // in a live session, but only when that setting is empty. So with
                    // DiagnosticAccount set to some account, a SuperAdmin signed in under another
                    // name does not get the tab.
                    if (Page.User.Identity.Name.ToLower().Equals(diagnosticAccount.ToLower()) || ((!SessionState.IsExpired) && (ServiceAgents.managementService.UserRole.SuperAdmin == SessionState.SelectedRole) && (string.IsNullOrEmpty(diagnosticAccount))))
                    {
                        // Called after the site map tabs, so the diagnostic panel is the last tab
                        // added to the container.
                        RenderDiagnosticTab(ref tabPanelIndex, ref selectedtabPanelIndexIndex);
                    }

                    // The denied-roles notice is built on the first request only and is not
                    // rebuilt on postbacks.
                    if (!this.IsPostBack)
                    {
                        // The notice is produced only for a live session whose DeniedRole is
                        // something other than None.
                        if ((!SessionState.IsExpired) && ServiceAgents.managementService.UserRole.None != SessionState.DeniedRole)
                        {
                            RenderDeniedRoles();
                        }
                    }
                }

                // The user name and mobile link are set once per page view, so later postbacks do
                // not repeat these lookups.
                if (!this.IsPostBack)
                {                    
                    RenderLogonName();
                    // The link back to the mobile site appears only when the session recorded an
                    // iPhone or another mobile browser. Its click handler clears MobileFullSite
                    // and calls WebController.Home.
                    if (SessionState.MobileBrowserType == Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.MobileType.IPhone || SessionState.MobileBrowserType == Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.MobileType.NonIPhone)
                    {
                        LinkMobileSite.Visible = true;
                    }
                }

                // No renderer matched the current URL or site map node, so the first tab becomes
                // active.
                if (m_invalidIndex == selectedtabPanelIndexIndex)
                {
                    selectedtabPanelIndexIndex = 0;
                }

                // The active index is applied only when at least one tab was added. On pages where
                // no renderer produced a tab, the container is left untouched.
                if (this.TabContainerSiteMap.Tabs.Count > 0)
                {
                    this.TabContainerSiteMap.ActiveTabIndex = selectedtabPanelIndexIndex;
                }

                // Header links, icons, the status poller and client error hooks are rendered after
                // the tabs. WriteClientScripts then emits cancelLocalTimers, which every navigate
                // function registered in this request calls when clicked.
                RenderLinks();
                RenderIcons();
                RenderSystemStatus();
                BasePage.RenderClientParseHandler(this.Page);
                InitializeClientErrorHandling();
                WriteClientScripts();
                
                // Start the inactivity timeout timer
                if (!this.IsPostBack)
                {
                    // Recall global timeout specified in minutes in global values object
                    this.InactivityTimer.Interval = Global.SessionTimeoutMins * MS_IN_SECOND * SECONDS_IN_MINUTE;
                    // Example: a 20 minute session timeout gives 20 × 1000 × 60 = 1,200,000 ms.
                    // The interval is set only on the first request. When the tick arrives,
                    // InactivityTimer_Tick logs the user off. Page_PreRender refreshes the timer's
                    // update panel whenever the content page sets ResetInactivityTimer.
                    this.InactivityTimer.Enabled = true;
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                // You can safely ignore exceptions of this type thrown by Response.Redirect and Server.Transfer
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }
 
        /// <summary>
        /// Page load event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Goal set-up happens only on the first request to the realtime dashboard; postbacks
            // rely on the ViewId, goal fields and registration ID kept in ViewState.
            // RenderGoalStatistic(false) then runs on every load. This recreates the queue and
            // statistic selection lists before postback change events are raised, so their
            // handlers can fire.
            try
            {
                if (!this.IsPostBack)
                {
                    if (this.Page is RealtimeDashboard)
                    {
                        // find the supervisors queues
                        SupervisorViewsCollection views = WebController.GetViewsForSupervisor(SessionState.UserId);
                        //this view is checked here to ensure to select the very first view only
                        if (views.Count > 0)
                        {
                            // Only the first supervisor view is used. It becomes the ViewId sent
                            // with every goal statistic registration and goal key.
                            ViewId = views[0].ViewId;
                        }
                        else
                        {
                            // A supervisor with no views cannot host a goal. The exception skips
                            // the rest of Page_Load, including RenderGoalStatistic, and the catch
                            // below logs and reports it.
                            throw new ApplicationException("Supervisor view is invalid");
                        }
                            
                        // Get the queues visible to the supervisor
                        HuntGroupCollection queues = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
                        // With no visible queues, the goal header is hidden and m_goalInitialized
                        // is cleared. Page_PreRender for this request then skips
                        // RenderGoalStatistic(true).
                        if (0 == queues.Count)
                        {
                            // If there are no queues available then hide the dashboard header goal
                            this.PanelGoal.Visible = false;
                            m_goalInitialized = false;
                        }
                        else
                        {
                            this.PanelGoal.Visible = true;

                            // Retrieve any existing goal
                            DashboardGoal goal = WebController.GetDashboardGoal();

                            // Create a new goal if one does not exist
                            if (null == goal)
                            {
                                // Default goal when none is stored: the first visible queue,
                                // statistic m_defaultGoalStatisticId and alarm value 95. It is not
                                // saved here. Because its queue is visible, RegisterGoalStatistic
                                // will not save it either, so it reaches the server only through a
                                // later change handler.
                                goal = new DashboardGoal();
                                goal.SupervisorId = SessionState.UserId;
                                goal.StatId = m_defaultGoalStatisticId;
                                goal.HuntGroupId = queues[0].HuntGroupId;
                                goal.GoalValue = m_defaultGoalAlarmValue;
                            }

                            // Set up variable goal data
                            this.GoalStatisticId = goal.StatId;
                            // ViewState must hold these values before RegisterGoalStatistic runs.
                            // That method checks GoalHuntGroupId, and builds any replacement goal,
                            // from these properties rather than from its goal argument.
                            this.GoalHuntGroupId = goal.HuntGroupId;
                            this.GoalValue = goal.GoalValue;

                            // Create a registration 
                            RegisterGoalStatistic(goal);
                        }
                    }
                }

                // Render dashboard goal (do some work on each load but only log if there is an error)
                RenderGoalStatistic(false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Page pre render event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Runs after Load and after any postback change handler, so the goal scripts reflect a
            // queue, statistic or alarm value saved during this request.
            try
            {
                // Render dashboard goal to display any updates
                if (this.Page is RealtimeDashboard)
                {
                    // Render dashboard goal if one exists
                    if (true == m_goalInitialized)
                        RenderGoalStatistic(true);
                }

                // Render the inactivity timer panel if the page has indicated it is required
                BasePage page = this.Page as BasePage;
                // Only pages derived from BasePage can ask for the inactivity timer to be reset.
                if (null != page)
                {
                    if (true == page.ResetInactivityTimer)
                    {
                        // Updating the UpdatePanel that holds the inactivity timer re-renders the
                        // timer in the browser as part of a partial postback.
                        this.UpdatePanelInactivityTimer.Update();
                    }
                }

                // Must do this after page load if the master link is to bring up the contextual help screen
                InitializeHelp();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Gets or sets the view identifier
        /// </summary>
        internal int ViewId
        {
            get
            {
                // The stored value is read back through ToString and int.Parse. A missing entry
                // yields 0, which is also what pages that never set a view get.
                if (null != ViewState[m_viewIdStateKey])
                {
                    return int.Parse(ViewState[m_viewIdStateKey].ToString());
                }
                return 0;
            }

            set
            {
                ViewState[m_viewIdStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the goal statistic
        /// </summary>
        internal int GoalStatisticId
        {
            get
            {
                // Reads 0 until Page_Load or GoalStatistics_SelectedIndexChanged stores a
                // statistic ID.
                if (null != ViewState[m_goalStatisticIdStateKey])
                {
                    return int.Parse(ViewState[m_goalStatisticIdStateKey].ToString());
                }
                return 0;
            }

            set
            {
                ViewState[m_goalStatisticIdStateKey] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the goal hunt group identifier
        /// </summary>
        internal int GoalHuntGroupId
        {
            get
            {
                // Reads 0 until Page_Load, a queue change or RegisterGoalStatistic's queue
                // replacement stores an ID.
                if (null != ViewState[m_goalHuntGroupIdStateKey])
                {
                    return int.Parse(ViewState[m_goalHuntGroupIdStateKey].ToString());
                }
                return 0;
            }

            set
            {
                ViewState[m_goalHuntGroupIdStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the goal value
        /// </summary>
        internal float GoalValue
        {
            get
            {
                // A missing entry reads as 0. The stored value is parsed back from its text with
                // float.Parse under the current culture.
                if (null != ViewState[m_goalValueStateKey])
                {
                    return float.Parse(ViewState[m_goalValueStateKey].ToString());
                }
                return 0.0F;
            }

            set
            {
                ViewState[m_goalValueStateKey] = value;
            }
        }

        /// <summary>
        /// Gets or sets the dashboard goal statistic registration id
        /// </summary>
        internal string GoalRegistrationId
        {
            get
            {
                if (null != ViewState[m_goalRegistrationIdStateKey])
                {
                    // Holds the GUID text returned by AddViewerStatistics. An empty string means
                    // no registration is live, which is what RegisterGoalStatistic and
                    // RenderGoalStatistic both test.
                    return ViewState[m_goalRegistrationIdStateKey] as string;
                }
                return string.Empty;
            }

            set
            {
                ViewState[m_goalRegistrationIdStateKey] = value;
            }
        }

        /// <summary>
        /// Button click event handler (Called by the browser)
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected void LinkButtonGraph_Click(object sender, EventArgs e)
        {
            try
            {
                // The {0} in this relative path becomes the placeholder that AppendFormat below
                // fills with the new GUID.
                string graphViewerURL = SiteMapHelper.CreateSitePath(new Uri("Supervisor/RealtimeGraphs/GraphViewer.aspx?GUID={0}", UriKind.Relative)).ToString();
  
                // A fresh GUID on every click gives each opened graph viewer its own query value.
                string newGUID = Guid.NewGuid().ToString();

                StringBuilder jscript = new StringBuilder();                          

                // The resulting script is window.open(url, '_blank', '') with the GUID in the
                // query, so each click opens a separate browser window or tab.
                jscript.AppendFormat("window.open('" + graphViewerURL + "', '_blank', '');", newGUID);
            
                // Registered as a startup script through ScriptManager with the page as owner, so
                // it runs after both full and partial postbacks. The key combines the master's ID
                // with ShowGraph.
                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "ShowGraph", jscript.ToString(), true);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // You can safely ignore exceptions of this type thrown by Response.Redirect and Server.Transfer
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handle updates to the goal queue
        /// </summary>
        /// <param name="sender">object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void GoalQueues_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The list is found by the fixed ID that SetupGoalSelection gives it. If it was
                // not recreated on this request, the handler does nothing.
                TickListControl queueList = this.PanelDynamicGoal.FindControl("ListQueues") as TickListControl;
                if (null != queueList)
                {
                    // SelectedValue is the HuntGroupId text bound in SetupGoalSelection. It is
                    // stored in ViewState before the goal object is built from the properties
                    // below.
                    GoalHuntGroupId = int.Parse(queueList.SelectedValue);

                    // Update the goal
                    DashboardGoal goal = new DashboardGoal();
                    goal.SupervisorId = SessionState.UserId;
                    goal.StatId = this.GoalStatisticId;
                    goal.HuntGroupId = this.GoalHuntGroupId;
                    goal.GoalValue = this.GoalValue;
                    RegisterGoalStatistic(goal);
                    // The registration is replaced first, so the live statistic follows the new
                    // queue, and then the goal is saved. RegisterGoalStatistic may itself swap in
                    // the first queue, and save, when the chosen one is no longer visible. Setting
                    // m_goalUpdated next makes RenderGoalStatistic emit the goal's client
                    // variables again on this postback.
                    WebController.UpdateDashboardGoal(goal);

                    // Note that update has occured to prevent the cancel of any in-process asynchronous requests
                    m_goalUpdated = true;
                }
            }
            catch (Exception ex)
            {
                // Failures in the goal change handlers are logged at Error level rather than
                // Critical.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handle updates to the goal statistic
        /// </summary>
        /// <param name="sender">object that raised the event</param>
        /// <param name="e">Event arguments</param>
        private void GoalStatistics_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TickListControl statList = this.PanelDynamicGoal.FindControl("ListStatistics") as TickListControl;
                if (null != statList)
                {
                    // SelectedValue is the StatId text of one of the m_goalStatisticIds items. The
                    // alarm value is not adjusted here; RenderGoalStatistic clamps it at PreRender
                    // to the new statistic's thresholds.
                    GoalStatisticId = int.Parse(statList.SelectedValue);

                    // Update the goal
                    DashboardGoal goal = new DashboardGoal();
                    goal.SupervisorId = SessionState.UserId;
                    goal.StatId = this.GoalStatisticId;
                    goal.HuntGroupId = this.GoalHuntGroupId;
                    goal.GoalValue = this.GoalValue;
                    RegisterGoalStatistic(goal);
                    WebController.UpdateDashboardGoal(goal);

                    // Note that update has occured to prevent the cancel of any in-process asynchronous requests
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
        /// Handle updates to the goal alarm value 
        /// </summary>
        /// <param name="sender">object that raised the event</param>
        /// <param name="e">Event arguments</param>
        protected void AlarmValue_Changed(object sender, EventArgs e)
        {
            // A non-numeric entry makes float.Parse throw before anything is stored. The goal then
            // stays unchanged, and the error is logged and reported.
            try
            {
                // When the alarm value is text is changed by the auto post back the slider update is also processed... so set the goal value from the text box rather than the slider control
                GoalValue = float.Parse(AlarmValue.Text);

                // Update the goal
                DashboardGoal goal = new DashboardGoal();
                goal.SupervisorId = SessionState.UserId;
                goal.StatId = this.GoalStatisticId;
                goal.HuntGroupId = this.GoalHuntGroupId;
                goal.GoalValue = this.GoalValue;
                RegisterGoalStatistic(goal);
                // Same register-then-save sequence as the list handlers, using the typed value.
                // That value can lie outside the statistic's thresholds until RenderGoalStatistic
                // clamps the copy held in ViewState.
                WebController.UpdateDashboardGoal(goal);
                
                // Note that update has occured to prevent the cancel of any in-process asynchronous requests
                m_goalUpdated = true;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handle updates to the goal alarm value 
        /// </summary>
        /// <param name="sender">object that raised the event</param>
        /// <param name="e">Event arguments</param>
        protected void AlarmSliderValue_Changed(object sender, EventArgs e)
        {
            // Dont need to process this event - the client script causes postback 
        }

        /// <summary>
        /// Button click event handler (Called by the browser)
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected void LinkMobileSite_Click(object sender, EventArgs e)
        {
            try
            {
                // MobileFullSite is cleared before WebController.Home is called. If Home ends the
                // response with a redirect, the resulting ThreadAbortException is swallowed by the
                // first catch.
                SessionState.MobileFullSite = false;
                WebController.Home();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // You can safely ignore exceptions of this type thrown by Response.Redirect and Server.Transfer
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Timer elapse event handler (Called by the browser)
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">event arguments</param>
        protected void InactivityTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // To reach this point there has been a number of minutes elapsed since the page loaded so we must log off immediately
                Global.Logoff(LocalizationHelper.GetStringResource("WARNING_MESSAGE_15"), this.Request, this.Response);
            }
            catch(System.Threading.ThreadAbortException)
            {
                // You can safely ignore exceptions of this type thrown by Response.Redirect and Server.Transfer
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

   
        /// <summary>
        /// Used to set up Gui strings that cannot be done in aspx
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            #region Master

            // The version text is rebuilt segment by segment. All segments except the last are
            // joined with dots; the last becomes a build number, preceded by ".0" and the
            // localised BUILD word. Example: m_version "5.2.1234" gives "5.2", then "5.2.0 BUILD
            // 1234", with BUILD shown as its resource text.
            int expectedProducts= 1;            
            string[] buildBroken=m_version.Split(new char[] { '.' });
            string modifiedBuild = string.Empty;
            foreach (string buildLabel in buildBroken)
            {
                if (buildLabel.Trim() != string.Empty)
                {
                    // expectedProducts counts segments from 1 and still advances for blank
                    // segments, so this branch fires exactly on the final array element. A
                    // single-segment version "7" gives ".0 BUILD 7". A blank final segment, as in
                    // "5.2.", adds no build text and leaves "5.2".
                    if (buildBroken.Length == expectedProducts)
                    {
                        modifiedBuild += ".0";
                        modifiedBuild = modifiedBuild + " " + LocalizationHelper.GetStringResource("BUILD") + " " + buildLabel;
                    }
                    else
                    {
                        if (modifiedBuild == string.Empty)
                        {
                            modifiedBuild = buildLabel;
                        }
                        else
                        {
                            modifiedBuild =modifiedBuild +"."+ buildLabel;
                        }
                    }                  
                }
                expectedProducts = expectedProducts + 1;
            }
            // The product label is the localised product name, a space and the reformatted
            // version.
            this.ProductName.Text = LocalizationHelper.GetStringResource("PRODUCT_NAME")+" "+modifiedBuild;
            this.LabelLogoffText.Text = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper.GetStringResource("LOG_OFF");
            this.LabelHelpText.Text = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper.GetStringResource("HELP");
            this.LabelAccountText.Text = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper.GetStringResource("ACCOUNT");
            // The denied-role and license captions end with the localised separator.
            // RenderDeniedRoles fills in the role names and totals that follow them.
            this.LabelDenied.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_21") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";
            this.LabelLicenses.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_48") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelChangePasswordText.Text = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper.GetStringResource("CHANGE_PASSWORD");
            LabelGraph.Text = LocalizationHelper.GetStringResource("GRAPH");
            LabelStatus.Text = LocalizationHelper.GetStringResource("STATUS");

            // Main links
            LabelDashboard.Text = LocalizationHelper.GetStringResource("DASHBOARD");
            LabelMonitor.Text = LocalizationHelper.GetStringResource("MONITOR");
            LabelReports.Text = LocalizationHelper.GetStringResource("REPORTS");
            LabelSchedule.Text = LocalizationHelper.GetStringResource("REPORT_SCHEDULER");
            LabelCallMapping.Text = LocalizationHelper.GetStringResource("CLI_MAP");
            #endregion
        }

 
        /// <summary>
        /// Writes calls to methods at the browser
        /// </summary>
        private void WriteClientScripts()
        {
            // Write common Client scripts
            string activeReportingTimers = string.Empty;
            
            // Cancel timers on the dashboard page
            if (this.Page is RealtimeDashboard)
            {
                // Dashboard pages also stop their dashboard timers and tickers. These client
                // functions must exist on that page for cancelLocalTimers to run to the end.
                activeReportingTimers = "cancelDashboardTimers(false); cancelDashboardClientTimers(false); stopTickers();";
            }
            
            // Cancel timers on the historic reports pages in the real time view page
            else if (this.Page is RealtimeViewer)
            {
                // The realtime viewer stops its report timers and tickers in the same way.
                activeReportingTimers = "cancelTimers(false); stopTickers();";
            }
            
            // cancelLocalTimers clears the status and clock intervals created by
            // RenderSystemStatus's script, runs the page-specific calls above, and aborts any
            // partial postback still in flight. The navigate functions therefore leave the page
            // with no pending requests. On other pages the middle part is empty.
            string atlasInterceptScriptText = "function cancelLocalTimers() \r\n                        {\r\n                            if (null != m_statusTimer) { window.clearInterval(m_statusTimer); m_statusTimer = null; }\r\n                            if (null != m_timeTimer) { window.clearInterval(m_timeTimer); m_timeTimer = null; }\r\n                            " + activeReportingTimers + "\r\n                            var prm = Sys.WebForms.PageRequestManager.getInstance();\r\n                            if (null != prm) if (prm.get_isInAsyncPostBack()) prm.abortPostBack(); \r\n                        }";

            // Registered as a client script block, so the function is defined before the startup
            // scripts and tab clicks that call it.
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "scriptToCancelTimers", atlasInterceptScriptText, true);
        }

        /// <summary>
        /// Helps Initializing 
        /// </summary>
        private void InitializeHelp()
        {
            // Initialize help
            BasePage page = this.Page as BasePage;
            if (null != page)
            {
                page.InitializeHelp();
                // Help opens purely on the client: showHelp() runs, and return false cancels the
                // postback the link would otherwise make. This only happens after the BasePage has
                // initialised its help.
                this.LinkHelp.OnClientClick = "showHelp();return false;";
            }
        }

        /// <summary>
        /// Initialize Error Handling
        /// </summary>
        private void InitializeClientErrorHandling()
        {
            // Initialize common client error handling
            BasePage page = this.Page as BasePage;
            // Pages not derived from BasePage get no shared client error handling.
            if (null != page)
            {
                page.InitializeClientErrorHandling();
            }            
        }


        /// <summary>
        /// Renders the tab panel with all the historical reports in it
        /// </summary>
        /// <param name="tabPanelIndex">tab panel index</param>
        /// <param name="selectedtabPanelIndexIndex">selected tab panel index</param>
        private void RenderHistoricalReports(ref int tabPanelIndex, ref int selectedtabPanelIndexIndex)
        {
            // Report tabs appear only for a live session on the standard or custom historical
            // report pages. The test uses the lowercased path and query, so the case of the
            // request does not matter.
            if (!SessionState.IsExpired)
            {
                if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/historicalreports/historicalreports.aspx")
                    || Request.Url.PathAndQuery.ToLower().Contains("supervisor/historicalreports/customreports.aspx"))                   
                {
                    // Get a list of the available reports
                    ServiceAgents.historicalReportingService.ReportList availableReports = WebController.ListReports(true);

                    // Build a list of the individual titles to use for tab headers
                    List<string> reportTitles = new List<string>();
                        // Each tab header comes from the report title plus "_SHORT" as a resource
                        // key. The first space becomes <br/>, so the header wraps onto two lines;
                        // for example, "Queue Summary Report" becomes "Queue<br/>Summary Report".
                        // Titles without a space stay on one line.
                        foreach (ServiceAgents.historicalReportingService.ReportList.StandardReportsRow standardReports in availableReports.StandardReports.Rows)
                        {
                            string tabHeader = LocalizationHelper.GetStringResource(standardReports.ReportTitle + "_SHORT");
                            int splitIndex = tabHeader.IndexOf(' ');
                            if (splitIndex != -1)
                            {
                                // Introduce a split to force text to appear in 2 lines
                                tabHeader = tabHeader.Substring(0, splitIndex) + "<br/>" + tabHeader.Substring(splitIndex + 1);
                            }
                            reportTitles.Add(tabHeader);            
                        }
                    // base1 is the zero-based position of the report to highlight. It defaults to
                    // 0, so the first standard report tab is selected when no baseReportIndex is
                    // given. A non-integer value makes int.Parse throw, and Page_Init catches,
                    // logs and reports it.
                    int base1 = 0;

                    // See if an inbound report index is required
                    if (!string.IsNullOrEmpty(this.Request.QueryString["baseReportIndex"]))
                    {
                        base1 = int.Parse(this.Request.QueryString["baseReportIndex"]);
                    }

                    int reportIndex = 0;
                    // Report pages switch the container to their own CSS classes.
                    this.TabContainerSiteMap.CssClass = "reportTabContainer left_pad4";

                    foreach (string reportTitle in reportTitles)
                    {
                        TabPanel tabPanelReportSelect1 = new TabPanel();
                        tabPanelReportSelect1.ID = m_tabPanelIdPrefix + tabPanelIndex.ToString();
                        tabPanelReportSelect1.Height = Unit.Pixel(1);
                        // Headers over 30 characters, counting the inserted <br/>, are cut to 28
                        // characters plus "..". The full text is passed alongside the short text
                        // to BasePage.TabPanelHeaderTemplate.
                        if (reportTitle.Length > 30)
                        {
                            BasePage.TabPanelHeaderTemplate template = new BasePage.TabPanelHeaderTemplate(reportTitle.Substring(0, 28) + "..", reportTitle);
                            tabPanelReportSelect1.HeaderTemplate = template;
                        }
                        else
                        {
                            tabPanelReportSelect1.HeaderText = reportTitle;
                        }

                        // Each report tab links back to HistoricalReports.aspx with its own
                        // baseReportIndex. On the next request, that value is read above to select
                        // the tab.
                        string navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/HistoricalReports/HistoricalReports.aspx?baseReportIndex=" + reportIndex, UriKind.Relative)).ToString();
                        // Tab clicks run a navigate function that first calls cancelLocalTimers
                        // and then loads the page. Its name uses the shared tab index, so it
                        // cannot clash with functions registered by other renderers in the same
                        // response.
                        string navFn = "function navigate" + tabPanelIndex.ToString() + "() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                        Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigate" + tabPanelIndex.ToString(), navFn, true);
                        // The tab's client click is given the bare function name, not a call
                        // expression.
                        tabPanelReportSelect1.OnClientClick = "navigate" + tabPanelIndex.ToString();

                        // Example: ?baseReportIndex=2 selects the third standard report tab.
                        if (reportIndex == base1)
                        {
                            selectedtabPanelIndexIndex = tabPanelIndex;
                        }

                        TabContainerSiteMap.Tabs.Add(tabPanelReportSelect1);
                        tabPanelIndex++;
                        reportIndex++;
                    }

                    // After the standard reports, one custom reports tab is always added, built
                    // the same way.
                    string customReportTitle = LocalizationHelper.GetStringResource("CUSTOM_REPORTS");
                    TabPanel tabCustomReportSelect1 = new TabPanel();
                    tabCustomReportSelect1.ID = m_tabPanelIdPrefix + tabPanelIndex.ToString();
                    tabCustomReportSelect1.Height = Unit.Pixel(1);
                    if (customReportTitle.Length > 30)
                    {
                        BasePage.TabPanelHeaderTemplate template = new BasePage.TabPanelHeaderTemplate(customReportTitle.Substring(0, 28) + "..", customReportTitle);
                        tabCustomReportSelect1.HeaderTemplate = template;
                    }
                    else
                    {
                        tabCustomReportSelect1.HeaderText = customReportTitle;
                    }

                    string customNavUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/HistoricalReports/CustomReports.aspx", UriKind.Relative)).ToString();
                    string customNavFn = "function navigate" + tabPanelIndex.ToString() + "() { cancelLocalTimers(); window.location.href='" + customNavUri + "'; }";
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigate" + tabPanelIndex.ToString(), customNavFn, true);
                    tabCustomReportSelect1.OnClientClick = "navigate" + tabPanelIndex.ToString();

                    // Custom and standard tab selected status
                    if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/historicalreports/customreports.aspx"))
                    {
                        // On CustomReports.aspx, base1 is 0, so the first standard tab was marked
                        // selected above. This overwrite moves the selection to the custom tab.
                        selectedtabPanelIndexIndex = tabPanelIndex;
                    }

                    TabContainerSiteMap.Tabs.Add(tabCustomReportSelect1);
                    tabPanelIndex++;
                }
            }
        }
        
        /// <summary>
        /// Render call views selection in the tab panel
        /// </summary>
        /// <param name="tabPanelIndex">tab panel index</param>
        /// <param name="selectedtabPanelIndexIndex">selected tab panel index</param>
        private void RenderRealtimeViews(ref int tabPanelIndex, ref int selectedtabPanelIndexIndex)
        {
            // View tabs appear only on RealtimeViewer.aspx, one per supervisor view in the order
            // returned. A null collection adds none.
            if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/realtimereports/realtimeviewer.aspx"))
            {
                // Retrieve all the supervisor views
                SupervisorViewsCollection realtimeViews = WebController.GetSupervisorViews();
                if (null != realtimeViews)
                {
                    for (int viewIndex = 0; viewIndex < realtimeViews.Count; viewIndex++)
                    {
                        ServiceAgents.managementService.SupervisorView realtimeView = realtimeViews[viewIndex];
                        TabPanel tabPanel1 = new TabPanel();
                        tabPanel1.ID = m_tabPanelIdPrefix + tabPanelIndex.ToString();
                        tabPanel1.Height = Unit.Pixel(1);
                        // Names longer than 16 characters show their first 14 characters plus
                        // "..", and the full name is passed to the header template.
                        if (realtimeView.Name.Length > 16)
                        {
                            BasePage.TabPanelHeaderTemplate template = new BasePage.TabPanelHeaderTemplate(realtimeView.Name.Substring(0, 14) + "..", realtimeView.Name);
                            tabPanel1.HeaderTemplate = template;
                        }
                        else
                        {
                            tabPanel1.HeaderText = realtimeView.Name;
                        }

                        // The view's position in the collection becomes the viewIndex query value,
                        // so views are addressed by order rather than by ID.
                        string navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/RealtimeReports/RealtimeViewer.aspx?viewIndex=" + viewIndex, UriKind.Relative)).ToString();
                        string navFn = "function navigate" + tabPanelIndex.ToString() + "() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                        Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigate" + tabPanelIndex.ToString(), navFn, true);
                        tabPanel1.OnClientClick = "navigate" + tabPanelIndex.ToString();
                        // This is a substring test on the lowercased URL, so more than one tab can
                        // match. For ?viewIndex=12, both tab 1 ("viewindex=1") and tab 12 match;
                        // the loop runs upward, so tab 12 wins. With no viewIndex in the URL
                        // nothing matches here, and unless a later renderer matches, Page_Init
                        // falls back to the first tab.
                        if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/realtimereports/realtimeviewer.aspx?viewindex=" + viewIndex))
                        {
                            selectedtabPanelIndexIndex = tabPanelIndex;
                        }
                                            
                        TabContainerSiteMap.Tabs.Add(tabPanel1);
                        tabPanelIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Render the accessible site map pages in the tab panel in sequence
        /// </summary>
        /// <param name="tabPanelIndex">tab panel index</param>
        /// <param name="selectedtabPanelIndexIndex">selected tab panel index</param>
        private void RenderStandardTabs(ref int tabPanelIndex, ref int selectedtabPanelIndexIndex)
        {
            // Walk through the SiteMaps ChildNodes and add accessible nodes
            for (int i = 0; i < SiteMap.RootNode.ChildNodes.Count; i++)
            {
                // A top-level site map node contributes tabs only if three things hold: the user
                // may access it, its Roles list contains the session's selected role name, and it
                // has children. Each accessible child then becomes one tab.
                SiteMapNode firstSiteMapNode = SiteMap.RootNode.ChildNodes[i];

                // determine if the node is accessible to the user
                bool isAccessible = firstSiteMapNode.IsAccessibleToUser(this.Context);

                // if the role can access the node show its links if it has children
                if (isAccessible
                    && firstSiteMapNode.Roles.Contains(SessionState.SelectedRole.ToString())
                    && firstSiteMapNode.HasChildNodes)
                {
                    // walk through the second level navigation nodes
                    for (int j = 0; j < firstSiteMapNode.ChildNodes.Count; j++)
                    {
                        // determine if the sub-node is accessible to the user
                        isAccessible = firstSiteMapNode.ChildNodes[j].IsAccessibleToUser(this.Context);

                        // if the role can access the node show the tab panel
                        if (isAccessible)
                        {
                            // Site map tabs use the child node's title as plain header text, with
                            // none of the truncation applied to the other tab kinds.
                            TabPanel tabPanel1 = new TabPanel();
                            tabPanel1.ID = m_tabPanelIdPrefix + tabPanelIndex.ToString();
                            tabPanel1.Height = Unit.Pixel(1);
                            string title = firstSiteMapNode.ChildNodes[j].Title.ToString();
                            tabPanel1.HeaderText = title;

                            // hook up client event to force tab container update
                            string navFn = "function navigate" + tabPanelIndex.ToString() + "() { cancelLocalTimers(); window.location.href='" + firstSiteMapNode.ChildNodes[j].Url + "'; }";
                            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigate" + tabPanelIndex.ToString(), navFn, true);
                            tabPanel1.OnClientClick = "navigate" + tabPanelIndex.ToString();

                            // determine if the tab selected is the one for the current page
                            if (null != SiteMap.CurrentNode)
                            {
                                // A tab is selected when it is the current site map node, or the
                                // current node's parent, compared by both title and URL. The
                                // parent case keeps the tab active on third-level pages reached
                                // through the sub-menu.
                                if (firstSiteMapNode.ChildNodes[j].Title.Equals(SiteMap.CurrentNode.Title) &&
                                    firstSiteMapNode.ChildNodes[j].Url.Equals(SiteMap.CurrentNode.Url))
                                {
                                    selectedtabPanelIndexIndex = tabPanelIndex;
                                }
                                else if (null != SiteMap.CurrentNode.ParentNode &&
                                   firstSiteMapNode.ChildNodes[j].Title.Equals(SiteMap.CurrentNode.ParentNode.Title) &&
                                   firstSiteMapNode.ChildNodes[j].Url.Equals(SiteMap.CurrentNode.ParentNode.Url))
                                {
                                    selectedtabPanelIndexIndex = tabPanelIndex;
                                }
                            }

                            // Only true for the tab selected in this iteration, because earlier
                            // renderers can only have set lower indices. Only that tab builds the
                            // sub-menu.
                            if (selectedtabPanelIndexIndex == tabPanelIndex)
                            {
                                // show the nav links for this page
                                if (firstSiteMapNode.ChildNodes[j].HasChildNodes)
                                {
                                    // Each third-level node becomes a LinkButton whose PostBackUrl
                                    // posts the form to that node's URL. PanelSubMenu is made
                                    // visible as soon as the first link is added.
                                    for (int k = 0; k < firstSiteMapNode.ChildNodes[j].ChildNodes.Count; k++)
                                    {
                                        // Add navigate on click events to the controls
                                        LinkButton linkButtonNav = new LinkButton();
                                        linkButtonNav.CssClass = "link_text2";
                                        linkButtonNav.Height = Unit.Pixel(10);
                                        linkButtonNav.Text = firstSiteMapNode.ChildNodes[j].ChildNodes[k].Title.ToString();
                                        linkButtonNav.PostBackUrl = firstSiteMapNode.ChildNodes[j].ChildNodes[k].Url.ToString();
                                        PanelSubMenu.Controls.Add(linkButtonNav);
                                        PanelSubMenu.Visible = true;

                                        // Add separator
                                        if (firstSiteMapNode.ChildNodes[j].ChildNodes.Count > 1 && k != firstSiteMapNode.ChildNodes[j].ChildNodes.Count - 1)
                                        {
                                            // Separators go only between links: three children
                                            // render as link | link | link, and a single child
                                            // gets none.
                                            LiteralControl spaceNav = new LiteralControl("&nbsp;|&nbsp;");
                                            PanelSubMenu.Controls.Add(spaceNav);
                                        }
                                    }
                                }
                            }

                            TabContainerSiteMap.Tabs.Add(tabPanel1);
                            tabPanelIndex += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the icon state based on the page and adds client side function to the icon
        /// </summary>
        private void RenderIcons()
        {
            // The navigation icons are shown and wired only for the Supervisor role; for other
            // roles these controls are left untouched here.
            if (SessionState.SelectedRole == ServiceAgents.managementService.UserRole.Supervisor)
            {
                this.LinkAccount.Visible = true;
                this.LabelAccount.Visible = true;                                

                this.LinkMonitor.Visible = true;
                this.LabelMonitor.Visible = true;

                this.LinkDashboard.Visible = true;
                this.LabelDashboard.Visible = true;

                this.LinkReports.Visible = true;
                this.LabelReports.Visible = true;

                this.LabelSchedule.Visible = true;
                this.LinkSchedule.Visible = true;

                this.LinkCallMapping.Visible = true;
                this.LabelCallMapping.Visible = true;
                
                //Call Mapping renders only on windows client, else icon is disabled
                bool isCallMappingCompatibility = false;
                // Browsers that do not report a Win32 platform get a disabled call mapping image,
                // a disabled link and the link_text6 label style. The flag set here makes the call
                // mapping wiring further down get skipped.
                if (!Request.Browser.Win32)
                {
                    ImageCallMapping.ImageUrl = "~/images/mobile/06_map_disabled.png";
                    LabelCallMapping.CssClass = "link_text6";
                    LinkCallMapping.Enabled = false;
                    isCallMappingCompatibility = true;
                }

                // configure monitor icon
                string navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/RealtimeReports/RealtimeViewer.aspx?viewIndex=0", UriKind.Relative)).ToString();
                // The monitor icon always opens the first realtime view, viewIndex=0.
                string navFn = "function navigateMonitor() { cancelLocalTimers();window.location.href='" + navUri + "'; }";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateMonitor", navFn, true);
                // Returning false stops the link's own postback so only the client navigation
                // runs. Every icon below uses the same pattern.
                LinkMonitor.OnClientClick = "navigateMonitor(); return false;";

                // Configure monitor icon text and image URLs
                if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/realtimereports/realtimeviewer.aspx"))
                {
                    // On the page an icon stands for, it shows its "on" image and the link_text8
                    // label style, with no hover swap. On other pages, the image switches between
                    // "over" and "off" on mouse over and out, and the label uses link_text7.
                    ImageMonitor.ImageUrl = "~/images/02_monitor_on.png";
                    LabelMonitor.CssClass = "link_text8";
                }
                else
                {
                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/02_monitor_over.png", UriKind.Relative)).ToString();
                    ImageMonitor.Attributes["onmouseover"] = "this.src='" + navUri + "';";

                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/02_monitor_off.png", UriKind.Relative)).ToString();
                    ImageMonitor.Attributes["onmouseout"] = "this.src='" + navUri + "';";

                    LabelMonitor.CssClass = "link_text7";
                }

                // configure dashboard icon
                navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/Dashboard/RealtimeDashboard.aspx", UriKind.Relative)).ToString();
                navFn = "function navigateDashboard() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateDashboard", navFn, true);
                LinkDashboard.OnClientClick = "navigateDashboard(); return false;";
                
                // Configure dashboard icon text and image URLs
                if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/dashboard/realtimedashboard.aspx"))
                {
                    ImageDashboard.ImageUrl = "~/images/01_dashboard_on.png";
                    LabelDashboard.CssClass = "link_text8";
                }
                else
                {
                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/01_dashboard_over.png", UriKind.Relative)).ToString();
                    ImageDashboard.Attributes["onmouseover"] = "this.src='" + navUri + "';";

                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/01_dashboard_off.png", UriKind.Relative)).ToString();
                    ImageDashboard.Attributes["onmouseout"] = "this.src='" + navUri + "';";

                    LabelDashboard.CssClass = "link_text7";
                }

                // Configure report scheduler icon
                navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/ReportScheduler/Schedule.aspx", UriKind.Relative)).ToString();
                navFn = "function navigateSchedule() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateSchedule", navFn, true);
                LinkSchedule.OnClientClick = "navigateSchedule(); return false;";
                if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/reportscheduler/schedule.aspx"))
                {
                    ImageSchedule.ImageUrl = "~/images/04_schedule_on.png";
                    LabelSchedule.CssClass = "link_text8";
                }
                else
                {
                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/04_schedule_over.png", UriKind.Relative)).ToString();
                    ImageSchedule.Attributes["onmouseover"] = "this.src='" + navUri + "';";

                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/04_schedule_off.png", UriKind.Relative)).ToString();
                    ImageSchedule.Attributes["onmouseout"] = "this.src='" + navUri + "';";
                    LabelSchedule.CssClass = "link_text7";
                }

                // Configure historical reports icon
                navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/HistoricalReports/HistoricalReports.aspx", UriKind.Relative)).ToString();
                navFn = "function navigateReports() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateReports", navFn, true);
                LinkReports.OnClientClick = "navigateReports(); return false;";
                // Only HistoricalReports.aspx lights the reports icon. CustomReports.aspx, which
                // also shows the report tabs, gets the hover images instead.
                if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/historicalreports/historicalreports.aspx"))
                {
                    ImageReports.ImageUrl = "~/images/03_reports_on.png";
                    LabelReports.CssClass = "link_text8";
                }
                else
                {
                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/03_reports_over.png", UriKind.Relative)).ToString();
                    ImageReports.Attributes["onmouseover"] = "this.src='" + navUri + "';";

                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/03_reports_off.png", UriKind.Relative)).ToString();
                    ImageReports.Attributes["onmouseout"] = "this.src='" + navUri + "';";
                    LabelReports.CssClass = "link_text7";
                }

                
                // Skipped for non-Win32 browsers, which keep the disabled icon set above and get
                // no click script.
                if (!isCallMappingCompatibility)
                {
                    // Configure CLI Mapping icon
                    navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("CallMapping/EnterMap.aspx", UriKind.Relative)).ToString();
                    navFn = "function navigateCallMapping() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                    Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateCallMapping", navFn, true);
                    LinkCallMapping.OnClientClick = "navigateCallMapping(); return false;";
                    if (Request.Url.PathAndQuery.ToLower().Contains("callmapping/entermap.aspx"))
                    {
                        ImageCallMapping.ImageUrl = "~/images/06_map_on.png";
                        LabelCallMapping.CssClass = "link_text8";
                    }
                    else
                    {
                        navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/06_map_over.png", UriKind.Relative)).ToString();
                        ImageCallMapping.Attributes["onmouseover"] = "this.src='" + navUri + "';";

                        navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Images/06_map_off.png", UriKind.Relative)).ToString();
                        ImageCallMapping.Attributes["onmouseout"] = "this.src='" + navUri + "';";
                        LabelCallMapping.CssClass = "link_text7";
                    }
                }

                // Configure account icon
                navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/Account/SupervisorDetails.aspx", UriKind.Relative)).ToString();
                // The account icon has no on or hover image handling; it only navigates.
                navFn = "function navigateAccount() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateAccount", navFn, true);
                LinkAccount.OnClientClick = "navigateAccount(); return false;";
            }

            // Render graph helper icon
            if (SessionState.SelectedRole == ServiceAgents.managementService.UserRole.Supervisor || SessionState.SelectedRole == ServiceAgents.managementService.UserRole.CSR)
            {
                // The graph link and its labels are shown to supervisors and CSRs, and only on
                // RealtimeViewer.aspx, where LinkButtonGraph_Click opens the graph viewer.
                if (Request.Url.PathAndQuery.ToLower().Contains("supervisor/realtimereports/realtimeviewer.aspx"))                   
                {
                    this.LinkButtonGraph.Visible = true;
                    this.LabelGraph1.Visible = true;
                    this.LabelGraph2.Visible = true; 
                }
            }
        }

        /// <summary>
        /// Renders the tab panel with all the system admin specific diagnostic tools in it
        /// </summary>
        /// <param name="tabPanelIndex">tab panel index</param>
        /// <param name="selectedtabPanelIndexIndex">selected tab panel index</param>
        private void RenderDiagnosticTab(ref int tabPanelIndex, ref int selectedtabPanelIndexIndex)
        {
            // Built like the other dynamic tabs, using the current shared index for its panel ID
            // and navigate function name.
            TabPanel tabPanelDiagnostics = new TabPanel();
            tabPanelDiagnostics.ID = m_tabPanelIdPrefix + tabPanelIndex.ToString();
            tabPanelDiagnostics.Height = Unit.Pixel(1);
            string diagnosticsLabel = LocalizationHelper.GetStringResource("DIAGNOSTICS");
            // Labels over 16 characters are cut to 14 plus "..", with the full text passed to the
            // header template.
            if (diagnosticsLabel.Length > 16)
            {
                BasePage.TabPanelHeaderTemplate template = new BasePage.TabPanelHeaderTemplate(diagnosticsLabel.Substring(0, 14) + "..", diagnosticsLabel);
                tabPanelDiagnostics.HeaderTemplate = template;
            }
            else
            {
                tabPanelDiagnostics.HeaderText = diagnosticsLabel;
            }

            string navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Authenticated/Diagnostics/DiagnosticSummary.aspx", UriKind.Relative)).ToString();
            string navFn = "function navigate" + tabPanelIndex.ToString() + "() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigate" + tabPanelIndex.ToString(), navFn, true);
            tabPanelDiagnostics.OnClientClick = "navigate" + tabPanelIndex.ToString();

            // Ensure that the diagnostics tab is selected when needed
            if (Request.Url.PathAndQuery.ToLower().Contains("authenticated/diagnostics"))
            {
                // Any URL containing authenticated/diagnostics selects this tab, so every page in
                // that folder keeps it active.
                selectedtabPanelIndexIndex = tabPanelIndex;
            }

            TabContainerSiteMap.Tabs.Add(tabPanelDiagnostics);
        }


        /// <summary>
        /// Renders deninied roles if there are any present
        /// </summary>
        private void RenderDeniedRoles()
        {
            // DeniedRoleLicenses is parsed as comma-separated name=total pairs, for example
            // "Supervisor=5,CSR=10".
            string deniedLicenseTotals = SessionState.DeniedRoleLicenses;
            StringBuilder deniedRoleNames = new StringBuilder();
            StringBuilder deniedLicenseRolesTotal = new StringBuilder();
            
            // Check for denied roles
            foreach (string roleStr in System.Enum.GetNames(typeof(ServiceAgents.managementService.UserRole)))
            {
                // Each UserRole name is parsed back to its value, and SuperAdmin is never listed.
                // A role counts as denied when all of its bits are set in SessionState.DeniedRole.
                ServiceAgents.managementService.UserRole role = ParseEnum.Parse<Galdevia.SBCC.WebClient.ServiceAgents.managementService.UserRole>(roleStr);
                if (ServiceAgents.managementService.UserRole.SuperAdmin != role)
                {
                    if (role == (SessionState.DeniedRole & role))
                    {                    
                        // Find the role license total from the role license string
                        int index = deniedLicenseTotals.IndexOf(roleStr + "=");
                        // With no "Role=" entry there is no total to show, so the role is left out
                        // and a warning is logged instead.
                        if (-1 != index)
                        {
                            // The text after "Role=" runs to the next comma or to the end. In
                            // "Supervisor=5,CSR=10", the Supervisor total is "5" and the CSR total
                            // is "10". A non-integer total makes int.Parse throw, and Page_Init's
                            // catch handles it.
                            string totalDetails = deniedLicenseTotals.Substring(index + roleStr.Length + 1);
                            index = totalDetails.IndexOf(",");
                            int licenseTotal;
                            if (-1 != index)
                            {
                                licenseTotal = int.Parse(totalDetails.Substring(0, index));
                            }
                            else
                            {
                                licenseTotal = int.Parse(totalDetails);
                            }

                            // Record the denied role and license total
                            deniedLicenseRolesTotal.Append(LocalizationHelper.GetStringResource("ROLE_" + roleStr) + " (" + licenseTotal + "), ");
                            // Each denied role adds its localised ROLE_ name to two lists, one of
                            // them with the total in brackets. Every entry ends in ", ".
                            deniedRoleNames.Append(LocalizationHelper.GetStringResource("ROLE_" + roleStr) + ", ");
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No license total available for denied role");
                        }
                    }
                }
            }

            // A length over 2 means at least one entry was added. The trailing ", " is cut off,
            // and the name list gets a final full stop; with localised names this gives, for
            // example, "Supervisor, CSR." and "Supervisor (5), CSR (10)".
            if (deniedRoleNames.Length > 2 && deniedLicenseRolesTotal.Length > 2)
            {                
                // Show the role and license information in the label and render the panel for the denied roles and license total
                this.PanelDeniedRoles.Visible = true;
                this.LabelDeniedRoles.Text = deniedRoleNames.ToString().Substring(0, deniedRoleNames.Length - 2) + ".";
                this.LabelLicensesTotal.Text = deniedLicenseRolesTotal.ToString().Substring(0, deniedLicenseRolesTotal.Length - 2);
            }
        }

        /// <summary>
        /// Renders the label and image indicating the system status 
        /// </summary>
        private void RenderSystemStatus()
        {
            // Create the status result label (dynamic target)
            Label labelStatusResult = new Label();
            // This hidden label receives each status result from the extender. View state is
            // turned off for it, so its text is not carried through postbacks.
            labelStatusResult.ID = "LabelStatusResult";
            labelStatusResult.CssClass = "hidden";
            labelStatusResult.EnableViewState = false;
            this.PanelDynamic.Controls.Add(labelStatusResult);

            // Create the dynamic populate status extender control
            DynamicPopulateExtender dynamicPopulateStatusExtender = new DynamicPopulateExtender();
            // The extender fetches content for the hidden label from the DynamicPopulateStatus
            // method at Global.DynamicAnonymousPage, with result caching off and an empty context
            // key. BehaviorID equals ID, so the script below can $find it by that name.
            dynamicPopulateStatusExtender.ID = "DynamicPopulateStatusExtender";
            dynamicPopulateStatusExtender.BehaviorID = dynamicPopulateStatusExtender.ID;
            dynamicPopulateStatusExtender.CacheDynamicResults = false;
            dynamicPopulateStatusExtender.ContextKey = string.Empty;
            dynamicPopulateStatusExtender.ServiceMethod = "DynamicPopulateStatus";
            dynamicPopulateStatusExtender.ServicePath = Global.DynamicAnonymousPage;
            dynamicPopulateStatusExtender.ClearContentsDuringUpdate = false;
            dynamicPopulateStatusExtender.TargetControlID = labelStatusResult.ID;
            this.PanelDynamic.Controls.Add(dynamicPopulateStatusExtender);

            // Set up the dynamic population of the status indicator
            BasePage asyncPage = this.Page as BasePage;
            // The global variables are declared on the first request, and on later postbacks only
            // when the page is a BasePage not in a partial postback. Running the declarations
            // during a partial postback would reset m_statusTimer to null, letting the startup
            // script start a second interval.
            if (!this.IsPostBack || (null != asyncPage && false == asyncPage.IsInAsyncPostBack))
            {
                // Register the data render and timer scripts that only need to be rendered once
                ScriptManager.RegisterClientScriptBlock(
                    this.Page,
                    this.GetType(),
                    this.ID + "scriptToDynamicallyPopulateStatusHeader",
                    "var m_statusTimer = null;\r\n                                                        var m_timeTimer = null;\r\n                                                        var m_populateBeh = null;\r\n                                                        var m_renderFn = null;\r\n                                                        var m_renderPending = false;\r\n                                                        var m_imageUrl = null;\r\n                                                        var m_imageElt = null;",
                    true);
            }
            // Creates the status interval only if none exists, always schedules one extra poll
            // after RealtimeViewer.InitialPopulateDelayMs, and starts a one-second clock.
            // populate_status skips while a partial postback is running or a previous result is
            // still pending. It attaches handle_status once and appends a random number to the
            // context key, so successive requests differ.
            string populateStatusScriptText = @"                                                  
                                                    if (null == m_statusTimer) " +
                                                    "{ " +
                                                        "m_statusTimer = window.setInterval('populate_status()', " + m_statusIntervalMs.ToString() + ");" + @"
                                                    }
                                                    window.setTimeout('populate_status()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); " + @" 
                                                    if (null == m_timeTimer)
                                                    {
                                                        m_timeTimer = window.setInterval('populate_time()', 1000); 
                                                    }
                                                    function populate_status()
                                                    { 
                                                        var prm = Sys.WebForms.PageRequestManager.getInstance();
                                                        if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                                        if (true == m_renderPending)
                                                            return;
                                                        if (null == m_populateBeh)
                                                            m_populateBeh = $find('" + dynamicPopulateStatusExtender.ID + "');" + @"
                                                        var element = m_populateBeh;
                                                        if (element)
                                                        { " +
                                                            "var rand = Math.floor(100000*Math.random()); " + @" 
                                                            if (null == m_renderFn)
                                                            {
                                                                m_renderFn = handle_status;
                                                                element.add_populated(m_renderFn); 
                                                            }
                                                            m_renderPending = true;
                                                            element.populate('" + dynamicPopulateStatusExtender.ContextKey + @"' + rand);
                                                            element = null;
                                                        }
                                                    }
                                                    function populate_time()
                                                    {
                                                        var dt = new Date();  
                                                        var ct = $get('" + this.CurrentTime.ClientID + @"');      
                                                        if (ct)
                                                        {                                                                 
                                                            ct.innerHTML = dt.toLocaleTimeString();
                                                            ct = null;
                                                        }
                                                    }                                                           
                                                    function handle_status()
                                                    {   
                                                        m_renderPending = false;
                                                        if (null == m_imageUrl)
                                                            m_imageUrl = $get('" + labelStatusResult.ClientID + @"');
                                                        var label = m_imageUrl; 
                                                        if (label)
                                                        { 
                                                            var contents = label.innerHTML;
                                                            if (null == m_imageElt)
                                                                m_imageElt = $get('" + this.ImageStatus.ClientID + @"');
                                                            var image = m_imageElt;
                                                            if (image)
                                                            {
                                                                if (contents)
                                                                    image.src = contents;
                                                                else
                                                                    image.src = 'Images/status-empty.gif';
                                                                image = null;
                                                            }
                                                            label = null;
                                                        }
                                                    }";
            // handle_status clears the pending flag and copies the label's returned text into the
            // status image src, using Images/status-empty.gif when the text is blank. As a startup
            // script it runs again after partial postbacks, where the null checks on m_statusTimer
            // and m_timeTimer stop intervals from stacking.
            ScriptManager.RegisterStartupScript(
                this.Page, 
                this.GetType(), 
                this.ID + "scriptToDynamicallyPopulateStatus", 
                populateStatusScriptText, 
                true);

            // Hook up client event - handling to force navigation to the system summary page
            string navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Supervisor/System/SystemSummary.aspx", UriKind.Relative)).ToString();
            // Clicking the status indicator stops local timers and then opens the system summary
            // page.
            string navFn = "function navigateSystem() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateSystem", navFn, true);
            LinkStatus.OnClientClick = "navigateSystem(); return false;";
        }

        /// <summary>
        /// Renders the web links to the master header panel
        /// </summary>
        private void RenderLinks()
        {
            // navigate to authenticated/changepassword.aspx
            string navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Authenticated/ChangePassword.aspx", UriKind.Relative)).ToString();
            // The change-password and log-off links navigate purely on the client after
            // cancelLocalTimers, returning false to suppress their own postbacks.
            string navFn = "function navigatePassword() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigatePassword", navFn, true);
            LinkChangePassword.OnClientClick = "navigatePassword(); return false;";

            // navigate to authenticated/logoff.aspx 
            navUri = BusinessLogic.SiteMapHelper.CreateSitePath(new System.Uri("Authenticated/Logoff.aspx", UriKind.Relative)).ToString();
            navFn = "function navigateLogoff() { cancelLocalTimers(); window.location.href='" + navUri + "'; }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateLogoff", navFn, true);
            LinkLogoffUser.OnClientClick = "navigateLogoff(); return false;";
        }        

        /// <summary>
        /// Renders the Logged in User
        /// </summary>
        private void RenderLogonName()
        {

            string userName = null;
            // Lookups happen only when session state is available. Otherwise userName stays null,
            // and the authenticated identity name is used below.
            if (BusinessLogic.SessionState.IsAvailable)
            {
                // SuperAdmin and Supervisor show the full name from their record, and Wallboard
                // shows the localised WALLBOARD text.
                switch (BusinessLogic.SessionState.SelectedRole)
                {
                    case ServiceAgents.managementService.UserRole.SuperAdmin:
                        ServiceAgents.managementService.SuperAdmin superAdmin = WebController.GetSuperAdmin();
                        if (null != superAdmin)
                        {
                            userName = superAdmin.FullName;
                        }
                        break;

                    case ServiceAgents.managementService.UserRole.Supervisor:
                        ServiceAgents.managementService.Supervisor supervisor = WebController.GetSupervisor();
                        if (null != supervisor)
                        {
                            userName = supervisor.FullName;
                        }
                        break;

                    case ServiceAgents.managementService.UserRole.Wallboard:
                        userName = LocalizationHelper.GetStringResource("WALLBOARD");
                        break;

                    case ServiceAgents.managementService.UserRole.CSR:
                        ServiceAgents.managementService.Switch switchLookup =null;
                        // A CSR with a positive CsrSwitchId has the switch name appended, giving
                        // "<full name> (<switch name>)". If no CSR record is returned, the user is
                        // logged off with the localised ERROR_MESSAGE_52 text.
                        ServiceAgents.managementService.CSR csr = WebController.GetCSR();
                        if (null != csr)
                        {
                            userName = csr.FullName;
                            if (csr.CsrSwitchId > 0)
                            {
                                SwitchCollection switches = WebController.ListAllSwitches();
                                switchLookup = switches.Find(csr.CsrSwitchId);
                                if (null != switchLookup)
                                {
                                    userName += " (" + switchLookup.Name + ")";
                                }
                            }
                            
                        }
                        else
                        {
                            Global.Logoff(LocalizationHelper.GetStringResource("ERROR_MESSAGE_52"), this.Request, this.Response);
                        }
                        break;

                    default:
                        // Any other role, including None, shows the localised NOT_LOGGED_ON text.
                        userName = LocalizationHelper.GetStringResource("NOT_LOGGED_ON");
                        break;
                }
            }

            // A blank result, for example when the SuperAdmin or Supervisor lookup returned null,
            // falls back to the authenticated identity name. For an anonymous request, the label
            // is left unchanged.
            if (false == string.IsNullOrEmpty(userName))
            {
                this.LoginUserName.Text = userName;
            }
            else if (this.Request.IsAuthenticated)
            {
                this.LoginUserName.Text = this.Page.User.Identity.Name;
            }
        }

        /// <summary>
        /// Registers the goal statistic
        /// </summary>
        /// <param name="goal">The goal to register</param>
        private void RegisterGoalStatistic(DashboardGoal goal)
        {
            // Remove any old registration
            if (false == string.IsNullOrEmpty(GoalRegistrationId))
            {
                // Only one goal registration is kept per page. The previous GUID is passed to
                // RemoveViewerStatistics and cleared before a new registration is created.
                WebController.RemoveViewerStatistics(new Guid(this.GoalRegistrationId));
                GoalRegistrationId = string.Empty;
            }

            // If a previous goal exists and its queue is no longer available
            // then use the first available queue group
            HuntGroupCollection queues = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
            // The check uses the ViewState GoalHuntGroupId rather than goal.HuntGroupId, so
            // callers must set ViewState first. If that queue is no longer visible and others
            // exist, the first queue replaces it, the change is saved, and the rebuilt goal is
            // registered instead. With no queues at all, the goal is registered as given.
            if (null == queues.Find(this.GoalHuntGroupId))
            {
                if (queues.Count > 0)
                {
                    GoalHuntGroupId = queues[0].HuntGroupId;

                    // Update the goal
                    DashboardGoal updateGoal = new DashboardGoal();
                    updateGoal.SupervisorId = SessionState.UserId;
                    updateGoal.StatId = this.GoalStatisticId;
                    updateGoal.HuntGroupId = this.GoalHuntGroupId;
                    updateGoal.GoalValue = this.GoalValue;
                    WebController.UpdateDashboardGoal(updateGoal);

                    goal = updateGoal;
                }
            }

            // Create a statistic for populating the goal entity
            List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatRequest> statGroup = new List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatRequest>();
            // A single request for the goal's statistic on its hunt group, covering both call
            // types and tagged with the page's ViewId. StatId is cast to short, so statistic IDs
            // must fit in 16 bits.
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatRequest request = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatRequest();
            request.TargetId = goal.HuntGroupId;
            request.StatGroupId = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.HuntGroup;
            request.StatId = (short)goal.StatId;
            request.ViewId = this.ViewId;
            request.CallType = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStatType.Both;
            // AddViewerStatistics is called with no view component and the statistics manager's
            // update interval. The returned registration ID is stored as text in ViewState, both
            // for later removal and for the goal context key.
            statGroup.Add(request);

            // Create a statistic for the goal statistic
            Galdevia.SBCC.WebClient.BusinessLogic.RealtimeStatisticsManager.AddViewerStatisticsResponse registration = WebController.AddViewerStatistics(
                statGroup,
                this.ViewId,
                BusinessLogic.RealtimeViewComponent.ViewComponent.None,
                BusinessLogic.RealtimeStatisticsManager.Instance.UpdateIntervalMs);

            // Save the returned registration identifier
            this.GoalRegistrationId = registration.RegistrationId.ToString();
        }

        /// <summary>
        /// Renders the goal statistic
        /// </summary>
        /// <param name="update">True to render the goal statistic and allow for asynchronous updates</param>
        private void RenderGoalStatistic(bool update)
        {
            // Nothing is rendered until RegisterGoalStatistic has stored a registration, and both
            // the queue and the statistic must still be found. Otherwise the goal labels and
            // scripts are left as they are.
            if (false == string.IsNullOrEmpty(GoalRegistrationId))
            {
                HuntGroupCollection queues = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);
                HuntGroup queue = queues.Find(this.GoalHuntGroupId);
                if (null != queue)
                {
                    string goalQueueLabel = queue.Name;
                    LabelGoalQueue.Text = goalQueueLabel;

                    StatisticsCollection stats = WebController.ListAllStatistics(true, this.GoalStatisticId);
                    ServiceAgents.managementService.StatLookup stat = stats.Find(this.GoalStatisticId);
                    if (null != stat)
                    {
                        // Any <br/> in the statistic name is replaced by a space, so the label
                        // shows on one line.
                        string goalStatLabel = stat.StatName.Replace("<br/>", " ");
                        LabelGoalStatistic.Text = goalStatLabel;
                        
                        // Check that the alarm value is still within the min and max alarm thresholds defined for the 
                        // statistic whose goal is being set
                        // This caters for when the supervisor switches between statistics with different min and max thresholds
                        this.SliderAlarmValue.Minimum = stat.AlarmThresholdMinimum;
                        this.SliderAlarmValue.Maximum = stat.AlarmThresholdMaximum;

                        // Clamping example: thresholds of 0 to 100 with a stored goal of 120 set
                        // GoalValue to 100 in ViewState. The clamped value is not written to the
                        // server here.
                        if (GoalValue < this.SliderAlarmValue.Minimum)
                        {
                            this.GoalValue = (float)this.SliderAlarmValue.Minimum;
                        }

                        if (GoalValue > this.SliderAlarmValue.Maximum)
                        {
                            this.GoalValue = (float)this.SliderAlarmValue.Maximum;
                        }

                        
                        // The goal value is shown with no decimals, so 95.0 appears as 95 and 95.6
                        // rounds to 96.
                        LabelGoalAlarm.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_43") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + this.GoalValue.ToString("F0");
                        if (stat.IsPercentage == true)
                        {
                            string currentCulture = LocalizationHelper.SelectPreferredLanguage(this.Request);
                            // Only the de-DE language puts a space before the percent sign; every
                            // other language appends % directly.
                            if (currentCulture == "de-DE")
                            {
                                LabelGoalAlarm.Text += " %";
                            }
                            else
                            {
                                LabelGoalAlarm.Text += "%"; 
                            }
                        }

                        // Called with false from Page_Load to rebuild the selection lists, and
                        // with true from Page_PreRender to attach the polling extender and
                        // scripts, so a dashboard request renders both halves.
                        if (false == update)
                        {
                            // Set up the drop down items
                            SetupGoalSelection(ImageGoalQueue, ImageGoalStatistic, ImageGoalAlarm);
                        }
                        else
                        {
                            RealtimeViewPopulation.GoalKey goalKey = new RealtimeViewPopulation.GoalKey();
                            goalKey.RegistrationId = GoalRegistrationId;
                            goalKey.ViewId = ViewId;
                            goalKey.AlarmValue = GoalValue;
                            goalKey.Target = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.HuntGroup;
                            goalKey.StatisticId = GoalStatisticId;
                            goalKey.TargetId = GoalHuntGroupId;
                            goalKey.ParentId = 0;
                            // The context key is the encoded goal key plus "_". The client adds a
                            // random number on each poll, giving keys such as "<key>_48213".
                            string goalContextKey = RealtimeViewPopulation.CreateGoalKey(goalKey) + "_";

                            // Create the dynamic population extender control
                            DynamicPopulateExtender dynamicPopulateGoalExtender = new DynamicPopulateExtender();
                            // The extender is recreated at every PreRender. It targets
                            // LabelGoalValue through the DynamicPopulateDashboardGoal method at
                            // the same service path as the status poller.
                            dynamicPopulateGoalExtender.ID = "DynamicPopulateGoalExtender";
                            dynamicPopulateGoalExtender.BehaviorID = dynamicPopulateGoalExtender.ID;
                            dynamicPopulateGoalExtender.CacheDynamicResults = false;
                            dynamicPopulateGoalExtender.ContextKey = goalContextKey;
                            dynamicPopulateGoalExtender.ServiceMethod = "DynamicPopulateDashboardGoal";
                            dynamicPopulateGoalExtender.ServicePath = Global.DynamicAnonymousPage;
                            dynamicPopulateGoalExtender.ClearContentsDuringUpdate = false;
                            dynamicPopulateGoalExtender.TargetControlID = LabelGoalValue.ID;
                            PanelGoal.Controls.Add(dynamicPopulateGoalExtender);

                            // Goal polling uses the realtime statistics manager's update interval,
                            // the same interval the registration was created with.
                            int sampleMs = BusinessLogic.RealtimeStatisticsManager.Instance.UpdateIntervalMs;

                            // Handle asyncronous updates to the goals data
                            string prefix = this.ID + "_Goal";
                            // The goal's client variables are declared on the first request and
                            // again after a goal change. Re-declaring them resets the cached
                            // behaviour, label element, render function and pending flag to their
                            // starting values.
                            if (false == this.IsPostBack || m_goalUpdated)
                            {
                                string scripting = "var m_populateCell_" + prefix + " = null;\r\n                                             var m_populateBeh_" + prefix + " = null;\r\n                                             var m_alarmRenderFn_" + prefix + " = null;\r\n                                             var m_alarmRenderPending_" + prefix + " = false;";
                                ScriptManager.RegisterClientScriptBlock(
                                    this.Page,
                                    this.GetType(),
                                    this.ID + "scriptToDynamicallyPopulateGoalHeader",
                                    scripting,
                                    true);
                            }
                            // A new interval is created only when findDashboardClientTimer returns
                            // null for populate_<prefix>; its handle and period are then passed to
                            // addDashboardClientTimer. One extra poll always follows after
                            // RealtimeViewer.InitialPopulateDelayMs. Polls are skipped during
                            // partial postbacks and while a result is pending. handleGoal_ blanks
                            // the label when the response is empty or contains the toolkit's
                            // timeout or error text.
                            string startScriptText = @"if ((null == findDashboardClientTimer('populate_" + prefix + @"'))) 
                                                                  { 
                                                                     var handle = window.setInterval('populate_" + prefix + @"()', " + sampleMs.ToString() + @");
                                                                     addDashboardClientTimer('populate_" + prefix + @"', handle, " + sampleMs.ToString() + @"); 
                                                                  }
                                                                  window.setTimeout('populate_" + prefix + @"()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); 
                                                                 
                                                                  function populate_" + prefix + @"()
                                                                  { 
                                                                    var prm = Sys.WebForms.PageRequestManager.getInstance();
                                                                    if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                                                    if (true == m_alarmRenderPending_" + prefix + @")
                                                                        return;
                                                                    if (null == m_populateBeh_" + prefix + @")
                                                                        m_populateBeh_" + prefix + " = $find('" + dynamicPopulateGoalExtender.ID + @"');
                                                                    var element = m_populateBeh_" + prefix + @";
                                                                    if (element)
                                                                    { " +
                                                                    @"var rand = Math.floor(100000*Math.random()); 
                                                                        if (null == m_alarmRenderFn_" + prefix + @")
                                                                        {
                                                                            m_alarmRenderFn_" + prefix + " = handleGoal_" + prefix + @";
                                                                            element.add_populated(m_alarmRenderFn_" + prefix + @");
                                                                        }
                                                                        if (null == m_populateCell_" + prefix + @")
                                                                            m_populateCell_" + prefix + " = $get('" + LabelGoalValue.ClientID + @"'); " +
                                                                        @"m_alarmRenderPending_" + prefix + @" = true;
                                                                        element.populate('" + dynamicPopulateGoalExtender.ContextKey + @"' + rand);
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
                                                                  function handleGoal_" + prefix + @"()
                                                                  {
                                                                        m_alarmRenderPending_" + prefix + @" = false;
                                                                        if (null == m_populateCell_" + prefix + @")
                                                                            m_populateCell_" + prefix + " = $get('" + LabelGoalValue.ClientID + @"'); 
                                                                        var label = m_populateCell_" + prefix + @";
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

                            // Registered as a startup script through ScriptManager, so it is
                            // delivered with both full and partial postback responses.
                            ScriptManager.RegisterStartupScript(
                                this.Page,
                                this.GetType(),
                                this.ID + "scriptToDynamicallyPopulateGoal",
                                startScriptText,
                                true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the goal selection parameters
        /// </summary>
        private void SetupGoalSelection(Control imageGoalTarget, Control imageGoalStatistic, Control imageGoalAlarm)
        {
            // Retrieve the queues this supervisor is allowed to view
            HuntGroupCollection queues = WebController.GetHuntGroupsForSupervisor(SessionState.UserId, true);

            // Retrieve the historical statistics names that can be selected as a goal
            StatisticsCollection stats = WebController.ListAllHuntGroupStatistics(true, 0);

            // Construct the tick list control
            TickListControl tickListBoxQueues = new TickListControl();
            // The fixed IDs ListQueues and ListStatistics are what the change handlers search
            // PanelDynamicGoal for, so the two must stay in step.
            tickListBoxQueues.ID = "ListQueues";
            tickListBoxQueues.CssClass = "dashboardHeaderPanel";
            tickListBoxQueues.RowStyleClass = "shortcutMenuContent";
            tickListBoxQueues.TickImageUri = new Uri("Images/09_checkbox.png", UriKind.Relative);
            // Bound to the supervisor's visible queues: Name is displayed, and HuntGroupId becomes
            // the value that GoalQueues_SelectedIndexChanged parses.
            tickListBoxQueues.DataSource = queues;
            tickListBoxQueues.DataTextField = "Name";
            tickListBoxQueues.DataValueField = "HuntGroupId";
            tickListBoxQueues.DataBind();
            // The list starts hidden, and the popup extender below shows it. Clicking the list
            // cancels the dashboard client timers before the automatic postback.
            tickListBoxQueues.Attributes.Add("style", "display:none;");
            tickListBoxQueues.OnClientClick = "cancelDashboardClientTimers(true);";
            tickListBoxQueues.AutoPostBack = true;
            PanelDynamicGoal.Controls.Add(tickListBoxQueues);

            // Construct the popup control templates
            PopupControlExtender popupYesQueues = new PopupControlExtender();
            popupYesQueues.EnableViewState = false;
            popupYesQueues.ID = "PopupExtenderQueues";
            // Bottom position with offsets of 10 places the popup below its image, and BehaviorID
            // equals ID.
            popupYesQueues.TargetControlID = imageGoalTarget.ID;
            popupYesQueues.PopupControlID = "ListQueues";
            popupYesQueues.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            popupYesQueues.OffsetX = 10;
            popupYesQueues.OffsetY = 10;
            popupYesQueues.BehaviorID = popupYesQueues.ID;
            this.PanelDynamicGoal.Controls.Add(popupYesQueues);

            // Select the item
            if (false == this.IsPostBack)
            {
                // If the goal with the id of the last goal is not found (and a goal exists) then select the first queue
                TickListControl.TickListItem item = (TickListControl.TickListItem)tickListBoxQueues.Items.FindByValue(GoalHuntGroupId.ToString());
                // On the first request the stored queue is ticked. If that queue is missing from
                // the list, the first queue is selected instead; with no queues at all, an
                // exception aborts the load and is reported by Page_Load.
                if (null != item)
                {
                    item.Selected = true;
                }
                else if (queues.Count > 0)
                {
                    tickListBoxQueues.SelectedIndex = 0;
                }
                else
                {
                    throw new ApplicationException("Unable to select queue for dashboard goal statistic");
                }
            }

            // The handler is attached on every load because the list is recreated each request.
            // Without this, a selection would post back but never update the goal.
            tickListBoxQueues.SelectedIndexChanged += new EventHandler(GoalQueues_SelectedIndexChanged);

            // Construct the tick list control
            TickListControl tickListBoxStats = new TickListControl();
            tickListBoxStats.ID = "ListStatistics";
            tickListBoxStats.CssClass = "dashboardHeaderPanel";
            tickListBoxStats.RowStyleClass = "shortcutMenuContent";
            tickListBoxStats.TickImageUri = new Uri("Images/09_checkbox.png", UriKind.Relative);

            // Statistic choices follow the order of m_goalStatisticIds. An ID not found among the
            // hunt group statistics is left out.
            foreach (int statId in m_goalStatisticIds)
            {
                // Find the statistic name matching the statistic id
                ServiceAgents.managementService.StatLookup stat = stats.Find(statId);
                if (null != stat)
                {
                    tickListBoxStats.Items.Add(new TickListControl.TickListItem(stat.StatName.Replace("<br/>", " "), stat.StatId.ToString()));
                }
            }

            tickListBoxStats.Attributes.Add("style", "display:none;");
            tickListBoxStats.OnClientClick = "cancelDashboardClientTimers(true);";
            tickListBoxStats.AutoPostBack = true;

            PanelDynamicGoal.Controls.Add(tickListBoxStats);

            // Construct the popup control templates
            popupYesQueues = new PopupControlExtender();
            popupYesQueues.EnableViewState = false;
            popupYesQueues.ID = "PopupExtenderStatistics";
            popupYesQueues.TargetControlID = imageGoalStatistic.ID;
            popupYesQueues.PopupControlID = "ListStatistics";
            popupYesQueues.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            popupYesQueues.OffsetX = 10;
            popupYesQueues.OffsetY = 10;
            popupYesQueues.BehaviorID = popupYesQueues.ID;
            this.PanelDynamicGoal.Controls.Add(popupYesQueues);

            // Select the item
            if (false == this.IsPostBack)
            {
                // On the first request the stored statistic is ticked; otherwise the first listed
                // choice is selected.
                TickListControl.TickListItem item = (TickListControl.TickListItem)tickListBoxStats.Items.FindByValue(GoalStatisticId.ToString());
                if (null != item)
                {
                    item.Selected = true;
                }
                else if (m_goalStatisticIds.Length > 0)
                {
                    tickListBoxStats.SelectedIndex = 0;
                }
                else
                {
                    throw new ApplicationException("Unable to select queue for dashboard goal statistic");
                }
            }

            // Attached on every load, for the same reason as the queue list.
            tickListBoxStats.SelectedIndexChanged += new EventHandler(GoalStatistics_SelectedIndexChanged);

            // Set up the statistic threshold selection
            popupYesQueues = new PopupControlExtender();
            popupYesQueues.EnableViewState = false;
            popupYesQueues.ID = "PopupExtenderAlarmValue";
            popupYesQueues.TargetControlID = imageGoalAlarm.ID;
            popupYesQueues.PopupControlID = this.PanelAlarmGoal.ID;
            popupYesQueues.Position = AjaxControlToolkit.PopupControlPopupPosition.Bottom;
            popupYesQueues.OffsetX = 10;
            popupYesQueues.OffsetY = 10;
            popupYesQueues.BehaviorID = popupYesQueues.ID;
            this.PanelDynamicGoal.Controls.Add(popupYesQueues);

            // Select the item
            if (false == this.IsPostBack)
            {                
                // The slider and text box start from the stored goal rounded to a whole number, so
                // 95.0 becomes "95".
                this.AlarmSliderValue.Text = GoalValue.ToString("F0");
                this.AlarmValue.Text = this.AlarmSliderValue.Text;

                // Force the extender to appear when the text is updated (client only as we need the selection events to ensure persistence)
                string script = this.AlarmValue.Attributes["onChange"];
                // cancelDashboardClientTimers(true) is appended to any existing onChange script,
                // so that script still runs first. When there is none, the attribute becomes just
                // this call.
                script += "cancelDashboardClientTimers(true);";
                this.AlarmValue.Attributes["onChange"] = script;

                script = this.AlarmSliderValue.Attributes["onChange"];
                script += "cancelDashboardClientTimers(true);";
                this.AlarmSliderValue.Attributes["onChange"] = script;

                // The alarm panel stays hidden until its popup opens it.
                PanelAlarmGoal.Attributes.Add("style", "display:none;");
            }
        }
    }
}
