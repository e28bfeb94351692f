using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;
using ReportExportFormats = Galdevia.CCR.CustomReporting.BusinessLogic.ReportExportFormats;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    // The custom report page's screen set-up: the side menu lists (custom reports, saved and recent reports
    // of the user), the report configuration panel with its lists and schedule controls, and the report
    // panel of the master page.
    public partial class CustomReports
    {
        /// <summary>
        /// The user's custom reports (the files in the user's custom reports folder); the custom reports
        /// list shows them in this order.
        /// </summary>
        private List<CustomReportFile> GetCustomReportsList()
        {
            string userPath = Path.Combine(Server.MapPath(CustomReportsFolderName), SessionState.UserId.ToString());
            return new CustomReportsCollection(new DirectoryInfo(userPath)).ReportFiles;
        }

        /// <summary>
        /// The user's recent reports generated from the custom report of the given title.
        /// </summary>
        private List<RecentReportFile> GetRecentReportsList(string customReportTitle)
        {
            string userPath = Path.Combine(Server.MapPath(RecentReportsFolderName), SessionState.UserId.ToString());
            return new RecentReportsCollection(new DirectoryInfo(userPath)).ReportFiles.FindAll(
                report => report.BaseTitle == customReportTitle);
        }

        private void BindCustomMenuListControls()
        {
            DataListCustomReports.DataSource = GetCustomReportsList();
            DataListCustomReports.DataBind();
        }

        /// <summary>
        /// Binds the saved reports (positions as in GetSavedReportsList) and the recent reports of the
        /// current custom report; the recent report that was pending is now listed.
        /// </summary>
        private void BindReportMenuListControls()
        {
            ReportList.SavedReportsDataTable savedReports = GetSavedReportsList(true);
            DataListSavedReports.DataSource = savedReports;
            DataListSavedReports.DataBind();

            List<RecentReportFile> recentReports = GetRecentReportsList(LabelReportTypeName.Text);
            DataListRecentReports.DataSource = recentReports;
            DataListRecentReports.DataBind();

            RecentCount = recentReports.Count;
            IsRecentUpdatePending = false;
        }

        /// <summary>
        /// Fills the configuration lists, the localised texts and the menu lists, with the defaults of a
        /// new report; list positions are stored with a report (schedule, export format, report period).
        /// </summary>
        private void SetUpScreen()
        {
            DDLScheduled.Items.Clear();
            DDLScheduled.Items.Add(LocalizationHelper.GetStringResource("MANUAL"));
            DDLScheduled.Items.Add(LocalizationHelper.GetStringResource("AUTOMATIC"));

            FillSeconds(DDLASAThreshold, 1, THRESHOLD_MAX, ANSWERTHRESHOLD_DEFAULT);
            FillSeconds(DDLLostCallsThreshold, 1, THRESHOLD_MAX, LOSTCALLTHRESHOLD_DEFAULT);
            FillSeconds(DDLMinTalkTime, 0, THRESHOLD_MAX_HIGH, MINTALKTIMETHRESHOLD_DEFAULT);
            FillSeconds(DDLMaxTalkTime, 1, THRESHOLD_MAX_HIGH, MAXTALKTIMETHRESHOLD_DEFAULT);
            FillSeconds(DDLReportTimeLength, 1, REPORT_PERIOD_MAX, 1);

            DDLReportTimeFactor.Items.Clear();
            DDLReportTimeFactor.Items.Add(LocalizationHelper.GetStringResource("DAYS"));
            DDLReportTimeFactor.Items.Add(LocalizationHelper.GetStringResource("WEEKS"));
            DDLReportTimeFactor.Items.Add(LocalizationHelper.GetStringResource("MONTHS"));

            DDLReportFormat.Items.Clear();
            foreach (ReportExportFormats format in new[] { ReportExportFormats.PDF, ReportExportFormats.WORD, ReportExportFormats.EXCEL, ReportExportFormats.IMAGE })
            {
                DDLReportFormat.Items.Add(format.ToString());
            }

            DDLReportLanguage.Items.Clear();
            DDLReportLanguage.Items.Add(CultureInfo.CurrentUICulture.Name);

            DDLPrinter.Items.Clear();
            DDLPrintCopies.Items.Clear();
            PopulatePrinters();

            ClearValues();
            DisplayManualScheduleControls();
            BindCustomMenuListControls();
            BindReportMenuListControls();
        }

        private static void FillSeconds(DropDownList list, int first, int last, int selected)
        {
            list.Items.Clear();
            for (int value = first; value <= last; value++)
            {
                list.Items.Add(value.ToString());
            }
            list.SelectedValue = selected.ToString();
        }

        /// <summary>
        /// The values of a new report: the configured shift, no dates, no schedule details.
        /// </summary>
        private void ClearValues()
        {
            TextboxReportName.Text = string.Empty;
            TextBoxEmailAddress.Text = string.Empty;
            TextBoxWorkingHoursStart.Text = m_shiftStartTime;
            TextBoxWorkingHoursEnd.Text = m_shiftEndTime;
            CheckBoxIncludeInternal.Checked = false;
            CheckBoxIncludeSaturdays.Checked = false;
            CheckBoxIncludeSundays.Checked = false;
            CheckBoxCurrentDay.Checked = false;
            LabelLastModifiedValue.Text = string.Empty;
            LabelLastRunValue.Text = string.Empty;
            LabelNextRunValue.Text = string.Empty;
            LabelFailure.Text = string.Empty;
            DDLScheduled.SelectedIndex = 0;

            if (Master != null)
            {
                TextBox fromDate = Master.FindControl("TextBoxReportRangeFromDate") as TextBox;
                TextBox toDate = Master.FindControl("TextBoxReportRangeToDate") as TextBox;
                if (fromDate != null && toDate != null)
                {
                    fromDate.Text = toDate.Text = DateTime.Today.ToString(CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern);
                }
            }
        }

        /// <summary>
        /// Forgets the report being worked on (saved parameters, pending delete, connection, generated
        /// report); the selected custom report stays.
        /// </summary>
        private void ClearSessionAndViewstate()
        {
            ReportParameterID = -1;
            DeleteScheduleID = -1;
            DeleteReportName = string.Empty;
            ReportConnectionId = string.Empty;
            ReportConnectionType = ConnectionType.Saved;
            GenerateKey = string.Empty;
            ReportViewer1.GenerateGUID = string.Empty;
        }

        private void DisplayManualScheduleControls()
        {
            DDLScheduled.SelectedIndex = (int)ReportSchedule.Manual;
            ShowScheduleControls(false);
        }

        private void DisplayAutomaticSheduleControls()
        {
            DDLScheduled.SelectedIndex = (int)ReportSchedule.Automatic;
            ShowScheduleControls(true);
        }

        private void ShowScheduleControls(bool automatic)
        {
            TRAutoSched1.Visible = TRAutoSched2.Visible = TRAutoSched3.Visible = TRAutoSched5.Visible = automatic;
        }

        /// <summary>
        /// Shows the report configuration in place of the report viewer: a saved report with its run
        /// details, a manual or an automatic schedule.
        /// </summary>
        private void ShowReportsPanel(bool savedReport, bool manual)
        {
            PanelReportConfiguration.Visible = true;
            PanelReportConfiguration.Enabled = true;
            PanelViewer.Visible = false;
            LabelLastModified.Visible = LabelLastModifiedValue.Visible = savedReport;
            LabelLastRun.Visible = LabelLastRunValue.Visible = savedReport;
            LabelNextRun.Visible = LabelNextRunValue.Visible = savedReport && !manual;
            if (manual)
            {
                DisplayManualScheduleControls();
            }
            else
            {
                DisplayAutomaticSheduleControls();
            }
            ShowHideHistoricMasterPanel(true);
        }

        /// <summary>
        /// Shows the report viewer in place of the report configuration.
        /// </summary>
        private void HideReportsPanel()
        {
            PanelReportConfiguration.Visible = false;
            PanelViewer.Visible = true;
            ShowHideHistoricMasterPanel(false);
        }

        /// <summary>
        /// The report panel of the master page (report range, generate and save buttons).
        /// </summary>
        private void ShowHideHistoricMasterPanel(bool show)
        {
            if (Master == null)
                return;
            Panel panelHistorical = Master.FindControl("PanelHistorical") as Panel;
            if (panelHistorical != null)
            {
                panelHistorical.Visible = show;
            }
            UpdatePanel updatePanelHistoric = Master.FindControl("UpdatePanelHistoric") as UpdatePanel;
            if (updatePanelHistoric != null)
            {
                updatePanelHistoric.Update();
            }
        }

        /// <summary>
        /// Opens the side menu pane the session last had open (SetActivePane stores it).
        /// </summary>
        private void ExpandSetPane()
        {
            AccordionMenu.SelectedIndex = SessionState.HistoricalReportsSidebarIndex;
        }

        /// <summary>
        /// A report dropped on the viewer (the drag-drop script fills TextBoxDropItem, then posts LinkDragDrop).
        /// </summary>
        protected void LinkDragDrop_Click(object sender, EventArgs e)
        {
            HandleDragDrop();
        }

        /// <summary>
        /// A click on a saved or recent report opens it as a drop on the viewer does.
        /// </summary>
        protected void DataListReports_ItemCommand(object source, DataListCommandEventArgs e)
        {
            TextBoxDropItem.Text = ((Control)source).ID + m_listItemDelimiter + e.Item.ItemIndex.ToString();
            HandleDragDrop();
        }

        /// <summary>
        /// The buttons of a custom report: select it, manage (generate and schedule) it, edit it in the wizard,
        /// delete or download it.
        /// </summary>
        protected void DataListCustomReports_ItemCommand(object source, DataListCommandEventArgs e)
        {
            DataListCustomReports.SelectedIndex = e.Item.ItemIndex;
            switch (e.CommandName)
            {
                case "Manage":
                    ManageCustomReport();
                    break;
                case "Wizard":
                    WebController.RenderCustomWizard(e.Item.ItemIndex);
                    break;
                case "Delete":
                    DeleteCustomReport();
                    break;
                case "Download":
                    DownloadCustomReport();
                    break;
            }
        }

        private void SetUpLocalisedStrings()
        {
            string separator = LocalizationHelper.GetStringResource("SEPERATOR");
            LabelReportName.Text = LocalizationHelper.GetStringResource("REPORT_NAME") + separator;
            LabelReportType.Text = LocalizationHelper.GetStringResource("REPORT_TYPE") + separator;
            LabelScheduled.Text = LocalizationHelper.GetStringResource("SCHEDULED") + separator;
            LabelReportFormat.Text = LocalizationHelper.GetStringResource("REPORT_FORMAT") + separator;
            LabelReportPeriod.Text = LocalizationHelper.GetStringResource("REPORT_PERIOD") + separator;
            LabelReportLanguage.Text = LocalizationHelper.GetStringResource("REPORT_LANGUAGE") + separator;
            LabelPrinter.Text = LocalizationHelper.GetStringResource("PRINTER") + separator;
            LabelPrintCopies.Text = LocalizationHelper.GetStringResource("PRINT_COPIES") + separator;
            LabelEmailAddress.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + separator;
            LabelWorkingHours.Text = LocalizationHelper.GetStringResource("WORKING_HOURS") + separator;
            LabelASAThreshold.Text = LocalizationHelper.GetStringResource("ASA_THRESHOLD") + separator;
            LabelLostCallsThreshold.Text = LocalizationHelper.GetStringResource("LOST_CALLS_THRESHOLD") + separator;
            LabelMinTalkTime.Text = LocalizationHelper.GetStringResource("MIN_TALKTIME") + separator;
            LabelMaxTalkTime.Text = LocalizationHelper.GetStringResource("MAX_TALKTIME") + separator;
            LabelLastModified.Text = LocalizationHelper.GetStringResource("LAST_MODIFIED_DETAILS") + separator;
            LabelLastRun.Text = LocalizationHelper.GetStringResource("LAST_RUN") + separator;
            LabelNextRun.Text = LocalizationHelper.GetStringResource("NEXT_RUN") + separator;
            LabelSelectTargets.Text = LocalizationHelper.GetStringResource("SELECT_TARGETS") + separator;
            CheckBoxIncludeInternal.Text = LocalizationHelper.GetStringResource("INCLUDE_INTERNAL");
            CheckBoxIncludeSaturdays.Text = LocalizationHelper.GetStringResource("INCLUDE_SATURDAYS");
            CheckBoxIncludeSundays.Text = LocalizationHelper.GetStringResource("INCLUDE_SUNDAYS");
            CheckBoxCurrentDay.Text = LocalizationHelper.GetStringResource("CURRENT_DAY");
            CheckBoxNewWindow.Text = LocalizationHelper.GetStringResource("OPEN_NEW_WINDOW");
        }
    }
}
