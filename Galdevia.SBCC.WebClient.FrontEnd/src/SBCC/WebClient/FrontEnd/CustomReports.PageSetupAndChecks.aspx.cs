/*
 * Prepares the custom reports page: client scripts, the report builder link, download links, input
 * checks and button states. SetupBuilder derives the builder URL from the last configured
 * connection string and probes it over HTTP. The probe runs under a lock, and its result is kept
 * in m_builderAvailable so the probe is skipped once that has a value. WriteClientScripts reads
 * LinkBuilder.NavigateUrl and m_builderHost for the bookmark script, so SetupBuilder needs to run
 * first for those values to be filled in. SetupLinks registers packaged files with ExportToFile
 * and builds URLs to the download page. The Check methods validate entered values, and the Enable
 * methods swap button images and enabled state together.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using ReportSavedParameters = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters;
using ReportParameters = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportParameters;
using ReportList = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportList;
using BrowserType = Galdevia.SBCC.WebClient.BusinessLogic.BrowserSupportChecker.BrowserType;
using System.Threading;
using System.Collections.Generic;
using AjaxControlToolkit;
using System.IO;
using System.Net;

namespace Galdevia.SBCC.WebClient.FrontEnd {
	/// <summary>
	/// Class implementing the Web Control
	/// </summary>
	public partial class CustomReports : BasePage {

        #region page methods

        /// <summary>
        /// Writes the JavaScript to the DOM to solve problems with the accordion control
        /// </summary>
        private void WriteClientScripts()
        {
            // The client function stores the dropped item in TextBoxDropItem, then evaluates the
            // postback reference for LinkDragDrop, so the server receives a LinkDragDrop postback
            // with the value already in the text box.
            string postback = "function postBack(dataitem)" +
                "{" +
                "var clientId = '" + TextBoxDropItem.ClientID + "';" +
                "var client = $get(clientId);" +
                "if (client){ client.value = dataitem; client = null}" +
                "var postbackScript = \"" + this.ClientScript.GetPostBackEventReference(LinkDragDrop, String.Empty) + "\";" +
                "eval(postbackScript);" +
                "}";
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), this.ID + "postback", postback, true);

            // after a timeout, register our call back
            string toggleHandler = "window.setTimeout('registerAccordionPaneChanged()', " + ACCORDION_EVENT_SETUP_DELAY_MS + ");";
            // The delay gives the accordion extender time to exist on the client. If $find still
            // returns nothing when the timer fires, no pane-change handler is attached.
            ScriptManager.RegisterStartupScript(Page, GetType(), "expandSetupScript", toggleHandler, true);

            // Used during drag and drop UI events
            string airbrushUpClosed = SiteMapHelper.CreateSitePath(new Uri("Images/09_twirler_closed.png", UriKind.Relative)).ToString();
            // All four image paths are resolved to site paths on the server, so the generated
            // script holds absolute image URLs.
            string airbrushUpClosedRollover = SiteMapHelper.CreateSitePath(new Uri("Images/09_twirler_closed_rollover.png", UriKind.Relative)).ToString();
            string airbrushDownOpened = SiteMapHelper.CreateSitePath(new Uri("Images/09_twirler_opened.png", UriKind.Relative)).ToString();
            string airbrushDownOpenedRollover = SiteMapHelper.CreateSitePath(new Uri("Images/09_twirler_opened_rollover.png", UriKind.Relative)).ToString();

            // For pane 0, the saved-reports image shows as opened and the recent-reports image as
            // closed. Pane 1 reverses this, and any other index shows both closed. After that, the
            // selected index is passed to setActivePane. setAccordionPane lets other script select
            // a pane by index.
            string accordionscript =    "function registerAccordionPaneChanged()\r\n" +
                                        "{  \r\n" +
                                        "   var accCtrl = $find('" + AccordionMenu.ClientID + "_AccordionExtender'); \r\n" +
                                        "   if (accCtrl)\r\n" +
                                        "   { \r\n" +
                                        "      accCtrl.add_selectedIndexChanged(onAccordionPaneChanged);  \r\n" +
                                        "      accCtrl=null;\r\n" +
                                        "   }\r\n" +
                                        "}\r\n" +
                                        "function onAccordionPaneChanged(sender, eventArgs)\r\n" +
                                        "{\r\n" +
                                        "    var imgSaved = $get('" + ImageSavedReports.ClientID + "');\r\n" +
                                        "    var imgRecent = $get('" + ImageRecentReports.ClientID + "'); \r\n" +
                                        "    if (imgSaved && imgRecent)\r\n" +
                                        "    {\r\n" +
                                        "       var selPane = sender.get_SelectedIndex(); \r\n" +
                                        "       if (0 == selPane)\r\n" +  // Saved Report
                                        "       {\r\n" +
                                        "          imgSaved.src = '" + airbrushDownOpened + "'; \r\n" +
                                        "          imgSaved.onmouseover = new function() { \"this.src = '" + airbrushDownOpenedRollover + "';\"; }\r\n" +
                                        "          imgSaved.onmouseout = new function() { \"this.src = '" + airbrushDownOpened + "';\"; }\r\n" +
                                        "          imgRecent.src = '" + airbrushUpClosed + "'; \r\n" +
                                        "          imgRecent.onmouseover = new function() { \"this.src = '" + airbrushUpClosedRollover + "';\"; }\r\n" +
                                        "          imgRecent.onmouseout = new function() { \"this.src = '" + airbrushUpClosed + "';\"; }\r\n" +
                                        "       }\r\n" +
                                        "       else if (1 == selPane)\r\n" + // Recent Reports
                                        "       {\r\n" +
                                        "          imgSaved.src = '" + airbrushUpClosed + "'; \r\n" +
                                        "          imgSaved.onmouseover = new function() { \"this.src = '" + airbrushUpClosedRollover + "';\"; }\r\n" +
                                        "          imgSaved.onmouseout = new function() { \"this.src = '" + airbrushUpClosed + "';\"; }\r\n" +
                                        "          imgRecent.src = '" + airbrushDownOpened + "'; \r\n" +
                                        "          imgRecent.onmouseover = new function() { \"this.src = '" + airbrushDownOpenedRollover + "';\"; }\r\n" +
                                        "          imgRecent.onmouseout = new function() { \"this.src = '" + airbrushDownOpened + "';\"; }\r\n" +
                                        "       }\r\n" +
                                        "       else\r\n" +
                                        "       {\r\n" +
                                        "          imgSaved.src = '" + airbrushUpClosed + "'; \r\n" +
                                        "          imgSaved.onmouseover = new function() { \"this.src = '" + airbrushUpClosedRollover + "';\"; }\r\n" +
                                        "          imgSaved.onmouseout = new function() { \"this.src = '" + airbrushUpClosed + "';\"; }\r\n" +
                                        "          imgRecent.src = '" + airbrushUpClosed + "'; \r\n" +
                                        "          imgRecent.onmouseover = new function() { \"this.src = '" + airbrushUpClosedRollover + "';\"; }\r\n" +
                                        "          imgRecent.onmouseout = new function() { \"this.src = '" + airbrushUpClosed + "';\"; }\r\n" +
                                        "       } \r\n" +
                                        "       setActivePane(selPane);   \r\n" +
                                        "       imgSaved=null;\r\n" +
                                        "       imgRecent=null;                                        \r\n" +
                                        "    }\r\n" +
                                        "}\r\n" +
                                        "function setAccordionPane(selPane)\r\n" +
                                        "{\r\n" +
                                        "    var accCtrl = $find('" + AccordionMenu.ClientID + "_AccordionExtender'); \r\n" +
                                        "    if (accCtrl)\r\n" +
                                        "    { \r\n" +
                                        "        accCtrl.set_SelectedIndex(selPane);\r\n" +
                                        "        accCtrl=null;\r\n" +
                                        "    }\r\n" +
                                        "}\r\n";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "expandHandlerScript", accordionscript, true);

            // Single quotes in the localized warning are escaped because the text is placed inside
            // a single-quoted JavaScript literal.
            string warningMsg = LocalizationHelper.GetStringResource("WARNING_MESSAGE_30");
            // The bookmark target and title are baked in from LinkBuilder.NavigateUrl and
            // m_builderHost as they are when this method runs.
            string bookmarkscript =
                "function bookmark()\r\n" +
                "{  \r\n" +
                "   var bookmarkurl='" + LinkBuilder.NavigateUrl + "';\r\n" +
                "   var bookmarktitle='Microsoft Report Builder at " + m_builderHost + "';\r\n" +
                "   if (window.sidebar)\r\n" + // firefox
                "       window.sidebar.addPanel(bookmarktitle, bookmarkurl, '');\r\n" +
                "   else if (document.all)\r\n" + // IE
                "       window.external.AddFavorite(bookmarkurl,bookmarktitle);\r\n" +
                "   else\r\n" + // other
                "       alert('" + warningMsg.Replace("'", @"\'") + "');" +
                "}";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "bookmarkScript", bookmarkscript, true);

            LinkBookmark.NavigateUrl = "javascript:bookmark();";

            // Every browser type except IE desktop and Netscape desktop gets the bookmark link
            // hidden.
            BrowserType browserType = BrowserSupportChecker.GetBrowserType(this.Request.Browser);
            if (browserType != BrowserType.IE_Desktop && browserType != BrowserType.Netscape_Desktop)
            {
                LinkBookmark.Visible = false;
            }
        }

        /// <summary>
        /// Prepares the link to the Report Builder application
        /// </summary>
        private void SetupBuilder()
        {
            // by default, use the link from calling machine, this should work for local installations
            LinkBuilder.NavigateUrl = "http://localhost/" + m_reportServerDirectory + "_SQLEXPRESS" + m_reportingAppV3URL;
            LinkBuilder.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_135");
            LinkBookmark.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_138");
            LinkBuilder.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_7");
            LinkBookmark.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_8");

            // this is used for error messages
            m_builderHost = Environment.MachineName;

            // fixup the link if the db is found to be remote
            if (ConfigurationManager.ConnectionStrings.Count > 0)
            {
                // Only the last connection string in the configuration collection is inspected. It
                // is lowercased, so the host name parsed from it is lowercase too.
                string connString = ConfigurationManager.ConnectionStrings[ConfigurationManager.ConnectionStrings.Count - 1].ConnectionString.ToLower();
                int idx = connString.IndexOf("data source=");
                if (-1 != idx)
                {
                    // Example: "data source=dbhost\inst;initial catalog=x" gives "dbhost\inst"
                    // after the ";" cut.
                    string instance = connString.Substring(idx + ("data source=".Length));
                    idx = instance.IndexOf(";");
                    if (-1 != idx)
                    {
                        instance = instance.Substring(0, idx);
                    }
                    string instanceURLSuffix = null;
                    idx = instance.IndexOf(@"\");
                    if (-1 != idx)
                    {
                        instanceURLSuffix = instance.Substring(idx + (@"\".Length));
                        instance = instance.Substring(0, idx);
                    }
                    // "(local)" is first mapped to "localhost", so it can then match the
                    // local-name check below.
                    if (instance.ToLower().Equals("(local)"))
                    {
                        instance = "localhost";
                    }
                    // A loopback name or IP is replaced by the machine name, so the link works for
                    // browsers on other machines. m_builderHost follows this value for the
                    // bookmark title.
                    if (m_localHostname.ToLower().Equals(instance) || m_localIP.Equals(instance))
                    {
                        instance = Environment.MachineName;
                    }
                    // Without an instance suffix, the directory is used with no "_" suffix. With
                    // no data source in the string, the default localhost "_SQLEXPRESS" link set
                    // above stays.
                    if (!string.IsNullOrEmpty(instanceURLSuffix))
                    {
                        LinkBuilder.NavigateUrl = "http://" + instance + "/" + m_reportServerDirectory + "_" + instanceURLSuffix + m_reportingAppV3URL;
                    }
                    else
                    {
                        LinkBuilder.NavigateUrl = "http://" + instance + "/" + m_reportServerDirectory + m_reportingAppV3URL;
                    }
                    m_builderHost = instance;
                }
            }

            // determine if the target machine has a handler mapping defined (not default handlers).
            // this code should run on one thread, the others should wait for completion and use cached value
            lock (m_builderAvailableLock)
            {
                // Once m_builderAvailable has a value, no further HTTP probe is made here. Later
                // calls only read the stored result and m_builderDowngrade.
                if (!m_builderAvailable.HasValue)
                {
                     // don't bother checking for builder if db is not at least 10.5
                    string dbVersion = WebController.GetDatabaseVersion();
                    // The probe runs only for database versions starting with "10.5" or "11."; any
                    // other version is marked unavailable without a request.
                    if (dbVersion.StartsWith("10.5") || dbVersion.StartsWith("11."))
                    {
                       m_builderAvailable = DetermineIfBuilderAvailable(LinkBuilder.NavigateUrl);
                    }
                    else
                    {
                        m_builderAvailable = false;
                    }
                    // Reached when the result is false, including every version not probed above.
                    // Only a version starting with "10.0" then gets a second probe against the
                    // m_reportingAppV2URL path. A success there sets m_builderDowngrade.
                    if (!m_builderAvailable.GetValueOrDefault() && m_builderAvailable.HasValue && dbVersion.StartsWith("10.0"))
                    {
                        // fallback to the 3.0 version if 3.5 isnt available
                        LinkBuilder.NavigateUrl = LinkBuilder.NavigateUrl.Replace(m_reportingAppV3URL, m_reportingAppV2URL);
                        m_builderAvailable = DetermineIfBuilderAvailable(LinkBuilder.NavigateUrl);
                        // the older report builder version is the one that works
                        if (m_builderAvailable.GetValueOrDefault() && m_builderAvailable.HasValue)
                        {
                           m_builderDowngrade = true;
                        }
                    }
                }
            }

            // Unavailable: both links are hidden and LabelBuilder is shown instead.
            if (!m_builderAvailable.GetValueOrDefault() && m_builderAvailable.HasValue)
            {
                LinkBuilder.Visible = false;
                LinkBookmark.Visible = false;
                LabelBuilder.Visible = true;
            }
            else if (m_builderDowngrade)
            {
                // Each call rebuilds the link with the m_reportingAppV3URL path, so the stored
                // downgrade decision is applied again here, along with the alternate link texts
                // and tooltips.
                LinkBuilder.NavigateUrl = LinkBuilder.NavigateUrl.Replace(m_reportingAppV3URL, m_reportingAppV2URL);
                LinkBuilder.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_136");
                LinkBookmark.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_137");
                LinkBuilder.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_9");
                LinkBookmark.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_10");
            }
        }

        /// <summary>
        /// Prepares the download links to Report Builder application and base report archive
        /// </summary>
        private void SetupLinks()
        {
            // links to report builder and base report archive
            string exportToFileUrl;
            string basereportFile;

            string contextPath = Server.MapPath("~");
            Uri currentPage = this.Request.Url;
            string host = currentPage.Host.ToUpper();
            int pageport = currentPage.Port;
            if (m_localHostname.Equals(host) || m_localIP.Equals(host))
            {
                // localhost breaks for remote clients
                host = Environment.MachineName;
            }
            // The path is lowercased before the replace, so the match does not depend on the case
            // used in the request. Example: "/app/Supervisor/HistoricalReports/CustomReports.aspx"
            // becomes "/app/Download/ExportToFile.aspx".
            string exportToFile = currentPage.PathAndQuery.ToLower()
                .Replace("supervisor/historicalreports/customreports.aspx", "Download/ExportToFile.aspx");
            exportToFileUrl = currentPage.Scheme + "://" + host + ":" + pageport + exportToFile;
            basereportFile = Path.Combine(contextPath, "Supervisor\\HistoricalReports\\RDL\\CCR Base and Sample Custom Reports.zip");
            if (File.Exists(basereportFile))
            {
                // The returned key identifies the registered file in the download URL. The zip
                // name is URL-encoded because it contains spaces.
                string key = ExportToFile.RegisterFileForDownload(basereportFile);
                LinkBaseReport.NavigateUrl = exportToFileUrl + "?filekey=" + key + "&filename=" + Server.UrlEncode("CCR Base and Sample Custom Reports.zip");
            }
            else
            {
                // A missing file hides the link instead of offering a broken download.
                LinkBaseReport.Visible = false;
            }

            // Link to the reporting extension dll file 
            string assemblyFile = Path.Combine(contextPath, "Supervisor\\HistoricalReports\\bin\\GaldeviaIPOCCRCustomReporting.dll");
            // Unlike the zip link, this one is also made visible explicitly when the file exists.
            if(File.Exists(assemblyFile))
            {
                string key = ExportToFile.RegisterFileForDownload(assemblyFile);
                LinkAssembly.NavigateUrl = exportToFileUrl + "?filekey=" + key + "&filename=GaldeviaIPOCCRCustomReporting.dll";
                LinkAssembly.Visible = true;
            }
            else
            {
                LinkAssembly.Visible = false;
            }

            return;
        }


        /// <summary>
        /// Treats the builder as available when any HTTP response arrives, other than 404 or 503.
        /// Failures without an HTTP response count as unavailable, such as timeouts or name
        /// resolution errors, as do non-web exceptions. Every unavailable case is logged as a
        /// warning.
        /// </summary>
        private static bool DetermineIfBuilderAvailable(string url)
        {
            bool reportBuilderReady = false;
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Method = "GET";
                request.ContentLength = 0;
                // WebRequest.Timeout is in milliseconds, so BUILDER_CONNECTION_TIMEOUT bounds how
                // long the probe, which runs under the lock, can hold it.
                request.Timeout = BUILDER_CONNECTION_TIMEOUT;
                WebResponse response = request.GetResponse();
                if (null != response)
                {
                    // The response is only closed; its body is never read, because success alone
                    // decides availability.
                    using (response)
                    {
                        response.Close();
                    }
                }
                reportBuilderReady = true;
            }
            catch (Exception excepted)
            {
                WebException we = excepted as WebException;
                if (null != we)
                {
                    // A WebException carries an HttpWebResponse when the server answered with an
                    // error status. That means it is reachable.
                    HttpWebResponse hwr = we.Response as HttpWebResponse;
                    if (null != hwr)
                    {
                        if ((hwr.StatusCode == HttpStatusCode.NotFound) || (hwr.StatusCode == HttpStatusCode.ServiceUnavailable))
                        {
                            // 404 - not found (missing handler mapping); 503 - unavailable, i.e. builder is stopped
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Report Builder package is not available: " + hwr.ToString());
                        }
                        else
                        {
                            // Any other error status, for example 401 or 500, still proves the
                            // server answered, so the builder is reported ready.
                            reportBuilderReady = true;
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Report Builder package is not available: " + we.ToString());
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Report Builder package is not available: " + excepted.ToString());
                }
            }
            return reportBuilderReady;
        }

        /// <summary>
        /// Checks whether a saved report with the given name already exists
        /// </summary>
        private bool CheckExistingReportName(string reportName, out int parameterId)
        {
            // Returns the id of the first saved report whose trimmed name matches exactly,
            // case-sensitively. Otherwise it returns false with parameterId set to -1.
            bool exists = false;
            parameterId = -1;
            ReportList.SavedReportsDataTable savedReports = GetSavedReportsList(false);
            foreach (ReportList.SavedReportsRow row in savedReports.Rows) {
                if (row.SavedReportName.Trim() == reportName.Trim()) {
                    exists = true;
                    parameterId = row.ReportParameterId;
                    break;
                }
            }
            return exists;
        }

        /// <summary>
        /// Checks to see if the threshold values are correct
        /// </summary>
        private bool CheckThresholds()
        {
            bool valid = true;

            // Both values must parse as Int16; non-numeric text or anything outside -32768..32767
            // throws. Equal values pass. Example: ASA 20 with lost calls 30 fails, while 30 with
            // 20 passes.
            if (Convert.ToInt16(DDLASAThreshold.Text) < Convert.ToInt16(DDLLostCallsThreshold.Text)) {
                valid = false;
            }

            return (valid);
        }

        /// <summary>
        /// Checks to see if the Report Start and End time are correct when the Working Hours
        /// Start and End Time cross the midnight boundry. An error message appears if the
        /// Report Start and End time are the same date before midnight
        /// </summary>
        private bool CheckReportTimes()
        {
            bool valid = true;
            // Only a working-hours range that wraps past midnight is checked, for example start
            // 22:00 and end 06:00. Without a master page, or if either report date box is missing,
            // the result stays valid.
            if (Convert.ToDateTime(TextBoxWorkingHoursStart.Text) > Convert.ToDateTime(TextBoxWorkingHoursEnd.Text) && Master != null) {
                // Get a reference to the start time, end time and the label
                TextBox workingStart = Master.FindControl("TextBoxReportRangeFromDate") as TextBox;
                TextBox workingEnd = Master.FindControl("TextBoxReportRangeToDate") as TextBox;
                if (workingStart != null && workingEnd != null) {
                    // Check for a valid report start and end time
                    if (workingStart.Text.Length > DATE_MAX_LENGTH
                        || workingEnd.Text.Length > DATE_MAX_LENGTH
                        || DateTime.Parse(workingStart.Text).Equals(DateTime.Parse(workingEnd.Text)))
                    {
                        // Invalid when either report date text is longer than DATE_MAX_LENGTH, or
                        // when both parse to the same DateTime. DateTime.Parse throws on text it
                        // cannot read.
                        valid = false;
                    }
                }
            }
            return (valid);
        }


        #region button management

        /// <summary>
        /// Each Enable method sets image, rollover image and Enabled together. In the disabled
        /// state, the rollover uses the disabled image, so hovering causes no visual change.
        /// </summary>
        private void EnableDelete(bool enable)
        {
            if (enable)
            {
                ButtonDeleteSelected.ImageUrl = "~/Images/09_btn_minus.png";
                ButtonDeleteSelected.RolloverImageUrl = "~/Images/09_btn_minus_rollover.png";
                ButtonDeleteSelected.Enabled = true;
            }
            else
            {
                ButtonDeleteSelected.ImageUrl = "~/Images/09_btn_minus_disabled.png";
                ButtonDeleteSelected.RolloverImageUrl = ButtonDeleteSelected.ImageUrl;
                ButtonDeleteSelected.Enabled = false;
            }
        }
 
        /// <summary>
        /// Same pattern as EnableDelete, applied to ButtonCopySelected with the copy images.
        /// </summary>
        private void EnableCopy(bool enable)
        {
            if (enable)
            {
                ButtonCopySelected.ImageUrl = "~/Images/09_btn_copy.png";
                ButtonCopySelected.RolloverImageUrl = "~/Images/09_btn_copy_rollover.png";
                ButtonCopySelected.Enabled = true;
            }
            else
            {
                ButtonCopySelected.ImageUrl = "~/Images/09_btn_copy_disabled.png";
                ButtonCopySelected.RolloverImageUrl = ButtonCopySelected.ImageUrl;
                ButtonCopySelected.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern, applied to ButtonNewTemplate with the plus images.
        /// </summary>
        private void EnableAdd(bool enable)
        {
            if (enable)
            {
                ButtonNewTemplate.ImageUrl = "~/Images/09_btn_plus.png";
                ButtonNewTemplate.RolloverImageUrl = "~/Images/09_btn_plus_rollover.png";
                ButtonNewTemplate.Enabled = true;
            }
            else
            {
                ButtonNewTemplate.ImageUrl = "~/Images/09_btn_plus_disabled.png";
                ButtonNewTemplate.RolloverImageUrl = ButtonNewTemplate.ImageUrl;
                ButtonNewTemplate.Enabled = false;
            }
        }

        #endregion button management

        #endregion page methods
    }
}
