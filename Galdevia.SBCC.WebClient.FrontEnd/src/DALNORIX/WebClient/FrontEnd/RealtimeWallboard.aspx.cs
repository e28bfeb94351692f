/*
 * Shows a full-page alarms viewer for a supervisor in wallboard mode. The static constructor picks
 * the alarm viewer type from application settings once. Page_Init checks the session role, loads
 * an AlarmViewer user control for the supervisor's first view into the content panel and turns
 * wallboard mode on in the session. Page_Load then sets localized labels, the title for the viewer
 * type, and client-side logoff and help buttons. Close releases the viewer if one was created, and
 * each stage logs and reports its errors instead of throwing them.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using managementService = Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Configuration;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Interaction logic for RealtimeWallboard.aspx.
    /// </summary>
    public partial class RealtimeWallboard : BasePage
    {
        #region Private constants
        
        /// <summary>
        /// Default type of alarms viewer.
        /// </summary>
        private const managementService.AlarmViewerType m_defaultAlarmsViewerType = managementService.AlarmViewerType.ListAllViews;
      
        #endregion Private constants

        #region Private fields

        /// <summary>
        /// Session user id copied in Page_Init and passed to the viewer; stays 0 for a
        /// non-supervisor.
        /// </summary>
        private int m_userId = 0;
        /// <summary>
        /// Set only when InitializeContent loads the viewer, so Close checks it for null.
        /// </summary>
        private AlarmViewer m_alarmsViewer = null;

        #endregion Private fields

        #region Private static fields

        /// <summary>
        /// Shared by all requests; ListAllViews unless the static constructor reads
        /// AlarmsViewerWallboardType.
        /// </summary>
        private static readonly managementService.AlarmViewerType m_alarmsViewerType = managementService.AlarmViewerType.ListAllViews;
        #endregion Private static fields
        #region Initialisation

        /// <summary>
        /// If reading or parsing the setting throws, the error is logged and reported and the field
        /// keeps ListAllViews.
        /// </summary>
        static RealtimeWallboard()
        {            
            try
            {
                if (ConfigurationManager.AppSettings["AlarmsViewerWallboardType"] != null)
                {
                    m_alarmsViewerType = ParseEnum.Parse<managementService.AlarmViewerType>(ConfigurationManager.AppSettings["AlarmsViewerWallboardType"]);
                }
            }
            catch (Exception err)
            {
                LoggingManager.Instance.AddEntry(
                    TraceEventType.Error,
                    err.ToString());

                WebController.ReportErrorChild(err);
            }
        }        

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Page_Init and Page_Load are attached here, so they run in the Init and Load stages
            // of every request.
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);            
        }

        /// <summary>
        /// Initializes the page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(Object sender, EventArgs e)
        {        
            try
            {
                // Only the supervisor role gets the viewer; any other role sees a localized
                // failure message and an information log entry, and no content is loaded.
                if (SessionState.SelectedRole == managementService.UserRole.Supervisor)
                {                        
                    // Obtain user's unique ID from the session
                    m_userId = SessionState.UserId;

                    // Loading the viewer in Init on every request gives this dynamically added
                    // control the same lifecycle as the declared controls.
                    InitializeContent();

                    SessionState.WallboardModeEnabled = true;

                    RenderClientParseHandler(this);
                }
                else
                {
                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_24");
                    LoggingManager.Instance.AddEntry(
                        TraceEventType.Information,
                        "RealtimeWallboard failed",
                        "Reason",
                        "Account is not supervisor");
                }              
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(
                    TraceEventType.Error,
                    ex.ToString());

                WebController.ReportErrorChild(ex);
            }
        }

        /// <summary>
        /// Page load event handler.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {                        
            try
            {
                // Runs even when Page_Init rejected the role, so the labels are still set.
                SetUpLocalisedStrings();
                RenderTitle();

                // Create logoff handlers
                string logoffUriString = SiteMapHelper.CreateSitePath(new Uri("Authenticated/Logoff.aspx",
                    UriKind.Relative)).ToString();

                // Client function that goes to the logoff page resolved from the site path; the
                // button calls it and returns false so the LinkButton does not post back.
                string logoffFunction = @"function navigateLogoff() { window.location.href='" +
                                        logoffUriString +
                                        @"'; }";

                // The navigateLogoff key with this page type registers the script once per page;
                // true wraps it in script tags.
                Page.ClientScript.RegisterClientScriptBlock(GetType(),
                                                            "navigateLogoff",
                                                            logoffFunction,
                                                            true);

                ButtonLogoff.OnClientClick = "navigateLogoff(); return false;";

                InitializeHelp();
                InitializeClientErrorHandling();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(
                    TraceEventType.Error,
                    ex.ToString());

                WebController.ReportErrorChild(ex);
            }
        }
        #endregion Initialisation

        #region Overrides

        public override int HelpPageID
        {
            get
            {
                return 12001;
            }
        }

        /// <summary>
        /// Closes the viewer if Page_Init created one; errors are logged and reported instead of
        /// thrown.
        /// </summary>
        public void Close()
        {
            try
            {
                if (m_alarmsViewer != null)
                {
                    m_alarmsViewer.Close();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(
                    TraceEventType.Error,
                    ex.ToString());

                WebController.ReportErrorChild(ex);
            }
        }

        #endregion Overrides

        #region Private methods

        /// <summary>
        /// Initialise the content for the reports wallboard.
        /// </summary>
        private void InitializeContent()
        {
            // Only the first view is hosted, at index 0; with no views this throws, and Page_Init
            // catches and reports it.
            SupervisorViewsCollection supervisorViews = WebController.GetViewsForSupervisor(m_userId);
            if (supervisorViews.Count > 0)
            {
                AlarmViewer ctl = (AlarmViewer)LoadControl("~/Supervisor/RealtimeReports/AlarmViewer.ascx");
                ctl.ID = "AlarmViewer";

                // Sets the viewer up for wallboard display of this supervisor's first view with
                // the configured viewer type, excluding the system from the host view while
                // enabling updates, the system queue and realtime statistics.
                ctl.UserId = m_userId;
                ctl.HostViewId = supervisorViews[0].ViewId;
                ctl.HostViewIndex = 0;
                ctl.HostViewIncludesSystem = false;
                ctl.ViewerIndex = 0;
                ctl.ViewerType = m_alarmsViewerType;
                ctl.WallboardMode = true;
                ctl.PermitUpdate = true;
                ctl.PermitSystemQueue = true;
                ctl.RealtimeStatistics = true;

                m_alarmsViewer = ctl;

                PanelWallboardContent.Controls.Add(ctl);
            }
            else
            {
                throw new ApplicationException("Supervisor view is invalid");
            }
        }

        private void SetUpLocalisedStrings()
        {
            LabelLogoffText.Text = LocalizationHelper.GetStringResource("LOG_OFF");
            LabelHelpText.Text = LocalizationHelper.GetStringResource("HELP");
        }

        /// <summary>
        /// Renders the title
        /// </summary>
        private void RenderTitle()
        {
            // Picks the title resource for four viewer types; any other type throws, which
            // Page_Load catches and reports, leaving the title unset.
            switch (m_alarmsViewerType)
            {
                case managementService.AlarmViewerType.ActiveAlarms:
                    LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_37");
                    break;
                case managementService.AlarmViewerType.NewAlarms:
                    LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_38");
                    break;
                case managementService.AlarmViewerType.ClearedAlarms:
                    LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_39");
                    break;
                case managementService.AlarmViewerType.AllAlarms:
                    LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_40");
                    break;                
                default:
                    throw new ApplicationException("Unexpected alarm viewer type");
            }
        }


        /// <summary>
        /// Initializes the help.
        /// </summary>
        private new void InitializeHelp()
        {
            // Hides the base method; after the base setup, the help button runs showHelp() on the
            // client and returns false so that no postback happens.
            base.InitializeHelp();
            ButtonHelp.OnClientClick = "showHelp();return false;";
        }
        #endregion Private methods                
    }
}
