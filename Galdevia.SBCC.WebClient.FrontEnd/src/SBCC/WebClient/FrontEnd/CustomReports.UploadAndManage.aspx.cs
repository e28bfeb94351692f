/*
 * Serves the custom reports page: users upload report files, then download, configure, delete or
 * generate them. Render gives clickable panels and images client-side "onmouseup" postbacks
 * through hidden LinkButtons, so clicking part of a row raises that button's server event. Uploads
 * are checked, parsed by ReportParser and stored in a per-user folder under
 * CustomReportsFolderName, named from SessionState.UserId. Download, manage and delete act on
 * DataListCustomReports.SelectedIndex, taken as a position in GetCustomReportsList, so that list
 * and the DataList rows must be in the same order. Deletion takes two postbacks:
 * DeleteCustomReport shows a confirmation popup and stores DeleteReportName, then
 * ButtonDeleteCustomOk_Click removes the file, its saved reports, scheduled tasks and recent
 * reports.
 */
#region Using Directives

using System;
using System.IO;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Flan.Controls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using AjaxControlToolkit;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;
using CustomReportsCollection = Galdevia.SBCC.WebClient.BusinessLogic.CustomReportsCollection;
using CustomReportFile = Galdevia.SBCC.WebClient.BusinessLogic.CustomReportFile;
using RecentReportsCollection = Galdevia.SBCC.WebClient.BusinessLogic.RecentReportsCollection;

#endregion

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Custom Reports Page Code
    /// </summary>
    public partial class CustomReports : BasePage
    {
        #region overrides

        /// <summary>
        /// Before the base markup is written, client "onmouseup" handlers are attached so clicks on
        /// row panels and images post back as the matching hidden LinkButton would, and an
        /// automatic postback may be queued. If anything throws, the error is logged and reported
        /// and base.Render is skipped, so what reaches the browser then depends on
        /// WebController.ReportError.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            try
            {
                // When m_renderReport is set, a startup script posts back through LinkView as soon
                // as the page loads in the browser. The appended semicolon turns the postback
                // reference into a complete statement. Registering it with ScriptManager lets it
                // run after partial UpdatePanel postbacks as well as full page loads.
                if (m_renderReport)
                {
                    String clientScript = this.ClientScript.GetPostBackEventReference(this.LinkView, string.Empty, true) + ";";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "postbackScript", clientScript, true);
                }

                // Each saved report item is expected to hold its select LinkButton at child
                // position 1 and its clickable Panel at position 3. Items with too few children,
                // or whose children there are of other types, are skipped by the count check and
                // the as-casts.
                foreach (DataListItem item in DataListSavedReports.Items)
                {
                    if (item.Controls.Count > 2)
                    {
                        LinkButton select = item.Controls[1] as LinkButton;
                        Panel panel = item.Controls[3] as Panel;

                        if (select != null && panel != null)
                        {
                            // Clicking anywhere on the panel posts back as the select LinkButton,
                            // so the row acts like a list entry. The final true argument registers
                            // the reference for event validation, so the postback is accepted.
                            panel.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(select, string.Empty, true));  
                        }
                    }
                }

                // Recent report items use the same child positions and get the same wiring as the
                // saved report items above.
                foreach (DataListItem item in DataListRecentReports.Items)
                {
                    if (item.Controls.Count > 2)
                    {
                        LinkButton select = item.Controls[1] as LinkButton;
                        Panel panel = item.Controls[3] as Panel;

                        if (select != null && panel != null)
                        {
                            panel.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(select, string.Empty, true));
                        }
                    }
                }

                // The file collection is rebuilt from the user's folder at render time so per-row
                // data such as IsWizardCreated can be read while the row buttons are wired.
                string reportFolderPath = Server.MapPath(CustomReportsFolderName);
                string userPath = Path.Combine(reportFolderPath, SessionState.UserId.ToString());
                CustomReportsCollection items = new CustomReportsCollection(new DirectoryInfo(userPath));

                // visibleDelete is true only when the collection and the DataList have the same
                // number of entries. Only then is ReportFiles[count] read as the file behind row
                // count. Example: 4 files and 4 rows let row 2 read ReportFiles[2]; 4 files and 3
                // rows leave every wizard image's tooltip and visibility unchanged.
                bool visibleDelete = false;
                if (items.ReportFiles.Count == DataListCustomReports.Items.Count)
                {
                    visibleDelete = true;
                }

                // count is incremented for every row, including rows whose controls are not found,
                // so it stays aligned with the ReportFiles positions.
                int count = 0;
                foreach (DataListItem item in DataListCustomReports.Items)
                {
                    // Each custom report row carries one hidden LinkButton per command. The images
                    // inside PanelCustomReport forward their clicks to these buttons.
                    LinkButton select = item.FindControl("SelectButtonCustom") as LinkButton;
                    LinkButton manage = item.FindControl("ManageButtonCustom") as LinkButton;
                    LinkButton wizard = item.FindControl("WizardButtonCustom") as LinkButton;
                    LinkButton delete = item.FindControl("DeleteButtonCustom") as LinkButton;
                    LinkButton download = item.FindControl("DownloadButtonCustom") as LinkButton;
                    Panel panel = item.FindControl("PanelCustomReport") as Panel;

                    // All six controls must be found; otherwise the row gets no client handlers.
                    if (select != null && manage != null && wizard != null && delete != null && download != null && panel != null)
                    {
                        // The panel's children are read at fixed odd positions 1, 3, 5, 7, 9 and
                        // 11. The count check guards the layout before these reads.
                        if (panel.Controls.Count > 9)
                        {
                            // Position 1 is the image whose click posts back through the delete
                            // button.
                            RolloverImage rolloverImage = panel.Controls[1] as RolloverImage;
                            if (null != rolloverImage)
                            {
                                rolloverImage.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_14");
                                rolloverImage.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(delete, string.Empty, true));
                            }

                            // Position 3 is the image whose click posts back through the download
                            // button.
                            rolloverImage = panel.Controls[3] as RolloverImage;                            
                            if (null != rolloverImage)
                            {
                                rolloverImage.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_12");
                                rolloverImage.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(download, string.Empty, true));
                            }

                            // Position 5 is the wizard image. When the counts line up,
                            // wizard-created reports get a tooltip and other reports hide the
                            // image. A hidden control is not rendered, so its onmouseup handler
                            // has no effect in that case.
                            rolloverImage = panel.Controls[5] as RolloverImage;
                            if (null != rolloverImage)
                            {
                                if (visibleDelete)
                                {
                                    if (items.ReportFiles[count].IsWizardCreated)
                                    {
                                        rolloverImage.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_17");                                            
                                    }
                                    else
                                    {
                                        rolloverImage.Visible = false;                                            
                                    }
                                }
                                rolloverImage.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(wizard, string.Empty, true));
                            }

                            // No special code for the image at position 7, just let it be the same as the underlying linkbutton to make the menu look like a listcontrol
                            Image image = panel.Controls[7] as Image;
                            if (null != image)
                            {
                                image.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(select, string.Empty, true));
                            }                            

                            // Position 9 is read as any WebControl holding the row text. Clicking
                            // it selects the row, as the image at position 7 does.
                            WebControl textContainerControl = panel.Controls[9] as WebControl;
                            if (null != textContainerControl)
                            {
                                textContainerControl.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(select, string.Empty, true));
                            }                            

                            // Position 11 is the image whose click posts back through the manage
                            // button.
                            rolloverImage = panel.Controls[11] as RolloverImage;
                            if (null != rolloverImage)
                            {
                                rolloverImage.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_13");
                                rolloverImage.Attributes.Add("onmouseup", this.Page.ClientScript.GetPostBackEventReference(manage, string.Empty, true));
                            }
                        }
                    }

                    count++;
                }

                // Direct children of the master page's PanelHistorical are registered for event
                // validation so postbacks they raise are accepted. RegisterForEventValidation is
                // only allowed during rendering, which is why this runs here and not in an event
                // handler.
                if (this.Master != null)
                {
                    Panel panelHistorical = this.Master.FindControl("PanelHistorical") as Panel;
                    if (null != panelHistorical)
                    {
                        foreach (Control control in panelHistorical.Controls)
                        {
                            ClientScript.RegisterForEventValidation(control.UniqueID);
                        }
                    }                    
                }

                // The base render runs last so every attribute and registration made above is
                // included in the output.
                base.Render(writer);
            }
            catch (Exception generalException)
            {
                // Errors are logged with their full text and then passed to
                // WebController.ReportError. The same pattern ends every handler in this class.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        #endregion

        #region Upload Custom Report Methods

        /// <summary>
        /// ButtonUpload Click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonUpload_Click(object sender, EventArgs e)
        {
            // The upload panel is opened. Setting the form enctype to multipart/form-data lets the
            // FileUpload control send file bytes on the next postback. ButtonUploadOK_Click,
            // ButtonUploadCancel_Click and ButtonWizard_Click remove it again when the panel
            // closes.
            try
            {
                PanelUpload.Visible = true;
                this.Page.Form.Attributes["enctype"] = "multipart/form-data";

                // default textbox text value to empty
                TextBoxCustomName.Text = string.Empty;

                // check if user has selected an existing report to overwrite
                if (-1 != DataListCustomReports.SelectedIndex)
                {
                    // get the selected report name
                    List<CustomReportFile> reportsList = GetCustomReportsList();
                    // When a report is selected, its title is put in the name box, so uploading
                    // without changing the title replaces that report in ButtonUploadOK_Click. The
                    // Count check keeps the selected index inside the list returned by
                    // GetCustomReportsList.
                    if (reportsList.Count > DataListCustomReports.SelectedIndex)
                    {
                        // set report name on text-box
                        TextBoxCustomName.Text = reportsList[DataListCustomReports.SelectedIndex].Title;

                        // make file-upload focused
                        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                        // ScriptManager.GetCurrent returns null when the page has no
                        // ScriptManager, so focus is only moved when one exists. With a title
                        // already filled in, the user is taken straight to choosing the file.
                        if (null != scriptManager)
                        {
                            scriptManager.SetFocus(FileCustom);
                        }
                    }
                }
                else
                {
                    // make textbox focused
                    ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                    // With no selection, the user must type a new title first, so focus goes to
                    // the name box.
                    if (null != scriptManager)
                    {
                        scriptManager.SetFocus(TextBoxCustomName);
                    }
                }

                // clear the datalist selected item
                DataListCustomReports.SelectedIndex = -1;
                // The selection is cleared and the sidebar hidden only after the selected title
                // has been read, so the upload form is shown on its own.
                PanelSideBar.Visible = false;
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        /// <summary>
        /// ButtonUploadOk Click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonUploadOK_Click(object sender, EventArgs e)
        {
            // Checks run in this order: file present, title not empty, size and extension, then
            // the parser's verdict. Each failure sets LabelCustom and moves focus to the field to
            // correct. On success, a report with the same title is replaced, the list is rebound
            // and the uploaded report is selected.
            try
            {
                // A missing file gives the same message (ERROR_MESSAGE_80) as a missing title, and
                // focus goes to the title box.
                if (this.FileCustom.HasFile || this.FileCustom.FileBytes.Length > 0)
                {
                    if (this.TextBoxCustomName.Text.Length > 0)
                    {
                        String extension = System.IO.Path.GetExtension(this.FileCustom.FileName);
                        // The size limit is inclusive: a file of exactly FILE_UPLOAD_MAX_BYTES
                        // bytes is accepted. The extension is lower-cased before the comparison,
                        // so an upper-case extension matches when FILE_UPLOAD_EXT is written in
                        // lower case.
                        if (this.FileCustom.FileBytes.Length <= FILE_UPLOAD_MAX_BYTES &&
                              null != extension &&
                              extension.ToLower().Equals(FILE_UPLOAD_EXT))
                        {
                            // get absolute path (temporary save the file there)
                            String appPath = Server.MapPath("~");

                            // get temporary report folder path, create if it doesn't already exist
                            String temporaryReportFolderPath = Path.Combine(appPath, m_temporaryReportsFolderName);
                            // The temporary folder under the application root is created on first
                            // use. Directory.CreateDirectory also creates any missing parent
                            // folders.
                            if (!System.IO.Directory.Exists(temporaryReportFolderPath))
                            {
                                System.IO.Directory.CreateDirectory(temporaryReportFolderPath);
                            }

                            // tempFilePath starts as null so the finally block deletes only a file
                            // whose path was actually built. The Guid file name keeps simultaneous
                            // uploads from writing to the same temporary file.
                            String tempFilePath = null;
                            try
                            {
                                // make temporary file name
                                tempFilePath = Path.Combine(temporaryReportFolderPath, Guid.NewGuid().ToString() + extension);

                                // save uploaded file to remplate location
                                this.FileCustom.SaveAs(tempFilePath);

                                // make custom report parser
                                ReportParser parser = new ReportParser(tempFilePath);

                                // check if file is valid report
                                if (parser.Valid)
                                {
                                    // get custom report folder path
                                    appPath = Server.MapPath(CustomReportsFolderName);

                                    // get user's custom report folder path
                                    string userCustomReportFolderPath = Path.Combine(appPath, SessionState.UserId.ToString());

                                    // add custom report to collection
                                    CustomReportsCollection items = new CustomReportsCollection(new DirectoryInfo(userCustomReportFolderPath));

                                    // check if we are going to overwrite an exisitng file (user customized one)
                                    int pos;
                                    // An existing report is looked up by the entered title. When
                                    // found, it is removed before the new file is added, so the
                                    // title appears once in the collection, and the message says
                                    // whether a report was replaced or newly added.
                                    CustomReportFile reportFile = items.GetByTitle(this.TextBoxCustomName.Text, out pos);
                                    if (null != reportFile)
                                    {
                                        // remove existing file
                                        items.Remove(reportFile);
                                        LabelCustomMessage.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_46");
                                    }
                                    else
                                    {
                                        LabelCustomMessage.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_48");
                                    }

                                    // check if statistics have been removed because of an unsupported version.
                                    if (parser.ItemsRemoved)
                                    {
                                        // display warning message to user
                                        LabelCustomMessage.Text += ". " + LocalizationHelper.GetStringResource("WARNING_MESSAGE_28");
                                    }

                                    // get statistics used to determine all statistic groups (used)
                                    IList<string> statistics = parser.GetDataFieldsReferenced();
                                    // A flag set is built from no groups (0). Each StatisticGroups
                                    // value that StatisticsGroupMappings finds among the report's
                                    // referenced data fields is added with Set. Example: a report
                                    // whose fields fall into two groups ends with just those two
                                    // flags. The result is stored with the file, and
                                    // ManageCustomReport later reads it to choose which threshold
                                    // cells to show.
                                    StatisticGroups statisticGroups = 0;
                                    foreach (StatisticGroups group in Enum.GetValues(typeof(StatisticGroups)))
                                    {
                                        bool stat = StatisticsGroupMappings.IsGroupReferenced(group, statistics);
                                        if (stat)
                                        {
                                            statisticGroups = statisticGroups.Set(group);
                                        }
                                    }

                                    // get the data-sets used
                                    string dataSetsUsed = string.Join(",", parser.GetDataSetsReferenced().ToArray());

                                    // store report to user's folder
                                    items.Add(new FileInfo(tempFilePath), this.TextBoxCustomName.Text, statisticGroups, dataSetsUsed, parser.IsWizardCreated);

                                    // populate the custom list control
                                    BindCustomMenuListControls();

                                    // hide upload control panel
                                    PanelUpload.Visible = false;
                                    // The form enctype set in ButtonUpload_Click is removed now
                                    // that the upload panel is closed.
                                    this.Page.Form.Attributes.Remove("enctype");

                                    // select the newly added report in the datalist control
                                    List<CustomReportFile> reports = GetCustomReportsList();
                                    // The new report is selected by the first title equal to the
                                    // entered one, using case-sensitive String.Equals. index
                                    // counts positions in GetCustomReportsList, which must match
                                    // the DataList row order. If no title matches, nothing stays
                                    // selected and the sidebar stays hidden.
                                    int index = 0;
                                    DataListCustomReports.SelectedIndex = -1;
                                    PanelSideBar.Visible = false;
                                    foreach (CustomReportFile report in reports)
                                    {
                                        if (report.Title.Equals(this.TextBoxCustomName.Text))
                                        {
                                            DataListCustomReports.SelectedIndex = index;
                                            break;
                                        }
                                        index++;
                                    }
                                }
                                else
                                {
                                    // The file passed the size and extension checks but the parser
                                    // did not accept it as a report, so the user is sent back to
                                    // the file picker.
                                    LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_78");

                                    ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                                    if (null != scriptManager)
                                    {
                                        scriptManager.SetFocus(FileCustom);
                                    }
                                }
                            }
                            finally
                            {
                                // remove the temporary file
                                if (null != tempFilePath)
                                {
                                    // The temporary file is deleted on every path through the try
                                    // block: after a successful add, after an invalid report, or
                                    // when an exception is thrown.
                                    File.Delete(tempFilePath);
                                }
                            }
                        }
                        else
                        {
                            // The file is too large or has the wrong extension; no temporary file
                            // has been written at this point.
                            LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_79");

                            ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                            if (null != scriptManager)
                            {
                                scriptManager.SetFocus(FileCustom);
                            }
                        }
                    }
                    else
                    {
                        // An empty title stops the upload before any size or extension check.
                        LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_80");

                        ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                        if (null != scriptManager)
                        {
                            scriptManager.SetFocus(TextBoxCustomName);
                        }
                    }
                }
                else
                {
                    LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_80");

                    ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                    if (null != scriptManager)
                    {
                        scriptManager.SetFocus(TextBoxCustomName);
                    }
                }
            }
            catch (Exception generalException)
            {
                // Failures from file access, parsing or the collection end here after logging, so
                // the upload panel stays as it was.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        /// <summary>
        /// ButtonUploadCancel Click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonUploadCancel_Click(object sender, EventArgs e)
        {
            // The upload form is closed and the multipart enctype set when it opened is removed.
            // Any selection is cleared.
            try
            {
                PanelUpload.Visible = false;
                this.Page.Form.Attributes.Remove("enctype");

                // clear the datalist selected item
                DataListCustomReports.SelectedIndex = -1;
                PanelSideBar.Visible = false;
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        /// <summary>
        /// ButtonWizard Click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonWizard_Click(object sender, EventArgs e)
        {
            // The page is reset as on cancel, and then control passes to
            // WebController.RenderCustomWizard with -1.
            try
            {
                PanelUpload.Visible = false;
                this.Page.Form.Attributes.Remove("enctype");

                // clear the datalist selected item
                DataListCustomReports.SelectedIndex = -1;
                PanelSideBar.Visible = false;

                WebController.RenderCustomWizard(-1);                
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }
        #endregion        

        #region Custom Reports Section methods

        /// <summary>
        /// Download Custom Report
        /// </summary>
        private void DownloadCustomReport()
        {
            // The file is not written into this response. ExportToFile registers it and returns a
            // key, and the IFrameDownload iframe is pointed at the download page with that key, so
            // the browser fetches the file in a separate request.
            try
            {
                // get currently selected report
                List<CustomReportFile> reports = GetCustomReportsList();
                // The Count check guards the selected index. A file missing from disk gives the
                // same ERROR_MESSAGE_76 message as an out-of-range index.
                if (reports.Count > DataListCustomReports.SelectedIndex)
                {
                    string filePath = reports[DataListCustomReports.SelectedIndex].File.FullName;

                    if (File.Exists(filePath))
                    {
                        // register file for download
                        string fileKey = ExportToFile.RegisterFileForDownload(filePath);

                        // check if hosts name is the same as the local hostname
                        Uri originalRequest = this.Request.Url;
                        // The host is upper-cased before the ordinal Equals against
                        // m_localHostname and m_localIP, so those fields match only in upper case.
                        // When the request came in through one of them, Environment.MachineName is
                        // placed in the download URL instead.
                        string host = originalRequest.Host.ToUpper();
                        int port = originalRequest.Port;
                        if (m_localHostname.Equals(host) || m_localIP.Equals(host))
                        {
                            // host is the webserver so use the machine name
                            host = Environment.MachineName;                            
                        }                        

                        // build absolute uri
                        string reportUri = originalRequest.Scheme + "://" +
                                            host + ":" + port +
                                            originalRequest.PathAndQuery.ToLower().Replace("supervisor/historicalreports/customreports.aspx", "Download/ExportToFile.aspx");

                        // register java-script on client pass absolute uri to client for download (in java script)
                        HtmlGenericControl iframeDownload = PanelCustom.FindControl("IFrameDownload") as HtmlGenericControl;
                        // reportUri keeps the request's scheme, host and port, lower-cases the
                        // whole path and query, and swaps the custom reports page path for the
                        // download page. IFrameDownload is looked up inside PanelCustom, and
                        // nothing happens if it is not found.
                        if (null != iframeDownload)
                        {
                            if (null != Request.QueryString["i"])
                            {
                                // iframe access
                                iframeDownload.Attributes["src"] = reportUri + "&filekey=" + fileKey + "&filename=" + reports[DataListCustomReports.SelectedIndex].Title + Path.GetExtension(filePath);
                            }
                            else
                            {
                                // standard access
                                iframeDownload.Attributes["src"] = reportUri + "?filekey=" + fileKey + "&filename=" + reports[DataListCustomReports.SelectedIndex].Title + Path.GetExtension(filePath);
                            }
                        }                        
                    }
                    else
                    {
                        LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_76");
                    }
                }
                else
                {
                    LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_76");
                }
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        /// <summary>
        /// Manage Custom Report
        /// </summary>
        private void ManageCustomReport()
        {
            // The sidebar switches to configuring the selected report. Its path, statistic groups
            // and data sets are stored in page properties, its saved reports are loaded and the
            // menu is rebound. Threshold, talk time and internal/external filter cells are then
            // shown or hidden according to what the report uses.
            try
            {
                PanelSideBar.Visible = true;
                PanelCustom.Visible = false;

                // get currently selected report
                List<CustomReportFile> items = GetCustomReportsList();
                if (items.Count > DataListCustomReports.SelectedIndex)
                {
                    // set the current custom report
                    LabelReportTypeName.Text = items[DataListCustomReports.SelectedIndex].Title;

                    // get the file path
                    CustomReportFilePath = items[DataListCustomReports.SelectedIndex].File.FullName;

                    // get the statistic groups (used)
                    CustomReportStatisticGroups = items[DataListCustomReports.SelectedIndex].StatisticGroups;

                    // get the datasets used
                    try
                    {
                        // DataSetsUsed throws StreamNotFoundException when the stored report has
                        // no data-set entry. In that case every known data-set name is used, which
                        // makes every data-set dependent option visible. The local copy read
                        // further down falls back the same way.
                        CustomReportDataSetsUsed = items[DataListCustomReports.SelectedIndex].DataSetsUsed;
                    }
                    catch (Galdevia.SBCC.Core.StreamNotFoundException)
                    {
                        // must be an older version of the report so all data-sets apply
                        CustomReportDataSetsUsed = string.Join(",", DatasetMappings.DataSetNameMapping.Values.ToArray());
                    }
                    
                    // get the saved reports for the current custom report
                    GetSavedReportsList(false);

                    // bind the main side-bar menu
                    BindReportMenuListControls();

                    // update the main UpdatePanel
                    this.UpdatePanelMain.Update();

                    // Determine which sections to show
                    StatisticGroups statGroup = items[DataListCustomReports.SelectedIndex].StatisticGroups;
                    // The threshold and filtering cells are shown when any of these five groups is
                    // set. No other group affects them.
                    if (statGroup.IsSet(StatisticGroups.ThresholdAdvisor) ||
                        statGroup.IsSet(StatisticGroups.ThresholdService) ||
                        statGroup.IsSet(StatisticGroups.ThresholdSkillProfile) ||
                        statGroup.IsSet(StatisticGroups.ExceptionalThresholdsExternalCall) ||
                        statGroup.IsSet(StatisticGroups.ExceptionalThresholdsInternalCall))
                    {
                        // Show the thresholds, filtering
                        TDASAThreshold1.Visible = true;
                        TDLostCallsThreshold1.Visible = true;
                        TDASAThreshold2.Visible = true;
                        TDLostCallsThreshold2.Visible = true;
                        TDFiltering20.Visible = true;
                    }
                    else
                    {
                        // Hide the thresholds, filtering
                        TDASAThreshold1.Visible = false;
                        TDLostCallsThreshold1.Visible = false;
                        TDASAThreshold2.Visible = false;
                        TDLostCallsThreshold2.Visible = false;
                        TDFiltering20.Visible = false;
                    }

                    // Determine which avg talk time sections to show
                    if (statGroup.IsSet(StatisticGroups.ExceptionalThresholdsExternalCall) ||
                        statGroup.IsSet(StatisticGroups.ExceptionalThresholdsInternalCall))
                    {
                        // Show the avg talk time sections
                        TDMinTalkTime1.Visible = true;
                        TDMaxTalkTime1.Visible = true;
                        TDMinTalkTime.Visible = true;
                        TDMaxTalkTime.Visible = true;
                    }
                    else
                    {
                        // Hide the avg talk time sections
                        TDMinTalkTime1.Visible = false;
                        TDMaxTalkTime1.Visible = false;
                        TDMinTalkTime.Visible = false;
                        TDMaxTalkTime.Visible = false;
                    }

                    // determine which data-sets make up the custom report (used)
                    string dataSetsUsed;
                    // dataSetsUsed is the comma-joined list written at upload time. The test below
                    // looks for six data-set names as substrings of it. Example: a list containing
                    // the InboundExternal name shows TDIncludeInternal; a list with none of the
                    // six hides it.
                    try
                    {
                        dataSetsUsed = items[DataListCustomReports.SelectedIndex].DataSetsUsed;
                    }
                    catch (Galdevia.SBCC.Core.StreamNotFoundException)
                    {
                        // must be an older version of the report so all data-sets apply
                        dataSetsUsed = string.Join(",", DatasetMappings.DataSetNameMapping.Values.ToArray());
                    }

                    // Determine if Inbound Exceptionals (internal/external) is used then 
                    // Toggle the Don't Apply Filtering to Int/Ext Calls and the 
                    // Show only calls in Working Hours plus Working Hours
                    if (dataSetsUsed.Contains(DatasetMappings.DataSetNameMapping[DataSets.AgentLoginInternal]) ||
                        dataSetsUsed.Contains(DatasetMappings.DataSetNameMapping[DataSets.AgentLoginExternal]) ||
                        dataSetsUsed.Contains(DatasetMappings.DataSetNameMapping[DataSets.InboundInternal]) ||
                        dataSetsUsed.Contains(DatasetMappings.DataSetNameMapping[DataSets.InboundExternal]) ||
                        dataSetsUsed.Contains(DatasetMappings.DataSetNameMapping[DataSets.ServiceLoginExternal]) ||
                        dataSetsUsed.Contains(DatasetMappings.DataSetNameMapping[DataSets.ServiceLoginInternal]))
                    {
                        // Show the include internal/external calls
                        TDIncludeInternal.Visible = true;
                    }
                    else
                    {
                        // Hide the include internal/external calls
                        TDIncludeInternal.Visible = false;
                    }
                }
                else
                {
                    // The selected index is outside the report list, so no configuration controls
                    // are changed apart from opening the sidebar and hiding PanelCustom.
                    LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_76");
                }
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        /// <summary>
        /// Delete custom report modal modol Ok button event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonDeleteCustomOk_Click(object sender, EventArgs e)
        {
            // This is the second step of deletion, run when the confirmation popup's OK posts
            // back. The selected row must still carry the title that DeleteCustomReport stored in
            // DeleteReportName. If the list changed in between, nothing is removed,
            // ERROR_MESSAGE_81 is shown and the list is rebound.
            try
            {
                // get currently selected report
                List<CustomReportFile> items = GetCustomReportsList();
                if (items.Count > DataListCustomReports.SelectedIndex)
                {
                    // just double check it's the same report
                    if (items[DataListCustomReports.SelectedIndex].Title.Equals(DeleteReportName))
                    {
                        // get custom report folder path
                        string reportFolderPath = Server.MapPath(CustomReportsFolderName);

                        // get user's custom report folder path
                        string userCustomReportFolderPath = Path.Combine(reportFolderPath, SessionState.UserId.ToString());

                        // get the report name
                        LabelReportTypeName.Text = items[DataListCustomReports.SelectedIndex].Title;

                        // remove the custom report from the collection
                        CustomReportsCollection reportsCollection = new CustomReportsCollection(new DirectoryInfo(userCustomReportFolderPath));
                        // The file is removed through a new collection over the user's folder.
                        // LabelReportTypeName was set to the title just before, because
                        // RemoveByBaseTitle below reads the title from that label.
                        reportsCollection.Remove(items[DataListCustomReports.SelectedIndex]);

                        // remove all saved reports for currently selected custom report
                        foreach (ReportList.SavedReportsRow row in GetSavedReportsList(false).Rows)
                        {
                            // remove from the sql database
                            int result = WebController.DeleteSavedReport(row.ReportParameterId);                                           
                            // DeleteSavedReport returns an int. A non-zero result is passed to
                            // ScheduledTaskController as the historical report task to delete;
                            // zero skips the schedule removal.
                            if (0 != result)
                            {  
                                // remove all schedule reports too
                                ScheduledTaskController.DeleteTask(ScheduledTaskController.TaskType.HistoricalReport, result);
                            }
                        }

                        // in-case anything was missed, find all saved reports that match the current custom report title
                        // and send request to server to remove them, this is to handle legacy talk (version 3.2 and lower).
                        GetSavedReportsList(false);

                        // remove all recent reports for the currently selected custom report
                        reportFolderPath = Server.MapPath(RecentReportsFolderName);
                        // Recent reports are kept in a per-user folder under
                        // RecentReportsFolderName. Entries whose base title matches the deleted
                        // report are removed, using m_baseReportId.
                        string userRecentReportsFolderPath = Path.Combine(reportFolderPath, SessionState.UserId.ToString());
                        RecentReportsCollection recentReportsCollection = new RecentReportsCollection(new DirectoryInfo(userRecentReportsFolderPath));
                        recentReportsCollection.RemoveByBaseTitle(m_baseReportId, LabelReportTypeName.Text);
                        LabelCustomMessage.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_47");

                        // rebind report list view, deselect all items
                        BindCustomMenuListControls();
                        // The list is rebound before the selection is cleared, because the removed
                        // report's row no longer exists.
                        DataListCustomReports.SelectedIndex = -1;
                        PanelSideBar.Visible = false;
                    }
                    else
                    {
                        // The selected row no longer has the confirmed title, so nothing is
                        // deleted. The list is rebound so the user sees its current contents.
                        LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_81");

                        // rebind report list view, deselect all items
                        BindCustomMenuListControls();
                        DataListCustomReports.SelectedIndex = -1;
                        PanelSideBar.Visible = false;
                    }
                }
                else
                {
                    // The selected index is outside the report list, so there is nothing to
                    // delete.
                    LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_76");
                }
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        /// <summary>
        /// This is a delayed function that is called after the modosl yes button is clicked.
        /// Basically when the button is clicked on the client, a request is sent to the
        /// server, this event-handler is called, the server will then adding JavaScript
        /// to the client to show the modal, once that is shown the client initiates more
        /// postbacks which are handled by the other API's like ButtonDeleteCustomOk_Click
        /// which will subsequently delete the report.
        /// </summary>
        private void DeleteCustomReport()
        {
            try
            {
                // get currently selected report
                List<CustomReportFile> items = GetCustomReportsList();
                // Only the confirmation popup is prepared here; nothing is deleted. The label
                // texts are set before UpdatePanelMain.Update so they reach the client on a
                // partial postback.
                if (items.Count > DataListCustomReports.SelectedIndex)
                {
                    // make confirmation popup
                    LabelConfirmDeleteCustom1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_26");
                    LabelConfirmDeleteCustomName.Text = items[DataListCustomReports.SelectedIndex].Title;
                    this.UpdatePanelMain.Update();

                    // Set focus to OK button
                    ScriptManager scriptManager = ScriptManager.GetCurrent(this);
                    if (null != scriptManager)
                    {
                        // Focus goes to the popup's OK button, whose postback runs
                        // ButtonDeleteCustomOk_Click.
                        scriptManager.SetFocus(ButtonDeleteOk);
                    }

                    // show comfirmation popup
                    PopUpConfirmDeleteCustom.Show();                    

                    // keep report name in session while delete confirmation is in progress
                    // so we know which to delete
                    DeleteReportName = items[DataListCustomReports.SelectedIndex].Title;
                }
                else
                {
                    LabelCustom.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_76");
                }
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }   
        }
        #endregion

        #region Configuration and Generate Report Methods

        /// <summary>
        /// LinkGenerateReportMode click event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LinkGenerateReportMode_Click(object sender, EventArgs e)
        {
            // Generate mode is entered after three checks: page validators, CheckReportTimes
            // (failure focuses the working hours start box) and CheckThresholds (failure focuses
            // the lost calls threshold). UpdatePanelMain.Update runs at the end in every case,
            // including when Page.IsValid is false, so error labels and focus changes reach the
            // client.
            try
            {
                // validate all fields
                if (this.Page.IsValid)
                {
                    if (CheckReportTimes())
                    {
                        if (CheckThresholds())
                        {
                            // generate the report, it might be a cached report
                            if (!string.IsNullOrEmpty(this.ReportViewer1.GenerateGUID))
                            {
                                // now need to find the item in the saved reports list
                                ReportList.SavedReportsDataTable savedReports = GetSavedReportsList(true);
                                // When ReportViewer1 has a GenerateGUID, the current
                                // ReportParameterID is looked up in the saved reports.
                                // reportParameteriD holds the row position, not the id. Example: a
                                // match in the third row gives 2; no match leaves -1 and skips the
                                // block below.
                                int reportParameteriD = -1;
                                int i = 0;
                                // get the reportparameterid of the saved report
                                foreach (ReportList.SavedReportsRow row in savedReports)
                                {
                                    if (row.ReportParameterId == this.ReportParameterID)
                                    {
                                        reportParameteriD = i;
                                        break;
                                    }
                                    ++i;
                                }

                                if (-1 != reportParameteriD)
                                {
                                    // >>>>>>>>>>>>> Drag and drop <<<<<<<<<<<<<
                                    
                                    // used by drag and drop mechanism
                                    TextBoxDropItem.Text = DataListSavedReports.ID + m_listItemDelimiter + reportParameteriD.ToString();
                                    // The row position is written into TextBoxDropItem as the
                                    // DataListSavedReports ID, m_listItemDelimiter and the
                                    // position, the same form the drag and drop mechanism reads.
                                    // HandleDragDrop then handles it as if that saved report had
                                    // been dropped.
                                    HandleDragDrop();

                                    // move to the saved reports list ("Saved Reports" radio button) [0]
                                    this.AccordionMenu.SelectedIndex = 0;
                                    // Accordion index 0 is the saved reports pane. The session
                                    // copy keeps that pane selected on later requests.
                                    SessionState.HistoricalReportsSidebarIndex = 0;
                                }
                            }

                            // make generate button visible
                            if (null != this.Master)
                            {
                                // In generate mode the master page shows the Generate button,
                                // hides Save and shows the matching hint. Each step is skipped if
                                // the master page or that control is not found.
                                Button buttonGenerate = this.Master.FindControl("ButtonGenerateOK") as Button;
                                if (null != buttonGenerate)
                                {
                                    buttonGenerate.Visible = true;
                                }

                                Button buttonSave = this.Master.FindControl("ButtonSave") as Button;
                                if (null != buttonSave)
                                {
                                    buttonSave.Visible = false;
                                }

                                // configure the hint to reflect generate simplicity
                                Label labelHint = this.Master.FindControl("LabelHistoricalHint") as Label;
                                if (null != labelHint)
                                {
                                    labelHint.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_40");
                                }
                            }

                            // show and setup main-panel (inside the master page)
                            ShowHideHistoricMasterPanel(true);
                            // The two link buttons' inline styles mark generate as the active mode
                            // (grey background) and configure as inactive. Removing the style
                            // attribute first clears any earlier value.
                            m_generateLinkButton.Attributes.Remove("style");
                            m_generateLinkButton.Attributes.Add("style", "background:#ABABAB;font-weight:bold;color:#FFFFFF;");
                            m_configureLinkButton.Attributes.Remove("style");
                            m_configureLinkButton.Attributes.Add("style", "font-weight:bold;color:#000000;");

                            // allow the user to go to the "add to saved reports list" (parameter name + schedule popup)
                            UpdateSubMenuItems();                            
                            
                            // disable edit controls as the user is immediately taken to the report display
                            PanelReportConfiguration.Enabled = false;
                            // Configuration editing and adding are turned off while the report is
                            // shown in generate mode.
                            EnableAdd(false);
                        }
                        else
                        {
                            this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_66");
                            this.DDLLostCallsThreshold.Focus();
                        }
                    }
                    else
                    {
                        this.LabelFailure.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_38");
                        this.TextBoxWorkingHoursStart.Focus();
                    }
                }

                this.UpdatePanelMain.Update();
            }
            catch (Exception generalException)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, generalException.ToString());
                WebController.ReportError(generalException);
            }
        }

        #endregion       
    }
}
