/*
 * Fills the printer and copy-count lists, moves a saved report parameter set between the form and
 * the reporting service, and wires client-side drag and drop from the saved and recent report
 * lists onto the report viewer panel. InitializeDropSources and InitializeDropTargets emit script
 * that carries a "listID_index" string from a dragged item to the panel. HandleDragDrop reads that
 * string from TextBoxDropItem and either loads saved parameters through
 * GetAndLoadSavedReportParameters or shows a recent report file. On save, SaveUpdateExistingReport
 * gets the form's values from BuildReportParameters, checks them, persists them through
 * WebController and rebinds the lists. The printer and copy lists must be filled by
 * PopulatePrinters before a saved set is loaded, because loading only selects items that already
 * exist; ReportParameterID, DeleteScheduleID and m_baseReportId are shared page state across these
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomReports : BasePage
    {
        #region Init MenuLists/Panels

        /// <summary>
        /// Printer lookup runs when the PrinterLookupDisabled setting is missing, empty or parses
        /// to false; a value that is not "true" or "false" makes bool.Parse throw a
        /// FormatException.
        /// </summary>
        private void PopulatePrinters()
        {
            // Printer list population
            
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["PrinterLookupDisabled"]) || 
                !bool.Parse(ConfigurationManager.AppSettings["PrinterLookupDisabled"]))
            {
                // printer list lookups are enabled ...
                List<string> printers = WebController.ListAllPrinters();
                
                // An empty printer list is not bound, so the dropdown then holds only the default
                // entry inserted below.
                if (printers.Count > 0)
                {
                    DDLPrinter.DataSource = printers;
                    DDLPrinter.DataBind();
                }
            }

            // always insert default
            ListItem defaultPrinter = new ListItem(LocalizationHelper.GetStringResource("INFO_MESSAGE_24"));
            // Inserted after DataBind so that binding does not remove it, and it sits at index 0.
            // It is built from text only, so its value is that localized text;
            // SaveUpdateExistingReport compares the selected printer against the same resource
            // string to detect that no real printer was chosen.
            DDLPrinter.Items.Insert(0, defaultPrinter);

            // fill combo selecting from values 1-10
            for (int i = 1; i <= PRINT_COPIES_MAX; i++)
            {
                // Each entry's text and value are the number as a string, such as "3", which is
                // the form GetAndLoadSavedReportParameters matches with PrintNoOfCopies.ToString()
                // and BuildReportParameters reads back with Int16.Parse.
                DDLPrintCopies.Items.Add(i.ToString());
            }

            // Selects the first entry, a single copy, as the starting value.
            DDLPrintCopies.SelectedIndex = 0;
        }

        #endregion

        #region Drop/Drag
        
        /// <summary>
        /// Returns false and leaves the form untouched when the service returns no set for the id;
        /// otherwise copies every stored field into the controls and returns true. The out flag
        /// reports whether the schedule is Automatic, which HandleDragDrop uses to choose how
        /// ShowReportsPanel lays out the panel.
        /// </summary>
        private bool GetAndLoadSavedReportParameters(int parameterID, out bool automatic)
        {
            // The out parameter has to be assigned before the early return below.
            automatic = false;
            
            var parameters = WebController.LoadSavedReportParameterSet(parameterID);

            if (parameters == null)
            {
                return false;
            }

            this.TextboxReportName.Text = parameters.SavedReportName;
            this.LabelLastModifiedValue.Text = parameters.LastModifiedDate.ToString();
            // Cleared first so a run date left from a previously loaded report does not remain;
            // only values later than DateTime.MinValue are shown, so MinValue is treated as "never
            // run".
            this.LabelLastRunValue.Text = string.Empty;

            if(parameters.LastRunDate != null && parameters.LastRunDate > DateTime.MinValue)
            {
                this.LabelLastRunValue.Text = parameters.LastRunDate.ToString();
            }

            // Next run follows the same rule: blank unless a date later than DateTime.MinValue is
            // stored.
            this.LabelNextRunValue.Text = string.Empty;

            if(parameters.NextRunDate != null && parameters.NextRunDate > DateTime.MinValue)
            {
                this.LabelNextRunValue.Text = parameters.NextRunDate.ToString();
            }

            this.CheckBoxIncludeInternal.Checked = parameters.IncludeInternal;
            
            // Working hours are stored as strings and shown in local form through
            // Schedule.GetLocalizedTime.
            this.TextBoxWorkingHoursStart.Text = Schedule.GetLocalizedTime(parameters.StartTime);
            this.TextBoxWorkingHoursEnd.Text = Schedule.GetLocalizedTime(parameters.EndTime);
            
            this.CheckBoxIncludeSaturdays.Checked = parameters.IncludeSaturdays;
            this.CheckBoxIncludeSundays.Checked = parameters.IncludeSundays;

            // The date range boxes live on the master page and are found by ID; if the master or
            // either box is absent, the stored dates are not shown.
            if (Master != null)
            {
                TextBox tbStartDate = Master.FindControl("TextBoxReportRangeFromDate") as TextBox;
                TextBox tbEndDate = Master.FindControl("TextBoxReportRangeToDate") as TextBox;

                if (tbStartDate != null && tbEndDate != null)
                {
                    // Written with the current UI culture's short date pattern, the same culture
                    // BuildReportParameters uses to parse them back.
                    tbStartDate.Text = parameters.StartDate.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                    tbEndDate.Text = parameters.EndDate.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                }
            }

            if (parameters.ReportSchedule == Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSchedule.Automatic)
            {
                automatic = true;
                // Automatic schedules show the scheduling controls and restore the export,
                // delivery and period settings; manual ones skip them.
                DisplayAutomaticSheduleControls();
                
                // Export format and report period are stored as list positions, so they stay
                // correct only while the dropdown item order is unchanged; BuildReportParameters
                // writes SelectedIndex back the same way.
                this.DDLReportFormat.SelectedIndex = parameters.scheduledReportProperties.ExportFormat;
                this.TextBoxEmailAddress.Text = parameters.scheduledReportProperties.EmailList;
                this.CheckBoxCurrentDay.Checked = parameters.scheduledReportProperties.IncludeCurrentDay;

                // Selection by value: SelectedIndex is reset to -1 before the found item is
                // marked, because a DropDownList with two items marked Selected throws when it
                // renders. A value with no matching item leaves the current selection, normally
                // the default printer at index 0.
                ListItem printer = this.DDLPrinter.Items.FindByValue(parameters.scheduledReportProperties.PrinterName);
                if (printer != null)
                {
                    this.DDLPrinter.SelectedIndex = -1;
                    printer.Selected = true;
                }

                // Copies are matched by their string form, for example a stored 2 finds the item
                // "2".
                ListItem copies = this.DDLPrintCopies.Items.FindByValue(parameters.scheduledReportProperties.PrintNoOfCopies.ToString());
                if (copies != null)
                {
                    this.DDLPrintCopies.SelectedIndex = -1;
                    copies.Selected = true;
                }

                this.DDLReportTimeFactor.SelectedIndex = parameters.scheduledReportProperties.ReportPeriod;

                // ReportPeriodCount is matched by its string form against the values of
                // DDLReportTimeLength.
                ListItem frequency = this.DDLReportTimeLength.Items.FindByValue(parameters.scheduledReportProperties.ReportPeriodCount.ToString());
                if (frequency != null)
                {
                    this.DDLReportTimeLength.SelectedIndex = -1;
                    frequency.Selected = true;
                }
            }
            else
            {
                // Manual schedules only switch the visible controls; the scheduled-report fields
                // are not loaded.
                DisplayManualScheduleControls();
            }

            // Threshold and talk-time lists are set for every report type; a stored value with no
            // matching item leaves that list's selection as it was.
            ListItem asaThreshold = this.DDLASAThreshold.Items.FindByValue(parameters.ASAThreshold.ToString());
            if (asaThreshold != null)
            {
                this.DDLASAThreshold.SelectedIndex = -1;
                asaThreshold.Selected = true;
            }

            ListItem lostCallsThreshold = this.DDLLostCallsThreshold.Items.FindByValue(parameters.LostCallThreshold.ToString());
            if (lostCallsThreshold != null)
            {
                this.DDLLostCallsThreshold.SelectedIndex = -1;
                lostCallsThreshold.Selected = true;
            }

            ListItem minTalkTime = this.DDLMinTalkTime.Items.FindByValue(parameters.MinTalkTime.ToString());
            if (minTalkTime != null)
            {
                this.DDLMinTalkTime.SelectedIndex = -1;
                minTalkTime.Selected = true;
            }

            ListItem maxTalkTime = this.DDLMaxTalkTime.Items.FindByValue(parameters.MaxTalkTime.ToString());
            if (maxTalkTime != null)
            {
                this.DDLMaxTalkTime.SelectedIndex = -1;
                maxTalkTime.Selected = true;
            }


            // Report language is matched directly as the stored string.
            ListItem reportLanguage = this.DDLReportLanguage.Items.FindByValue(parameters.ReportLanguage);
            if (reportLanguage != null)
            {
                this.DDLReportLanguage.SelectedIndex = -1;
                reportLanguage.Selected = true;
            }

            return true;
        }


        #endregion


        #region Miscellaneous

        // called from Save()
        private string SaveUpdateExistingReport(bool save, int userId, string customReportName)
        {
            // The returned string is the message for the caller; on the success path it stays the
            // INFO_MESSAGE_23 resource, and each failed check returns a different resource before
            // anything is persisted.
            string msg = LocalizationHelper.GetStringResource("INFO_MESSAGE_23");

            // A userId of 0 means the session user, as resolved in BuildReportParameters.
            Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters saveParameters = BuildReportParameters(userId);

            // These labels are refreshed before validation, so a rejected save still shows the new
            // modified time and blank run labels.
            this.LabelLastModifiedValue.Text = saveParameters.LastModifiedDate.ToString();
            this.LabelLastRunValue.Text = string.Empty;
            this.LabelNextRunValue.Text = string.Empty;

            if (saveParameters.ReportSchedule == Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSchedule.Automatic)
            {
                // validate destination of email
                string localizedPrinterName = LocalizationHelper.GetStringResource("INFO_MESSAGE_24"); // auto localized for the default printer item
                
                // check email or printer config
                if (string.IsNullOrEmpty(saveParameters.scheduledReportProperties.EmailList) &&
                    string.Compare(saveParameters.scheduledReportProperties.PrinterName, localizedPrinterName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // An automatic schedule needs somewhere to deliver to: with no email list and
                    // the default printer entry selected, the save is refused.
                    msg = LocalizationHelper.GetStringResource("INFO_MESSAGE_26");
                    return msg;
                }

                // fix up localized empty string
                if (string.Compare(saveParameters.scheduledReportProperties.PrinterName, localizedPrinterName, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The localized default entry is stored as an empty printer name, so the saved
                    // value does not depend on the UI language.
                    saveParameters.scheduledReportProperties.PrinterName = string.Empty;
                }

                // verify proper email format - csv list
                bool rvemail = false;

                foreach (string str in this.TextBoxEmailAddress.Text.Split(','))
                {
                    if (str.Length > 0)
                    {
                        var match = System.Text.RegularExpressions.Regex.Match(str, Global.EmailRegularExpression);

                        if (!match.Success)
                        {
                            rvemail = true;
                            break;
                        }
                    }
                }

                if (rvemail)
                {
                    // One invalid address refuses the whole save.
                    msg = LocalizationHelper.GetStringResource("INFO_MESSAGE_29");
                    return msg;
                }
            }
            else if (-1 != DeleteScheduleID)
            {
                // remove the old scheduled task if it exists
                ScheduledTaskController.DeleteTask(ScheduledTaskController.TaskType.CustomReport,
                    DeleteScheduleID);

                // Reset to the -1 sentinel so a later manual save does not try to delete the same
                // task again; deletion only happens when the saved schedule is not Automatic.
                DeleteScheduleID = -1;
            }

            // Set after BuildReportParameters, which does not fill this field.
            saveParameters.CustomReportName = customReportName;

                // apply to service
            if (true == save)
            {
                // save true creates a new set and gets its id back; false updates the set
                // identified by the ReportParameterId that BuildReportParameters copied from the
                // page.
                int outParameterID = WebController.SaveReportParameters(saveParameters);

                if (false == SessionState.TargetListIsSupervisors)
                {
                    // The new id becomes the page's current set only when the target list is not
                    // supervisors; otherwise ReportParameterID keeps its earlier value.
                    ReportParameterID = outParameterID;
                }
            }
            else
            {
                WebController.UpdateReportParameters(saveParameters);
            }

            // get updated list
            var reports = GetSavedReportsList(false);

            // refill lists to pickup changes
            BindReportMenuListControls();

            // re-select the new/updated report if nothing chosen
            if (-1 == DataListSavedReports.SelectedIndex)
            {
                // Runs only when no saved report is selected. Items are matched to reports by
                // ItemIndex, which relies on GetSavedReportsList returning reports in the same
                // order the DataList was bound; the name test is an exact, case-sensitive Equals
                // and the first match wins.
                foreach (DataListItem item in DataListSavedReports.Items)
                {
                    if (reports[item.ItemIndex].SavedReportName.Equals(saveParameters.SavedReportName))
                    {
                        // Selecting a saved report clears the recent list selection, so the two
                        // lists are not selected at once.
                        DataListRecentReports.SelectedIndex = -1;
                        DataListSavedReports.SelectedIndex = item.ItemIndex;

                        EnableDelete(true);
                        EnableCopy(true);

                        // change accordion selection
                        AccordionMenu.SelectedIndex = 0;
                        // The sidebar position is also kept in session so the accordion stays on
                        // the saved reports pane across requests.
                        SessionState.HistoricalReportsSidebarIndex = 0;

                        break;
                    }
                }
            }

            return msg;
        }

        /// <summary>
        /// Reads the form into a new parameter object without saving anything; its one side effect
        /// on the form is rewriting the email box with commas.
        /// </summary>
        private Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters BuildReportParameters(int userId)
        {
            Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters saveParameters =
                    new Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSavedParameters();

            // common properties - set them all anyway for consistency
            saveParameters.ReportId = this.m_baseReportId;

            // save exists with parameter id
            if (-1 != ReportParameterID)
            {
                // With no existing set (-1) the id is left at the object's default, which is what
                // a new save sends.
                saveParameters.ReportParameterId = ReportParameterID;
            }
            
            // Dates are read only when both master-page boxes exist and the start box is visible;
            // otherwise StartDate and EndDate keep their defaults.
            if (Master != null)
            {
                TextBox tbStartDate = Master.FindControl("TextBoxReportRangeFromDate") as TextBox;
                TextBox tbEndDate = Master.FindControl("TextBoxReportRangeToDate") as TextBox;

                // validate date formats and ranges
                if (tbStartDate != null && tbEndDate != null && tbStartDate.Visible)
                {
                    // Text longer than 16 characters leaves both dates unset; text within the
                    // limit that does not parse makes Convert.ToDateTime throw a FormatException.
                    if (tbStartDate.Text.Length <= 16 && tbEndDate.Text.Length <= 16)
                    {
                        saveParameters.StartDate = Convert.ToDateTime(tbStartDate.Text, CultureInfo.CurrentUICulture);
                        saveParameters.EndDate = Convert.ToDateTime(tbEndDate.Text, CultureInfo.CurrentUICulture);
                    }
                }
            }
            
            // Both times must be 5 characters or fewer, such as "08:30", or neither is stored.
            if (TextBoxWorkingHoursStart.Text.Length <= 5 && TextBoxWorkingHoursEnd.Text.Length <= 5)
            {
                saveParameters.StartTime = TextBoxWorkingHoursStart.Text;
                saveParameters.EndTime = TextBoxWorkingHoursEnd.Text;
            }

            if (this.CheckBoxIncludeInternal.Visible)
            {
                saveParameters.IncludeInternal = this.CheckBoxIncludeInternal.Checked;
            }
            else
            { // not visible = false
                // A hidden checkbox is saved as false whatever its checked state.
                saveParameters.IncludeInternal = false;
            }

            saveParameters.ReportLanguage = DDLReportLanguage.SelectedValue;

            saveParameters.SavedReportName = TextboxReportName.Text;
            saveParameters.LastModifiedDate = DateTime.Now;

            if (0 == userId)
            {
                // 0 selects the session user; OriginalUserId below always records the session
                // user, so saving for another user keeps both ids.
                saveParameters.UserId = SessionState.UserId;
            }
            else
            {
                saveParameters.UserId = userId;
            }

            // The schedule is cast from the dropdown position, so DDLScheduled's item order must
            // match the ReportSchedule enum values.
            saveParameters.ReportSchedule = (Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ReportSchedule)this.DDLScheduled.SelectedIndex;
            saveParameters.scheduledReportProperties = new Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReport();

            // convert semi-colon to comma
            this.TextBoxEmailAddress.Text = this.TextBoxEmailAddress.Text.Replace(';', ',');

            // The textbox itself was rewritten above, so after a save the user sees commas, and
            // the validation in SaveUpdateExistingReport splits this same comma text.
            saveParameters.scheduledReportProperties.EmailList = this.TextBoxEmailAddress.Text;
            saveParameters.scheduledReportProperties.PrinterName = this.DDLPrinter.SelectedValue;
            // The copies values come from PopulatePrinters as plain numbers, so Int16.Parse gets a
            // numeric string.
            saveParameters.scheduledReportProperties.PrintNoOfCopies = Int16.Parse(this.DDLPrintCopies.SelectedValue);
            saveParameters.scheduledReportProperties.IncludeCurrentDay = this.CheckBoxCurrentDay.Checked;
            saveParameters.scheduledReportProperties.ExportFormat = this.DDLReportFormat.SelectedIndex;
              
            // set report specific parameters
            saveParameters.IncludeSaturdays = CheckBoxIncludeSaturdays.Checked;
            saveParameters.IncludeSundays = CheckBoxIncludeSundays.Checked;
            // Report period is stored as the list position narrowed to short.
            saveParameters.scheduledReportProperties.ReportPeriod = (short)DDLReportTimeFactor.SelectedIndex;
            saveParameters.scheduledReportProperties.ReportPeriodCount = System.Convert.ToInt32(DDLReportTimeLength.SelectedValue);

            switch (m_baseReportId)
            {
                case (int)ReportIDs.Comprehensive:
                case (int)ReportIDs.Queue:
                case (int)ReportIDs.Agent:
                case (int)ReportIDs.AgentTeam:
                    // ASA and lost-call thresholds are read only for these four report types;
                    // other reports leave them at their defaults.
                    saveParameters.ASAThreshold = System.Convert.ToInt32(DDLASAThreshold.SelectedValue);
                    saveParameters.LostCallThreshold = System.Convert.ToInt32(DDLLostCallsThreshold.SelectedValue);
                    break;
            }

            // internal & external
            if (m_baseReportId == (int)ReportIDs.Comprehensive ||
                m_baseReportId == (int)ReportIDs.AgentTeam)
            {
                // Talk-time limits apply only to the Comprehensive and AgentTeam reports.
                saveParameters.MinTalkTime = System.Convert.ToInt32(DDLMinTalkTime.SelectedValue);
                saveParameters.MaxTalkTime = System.Convert.ToInt32(DDLMaxTalkTime.SelectedValue);
            }
            
            saveParameters.OriginalUserId = SessionState.UserId;

            return saveParameters;
        }
        
        /// <summary>
        /// Builds two scripts over both report lists. The first wraps one behavior-creation call
        /// per item label in a Sys.Application init callback that runs when Modernizr reports no
        /// native drag and drop or when the browser uses AJAX drag-drop. The second holds a
        /// per-item dragStart function for the native HTML5 path.
        /// </summary>
        private void InitializeDropSources()
        {            
            // register drag-drop only if browser supports native HTML5 drag drop or AjaxControlToolkit AJAX drag drop
            string scriptSavedReports = @"Sys.Application.add_init(function () { if (!Modernizr.draganddrop || " + BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser).ToString().ToLower() + ") { ";
            string scriptSavedReportsInbuilt = string.Empty;

            foreach (DataListItem saveItem in this.DataListSavedReports.Items)
            {
                Label saveLabel = saveItem.FindControl("LabelSavedReports") as Label;

                if (saveLabel != null)
                {
                    string saveLabelClientID = saveLabel.ClientID;
                    // Each label gets a DraggableItemBehavior whose dataitem is "<list
                    // ID>_<index>", for example index 2 gives "<list ID>_2". The getBehaviors
                    // length check keeps a behavior from being attached twice when the script runs
                    // again after a partial postback.
                    string savescript = @"
                                                       var element=$get('" + saveLabelClientID + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ + this.DataListSavedReports.ID + '_' + saveItem.ItemIndex.ToString() + @"""}, null, null, element); element = null; }
                                                       ";

                    scriptSavedReports += savescript;

                    // inbuilt drag-drop for firefox/chrome/safari this needs to be registered after the partialrendering is complete
                    if (false == BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                    {
                        // Native path: the label becomes draggable and its ondragstart calls a
                        // function named after the same list ID and index, which puts that "<list
                        // ID>_<index>" text into dataTransfer as 'Text' for the drop handler built
                        // in InitializeDropTargets.
                        saveLabel.Attributes["draggable"] = "true";
                        scriptSavedReportsInbuilt += @"function dragStart" + '_' + this.DataListSavedReports.ID + '_' + saveItem.ItemIndex.ToString() + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + this.DataListSavedReports.ID + '_' + saveItem.ItemIndex.ToString() + @"'); return true; } ";
                        saveLabel.Attributes["ondragstart"] = @"return dragStart" + '_' + this.DataListSavedReports.ID + '_' + saveItem.ItemIndex.ToString() + @"(event);";
                    }
                }

                if (false == BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                {
                    Image saveImage = saveItem.FindControl("LabelSavedReports") as Image;

                    if (saveImage != null)
                    {
                        saveImage.Attributes["draggable"] = "false";
                        saveImage.Attributes["ondragstart"] = "return false;";
                    }
                }
            }
            
            foreach (DataListItem recentItem in this.DataListRecentReports.Items)
            {
                Label recentLabel = recentItem.FindControl("LabelRecentReports") as Label;

                if (recentLabel != null)
                {
                    string recentLabelClientID = recentLabel.ClientID;
                    string recentscript = @"
                                                        var element=$get('" + recentLabelClientID + @"'); if (element) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(element); if (0 == existingBehaviour.length) $create(DragDropNamespace.DraggableItemBehavior, {""dataitem"": """ + this.DataListRecentReports.ID + '_' + recentItem.ItemIndex.ToString() + @"""}, null, null, element); element = null; }
                                                        ";
                    
                    // Recent items are appended into the same init block and script strings as the
                    // saved items, so one registration covers both lists.
                    scriptSavedReports += recentscript;

                    // inbuilt drag-drop for firefox/chrome/safari this needs to be registered after the partialrendering is complete
                    if (false == BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                    {
                        recentLabel.Attributes["draggable"] = "true";
                        scriptSavedReportsInbuilt += @"function dragStart" + '_' + this.DataListRecentReports.ID + '_' + recentItem.ItemIndex.ToString() + @"(ev) { ev.dataTransfer.effectAllowed='link'; ev.dataTransfer.setData('Text', '" + this.DataListRecentReports.ID + '_' + recentItem.ItemIndex.ToString() + @"'); return true; } ";
                        recentLabel.Attributes["ondragstart"] = @"return dragStart" + '_' + this.DataListRecentReports.ID + '_' + recentItem.ItemIndex.ToString() + @"(event);";
                    }
                }


                if (false == BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
                {
                    Image recentImage = recentItem.FindControl("LabelRecentReports") as Image;

                    if (recentImage != null)
                    {
                        recentImage.Attributes["draggable"] = "false";
                        recentImage.Attributes["ondragstart"] = "return false;";
                    }
                }
            }
            
            // close the block wrapper
            scriptSavedReports += @"}});";            

            // client needs to render before DragDrop initializes otherwise collections are empty and null reference exceptions...
            ScriptManager.RegisterStartupScript(this, this.GetType(), this.ID + @"startupSavedReports", scriptSavedReports, true);

            // the inbuilt UI needs to monitor the ajax renderer resetting the drag handlers
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), this.ID + @"startupSavedReportsInbuilt", scriptSavedReportsInbuilt, true);
        }

        /// <summary>
        /// Makes PanelReportViewer the drop target. Under the same condition as the sources it
        /// attaches a GridBehavior; on the native path it wires HTML5 drag events to handlers that
        /// change the panel's class and, on drop, pass the dragged 'Text' id to postBack.
        /// </summary>
        private void InitializeDropTargets()
        {
            // register jquery drop target only if browser supports HTML5 drag drop and Ajax control toolkit HTML5 shim
            string jqueryscript = @"Sys.Application.add_init(function () { if (!Modernizr.draganddrop || "
                + BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser).ToString().ToLower() +
                @") {             
                                                 var viewElement = $get(""" + this.PanelReportViewer.ClientID + @"""); if (viewElement) { var existingBehaviour = Sys.UI.Behavior.getBehaviors(viewElement); if (0 == existingBehaviour.length) $create(DragDropNamespace.GridBehavior, {""name"": ""panelBehavior""}, null, null, viewElement); viewElement = null; }
                                                 }});";
            
            // Registered on the page with a key built from this control's ID, so it is registered
            // once per key.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + @"startupPanel", jqueryscript, true);

            // inbuilt drag-drop for firefox/chrome/safari this needs to be registered after the partialrendering is complete
            if (false == BrowserSupportChecker.IsAJAXDragDropSupported(Request.Browser))
            {
                // The event attributes are only set on the native path; the AJAX path relies on
                // the GridBehavior.
                this.PanelReportViewer.Attributes["ondragover"] = "return dragover(event);";
                this.PanelReportViewer.Attributes["ondrop"] = "return drop(event);";
                this.PanelReportViewer.Attributes["ondragenter"] = "return dragenter(event);";
                this.PanelReportViewer.Attributes["ondragleave"] = "return dragleave(event);";
            }

            // non-AJAX version HTML5 inbuilt drag drop
            string inbuiltscript = "function dragover(ev) { ev.dataTransfer.dropEffect='link'; ev.preventDefault(); ev.stopPropagation(); return false; } function drop(ev) { ev.preventDefault(); ev.stopPropagation(); var id = ev.dataTransfer.getData('Text'); var viewElement = $get(\"" + this.PanelReportViewer.ClientID + "\"); if (viewElement) viewElement.className = m_dropTargetDroppedClass; postBack(id); return false; } function dragenter(ev) { ev.preventDefault(); ev.stopPropagation(); var viewElement = $get(\"" + this.PanelReportViewer.ClientID + "\"); if (viewElement) viewElement.className = m_dropTargetActiveClass; return false; } function dragleave(ev) { ev.preventDefault(); ev.stopPropagation(); var viewElement = $get(\"" + this.PanelReportViewer.ClientID + "\"); if (viewElement) viewElement.className = m_dropTargetInactiveClass; return false; }";
            // The handler functions are registered for every browser but only reached through the
            // attributes set above; they read the class names from the script variables
            // m_dropTargetActiveClass, m_dropTargetInactiveClass and m_dropTargetDroppedClass.
            ScriptManager.RegisterClientScriptBlock(this, this.GetType(), this.ID + @"startupPanelInbuilt", inbuiltscript, true);
        }

        // called by js handlers, sets up file info into TextBox control and then postback
        private void HandleDragDrop()
        {
            // Expected to hold the "<list ID>_<index>" string set by the drag scripts.
            string dropItem = TextBoxDropItem.Text;
            
            // Empty text or text of 32 characters or more is rejected with the third exception
            // below.
            if (!string.IsNullOrEmpty(dropItem) && dropItem.Length < 32)
            {
                // derive list, item index from drag item
                int separatorIndex = dropItem.IndexOf('_');

                // none or invalid
                if (-1 == separatorIndex)
                {
                    // No separator means the text is not in the list-and-index form.
                    throw new ApplicationException(@"Unexpected dropped item format - 1");
                }

                // Split at the first underscore, so the list ID must hold no underscore;
                // "DataListRecentReports_4" gives list "DataListRecentReports" and index 4, and a
                // non-numeric suffix makes int.Parse throw.
                string itemIndexStr = dropItem.Substring(separatorIndex + 1);
                string listIDStr = dropItem.Substring(0, separatorIndex);
                int itemIndex = int.Parse(itemIndexStr);

                // define which list
                if (listIDStr.Equals(this.DataListSavedReports.ID))
                {
                    // Session, view state and screen are reset first so values from a previously
                    // shown report do not mix with the one being loaded.
                    ClearSessionAndViewstate();
                    SetUpScreen();

                    this.DataListSavedReports.SelectedIndex = itemIndex;
                    this.DataListRecentReports.SelectedIndex = -1;

                    this.EnableDelete(true);
                    this.EnableCopy(true);

                    // The dropped index is used directly as a position in the saved list without a
                    // range check.
                    var report = GetSavedReportsList(true);

                    int parameterID = report[itemIndex].ReportParameterId;
                    bool automatic;
                    bool loaded = GetAndLoadSavedReportParameters(parameterID, out automatic);

                    if (loaded)
                    {
                        // show panel and associated settings
                        ShowReportsPanel(true, !automatic);

                        // set focus to OK button
                        if (Master != null)
                        {
                            // The OK button on the master page gets focus when the page loads, if
                            // it is found.
                            Button ok = Master.FindControl("ButtonGenerateOK") as Button;

                            if (ok != null)
                            {
                                AjaxControlToolkit.Utility.SetFocusOnLoad(ok);
                            }
                        }

                        // followed by selected report with settings applied
                        this.ReportParameterID = parameterID;
                        // Clearing the class and hiding the drag hint marks the drop as handled.
                        this.PanelReportViewer.CssClass = "";
                        this.LabelPanelDragText.Visible = false;
                    }
                    else
                    { // error loading report parameters
                        // Parameters could not be loaded, so the list selection changes but the
                        // panel is not shown.
                        this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_70");
                    }
                }
                else if (listIDStr.Equals(this.DataListRecentReports.ID))
                {
                    ClearSessionAndViewstate();
                    SetUpScreen();

                    this.DataListRecentReports.SelectedIndex = itemIndex;
                    this.DataListSavedReports.SelectedIndex = -1;
                    
                    this.EnableDelete(true);
                    // Recent report files can be deleted but not copied.
                    this.EnableCopy(false);

                    // show recent report
                    List<RecentReportFile> reports =
                        GetRecentReportsList(this.LabelReportTypeName.Text);

                    // Unlike the saved list path, the index is checked against the list length
                    // before use.
                    if (itemIndex < reports.Count)
                    {
                        RecentReportFile report = reports[itemIndex];

                        if (null != report)
                        {
                            // The report file's name identifies the report for the viewer, marked
                            // as a recent-file connection.
                            ReportConnectionId = report.File.Name;
                            ReportConnectionType = ConnectionType.Recent;

                            // handle new window here
                            if (m_newWindow)
                            {
                                // The URL keeps {0} and {1} as placeholders that AppendFormat
                                // fills with the URL-encoded file name and title; apostrophes
                                // become %27 so they cannot end the single-quoted JavaScript
                                // string.
                                string url = SiteMapHelper.CreateSitePath(new Uri("Supervisor/HistoricalReports/CustomReportViewer.aspx?RecentGUID={0}&RecentTitle={1}", UriKind.Relative)).ToString();

                                StringBuilder sb = new StringBuilder();
                                sb.AppendFormat("window.open('" + url + "', '_blank', '');",
                                    Server.UrlEncode(ReportConnectionId).Replace("'", "%27"),
                                    Server.UrlEncode(report.Title).Replace("'", "%27"));

                                ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + @"ShowReport", sb.ToString(), true);
                            }
                            else
                            {
                                // In the same window the viewer gets the title, the render flag is
                                // set for later in the request, and the parameters panel is
                                // hidden.
                                ReportViewer1.Title = report.Title;
                                m_renderReport = true;
                                HideReportsPanel();

                                // done
                                this.PanelReportViewer.CssClass = "";
                                this.LabelPanelDragText.Visible = false;
                            }
                        }
                        else
                        {
                            // A null entry in the recent list is reported with the same message as
                            // an out-of-range index.
                            this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_69");
                        }
                    }
                    else
                    {
                        this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_69"); // mismatch between report and list invalid index range
                    }
                }
                else
                {
                    // The list ID matched neither report list.
                    throw new ApplicationException(@"Unexpected dropped item format - 2");
                }
            }
            else
            {
                throw new ApplicationException(@"Unexpected dropped item format - 3");
            }
        }

        #endregion
    }
}
