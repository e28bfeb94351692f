using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web.UI;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.BusinessLogic;
using ReportSavedParameters = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Implements the generic report viewer control.
    /// </summary>
    public partial class CustomReportViewer : System.Web.UI.UserControl, IReportViewer
    {
        #region private constants

        /// <summary>
        /// These ViewState keys carry the report request across postbacks of the control.
        /// </summary>
        private const string m_viewstateGenerateGUIDKey = "GenerateGUID";
        private const string m_viewstateRecentGuidKey = "RecentGUID";
        private const string m_viewstateReportSavedParametersGuidKey = "ReportSavedParameters";
        private const string m_viewstateStatisticGroupsKey = "StatisticGroups";
        private const string m_viewstateTitleKey = "Title";
        private const double MILLISECONDS_IN_SECOND = 1000.0;
        private const int RESIZE_INITIAL_TIMEOUT_MS = 2000;
        private const string m_recenrReportsFolderName = "recent_custom";
        private const string m_localHostname = "LOCALHOST";
        private const string m_localIP = "127.0.0.1";

        #endregion

        #region private class members

        /// <summary>
        /// This is the default of 7800 seconds. A configured value is read in milliseconds and
        /// divided by 1000, so 60000 gives 60 seconds.
        /// </summary>
        private static readonly int m_requestTimeoutSecs = 7800;
        /// <summary>
        /// These counters are shared by all requests and are changed only with Interlocked. They
        /// are exposed only through the Debug properties.
        /// </summary>
        private static int m_activeReports = 0;
        private static int m_generatingReports = 0;

        #endregion

        #region public methods

        #region override methods

        /// <summary>
        /// Constructor
        /// </summary>
        static CustomReportViewer()
        {
            try
            {
                // A value that is not a number is logged and reported, and the default is kept.
                if (null != System.Configuration.ConfigurationManager.AppSettings["CustomReportingRenderingPageTimeoutMs"])
                {
                    m_requestTimeoutSecs = (int)(Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["CustomReportingRenderingPageTimeoutMs"]) / MILLISECONDS_IN_SECOND);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Register event handlers
            Load += new EventHandler(Page_Load);
            // PreRender runs after the page's Load, so with ForceUpdate a GUID set during the
            // page's load is still rendered.
            PreRender += new EventHandler(Page_PreRender);
            Unload += new EventHandler(Page_Unload);
        }

        #endregion override methods

        #endregion public methods

        #region public properties

        /// <summary>
        /// A debugging function. Not used internally.
        /// </summary>
        public static int DebugActiveReports
        {
            get { return m_activeReports; }
        }

        /// <summary>
        /// A debugging function. Not used internally.
        /// </summary>
        public static int DebugGeneratingReports
        {
            get { return m_generatingReports; }
        }

        /// <summary>
        /// Specifies whether the report control should automatically regenerate output on all page loads.
        /// </summary>
        public bool ForceUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies whether the viewer should occupy the full page (width/height) of its container.
        /// </summary>
        /// 
        public bool FullPage
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the GUID that should be generated. Should be set prior to OnLoad (will
        /// not work if set during OnPreRender or later).
        /// </summary>
        public string GenerateGUID
        {
            // Returns an empty string when the key is not set, never null, so callers can test
            // with IsNullOrEmpty.
            get
            {
                if (ViewState[m_viewstateGenerateGUIDKey] != null)
                {
                    return ViewState[m_viewstateGenerateGUIDKey].ToString();
                }

                return String.Empty;
            }

            set
            {
                ViewState[m_viewstateGenerateGUIDKey] = value;
            }
        }

        /// <summary>
        /// Specifies the GUID of the recent report that should be shown. Should be set prior to OnLoad (will
        /// not work if set during OnPreRender or later).
        /// </summary>
        public string RecentGUID
        {
            get
            {
                if (ViewState[m_viewstateRecentGuidKey] != null)
                {
                    return ViewState[m_viewstateRecentGuidKey].ToString();
                }

                return String.Empty;
            }

            set
            {
                ViewState[m_viewstateRecentGuidKey] = value;
            }
        }

        /// <summary>
        /// Specifies the ReportSavedParameters for the report, to be placed into ViewState.
        /// </summary>
        public ReportSavedParameters ReportSavedParameters
        {
            get
            {
                if (ViewState[m_viewstateReportSavedParametersGuidKey] != null)
                {
                    return ViewState[m_viewstateReportSavedParametersGuidKey] as ReportSavedParameters;
                }
                return null;
            }

            set
            {
                ViewState[m_viewstateReportSavedParametersGuidKey] = value;
            }
        }

        /// <summary>
        /// Specifies the statistic groups for the report, used to determine what UI elements to show/hide.
        /// </summary>
        public Galdevia.CCR.CustomReporting.BusinessLogic.StatisticGroups StatisticGroups
        {
            get
            {
                if (ViewState[m_viewstateStatisticGroupsKey] != null)
                {
                    return (Galdevia.CCR.CustomReporting.BusinessLogic.StatisticGroups)ViewState[m_viewstateStatisticGroupsKey];
                }
                return Galdevia.CCR.CustomReporting.BusinessLogic.StatisticGroups.None;
            }

            set
            {
                ViewState[m_viewstateStatisticGroupsKey] = value;
            }
        }

        /// <summary>
        /// Specifies the name/title of the report, to be placed into ViewState.
        /// </summary>
        public string Title
        {
            get
            {
                if (ViewState[m_viewstateTitleKey] != null)
                {
                    return ViewState[m_viewstateTitleKey].ToString();
                }
                return String.Empty;
            }

            set
            {
                ViewState[m_viewstateTitleKey] = value;
            }
        }

        #endregion public properties

        #region private methods

        /// <summary>
        /// Page_Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Decremented in Page_Unload, so the count covers the whole lifetime of the
                // request.
                Interlocked.Increment(ref m_activeReports);

                WriteClientScripts();
                GenerateReport();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
        }

        /// <summary>
        /// Page_PreRender Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (ForceUpdate)
                {
                    GenerateReport();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
        }

        /// <summary>
        /// Page_Unload Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Unload(object sender, EventArgs e)
        {
            try
            {

            }
            finally
            {
                Interlocked.Decrement(ref m_activeReports);
            }
        }

        /// <summary>
        /// Attempts to generate a new report based on the existing viewstate information. Invoked during page load.
        /// </summary>
        private void GenerateReport()
        {
            try
            {
                if (!string.IsNullOrEmpty(GenerateGUID))
                {
                    Interlocked.Increment(ref m_generatingReports);

                    BasePage basePage = Page as BasePage;
                    if (basePage != null)
                    {
                        // update the basepage timer to accommodate the long running report generation
                        basePage.SetTimeout(m_requestTimeoutSecs);
                    }

                    // grab the url of the custom reporting rendering page
                    string inURL = WebController.GetCustomReportingRenderURL().ToUpper();
                    // The render URL is uppercased so the uppercase loopback constants match.
                    // Loopback hosts are swapped for the host the browser used, so the frame loads
                    // from the client's point of view.
                    inURL = inURL.Replace(m_localHostname, Request.Url.Host).Replace(m_localIP, Request.Url.Host);

                    IFrameViewer.Visible = true;
                    string reportNewFrame = FullPage ? "1" : "0";
                    // ReportSavedParameters must be set whenever GenerateGUID is set, otherwise
                    // this line throws and the error is reported.
                    IFrameViewer.Attributes["src"] = inURL + "?reportkey=" + GenerateGUID + "&reportlanguage=" + ReportSavedParameters.ReportLanguage + "&reportnewframe=" + reportNewFrame;
                    // This counter is not decremented if an exception occurs above.
                    Interlocked.Decrement(ref m_generatingReports);
                }
                else if (!string.IsNullOrEmpty(RecentGUID))
                {
                    string inDir = Server.MapPath(@"~/supervisor/historicalreports/" + m_recenrReportsFolderName + @"/");
                    // Recent reports are kept per user, under a folder named after
                    // SessionState.UserId.
                    string inDir2 = Path.Combine(inDir, SessionState.UserId.ToString());
                    string inFile = Path.Combine(inDir2, RecentGUID);

                    // if the file wasnt deleted
                    if (IsInsideFolder(inDir2, inFile) && File.Exists(inFile))
                    {
                        if (Response.IsClientConnected)
                        {
                            string outFile = SiteMapHelper.CreateSitePath(new Uri(@"Supervisor/HistoricalReports/" + m_recenrReportsFolderName + @"/" + SessionState.UserId.ToString() + @"/" + RecentGUID, UriKind.Relative)).ToString();
                            IFrameViewer.Attributes["src"] = outFile;
                            IFrameViewer.Visible = true;
                        }
                    }
                    else
                    {
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
                        IFrameViewer.Attributes["src"] = string.Empty;
                        IFrameViewer.Visible = false;
                    }
                }
                else
                {
                    IFrameViewer.Attributes["src"] = string.Empty;
                    IFrameViewer.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
        }

        /// <summary>
        /// Writes the JavaScript that resizes the viewer frame to the browser window
        /// </summary>
        private void WriteClientScripts()
        {
            if (FullPage)
            {
                //  Resizes our frame element right to the bottom of the browser window
                string resizeFunctionScript =
                    @"function pageY(elem)
                  {
                      return elem.offsetParent ? (elem.offsetTop + pageY(elem.offsetParent)) : elem.offsetTop;
                  }
                  function resizeFrame()
                  {   
                      var frame = document.getElementById('" + IFrameViewer.ClientID + @"');
                      if (frame)
                      {
                          var height = window.innerHeight || document.body.clientHeight || document.documentElement.clientHeight;
                          height -= pageY(frame) + 10; 
                          height = (height < 0) ? 0 : height;  
                          frame.style.height = height + 'px';
                      }
                  }";

                ScriptManager.RegisterClientScriptBlock(Page, GetType(), ID + "resizeFrame", resizeFunctionScript, true);


                string startupScript =
                    @"var frame = document.getElementById('" + IFrameViewer.ClientID + @"'); 
                  if (frame)
                       frame.onload = resizeFrame;
                  window.onresize = resizeFrame;
                  window.setTimeout('resizeFrame()'," + RESIZE_INITIAL_TIMEOUT_MS + ");";

                ScriptManager.RegisterStartupScript(Page, GetType(), ID + "setupResize", startupScript, true);
            }
        }

        /// <summary>
        /// A trailing separator is added so that a sibling folder like "12" cannot pass as being
        /// inside "1".
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(file).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void ReportError(Exception ex)
        {
            // if this control is being shown by a full page, we need to bubble the error
            // up from the context of a child window, otherwise just bubble it normally
            if (FullPage)
            {
                WebController.ReportErrorChild(ex);
            }
            else
            {
                WebController.ReportError(ex);
            }
        }

        #endregion private methods
    }
}
