/*
 * Configures the embedded CustomReportViewer control from the query string so it can show one
 * report in a standalone page. A ReportKey selects new-report generation: the saved parameters are
 * read from session state and copied into the viewer. A RecentGUID instead points the viewer at a
 * previously generated file. If neither key is given, an exception is raised. Every failure is
 * logged and reported through the child-window error path.
 */
using System;
using System.Diagnostics;

using AjaxControlToolkit;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.BusinessLogic;
using ReportSavedParameters = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Standalone page for rendering reports.
    /// </summary>
    public partial class CustomReportViewerPage : BasePage
    {
        #region override methods

        /// <summary>
        /// OnPreInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            // Load is wired in OnPreInit, so this handler runs in the page's Load phase. ASP.NET
            // raises the page's Load before its child controls' Load, so these viewer properties
            // are set before ReportViewer1 calls GenerateReport in its own Page_Load.
            base.OnPreInit(e);
            Load += new EventHandler(Page_Load);
        }

        #endregion override methods

        #region methods

        /// <summary>
        /// Page_Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                string reportKey = Request.QueryString["ReportKey"];
                string recentGuid = Request.QueryString["RecentGUID"];
                string recentTitle = Request.QueryString["RecentTitle"];

                // When both keys are present, ReportKey wins and RecentGUID is ignored.
                if (!string.IsNullOrEmpty(reportKey))
                {
                    // Generate new report
                    string sessionIdentifier = "ReportParameter_" + reportKey;
                    // The parameters must already be in session under "ReportParameter_" plus the
                    // key. If they are missing, the viewer keeps an empty GenerateGUID, its
                    // GenerateReport hides the frame, and only the failure label is shown.
                    ReportSavedParameters reportSavedParams = SessionStateManager.Get(sessionIdentifier) as ReportSavedParameters;
                    if (reportSavedParams != null)
                    {
                        ReportViewer1.GenerateGUID = reportKey;
                        ReportViewer1.ReportSavedParameters = reportSavedParams;
                        ReportViewer1.Title = reportSavedParams.SavedReportName;
                        // FullPage makes the viewer emit its frame-resize scripts and send its own
                        // errors through ReportErrorChild.
                        ReportViewer1.FullPage = true;
                    }
                    else
                    {
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
                    }
                }
                else if (!string.IsNullOrEmpty(recentGuid) )
                {
                    // View the image in the recent folder
                    ReportViewer1.RecentGUID = recentGuid;
                    ReportViewer1.Title = recentTitle;
                    ReportViewer1.FullPage = true;
                }
                else
                {
                    // Raised only so the shared catch below logs it and reports it like any other
                    // failure.
                    throw new ApplicationException("Invalid report viewer GUID supplied");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }

        #endregion methods

        #region properties

        /// <summary>
        /// Makes this page use the custom report viewer help page.
        /// </summary>
        public override int HelpPageID
        {
            get { return (int)HelpPages.CustomReportViewer; }
        }

        #endregion properties
    }
}
