/*
 * Shows a localized warning with an OK button that records the browser check in the session and
 * returns home. Meanwhile a status icon in the header is kept current from the browser. A hidden
 * label and a DynamicPopulateExtender are rebuilt on every request. A startup script polls the
 * DynamicPopulateStatus service method at a fixed interval and copies the image URL it returns
 * into ImageStatus. The product version and the polling interval are read once per application
 * domain by the static constructor and shared by all requests.
 */
using System;
using System.Configuration;
using System.Web.UI;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The Mobile Browser Warning page.
    /// </summary>
    public partial class MobileBrowserWarning : BasePage
    {
        // Local to this page unlike 'SystemStatusIntervalMs' used by the realtime viewer
        private const int m_defaultStatusIntervalMs = 10000;
        private static readonly String m_version;
        private static readonly int m_statusIntervalMs;  // 10 secs
        static MobileBrowserWarning()
        {
            // The default is assigned before the try. A missing or unparsable
            // SystemStatusOverallUpdateMs setting, or a failure while reading the version,
            // therefore leaves 10000 ms; a setting of "5000" polls every 5 s. If reading the
            // version throws, m_version stays null and the product label shows the product name
            // followed by a space.
            m_statusIntervalMs = m_defaultStatusIntervalMs;
            try
            {
                m_version = Versioning.ProductVersion;
                if (null != ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"])
                {
                    m_statusIntervalMs = int.Parse(ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }
        /// <summary>
        /// Both handlers are attached during PreInit, before the Init and Load stages fire, so each
        /// runs on every request.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.Init += new EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        /// <summary>
        /// The Page_Init event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // Puts keyboard focus on the OK button once the page loads in the browser.
                AjaxControlToolkit.Utility.SetFocusOnLoad(ButtonOK);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// The Page_Load event handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Label text set here is kept in view state across postbacks, so the localized strings
            // are assigned only on the first request.
            if (!IsPostBack)
            {
                // Populate the display with locally registered strings.
                SetUpLocalisedStrings();
            }

            // RenderSystemStatus runs on every request, postbacks included, because its label and
            // extender are created in code and must be added again each time.
            this.InitializeClientErrorHandling();
            this.RenderSystemStatus();
            BasePage.RenderClientParseHandler(this);
        }

        /// <summary>
        /// Handler for when the user clicks the OK button to continue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The session flag is set before Home so the acknowledged warning is remembered. A
                // ThreadAbortException raised while Home ends the response is ignored.
                SessionState.BrowserCheckPerformed = true;
                WebController.Home();
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        public override int HelpPageID
        {
            get { return 0; }
        }

        private void SetUpLocalisedStrings()
        {
            LabelWarning.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_12");
            ButtonOK.Text = LocalizationHelper.GetStringResource("OK");
            // Appends the product version read in the static constructor.
            ProductName.Text = LocalizationHelper.GetStringResource("PRODUCT_NAME") + " " + m_version;
            LabelStatus.Text = LocalizationHelper.GetStringResource("STATUS");
        }

        /// <summary>
        /// Renders the System Status section
        /// </summary>
        private void RenderSystemStatus()
        {
            // Set up a dynamic populator to populate a label
            // with the single image URL string element for the system status icon
            System.Web.UI.WebControls.Label staticLabel = new System.Web.UI.WebControls.Label();
            // The fixed ID matters because the extender targets the label by ID and the client
            // script finds it by ClientID. The hidden class keeps the raw URL text out of view.
            staticLabel.ID = "LabelStatusResult";
            staticLabel.CssClass = "hidden";
            staticLabel.EnableViewState = false;
            PanelDynamic.Controls.Add(staticLabel);

            AjaxControlToolkit.DynamicPopulateExtender populateExtender = new AjaxControlToolkit.DynamicPopulateExtender();
            populateExtender.ID = "DynamicPopulateStatusExtender";
            populateExtender.BehaviorID = populateExtender.ID;
            // Results are not cached, so every populate asks the service for the current status.
            populateExtender.CacheDynamicResults = false;
            // The client script appends a random number to this empty key, so the key sent is just
            // that number, e.g. "48213", which makes each request distinct.
            populateExtender.ContextKey = String.Empty;  // no context to pass service method!
            populateExtender.ServiceMethod = "DynamicPopulateStatus";
            populateExtender.ServicePath = Global.DynamicAnonymousPage;
            populateExtender.ClearContentsDuringUpdate = false;
            populateExtender.TargetControlID = staticLabel.ID;
            PanelDynamic.Controls.Add(populateExtender);

            // The shared client variables are declared only on the first render. Partial postbacks
            // do not register them again, so the timer handle and pending flag keep their values
            // between updates.
            if (false == IsPostBack)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page,
                                                this.GetType(),
                                                this.ID + "scriptToDynamicallyPopulateStatusHeader",
                                                @"var m_statusTimer = null;
                                                            var m_populateBeh = null;
                                                            var m_renderFn = null;
                                                            var m_renderPending = false;
                                                            var m_imageUrl = null;",
                                                true);
            }
            // The script starts one interval timer and runs a first populate after
            // RealtimeViewer.InitialPopulateDelayMs. populate_status skips while an async postback
            // or an earlier populate is still pending, attaches handle_status to the populated
            // event only once, then marks a request pending. handle_status clears that flag and
            // copies the hidden label's text into the src of ImageStatus, using
            // Images/status-empty.gif when the text is empty.
            String script = @"     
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
                                                                m_populateBeh = $find('" + populateExtender.ID + @"');
                                                            var element = m_populateBeh;
                                                            if (element)
                                                            {  
                                                                var rand = Math.floor(100000*Math.random()); 
                                                                if (null == m_renderFn)
                                                                {
                                                                    m_renderFn = handle_status;  
                                                                    element.add_populated(m_renderFn);                                                                  
                                                                }
                                                                m_renderPending = true;
                                                                element.populate('" + populateExtender.ContextKey + @"' + rand);
                                                                element = null;
                                                            }
                                                        }
                                                        function handle_status()
                                                        {  
                                                            m_renderPending = false; 
                                                            if (null == m_imageUrl)
                                                                m_imageUrl = $get('" + staticLabel.ClientID + @"');
                                                            var label = m_imageUrl; 
                                                            if (label)
                                                            {   
                                                                var contents = label.innerHTML; 
                                                                var image = $get('" + this.ImageStatus.ClientID + @"');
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
            // Registered on every request, partial postbacks included, so the functions are
            // defined again after each update. The null check on m_statusTimer prevents a second
            // interval from starting.
            ScriptManager.RegisterStartupScript(this.Page,
                                this.GetType(),
                                this.ID + "scriptToDynamicallyPopulateStatus",
                                script,
                                true);
        }
    }
}
