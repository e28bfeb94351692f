/*
 * Shows a localized "pending" page for a custom report, then moves the browser on to the report
 * viewer. On a first request, Page_Load takes the report key and language from the query string,
 * sets the thread culture, fills in the labels and builds the client-side cancel script. Render
 * then adds a startup script that calls setContent() and posts straight back through LinkViewer,
 * whose click handler redirects to RenderReport.aspx with the same key and language. Cancelling
 * goes through the static CancelViewer page method, which sets a flag on the matching
 * RenderingManager entry. Errors other than thread aborts are traced and, in the instance
 * handlers, written into LabelPending. TRACE is defined so that calls to the
 * TraceSource.TraceEvent method, which is conditional on that symbol, are compiled.
 */
#define TRACE

using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService
{
    public partial class RenderPending : BasePage
    {
        /// <summary>
        /// Shared by all requests. Event ids 700 to 703 tell which handler logged the error.
        /// </summary>
        private static readonly TraceSource m_trace = new TraceSource("CustomReportingService", SourceLevels.All);

        private const string PAGE_NAME = "RenderPending.aspx";

        private const string DEFAULT_CULTURE_LANGUAGE = "en-US";

        /// <summary>
        /// Refilled from the query string on every request, the postback included, so
        /// LinkViewer_Click and Render see it. It is null when ReportKey is missing.
        /// </summary>
        private string m_generateKey;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Page_Load is attached to Load here, so it runs on every request, including the
            // postback raised by LinkViewer.
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Read before the IsPostBack check, because the postback handler LinkViewer_Click
                // also needs the key.
                m_generateKey = Request.QueryString["ReportKey"];
                
                if (!IsPostBack)
                {
                    // Set the language culture to use the logged-in user preference
                    string reportLanguage = Request.QueryString["ReportLanguage"];
                    // If missing default to US
                    if (String.IsNullOrEmpty(reportLanguage))
                    {
                        reportLanguage = DEFAULT_CULTURE_LANGUAGE;
                    }
                    // The culture has to be set before SetUpLocalisedStrings, or the resources
                    // would resolve in the thread's previous language.
                    LocalizationHelper.SetThreadSpecificLanguage(reportLanguage);
                    SetUpLocalisedStrings();

                    if (!String.IsNullOrEmpty(m_generateKey))
                    {
                        LabelPending.Visible = true;

                        bool reportNewFrame = false;
                        string newFrame = Request.QueryString["ReportNewFrame"];
                        // Only the exact text "1" counts. "true" or "yes" leave reportNewFrame
                        // false.
                        if (!String.IsNullOrEmpty(newFrame) && newFrame.Equals("1"))
                            reportNewFrame = true;
                            
                        string spinnerStillPath = Request.Url.AbsoluteUri.ToLower().Replace(PAGE_NAME.ToLower(), "Images/spinner_still.png");
                        // When the link is clicked, the script hides the link, shows
                        // LabelCancelled, hides LabelPending, swaps the spinner for a still image
                        // and calls cancelViewer with the key. Server ClientIDs are put into the
                        // script so $get finds the rendered elements.
                        string cancelClientScript = 
                                                           @"this.style.display='none';
                                                            var messageElt = $get('" + LabelCancelled.ClientID + @"');    
                                                            if (messageElt)
                                                            {
                                                               messageElt.style.display = 'block';
                                                               messageElt = null;
                                                            }
                                                            messageElt = $get('" + LabelPending.ClientID + @"');    
                                                            if (messageElt)
                                                            {
                                                               messageElt.style.display = 'none';
                                                               messageElt = null;
                                                            }
                                                            var imageElt = $get('" + ImageSpinner.ClientID + @"');
                                                            if (imageElt)
                                                            {
                                                               imageElt.src='" + HttpUtility.JavaScriptStringEncode(spinnerStillPath) + @"';
                                                            }
                                                            cancelViewer('" + HttpUtility.JavaScriptStringEncode(m_generateKey) + "');";
                        
                        if (reportNewFrame)
                        {
                            // A page opened in a new frame closes itself after cancelling.
                            cancelClientScript += " window.close();";
                        }
                        
                        // Returning false stops the LinkButton's own postback, so cancelling stays
                        // client-side.
                        cancelClientScript += " return false;";
                        
                        LinkCancel.OnClientClick = cancelClientScript;
                    }
                    else
                    {
                        // Without a key there is nothing to cancel, so the pending text and the
                        // cancel link are hidden.
                        LabelPending.Visible = false;
                        LinkCancel.Visible = false;
                    }
                }

                // Render parse error client script
                RenderPending.RenderClientParseHandler(this);

                // Render initialization client script
                InitializeClientErrorHandling();
                
            }
            catch (Exception ex)
            {
                // ThreadAbortException is skipped, since ending a response can raise it during
                // normal flow.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LabelPending.Text = "A problem was encountered whilst rendering the custom report key '" + HttpUtility.HtmlEncode(m_generateKey) + "' :  " + HttpUtility.HtmlEncode(ex.Message);
                    m_trace.TraceEvent(TraceEventType.Error, 700, "Exception in Page_Load: " + ex.ToString());
                }
            }
        }


        protected void LinkViewer_Click(object sender, EventArgs e)
        {
            try
            {
                if (!String.IsNullOrEmpty(m_generateKey))
                {
                    // Passing false keeps the response from being ended, so no
                    // ThreadAbortException is raised. ReportLanguage is copied as received.
                    Response.Redirect("RenderReport.aspx?ReportKey=" + m_generateKey +
                                        "&ReportLanguage=" + Request.QueryString["ReportLanguage"], false);
                }
                else
                {
                    // An empty key reaches the catch below and is shown in LabelPending.
                    throw new ApplicationException("Invalid report viewer GUID supplied");
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LabelPending.Text = "A problem was encountered whilst rendering the custom report key '" + HttpUtility.HtmlEncode(m_generateKey) + "', ' :  " + HttpUtility.HtmlEncode(ex.Message);
                    m_trace.TraceEvent(TraceEventType.Error, 701, "Exception in LinkViewer_Click: " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Exposed as a JSON page method that script can call. It is static, so no page instance or
        /// session exists, and m_generateKey cannot be used.
        /// </summary>
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        [System.Web.Services.WebMethod(EnableSession = false)]
        public static void CancelViewer(string guid, int random)
        {
            // Raises the thread priority while the call runs. The finally block puts it back.
            ThreadPrioritySetter prioritySetter = new ThreadPrioritySetter(System.Threading.ThreadPriority.Highest);
            try
            {
                if (!String.IsNullOrEmpty(guid))
                {
                    RenderingManager.ReportToRender reportToRender = RenderingManager.Get(guid);

                    if (reportToRender != null)
                    {
                        // Only sets the flag. It does not wait for rendering to stop.
                        reportToRender.CancelGeneration = true;
                    }
                    else
                    {
                        // An unknown key and a finished report both end here. The catch only
                        // traces it, so the caller gets no error back.
                        throw new ApplicationException("Supplied registration key was not valid, unable to cancel report rendering, or report has already completed");
                    }
                }
                else
                {
                    throw new ApplicationException("Unable to cancel report viewer due to invalid GUID");
                }
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    m_trace.TraceEvent(TraceEventType.Error, 702, "Exception in CancelViewer: " + ex.ToString());
                    // Breaks into the debugger only when one is attached.
                    if (Debugger.IsAttached)
                        Debugger.Break();
                }
            }
            finally
            {
                prioritySetter.Reset();
            }
        }
        
        protected override void Render(HtmlTextWriter writer)
        {
            try
            {
                if (!IsPostBack)
                {
                    // On the first render, the script runs setContent() and then posts back as if
                    // LinkViewer had been clicked, which leads to LinkViewer_Click and the
                    // redirect. Passing true registers the postback for event validation.
                    string script = "setContent(); " + this.Page.ClientScript.GetPostBackEventReference(LinkViewer, String.Empty, true) + ";";
                    
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "postbackScript", script, true);
                }

                base.Render(writer);

            } catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LabelPending.Text = "A problem was encountered whilst rendering the custom report key '" + HttpUtility.HtmlEncode(m_generateKey) + "' :  " + HttpUtility.HtmlEncode(ex.Message);
                    m_trace.TraceEvent(TraceEventType.Error, 703, "Exception in Render: " + ex.ToString());
                }
            }
        }
        
        /// <summary>
        /// Must run after the thread culture is set, so the three controls get text in the
        /// requested language.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            LabelPending.Text = LocalizationHelper.GetStringResource("REPORT_PENDING");
            LinkCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            LabelCancelled.Text = LocalizationHelper.GetStringResource("REPORT_CANCELLED");
        }
    }
}
