/*
 * Shows a waiting page while a report is produced and then sends the browser on to the report
 * viewer. On the first request Page_Load reads the query string and sets up the labels and the
 * client-side cancel script. Render then adds a startup script that posts back through LinkViewer.
 * That postback runs LinkViewer_Click, which redirects to ReportViewer.aspx with the same GUID.
 * CancelViewer is a static page method that client script can call to cancel the report by its
 * GUID.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using System.Threading;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Core;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Services;
using System.ServiceModel;
using ThreadPrioritySetter = Galdevia.CCR.CustomReporting.BusinessLogic.ThreadPrioritySetter;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ReportPending : Page
    {
        #region Local Data Members

        /// <summary>
        /// These fields are refilled from the query string on every request, because page instance
        /// fields do not survive from the first load to the postback.
        /// </summary>
        private string m_generateGUID;
        private string m_recentGUID;
        private string m_recentTitle;
        #endregion

        #region Page and Control Event Handlers

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // check for querystring
                m_generateGUID = Request.QueryString["ReportGUID"];
                // ReportGUID marks a report still being generated. RecentGUID and RecentTitle mark
                // an earlier report that is being recalled.
                m_recentGUID = Request.QueryString["RecentGUID"];
                m_recentTitle = Request.QueryString["RecentTitle"];

                // executed only once - the first time the page is loaded
                if (!IsPostBack)
                {
                    // localised strings in scripts
                    SetUpLocalisedStrings();

                    // With a ReportGUID the pending message and a cancel link are shown. Otherwise
                    // the recall message is shown and cancelling is not offered.
                    if (!string.IsNullOrEmpty(m_generateGUID))
                    {
                        LabelRecall.Visible = false;
                        LabelPending.Visible = true;
                        // cancel button
                        string filePath = SiteMapHelper.CreateSitePath(new Uri("Images/spinner_still.png", UriKind.Relative)).ToString();
                        // ClientID values are used because the rendered element ids differ from
                        // the server ids. The script hides the link, swaps the messages and the
                        // spinner image, and calls cancelViewer with the GUID escaped for a
                        // JavaScript string. It then closes the window and returns false, so the
                        // LinkButton never posts back.
                        LinkCancel.OnClientClick =      "this.style.display='none';\r\n" +
                                                     "var messageElt = $get('" + LabelCancelled.ClientID + "');    \r\n" +
                                                     "if (messageElt)\r\n" + 
                                                     "{\r\n" +
                                                     "   messageElt.style.display = 'block';\r\n" +
                                                     "   messageElt = null;\r\n" +
                                                     "}\r\n" +
                                                     "messageElt = $get('" + LabelPending.ClientID + "');    \r\n" +
                                                     "if (messageElt)\r\n" +
                                                     "{\r\n" +
                                                     "   messageElt.style.display = 'none';\r\n" +
                                                     "   messageElt = null;\r\n" +
                                                     "}\r\n" +
                                                     "var imageElt = $get('" +  ImageSpinner.ClientID + "');\r\n" +
                                                     "if (imageElt)\r\n" +
                                                     "{\r\n" +
                                                     "   imageElt.src='" + filePath +"';\r\n" +
                                                     "}\r\n" +
                                                     "cancelViewer('" + HttpUtility.JavaScriptStringEncode(m_generateGUID) + "'); \r\n" +
                                                     "window.close(); \r\n" +
                                                     "return false;";
                    }
                    else
                    {
                        LabelRecall.Visible = true;
                        LabelPending.Visible = false;
                        LinkCancel.Visible = false;
                    }
                }
                // This runs on every request, including the automatic postback.
                BasePage.RenderClientParseHandler(this.Page);
            }
            catch (Exception ex)
            {
                // Thread aborts are not logged but are still passed to ReportErrorChild.
                if (!(ex is ThreadAbortException))
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                WebController.ReportErrorChild(ex);
            }
        }
        #endregion

        #region LinkButton Handlers
        protected void LinkViewer_Click(object sender, EventArgs e)
        {
            try
            {
                // If both GUIDs are present, ReportGUID wins. Redirect is called with false, so
                // the current request is not ended and goes on running.
                if (!string.IsNullOrEmpty(m_generateGUID))
                {
                    Response.Redirect("ReportViewer.aspx?ReportGUID=" + m_generateGUID, false);
                }
                else if (!string.IsNullOrEmpty(m_recentGUID))
                {
                    // The title is URL-encoded so that spaces or '&' cannot break the query
                    // string.
                    Response.Redirect("ReportViewer.aspx?RecentGUID=" + m_recentGUID + "&RecentTitle=" + HttpUtility.UrlEncode(m_recentTitle), false);
                }
                else
                {
                    // This is caught just below, logged and reported like any other failure.
                    throw new ApplicationException("Invalid report viewer GUID supplied");
                }
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }
        #endregion

        #region WebMethods

        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod(EnableSession = false)]
        public static void CancelViewer(string guid, int random)
        {
            // The thread runs at raised priority only for the length of the cancel call.
            ThreadPrioritySetter priority = new ThreadPrioritySetter(ThreadPriority.Highest);
            try
            {
                if (!string.IsNullOrEmpty(guid))
                {
                    // cancel viewer and delete server side file
                    WebController.CancelReportFileContent(guid);
                }
                else
                {
                    // The caller never sees this error. It is only logged by the catch below.
                    throw new ApplicationException("Unable to cancel report viewer due to invalid GUID");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
            }
            finally
            {
                // Runs in finally, so the priority is reset whether the cancel succeeds or throws.
                priority.Reset();
            }
        }
        #endregion

        #region Page Rendering

        protected override void Render(HtmlTextWriter writer)
        {
            try
            {
                // do it only once (when IsPostBack == False)
                if (!IsPostBack)
                {
                    // For example, the emitted script is "setContent(); __doPostBack(...);". The
                    // postback names LinkViewer and passes event validation, so the next request
                    // raises LinkViewer_Click. Because it is registered only when IsPostBack is
                    // false, the postback itself does not post back again.
                    string launch = "setContent(); " + Page.ClientScript.GetPostBackEventReference(LinkViewer, string.Empty, true) + ";";
                    Page.ClientScript.RegisterStartupScript(GetType(), "postbackScript", launch, true);
                }
                // The startup script has to be registered before base.Render writes out the form.
                base.Render(writer);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }
        #endregion
          /// <summary>
          /// The thread's preferred language must be set from the request before any string
          /// resources are looked up, or the labels come out in the default language.
          /// </summary>
          private void SetUpLocalisedStrings()
        {
            // localised strings in body
            LocalizationHelper.SetThreadPreferredLanguage(Request);
            LabelPending.Text = LocalizationHelper.GetStringResource("REPORT_PENDING");
            LabelRecall.Text = LocalizationHelper.GetStringResource("REPORT_RECALL");
            LinkCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            LabelCancelled.Text = LocalizationHelper.GetStringResource("REPORT_CANCELLED");
        }

    }
}
