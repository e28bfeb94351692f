/*
 * Builds the realtime supervisor page: it works out whose views to show and what the viewer may do
 * from the session role and query string, then loads a top alarm viewer, a statistics viewer and a
 * bottom alarm viewer into the content panel. Users allowed to administer also get a sidebar of
 * hunt groups, statistics, totals and alarm types that can be dragged onto the view. A drop posts
 * back through a hidden link with two text boxes, one holding the item and one holding an
 * underscore-joined location, and LinkDragDrop_Click routes the drop to the right viewer. Init
 * must run before Load and PreRender because it sets the per-request fields they read. Static web
 * methods handle alarm cancelling, snapshots and agent control, logging and storing exceptions
 * instead of throwing them.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Script.Services;
using System.Web.Services;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{

    #region Class Documentation Tag

    /// <summary>
    /// The RealtimeViewer displays a statistics viewer placed between a top and a bottom alarm viewer, as configured by a supervisor view.
    /// The sidebar menu includes hunt group, hunt group statistic, agent statistic and alarm lists, which are used as drag and drop sources to build up the view.
    /// 
    /// The viewer uses AJAX and asynchronous postbacks to refresh the content
    /// </summary>

    #endregion    

    public partial class RealtimeViewer : BasePage
    {       
        #region Constructors

        /// <summary>
        /// Runs once per application domain, after the static field initializers have set the
        /// defaults, and lets optional app settings override them. A missing key keeps its default.
        /// A malformed value makes Parse throw, and the exception is caught, logged and reported.
        /// Settings read before the failing one keep their new values and later ones keep their
        /// defaults. For example, if the tracing value is not a boolean, the populate delay already
        /// read stays, while the debug and popup settings keep 5000 ms and true.
        /// </summary>
        static RealtimeViewer()
        {
            try
            {   
                // Absent key leaves the initial populate delay at its 1000 ms default.
                if (System.Configuration.ConfigurationManager.AppSettings["ViewerInitialPopulateDelayMs"] != null)
                {
                    m_initialPopulateDelayMs = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["ViewerInitialPopulateDelayMs"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["RealtimePerformanceTracingEnabled"] != null)
                {
                    // Tracing only has an effect when the debug page setting is also true, because
                    // PreRender checks it inside the debug block.
                    m_performanceTracingEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["RealtimePerformanceTracingEnabled"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["DebugWebPageEnabled"] != null)
                {
                    m_debugPageEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["DebugWebPageEnabled"]);
                }                
                if (System.Configuration.ConfigurationManager.AppSettings["StatisticsViewerPopupHelpPanelDelayMs"] != null)
                {
                    m_delayPopupHelpMs = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["StatisticsViewerPopupHelpPanelDelayMs"]);
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged and reported, so the page can still be served using
                // whatever values were set.
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Raises the Pre-Init event.   
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // The base call runs first so normal PreInit processing, such as master page and theme
            // selection, finishes before the handlers are attached.
            base.OnPreInit(e);
            // Attaching the handlers here, before the Init event fires, is what makes Page_Init,
            // Page_Load and Page_PreRender run for this class; dropping any of these lines
            // silently skips that stage.
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
            this.PreRender += new System.EventHandler(this.Page_PreRender);
        }

        /// <summary>
        /// Initialzes page content and associated AJAX calls used to retrieve statistics
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {         
                // The stopwatch belongs to this page instance, so the time read in PreRender
                // covers only this request from Init onwards.
                m_watch.Start();

                // Stays true only when a role branch resolved a usable user id; every failure
                // branch shows a message and clears it, so InitializeContent is skipped and all
                // three viewer fields stay null.
                bool setUsers = true;
                // A SuperAdmin with a userId query value inspects that user's views with
                // administer, tooltips and system queue turned on. No supervisor lookup is made,
                // so audio, highlighting and agent control stay off. A SuperAdmin without userId
                // is neither CSR nor Supervisor below, so it reaches the invalid role branch.
                if (Request.QueryString["userId"] != null &&
                    SessionState.SelectedRole == ServiceAgents.managementService.UserRole.SuperAdmin)
                {
                    // A non-numeric value makes Parse throw. The outer catch logs it and skips the
                    // rest of Init, including building the viewers.
                    m_userId = Int32.Parse(Request.QueryString["userId"]);
                    m_permitAdminister = true;
                    m_tooltipsEnabled = true;
                    m_systemQueueEnabled = true;
                }
                else
                    if (SessionState.SelectedRole == ServiceAgents.managementService.UserRole.CSR)
                    {
                        // A CSR gets a read-only page: the toolbar is hidden and
                        // m_permitAdminister stays false, so the sidebar and drag and drop are
                        // never offered.
                        PanelToolbar.Visible = false;
                        this.Page.Title = LocalizationHelper.GetStringResource("PAGE_TITLE_22");
                        // Zero means the CSR account is not linked to any supervisor.
                        if (SessionState.AgentSupervisorId != 0)
                        {                            
                            // A CSR sees its supervisor's views, with realtime updates on.
                            m_userId = SessionState.AgentSupervisorId;
                            m_realtimeStatistics = true;
                            ServiceAgents.managementService.Supervisor supervisor = WebController.GetSupervisor(m_userId);
                            if (supervisor != null)
                            {
                                m_audioEnabled = supervisor.Audio;
                                m_tooltipsEnabled = supervisor.HelpTooltips;
                                m_highlightEnabled = supervisor.HighlightStatistics;
                                // Logged-off agents are always shown to a CSR, whatever the
                                // supervisor's own setting.
                                m_showLoggedOffAgents = true;
                            }
                            else
                            {
                                LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_25");
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeViewer failed", "Reason", "Supervisor account deleted");
                                setUsers = false;
                            }
                        }
                        else
                        {
                            LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_24");
                            LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeViewer failed", "Reason", "CSR account has no associated supervisor");
                            setUsers = false;
                        }
                    }
                    else if (SessionState.SelectedRole == ServiceAgents.managementService.UserRole.Supervisor)
                    {
                        // A supervisor sees its own views and, when the account is found, may
                        // administer them.
                        m_userId = SessionState.UserId;
                        m_realtimeStatistics = true;

                        ServiceAgents.managementService.Supervisor supervisor = WebController.GetSupervisor(m_userId);
                        if (supervisor != null)
                        {                            
                            m_permitAdminister = true;
                            m_audioEnabled = supervisor.Audio;
                            m_tooltipsEnabled = supervisor.HelpTooltips;
                            m_highlightEnabled = supervisor.HighlightStatistics;
                            // Agent control needs both the supervisor's permission flag and
                            // Global.CSTAInitialized; if either is false the statistics viewer
                            // gets no agent control.
                            m_controlAgentEnabled = supervisor.ForceAgentState && Global.CSTAInitialized; 
                            m_showLoggedOffAgents = supervisor.ShowLoggedOffAgents;
                            m_systemQueueEnabled = true;
                        }
                        else
                        {
                            LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_25");
                            LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeViewer failed", "Reason", "Supervisor account deleted");
                            setUsers = false;
                        }
                    }
                    else
                    {
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_25");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeViewer failed", "Reason", "Invalid user role");
                        setUsers = false;
                    }

                // Without a viewIndex query value the index stays 0, the first view. A non-numeric
                // value throws and aborts Init.
                if (Request.QueryString["viewIndex"] != null)
                {                          
                    m_viewIndex = Int32.Parse(Request.QueryString["viewIndex"]);
                    // An explicit huntGroupId query value always wins. Otherwise, for roles other
                    // than SuperAdmin, the queue remembered in the session for this view index is
                    // used. A returned value equal to InvalidSelectedHuntGroup (-2) is ignored, so
                    // the field keeps that sentinel.
                    if (Request.QueryString["huntGroupId"] != null)
                    {
                        m_selectedHuntGroupId = Int32.Parse(Request.QueryString["huntGroupId"]);
                    }
                    else if (SessionState.SelectedRole != ServiceAgents.managementService.UserRole.SuperAdmin)
                    {
                        int itemId = SessionState.GetSelectedQueueId(m_viewIndex);
                        if (InvalidSelectedHuntGroup != itemId)
                        {
                            m_selectedHuntGroupId = itemId;
                        }
                    }
                }

                // The parent id must be set after InitializeContent because m_viewId is only
                // assigned there. If the view index was out of range, m_viewId keeps its default
                // of 0 and that is what gets stored.
                if (setUsers)
                {
                    InitializeContent();
                    SessionState.SetRealtimeParentId(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.System, m_viewId);
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs on every request, postbacks included, so label texts always follow the
                // current localization.
                SetUpLocalisedStrings();

                // A null statistics viewer means the content was not built. The client scripts
                // embed that viewer's grid client IDs, so they are only written when it exists and
                // only on the first GET.
                if (m_statisticsViewer != null && !IsPostBack)
                {
                    // The toggle button runs the client cancelTimers(false) before its postback.
                    ImageToggleMenu.OnClientClick = "cancelTimers(false);";
                    // Clears the realtime targets held in the session for the System group once,
                    // on first load.
                    SessionState.ClearRealtimeTargets(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.System);
                    WriteClientScripts();
                }
                
                if (!IsPostBack)
                {
                    // Only administering users get the sidebar lists bound; everyone else loses
                    // the toggle button as well.
                    if (m_permitAdminister)
                    {
                        BindListControls();
                    }
                    else
                    {
                        ImageToggleMenu.Visible = false;
                    }
                }

                // The sidebar is hidden whenever the session says it is closed or the user cannot
                // administer. For administering users, PreRender may still reopen it when the view
                // is empty.
                if (!SessionState.RealtimeViewerSidebarVisible || !m_permitAdminister)
                {
                    HideMenu();
                    ImageToggleMenu.ImageUrl = "~/Images/contextmenu_right.gif";
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Provides the last opportunity for drag/drop javascript to evaluate the datasources and targets as associated with the page controls, and sideboard menu
        /// Trial and error wiring to appropriate event handler, PreLoad was too.early and was occasionally overridden
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // All sidebar and drop setup is for administering users only; link clicks clear
                // m_permitAdminister to skip this block.
                if (m_permitAdminister)
                {
                    // Throws below when the supervisor has no view with this id; the catch logs
                    // and reports that.
                    ServiceAgents.managementService.SupervisorView supervisorView = WebController.GetViewForSupervisor(m_userId, m_viewId);
                    if (supervisorView != null)
                    {
                        HuntGroupCollection huntGroupsInView = WebController.GetHuntGroupsInView(m_viewId);
                        StatisticsCollection statisticsInView = WebController.GetStatisticsInView(m_viewId, RealtimeViewComponent.ViewComponent.Statistics, false);

                        // A view counts as empty when it has no statistics to show (no hunt groups
                        // and no total, or no statistics) and no alarm viewer at either the top or
                        // the bottom. For example, with 2 hunt groups, HasTotal false, 0
                        // statistics and both alarm types None, the view is empty. Zero statistics
                        // alone is enough even when hunt groups exist.
                        if (((huntGroupsInView.Count == 0 && !supervisorView.HasTotal) || (statisticsInView.Count == 0)) &&
                            ServiceAgents.managementService.AlarmViewerType.None == supervisorView.BottomAlarmViewerType &&
                            ServiceAgents.managementService.AlarmViewerType.None == supervisorView.TopAlarmViewerType)
                        {
                            // For an empty view the sidebar is forced open and the toggle button
                            // is hidden, so the user cannot collapse the sidebar before adding
                            // content.
                            SessionState.RealtimeViewerSidebarVisible = true;

                            ShowMenu();
                            ImageToggleMenu.ImageUrl = "~/Images/contextmenu_left.gif";
                            ImageToggleMenu.Visible = false;

                            // Marks the content panel with the dropped target class while the view
                            // is still empty.
                            PanelViewerContent.CssClass = "dropTarget_dropped";

                            // Bound again here because Page_Load binds only on first load, while
                            // this runs on postbacks too.
                            BindListControls();

                            // Forces the main update panel to re-render during an asynchronous
                            // postback so the sidebar and panel changes reach the browser.
                            UpdatePanelMain.Update();

                            // Realtime updates are turned off on the page and on all three viewers
                            // while the view is being edited.
                            m_realtimeStatistics = false;
                            m_statisticsViewer.RealtimeStatistics = false;
                            m_topAlarmsViewer.RealtimeStatistics = false;
                            m_bottomAlarmsViewer.RealtimeStatistics = false;
                        }
                        else if (!IsPostBack)
                        {
                            // On first load of a non-empty view the sidebar starts collapsed and
                            // the session flag is reset to match.
                            SessionState.RealtimeViewerSidebarVisible = false;

                            HideMenu();
                            ImageToggleMenu.ImageUrl = "~/Images/contextmenu_right.gif";
                        }
                        else
                            if (SessionState.RealtimeViewerSidebarVisible)
                            {
                                m_realtimeStatistics = false;
                                m_statisticsViewer.RealtimeStatistics = false;
                                m_topAlarmsViewer.RealtimeStatistics = false;
                                m_bottomAlarmsViewer.RealtimeStatistics = false;

                                if (!ImageToggleMenu.Visible)
                                {
                                    ImageToggleMenu.Visible = true;

                                    PanelViewerContent.CssClass = "dropTarget_inactive";

                                    BindListControls();

                                    UpdatePanelMain.Update();
                                }
                            }
                    }
                    else
                    {
                        throw new ApplicationException("Supervisor view is invalid");
                    }

                    // Drag scripts are registered on every request where the sidebar is open,
                    // after any rebinding above, so the DataList items they attach to already
                    // exist.
                    if (SessionState.RealtimeViewerSidebarVisible)
                    {
                        InitializeDropSources();
                        InitializeDropTargets();
                    }
                }

                if (m_debugPageEnabled)
                {
                    // The counters are static and shared by all concurrent requests, so the
                    // read-modify-write of count and average is done under this lock.
                    lock (m_syncPageAverageObject)
                    {
                        // Restarting at long.MaxValue keeps the increment below from overflowing;
                        // the average restarts with it.
                        if (m_pageUpdateCount == long.MaxValue)
                        {
                            m_pageUpdateCount = 0;
                            m_pageAverageUpdateTimeMs = 0;
                        }

                        m_pageUpdateCount = m_pageUpdateCount + 1;
                        float timeMs = (float)((float)m_watch.ElapsedMilliseconds);
                        // Running mean. For example, with count 3 and average 100 ms, a request
                        // taking 160 ms gives count 4 and average (3 × 100 + 160) / 4 = 115 ms.
                        m_pageAverageUpdateTimeMs = (((m_pageUpdateCount - 1) * m_pageAverageUpdateTimeMs) + timeMs) / m_pageUpdateCount;
                    }

                    // The page average is logged together with the DynamicPopulate web method
                    // counters, at Critical level, on every request while tracing is on.
                    if (m_performanceTracingEnabled)
                    {
                        Dictionary<string, object> avgTimers = new Dictionary<string, object>();
                        avgTimers.Add("PageUpdateCount", m_pageUpdateCount);
                        avgTimers.Add("PageAverageUpdateTimeMs", m_pageAverageUpdateTimeMs);
                        avgTimers.Add("WebMethodValuesUpdateCount", DynamicPopulate.DebugWebMethodValuesUpdateCount);
                        avgTimers.Add("WebMethodValuesAverageUpdateTimeMs", DynamicPopulate.DebugWebMethodValuesAverageUpdateTimeMs);
                        avgTimers.Add("WebMethodAlarmListUpdateCount", DynamicPopulate.DebugWebMethodAlarmListUpdateCount);
                        avgTimers.Add("WebMethodAlarmListAverageUpdateTimeMs", DynamicPopulate.DebugWebMethodAlarmListAverageUpdateTimeMs);
                        avgTimers.Add("WebMethodMarkerUpdateCount", DynamicPopulate.DebugWebMethodMarkerUpdateCount);
                        avgTimers.Add("WebMethodMarkerAverageUpdateTimeMs", DynamicPopulate.DebugWebMethodMarkerAverageUpdateTimeMs);
                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Page Performance: " + this.GetType().Name, avgTimers);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// These are for the case when User is an Administrator. It makes a web service call to retrieve the 
        /// Realtime View.
        /// </summary>
        protected void LinkNextView_Click(object sender, EventArgs e)
        {
            try
            {
                //load the next Realtime View
                m_viewIndex++;

                // A ThreadAbortException from this call is not logged as an error, because that is
                // the exception ASP.NET raises when a response is ended mid-request.
                WebController.RenderSupervisorView(m_userId, m_viewIndex);

                // Clearing the flag makes PreRender skip the sidebar and drop setup for this
                // request.
                m_permitAdminister = false;
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());                    
                }

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// These are for the case when User is an Administrator. It makes a web service call to retrieve the 
        /// specified Realtime View.
        /// </summary>
        protected void LinkPreviousView_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors LinkNextView_Click with the index moved back by one.
                m_viewIndex--;

                WebController.RenderSupervisorView(m_userId, m_viewIndex);

                m_permitAdminister = false;
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Ensures this page is redisplayed properly after any PostBack - allowing sidebar menu sliding
        /// </summary>
        protected void ImageToggleMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Page_Load has already applied the old flag by the time this handler runs, so the
                // menu and icon are set again here from the flipped value.
                SessionState.RealtimeViewerSidebarVisible = !SessionState.RealtimeViewerSidebarVisible;

                if (SessionState.RealtimeViewerSidebarVisible)
                {
                    ShowMenu();
                    ImageToggleMenu.ImageUrl = "~/Images/contextmenu_left.gif";
                    // Lists are bound only when the sidebar opens; a closed sidebar does not need
                    // them.
                    BindListControls();
                }
                else
                {
                    HideMenu();
                    ImageToggleMenu.ImageUrl = "~/Images/contextmenu_right.gif";
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void LinkDragDrop_Click(object sender, EventArgs e)
        {
            try
            {
                // The item must be non-empty and shorter than 64 characters, otherwise the
                // ApplicationException below is logged and reported and nothing changes.
                string droppedItem = TextBoxDragDropItem.Text;
                // An empty or too-long location is not an error; every DropLocation field stays 0.
                if (!string.IsNullOrEmpty(droppedItem) && droppedItem.Length < 64)
                {
                    DropLocation viewDropLocation = new DropLocation();

                    string droppedLocation = this.TextBoxDragDropLocation.Text;
                    if (!string.IsNullOrEmpty(droppedLocation) && droppedLocation.Length < 32)
                    {
                        // The location string is written by the client setLocation and mouseUp
                        // functions as gridWidth, gridHeight, gridLeft, gridTop, pointerX and
                        // pointerY, joined by Delimiter. Each step below cuts off one field. For
                        // example, "600_300_20_150_340_90" gives GridWidth 600, GridHeight 300,
                        // GridLeft 20, GridTop 150, DropWidth 340 and DropHeight 90.
                        int delim = droppedLocation.IndexOf(Delimiter);
                        if (-1 == delim)
                        {
                            throw new ApplicationException("Unexpected dropped item format - 1");
                        }

                        string dim = droppedLocation.Substring(0, delim);
                        // int.Parse throws on a non-numeric field, which ends the handler in the
                        // catch below.
                        viewDropLocation.GridWidth = int.Parse(dim);

                        droppedLocation = droppedLocation.Substring(delim + 1);
                        delim = droppedLocation.IndexOf(Delimiter);
                        if (-1 == delim)
                        {
                            throw new ApplicationException("Unexpected dropped item format - 2");
                        }

                        dim = droppedLocation.Substring(0, delim);
                        viewDropLocation.GridHeight = int.Parse(dim);

                        droppedLocation = droppedLocation.Substring(delim + 1);
                        delim = droppedLocation.IndexOf(Delimiter);
                        if (-1 == delim)
                        {
                            throw new ApplicationException("Unexpected dropped item format - 3");
                        }
                        
                        dim = droppedLocation.Substring(0, delim);
                        viewDropLocation.GridLeft = int.Parse(dim);

                        droppedLocation = droppedLocation.Substring(delim + 1);
                        delim = droppedLocation.IndexOf(Delimiter);
                        if (-1 == delim)
                        {
                            throw new ApplicationException("Unexpected dropped item format - 4");
                        }
                         
                        dim = droppedLocation.Substring(0, delim);
                        viewDropLocation.GridTop = int.Parse(dim);

                        droppedLocation = droppedLocation.Substring(delim + 1);
                        delim = droppedLocation.IndexOf(Delimiter);
                        if (-1 == delim)
                        {
                            throw new ApplicationException("Unexpected dropped item format - 5");
                        }

                        dim = droppedLocation.Substring(0, delim);
                        viewDropLocation.DropWidth = int.Parse(dim);

                        // The last field has no delimiter after it, so the remainder is parsed as
                        // a whole.
                        string pos = droppedLocation.Substring(delim + 1);
                        viewDropLocation.DropHeight = int.Parse(pos);
                    }

                    // Alarm sidebar items post data items such as "LabelAlarm_0", which start with
                    // m_labelAlarm. Every other item goes to the statistics viewer.
                    if (droppedItem.StartsWith(m_labelAlarm))
                    {
                        // DropHeight holds the pointer Y, so a drop above the grid's top goes to
                        // the top alarm viewer. With the example above, 90 < 150 selects the top
                        // viewer. With no location, 0 < 0 is false, so the bottom viewer is used.
                        if (viewDropLocation.DropHeight < viewDropLocation.GridTop)
                        {
                            if (m_topAlarmsViewer != null)
                            {
                                m_topAlarmsViewer.HandleDragDrop(droppedItem, viewDropLocation);
                            }
                        }
                        else
                        {
                            if (m_bottomAlarmsViewer != null)
                            {
                                m_bottomAlarmsViewer.HandleDragDrop(droppedItem, viewDropLocation);
                            }
                        }
                    }
                    else
                    {
                        if (m_statisticsViewer != null)
                        {
                            // The alarm viewers are refreshed only when the statistics viewer
                            // reports that the drop changed the view configuration.
                            bool changes = m_statisticsViewer.HandleDragDrop(droppedItem, viewDropLocation);
                            if (changes)
                            {
                                if (m_topAlarmsViewer != null)
                                {
                                    m_topAlarmsViewer.Update();
                                }

                                if (m_bottomAlarmsViewer != null)
                                {
                                    m_bottomAlarmsViewer.Update();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reaches the catch below, so a bad item is logged and reported rather than
                    // shown as an unhandled error.
                    throw new ApplicationException("Dropped item type is unavailable");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Documentation Tag
        /// <summary>
        /// Returns the PageId for Context help in HelpLaunch
        /// </summary>
        #endregion
        public override int HelpPageID
        {
            // Fixed context help page id returned to the base page.
            get { return 12001; }
        }

        /// <summary>
        /// Gets the maximum delay, in milliseconds before the TickerTape popup displays. After this time period has elapsed,
        /// without the client's mouse exiting the region, the popup will be displayed
        /// </summary> 
        public static int DelayPopupHelpMs
        {
            // Read-only after the static constructor; configured by
            // StatisticsViewerPopupHelpPanelDelayMs, otherwise 5000 ms.
            get { return m_delayPopupHelpMs; }
        }

        /// <summary>
        /// Gets the initial delay, in milliseconds that occurs after page load, before statistic updates are applied to the ticker clock and grids 
        /// </summary> 
        public static int InitialPopulateDelayMs
        {
            // Configured by ViewerInitialPopulateDelayMs, otherwise 1000 ms.
            get { return m_initialPopulateDelayMs; }
        }

        /// <summary>
        /// Gets the average of measured times in milliseconds consumed by every page refresh operation. This property is only applicable in DEBUG mode.
        /// </summary>
        public static float DebugPageAverageUpdateTimeMs
        {
            // Read without taking m_syncPageAverageObject, so it may be read while PreRender is in
            // the middle of an update.
            get { return m_pageAverageUpdateTimeMs; }
        }

        /// <summary>
        /// Gets the count of update operations by all current users. This property is only applicable in DEBUG mode.
        /// </summary>
        public static long DebugPageUpdateCount
        {
            get { return m_pageUpdateCount; }
        }    
        /// <summary>
        /// Gets the exception that resulted after a WebMethod call. The exception is no longer thrown back to the client, to avoid cascade failures.
        /// This property allows for debugging with QuickWatch
        /// </summary>
        public static System.Exception WebMethodException
        {
            // Holds the most recent exception caught by any of the static web methods below,
            // shared across all users and replaced by each later failure.
            get { return m_webMethodException; }
        }

        #region Public Methods

        /// <summary>
        /// Suspends timer based dynamic population activity
        /// </summary>
        public void Close()
        {   
            try
            {
                // Each viewer exists only if InitializeContent succeeded, so each is checked for
                // null separately and closed independently.
                if (m_statisticsViewer != null)
                {
                    m_statisticsViewer.Close();
                }
                if (m_topAlarmsViewer != null)
                {
                    m_topAlarmsViewer.Close();
                }
                if (m_bottomAlarmsViewer != null)
                {
                    m_bottomAlarmsViewer.Close();
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region Web Methods

        /// <summary>
        /// Cancels an alarm, and also updates the states of alarms affected by the cancellation
        /// </summary>
        [WebMethod(EnableSession = true)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static void CancelAlarm(int alarmId, int targetId, int parentId, int targetGroup, int alarmStatus, int random)
        {
            try
            {
                // An expired session makes the call a silent no-op for the client.
                if (!SessionState.IsExpired)
                {
                    // The alarm is marked cancelled, its status is recorded, and then the target
                    // group is flagged as updated, all in the session. The integer arguments are
                    // cast straight to the enum types without range checks.
                    SessionState.SetAlarmCancelled(alarmId, targetId, parentId, true);
                    SessionState.SetAlarmCancelledStatus(alarmId, targetId, parentId, (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AlarmStatus)alarmStatus);
                    SessionState.SetAlarmCancelledUpdated((Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup)targetGroup, true);
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                // The exception is kept for inspection instead of being returned to the client
                // script.
                m_webMethodException = ex;
            }
        }

        /// <summary>
        /// Used to create statistics host files over a number of snapshots for later analysis
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(EnableSession = false)]
        public static void DebugSnapshot(string contextKey, int random)
        {
            try
            {
                if (!string.IsNullOrEmpty(contextKey))
                {
                    // The context key must parse as a Guid; otherwise the constructor throws and
                    // the catch stores the exception.
                    Guid id = new System.Guid(contextKey);

                    // Requests the viewer's current values using the manager's update interval.
                    RealtimeStatisticsManager.GetStatisticsResponse response = WebController.GetStatisticValues(id, RealtimeStatisticsManager.Instance.UpdateIntervalMs, 0);
                    if (response.ViewerStatistics != null && response.IsValid)
                    {
                        // Writes the diagnostic output only for a valid response that has
                        // statistics, rooted at the site's physical directory.
                        RealtimeStatisticsDiagnostics.PerformSnapshotDiagnosticOutput(response.ViewerStatistics, id, 0, DateTime.MinValue, HttpContext.Current.Server.MapPath("~"));
                    }
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                m_webMethodException = ex;
            }
        }

        /// <summary>
        /// Sends an agent status command to the host
        /// </summary>
        [WebMethod(EnableSession = false)]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public static string ControlAgent(int huntGroupId, string selectedAgentName, int functionId, int random)
        {
            // The returned status is always an empty string; failures are reported only through
            // logging.
            string status = string.Empty;
            try
            {
                if (!SessionState.IsExpired)
                {
                    // Forwards the hunt group, agent name and function id unchanged to
                    // ControlAgentFunctions.
                    ControlAgentFunctions.ControlAgentFunction(huntGroupId, selectedAgentName, functionId);
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                m_webMethodException = ex;
                // Agent control failures also go to the event log for the statistics viewer
                // source, unlike the other web methods.
                Galdevia.SBCC.Diagnostics.EventLogger.LogNonResource(Galdevia.SBCC.Diagnostics.EventLogger.EventLogSource.StatisticsViewer, System.Diagnostics.EventLogEntryType.Error, ex.ToString());
            }

            return status;
        }

        #endregion
        #region Documentation Tag

        /// <summary>
        /// Creates realtime viewer components specified by an associated supervisor view. For authorized users, dragging components will also operate 
        /// </summary>
        #endregion
        private void InitializeContent()
        {
            SupervisorViewsCollection supervisorViews = WebController.GetViewsForSupervisor(m_userId);
            // The view index must be below the number of views the supervisor owns. For example,
            // with 3 views, indexes 0 to 2 are shown and 3 falls to the failure message.
            if (supervisorViews.Count > m_viewIndex)
            {
                ServiceAgents.managementService.SupervisorView view = supervisorViews[m_viewIndex];
                
                // The viewers are loaded in Init on every request with fixed IDs, so their client
                // IDs and view state stay stable across postbacks. The order in which they are
                // added sets the page order: top alarms, padding, statistics, padding, bottom
                // alarms.
                AlarmViewer viewer = (AlarmViewer)LoadControl("~/Supervisor/RealtimeReports/AlarmViewer.ascx");
                viewer.ID = "AlarmViewerTop";
                viewer.UserId = m_userId;
                viewer.HostViewId = view.ViewId;
                viewer.HostViewIndex = m_viewIndex;
                viewer.HostViewIncludesSystem = view.HasTotal;
                // ViewerIndex 0 marks the top alarm viewer and 1 the bottom one.
                viewer.ViewerIndex = 0;
                viewer.ViewerType = view.TopAlarmViewerType;
                viewer.WallboardMode = false;
                // Both alarm viewers may only be changed by administering users and follow the
                // same realtime and audio flags as the page.
                viewer.PermitUpdate = m_permitAdminister;
                viewer.PermitSystemQueue = m_systemQueueEnabled;
                viewer.RealtimeStatistics = m_realtimeStatistics;
                viewer.AudioEnabled = m_audioEnabled;
                m_topAlarmsViewer = viewer;

                PanelViewerContent.Controls.Add(viewer);
                PanelViewerContent.Controls.Add(new LiteralControl("<div class=\"top_pad\"></div>"));

                StatisticViewer statisticViewer = (StatisticViewer)LoadControl("~/Supervisor/RealtimeReports/StatisticViewer.ascx");
                statisticViewer.ID = "StatisticViewer";
                statisticViewer.UserId = m_userId;
                statisticViewer.ViewId = view.ViewId;
                statisticViewer.ViewIndex = m_viewIndex;
                statisticViewer.PermitAdminister = m_permitAdminister;
                statisticViewer.PermitExpand = true;
                statisticViewer.PermitControlAgent = m_controlAgentEnabled;
                statisticViewer.PermitSystemQueue = m_systemQueueEnabled;
                statisticViewer.RealtimeStatistics = m_realtimeStatistics;
                statisticViewer.TooltipsEnabled = m_tooltipsEnabled;
                statisticViewer.HighlightingEnabled = m_highlightEnabled;
                // The statistics viewer is given the server IDs of the sidebar sources and totals,
                // so it can recognise which list a dropped item came from.
                statisticViewer.DragDropHuntGroupsControlID = m_dataListHuntGroupsId;
                statisticViewer.DragDropHuntGroupStatisticsControlID = m_dataListHuntGroupStatisticsId;
                statisticViewer.DragDropAgentStatisticsControlID = m_dataListAgentStatisticsId;
                statisticViewer.DragDropSubTotalControlID = m_subTotalId;
                statisticViewer.DragDropTotalControlID = m_totalId;
                statisticViewer.SelectedHuntGroupId = m_selectedHuntGroupId;
                statisticViewer.SortingEnabled = true;
                statisticViewer.ModificationDetectionEnabled = true;
                statisticViewer.ShowLoggedOffAgents = m_showLoggedOffAgents;
                statisticViewer.UpdateProgressEnabled = true;
                // The subscription lets configuration changes made in the statistics viewer
                // refresh both alarm viewers.
                statisticViewer.StatisticConfigurationUpdated += new StatisticViewer.StatisticConfigurationUpdatedEventHandler(this.StatisticViewer_StatisticConfigurationUpdated);
                
                m_viewName = view.Name;
                // The view id set here is used later by PreRender and by SetRealtimeParentId in
                // Init.
                m_viewId = view.ViewId;
                m_statisticsViewer = statisticViewer;
                PanelViewerContent.Controls.Add(statisticViewer);
                PanelViewerContent.Controls.Add(new LiteralControl("<div class=\"top_pad\"></div>"));

                viewer = (AlarmViewer)LoadControl("~/Supervisor/RealtimeReports/AlarmViewer.ascx");
                viewer.ID = "AlarmViewerBottom";
                viewer.UserId = m_userId;
                viewer.HostViewId = view.ViewId;
                viewer.HostViewIndex = m_viewIndex;
                viewer.HostViewIncludesSystem = view.HasTotal;
                viewer.ViewerIndex = 1;
                viewer.ViewerType = view.BottomAlarmViewerType;
                viewer.WallboardMode = false;
                viewer.PermitUpdate = m_permitAdminister;
                viewer.PermitSystemQueue = m_systemQueueEnabled;
                viewer.RealtimeStatistics = m_realtimeStatistics;
                viewer.AudioEnabled = m_audioEnabled;
                m_bottomAlarmsViewer = viewer;
                PanelViewerContent.Controls.Add(viewer);

                // Only a SuperAdmin gets view navigation. For example, with 3 views, index 1 shows
                // Previous, Next and the divider, index 0 shows only Next, and index 2 shows only
                // Previous.
                if (SessionState.SelectedRole == ServiceAgents.managementService.UserRole.SuperAdmin)
                {
                    PanelToolbar.Visible = true;

                    //front end stops this hyperlink from being a possibility when on the first view.
                    if (m_viewIndex > 0)
                        LinkPreviousView.Visible = true;

                    // The divider shows only when both links are visible, and is checked only
                    // inside this branch.
                    if (m_viewIndex < supervisorViews.Count - 1)
                    {
                        LinkNextView.Visible = true;

                        if (LinkPreviousView.Visible && LinkNextView.Visible)
                            LabelDivider3.Visible = true;
                    }

                    // Puts the current view name on the menu.
                    SetMenuItem(m_viewName, null, true);
                }
            }
            else
            {                
                // A view index beyond the supervisor's views leaves the viewers unbuilt and
                // m_viewId at 0.
                LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_26");
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "RealtimeViewer failed", "Reason", "Supervisor account does not contain specified realtime viewer");
            }
        }

        #region Documentation Tag

        /// <summary>
        /// Writes out client side script that performs drag drop and refresh operations management
        /// </summary>
        #endregion
        private void WriteClientScripts()
        {
            // setLocation writes the drop location string parsed by LinkDragDrop_Click. It uses
            // the main grid unless the pointer is more than m_gridSeperationAllowancePixels below
            // that grid's bottom, in which case it uses the agent grid. For example, a main grid
            // at y 100 with height 200 gives a limit of 310, so clientY 320 selects the agent
            // grid. It uses viewport clientX and clientY, while mouseUp below uses pageX and
            // pageY.
            string functionSetLocation = @"function setLocation(evt)
                                                   {
                                                    if (null == evt)
                                                        evt = window.event;
                                                    if (null == evt)
                                                        return;
                                                    var gridElementId = '" + m_statisticsViewer.MainGridViewClientID + @"';       
                                                    var gridElement = $get(gridElementId); 
                                                    if (gridElement)
                                                    {
                                                        var gridLocation = Sys.UI.DomElement.getLocation(gridElement);
                                                        if (evt.clientY > (gridElement.offsetHeight + gridLocation.y + " +
                              m_gridSeperationAllowancePixels + @"))
                                                        {
                                                            gridElement = null;  
                                                            gridElementId = '" + m_statisticsViewer.AgentGridViewClientID + @"';       
                                                            var gridElement = $get(gridElementId); 
                                                        }
                                                        if (gridElement)
                                                        { 
                                                            var locationId = '" + TextBoxDragDropLocation.ClientID + @"'; 
                                                            var location = $get(locationId); 
                                                            if (location)
                                                            {                                                  
                                                                gridLocation = Sys.UI.DomElement.getLocation(gridElement);
                                                                var dropLocation = gridElement.offsetWidth + '" + Delimiter + @"' + gridElement.offsetHeight + '" + Delimiter + @"' + gridLocation.x + '" + Delimiter + @"' + gridLocation.y + '" + Delimiter + @"' + evt.clientX + '" + Delimiter + @"' + evt.clientY; 
                                                                location.value = dropLocation;                                                         
                                                                location = null;
                                                            }
                                                            gridElement = null;
                                                        }
                                                    }
                                                   }";
            // Each key includes this.ID, and a script is emitted only once per key and type.
            Page.ClientScript.RegisterClientScriptBlock(GetType(), this.ID + "setLocation", functionSetLocation, true);

            // postBack stores the item and calls setLocation(null), which falls back to
            // window.event and leaves the location box unchanged when there is no event.
            // postBackLocation does the same with the drop event. Both then run the LinkDragDrop
            // postback reference.
            string s3 = @"function postBack(dataitem) 
                                    {
                                      var clientId = '" + TextBoxDragDropItem.ClientID + @"'; 
                                      var client = $get(clientId); 
                                      if (client) { client.value = dataitem; client = null; }
                                      setLocation(null);var postbackScript = """ + ClientScript.GetPostBackEventReference(this.LinkDragDrop, string.Empty) + @""";eval(postbackScript); 
                                    }
                                    function postBackLocation(dataitem, evt) 
                                    {
                                      var clientId = '" + TextBoxDragDropItem.ClientID + @"'; 
                                      var client = $get(clientId); 
                                      if (client) { client.value = dataitem; client = null; }
                                      setLocation(evt);var postbackScript = """ + ClientScript.GetPostBackEventReference(this.LinkDragDrop, string.Empty) + @""";eval(postbackScript); 
                                    }
            ";

            Page.ClientScript.RegisterClientScriptBlock(GetType(), this.ID + "postback", s3, true);

            // Installed as document.onmouseup, this records the grid location on every mouse
            // release, so the AJAX drag path has a location in the box when postBack runs. It is
            // registered as a startup script so it runs once the page elements exist.
            string functionOnMouseUp = @"document.onmouseup = mouseUp; 
                                                  function mouseUp(evt) 
                                                  {
                                                    if (null == evt)
                                                        evt = window.event;
                                                    if (null == evt)
                                                        return;
                                                    var gridElementId = '" + m_statisticsViewer.MainGridViewClientID + @"';
                                                    var gridElement = $get(gridElementId); 
                                                    if (gridElement) 
                                                    { 
                                                        var gridLocation = Sys.UI.DomElement.getLocation(gridElement);
                                                        if (evt.pageY > (gridElement.offsetHeight + gridLocation.y + " +
                              m_gridSeperationAllowancePixels + @"))
                                                        {
                                                            gridElement = null; 
                                                            gridElementId = '" + m_statisticsViewer.AgentGridViewClientID + @"';       
                                                            var gridElement = $get(gridElementId); 
                                                        } 
                                                        if (gridElement)
                                                        {
                                                            var locationId = '" + TextBoxDragDropLocation.ClientID + @"'; 
                                                            var location = $get(locationId); 
                                                            if (location)
                                                            {
                                                                gridLocation = Sys.UI.DomElement.getLocation(gridElement);
                                                                var dropLocation = gridElement.offsetWidth + '" + Delimiter + @"' + gridElement.offsetHeight + '" + Delimiter + @"' + gridLocation.x + '" + Delimiter + @"' + gridLocation.y + '" + Delimiter + @"' + evt.pageX + '" + Delimiter + @"' + evt.pageY; 
                                                                location.value = dropLocation;
                                                                location = null;
                                                            }
                                                            gridElement = null;
                                                        }
                                                    }
                                                }";
            Page.ClientScript.RegisterStartupScript(GetType(), this.ID + "onmouseup", functionOnMouseUp, true);

            // When the base page supplies an inactivity timer, its client ID is exposed to scripts
            // as m_inactivityTimerId.
            Timer inactivityTimer = GetInactivityTimer();
            if (null != inactivityTimer)
            {
                string jsIdentifiers = "var m_inactivityTimerId='" + inactivityTimer.ClientID + "';";
                Page.ClientScript.RegisterClientScriptBlock(GetType(), this.ID + "inactivityTimer", jsIdentifiers, true);
            }

            // validatePoll treats a poll response as valid when it is non-empty and contains
            // neither the toolkit's dynamic populate timeout text nor its error text. It then
            // shows or hides the poll failure label to match and returns the result.
            string showRefreshMessage = @"function showRefreshMessage()
                                                 {
                                                    var messageElt = $get('" + LabelRefresh.ClientID + @"');
                                                    if (messageElt)
                                                    {
                                                        messageElt.style.display = 'block';
                                                        messageElt=null;
                                                    }
                                                 }
                                                 function validatePoll(response)
                                                 {  
                                                    var valid = false;
                                                    if (response.length > 0)
                                                    {   
                                                        if ((-1 == response.indexOf(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceTimeout)) && (-1 == response.indexOf(String.format(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceError), '')))
                                                            valid = true;
                                                    }
                                                    var messageElt = $get('" + LabelPollFailure.ClientID + @"');
                                                    if (messageElt)
                                                    {
                                                        if (valid)
                                                            messageElt.style.display = 'none'; 
                                                        else
                                                            messageElt.style.display = 'block';
                                                        messageElt=null;
                                                    }
                                                    return valid;
                                                 }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), this.ID + "refreshMessage", showRefreshMessage, true);

            string m_sitePath = Server.MapPath("~");
            string contextHelpUrl = ContextHelpManager.GetContextHelpUrl(m_sitePath).ToString();
            // Opens the help page with the help id appended as the query string, one window per
            // help id.
            string contextHelp = "function showContextHelp(helpId) { window.open('" + contextHelpUrl + "?' + helpId, 'contextHelp' + helpId, ''); }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "showContextHelpScript", contextHelp, true);

            // emitAlarmAudio replaces the audio panel's content with an autostarting hidden embed
            // of the site-relative alarm sound, so each call rewrites the element and starts
            // playback again.
            Uri audioPath = SiteMapHelper.CreateSitePath(new Uri(m_audioFilePath, UriKind.Relative));
            string functionSound = @"function emitAlarmAudio()
                                             {
                                                var elt = $get('" + PanelDynamicAudio.ClientID + @"');if (elt) { elt.innerHTML= ""<embed type='application/x-mplayer2' src='" + audioPath.ToString() + @"' autostart='true' hidden='true'>""; elt=null; }
                                             }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "soundAlarmAudio", functionSound, true);

            // enableTooltips walks the tooltip ids idBase1 to idBaseCount. Enabling sets the
            // configured popup delay, and disabling sets a fixed large timeout instead.
            string functionToolTip = @"function enableTooltips(idBase, count, enable)
                                            {
                                                for (i=1; i<=count; i++)
                                                {
                                                    var idTooltip = idBase + i.toString();
                                                    var tooltip=$find(idTooltip);
                                                    if (null != tooltip)
                                                    {
                                                        if (enable)
                                                            tooltip.set_TimeOut(" + m_delayPopupHelpMs.ToString() +
                              @");
                                                        else
                                                            tooltip.set_TimeOut(" + 36000000.ToString() +
                              @");
                                                        tooltip = null;
                                                    }
                                                }
                                            }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "enableTooltips", functionToolTip, true);
        }

        #region Documentation Tag

        /// <summary>
        /// Enables source item list - datagrids on the sidebar menu - for drag drop as either Inbuilt or AJAX behaviours
        /// </summary>
        #endregion
        private void InitializeDropSources()
        {
            // Builds one init script that creates AJAX draggable behaviours when the browser lacks
            // native drag and drop, or when the server reports AJAX drag and drop as supported.
            // For example, a true result makes the condition "!Modernizr.draganddrop || true", so
            // the AJAX behaviours are always created. Native dragstart handlers are added only
            // when the server reports it as unsupported.
            string script = "Sys.Application.add_init(function () { if (!Modernizr.draganddrop || ";

            string scriptAJAX = script + Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser).ToString().ToLower() + ") {";
            string scriptInbuilt = string.Empty;

            // Hunt group ids are read by DataList position from this collection, so it must match
            // the collection and order bound in BindListControls; a shorter collection makes the
            // index throw.
            HuntGroupCollection huntGroupsInSupervisor = WebController.GetHuntGroupsForSupervisor(m_userId, false);

            for (int ctx = 0; ctx < DataListHuntGroups.Items.Count; ctx++)
            {
                DataListItem item = DataListHuntGroups.Items[ctx];
                Label label = item.FindControl(m_labelHuntGroup) as Label;
                if (label != null)
                {
                    string labelId = label.ClientID;
                    string itemId = huntGroupsInSupervisor[ctx].HuntGroupId.ToString();
                    // The data item has the form list ID, item index and hunt group id joined by
                    // underscores, for example "DataListHuntGroups_2_17". A behaviour is created
                    // only when the element has none, so registering again after a postback does
                    // not attach a second one.
                    string scriptLabel = "var element=$get('" + labelId + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ +
                                         DataListHuntGroups.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"""}, null, null, element); element = null; }";
                    scriptAJAX = scriptAJAX + scriptLabel;

                    #region Inbuilt Implementation
                    if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                    {
                        // The native path marks the label draggable and gives it a uniquely named
                        // dragstart function that puts the same data item text into dataTransfer.
                        label.Attributes["draggable"] = "true";

                        scriptInbuilt = scriptInbuilt + "function " + "dragStart_" + DataListHuntGroups.ID +
                                        "_" + item.ItemIndex.ToString() + "_" + itemId + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + DataListHuntGroups.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"'); return true; } ";
                        label.Attributes["ondragstart"] = "return " + "dragStart_" + DataListHuntGroups.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"(event);";
                    }
                    #endregion
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Hunt group draggable label not available");
                }
            }

            for (int ctx = 0; ctx < DataListHuntGroupStatistics.Items.Count; ctx++)
            {
                DataListItem item = DataListHuntGroupStatistics.Items[ctx];
                Label label = item.FindControl(m_labelStatisticName) as Label;
                Label labelId = item.FindControl(m_labelStatisticId) as Label;
                if (label != null && labelId != null)
                {
                    string labelStatisticId = label.ClientID;
                    // The statistic id comes from the hidden id label bound from StatId, not from
                    // the list position.
                    string itemId = labelId.Text;
                    string scriptLabel = "var element=$get('" + labelStatisticId + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ +
                                         DataListHuntGroupStatistics.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"""}, null, null, element); element = null; }";
                    scriptAJAX = scriptAJAX + scriptLabel;

                    #region Inbuilt Implementation
                    if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                    {
                        label.Attributes["draggable"] = "true";

                        scriptInbuilt = scriptInbuilt + "function " + "dragStart_" + DataListHuntGroupStatistics.ID +
                                        "_" + item.ItemIndex.ToString() + "_" + itemId + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + DataListHuntGroupStatistics.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"'); return true; } ";
                        label.Attributes["ondragstart"] = "return " + "dragStart_" + DataListHuntGroupStatistics.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"(event);";
                    }
                    #endregion
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Hunt group statistic draggable label not available");
                }
            }

            for (int ctx = 0; ctx < DataListAgentStatistics.Items.Count; ctx++)
            {
                DataListItem item = DataListAgentStatistics.Items[ctx];
                Label label = item.FindControl(m_labelStatisticName) as Label;
                Label labelId = item.FindControl(m_labelStatisticId) as Label;
                if (label != null && labelId != null)
                {
                    string labelStatisticId = label.ClientID;
                    string itemId = labelId.Text;
                    string scriptLabel = "var element=$get('" + labelStatisticId + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ +
                                         DataListAgentStatistics.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"""}, null, null, element); element = null; }";
                    scriptAJAX = scriptAJAX + scriptLabel;

                    #region Inbuilt Implementation
                    if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                    {
                        label.Attributes["draggable"] = "true";

                        scriptInbuilt = scriptInbuilt + "function " + "dragStart_" + DataListAgentStatistics.ID +
                                        "_" + item.ItemIndex.ToString() + "_" + itemId + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + DataListAgentStatistics.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"'); return true; } ";
                        label.Attributes["ondragstart"] = "return " + "dragStart_" + DataListAgentStatistics.ID + "_" + item.ItemIndex.ToString() + "_" + itemId + @"(event);";
                    }
                    #endregion
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Agent statistic draggable label not available");
                }
            }

            // The System and Total labels post their own server IDs as data items, with no index
            // or id suffix.
            string labelIdTotal = LabelTotal.ClientID;
            string scriptLabelTotal = "var element=$get('" + labelIdTotal + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ +
                                    LabelTotal.ID + @"""}, null, null, element); element = null; }";
            scriptAJAX = scriptAJAX + scriptLabelTotal;

            #region Inbuilt Implementation
            if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
            {
                LabelTotal.Attributes["draggable"] = "true";
                scriptInbuilt = scriptInbuilt + "function " + "dragStart_" + LabelTotal.ID + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + LabelTotal.ID + @"'); return true; } ";
                LabelTotal.Attributes["ondragstart"] = "return " + "dragStart_" + LabelTotal.ID + @"(event);";
            }
            #endregion

            string labelIdSubTotal = LabelSubTotal.ClientID;
            string scriptLabelSubTotal = "var element=$get('" + labelIdSubTotal + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ +
                        LabelSubTotal.ID + @"""}, null, null, element); element = null; }";
            scriptAJAX = scriptAJAX + scriptLabelSubTotal;

            #region Inbuilt Implementation
            if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
            {
                LabelSubTotal.Attributes["draggable"] = "true";
                scriptInbuilt = scriptInbuilt + "function " + "dragStart_" + LabelSubTotal.ID + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + LabelSubTotal.ID + @"'); return true; } ";
                LabelSubTotal.Attributes["ondragstart"] = "return " + "dragStart_" + LabelSubTotal.ID + @"(event);";
            }
            #endregion

            // Indexes 0 to 3 match LabelAlarm0 to LabelAlarm3. Their data items, such as
            // "LabelAlarm_2", begin with m_labelAlarm, so LinkDragDrop_Click routes them to an
            // alarm viewer.
            for (int ctx = 0; ctx <= 3; ctx++)
            {
                Label label = this.AccordionPaneAlarms.FindControl(m_labelAlarm + ctx.ToString()) as Label;                
                if (label != null)
                {
                    string labelIdAlarm = label.ClientID;
                    string scriptLabelAlarm = "var element=$get('" + labelIdAlarm + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": ""LabelAlarm_" + ctx.ToString() + @"""}, null, null, element); element = null; }";
                    scriptAJAX = scriptAJAX + scriptLabelAlarm;

                    #region Inbuilt Implementation
                    if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                    {
                        label.Attributes["draggable"] = "true";
                        scriptInbuilt = scriptInbuilt + "function " + "dragStart_LabelAlarm_" + ctx.ToString() + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', 'LabelAlarm_" + ctx.ToString() + @"'); return true; } ";
                        label.Attributes["ondragstart"] = "return " + "dragStart_LabelAlarm_" + ctx.ToString() + @"(event);";
                    }
                    #endregion
                }
                else
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Alarm draggable label not available");
                }
            }

            // Closes the if block and the init function opened at the start.
            scriptAJAX = scriptAJAX + "}});";
            // ScriptManager registration is used so the scripts are also delivered after
            // asynchronous postbacks of the update panels.
            ScriptManager.RegisterStartupScript(this, this.GetType(), ID + "startupDraggable", scriptAJAX, true);
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), ID + "startupDraggableInbuilt", scriptInbuilt, true);
        }

        #region Documentation Tag

        /// <summary>
        /// Enables targetted view zone for drag drop as either Inbuilt or AJAX behaviours
        /// </summary>
        #endregion
        private void InitializeDropTargets()
        {
            // Attaches the AJAX grid drop behaviour to the content panel under the same browser
            // condition as the sources, and only when the panel has no behaviour yet.
            string scriptAJAX = "Sys.Application.add_init(function () { if (!Modernizr.draganddrop || " + Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser).ToString().ToLower() + @") { 
                                                  var zoneElement = $get(""" + this.PanelViewerContent.ClientID + @"""); if (zoneElement) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(zoneElement); if (0 == existingBehaviour.length) $create(DragDropNamespace.GridBehavior, {""name"": ""panelBehavior""}, null, null, zoneElement); zoneElement = null; }
                                                  }});";

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "startupGrid", scriptAJAX, true);

            #region Inbuilt Implementation
            if (!Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
            {
                // Native drag and drop events on the panel go to the functions registered below.
                PanelViewerContent.Attributes["ondragover"] = "return dragover(event);";
                PanelViewerContent.Attributes["ondrop"] = "return drop(event);";
                PanelViewerContent.Attributes["ondragenter"] = "return dragenter(event);";
                PanelViewerContent.Attributes["ondragleave"] = "return dragleave(event);";
            }

            // The native drop handler reads the Text data set by the dragStart functions, sets the
            // panel's dropped class and calls postBackLocation with the event so the drop position
            // is posted. dragenter and dragleave only switch the panel's class, using class names
            // held in page-level client variables.
            string scriptInbuilt = @"function dragover(ev) { ev.dataTransfer.dropEffect='link'; ev.preventDefault(); ev.stopPropagation(); return false; } function drop(ev) { ev.preventDefault(); ev.stopPropagation(); var id = ev.dataTransfer.getData('Text'); var viewElement = $get(""" +
                                     @"" + PanelViewerContent.ClientID + @"""); if (viewElement) viewElement.className = m_dropTargetDroppedClass; postBackLocation(id, ev); return false; } function dragenter(ev) { ev.preventDefault(); ev.stopPropagation(); var viewElement = $get(""" +
                                     @"" + PanelViewerContent.ClientID + @"""); if (viewElement) viewElement.className = m_dropTargetActiveClass; return false; } function dragleave(ev) { ev.preventDefault(); ev.stopPropagation(); var viewElement = $get(""" +
                                     @"" + PanelViewerContent.ClientID + @"""); if (viewElement) viewElement.className = m_dropTargetInactiveClass; return false; }";

            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), ID + "startupGridInbuilt", scriptInbuilt, true);
            #endregion
        }
   
        #region Documentation Tag

        /// <summary>
        /// Populates list elements as specified by the sidebar menu control layout, ensuring lists datasources only include configured items
        /// </summary>
        #endregion
        private void BindListControls()
        {
            // Each list gets a fresh table. The hunt group table has only a name column, because
            // InitializeDropSources looks the ids up again by position.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(m_listFieldName, typeof(System.String));

            HuntGroupCollection huntgroups = WebController.GetHuntGroupsForSupervisor(m_userId, false);

            foreach (ServiceAgents.managementService.HuntGroup hg in huntgroups)
            {
                DataRow row = dataTable.NewRow();
                row[m_listFieldName] = hg.Name;
                dataTable.Rows.Add(row);
            }

            DataListHuntGroups.DataSource = dataTable;
            DataListHuntGroups.DataBind();

            dataTable = new DataTable();
            dataTable.Columns.Add(m_listFieldName, typeof(System.String));
            dataTable.Columns.Add(m_listFieldId, typeof(System.String));

            StatisticsCollection huntGroupStatistics = null;
            huntGroupStatistics = WebController.ListAllHuntGroupStatistics(true, 0);
            // Statistics are sorted in ascending order before binding, so list order, not the
            // stored order, decides item indexes.
            huntGroupStatistics.Sort(SortDirection.Ascending);

            foreach (ServiceAgents.managementService.StatLookup stat in huntGroupStatistics)
            {
                DataRow row = dataTable.NewRow();
                // Line breaks in statistic names are replaced by spaces so each name fits one
                // sidebar line; the id column keeps the StatId as text for the hidden label.
                row[m_listFieldName] = stat.StatName.Replace("<br/>", " ");
                row[m_listFieldId] = stat.StatId.ToString();
                dataTable.Rows.Add(row);
            }

            DataListHuntGroupStatistics.DataSource = dataTable;
            DataListHuntGroupStatistics.DataBind();

            dataTable = new DataTable();
            dataTable.Columns.Add(m_listFieldName, typeof(System.String));
            dataTable.Columns.Add(m_listFieldId, typeof(System.String));

            StatisticsCollection agentStatistics = WebController.ListAllAgentStatistics(true);
            agentStatistics.Sort(SortDirection.Ascending);

            foreach (ServiceAgents.managementService.StatLookup stat in agentStatistics)
            {
                DataRow row = dataTable.NewRow();
                row[m_listFieldName] = stat.StatName.Replace("<br/>", " ");
                row[m_listFieldId] = stat.StatId.ToString();
                dataTable.Rows.Add(row);
            }

            DataListAgentStatistics.DataSource = dataTable;
            DataListAgentStatistics.DataBind();
        }

        #region Documentation Tag

        /// <summary>
        /// Sets up localized strings for controls in the page - labels, tooltips etc, and also data loaded into the page for javascript execution
        /// </summary>
        #endregion
        private void SetUpLocalisedStrings()
        {
            // Resource keys are fixed; each label's text is replaced on every call.
            LinkPreviousView.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_33");
            LinkNextView.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_34");
            LabelAccordionQueueStatistics.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_35");
            LabelAgentStatistics.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_36");
            LabelAlarm0.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_37");
            LabelAlarm1.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_38");
            LabelAlarm2.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_39");
            LabelAlarm3.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_40");
            LabelAccordionQueues.Text = LocalizationHelper.GetStringResource("QUEUES");
            LabelTotal.Text = LocalizationHelper.GetStringResource("SYSTEM");
            LabelSubTotal.Text = LocalizationHelper.GetStringResource("TOTAL");
            LabelAlarms.Text = LocalizationHelper.GetStringResource("ALARMS");
            LabelRefresh.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_50");
            LabelPollFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_53");
        }

        #region Documentation Tag

        /// <summary>
        /// Manages sidebar menu and view zone appearance, reflecting that the menu is collapsed to one side of the page
        /// </summary>
        #endregion
        private void HideMenu()
        {
            // The wide content class pairs with the hidden sidebar; ShowMenu restores both classes
            // and visibility together.
            PanelViewer.CssClass = "realtimeviewer_content_wide";
            PanelSideBar.CssClass = "realtimeviewer_sidebar_wide";
            PanelSideBar.Visible = false;
        }

        #region Documentation Tag

        /// <summary>
        /// Restores the sidebar menu and view zone appearance, reflecting that the menu is not collapsed to one side of the page
        /// </summary>
        #endregion
        private void ShowMenu()
        {
            PanelViewer.CssClass = "realtimeviewer_content";
            PanelSideBar.CssClass = "realtimeviewer_sidebar";
            PanelSideBar.Visible = true;
        }

        /// <summary>
        /// Used to detect post back of changes to view configuration made in the sidebar menu
        /// </summary>
        protected void StatisticViewer_StatisticConfigurationUpdated(object sender, StatisticConfiguration.StatisticConfigurationUpdatedEventArgs e)
        {            
            // Only a change the statistics viewer flags as an update refreshes the alarm viewers,
            // matching the refresh after a statistics drop.
            if (e.Updated)
            {
                if (null != m_topAlarmsViewer)
                {
                    m_topAlarmsViewer.Update();
                }

                if (null != m_bottomAlarmsViewer)
                {
                    m_bottomAlarmsViewer.Update();
                }
            }
        }
        #region Constants
        // IDs for statistic gridviews within the sidebar forming the basis for drag and drop behaviour source elements 

        public const int InvalidSelectedHuntGroup = -2;
        /// <summary>
        /// Total (0) and sub-total (-1) hunt group ids differ from the InvalidSelectedHuntGroup
        /// sentinel (-2), so a remembered total is not confused with no selection.
        /// </summary>
        public const int TotalHuntGroupId = 0;
        public const int SubTotalHuntGroupId = -1;

        /// <summary>
        /// The delimiters are runs of one to four underscores; splitting on the single Delimiter
        /// also splits any of the longer ones.
        /// </summary>
        public const string Delimiter = "_";
        public const string CellDelimiter = "__";
        public const string StateDelimiter = "___";
        public const string RowDelimiter = "____";
        public const string WallboardTickerControlID = "WallboardTicker";
        public const string CriticalAlarmPresentMarker = "08BCBEA9-230E-423b-A2A0-F15B003FF5D3";

        /// <summary>
        /// Zero means no sort statistic and -1 sorts by agent state.
        /// </summary>
        public const int SortOffStatisticId = 0;
        public const int SortAgentStateStatisticId = -1;
        public const int AgentSortStatisticId = 5;

        #endregion
        #region Member Variables

        private const string m_listFieldName = "Name";
        private const string m_listFieldId = "Id";
        private const string m_labelHuntGroup = "LabelHuntGroup";
        private const string m_labelStatisticName = "LabelStatisticName";
        private const string m_labelStatisticId = "LabelStatisticId";
        private const string m_labelAlarm = "LabelAlarm";
        private const string m_dataListHuntGroupsId = "DataListHuntGroups";
        private const string m_dataListHuntGroupStatisticsId = "DataListHuntGroupStatistics";
        private const string m_dataListAgentStatisticsId = "DataListAgentStatistics";
        private const string m_totalId = "LabelTotal";
        private const string m_subTotalId = "LabelSubTotal";

        /// <summary>
        /// With these defaults, the debug average is kept unless settings turn it off, while
        /// tracing is off unless settings turn it on.
        /// </summary>
        private const bool m_defaultDebugPageEnabled = true;
        private const bool m_defaultPerformanceTracingEnabled = false;
        private const int m_defaultInitialPopulateDelayMs = 1000;
        private const int m_defaultDelayPopupHelpMs = 5000;
        /// <summary>
        /// Pixels below the main grid's bottom that still count as the main grid in the client
        /// location scripts.
        /// </summary>
        private const int m_gridSeperationAllowancePixels = 10;
        private const string m_audioFilePath = "Audio/Critical_Alarm.wav";
        /// <summary>
        /// Static and written without locking by every web method's catch block.
        /// </summary>
        private static Exception m_webMethodException;

        /// <summary>
        /// Set only by InitializeContent; null whenever the content could not be built.
        /// </summary>
        private StatisticViewer m_statisticsViewer = null;
        private AlarmViewer m_topAlarmsViewer = null;
        private AlarmViewer m_bottomAlarmsViewer = null;

        private int m_viewIndex;
        /// <summary>
        /// Starts at the sentinel so no hunt group is selected unless the query string or session
        /// supplies one.
        /// </summary>
        private int m_selectedHuntGroupId = InvalidSelectedHuntGroup;
        private string m_viewName;
        private int m_viewId;
        private int m_userId;

        /// <summary>
        /// Defaults to true, which is what the SuperAdmin path keeps.
        /// </summary>
        private bool m_showLoggedOffAgents = true;
        private bool m_realtimeStatistics;
        private bool m_permitAdminister;
        private bool m_audioEnabled;
        private bool m_tooltipsEnabled;
        private bool m_highlightEnabled;
        private bool m_controlAgentEnabled;
        private bool m_systemQueueEnabled;
        /// <summary>
        /// Shared across all requests and updated only under m_syncPageAverageObject in PreRender.
        /// </summary>
        private static float m_pageAverageUpdateTimeMs = 0;
        private static long m_pageUpdateCount = 0;
        private static readonly object m_syncPageAverageObject = new object();
        /// <summary>
        /// Readonly static fields start at their defaults and can be reassigned only by the static
        /// constructor.
        /// </summary>
        private static readonly int m_delayPopupHelpMs = m_defaultDelayPopupHelpMs;
        private static readonly int m_initialPopulateDelayMs = m_defaultInitialPopulateDelayMs;
        /// <summary>
        /// Per-instance, so timings of concurrent requests do not mix.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch m_watch = new System.Diagnostics.Stopwatch();

        private static readonly bool m_debugPageEnabled = m_defaultDebugPageEnabled;
        private static readonly bool m_performanceTracingEnabled = m_defaultPerformanceTracingEnabled;

        /// <summary>
        /// Carries the parsed drop location. DropWidth and DropHeight hold the pointer X and Y, not
        /// sizes, while the grid fields hold the target grid's size and position.
        /// </summary>
        public class DropLocation
        {
            public int DropHeight;
            public int DropWidth;
            public int GridWidth;
            public int GridLeft;
            public int GridHeight;
            public int GridTop;
        }
        #endregion
    }
}
