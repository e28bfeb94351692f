/*
 * Builds a full-page preview of a custom report from data the caller left in session state.
 * Page_Load, subscribed in OnPreInit, reads a PreviewData object stored under "CustomPreview_"
 * plus the Key query-string value. It registers that object's report file and statistic groups for
 * rendering with fixed, preview-only standard parameters. It then points ReportViewer1 at the GUID
 * that registration returns. If no PreviewData was stored under that key beforehand, or any step
 * throws, the error is logged and passed to WebController.ReportErrorChild instead.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using AjaxControlToolkit;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Custom report preview page
    /// </summary>
    public partial class CustomPreview : BasePage
    {
        #region Protected methods

        /// <summary>
        /// Initialize the page
        /// </summary>
        /// <param name="e">Event argument</param>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Subscribing here, before the Load phase, ensures Page_Load runs for this request and
            // configures the viewer.
            this.Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// Load a page
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Any failure below, including missing session data, falls to the catch, which leaves
            // ReportViewer1 unconfigured for this request.
            try
            {
                // Retrieve the preview data 
                PreviewData data = SessionStateManager.Get("CustomPreview_" + Request.QueryString["Key"]) as PreviewData;

                // A missing or expired key, or a session entry of another type (the 'as' cast then
                // yields null), ends here.
                if (null == data)
                    throw new ApplicationException("Invalid preview data object supplied");

                // Set time span
                StandardParameters standardParameters = new StandardParameters
                {
                    StartDate = DateTime.Now, // Dummy time
                    EndDate = DateTime.Now, // Dummy time
                    StartHours = "00:00",
                    EndHours = "00:00",
                    IncludeSaturdays = false,
                    IncludeSundays = false,
                    IncludeInternalCalls = false,
                    AnswerThreshold = 0,
                    LostThreshold = 0,
                    MinTalkThreshold = 0,
                    MaxTalkThreshold = 0,
                    PreviewOnly = true
                };
                // Of the wizard's choices, only the report language goes into the viewer's saved
                // parameters; the title is set separately below.
                Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters reportSavedParameters = 
                                                    new Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters
                                                    {
                                                        ReportLanguage = data.WizardResult.Language
                                                    };
                // Register report for rendering
                string guid = WebController.RegisterReportForRendering(data.FilePath, standardParameters, data.StatisticGroups, null,
                                                                        SessionState.UserId, data.WizardResult.Title, data.WizardResult.Title,
                                                                        false);



                // The GUID links the viewer to the rendering registered above, so this assignment
                // must follow the registration call.
                ReportViewer1.GenerateGUID = guid;
                // Without these saved parameters, the viewer would not receive the language chosen
                // in the wizard.
                ReportViewer1.ReportSavedParameters = reportSavedParameters;
                ReportViewer1.Title = data.WizardResult.Title;
                ReportViewer1.FullPage = true;
            }
            catch (Exception ex)
            {
                // The full exception text, including its stack trace, is logged before the error
                // is reported.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                // Report the error
                WebController.ReportErrorChild(ex);
            }
        }

        #endregion

        #region Internal classes

        /// <summary>
        /// Preview data
        /// </summary>
        internal class PreviewData
        {
            #region Internal properties

            /// <summary>
            /// Retrieve or specify file path name
            /// </summary>
            internal string FilePath
            {
                get;
                set;
            }

            /// <summary>
            /// Retrieve or specify statistics groups
            /// </summary>
            internal StatisticGroups StatisticGroups
            {
                get;
                set;
            }

            /// <summary>
            /// Retrive or specify wizard result
            /// </summary>
            internal WizardResult WizardResult
            {
                // Page_Load reads both Title and Language from this object, so a null WizardResult
                // throws there and is reported as an error.
                get;
                set;
            }

            #endregion
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retrieve the context-sensitive help identifier for this page
        /// </summary>
        public override int HelpPageID
        {
            get
            {
                // This is a fixed context-help identifier for this page and overrides the base
                // page's value.
                return 2013;
            }
        }

        #endregion
    }
}
