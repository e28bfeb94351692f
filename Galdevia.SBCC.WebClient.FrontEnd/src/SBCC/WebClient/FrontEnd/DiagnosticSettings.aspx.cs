/*
 * Shows and saves diagnostic options that live in two stores: keys in the appSettings of the
 * application's root web.config, and two system settings read and written through WebController.
 * Each load first enforces the access rule, then sets localised captions, and only on the first
 * request fills the controls from both stores. The update button always writes the two system
 * settings. It then copies each control value that differs into its existing appSettings key, and
 * saves the config and restarts the RTCE service only if at least one key changed. Keys missing
 * from web.config are never created; reads and writes both skip them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Threading;
using AjaxControlToolkit;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Page to update the diagnostic settings
    /// </summary>
    public partial class DiagnosticSettings : BasePage
    {
        /// <summary>
        /// Page_Load is attached by hand after the base PreInit work; without this line none of
        /// Page_Load runs, including the access check.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.Load += new EventHandler(Page_Load);

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Access rule: a user not logged in as the diagnostic account is sent home, unless
                // they are SuperAdmin and DiagnosticAccount is empty. Example: the account setting
                // is "diag" and the user "Admin" is SuperAdmin; the account is not empty, so the
                // user goes home. The names are compared case-insensitively through ToLower.
                string account = WebController.GetSystemSetting("DiagnosticAccount");
                if (!Page.User.Identity.Name.ToLower().Equals(account.ToLower())) // If not logged using the diagnostic account
                {
                    if ((SessionState.SelectedRole != UserRole.SuperAdmin) ||
                        (!String.IsNullOrEmpty(account))) // If is admin and diagnostic account doesn't exist - can be accessed
                    {
                        // Nothing after this call checks access again, so what the user can still
                        // reach depends on how WebController.Home ends the request.
                        WebController.Home(); // Go back to home page
                    }
                }
                // Captions are reapplied on every request, postbacks included, because they are
                // not read back from the stores.
                SetUpLocalisedStrings();

                // Filling the controls only on the first request keeps the values the user posted
                // for the update handler to read. It also stops the dropdown items, which
                // PopulatePreferences adds, from being added again on each postback.
                if (!IsPostBack)
                {
                    PopulatePreferences();
                    Utility.SetFocusOnLoad(CheckBoxDiagnosticsEnabled);
                }

            }
            catch (Exception ex)
            {
                // Any failure in the access check, the captions or the load of settings is logged
                // in full and then handed to WebController.ReportError.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Saves the form. The two system settings go out first and always. The appSettings keys
        /// follow, each written only if changed, and are saved together at the end.
        /// </summary>
        protected void ButtonUpdatePreferences_Click(object sender, EventArgs e)
        {
            try
            {
                // Update the Central Management DB settings
                WebController.SetSystemSetting("DiagnosticEnabled_RTCE", CheckBoxRTCEEnabled.Checked.ToString());
                // bool.ToString() stores "True" or "False", which PopulatePreferences reads back
                // with Boolean.Parse; these two writes trigger no restart and no
                // SystemSettingsChanged call by themselves.
                WebController.SetSystemSetting("DiagnosticEnabled_DA", CheckBoxDAEnabled.Checked.ToString());

                // Get the web host config file (no relative path)
                Configuration config = WebConfigurationManager.OpenWebConfiguration("~");
                // OpenWebConfiguration("~") opens the web.config at the application root, the same
                // file PopulatePreferences reads.
                AppSettingsSection section = config.AppSettings; // Get App Settings section
                // Set by any key that changes below; it alone decides whether the file is saved
                // and the service restarted.
                bool savedata = false; // To check whether to save new data

                // Every block below follows one pattern: the key must already exist, and the
                // control's string must differ from the stored string under case-sensitive Equals.
                // Example: a stored "true" against the checkbox's "True" counts as a change, so it
                // is rewritten as "True" and causes a save.
                if ((section.Settings["DiagnosticEnabled"] != null) && !CheckBoxDiagnosticsEnabled.Checked.ToString().Equals(section.Settings["DiagnosticEnabled"].Value))
                {
                    section.Settings["DiagnosticEnabled"].Value = CheckBoxDiagnosticsEnabled.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["RealtimePerformanceTracingEnabled"] != null) && !CheckBoxRealtimePerformanceDiagnosticsEnabled.Checked.ToString().Equals(section.Settings["RealtimePerformanceTracingEnabled"].Value))
                {
                    section.Settings["RealtimePerformanceTracingEnabled"].Value = CheckBoxRealtimePerformanceDiagnosticsEnabled.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["SupervisorViewPerformanceTracingEnabled"] != null) && !CheckBoxSupervisorViewPerformanceDiagnosticsEnabled.Checked.ToString().Equals(section.Settings["SupervisorViewPerformanceTracingEnabled"].Value))
                {
                    section.Settings["SupervisorViewPerformanceTracingEnabled"].Value = CheckBoxSupervisorViewPerformanceDiagnosticsEnabled.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["SystemStatusPerformanceTracingEnabled"] != null) && !CheckBoxSystemStatusPerformanceDiagnosticsEnabled.Checked.ToString().Equals(section.Settings["SystemStatusPerformanceTracingEnabled"].Value))
                {
                    section.Settings["SystemStatusPerformanceTracingEnabled"].Value = CheckBoxSystemStatusPerformanceDiagnosticsEnabled.Checked.ToString();
                    savedata = true;
                }
                // SelectedValue is compared and SelectedItem.Value is written; both come from the
                // selected item, whose values are the four category strings added in
                // PopulatePreferences.
                if ((section.Settings["DiagnosticCategory"] != null) && !DropDownDiagnosticCategory.SelectedValue.Equals(section.Settings["DiagnosticCategory"].Value))
                {
                    section.Settings["DiagnosticCategory"].Value = DropDownDiagnosticCategory.SelectedItem.Value;
                    savedata = true;
                }
                if ((section.Settings["DebugWebPageEnabled"] != null) && !CheckBoxDebugPageEnabled.Checked.ToString().Equals(section.Settings["DebugWebPageEnabled"].Value))
                {
                    section.Settings["DebugWebPageEnabled"].Value = CheckBoxDebugPageEnabled.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["DebugWebPageAllowRemote"] != null) && !CheckBoxDebugPageRemoteEnabled.Checked.ToString().Equals(section.Settings["DebugWebPageAllowRemote"].Value))
                {
                    section.Settings["DebugWebPageAllowRemote"].Value = CheckBoxDebugPageRemoteEnabled.Checked.ToString();
                    savedata = true;
                }
                // Values here are the strings "0" to "4" from the dropdown items built in
                // PopulatePreferences.
                if ((section.Settings["DiagnosticReportClientScriptErrorMode"] != null) && !DropDownReportClientScript.SelectedValue.Equals(section.Settings["DiagnosticReportClientScriptErrorMode"].Value))
                {
                    section.Settings["DiagnosticReportClientScriptErrorMode"].Value = DropDownReportClientScript.SelectedItem.Value.ToString();
                    savedata = true;
                }
                if ((section.Settings["EnableRichErrorReporting"] != null) && !CheckBoxReportRichError.Checked.ToString().Equals(section.Settings["EnableRichErrorReporting"].Value))
                {
                    section.Settings["EnableRichErrorReporting"].Value = CheckBoxReportRichError.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["RealtimeDebugResponseEnabled"] != null) && !CheckBoxDebugResponse.Checked.ToString().Equals(section.Settings["RealtimeDebugResponseEnabled"].Value))
                {
                    section.Settings["RealtimeDebugResponseEnabled"].Value = CheckBoxDebugResponse.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["RealtimeDiagnosticFileTracingEnabled"] != null) && !CheckBoxRealtimeFileEnabled.Checked.ToString().Equals(section.Settings["RealtimeDiagnosticFileTracingEnabled"].Value))
                {
                    section.Settings["RealtimeDiagnosticFileTracingEnabled"].Value = CheckBoxRealtimeFileEnabled.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["RealtimeDiagnosticFileTracingUpdatesOnly"] != null) && !CheckBoxRealtimeUpdateOnly.Checked.ToString().Equals(section.Settings["RealtimeDiagnosticFileTracingUpdatesOnly"].Value))
                {
                    section.Settings["RealtimeDiagnosticFileTracingUpdatesOnly"].Value = CheckBoxRealtimeUpdateOnly.Checked.ToString();
                    savedata = true;
                }
                if ((section.Settings["RealtimeDiagnosticSnapshotFileTracingEnabled"] != null) && !CheckBoxSnapshotEnabled.Checked.ToString().Equals(section.Settings["RealtimeDiagnosticSnapshotFileTracingEnabled"].Value))
                {
                    section.Settings["RealtimeDiagnosticSnapshotFileTracingEnabled"].Value = CheckBoxSnapshotEnabled.Checked.ToString();
                    savedata = true;
                }
                // The folder path is saved only when it is at most 256 characters long; longer
                // text is dropped without any message, and the stored path is left as it was.
                if ((section.Settings["RealtimeDiagnosticFileTracingFolderPath"] != null) && (!TextBoxRealtimeFilePath.Text.Equals(section.Settings["RealtimeDiagnosticFileTracingFolderPath"].Value)) && (TextBoxRealtimeFilePath.Text.Length <= 256))
                {
                    section.Settings["RealtimeDiagnosticFileTracingFolderPath"].Value = TextBoxRealtimeFilePath.Text;
                    savedata = true;
                }
                // When nothing differs, the file is not touched and the service keeps running.
                if (savedata)
                {
                    // ConfigurationSaveMode.Minimal writes only what differs from inherited
                    // settings; ForceSave makes sure the appSettings section itself is written
                    // out.
                    section.SectionInformation.ForceSave = true;
                    config.Save(ConfigurationSaveMode.Minimal);
                    // The RTCE service is restarted after the file is saved, so it is the saved
                    // values that apply to it.
                    WebController.RestartWebService(SystemServiceType.RTCE); // Restart the web service to update the settings
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "Diagnostic settings update succeeded");

                    // Called only after a successful save, so a click with no appSettings change
                    // does not refresh the settings table.
                    SystemSettingsChanged(true); // Update then table of settings (regardless of relogin)

                }
            }
            catch (Exception ex)
            {
                // A ThreadAbortException, which ASP.NET raises when a redirect or response end
                // stops the thread, is kept out of the error log. It is still passed to
                // ReportError.
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }

        }

        /// <summary>
        /// Link to go to the diagnostics summary
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void LinkSummary_Click(object sender, EventArgs e)
        {
            // Only whether "adv" exists is tested, not its value: "?adv=0" still gives true.
            bool isAdvanced = false;
            if (Request.QueryString["adv"] != null)
            {
                isAdvanced = true;
            }

            WebController.RenderDiagnosticSummary(isAdvanced);
        }

        /// <summary>
        /// Gets the help context number for this page
        /// this number is fed into the help page to retrieve the correct help
        /// by context for the page on display
        /// </summary>
        public override int HelpPageID
        {
            // The enum member is cast to its integer value, which the help page uses to choose its
            // content.
            get { return (int)HelpPages.Diagnostics; }
        }

        #region private methods
        /// <summary>
        /// Sets up all localised strings for the page
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // Labels get the SEPERATOR resource appended as a suffix; checkboxes and panel titles
            // take the bare resource string.
            LabelType.Text = LocalizationHelper.GetStringResource("TYPE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelRealtimeFilePath.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_82") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelWarning.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_5");
            ButtonUpdatePreferences.Text = LocalizationHelper.GetStringResource("UPDATE");
            LinkSummary.Text = LocalizationHelper.GetStringResource("LINK_1");
            CheckBoxSupervisorViewPerformanceDiagnosticsEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_14");
            CheckBoxRealtimePerformanceDiagnosticsEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_13");
            CheckBoxSystemStatusPerformanceDiagnosticsEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_80");
            CheckBoxDiagnosticsEnabled.Text = LocalizationHelper.GetStringResource("ENABLED");
            CheckBoxDebugPageEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_83");
            CheckBoxDebugPageRemoteEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_84");
            LabelClient.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_85") + LocalizationHelper.GetStringResource("SEPERATOR");
            CheckBoxReportRichError.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_86");
            CheckBoxDebugResponse.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_87");
            CheckBoxRealtimeFileEnabled.Text = LocalizationHelper.GetStringResource("ENABLED");
            CheckBoxRealtimeUpdateOnly.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_88");
            CheckBoxSnapshotEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_89");
            CheckBoxRTCEEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_90");
            CheckBoxDAEnabled.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_91");
            Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            PanelAppDiagnostics.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_144");
            PanelOtherAppDiagnostics.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_145");
            PanelRealtimeDiagnostics.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_92");
            PanelDiagnosticReporting.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_93");

            // The watermark and validator text come from resources too, so they follow the same
            // localisation as the captions above.
            TextBoxWatermarkExtender2.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_16");
            RequiredFieldValidator2.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_58");
        }

        /// <summary>
        /// Populate the diagnostic preferences page
        /// </summary>
        private void PopulatePreferences()
        {
            // Reads the same appSettings keys the update handler writes. Boolean.Parse accepts
            // "True" or "false" in any case, but throws FormatException on values such as "1" or
            // an empty string. That exception goes to the catch in Page_Load.
            Configuration config = WebConfigurationManager.OpenWebConfiguration("~");
            AppSettingsSection section = config.AppSettings; // Get App Settings section
            if (section.Settings["DiagnosticEnabled"] != null)
            {
                CheckBoxDiagnosticsEnabled.Checked = Boolean.Parse(section.Settings["DiagnosticEnabled"].Value);
            }
            if (section.Settings["RealtimePerformanceTracingEnabled"] != null)
            {
                CheckBoxRealtimePerformanceDiagnosticsEnabled.Checked = Boolean.Parse(section.Settings["RealtimePerformanceTracingEnabled"].Value);
            }
            if (section.Settings["SupervisorViewPerformanceTracingEnabled"] != null)
            {
                CheckBoxSupervisorViewPerformanceDiagnosticsEnabled.Checked = Boolean.Parse(section.Settings["SupervisorViewPerformanceTracingEnabled"].Value);
            }
            if (section.Settings["SystemStatusPerformanceTracingEnabled"] != null)
            {
                CheckBoxSystemStatusPerformanceDiagnosticsEnabled.Checked = Boolean.Parse(section.Settings["SystemStatusPerformanceTracingEnabled"].Value);
            }
            if (section.Settings["DebugWebPageEnabled"] != null)
            {
                CheckBoxDebugPageEnabled.Checked = Boolean.Parse(section.Settings["DebugWebPageEnabled"].Value);
            }
            if (section.Settings["DebugWebPageAllowRemote"] != null)
            {
                CheckBoxDebugPageRemoteEnabled.Checked = Boolean.Parse(section.Settings["DebugWebPageAllowRemote"].Value);
            }
            if (section.Settings["EnableRichErrorReporting"] != null)
            {
                CheckBoxReportRichError.Checked = Boolean.Parse(section.Settings["EnableRichErrorReporting"].Value);
            }
            if (section.Settings["RealtimeDebugResponseEnabled"] != null)
            {
                CheckBoxDebugResponse.Checked = Boolean.Parse(section.Settings["RealtimeDebugResponseEnabled"].Value);
            }
            if (section.Settings["RealtimeDiagnosticFileTracingEnabled"] != null)
            {
                CheckBoxRealtimeFileEnabled.Checked = Boolean.Parse(section.Settings["RealtimeDiagnosticFileTracingEnabled"].Value);
            }
            if (section.Settings["RealtimeDiagnosticFileTracingUpdatesOnly"] != null)
            {
                CheckBoxRealtimeUpdateOnly.Checked = Boolean.Parse(section.Settings["RealtimeDiagnosticFileTracingUpdatesOnly"].Value);
            }
            if (section.Settings["RealtimeDiagnosticSnapshotFileTracingEnabled"] != null)
            {
                CheckBoxSnapshotEnabled.Checked = Boolean.Parse(section.Settings["RealtimeDiagnosticSnapshotFileTracingEnabled"].Value);
            }

            // The item values must match the strings stored under DiagnosticCategory; the lookup
            // below picks the selection by value.
            ListItem item1 = new ListItem();
            item1.Text = LocalizationHelper.GetStringResource("DATABASE");
            item1.Value = "Database";

            ListItem item2 = new ListItem();
            item2.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_76");
            item2.Value = "EventLog";

            ListItem item3 = new ListItem();
            item3.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_12");
            item3.Value = "FlatFile";

            ListItem item4 = new ListItem();
            item4.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_77");
            item4.Value = "XMLFile";

            DropDownDiagnosticCategory.Items.Add(item1);
            DropDownDiagnosticCategory.Items.Add(item2);
            DropDownDiagnosticCategory.Items.Add(item3);
            DropDownDiagnosticCategory.Items.Add(item4);

            // The client script error modes are stored as the strings "0" to "4"; the displayed
            // text is localised, the stored value is not.
            ListItem _item1 = new ListItem();
            _item1.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_94");
            _item1.Value = "0";

            ListItem _item2 = new ListItem();
            _item2.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_95");
            _item2.Value = "1";

            ListItem _item3 = new ListItem();
            _item3.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_96");
            _item3.Value = "2";

            ListItem _item4 = new ListItem();
            _item4.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_97");
            _item4.Value = "3";

            ListItem _item5 = new ListItem();
            _item5.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_98");
            _item5.Value = "4";

            DropDownReportClientScript.Items.Add(_item1);
            DropDownReportClientScript.Items.Add(_item2);
            DropDownReportClientScript.Items.Add(_item3);
            DropDownReportClientScript.Items.Add(_item4);
            DropDownReportClientScript.Items.Add(_item5);

            ListItem selected;
            // If the stored value matches no item, FindByValue returns null and the list's default
            // first item stays selected.
            if (section.Settings["DiagnosticCategory"] != null)
            {
                selected = DropDownDiagnosticCategory.Items.FindByValue(section.Settings["DiagnosticCategory"].Value);
                if (selected != null)
                {
                    // Clearing the selection first leaves only one item marked Selected; a
                    // DropDownList with two selected items throws when it renders.
                    DropDownDiagnosticCategory.SelectedIndex = -1;
                    selected.Selected = true;
                }
            }

            if (section.Settings["DiagnosticReportClientScriptErrorMode"] != null)
            {
                selected = DropDownReportClientScript.Items.FindByValue(section.Settings["DiagnosticReportClientScriptErrorMode"].Value);
                if (selected != null)
                {
                    DropDownReportClientScript.SelectedIndex = -1;
                    selected.Selected = true;
                }
            }
            // The path is shown as stored, with no length check; the 256-character limit applies
            // only when saving.
            if (section.Settings["RealtimeDiagnosticFileTracingFolderPath"] != null)
            {
                TextBoxRealtimeFilePath.Text = section.Settings["RealtimeDiagnosticFileTracingFolderPath"].Value;

            }
            // A missing or empty system setting counts as false; any other text must parse as a
            // boolean or a FormatException is thrown. Example: "True" ticks the box, "" clears it.
            string value = WebController.GetSystemSetting("DiagnosticEnabled_RTCE");
            if (String.IsNullOrEmpty(value) || (!Boolean.Parse(value)))
            {
                CheckBoxRTCEEnabled.Checked = false;
            }
            else
            {
                CheckBoxRTCEEnabled.Checked = true;
            }

            // The DA setting follows the same rule as the RTCE one above.
            value = WebController.GetSystemSetting("DiagnosticEnabled_DA");
            if (String.IsNullOrEmpty(value) || (!Boolean.Parse(value)))
            {
                CheckBoxDAEnabled.Checked = false;
            }
            else
            {
                CheckBoxDAEnabled.Checked = true;
            }
        }
        #endregion
    }
}
