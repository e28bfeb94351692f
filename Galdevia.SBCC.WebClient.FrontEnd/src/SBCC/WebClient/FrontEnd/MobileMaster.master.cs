/*
 * Master page for mobile pages that sets up the shared header and client-side behaviour on each
 * request. A static constructor reads the status poll interval from configuration (default 10000
 * ms) and the product version once per application domain. Page_Init fills in localised text and
 * the user name, and registers the navigation and timer-cancelling scripts. It also builds a
 * hidden label and a DynamicPopulateExtender whose script polls the status service and copies the
 * returned image URL into ImageStatus. An inactivity timer set from the session timeout logs the
 * user off when it fires, and PreRender refreshes its update panel when the content page asks for
 * a reset.
 */
using System;
using System.Configuration;
using System.Diagnostics;

using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Mobile Master page.  To render the application we use the Mobile Master (instead of the full site Master)
    /// </summary>
    public partial class MobileMaster : System.Web.UI.MasterPage
    {
        /// <summary>
        /// The status update interval in milliseconds
        /// </summary>
        private const int m_defaultStatusIntervalMs = 10000;

        /// <summary>
        /// The number of milliseconds in a single second
        /// </summary>
        private const int MS_IN_SECOND = 1000;

        /// <summary>
        /// The number of seconds in a single minute
        /// </summary>
        private const int SECONDS_IN_MINUTE = 60;

        /// <summary>
        /// The status update interval in milliseconds
        /// </summary>
        private static readonly int m_statusIntervalMs = m_defaultStatusIntervalMs;

        /// <summary>
        /// The product version
        /// </summary>
        private static readonly string m_version;

        /// <summary>
        /// Initialisation of static properties
        /// </summary>
        static MobileMaster()
        {
            // A failure here is logged and reported without stopping type initialisation. If the
            // parse throws, the interval stays at 10000 ms and m_version stays null, leaving the
            // version label empty.
            try
            {
                if (ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"] != null)
                {
                    // The setting is read as milliseconds; text that is not an integer throws into
                    // the catch.
                    m_statusIntervalMs = int.Parse(ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"]);
                }
                m_version = Versioning.ProductVersion;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Page initialisation
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            // Page_Init is called directly after the base init rather than through the Init event;
            // Load and PreRender are hooked for later.
            base.OnInit(e);
            Page_Init(this, e);
            Load += (Page_Load);
            PreRender += (Page_PreRender);
        }

        /// <summary>
        /// Handle Page.Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                SetUpLocalisedStrings();
                // The user name is rendered only on the first request.
                if (!this.IsPostBack)
                {
                    RenderLogonName();
                }
                // Links, status controls and scripts are rebuilt on every request, postbacks
                // included, because ASP.NET needs dynamic controls to be added again each time.
                RenderLinks();

                RenderSystemStatus();

                BasePage.RenderClientParseHandler(Page);

                InitializeClientErrorHandling();

                WriteClientScripts();

                if (!IsPostBack)
                {
                    // For example, a 20-minute session timeout gives 20 × 1000 × 60 = 1,200,000
                    // ms. The interval is set only on the first request.
                    InactivityTimer.Interval = Global.SessionTimeoutMins * MS_IN_SECOND * SECONDS_IN_MINUTE;
                    InactivityTimer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// On load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Page Pre-render
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                BasePage page = Page as BasePage;
                // Content pages derived from BasePage can ask for a reset. Updating the panel
                // re-renders the timer it contains.
                if ((page != null) && (page.ResetInactivityTimer))
                {
                    this.UpdatePanelInactivityTimer.Update();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Link to full site
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LinkFullSite_Click(object sender, EventArgs e)
        {
            try
            {
                // Records the choice of the full site in session state before the content page
                // redirects.
                SessionState.MobileFullSite = true;
                BasePage page = Page as BasePage;
                if (page != null)
                {
                    page.RedirectNonMobilePage();
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Inactivity timer elapsed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void InactivityTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Fires once Interval milliseconds pass without a reset, and logs the user off
                // with a localised warning.
                Global.Logoff(LocalizationHelper.GetStringResource("WARNING_MESSAGE_15"), this.Request, this.Response);
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }


        /// <summary>
        /// Initialize client error handling (to report client-side errors)
        /// </summary>
        private void InitializeClientErrorHandling()
        {
            BasePage page = Page as BasePage;
            if (page != null)
            {
                page.InitializeClientErrorHandling();
            }
        }

        /// <summary>
        /// Write page client scripts
        /// </summary>
        private void WriteClientScripts()
        {
            string sDash = string.Empty;
            // On the realtime dashboard the cancel function also stops that page's timers and
            // tickers, which must be defined by the dashboard's own script.
            if (Page is MobileRealtimeDashboard)
            {
                sDash = "cancelDashboardTimers(false); cancelDashboardClientTimers(false); stopTickers();";
            }
            // cancelLocalTimers clears the status polling interval and aborts any async postback
            // in progress. navigatePassword and navigateLogoff call it before changing location.
            string sCancelTimersScript6 = 
                        @"function cancelLocalTimers() 
                        {
                            if (null != m_statusTimer) { window.clearInterval(m_statusTimer); m_statusTimer = null; }
                            " + sDash + @"
                            var prm = Sys.WebForms.PageRequestManager.getInstance();
                            if (null != prm) if (prm.get_isInAsyncPostBack()) prm.abortPostBack(); 
                        }";
            ScriptManager.RegisterClientScriptBlock(Page,
                                                    GetType(),
                                                    ID + "scriptToCancelTimers",
                                                    sCancelTimersScript6, true);
        }

        /// <summary>
        /// Render the system status icon
        /// </summary>
        private void RenderSystemStatus()
        {
            // Hidden target label: the extender writes the service result here, and handle_status
            // copies that text into the status image's src.
            Label label = new Label();
            label.ID = "LabelStatusResult";
            label.CssClass = "hidden";
            label.EnableViewState = false;
            this.PanelDynamic.Controls.Add(label);

            DynamicPopulateExtender exStatus = new DynamicPopulateExtender();
            exStatus.ID = "DynamicPopulateStatusExtender";
            exStatus.BehaviorID = exStatus.ID;
            // Caching is off and contents are kept during update, so each poll fetches fresh
            // status without first blanking the label.
            exStatus.CacheDynamicResults = false;
            exStatus.ContextKey = string.Empty;
            exStatus.ServiceMethod = "DynamicPopulateStatus";
            exStatus.ServicePath = Global.DynamicAnonymousPage;
            exStatus.ClearContentsDuringUpdate = false;
            exStatus.TargetControlID = label.ID;
            
            this.PanelDynamic.Controls.Add(exStatus);

            BasePage page = Page as BasePage;

            // The shared client variables are declared on full loads and ordinary postbacks but
            // not during async postbacks, so the values held by the current page survive partial
            // updates.
            if ((!IsPostBack) || ((page != null) && (!page.IsInAsyncPostBack)))
            {
                ScriptManager.RegisterClientScriptBlock(
                    Page, this.GetType(), ID + "scriptToDynamicallyPopulateStatusHeader",
                    @"var m_statusTimer = null;
                        var m_populateBeh = null;
                        var m_renderFn = null;
                        var m_renderPending = false;
                        var m_imageUrl = null;
                        var m_imageElt = null;", true);
            }

            // The interval is created only once, and a single early poll runs after
            // RealtimeViewer.InitialPopulateDelayMs. populate_status skips a poll during an async
            // postback or while the previous request is still pending. It appends a random 0–99999
            // number to the empty context key so each request differs. handle_status clears the
            // pending flag and uses the label's text as the image URL, falling back to the
            // empty-status image.
            string sPopulateStatusScript2 =
                                        @"                                                  
                                                    if (null == m_statusTimer) 
                                                    { 
                                                        m_statusTimer = window.setInterval('populate_status()', " + m_statusIntervalMs.ToString() + @");
                                                    }
                                                    window.setTimeout('populate_status()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); 
                                                    function populate_status()
                                                    { 
                                                        var prm = Sys.WebForms.PageRequestManager.getInstance();
                                                        if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                                        if (true == m_renderPending)
                                                            return;
                                                        if (null == m_populateBeh)
                                                            m_populateBeh = $find('" + exStatus.ID + @"');
                                                        var element = m_populateBeh;
                                                        if (element)
                                                        { 
                                                            var rand = Math.floor(" + 100000 + @"*Math.random()); 
                                                            if (null == m_renderFn)
                                                            {
                                                                m_renderFn = handle_status;
                                                                element.add_populated(m_renderFn); 
                                                            }
                                                            m_renderPending = true;
                                                            element.populate('" + exStatus.ContextKey + @"' + rand);
                                                            element = null;
                                                        }
                                                    }                                                                                                           
                                                    function handle_status()
                                                    {   
                                                        m_renderPending = false;
                                                        if (null == m_imageUrl)
                                                            m_imageUrl = $get('" + label.ClientID + @"');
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

            // Startup scripts are written at the end of the form, after the label and image the
            // script looks up.
            ScriptManager.RegisterStartupScript(
                                Page, this.GetType(),
                                ID + "scriptToDynamicallyPopulateStatus",
                                sPopulateStatusScript2, true);
        }

        /// <summary>
        /// Render the links
        /// </summary>
        private void RenderLinks()
        {
            // Each link's click runs a registered function that cancels local timers before
            // navigating, and "return false" stops the LinkButton's own postback.
            string url = SiteMapHelper.CreateSitePath(new Uri(@"Authenticated/Mobile/MobileChangePassword.aspx", UriKind.Relative)).ToString();
            string clientScriptPassword = "function navigatePassword() { cancelLocalTimers(); window.location.href='" + url + "'; }";
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "navigatePassword", clientScriptPassword, true);
            this.LinkChangePassword.OnClientClick = "navigatePassword(); return false;";

            url = SiteMapHelper.CreateSitePath(new Uri(@"Authenticated/Logoff.aspx", UriKind.Relative)).ToString();
            string clientScriptLogoff = "function navigateLogoff() { cancelLocalTimers(); window.location.href='" + url + "'; }";
            this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "navigateLogoff", clientScriptLogoff, true);
            this.LinkLogoffUser.OnClientClick = "navigateLogoff(); return false;";

        }

        #region Helper methods

        /// <summary>
        /// Sets up the strings of the page according to the users locale
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            this.ProductName.Text = LocalizationHelper.GetStringResource("PRODUCT_NAME");
            // Empty when the static constructor failed before reading the version.
            this.ProducVersion.Text = m_version;
            this.LabelStatus.Text = LocalizationHelper.GetStringResource("STATUS");
            this.LabelChangePasswordText.Text = LocalizationHelper.GetStringResource("CHANGE_PASSWORD");
        }

        /// <summary>
        /// Render the logon/logoff
        /// </summary>
        private void RenderLogonName()
        {
            string name = null;
            // Get the logged user name
            if (SessionState.IsAvailable)
            {
                // SuperAdmin leaves the name empty so it falls back to the authenticated identity
                // below. Supervisors show their full name, and any other role shows the
                // not-logged-on text.
                switch (SessionState.SelectedRole)
                {
                    case UserRole.SuperAdmin:
                        break;
                    case UserRole.Supervisor:
                        Supervisor supervisor = WebController.GetSupervisor();
                        if (supervisor != null)
                        {
                            name = supervisor.FullName;
                        }
                        break;
                    default:
                        name = LocalizationHelper.GetStringResource("NOT_LOGGED_ON");
                        break;
                }
            }

            // If no name was found and the request is not authenticated, LoginUserName is left
            // unchanged.
            if (!string.IsNullOrEmpty(name))
            {
                this.LoginUserName.Text = LocalizationHelper.GetStringResource("LOG_OFF") + " " + name;
            }
            else
            {
                if (Request.IsAuthenticated)
                {
                    this.LoginUserName.Text = LocalizationHelper.GetStringResource("LOG_OFF") + " " + Page.User.Identity.Name;
                }
            }
        }

        #endregion
    }
}
