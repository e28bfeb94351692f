/*
 * Sets up a full-page report viewer from the query string. A ReportGUID loads saved report
 * parameters from session state, and a RecentGUID with a RecentTitle shows a recent report
 * instead. ReportGUID wins when both are present. If neither is present, or any other step throws,
 * the error is logged and passed to WebController.ReportErrorChild rather than left to escape the
 * page.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Page to host the ReportViewer control when the control is displayed within a new window
    /// </summary>
    public partial class ReportViewerPage : BasePage
    {
        /// <summary>
        /// Pre-Initializes the page
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Page_Load is attached here so it runs when the Load event fires later in the page
            // lifecycle.
            this.Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// Handles the Load event of the Page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                string reportGUID = Request.QueryString["ReportGUID"];
				string recentGUID = Request.QueryString["RecentGUID"];
                string recentReportAllOtherViewsTitle = Request.QueryString["RecentTitle"];
                // ReportGUID is tested first, so when both GUIDs are supplied, RecentGUID and
                // RecentTitle are ignored.
                if (!String.IsNullOrEmpty(reportGUID))
                {
                    //retrieve the report's saved parameters
                    const String PARAMETERS_COLLECTION_PREFIX = "ReportParameter_";
                    // Session entries are keyed by prefix plus GUID; for example, ReportGUID "abc"
                    // looks up "ReportParameter_abc".
                    String key = PARAMETERS_COLLECTION_PREFIX + reportGUID;
                    // The "as" cast yields null both when the key is absent and when it holds
                    // another type, and both cases take the failure branch.
                    ReportSavedParameters reportParms = SessionStateManager.Get(key) as ReportSavedParameters;
                    if (reportParms != null)
                    {
                        ReportViewer1.GenerateGUID = reportGUID;
                        ReportViewer1.ReportSavedParameters = reportParms;

                        ReportViewer1.Title = reportParms.SavedReportName;
                        ReportViewer1.FullPage = true;
                    }
                    else
                    {
                        // Missing parameters only set the failure label and throw nothing, so the
                        // viewer stays unconfigured and nothing is logged.
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
                    }
                }
				else if (!String.IsNullOrEmpty(recentGUID))
                {
                    // This path needs no session lookup; the title comes straight from the query
                    // string and may be null.
                    ReportViewer1.RecentGUID = recentGUID;
                    ReportViewer1.Title = recentReportAllOtherViewsTitle;
                    ReportViewer1.FullPage = true;
                }
                else
                {
                    // Thrown inside the try so it is logged and reported through the same catch as
                    // every other failure.
                    throw new ApplicationException("Invalid report viewer GUID supplied");
                }



            }
            catch (Exception ex)
            {
                // Report and log the error
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
         
        }

        /// <summary>
        /// Returns a fixed help page identifier for this page.
        /// </summary>
        public override int HelpPageID
        {
            get { return 12019; }
        }
    }
}
