using System;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    ///<summary>
    /// A real-time table containing statistics for specified or summarised hunt groups
    ///</summary>
    public partial class StatisticsTable : System.Web.UI.UserControl, IDashboardPane
    {
        #region Public methods

        ///<summary>
        /// Specifies the default time-out for revealing popup help
        ///</summary>
        private static readonly int m_delayPopupHelpMs;
        private const int m_defaultDelayPopupHelpMs = 5000;

        /// <summary>
        /// Initializer
        /// </summary>
        static StatisticsTable()
        {
            // The default is set first so that a missing or unparsable setting leaves a 5000 ms
            // delay.
            m_delayPopupHelpMs = m_defaultDelayPopupHelpMs;
            try
            {
                // Startup pop-up help delay
                if (ConfigurationManager.AppSettings["StatisticsViewerPopupHelpPanelDelayMs"] != null)
                    m_delayPopupHelpMs = int.Parse(ConfigurationManager.AppSettings["StatisticsViewerPopupHelpPanelDelayMs"]);
            }
            catch(Exception ex)
            {
                // A bad setting is logged and reported rather than thrown, because an exception in
                // a static constructor would make the type unusable for the life of the
                // application domain.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Initialize the control
        /// </summary>
        /// <param name="e">Event argument</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            this.Load += new EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        /// <summary>
        /// Load a page
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Just before the page is rendered
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Content is rebuilt only on first load, after the pane definition changes, or
                // after the toggle moved the index. On other postbacks the dynamically loaded
                // viewer is not re-added here.
                if (!IsPostBack || PaneDefinitionUpdated || m_indexUpdated)
                {
                    // Determine the supervisor view identifier
                    bool bDefault = false;
                    if (!string.IsNullOrEmpty(PaneDefinition.PaneProperties))
                    {
                        int iIndex = PaneDefinition.PaneProperties.IndexOf("ViewIndex=");
                        if (-1 != iIndex)
                        {
                            // Everything after the marker is parsed, so the properties must hold
                            // only "ViewIndex=<n>", as LinkViewToggle_Click writes them; a
                            // non-numeric or trailing value throws and is caught below, leaving
                            // the pane without content.
                            SupervisorViewIndex = int.Parse(PaneDefinition.PaneProperties.Substring(iIndex + "ViewIndex=".Length));
                            bDefault = true;
                        }
                    }
                    // No saved index: fall back to the view id set on the pane and look the view
                    // up by id only to label the toggle.
                    if (!bDefault)
                    {
                        // Use default index
                        SupervisorViewId = ViewID;

                        // Get the supervisor views
                        SupervisorViewsCollection supervisorViews = WebController.GetSupervisorViews();
                        if (null != supervisorViews)
                        {
                            // Locate specified supervisor view
                            SupervisorView supervisorView = supervisorViews.Find(ViewID);
                            if (null != supervisorView)
                            {
                                // Update the toggle
                                LinkViewToggle.Text = supervisorView.Name;
                            }
                        }
                    }
                    else
                    {
                        // Get the supervisor views
                        SupervisorViewsCollection supervisorViews = WebController.GetSupervisorViews();
                        if (null != supervisorViews)
                        {
                            // Locate specified supervisor view
                            SupervisorView supervisorView = supervisorViews[SupervisorViewIndex];
                            if (null != supervisorView)
                            {
                                // Update the toggle
                                LinkViewToggle.Text = supervisorView.Name;
                                // The view id is taken from the indexed view so that the saved
                                // index decides which view is shown; if no view is found here, the
                                // id keeps whatever view state holds.
                                SupervisorViewId = supervisorView.ViewId;
                            }
                        }
                    }

                    // Establish the localized strings
                    SetUpLocalisedStrings();

                    // Initialize the content of the statistic table
                    InitializeContent();

                    // Record this as the parent of the dashboard, so that expanded panels
                    // can get back to the master copy and store their state there.
                    SessionState.SetRealtimeParentId(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.VDN, SupervisorViewId);
                    // The parent id is recorded before the targets are cleared, so expanded panels
                    // start from an empty target set for the current view.
                    SessionState.ClearRealtimeTargets(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup.VDN);

                    // Write client scripts
                    WriteClientScripts();

                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                // Report the error
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region IDashboardPane members

        /// <summary>
        /// Retrieve supported queue selection options
        /// </summary>
        public QueueSelectionOptions SupportedQueueSelectionOption
        {
            get
            {
                return QueueSelectionOptions.Single;
            }
        }

        /// <summary>
        /// Retrieve supported statistic selection options
        /// </summary>
        public StatisticSelectionOptions SupportedStatisticSelectionOption
        {
            get
            {
                return StatisticSelectionOptions.Multiple;
            }
        }

        /// <summary>
        /// Retrieve the supported statistics
        /// </summary>
        public StatisticTypeOptions SupportedStatisticTypes
        {
            get
            {
                return StatisticTypeOptions.Real;
            }
        }

        /// <summary>
        /// Retrieve supported time periods
        /// </summary>
        public DashboardTimePeriods SupportedTimePeriods
        {
            get
            {
                return DashboardTimePeriods.Intrahour;
            }
        }

        /// <summary>
        /// Retrieve the list of default statistics
        /// </summary>
        public List<int> DefaultStatistics
        {
            get
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// Retrieve the default time period
        /// </summary>
        public DashboardTimePeriods DefaultTimePeriod
        {
            get
            {
                return DashboardTimePeriods.Intrahour;
            }
        }

        /// <summary>
        /// Retrive the default queue option
        /// </summary>
        public QueueDefaultOptions DefaultQueuesOption
        {
            get
            {
                return QueueDefaultOptions.None;
            }
        }

        /// <summary>
        /// Retrieve whether tall rendering is available
        /// </summary>
        public bool TallRenderingAvailable
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// The supervisor view identifier
        /// </summary>
        public int ViewID
        {
            get;
            set;
        }

        /// <summary>
        /// Retrieve and/or specify time period
        /// </summary>
        public DashboardTimePeriods TimePeriod
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/ sets the collection of hunt groups being configured by the current supervisor
        /// </summary>
        public HuntGroupCollection SupervisorHuntGroups
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/ sets the collection of agents configured in the system
        /// </summary>
        public AgentCollection SystemAgents
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/ sets the dashboard pane
        /// <summary>
        public DashboardPane DashboardPane
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/ sets the dashboard pane definition
        /// </summary>
        public DashboardPaneDefinition PaneDefinition
        {
            get;
            set;
        }

        #endregion

        #region IDashboardPane members that are in addition to the core functionality

        /// <summary>
        /// Gets whether the pane definition has been updated since the last refresh
        /// </summary>
        public bool PaneDefinitionUpdated
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/ sets whether the pane has been refreshed. Most parts will return false.
        /// </summary>
        public bool PaneRefreshed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/ whether the pane requires refreshing on initial load
        /// </summary>
        public bool RequiresRefreshOnLoad
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets whether it is permitted to have duplicate instances of a given part
        /// </summary>
        public bool DuplicatesPermitted
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region View state

        /// <summary>
        /// View state key for the view index
        /// </summary>
        private const string m_viewIndexStateKey = "ViewIndex";

        /// <summary>
        /// View state key for the view id
        /// </summary>
        private const string m_viewIdStateKey = "ViewId";

        #endregion

        #region Internal properties

        /// <summary>
        /// Allows the current supervisor view id to be determined
        /// </summary>
        internal int SupervisorViewId
        {
            get
            {
                // View state holds nothing before the first assignment, so 0 is returned in that
                // case.
                if (ViewState[m_viewIdStateKey] != null)
                    return (int)ViewState[m_viewIdStateKey];
                else
                    return 0;
            }
            set
            {
                ViewState[m_viewIdStateKey] = value;
            }
        }

        /// <summary>
        /// Allows the current supervisor view index to be determined
        /// </summary>
        internal int SupervisorViewIndex
        {
            get
            {
                // Returns 0 when unset, which selects the first supervisor view.
                if (ViewState[m_viewIndexStateKey] != null)
                    return (int)ViewState[m_viewIndexStateKey];
                else
                    return 0;
            }
            set
            {
                ViewState[m_viewIndexStateKey] = value;
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Event handler for the view toggle
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        protected void LinkViewToggle_Click(object sender, EventArgs e)
        {
            // Get the supervisor views
            SupervisorViewsCollection supervisorViews = WebController.GetSupervisorViews();
            if (null != supervisorViews)
            {
                // Cycles through the views: with 3 views the index goes 0, 1, 2, then back to 0.
                // An empty collection sets the index to 0 and the lookup below then fails.
                if (SupervisorViewIndex < supervisorViews.Count - 1)
                    ++SupervisorViewIndex;
                else
                    SupervisorViewIndex = 0;

                // Update the supervisor view identifier
                SupervisorViewId = supervisorViews[SupervisorViewIndex].ViewId;

                // Update the toggle
                LinkViewToggle.Text = supervisorViews[SupervisorViewIndex].Name;

                // Store the new setting for the pane
                PaneDefinition.PaneProperties = "ViewIndex=" + SupervisorViewIndex.ToString();

                // The pane definition is serialized and saved so the chosen view index is restored
                // when the dashboard is next built.
                DashboardPane.PaneDefinition = DashboardDefinitionManager.Serialize(PaneDefinition);
                WebController.UpdateDashboardPane(DashboardPane);
                // Detect that the index has been updated
                m_indexUpdated = true;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Initialize the contentes of the hunt group statistics after postback from the preferences page
        /// has completed (if applicable) or on cancel
        /// </summary>
        private void InitializeContent()
        {
            // Get details of the current user
            Supervisor supervisor = WebController.GetSupervisor(SessionState.UserId);
            if (null != supervisor)
            {
                // Load the page 
                StatisticViewer statisticViewer = (StatisticViewer)LoadControl("~/Supervisor/RealtimeReports/StatisticViewer.ascx");
                // The viewer ID is derived from this control's ID so that several instances of
                // this pane on one dashboard get distinct child IDs; duplicates are permitted.
                statisticViewer.ID = ID + "StatisticViewer";
                statisticViewer.UserId = SessionState.UserId;
                statisticViewer.ViewId = SupervisorViewId;
                statisticViewer.ViewIndex = SupervisorViewIndex;
                statisticViewer.PermitAdminister = false;
                statisticViewer.PermitExpand = false;
                statisticViewer.PermitControlAgent = false;
                statisticViewer.PermitSystemQueue = true;
                statisticViewer.RealtimeStatistics = true;
                statisticViewer.TooltipsEnabled = supervisor.HelpTooltips;
                statisticViewer.HighlightingEnabled = supervisor.HighlightStatistics;
                statisticViewer.DragDropHuntGroupsControlID = null;
                statisticViewer.DragDropHuntGroupStatisticsControlID = null;
                statisticViewer.DragDropAgentStatisticsControlID = null;
                statisticViewer.DragDropSubTotalControlID = null;
                statisticViewer.DragDropTotalControlID = null;
                // Passes a fixed selection of -2 to the viewer.
                statisticViewer.SelectedHuntGroupId = -2;
                statisticViewer.SortingEnabled = false;
                statisticViewer.ModificationDetectionEnabled = false;
                statisticViewer.ShowLoggedOffAgents = true;
                statisticViewer.UpdateProgressEnabled = false;
                // Forces the viewer to fetch data even though modification detection is off.
                statisticViewer.ForceUpdate = true;

                PanelTableContent.Controls.Add(statisticViewer);

            }
        }

        /// <summary>
        /// Write client scripts
        /// </summary>
        private void WriteClientScripts()
        {
            BasePage page = Page as BasePage;
            if (null != page)
            {
                System.Web.UI.Timer timer = page.GetInactivityTimer();
                if (null != timer)
                {
                    // Format a client script that supplies the id of the inactivity timer
                    // if defined on the page.
                    string script = "var m_inactivityTimerId='" + timer.ClientID + "';";

                    // Register the script
                    ScriptManager.RegisterClientScriptBlock(Page, GetType(), "StatisticsTable_inactivityTimer", script, true);
                }
            }

            // Script for opening context help window
            string root = Server.MapPath("~");
            string helpUrl = ContextHelpManager.GetContextHelpUrl(root).ToString();
            // The help id is appended as the query string and also makes the window name, so each
            // help topic opens in its own window and reopening a topic reuses it.
            string script2 = "function showContextHelp(helpId) { window.open('" + helpUrl + "?' + helpId, 'contextHelp' + helpId, ''); }";
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "StatisticsTable_showContextHelpScript", script2, true);

            // Script for enabling or disabling tooltips (note tooltips are actually panels containing tabulated data)
            string script3 = "function enableTooltips(idBase, count, enable)" +
                                            "{" +
                                                "for (i=1; i<=count; i++)" +
                                                "{" +
                                                    "var idTooltip = idBase + i.toString();" +
                                                    "var tooltip=$find(idTooltip);" +
                                                    "if (null != tooltip)" +
                                                    "{" +
                                                        "if (enable)" +
                                                            "tooltip.set_TimeOut(" + m_delayPopupHelpMs.ToString() + ");" +
                                                        "else " +
                                                            "tooltip.set_TimeOut(36000000);" +
                                                        "tooltip = null;" +
                                                    "}" +
                                                "}" +
                                            "}";
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "StatisticsTable_enableTooltips", script3, true);

            // Scripts for refresh message
            string script4 = "function showRefreshMessage()" +
                                                 "{" +
                                                    "var messageElt = $get('" + LabelRefresh.ClientID + "');" +
                                                    "if (messageElt)" +
                                                    "{" +
                                                        "messageElt.style.display = 'block';" +
                                                        "messageElt=null;" +
                                                    "}" +
                                                 "}" +
                                                 "function validatePoll(response)" +
                                                 "{ " +
                                                    "var valid = false;" +
                                                    "if (response.length > 0)" +
                                                    "{" +
                                                        "if ((-1 == response.indexOf(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceTimeout)) && (-1 == response.indexOf(String.format(Sys.Extended.UI.Resources.DynamicPopulate_WebServiceError), '')))" +
                                                            "valid = true;" +
                                                    "}" +
                                                    "var messageElt = $get('" + LabelPollFailure.ClientID + "');" +
                                                    "if (messageElt)" +
                                                    "{" +
                                                        "if (valid)" +
                                                            "messageElt.style.display = 'none'; " +
                                                        "else " +
                                                            "messageElt.style.display = 'block';" +
                                                        "messageElt=null;" +
                                                    "}" +
                                                    "return valid;" +
                                                 "}";

            // Each script block has its own key, so registering again on later refreshes or from
            // duplicate panes adds only one copy to the page.
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), "StatisticsTable_refreshMessage", script4, true);
        }

        /// <summary>
        /// Load and display localized strings
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            LabelRefresh.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_50");
            LabelPollFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_53");
        }

        /// <summary>
        /// Indicate whether supervisor view index has been updated
        /// </summary>
        bool m_indexUpdated = false;
        #endregion
    }
}
