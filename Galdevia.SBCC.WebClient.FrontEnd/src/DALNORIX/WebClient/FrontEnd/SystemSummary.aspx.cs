/*
 * Shows the status of switches and system services in two sortable grids that a timer refreshes,
 * and lets a super admin restart services or a switch's data analyser, edit or delete switches,
 * and save system preferences and the administrator account. Page_Init rebuilds both grids'
 * columns on every request, before postback events are raised, and on the first request fills the
 * grids, the administrator boxes and, for a super admin, the preference form. Sort order, the
 * pending restart or delete target and the switch edit flag are kept in ViewState, so they survive
 * the postbacks caused by grid clicks, popup buttons and timer ticks. Row colours and the State
 * text come from the running and communication states in ServiceStatusManager.CurrentStatus, and
 * grid actions rebind both grids. Restarting and deleting take two steps: a grid command stores
 * the target and shows a popup, then the popup's OK handler acts and clears the target.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;

using AjaxControlToolkit;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <remarks>
    /// The System Summary Page class.
    /// </remarks>
    public class SystemSummary
        : BasePage
    {
        /// <summary>
        /// ViewState keys for each grid's sort column and direction. When a key has not been
        /// written yet, as on the first request, the properties below fall back to the Name column
        /// in ascending order.
        /// </summary>
        private const string m_switchesSortExpressionStateKey = "SwitchesGridView_SortExpression";
        private const string m_switchesSortDirectionStateKey = "SwitchesGridView_SortDirection";
        private const string m_servicesSortExpressionStateKey = "ServicesGridView_SortExpression";
        private const string m_servicesSortDirectionStateKey = "ServicesGridView_SortDirection";
        /// <summary>
        /// Name is used in three places: as the default sort key, as the first column's DataField
        /// in both grids, and as a case label in both sort comparers. Changing this value changes
        /// all three together, so they stay in step.
        /// </summary>
        private const string m_defaultSortExpression = "Name";
        private const System.Web.UI.WebControls.SortDirection m_defaultSortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
        /// <summary>
        /// The key holds the name of the service waiting for restart confirmation.
        /// RestartServiceName reads and writes it, and an empty string means no service restart is
        /// pending.
        /// </summary>
        private const string m_viewstateRestartServiceIndexKey = "RestartServiceIndex";
        /// <summary>
        /// Holds the whole switches-grid key of the switch whose data analyser is waiting for a
        /// restart, so both the switch IP and the DAIP can be recovered from it.
        /// </summary>
        private const string m_viewstateRestartSwitchIPKey = "RestartSwitchIP";
        /// <summary>
        /// Holds the SwitchId chosen in SwitchesGridView_RowDeleting until ButtonConfirmOK_Click
        /// deletes that switch and resets the pending ID to -1.
        /// </summary>
        private const string m_viewstateDeleteSwitchIDKey = "DeleteSwitchID";
        /// <summary>
        /// Set to true in RowEditing and back to false by update, cancel, paging and sorting.
        /// Page_Load, Page_PreRender, RowDataBound, PopulateSwitchesGrid and SetupSwitchesUpdate
        /// all branch on it.
        /// </summary>
        private const string m_viewstateSwitchEditModeKey = "SwitchEditMode";
        /// <summary>
        /// Placeholder shown in password boxes and bound as the grid password in place of a real
        /// one. On save, a password box that still holds exactly this text counts as unchanged, so
        /// typing this string as a real password would not store it.
        /// </summary>
        private const string m_dummyPassword = "**********";
        /// <summary>
        /// Used when SystemStatusCompleteUpdateMs is not configured. At 10000 ms the timer posts
        /// back every 10 seconds to refresh both grids.
        /// </summary>
        private const int m_defaultStatusIntervalMs = 10000;
        /// <summary>
        /// The default pattern accepts dotted-quad IPv4 addresses with each part from 0 to 255.
        /// </summary>
        private const string m_defaultIpAddressRegularExpression = "^(([01]?\\d\\d?|2[0-4]\\d|25[0-5])\\.){3}([01]?\\d\\d?|25[0-5]|2[0-4]\\d)$";
        /// <summary>
        /// Default for m_locationMode when SystemStatusLocationMode is absent, or when reading an
        /// earlier setting throws before this one is reached.
        /// </summary>
        private const bool m_defaultLocationMode = false;
        /// <summary>
        /// Defaults that PopulatePreferences shows when the stored MaximumDatabaseSizeMB,
        /// AgentDDIPrivacyLast or ReportingMaximumSize setting is empty: 4096, 0 and 10000, turned
        /// into text with ToString.
        /// </summary>
        private const int m_defaultMaximumDatabaseSizeMB = 4096;
        private const int m_defaultNoOfDigit = 0;
        private const int m_defaultMaximumReportingSize = 10000;
        /// <summary>
        /// Joins the switch IP and DAIP into one grid key, and a setting name and the machine name
        /// into per-machine SMTP keys. Code that reads a grid key splits it at the first
        /// occurrence, so everything before the first underscore is taken as the switch IP.
        /// </summary>
        private const char m_seperator = '_';
        /// <summary>
        /// These three are set once, in the static constructor, from the application settings, and
        /// every request in the application domain shares them. Changing the configuration takes
        /// effect only when the domain starts again.
        /// </summary>
        private static readonly int m_statusIntervalMs;
        private static readonly string m_ipAddressRegularExpression;
        private static readonly bool m_locationMode;

        /// <summary>
        /// Per-request flags set in Page_Init from the selected role. They are not in ViewState, so
        /// they are worked out again on each postback. This must happen before the grid columns are
        /// built, because the Restart columns depend on m_administerSwitchesServices.
        /// </summary>
        private bool m_administerSwitchesServices;
        private bool m_administerPreferences;

        /// <summary>
        /// Controls declared in the page markup. Each protected field name must match a control ID
        /// there for ASP.NET to connect the two, so renaming either side breaks the link.
        /// </summary>
        protected UpdatePanel UpdatePanel1;
        /// <summary>
        /// Each Tick posts back to TimerStatus_Tick, which rebinds both grids. Page_Init sets the
        /// interval on the first request, and Page_PreRender turns the timer off while a switch row
        /// is being edited.
        /// </summary>
        protected System.Web.UI.Timer TimerStatus;
        protected Panel PanelSwitchesHeader;
        protected Label Label1;
        protected Image Image1;
        protected Panel PanelSwitchesDetail;
        protected Label LabelSwitchFailure;
        protected ImageButton LinkMapSwithes;
        /// <summary>
        /// Its columns are added in code, not in markup, so the cell indexes used in the
        /// RowDataBound handler depend on the order in SetUpSwitchesGridColumns and
        /// SetupSwitchesUpdate.
        /// </summary>
        protected GridView SwitchesGridView;
        protected CollapsiblePanelExtender PanelExtender1;
        protected Panel PanelRestartDAConfirm;
        protected Panel PanelRestartDAConfirmHeader;
        protected Label LabelConfirmDARestart;
        protected Panel PanelRestartDAConfirmContents;
        protected Image Image8;
        protected Label LabelRestartDAWarning;
        protected Button ButtonRestartDAOK;
        protected Button ButtonRestartDACancel;
        protected Label LabelHidden2;
        /// <summary>
        /// The popups here are opened from server code with Show() during a postback, after the
        /// handler has set the popup's label text. The hidden labels nearby sit next to them in the
        /// markup.
        /// </summary>
        protected ModalPopupExtender PopUpConfirmDARestart;
        protected Panel PanelDeleteConfirm;
        protected Panel PanelDeleteConfirmHeader;
        protected Label LabelConfirmDelete;
        protected Panel PanelDeleteConfirmContents;
        protected Image Image10;
        protected Label LabelDeleteSwitch1;
        protected Label LabelDeleteSwitchName;
        protected Label LabelDeleteSwitch2;
        protected Button ButtonConfirmOK;
        protected Button ButtonConfirmCancel;
        protected Label LabelHidden5;
        protected ModalPopupExtender PopUpConfirmDelete;
        protected Panel PanelServicesHeader;
        protected Label Label2;
        protected Image Image5;
        protected Panel PanelServicesDetail;
        /// <summary>
        /// Columns are added in code: 0 Name, 1 IP address, 2 Version, 3 State, and 4 Restart,
        /// which is added only when m_administerSwitchesServices is true.
        /// </summary>
        protected GridView ServicesGridView;
        protected CollapsiblePanelExtender PanelExtender2;
        protected Panel PanelRestartConfirm;
        protected Panel PanelRestartConfirmHeader;
        protected Label LabelConfirmRestart;
        protected Panel PanelRestartConfirmContents;
        protected Image Image7;
        protected Label LabelRestartWarning;
        protected Button ButtonRestartOK;
        protected Button ButtonRestartCancel;
        protected Label LabelHidden;
        protected ModalPopupExtender PopUpConfirmRestart;
        protected Panel PanelRestartInfo;
        protected Panel PanelRestartInfoHeader;
        protected Label LabelRestartInfoHeader;
        protected Panel PanelRestartInfoConents;
        protected Image Image6;
        protected Label LabelRestartInfo;
        protected Button ButtonRestartInfoOK;
        protected Label LabelHidden3;
        protected ModalPopupExtender PopUpRestartInfo;
        protected Panel PanelRestartFailure;
        protected Panel PanelRestartFailureHeader;
        protected Label LabelRestartFailureHeader;
        protected Panel Panel4;
        protected Image Image9;
        protected Label LabelRestartFailure;
        protected Button ButtonRestartFailureOK;
        protected Label LabelHidden4;
        protected ModalPopupExtender PopUpRestartFailure;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdateProgress UpdateProgress1;
        protected UpdatePanel UpdatePanelPreferences;
        protected Panel PanelPreferencesHeader;
        protected Label Label3;
        protected Image Image3;
        protected Panel PanelPreferencesDetails;
        protected Panel PanelAdminSettings;
        protected Label LabelAdminFullName;
        protected Label LabelAdminEmail;
        protected Label LabelAdminPassword;
        protected TextBox FullName;
        protected Label LabelStar1;
        protected MandatoryFieldValidator RequiredFieldValidatorFullName;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender8;
        protected TextBox txtAdminEmail;
        protected Label LabelStar2;
        protected MandatoryFieldValidator RequiredFieldValidatorAdminEmail;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender7;
        protected RegularExpressionValidator EmailExpressionValidator1;
        protected TextBox NewPassword;
        protected PasswordStrength PasswordStrengthCtrl;
        protected Label LabelAdminExtension;
        protected Label LabelAdminConfirmPassword;
        protected TextBox Extension;
        protected Label LabelStar3;
        protected MandatoryFieldValidator RequiredFieldValidatorExtension;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender9;
        protected FilteredTextBoxExtender FilteredTextBoxExtender7;
        protected TextBox ConfirmPassword;
        protected CompareValidator CompareValidator1;
        protected Panel PanelSMTPSettings;
        protected Label LabelSMTPHostName;
        protected Label LabelOriginatorEmail;
        protected Label LabelOriginatorName;
        protected Label LabelServerPort;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD1;
        protected TextBox txtSMTPHostName;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender1;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD2;
        protected TextBox txtBoxOriginatorEmail;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender3;
        protected RegularExpressionValidator EmailExpressionValidator2;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD3;
        protected TextBox txtBoxOriginatorName;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender4;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD4;
        protected TextBox txtSMTPPort;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender2;
        protected FilteredTextBoxExtender FilteredTextBoxExtender1;
        protected NumericUpDownExtender UpDownPort;
        protected RangeValidator RangeValidatorSMTPPort;
        protected Label LabelOptionalServerUsername;
        protected Label LabelSMTPPassword;
        protected TextBox txtSMTPUserName;
        protected TextBox txtSMTPPassword;
        protected Panel PanelMapSettings;
        protected Label LabelCentreLatitude;
        protected Label LabelCentreLongitude;
        protected Label LabelZoomLevel;
        protected TextBox txtCentreLatitude;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender12;
        protected FilteredTextBoxExtender FilteredTextBoxExtender9;
        protected NumericUpDownExtender NumericUpDownExtender4;
        protected RangeValidator RangeValidatorCentreLatitude;
        protected TextBox txtCentreLongitude;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender13;
        protected FilteredTextBoxExtender FilteredTextBoxExtender10;
        protected NumericUpDownExtender NumericUpDownExtender6;
        protected RangeValidator RangeValidatorCentreLongitude;
        protected TextBox txtZoomLevel;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender14;
        protected FilteredTextBoxExtender FilteredTextBoxExtender8;
        protected NumericUpDownExtender NumericUpDownExtender3;
        protected RangeValidator RangeValidatorZoomLevel;
        protected Label LabelHomeCountry;
        protected Label LabelHomeArea;
        protected Label LabelIDD;
        protected Label LabelTrunkPrefix;
        protected TextBox txtHomeCountry;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender15;
        protected FilteredTextBoxExtender FilteredTextBoxExtender11;
        protected NumericUpDownExtender NumericUpDownExtender7;
        protected RangeValidator RangeValidatorHomeCountry;
        protected TextBox txtHomeArea;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender16;
        protected FilteredTextBoxExtender FilteredTextBoxExtender12;
        protected NumericUpDownExtender NumericUpDownExtender8;
        protected RangeValidator RangeValidatorHomeArea;
        protected TextBox txtIDD;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender17;
        protected FilteredTextBoxExtender FilteredTextBoxExtender13;
        protected TextBox txtTrunkPrefix;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender18;
        protected FilteredTextBoxExtender FilteredTextBoxExtender14;
        protected Panel PanelASAGOS;
        protected Label LabelAnswerThreshold;
        protected Label LabelLostCallThreshold;
        protected TextBox SliderASA;
        protected SliderExtender SliderExtenderASA;
        protected TextBox TextBoxASA;
        protected Label LabelSeconds;
        protected FilteredTextBoxExtender FilteredTextBoxExtender2;
        protected TextBox SliderGOS;
        protected SliderExtender SliderExtenderLost;
        protected TextBox TextBoxGOS;
        protected Label LabelSeconds1;
        protected FilteredTextBoxExtender FilteredTextBoxExtender3;
        protected Panel PanelCSTASettings;
        protected Label LabelCSTAHostName;
        protected Label LabelCSTAPort;
        protected Label LabelCSTAUserName;
        protected Label LabelCSTAUserPassword;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD5;
        protected TextBox txtCSTAHostName;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender11;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD6;
        protected TextBox txtCSTAPort;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender10;
        protected FilteredTextBoxExtender FilteredTextBoxExtender5;
        protected NumericUpDownExtender NumericUpDownExtender2;
        protected RangeValidator RangeValidatorCSTAPort;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD7;
        protected TextBox txtCSTAUserName;
        protected System.Web.UI.HtmlControls.HtmlTableCell TD8;
        protected TextBox txtCSTAUserPassword;
        protected Label LabelWarning2;
        protected Panel Panel1;
        protected Panel PanelLogonPolicy;
        protected Label LabelSessionTimeout;
        protected TextBox txtTimeoutMins;
        protected Label LabelStar4;
        protected MandatoryFieldValidator RequiredFieldValidatorTimeoutMins;
        protected NumericUpDownExtender NumericUpDownExtender5;
        protected FilteredTextBoxExtender FilteredTextBoxExtender6;
        protected RangeValidator RangeValidatorTimeoutMins;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender5;
        protected Panel PanelTraceSettings;
        protected Label LabelViewerAccount;
        protected DropDownList DropDownDiagnosticAccount;
        protected Label LabelWarning;
        protected Panel PanelDatabaseSizeSettings;
        protected Label LabelDatabaseMaxSize;
        protected TextBox txtDatabaseSize;
        protected Label LabelStar5;
        protected MandatoryFieldValidator RequiredFieldValidatorDatabaseSize;
        protected NumericUpDownExtender NumericUpDownExtender1;
        protected FilteredTextBoxExtender FilteredTextBoxExtender4;
        protected RangeValidator RangeValidatorDatabaseSize;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender6;
        protected Panel PanelAgentDDIPrivacy;
        protected Label LabelHideOutgoingNo;
        protected Label LabelAgentDDIPrivacyLast;
        protected TextBox txtAgentDDIPrivacyLast;
        protected Label LabelStar7;
        protected MandatoryFieldValidator RequiredFieldValidatorAgentDDIPrivacyLast;
        protected NumericUpDownExtender NumericUpDownExtender10;
        protected FilteredTextBoxExtender FilteredTextBoxExtender16;
        protected RangeValidator RangeValidatorAgentDDIPrivacyLast;
        protected Panel PanelReportingSizeSettings;
        protected Label LabelReportingSize;
        protected TextBox txtReportingSize;
        protected Label LabelStar9;
        protected MandatoryFieldValidator RequiredFieldValidatorReportingSize;
        protected NumericUpDownExtender NumericUpDownExtender9;
        protected FilteredTextBoxExtender FilteredTextBoxExtender15;
        protected RangeValidator RangeValidatorReportingSize;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender19;
        protected Panel Panel2;
        protected ValidationSummary Summary;
        protected Label LabelFailure;
        protected Label LabelSuccess;
        protected Button ButtonUpdatePreferences;
        protected CollapsiblePanelExtender CollapsiblePanelExtender2;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
        protected UpdateProgress UpdateProgress2;

        /// <summary>
        /// Returns the stored switches sort column, or Name when none has been stored. The value
        /// changes only in SwitchesGridView_Sorting, and every later rebind reuses it.
        /// </summary>
        private string SwitchesSortExpression
        {
            get
            {
                if (this.ViewState[m_switchesSortExpressionStateKey] != null)
                {
                    return (string)this.ViewState[m_switchesSortExpressionStateKey];
                }

                return m_defaultSortExpression;
            }

            set { this.ViewState[m_switchesSortExpressionStateKey] = value; }
        }

        /// <summary>
        /// Like the sort column, the direction defaults to Ascending until a sort click stores one.
        /// RowCreated reads it to choose the up or down arrow.
        /// </summary>
        private System.Web.UI.WebControls.SortDirection SwitchesSortDirection
        {
            get
            {
                if (this.ViewState[m_switchesSortDirectionStateKey] != null)
                {
                    // The direction is stored as an int and parsed back on read, so the state
                    // value is always a plain integer.
                    return (System.Web.UI.WebControls.SortDirection)int.Parse(this.ViewState[m_switchesSortDirectionStateKey].ToString());
                }

                return m_defaultSortDirection;
            }

            set { this.ViewState[m_switchesSortDirectionStateKey] = (int)value; }
        }

        private string ServicesSortExpression
        {
            get
            {
                if (this.ViewState[m_servicesSortExpressionStateKey] != null)
                {
                    return (string)this.ViewState[m_servicesSortExpressionStateKey];
                }

                return m_defaultSortExpression;
            }

            set { this.ViewState[m_servicesSortExpressionStateKey] = value; }
        }

        /// <summary>
        /// Stored as an int, like SwitchesSortDirection. The getter parses the stored text back to
        /// an int, so anything else written under this key would make int.Parse throw.
        /// </summary>
        private System.Web.UI.WebControls.SortDirection ServicesSortDirection
        {
            get
            {
                if (this.ViewState[m_servicesSortDirectionStateKey] != null)
                {
                    return (System.Web.UI.WebControls.SortDirection)int.Parse(this.ViewState[m_servicesSortDirectionStateKey].ToString());
                }

                return m_defaultSortDirection;
            }

            set { this.ViewState[m_servicesSortDirectionStateKey] = (int)value; }
        }

        /// <summary>
        /// Gets the service name used to restart a service.
        /// </summary>
        private string RestartServiceName
        {
            get
            {
                // An empty string, not null, means no service restart is pending.
                // ButtonRestartOK_Click checks it with IsNullOrEmpty before acting, and clears it
                // afterwards.
                if (this.ViewState[m_viewstateRestartServiceIndexKey] != null)
                {
                    return this.ViewState[m_viewstateRestartServiceIndexKey].ToString();
                }

                return String.Empty;
            }

            set { this.ViewState[m_viewstateRestartServiceIndexKey] = value; }
        }

        /// <summary>
        /// Gets the switch key used to restart a Data Analyzer.
        /// </summary>
        private string RestartSwitchIP
        {
            get
            {
                // Empty means no data analyser restart is pending. If a service name is also
                // stored, ButtonRestartOK_Click handles only the service and skips this key.
                if (this.ViewState[m_viewstateRestartSwitchIPKey] != null)
                {
                    return this.ViewState[m_viewstateRestartSwitchIPKey].ToString();
                }

                return String.Empty;
            }
            set { this.ViewState[m_viewstateRestartSwitchIPKey] = value; }
        }

        private int DeleteSwitchId
        {
            get
            {
                if (this.ViewState[m_viewstateDeleteSwitchIDKey] != null)
                {
                    // The setter stores a boxed int. ToString followed by Int32.Parse reads it
                    // back whatever its boxed type.
                    return Int32.Parse(this.ViewState[m_viewstateDeleteSwitchIDKey].ToString());
                }

                // -1 means no delete is pending; ButtonConfirmOK_Click checks for it.
                return -1;
            }

            set { this.ViewState[m_viewstateDeleteSwitchIDKey] = value; }
        }

        /// <summary>
        /// Returns false when the key is absent. Otherwise Boolean.Parse reads back the bool the
        /// setter stored, through its string form True or False.
        /// </summary>
        private bool SwitchEditMode
        {
            get
            {
                return (null != this.ViewState[m_viewstateSwitchEditModeKey]
                    && Boolean.Parse(this.ViewState[m_viewstateSwitchEditModeKey].ToString()));
            }
            set { this.ViewState[m_viewstateSwitchEditModeKey] = value; }
        }

        /// <summary>
        /// The settings are read once per application domain. If a value fails to parse, the error
        /// is logged and that value and any later ones keep their defaults.
        /// </summary>
        static SystemSummary()
        {
            // Defaults are assigned before the try block, so a setting that fails to parse still
            // leaves a usable value in every field.
            m_statusIntervalMs = SystemSummary.m_defaultStatusIntervalMs;
            m_ipAddressRegularExpression = SystemSummary.m_defaultIpAddressRegularExpression;
            m_locationMode = SystemSummary.m_defaultLocationMode;
            try
            {
                if (ConfigurationManager.AppSettings["SystemStatusCompleteUpdateMs"] != null)
                {
                    // The value is read as milliseconds, so 5000 gives a five-second refresh.
                    // Non-numeric text throws, which also skips the two settings read after this
                    // one.
                    m_statusIntervalMs = Int32.Parse(ConfigurationManager.AppSettings["SystemStatusCompleteUpdateMs"]);
                }
                // The pattern comes from the setting whose name ValidationDefinitions supplies. An
                // empty configured value is kept as it is and makes RowUpdating skip the regex
                // check.
                if (ConfigurationManager.AppSettings[ValidationDefinitions.IPAddressValidationRegularExpressionSettingName] != null)
                {
                    m_ipAddressRegularExpression = ConfigurationManager.AppSettings[ValidationDefinitions.IPAddressValidationRegularExpressionSettingName];
                }
                if (ConfigurationManager.AppSettings["SystemStatusLocationMode"] != null)
                {
                    // Boolean.Parse accepts True or False in any letter case. Anything else
                    // throws, and the catch below logs the error and reports it.
                    m_locationMode = Boolean.Parse(ConfigurationManager.AppSettings["SystemStatusLocationMode"]);
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Handlers are attached in OnPreInit, which runs before Init, so Page_Init is already
            // subscribed when Init is raised. Each is attached once per request because a page
            // object serves only one request.
            this.Init += new System.EventHandler(this.Page_Init);
            this.Load += new System.EventHandler(this.Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            try
            {
                // These texts are set in Init, so they are applied again on every request,
                // postbacks included.
                this.SetUpLocalisedStrings();

                // Must run on every request so that the cell alignment for Firefox and Chrome
                // applies on postbacks as well.
                this.SetupBrowserSpecific();

                // Only super admins may restart services, edit switches and change preferences.
                // Admins get a read-only view, and other roles are sent home.
                if (SessionState.SelectedRole == UserRole.SuperAdmin)
                {
                    m_administerSwitchesServices = true;
                    m_administerPreferences = true;
                }
                else if (SessionState.SelectedRole == UserRole.SuperAdmin)
                {
                    this.SetMenuItem(LocalizationHelper.GetStringResource("SYSTEM_SETTINGS"), null, false);
                    // The switch map link is offered only to admins, and only when location mode
                    // is configured.
                    if (m_locationMode)
                    {
                        // The map URL is built from a site-relative path and placed in a
                        // client-side function. The image button calls that function on click, and
                        // return false keeps the click from posting the page back.
                        string mapUriString = SiteMapHelper.CreateSitePath(new Uri("CallMapping/EnterMap.aspx?switches=1", UriKind.Relative)).ToString();
                        string navigateToSwitchMapping = "function navigateSwitchMapping() { window.location.href='" + mapUriString + "'; }";
                        ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "navigateSwitchMapping", navigateToSwitchMapping, true);
                        LinkMapSwithes.OnClientClick = "navigateSwitchMapping(); return false;";
                        LinkMapSwithes.Visible = true;
                    }
                }
                else
                {
                    WebController.Home();
                }

                // Columns need to be setup before the PostBack called
                this.SetUpSwitchesGridColumns();
                // Both grids' columns are rebuilt on every request, after the role flags above are
                // set. This is because the Restart columns and the later cell indexes depend on
                // m_administerSwitchesServices.
                this.SetUpServicesGridColumns();

                // The rest runs only on the first request. On postbacks the form keeps the values
                // the user posted, so stored settings do not overwrite a pending save before
                // ButtonUpdatePreferences_Click reads it.
                if (!IsPostBack)
                {
                    // Setup the password policy
                    PasswordPolicy passwordPolicy = new PasswordPolicy();
                    // The strength indicator's thresholds come from the same PasswordPolicy that
                    // ChangePassword later checks with DoesPasswordConform, so the hint and the
                    // server-side check share one source.
                    PasswordStrengthCtrl.PreferredPasswordLength = passwordPolicy.MinimumLength;
                    PasswordStrengthCtrl.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
                    PasswordStrengthCtrl.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
                    PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
                    PasswordStrengthCtrl.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
                    PasswordStrengthCtrl.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;

                    // The switch cache is cleared on first load so the grid shows the current
                    // switch list.
                    WebController.InvalidateSwitchesCache();

                    // Both grids are first bound here with the default sort, using
                    // ServiceStatusManager.CurrentStatus for the State text and the colours.
                    this.PopulateSwitchesGrid();
                    this.PopulateServicesGrid();

                    // Administrator
                    this.PopulateAdministrator();

                    // Preferences only available to Super Admin users
                    if (m_administerPreferences)
                    {
                        this.PopulatePreferences();
                    }
                    else
                    {
                        // Visible is kept in ViewState, so hiding the preferences panel once, on
                        // the first request, keeps it hidden on later postbacks for users without
                        // preference rights.
                        UpdatePanelPreferences.Visible = false;
                    }

                    // Setup timer refresh and restart page if necessary
                    TimerStatus.Interval = SystemSummary.m_statusIntervalMs;
                    // The timer starts here. On every request Page_PreRender then decides whether
                    // it stays on, depending on edit mode.
                    TimerStatus.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // In edit mode the grid is bound again before postback events run, so the edit
                // row's input controls exist when Update or Cancel is handled.
                if (this.SwitchEditMode && this.IsPostBack)
                {
                    this.PopulateSwitchesGrid();
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            try
            {
                // The refresh timer is paused while a switch row is being edited, so a tick cannot
                // rebind the grid and throw away what the user typed.
                TimerStatus.Enabled = !this.SwitchEditMode;
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            try
            {
                foreach (TableCell cell in e.Row.Cells)
                {
                    // Every cell gets the grey border first. Later style values for the State cell
                    // repeat the border, because adding the style attribute again replaces the
                    // whole value and would otherwise drop it.
                    cell.Attributes.Add("style", "border: 1px solid #999999;");
                }

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // DataKeys and e.Row.RowIndex both count from the top of the current page, so
                    // this key belongs to the row being bound.
                    DataKey key = this.SwitchesGridView.DataKeys[e.Row.RowIndex];
                    if (null != key)
                    {
                        string keyString = key.Value.ToString();
                        // Only the first separator counts. The text before it is the switch IP,
                        // and the text after it is the DAIP, which is empty for a switch without
                        // one. A key with no separator leaves the row with its borders only.
                        int separatorIndex = keyString.IndexOf(m_seperator);
                        if (-1 != separatorIndex)
                        {
                            string ipAddressToFind = keyString.Substring(0, separatorIndex);
                            string daIPAddressToFind = keyString.Substring(separatorIndex + 1);
                            // Each bound row fetches the switch list again and looks the switch up
                            // by both parts of its key.
                            SwitchCollection switches = WebController.ListAllSwitches();
                            Switch switchDevice = switches.Find(ipAddressToFind, daIPAddressToFind);
                            if (null != switchDevice)
                            {
                                ServiceStatusCollection servicesStatus = ServiceStatusManager.CurrentStatus;
                                // The switch's own status is looked up with its IP address as the
                                // instance name. A missing status leaves the location tooltip
                                // unset and affects the colour choice below.
                                ServiceStatusManager.ServiceStatus switchStatus = servicesStatus.FindByInstance(ipAddressToFind);
                                if (null != switchStatus)
                                {
                                    // The location is shown as a tooltip only when it is marked
                                    // public. Otherwise any earlier tooltip is cleared.
                                    if (switchStatus.IsLocationPublic)
                                    {
                                        if (!String.IsNullOrEmpty(switchStatus.LocationDescription))
                                        {
                                            e.Row.Cells[1].ToolTip = switchStatus.LocationDescription;
                                        }
                                        else
                                        {
                                            e.Row.Cells[1].ToolTip = String.Empty;
                                        }
                                    }
                                    else
                                    {
                                        e.Row.Cells[1].ToolTip = String.Empty;
                                    }
                                }

                                // The data analyser's status is found by translating the DAIP
                                // through HostnameIPMap into the instance name used in the status
                                // list. A DAIP that is not in the map makes the State cell red.
                                if (ServiceStatusManager.HostnameIPMap.ContainsKey(switchDevice.DAIP))
                                {
                                    ServiceStatusManager.ServiceStatus dataAnalyzerStatus = servicesStatus.FindByInstance(ServiceStatusManager.HostnameIPMap[switchDevice.DAIP]);
                                    if (null != dataAnalyzerStatus)
                                    {
                                        switch (dataAnalyzerStatus.Running)
                                        {
                                            default:
                                                {
                                                    // The colours are red for down or unknown, amber for
                                                    // initializing and green for running. Cell 7 is the
                                                    // State column.
                                                    e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                                }
                                                break;
                                            case ServiceStatusManager.RunningState.Initializing:
                                                {
                                                    e.Row.Cells[7].Attributes.Add("style", "background-color: #FFAC1A; border: 1px solid #999999;");
                                                }
                                                break;
                                            case ServiceStatusManager.RunningState.Running:
                                                {
                                                    // With the analyser running, the switch's own status
                                                    // decides. A missing status is red. Open or Faulted
                                                    // communication together with Running is red.
                                                    // Otherwise Running is green, Initializing amber and
                                                    // anything else red. For example, a running switch
                                                    // whose communication state is neither Open nor
                                                    // Faulted is the only green case.
                                                    if (null == switchStatus)
                                                    {
                                                        e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                                    }
                                                    else if ((ServiceStatusManager.CommunicationState.Open == switchStatus.CommunicationOpen
                                                        || ServiceStatusManager.CommunicationState.Faulted == switchStatus.CommunicationOpen)
                                                        && ServiceStatusManager.RunningState.Running == switchStatus.Running)
                                                    {
                                                        e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                                    }
                                                    else
                                                    {
                                                        switch (switchStatus.Running)
                                                        {
                                                            case ServiceStatusManager.RunningState.Running:
                                                                {
                                                                    e.Row.Cells[7].Attributes.Add("style", "background-color: #83BC8E; border: 1px solid #999999;");
                                                                }
                                                                break;
                                                            case ServiceStatusManager.RunningState.Initializing:
                                                                {
                                                                    e.Row.Cells[7].Attributes.Add("style", "background-color: #FFAC1A; border: 1px solid #999999;");
                                                                }
                                                                break;
                                                            default:
                                                                {
                                                                    e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                                                }
                                                                break;
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // The analyser's DAIP is in the map, but no status with
                                        // that instance name exists, so the State cell is red.
                                        e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                    }
                                }
                                else
                                {
                                    e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                }

                                // The Restart link is available only for switches that have a data
                                // analyser address.
                                if (m_administerSwitchesServices)
                                {
                                    if (!String.IsNullOrEmpty(switchDevice.DAIP))
                                    {
                                        // Cell 8 exists only when the Restart column was added,
                                        // which happens under the same
                                        // m_administerSwitchesServices condition, so this index is
                                        // in range.
                                        e.Row.Cells[8].Enabled = true;
                                    }
                                    else
                                    {
                                        e.Row.Cells[8].Enabled = false;
                                    }
                                }
                            }
                            else
                            {
                                // The key no longer matches any switch in the list, so the State
                                // cell is red and the Restart cell is left as it is.
                                e.Row.Cells[7].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                            }
                        }
                    }

                    // While one row is being edited, every Restart link is disabled and only the
                    // edited row's Update and Cancel cells are enabled.
                    if (m_administerSwitchesServices && this.SwitchEditMode)
                    {
                        e.Row.Cells[8].Enabled = false;
                        // EditIndex counts from the top of the page, just as RowIndex does, so on
                        // the current page only the row being edited is matched.
                        if (e.Row.RowIndex == SwitchesGridView.EditIndex)
                        {
                            // Cells 9 and 10 are the Update and Cancel columns, which
                            // SetupSwitchesUpdate adds only while SwitchEditMode is true, so both
                            // indexes exist here.
                            e.Row.Cells[9].Enabled = true;
                            e.Row.Cells[10].Enabled = true;
                        }
                        else
                        {
                            e.Row.Cells[9].Enabled = false;
                            e.Row.Cells[10].Enabled = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ServicesGridView_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            try
            {
                foreach (TableCell cell in e.Row.Cells)
                {
                    cell.Attributes.Add("style", "border: 1px solid #999999;");
                }

                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // The key text is passed to FindByName. A key with no matching status falls
                    // through to the red State cell at the end.
                    DataKey key = this.ServicesGridView.DataKeys[e.Row.RowIndex];
                    if (null != key)
                    {
                        string keyString = key.Value.ToString();
                        ServiceStatusCollection servicesStatus = ServiceStatusManager.CurrentStatus;
                        ServiceStatusManager.ServiceStatus serviceStatus = servicesStatus.FindByName(keyString);
                        if (null != serviceStatus)
                        {
                            // Open or Faulted communication together with Running makes the State
                            // cell red, the same rule the switches grid uses for a switch.
                            // Otherwise the running state alone picks green for Running, amber for
                            // Initializing or red for anything else.
                            if (null != serviceStatus
                                && (ServiceStatusManager.CommunicationState.Open == serviceStatus.CommunicationOpen
                                || ServiceStatusManager.CommunicationState.Faulted == serviceStatus.CommunicationOpen)
                                && ServiceStatusManager.RunningState.Running == serviceStatus.Running)
                            {
                                e.Row.Cells[3].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                            }
                            else
                            {
                                switch (serviceStatus.Running)
                                {
                                    case ServiceStatusManager.RunningState.Running:
                                        {
                                            e.Row.Cells[3].Attributes.Add("style", "background-color: #83BC8E; border: 1px solid #999999;");
                                        }
                                        break;
                                    case ServiceStatusManager.RunningState.Initializing:
                                        {
                                            e.Row.Cells[3].Attributes.Add("style", "background-color: #FFAC1A; border: 1px solid #999999;");
                                        }
                                        break;
                                    default:
                                        {
                                            e.Row.Cells[3].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                                        }
                                        break;
                                }
                            }

                            // Only these service types get an enabled Restart link.
                            if (m_administerSwitchesServices
                                && (serviceStatus.Service.Equals(SystemServiceType.Client)
                                || serviceStatus.Service.Equals(SystemServiceType.RTCE)
                                || serviceStatus.Service.Equals(SystemServiceType.WallboardMessageBroker)
                                || serviceStatus.Service.Equals(SystemServiceType.DMAService)
                                || serviceStatus.Service.Equals(SystemServiceType.DataPreProcessor)
                                || serviceStatus.Service.Equals(SystemServiceType.DataManager)))
                            {
                                // Cell 4 is the Restart column. For a super admin it is enabled
                                // for the six listed service types and disabled for all others.
                                e.Row.Cells[4].Enabled = true;
                            }
                            else
                            {
                                // The Restart column exists only for super admins, so the cell
                                // index is checked before it is used.
                                if (e.Row.Cells.Count >= 5) 
                                {
                                    e.Row.Cells[4].Enabled = false;
                                }
                            }
                        }
                        else
                        {
                            e.Row.Cells[3].Attributes.Add("style", "background-color: #C6371D; border: 1px solid #999999;");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            try
            {
                // Paging is accepted and done by hand: the new page index is set and both grids
                // are rebound.
                e.Cancel = false;
                this.SwitchesGridView.PageIndex = e.NewPageIndex;
                // Changing page leaves edit mode, because EditIndex is a position on the page and
                // would point at a different switch on the new page.
                this.SwitchesGridView.EditIndex = -1;
                this.SwitchEditMode = false;
                this.SwitchesGridView.SelectedIndex = -1;
                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e)
        {
            try
            {
                // Clicking the column that is already sorted flips its direction, and clicking any
                // other column starts at Ascending. For example, from the default Name ascending,
                // one click on Name gives Descending, a second gives Ascending, and then a click
                // on DAIP gives DAIP ascending.
                if (e.SortExpression == this.SwitchesSortExpression)
                {
                    if (System.Web.UI.WebControls.SortDirection.Ascending == this.SwitchesSortDirection)
                    {
                        e.SortDirection = System.Web.UI.WebControls.SortDirection.Descending;
                    }
                    else
                    {
                        e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                    }
                }
                else
                {
                    e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                }

                // The choice is stored before the rebind, so RowCreated draws the arrow on the
                // right header and later one-argument PopulateSwitchesGrid calls, such as timer
                // ticks, keep this order.
                this.SwitchesSortExpression = e.SortExpression;
                this.SwitchesSortDirection = e.SortDirection;
                // A new sort returns to the first page and leaves edit mode, because the row
                // indexes would no longer match.
                this.SwitchesGridView.PageIndex = 0;
                this.SwitchesGridView.EditIndex = -1;
                this.SwitchEditMode = false;
                this.SwitchesGridView.SelectedIndex = -1;
                // The new column and direction are passed in directly and match what was just
                // stored.
                this.PopulateSwitchesGrid(e.SortExpression, e.SortDirection);
                // The services grid is rebound too, with its own stored sort, so both grids show
                // current states after the postback.
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ServicesGridView_Sorting(object sender, System.Web.UI.WebControls.GridViewSortEventArgs e)
        {
            try
            {
                if (e.SortExpression == this.ServicesSortExpression)
                {
                    if (System.Web.UI.WebControls.SortDirection.Ascending == this.ServicesSortDirection)
                    {
                        e.SortDirection = System.Web.UI.WebControls.SortDirection.Descending;
                    }
                    else
                    {
                        e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                    }
                }
                else
                {
                    e.SortDirection = System.Web.UI.WebControls.SortDirection.Ascending;
                }

                this.ServicesSortExpression = e.SortExpression;
                this.ServicesSortDirection = e.SortDirection;
                // The services grid has no edit mode to leave, so only the page and the selection
                // are reset. The toggle rule is the same as for the switches grid.
                this.ServicesGridView.PageIndex = 0;
                this.ServicesGridView.SelectedIndex = -1;
                this.PopulateServicesGrid(e.SortExpression, e.SortDirection);
                this.PopulateSwitchesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            try
            {
                // RowCreated also runs when the header is rebuilt on postbacks that do not rebind,
                // so the arrow is added again each time the header row is created.
                if (DataControlRowType.Header == e.Row.RowType)
                {
                    string sortExpression = this.SwitchesSortExpression;
                    System.Web.UI.WebControls.SortDirection sortDirection = this.SwitchesSortDirection;

                    foreach (TableCell cell in e.Row.Cells)
                    {
                        if (cell.HasControls())
                        {
                            // A sortable header renders as a LinkButton whose CommandArgument is
                            // the column's SortExpression. Comparing it with the stored expression
                            // picks out the sorted column.
                            LinkButton lbtn = cell.Controls[0] as LinkButton;
                            if (null != lbtn)
                            {
                                Image image = new Image();
                                // The arrow reflects the stored direction and is added only to the
                                // header of the column currently sorted.
                                image.ImageUrl = "~/images/icon_" + (sortDirection == System.Web.UI.WebControls.SortDirection.Ascending ? "up" : "down") + ".gif";
                                if (sortExpression == lbtn.CommandArgument)
                                {
                                    cell.Controls.Add(new LiteralControl("&nbsp;"));
                                    cell.Controls.Add(image);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_RowEditing(object sender, System.Web.UI.WebControls.GridViewEditEventArgs e)
        {
            try
            {
                e.Cancel = false;
                // EditIndex and SwitchEditMode are set before the rebind, so PopulateSwitchesGrid
                // swaps in the Update and Cancel columns and blanks that row's password.
                this.SwitchesGridView.EditIndex = e.NewEditIndex;
                this.SwitchEditMode = true;
                // Selecting the row being edited highlights it.
                this.SwitchesGridView.SelectedIndex = e.NewEditIndex;
                // After this rebind Page_PreRender sees edit mode and stops the timer, so a tick
                // cannot throw away the row being edited.
                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_RowUpdating(object sender, System.Web.UI.WebControls.GridViewUpdateEventArgs e)
        {
            try
            {
                // e.RowIndex counts from the top of the current page, just as DataKeys does.
                DataKey key = this.SwitchesGridView.DataKeys[e.RowIndex];
                if (null != key)
                {
                    string keyString = key.Value.ToString();
                    int separatorIndex = keyString.IndexOf(m_seperator);
                    if (-1 != separatorIndex)
                    {
                        string ipAddressToFind = keyString.Substring(0, separatorIndex);
                        string daIPAddressToFind = keyString.Substring(separatorIndex + 1);

                        // The switch is found again from the current list, so the update is based
                        // on the stored values and not on what the grid displayed.
                        SwitchCollection switches = WebController.ListAllSwitches();
                        Switch switchDevice = switches.Find(ipAddressToFind, daIPAddressToFind);
                        if (null != switchDevice)
                        {
                            // The posted values are written onto switchApply. UpdateSwitch later
                            // receives switchApply first and the looked-up switchDevice second.
                            Switch switchApply = ObjectContractSerializer<Switch>.DeepClone(switchDevice);

                            int index = 0;
                            // This reads the edited row's values by their order among the posted
                            // form keys, not by control ID. It assumes the only keys that contain
                            // the grid ID are the edit row's inputs, in the order IP address,
                            // username, password. Any other grid input posted before them would
                            // shift every value along by one.
                            foreach (string key2 in Request.Form.AllKeys)
                            {
                                if (!String.IsNullOrEmpty(key2) && key2.Contains(this.SwitchesGridView.ID))
                                {
                                    switch (index)
                                    {
                                        case 0:
                                            {
                                                switchApply.IPAddress = Request.Form[key2];
                                                break;
                                            }
                                        case 1:
                                            {
                                                switchApply.SSIUsername = Request.Form[key2];
                                                break;
                                            }
                                        case 2:
                                            {
                                                switchApply.SSIPassword = Request.Form[key2];
                                                break;
                                            }
                                    }

                                    // index counts every matching key, including any after the
                                    // third. Its final value is what the check below tests, and
                                    // with the expected three inputs it ends at 3.
                                    index++;
                                }
                            }

                            // The update goes ahead only if exactly three grid inputs were posted.
                            // With more or fewer, nothing is saved and the row stays in edit mode.
                            if (3 == index)
                            {
                                // Validate switch IP Address
                                bool matched = true;
                                if (!String.IsNullOrEmpty(SystemSummary.m_ipAddressRegularExpression))
                                {
                                    // The configured pattern is checked first, and the address
                                    // must also parse as an IPAddress. An empty pattern skips the
                                    // regex check only.
                                    Match matchStatus = Regex.Match(switchApply.IPAddress, SystemSummary.m_ipAddressRegularExpression);
                                    // The whole address must match the pattern. With the default
                                    // pattern, a value with a fifth dotted part fails here before
                                    // TryParse is reached.
                                    matched = matchStatus.Success;
                                }

                                IPAddress outIp;
                                if (!matched || !IPAddress.TryParse(switchApply.IPAddress, out outIp))
                                {
                                    // Cancelling keeps EditIndex and SwitchEditMode as they are,
                                    // so the row stays in edit mode and the message appears above
                                    // the grid.
                                    e.Cancel = true;
                                    this.LabelSwitchFailure.Text = LocalizationHelper.GetStringResource("SWITCH_UDPATE_INVALID_IP");
                                }
                                // Validate switch username
                                else if (String.IsNullOrEmpty(switchApply.SSIUsername))
                                {
                                    // An empty SSI username is refused, but an empty password is
                                    // accepted and passed to UpdateSwitch as posted.
                                    e.Cancel = true;
                                    this.LabelSwitchFailure.Text = LocalizationHelper.GetStringResource("SWITCH_UDPATE_INVALID_USERNAME");
                                }
                                else
                                {
                                    // The edit row is closed whether or not the update succeeded;
                                    // a failure only shows a warning.
                                    bool updated = WebController.UpdateSwitch(switchApply, switchDevice);

                                    // A false result only changes the message. Edit mode is still
                                    // closed below, so the user must choose Modify again to retry.
                                    if (!updated)
                                    {
                                        this.LabelSwitchFailure.Text = LocalizationHelper.GetStringResource("SWITCH_UDPATE_WARNING");
                                    }
                                    else
                                    {
                                        this.LabelSwitchFailure.Text = String.Empty;
                                        // Hunt groups are keyed by switch IP address so must invalidate the cache
                                        WebController.InvalidateHuntGroupsCache();
                                    }

                                    e.Cancel = false;
                                    // Leaving edit mode before the rebind below makes
                                    // SetupSwitchesUpdate put back the Modify column and lets the
                                    // timer restart in PreRender.
                                    this.SwitchesGridView.EditIndex = -1;
                                    this.SwitchEditMode = false;
                                    this.SwitchesGridView.SelectedIndex = -1;
                                }
                            }
                        }
                    }
                }

                // Both grids are rebound on each path that does not throw, including a missing key
                // or switch and a wrong input count, so the page shows the current list and
                // states.
                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_RowCancelingEdit(object sender, System.Web.UI.WebControls.GridViewCancelEditEventArgs e)
        {
            try
            {
                // Clearing the label removes any message left by a refused update before the row
                // closes.
                this.LabelSwitchFailure.Text = string.Empty;
                this.SwitchesGridView.EditIndex = -1;
                this.SwitchEditMode = false;
                this.SwitchesGridView.SelectedIndex = -1;
                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ServicesGridView_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            try
            {
                if (DataControlRowType.Header == e.Row.RowType)
                {
                    string sortExpression = this.ServicesSortExpression;
                    System.Web.UI.WebControls.SortDirection sortDirection = this.ServicesSortDirection;

                    foreach (TableCell cell in e.Row.Cells)
                    {
                        if (cell.HasControls())
                        {
                            // Uses the same arrow logic as the switches header, but with the
                            // services sort column and direction.
                            LinkButton lbtn = cell.Controls[0] as LinkButton;
                            if (null != lbtn)
                            {
                                Image image = new Image();
                                image.ImageUrl = "~/images/icon_" + (sortDirection == System.Web.UI.WebControls.SortDirection.Ascending ? "up" : "down") + ".gif";
                                if (sortExpression == lbtn.CommandArgument)
                                {
                                    cell.Controls.Add(new LiteralControl("&nbsp;"));
                                    cell.Controls.Add(image);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ServicesGridView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The Restart column uses the Select command, so a click sets SelectedIndex to the
                // clicked row and raises this handler.
                DataKey key = this.ServicesGridView.DataKeys[this.ServicesGridView.SelectedIndex];
                if (null != key)
                {
                    string serviceName = key.Value.ToString();
                    // Only the name is stored. ButtonRestartOK_Click looks the service up again by
                    // name, so the restart uses the status that is current when OK is clicked.
                    this.RestartServiceName = serviceName;
                    // The confirmation popup shows the localised service name that the grid uses
                    // as its key.
                    this.LabelRestartWarning.Text = LocalizationHelper.GetStringResource("CONFIRM_RESTART") + ": " + serviceName + "?";
                    ScriptManager script = ScriptManager.GetCurrent(this.Page);
                    if (null != script)
                    {
                        script.SetFocus(this.ButtonRestartOK);
                    }
                    // The confirmation popup is shown as part of this postback's response.
                    // RestartSwitchIP is not cleared here, so if a switch key is also stored, the
                    // confirm handler acts on the service only.
                    this.PopUpConfirmRestart.Show();
                }

                this.PopulateServicesGrid();
                this.PopulateSwitchesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The switches grid's Restart link is also a Select command, so this runs for the
                // clicked row.
                DataKey key = this.SwitchesGridView.DataKeys[this.SwitchesGridView.SelectedIndex];
                if (null != key)
                {
                    string keyString = key.Value.ToString();
                    int separatorIndex = keyString.IndexOf(m_seperator);
                    if (-1 != separatorIndex)
                    {
                        string ipAddressToFind = keyString.Substring(0, separatorIndex);
                        string daIPAddressToFind = keyString.Substring(separatorIndex + 1);
                        // The whole key is stored, not just the IP, so the confirm handler can
                        // find the switch again by both addresses.
                        this.RestartSwitchIP = keyString;

                        SwitchCollection switches = WebController.ListAllSwitches();
                        Switch switchDevice = switches.Find(ipAddressToFind, daIPAddressToFind);
                        if (null != switchDevice)
                        {
                            // The popup names the data analyser by the switch's DAIP. If the
                            // switch is no longer in the list, no popup is shown, but
                            // RestartSwitchIP stays stored until a restart button is clicked.
                            this.LabelRestartDAWarning.Text = LocalizationHelper.GetStringResource("CONFIRM_RESTART") + ": " + LocalizationHelper.GetStringResource("SERVICE_DA") + " " + LocalizationHelper.GetStringResource("AT") + " " + switchDevice.DAIP + "?";
                            ScriptManager script = ScriptManager.GetCurrent(this.Page);
                            if (null != script)
                            {
                                script.SetFocus(this.ButtonRestartDAOK);
                            }
                            this.PopUpConfirmDARestart.Show();
                        }
                    }
                }

                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void SwitchesGridView_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            try
            {
                DataKey key = this.SwitchesGridView.DataKeys[e.RowIndex];
                if (null != key)
                {
                    string keyString = key.Value.ToString();
                    int separatorIndex = keyString.IndexOf(m_seperator);
                    if (-1 != separatorIndex)
                    {
                        string ipAddressToFind = keyString.Substring(0, separatorIndex);
                        string daIPAddressToFind = keyString.Substring(separatorIndex + 1);

                        SwitchCollection switches = WebController.ListAllSwitches();
                        Switch switchDevice = switches.Find(ipAddressToFind, daIPAddressToFind);
                        // The pending delete is recorded by SwitchId, not by row index, so a
                        // rebind or a timer tick before confirmation cannot change which switch is
                        // deleted.
                        if (null != switchDevice)
                        {
                            // Deleting only records the switch and opens the confirmation popup.
                            // The actual delete happens in ButtonConfirmOK_Click.
                            this.DeleteSwitchId = switchDevice.SwitchId;
                            // The popup names the switch by the IP part of the key, not by its
                            // Name.
                            this.LabelDeleteSwitchName.Text = ipAddressToFind;
                            ScriptManager script = ScriptManager.GetCurrent(this.Page);
                            if (null != script)
                            {
                                script.SetFocus(this.ButtonConfirmOK);
                            }
                            this.PopUpConfirmDelete.Show();
                        }
                    }
                }

                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ButtonUpdatePreferences_Click(object sender, EventArgs e)
        {
            try
            {
                // If any validator on the page failed, the handler returns before saving or
                // rebinding anything, and the validation summary shows the messages.
                if (!this.Page.IsValid)
                {
                    return;
                }

                // updated controls only the settings success message. csta records whether a CSTA
                // connection value changed and therefore whether the web client is restarted at
                // the end.
                bool updated = false;
                bool csta = false;
                // Both labels are cleared so only this save's messages show. UpdateAdministrator
                // appends its own text to them later in this handler.
                LabelFailure.Text = "";
                LabelSuccess.Text = "";
                // Each setting is written only if it differs from the stored value and fits its
                // length limit. Text that is too long is skipped without any message, so "updated"
                // stays false for that field.
                if (!txtSMTPHostName.Text.Equals(WebController.GetSystemSetting("SMTPHost"))
                    && (txtSMTPHostName.Text.Length <= 50))
                {
                    WebController.SetSystemSetting("SMTPHost", txtSMTPHostName.Text);
                    updated = true;
                }
                // The limit counts characters, not the value. A port up to five characters, such
                // as 65535, is written, and the numeric range is left to RangeValidatorSMTPPort.
                if (!txtSMTPPort.Text.Equals(WebController.GetSystemSetting("SMTPPort"))
                    && (txtSMTPPort.Text.Length <= 5))
                {
                    WebController.SetSystemSetting("SMTPPort", txtSMTPPort.Text);
                    updated = true;
                }
                if (!txtBoxOriginatorName.Text.Equals(WebController.GetSystemSetting("SMTPOriginatorName"))
                    && (txtBoxOriginatorName.Text.Length <= 50))
                {
                    WebController.SetSystemSetting("SMTPOriginatorName", txtBoxOriginatorName.Text);
                    updated = true;
                }
                if (!txtBoxOriginatorEmail.Text.Equals(WebController.GetSystemSetting("SMTPOriginatorEmail"))
                    && (txtBoxOriginatorEmail.Text.Length <= 50))
                {
                    WebController.SetSystemSetting("SMTPOriginatorEmail", txtBoxOriginatorEmail.Text);
                    updated = true;
                }

                // Both the SMTP username and password keys include the upper-cased machine name.
                // PopulatePreferences builds them the same way, so each server reads back the
                // values it saved.
                string machineName = System.Environment.MachineName.ToUpper();
                // The SMTP username and password are stored per machine, under keys such as
                // "SMTPUsername_HOSTNAME" built from the upper-cased machine name. Each server
                // therefore keeps its own credentials.
                if (!txtSMTPUserName.Text.Equals(WebController.GetSystemSetting("SMTPUsername" + m_seperator + machineName))
                    && (txtSMTPUserName.Text.Length <= 31))
                {
                    WebController.SetSystemSetting("SMTPUsername" + m_seperator + machineName, txtSMTPUserName.Text);
                    updated = true;
                }
                // If the SMTP username textbox content has been updated or SMTP username is empty and SMTP password is not empty then update SMTP password
                bool validSMTPPassword = (txtSMTPUserName.Text.Length > 0 && !txtSMTPPassword.Text.Equals(SystemSummary.m_dummyPassword))
                    || (txtSMTPUserName.Text.Length == 0 && txtSMTPPassword.Text.Length > 0);
                // Worked cases. Username set and the box still holding the placeholder means no
                // change. Username set and new text stores the protected text if it differs.
                // Username set and an empty box clears the stored password. Username empty and any
                // text in the box also clears it. Both empty does nothing. Text over 31 characters
                // is ignored.
                if (validSMTPPassword && (txtSMTPPassword.Text.Length <= 31))
                {
                    // The box is emptied so the next check takes the clearing path. A password is
                    // never stored without a username.
                    if (txtSMTPUserName.Text.Length == 0)
                    {
                        txtSMTPPassword.Text = string.Empty;
                    }
                    if (txtSMTPPassword.Text.Length > 0)
                    {
                        // The protected text is compared with the stored value, and the write is
                        // skipped only when the two are exactly equal.
                        string cipherText = SecureDataManager.Protect(txtSMTPPassword.Text);
                        if (!cipherText.Equals(WebController.GetSystemSetting("SMTPPassword" + m_seperator + machineName)))
                        {
                            WebController.SetSystemSetting("SMTPPassword" + m_seperator + machineName, cipherText);
                            updated = true;
                        }
                    }
                    else
                    {
                        // Clearing writes an empty string, and only when something is stored, so
                        // an already empty password does not set updated.
                        if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPPassword" + m_seperator + machineName)))
                        {
                            WebController.SetSystemSetting("SMTPPassword" + m_seperator + machineName, string.Empty);
                            updated = true;
                        }
                    }
                }

                // A change to the CSTA username, host, port or password sets csta, which restarts
                // the web client service at the end of the save.
                if (!txtCSTAUserName.Text.Equals(WebController.GetSystemSetting("CSTAUserName"))
                    && (txtCSTAUserName.Text.Length <= 31))
                {
                    WebController.SetSystemSetting("CSTAUserName", txtCSTAUserName.Text);
                    updated = true;
                    csta = true;
                }
                if (!txtCSTAHostName.Text.Equals(WebController.GetSystemSetting("CSTAHostName"))
                    && (txtCSTAHostName.Text.Length <= 50))
                {
                    WebController.SetSystemSetting("CSTAHostName", txtCSTAHostName.Text);
                    updated = true;
                    csta = true;
                }
                if (!txtCSTAPort.Text.Equals(WebController.GetSystemSetting("CSTAPort"))
                    && (txtCSTAPort.Text.Length <= 5))
                {
                    WebController.SetSystemSetting("CSTAPort", txtCSTAPort.Text);
                    updated = true;
                    csta = true;
                }

                // This follows the same rule as the SMTP password: the placeholder means the
                // password is unchanged, and an empty username clears the stored password.
                bool validCSTAPassword = (txtCSTAUserName.Text.Length > 0 && !txtCSTAUserPassword.Text.Equals(SystemSummary.m_dummyPassword) && (txtCSTAUserPassword.Text.Length <= 31))
                    || (txtCSTAUserName.Text.Length == 0 && txtCSTAUserPassword.Text.Length > 0);
                // Same cases as the SMTP password, but the key is the single CSTAUserPassword
                // setting, not a per-machine key.
                if (validCSTAPassword && (txtCSTAUserPassword.Text.Length <= 31))
                {
                    if (txtCSTAUserName.Text.Length == 0)
                    {
                        txtCSTAUserPassword.Text = string.Empty;
                    }
                    if (txtCSTAUserPassword.Text.Length > 0)
                    {
                        string cipherText = SecureDataManager.Protect(txtCSTAUserPassword.Text);
                        if (!cipherText.Equals(WebController.GetSystemSetting("CSTAUserPassword")))
                        {
                            WebController.SetSystemSetting("CSTAUserPassword", cipherText);
                            updated = true;
                            csta = true;
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(WebController.GetSystemSetting("CSTAUserPassword")))
                        {
                            WebController.SetSystemSetting("CSTAUserPassword", string.Empty);
                            updated = true;
                            csta = true;
                        }
                    }
                }

                // Latitude and longitude allow at most four characters, so -5.5 is written but
                // -12.34 is skipped.
                if (!txtCentreLatitude.Text.Equals(WebController.GetSystemSetting("CallMappingInitialCentreLatitude"))
                    && (txtCentreLatitude.Text.Length <= 4))
                {
                    WebController.SetSystemSetting("CallMappingInitialCentreLatitude", txtCentreLatitude.Text);
                    updated = true;
                }
                if (!txtCentreLongitude.Text.Equals(WebController.GetSystemSetting("CallMappingInitialCentreLongitude"))
                    && (txtCentreLongitude.Text.Length <= 4))
                {
                    WebController.SetSystemSetting("CallMappingInitialCentreLongitude", txtCentreLongitude.Text);
                    updated = true;
                }
                // Zoom level allows at most two characters. The country, area and international
                // codes allow four, and the trunk prefix one.
                if (!txtZoomLevel.Text.Equals(WebController.GetSystemSetting("CallMappingInitialZoomLevel"))
                    && (txtZoomLevel.Text.Length <= 2))
                {
                    WebController.SetSystemSetting("CallMappingInitialZoomLevel", txtZoomLevel.Text);
                    updated = true;
                }
                if (!txtHomeCountry.Text.Equals(WebController.GetSystemSetting("CallMappingHomeCountryCode"))
                    && (txtHomeCountry.Text.Length <= 4))
                {
                    WebController.SetSystemSetting("CallMappingHomeCountryCode", txtHomeCountry.Text);
                    updated = true;
                }
                if (!txtHomeArea.Text.Equals(WebController.GetSystemSetting("CallMappingHomeAreaCode"))
                    && (txtHomeArea.Text.Length <= 4))
                {
                    WebController.SetSystemSetting("CallMappingHomeAreaCode", txtHomeArea.Text);
                    updated = true;
                }
                if (!txtIDD.Text.Equals(WebController.GetSystemSetting("CallMappingInternationalPrefix"))
                    && (txtIDD.Text.Length <= 4))
                {
                    WebController.SetSystemSetting("CallMappingInternationalPrefix", txtIDD.Text);
                    updated = true;
                }
                if (!txtTrunkPrefix.Text.Equals(WebController.GetSystemSetting("CallMappingTrunkPrefix"))
                    && (txtTrunkPrefix.Text.Length <= 1))
                {
                    WebController.SetSystemSetting("CallMappingTrunkPrefix", txtTrunkPrefix.Text);
                    updated = true;
                }

                // The database size allows five characters, so the largest value that can be
                // written as typed is 99999.
                if (!txtDatabaseSize.Text.Equals(WebController.GetSystemSetting("MaximumDatabaseSizeMB"))
                    && (txtDatabaseSize.Text.Length <= 5))
                {
                    WebController.SetSystemSetting("MaximumDatabaseSizeMB", txtDatabaseSize.Text);
                    updated = true;
                }

                // The comparison is on the text, so typing 020 where 20 is stored counts as a
                // change and is written.
                if (!txtTimeoutMins.Text.Equals(WebController.GetSystemSetting("SessionTimeoutMins"))
                    && (txtTimeoutMins.Text.Length <= 4))
                {
                    WebController.SetSystemSetting("SessionTimeoutMins", txtTimeoutMins.Text);
                    // The session timeout is also applied to Global straight away, so it takes
                    // effect without a restart. Int32.Parse can throw here if the validators did
                    // not stop non-numeric text.
                    Global.SessionTimeoutMins = Int32.Parse(txtTimeoutMins.Text);
                    updated = true;
                }

                // The first-digit privacy setting is written as "0" on every save, whatever else
                // has changed.
                WebController.SetSystemSetting("AgentDDIPrivacyFirst", "0");
                // The trailing-digit count allows at most two characters, so 99 is the largest
                // value that can be written.
                if (!txtAgentDDIPrivacyLast.Text.Equals(WebController.GetSystemSetting("AgentDDIPrivacyLast"))
                    && (txtAgentDDIPrivacyLast.Text.Length <= 2))
                {
                    WebController.SetSystemSetting("AgentDDIPrivacyLast", txtAgentDDIPrivacyLast.Text);
                    updated = true;
                }

                // Diagnostic Account can only be one of the administrators or supervisors - populated dynamically
                if (!this.DropDownDiagnosticAccount.SelectedValue.Equals(WebController.GetSystemSetting("DiagnosticAccount").ToLower()))
                {
                    // Dropdown values are lower-case usernames and the item text keeps the
                    // original case. Because the stored setting is lower-cased for the comparison,
                    // a change only in letter case is not written, and a real change stores the
                    // original-case text.
                    WebController.SetSystemSetting("DiagnosticAccount", DropDownDiagnosticAccount.SelectedItem.Text);
                    updated = true;
                }

                // Reporting size allows six characters, so up to 999999 can be written as typed.
                if (!txtReportingSize.Text.Equals(WebController.GetSystemSetting("ReportingMaximumSize"))
                    && (txtReportingSize.Text.Length <= 6))
                {
                    WebController.SetSystemSetting("ReportingMaximumSize", txtReportingSize.Text);
                    updated = true;
                }

                // Only changed settings produce this message. UpdateAdministrator adds the
                // administrator and password messages after it.
                if (updated)
                {
                    LabelSuccess.Text = LocalizationHelper.GetStringResource("INF0_MESSAGE_32");
                }

                // UpdateAdministrator runs on every valid save, whether or not a setting changed,
                // and compares each administrator field itself.
                this.UpdateAdministrator();
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "SystemSummary update succeeded");
                // Reloading from the stored settings shows skipped, over-long fields with their
                // stored values again, and puts the placeholder back in the password boxes when a
                // password is stored.
                this.PopulatePreferences();

                this.PopulateSwitchesGrid();
                this.PopulateServicesGrid();

                // Changes to the CSTA connection settings only take effect once the web client
                // service is restarted.
                if (csta)
                {
                    // Restart web client to re-start CSTA when connection settings updated
                    WebController.RestartWebService(SystemServiceType.Client);
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "Restart web client succeeded");
                    // This is reached only after RestartWebService returns. If it throws, the
                    // catch below logs the error and SystemSettingsChanged is not called.
                    this.SystemSettingsChanged(true);
                }
            }
            catch (System.Exception ex)
            {
                // A ThreadAbortException is raised when the request is ended early, for example by
                // a redirect during the restart, so it is not logged as an error.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        protected void ButtonRestartCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both pending restart targets are cleared, whichever confirmation was open, so a
                // later OK cannot act on either.
                this.RestartServiceName = string.Empty;
                this.RestartSwitchIP = string.Empty;
                this.PopulateServicesGrid();
                this.PopulateSwitchesGrid();
                // Clearing the selection removes the highlight left by the Select command that
                // opened the popup.
                this.SwitchesGridView.SelectedIndex = -1;
                this.ServicesGridView.SelectedIndex = -1;
            }
            catch (System.Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        protected void ButtonRestartOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A stored service name is handled first. The switch branch runs only when no
                // service name is pending.
                if (!String.IsNullOrEmpty(this.RestartServiceName))
                {
                    string restartServiceName = this.RestartServiceName;

                    ServiceStatusCollection servicesStatus = ServiceStatusManager.CurrentStatus;
                    // The service is looked up again by name in the current status list. A name
                    // that is no longer present is logged as a warning and shown in the failure
                    // popup.
                    ServiceStatusManager.ServiceStatus serviceStatus = servicesStatus.FindByName(restartServiceName);
                    if (null != serviceStatus)
                    {
                        // The web client, data manager and pre-processor are restarted through
                        // RestartWebService and show no result popup. Every other service goes
                        // through RestartService with its instance.
                        if (!serviceStatus.Service.Equals(SystemServiceType.Client)
                            && !serviceStatus.Service.Equals(SystemServiceType.DataManager)
                            && !serviceStatus.Service.Equals(SystemServiceType.DataPreProcessor))
                        {
                            try
                            {
                                // Success is reported when RestartService returns without
                                // throwing. Any exception is logged and shown in the failure popup
                                // and does not reach the outer handler.
                                WebController.RestartService(serviceStatus.Service, serviceStatus.Instance);
                                LabelRestartInfo.Text = LocalizationHelper.GetStringResource("RESTART_SUCCEEDED") + ": " + restartServiceName;
                                ScriptManager script = ScriptManager.GetCurrent(this.Page);
                                if (null != script)
                                {
                                    script.SetFocus(this.ButtonRestartInfoOK);
                                }
                                this.PopUpRestartInfo.Show();
                            }
                            catch (System.Exception ex)
                            {
                                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                                LabelRestartFailure.Text = LocalizationHelper.GetStringResource("RESTART_FAILED") + ": " + restartServiceName;
                                ScriptManager script = ScriptManager.GetCurrent(this.Page);
                                if (null != script)
                                {
                                    script.SetFocus(this.ButtonRestartFailureOK);
                                }
                                this.PopUpRestartFailure.Show();
                            }
                        }
                        else
                        {
                            // This path shows no popup and catches nothing here, so a failure goes
                            // to the outer handler, which skips logging for ThreadAbortException.
                            WebController.RestartWebService(serviceStatus.Service);
                            // Only a web client restart also flags that the system settings
                            // changed.
                            if (serviceStatus.Service.Equals(SystemServiceType.Client))
                            {
                                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "Restart web client succeeded");
                                this.SystemSettingsChanged(true);
                            }
                        }
                    }
                    else
                    {
                        Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Restart service could not find service", "Service Name", restartServiceName);
                        LabelRestartFailure.Text = LocalizationHelper.GetStringResource("RESTART_FAILED") + ": " + restartServiceName;
                        ScriptManager script = ScriptManager.GetCurrent(this.Page);
                        if (null != script)
                        {
                            script.SetFocus(this.ButtonRestartFailureOK);
                        }
                        this.PopUpRestartFailure.Show();
                    }
                }
                else if (!String.IsNullOrEmpty(this.RestartSwitchIP))
                {
                    // The stored key is split the same way as the grid key: the switch IP before
                    // the first separator and the DAIP after it.
                    string keyString = RestartSwitchIP;
                    int separatorIndex = keyString.IndexOf(m_seperator);
                    if (-1 != separatorIndex)
                    {
                        string ipAddressToFind = keyString.Substring(0, separatorIndex);
                        string daIPAddressToFind = keyString.Substring(separatorIndex + 1);

                        // The switch is found again from the current list by both addresses. A
                        // switch removed since the popup opened ends in the not-found branch
                        // below.
                        SwitchCollection switches = WebController.ListAllSwitches();
                        Switch switchDevice = switches.Find(ipAddressToFind, daIPAddressToFind);
                        if (null != switchDevice)
                        {
                            try
                            {
                                // A data analyser address that appears in the hostname map is
                                // translated before the restart. Otherwise the raw DAIP is passed
                                // unchanged.
                                if (ServiceStatusManager.HostnameIPMap.ContainsKey(switchDevice.DAIP))
                                {
                                    WebController.RestartService(ServiceStatusManager.RealtimeHostname, SystemServiceType.RTCE, ServiceStatusManager.HostnameIPMap[switchDevice.DAIP]);
                                }
                                else
                                {
                                    // Still try to restart the service passing in the IP Address
                                    WebController.RestartService(ServiceStatusManager.RealtimeHostname, SystemServiceType.RTCE, switchDevice.DAIP);
                                }

                                // The messages name the DAIP stored with the switch, even when a
                                // mapped instance name was used for the restart.
                                LabelRestartInfo.Text = LocalizationHelper.GetStringResource("RESTART_SUCCEEDED")
                                    + ": " + LocalizationHelper.GetStringResource("SERVICE_DA")
                                    + " " + LocalizationHelper.GetStringResource("AT")
                                    + " " + switchDevice.DAIP;
                                ScriptManager script = ScriptManager.GetCurrent(this.Page);
                                if (null != script)
                                {
                                    script.SetFocus(this.ButtonRestartInfoOK);
                                }
                                this.PopUpRestartInfo.Show();
                            }
                            catch (System.Exception ex)
                            {
                                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                                LabelRestartFailure.Text = LocalizationHelper.GetStringResource("RESTART_FAILED")
                                    + ": " + LocalizationHelper.GetStringResource("SERVICE_DA")
                                    + " " + LocalizationHelper.GetStringResource("AT")
                                    + " " + switchDevice.DAIP;
                                ScriptManager script = ScriptManager.GetCurrent(this.Page);
                                if (null != script)
                                {
                                    script.SetFocus(this.ButtonRestartFailureOK);
                                }
                                this.PopUpRestartFailure.Show();
                            }
                        }
                        else
                        {
                            // The warning records the switch IP, and the failure text names only
                            // the data analyser service, because no DAIP is known.
                            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Restart service could not find switch", "Switch IP", ipAddressToFind);
                            LabelRestartFailure.Text = LocalizationHelper.GetStringResource("RESTART_FAILED") + ": " + LocalizationHelper.GetStringResource("SERVICE_DA");
                            ScriptManager script = ScriptManager.GetCurrent(this.Page);
                            if (null != script)
                            {
                                script.SetFocus(this.ButtonRestartFailureOK);
                            }
                            this.PopUpRestartFailure.Show();
                        }
                    }
                }

                // The pending restart target is cleared whatever the result, so a later OK click
                // cannot restart the same service again.
                this.RestartServiceName = string.Empty;
                this.RestartSwitchIP = string.Empty;
                this.PopulateServicesGrid();
                this.PopulateSwitchesGrid();
                // Both selections are cleared after the rebind, so no Restart row stays
                // highlighted once the popup closes.
                this.SwitchesGridView.SelectedIndex = -1;
                this.ServicesGridView.SelectedIndex = -1;
            }
            catch (System.Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        protected void ButtonConfirmOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                int switchId = this.DeleteSwitchId;
                // -1 means no delete is pending, so clicking OK with nothing pending does nothing
                // and does not rebind.
                if (-1 != switchId)
                {
                    // The SwitchId saved when the popup opened is used, so the switch the user
                    // confirmed is deleted even if the grid was paged or refreshed in between.
                    WebController.DeleteSwitch(switchId);
                    this.PopulateSwitchesGrid();
                    this.PopulateServicesGrid();
                    // The pending ID is reset after deleting so a repeated OK does nothing; -1
                    // means no switch is pending.
                    this.DeleteSwitchId = -1;
                }
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void TimerStatus_Tick(object sender, System.EventArgs e)
        {
            try
            {
                // Each tick rebinds both grids with their stored sort, which recomputes the State
                // text and row colours from ServiceStatusManager.CurrentStatus.
                this.PopulateServicesGrid();
                this.PopulateSwitchesGrid();
                // Timer refreshes do not count as user activity, so an open page still times out.
                ResetInactivityTimer = false;
            }
            catch (System.Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        private void SetUpSwitchesGridColumns()
        {
            // Columns are added in a fixed order that the RowDataBound handler relies on: Name 0,
            // IP 1, Created 2, Firmware 3, DAIP 4, Username 5, Password 6, State 7 and, for a
            // super admin, Restart 8. Inserting a column shifts all those indexes.
            LimitedBoundField colName = new LimitedBoundField();
            colName.DataField = m_defaultSortExpression;
            colName.SortExpression = m_defaultSortExpression;
            colName.HeaderText = LocalizationHelper.GetStringResource("NAME");
            colName.CharacterLimit = 32;
            colName.ReadOnly = true;
            this.SwitchesGridView.Columns.Add(colName);

            TemplateField colIPAddress = new TemplateField();
            colIPAddress.SortExpression = "IPAddress";
            colIPAddress.HeaderText = LocalizationHelper.GetStringResource("IPADDRESS");
            // The IP column has separate view and edit templates. In the row at EditIndex the edit
            // template renders the input that RowUpdating expects to find first among the posted
            // keys.
            colIPAddress.ItemTemplate = new IPTemplateField("IPAddress", false);
            colIPAddress.EditItemTemplate = new IPTemplateField("IPAddress", true);
            this.SwitchesGridView.Columns.Add(colIPAddress);

            BoundField colCreateDate = new BoundField();
            colCreateDate.DataField = "CreateDate";
            colCreateDate.SortExpression = "CreateDate";
            colCreateDate.HeaderText = LocalizationHelper.GetStringResource("CREATED");
            colCreateDate.ReadOnly = true;
            this.SwitchesGridView.Columns.Add(colCreateDate);

            BoundField colFirmwareVersion = new BoundField();
            colFirmwareVersion.DataField = "FirmwareVersion";
            colFirmwareVersion.SortExpression = "FirmwareVersion";
            colFirmwareVersion.HeaderText = LocalizationHelper.GetStringResource("FIRMWARE_VERSION");
            colFirmwareVersion.ReadOnly = true;
            this.SwitchesGridView.Columns.Add(colFirmwareVersion);

            BoundField colDAIP = new BoundField();
            colDAIP.DataField = "DAIP";
            colDAIP.SortExpression = "DAIP";
            colDAIP.HeaderText = LocalizationHelper.GetStringResource("DATA_ANALYZER_IP");
            colDAIP.ReadOnly = true;
            this.SwitchesGridView.Columns.Add(colDAIP);

            // This column is not read-only, so in edit mode the GridView renders a text box for
            // it, the second input RowUpdating reads.
            BoundField colUserName = new BoundField();
            colUserName.DataField = "SSIUsername";
            colUserName.SortExpression = "SSIUsername";
            colUserName.HeaderText = LocalizationHelper.GetStringResource("SWITCH_USERNAME");
            this.SwitchesGridView.Columns.Add(colUserName);

            TemplateField colPassword = new TemplateField();
            colPassword.SortExpression = "SSIPassword";
            colPassword.HeaderText = LocalizationHelper.GetStringResource("SWITCH_PASSWORD");
            // The bound value is the placeholder, or an empty string for the row being edited, so
            // the stored password is not written into the page.
            colPassword.ItemTemplate = new PasswordTemplateField("SSIPassword", false);
            colPassword.EditItemTemplate = new PasswordTemplateField("SSIPassword", true);
            this.SwitchesGridView.Columns.Add(colPassword);

            BoundField colStatus = new BoundField();
            // Shows the ConnectionState text that PopulateSwitchesGrid works out for each switch.
            // RowDataBound colours this cell separately as cell 7.
            colStatus.DataField = "ConnectionState";
            colStatus.SortExpression = "ConnectionState";
            colStatus.HeaderText = LocalizationHelper.GetStringResource("STATE");
            colStatus.ReadOnly = true;
            this.SwitchesGridView.Columns.Add(colStatus);

            if (m_administerSwitchesServices)
            {
                ButtonField colRestart = new ButtonField();
                colRestart.ButtonType = ButtonType.Link;
                colRestart.Text = LocalizationHelper.GetStringResource("RESTART");
                // The Select command makes a click raise SwitchesGridView_SelectedIndexChanged,
                // which opens the data analyser restart confirmation.
                colRestart.CommandName = "Select";
                colRestart.HeaderText = string.Empty;
                this.SwitchesGridView.Columns.Add(colRestart);
            }
        }

        private void SetUpServicesGridColumns()
        {
            LimitedBoundField colName = new LimitedBoundField();
            colName.DataField = m_defaultSortExpression;
            colName.SortExpression = m_defaultSortExpression;
            colName.HeaderText = LocalizationHelper.GetStringResource("NAME");
            colName.CharacterLimit = 50;
            this.ServicesGridView.Columns.Add(colName);

            BoundField colIPAddress = new BoundField();
            colIPAddress.DataField = "IPAddress";
            colIPAddress.SortExpression = "IPAddress";
            colIPAddress.HeaderText = LocalizationHelper.GetStringResource("IPADDRESS");
            this.ServicesGridView.Columns.Add(colIPAddress);

            BoundField colVersion = new BoundField();
            colVersion.DataField = "SoftwareVersion";
            colVersion.SortExpression = "SoftwareVersion";
            colVersion.HeaderText = LocalizationHelper.GetStringResource("VERSION");
            this.ServicesGridView.Columns.Add(colVersion);

            BoundField colState = new BoundField();
            // Shows the State text built in PopulateServicesGrid. RowDataBound colours this cell
            // as cell 3.
            colState.DataField = "State";
            colState.SortExpression = "State";
            colState.HeaderText = LocalizationHelper.GetStringResource("STATE");
            this.ServicesGridView.Columns.Add(colState);

            // Without this column a row has only four cells, which is why
            // ServicesGridView_RowDataBound checks the cell count before using index 4.
            if (m_administerSwitchesServices)
            {
                ButtonField colRestart = new ButtonField();
                colRestart.ButtonType = ButtonType.Link;
                colRestart.Text = LocalizationHelper.GetStringResource("RESTART");
                colRestart.CommandName = "Select";
                colRestart.HeaderText = string.Empty;
                this.ServicesGridView.Columns.Add(colRestart);
            }
        }

        private void SetupSwitchesUpdate()
        {
            // Only super admins get edit columns. Other users keep the eight fixed columns and
            // never reach the edit handlers through this grid.
            if (m_administerSwitchesServices)
            {
                // First remove the update buttons
                while (this.SwitchesGridView.Columns.Count > 9)
                {
                    this.SwitchesGridView.Columns.RemoveAt(this.SwitchesGridView.Columns.Count - 1);
                }

                // Outside edit mode a single Modify column, cell 9, raises RowEditing. In edit
                // mode Update, cell 9, and Cancel, cell 10, raise RowUpdating and RowCancelingEdit
                // through their command names.
                if (!this.SwitchEditMode)
                {
                    ButtonField colEdit = new ButtonField();
                    colEdit.ButtonType = ButtonType.Link;
                    colEdit.Text = LocalizationHelper.GetStringResource("MODIFY");
                    colEdit.CommandName = "Edit";
                    colEdit.HeaderText = string.Empty;
                    // A one-pixel width keeps these link columns as narrow as their link text
                    // allows.
                    colEdit.ItemStyle.Width = Unit.Pixel(1);
                    this.SwitchesGridView.Columns.Add(colEdit);
                }
                else
                {
                    ButtonField colUpdate = new ButtonField();
                    colUpdate.ButtonType = ButtonType.Link;
                    colUpdate.Text = LocalizationHelper.GetStringResource("UPDATE");
                    colUpdate.CommandName = "Update";
                    colUpdate.HeaderText = string.Empty;
                    colUpdate.ItemStyle.Width = Unit.Pixel(1);
                    this.SwitchesGridView.Columns.Add(colUpdate);

                    ButtonField colCancel = new ButtonField();
                    colCancel.ButtonType = ButtonType.Link;
                    colCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
                    colCancel.CommandName = "Cancel";
                    colCancel.HeaderText = string.Empty;
                    colCancel.ItemStyle.Width = Unit.Pixel(1);
                    this.SwitchesGridView.Columns.Add(colCancel);
                }
            }
        }

        private void SetUpLocalisedStrings()
        {
            // Each caption is followed by the SEPERATOR resource, so the punctuation after labels
            // is controlled by the resource files, not by this code.
            LabelAdminFullName.Text = LocalizationHelper.GetStringResource("ADMIN_FULL_NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelAdminEmail.Text = LocalizationHelper.GetStringResource("ADMIN_EMAIL") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelAdminExtension.Text = LocalizationHelper.GetStringResource("ADMIN_EXTENSION") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSMTPHostName.Text = LocalizationHelper.GetStringResource("SERVER_HOSTNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelOriginatorEmail.Text = LocalizationHelper.GetStringResource("ORIGINATOR_EMAIL") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelOriginatorName.Text = LocalizationHelper.GetStringResource("ORIGINATOR_NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelServerPort.Text = LocalizationHelper.GetStringResource("SERVER_PORT") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelOptionalServerUsername.Text = LocalizationHelper.GetStringResource("OPTIONAL_SERVER_USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSMTPPassword.Text = LocalizationHelper.GetStringResource("OPTIONAL_SERVER_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSessionTimeout.Text = LocalizationHelper.GetStringResource("SESSION_TIMEOUT_MINS") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelDatabaseMaxSize.Text = LocalizationHelper.GetStringResource("DATABASE_MAX_SIZE_MB") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelReportingSize.Text = LocalizationHelper.GetStringResource("REPORTING_MAXIMUM_ROWS") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelViewerAccount.Text = LocalizationHelper.GetStringResource("VIEWER_ACCOUNT") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelAdminPassword.Text = LocalizationHelper.GetStringResource("ADMIN_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelAdminConfirmPassword.Text = LocalizationHelper.GetStringResource("ADMIN_CONFIRM_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");

            LabelAnswerThreshold.Text = LocalizationHelper.GetStringResource("ANSWER_THRESHOLD") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelLostCallThreshold.Text = LocalizationHelper.GetStringResource("LOST_CALL_THRESHOLD") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelCSTAHostName.Text = LocalizationHelper.GetStringResource("CSTAHostName") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelCSTAPort.Text = LocalizationHelper.GetStringResource("SERVER_PORT") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelCSTAUserName.Text = LocalizationHelper.GetStringResource("CSTAUserName") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelCSTAUserPassword.Text = LocalizationHelper.GetStringResource("CSTAUserPassword") + LocalizationHelper.GetStringResource("SEPERATOR");

            LabelCentreLatitude.Text = LocalizationHelper.GetStringResource("MAP_CENTRE_LATITUDE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelCentreLongitude.Text = LocalizationHelper.GetStringResource("MAP_CENTRE_LONGITUDE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelZoomLevel.Text = LocalizationHelper.GetStringResource("MAP_ZOOM_LEVEL") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelHomeCountry.Text = LocalizationHelper.GetStringResource("MAP_COUNTRY_CODE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelHomeArea.Text = LocalizationHelper.GetStringResource("MAP_AREA_CODE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelIDD.Text = LocalizationHelper.GetStringResource("MAP_INTERNATIONAL_CODE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelTrunkPrefix.Text = LocalizationHelper.GetStringResource("MAP_TRUNK_CODE") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelAgentDDIPrivacyLast.Text = LocalizationHelper.GetStringResource("TRAILING_DIGIT_HIDE") + LocalizationHelper.GetStringResource("SEPERATOR");
            // This label alone has no separator appended.
            LabelHideOutgoingNo.Text = LocalizationHelper.GetStringResource("OUTGOING_NO");

            LabelWarning.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_4");
            LabelWarning2.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_20");

            ButtonUpdatePreferences.Text = LocalizationHelper.GetStringResource("UPDATE");

            // Several watermarks share a resource: both host name boxes use WATERMARK_11, both
            // port boxes WATERMARK_13, both e-mail boxes WATERMARK_2, and the four dialling-code
            // boxes WATERMARK_20.
            TextBoxWatermarkExtender1.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_11");
            TextBoxWatermarkExtender2.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_13");
            TextBoxWatermarkExtender3.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            TextBoxWatermarkExtender4.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_12");
            TextBoxWatermarkExtender5.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_15");
            TextBoxWatermarkExtender7.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            TextBoxWatermarkExtender6.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_17");
            TextBoxWatermarkExtender8.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_6");
            TextBoxWatermarkExtender9.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_4");
            TextBoxWatermarkExtender10.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_13");
            TextBoxWatermarkExtender11.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_11");
            TextBoxWatermarkExtender12.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_18");
            TextBoxWatermarkExtender13.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_18");
            TextBoxWatermarkExtender14.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_19");
            TextBoxWatermarkExtender15.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_20");
            TextBoxWatermarkExtender16.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_20");
            TextBoxWatermarkExtender17.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_20");
            TextBoxWatermarkExtender18.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_20");
            TextBoxWatermarkExtender19.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_21");


            RequiredFieldValidatorAdminEmail.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_17");
            RequiredFieldValidatorTimeoutMins.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_22");
            RequiredFieldValidatorDatabaseSize.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_39");
            RequiredFieldValidatorFullName.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_9");
            RequiredFieldValidatorExtension.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_8");
            RequiredFieldValidatorReportingSize.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_57");
            EmailExpressionValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            EmailExpressionValidator2.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            // Both e-mail validators take their pattern from Global.EmailRegularExpression at run
            // time, so changing that one value changes both checks.
            EmailExpressionValidator1.ValidationExpression = Global.EmailRegularExpression;
            EmailExpressionValidator2.ValidationExpression = Global.EmailRegularExpression;
            RangeValidatorTimeoutMins.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_31");
            RangeValidatorSMTPPort.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_32");
            RangeValidatorDatabaseSize.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_40");
            RangeValidatorCSTAPort.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_46");
            RangeValidatorZoomLevel.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_48");
            RangeValidatorCentreLatitude.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_49");
            RangeValidatorCentreLongitude.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_50");
            RangeValidatorHomeCountry.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_51");
            RangeValidatorHomeArea.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_52");
            RangeValidatorReportingSize.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_56");

            this.RangeValidatorAgentDDIPrivacyLast.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_55");
            // The compare validator uses the same message resource that UpdateAdministrator shows
            // when the server-side password check finds a mismatch.
            CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");

            PanelAdminSettings.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_25");
            PanelSMTPSettings.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_26");
            PanelLogonPolicy.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_27");
            PanelTraceSettings.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_28");
            PanelDatabaseSizeSettings.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_104");
            PanelReportingSizeSettings.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_142");
            PanelSwitchesDetail.GroupingText = LocalizationHelper.GetStringResource("SWITCHES");
            PanelServicesDetail.GroupingText = LocalizationHelper.GetStringResource("SERVICES");
            PanelCSTASettings.GroupingText = LocalizationHelper.GetStringResource("CSTASettings");
            PanelMapSettings.GroupingText = LocalizationHelper.GetStringResource("MAP_SETTINGS");

            this.PanelAgentDDIPrivacy.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_131");

            Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            // Shown in place of the grid when the bound list or table has no rows.
            SwitchesGridView.EmptyDataText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_22");
            ServicesGridView.EmptyDataText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_54");

            LabelSeconds.Text = LocalizationHelper.GetStringResource("SECONDS");
            LabelSeconds1.Text = LocalizationHelper.GetStringResource("SECONDS");
            // Collapsed and expanded header texts for the three collapsible panels, each pair from
            // its own resources.
            PanelExtender1.CollapsedText = LocalizationHelper.GetStringResource("HEADER_TEXT_23");
            PanelExtender1.ExpandedText = LocalizationHelper.GetStringResource("HEADER_TEXT_24");
            CollapsiblePanelExtender2.CollapsedText = LocalizationHelper.GetStringResource("HEADER_TEXT_29");
            CollapsiblePanelExtender2.ExpandedText = LocalizationHelper.GetStringResource("HEADER_TEXT_30");
            PanelExtender2.CollapsedText = LocalizationHelper.GetStringResource("HEADER_TEXT_78");
            PanelExtender2.ExpandedText = LocalizationHelper.GetStringResource("HEADER_TEXT_79");
            LabelConfirmRestart.Text = LocalizationHelper.GetStringResource("RESTART_SERVICE");
            LabelConfirmDARestart.Text = LocalizationHelper.GetStringResource("RESTART_SERVICE");
            ButtonRestartOK.Text = LocalizationHelper.GetStringResource("OK");
            ButtonRestartCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            ButtonRestartDAOK.Text = LocalizationHelper.GetStringResource("OK");
            ButtonRestartDACancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            ButtonRestartInfoOK.Text = LocalizationHelper.GetStringResource("OK");
            LabelRestartInfoHeader.Text = LocalizationHelper.GetStringResource("RESTART_SERVICE");
            ButtonRestartFailureOK.Text = LocalizationHelper.GetStringResource("OK");
            LabelRestartFailureHeader.Text = LocalizationHelper.GetStringResource("RESTART_SERVICE");
            LabelConfirmDelete.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_21");
            LabelDeleteSwitch1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_18");
            LabelDeleteSwitch2.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_3");
            ButtonConfirmOK.Text = LocalizationHelper.GetStringResource("OK");
            ButtonConfirmCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
        }

        private void SetupBrowserSpecific()
        {
            // The browser type comes from the request's browser capabilities. Browsers other than
            // Firefox and Chrome keep the cells' default alignment.
            BrowserSupportChecker.BrowserType browserType = BrowserSupportChecker.GetBrowserType(Request.Browser);
            if ((BrowserSupportChecker.BrowserType.MozillaFirefox == browserType) || (BrowserSupportChecker.BrowserType.Chrome == browserType))
            {
                // In Firefox and Chrome these cells are aligned to the top so the labels line up
                // with fields that carry validators.
                TD1.VAlign =
                TD2.VAlign =
                TD3.VAlign =
                TD4.VAlign =
                TD5.VAlign =
                TD6.VAlign =
                TD7.VAlign =
                TD8.VAlign = "top";
            }
        }

        private void PopulateSwitchesGrid()
        {
            // Uses the stored sort. Handlers that have just changed the sort call the two-argument
            // overload with the new values instead.
            this.PopulateSwitchesGrid(this.SwitchesSortExpression, this.SwitchesSortDirection);
        }

        private void PopulateSwitchesGrid(string sortExpression, System.Web.UI.WebControls.SortDirection sortDirection)
        {
            // A ConnectedSwitchDevice is built for each switch, so the grid binds objects that
            // carry the State text, the composite key and the placeholder password, not the Switch
            // objects themselves.
            SwitchCollection switches = WebController.ListAllSwitches();
            System.Collections.Generic.List<ConnectedSwitchDevice> connectedSwitches = new System.Collections.Generic.List<ConnectedSwitchDevice>();

            foreach (Switch switchDevice in switches)
            {
                ConnectedSwitchDevice connectedSwitch = new ConnectedSwitchDevice(switchDevice);
                connectedSwitches.Add(connectedSwitch);

                // The status list is read again for each switch, and the analyser is found through
                // HostnameIPMap in the same way as in RowDataBound.
                ServiceStatusCollection servicesStatus = ServiceStatusManager.CurrentStatus;
                // A switch counts as connected only when its data analyser is known, that analyser
                // is running, and the switch's own status is running without an Open or Faulted
                // communication state.
                if (ServiceStatusManager.HostnameIPMap.ContainsKey(switchDevice.DAIP))
                {
                    ServiceStatusManager.ServiceStatus dataAnalyzerStatus = servicesStatus.FindByInstance(ServiceStatusManager.HostnameIPMap[switchDevice.DAIP]);
                    if (null != dataAnalyzerStatus)
                    {
                        switch (dataAnalyzerStatus.Running)
                        {
                            default:
                                connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_DISCONNECTED");
                                break;
                            // An analyser that is still initializing marks every switch behind it
                            // as initializing, whatever each switch's own status is.
                            case ServiceStatusManager.RunningState.Initializing:
                                connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_INITIALIZING");
                                break;
                            case ServiceStatusManager.RunningState.Running:
                                {
                                    ServiceStatusManager.ServiceStatus switchStatus = servicesStatus.FindByInstance(switchDevice.IPAddress);
                                    if (null == switchStatus)
                                    {
                                        connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_DISCONNECTED");
                                    }
                                    else if (ServiceStatusManager.CommunicationState.Faulted == switchStatus.CommunicationOpen
                                        && ServiceStatusManager.RunningState.Running == switchStatus.Running)
                                    {
                                        // Worked cases for a running analyser: no switch status
                                        // gives Disconnected; Faulted with Running gives the comms
                                        // incompatibility text; Open with Running gives
                                        // Disconnected; otherwise Running gives Connected,
                                        // Initializing gives Initializing and anything else
                                        // Disconnected.
                                        connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_COMMS_INCOMPATIBILITY");
                                    }
                                    else if (ServiceStatusManager.CommunicationState.Open == switchStatus.CommunicationOpen
                                        && ServiceStatusManager.RunningState.Running == switchStatus.Running)
                                    {
                                        connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_DISCONNECTED");
                                    }
                                    else
                                    {
                                        switch (switchStatus.Running)
                                        {
                                            case ServiceStatusManager.RunningState.Running:
                                                connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_CONNECTED");
                                                break;
                                            case ServiceStatusManager.RunningState.Initializing:
                                                connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_INITIALIZING");
                                                break;
                                            default:
                                                connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_DISCONNECTED");
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_DISCONNECTED");
                    }
                }
                else
                {
                    connectedSwitch.ConnectionState = LocalizationHelper.GetStringResource("STATE_DISCONNECTED");
                }
            }

            // Natural sort by Switch Name
            NaturalSortComparer naturalSort = new NaturalSortComparer();
            connectedSwitches.Sort(delegate(ConnectedSwitchDevice r1, ConnectedSwitchDevice r2)
            {
                try
                {
                    // Swapping the arguments reverses every comparison below, which gives
                    // descending order without a second set of cases.
                    if (System.Web.UI.WebControls.SortDirection.Descending == sortDirection)
                    {
                        // Swap order
                        ConnectedSwitchDevice temp = r1;
                        r1 = r2;
                        r2 = temp;
                    }

                    // Name and the SSI fields use the natural comparer. IP addresses, firmware,
                    // DAIP and state use case-insensitive string comparison, so a value starting
                    // with 10 sorts before one starting with 9.
                    switch (sortExpression)
                    {
                        case "SwitchId":
                            if (r1.SwitchId < r2.SwitchId)
                            {
                                return -1;
                            }
                            else if (r1.SwitchId > r2.SwitchId)
                            {
                                return 1;
                            }

                            return 0;

                        case SystemSummary.m_defaultSortExpression:
                            return naturalSort.Compare(r1.Name, r2.Name, true);

                        case "IPAddress":
                            return string.Compare(r1.IPAddress, r2.IPAddress, true);

                        case "CreateDate":
                            // CreateDate is compared as a DateTime, so the column sorts in time
                            // order rather than by its displayed text.
                            return DateTime.Compare(r1.CreateDate, r2.CreateDate);

                        case "FirmwareVersion":
                            return string.Compare(r1.FirmwareVersion, r2.FirmwareVersion, true);

                        case "DAIP":
                            return string.Compare(r1.DAIP, r2.DAIP, true);

                        case "SSIUsername":
                            return naturalSort.Compare(r1.SSIUsername, r2.SSIUsername, true);

                        // Rows hold the placeholder or nothing, so sorting on this column groups
                        // switches with and without a password rather than ordering real
                        // passwords.
                        case "SSIPassword":
                            return naturalSort.Compare(r1.SSIPassword, r2.SSIPassword, true);

                        case "ConnectionState":
                            return string.Compare(r1.ConnectionState, r2.ConnectionState, true);

                        // An unknown sort expression makes every pair compare equal and reports an
                        // error on each comparison.
                        default:
                            // An unknown sort expression makes every pair compare equal, so the
                            // list keeps no particular order and an error is reported.
                            WebController.ReportError("Invalid sort expression passed from switches results grid");
                            return 0;
                    }
                }
                catch (Exception ex)
                {
                    // A comparison that throws is logged and treated as equal, so one bad row does
                    // not stop the whole sort.
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    return 0;
                }
            });

            if (this.SwitchEditMode && -1 != this.SwitchesGridView.EditIndex)
            {
                // EditIndex is relative to the current page, but the list holds every switch. For
                // example, row 2 on page 1 with a page size of 10 is list item 12. This relies on
                // the list being sorted the same way as when the edit began.
                int index = this.SwitchesGridView.EditIndex + this.SwitchesGridView.PageIndex * this.SwitchesGridView.PageSize;
                // This blanks the password of the row being edited so its edit box starts empty
                // instead of holding the placeholder password.
                connectedSwitches[index].SSIPassword = String.Empty;
            }

            // The command columns are set before binding, so the rows being created get the right
            // Modify, or Update and Cancel, cells.
            this.SetupSwitchesUpdate();
            // The grid is bound to the full sorted list, and PageIndex picks which rows show,
            // which is why EditIndex has to be converted to a list index above.
            this.SwitchesGridView.DataSource = connectedSwitches;
            this.SwitchesGridView.DataBind();
        }

        private void PopulateServicesGrid()
        {
            this.PopulateServicesGrid(this.ServicesSortExpression, this.ServicesSortDirection);
        }

        private void PopulateServicesGrid(string sortExpression, System.Web.UI.WebControls.SortDirection sortDirection)
        {
            // The table's column names match the BoundField DataFields set in
            // SetUpServicesGridColumns. That match is how each grid column finds its value.
            DataTable services = new DataTable();
            services.Columns.Add(m_defaultSortExpression, typeof(string));
            services.Columns.Add("IPAddress", typeof(string));
            services.Columns.Add("SoftwareVersion", typeof(string));
            services.Columns.Add("State", typeof(string));

            ServiceStatusCollection servicesStatus = ServiceStatusManager.CurrentStatus;
            // Sort is called on the collection returned by CurrentStatus before any rows are
            // built, and the rows are added in that order, so the table follows the chosen sort.
            servicesStatus.Sort(delegate(ServiceStatusManager.ServiceStatus r1, ServiceStatusManager.ServiceStatus r2)
            {
                try
                {
                    if (System.Web.UI.WebControls.SortDirection.Descending == sortDirection)
                    {
                        // Swap order
                        ServiceStatusManager.ServiceStatus temp = r1;
                        r1 = r2;
                        r2 = temp;
                    }

                    switch (sortExpression)
                    {
                        case SystemSummary.m_defaultSortExpression:
                            // Sorting by name compares the localised display names, not enum
                            // order, so the order matches the text shown in column 0.
                            string rName = Enum.GetName(typeof(SystemServiceType), r1.Service);
                            string r2Name = Enum.GetName(typeof(SystemServiceType), r2.Service);
                            return string.Compare(LocalizationHelper.GetStringResource("SERVICE_" + rName), LocalizationHelper.GetStringResource("SERVICE_" + r2Name), true);

                        case "IPAddress":
                            // The IP column shows each status's Instance, so sorting by IPAddress
                            // compares Instance values as text.
                            return string.Compare(r1.Instance, r2.Instance, true);

                        case "SoftwareVersion":
                            return string.Compare(r1.Version, r2.Version, true);

                        // The state is worked out the same way as in the row text below, so
                        // sorting follows what is displayed. The one difference is Open plus
                        // Running, which sorts as STATE_FAULTED but is shown as
                        // STATE_COMMS_FAULTED.
                        case "State":
                            string state1, state2;
                            if (ServiceStatusManager.CommunicationState.Faulted == r1.CommunicationOpen && ServiceStatusManager.RunningState.Running == r1.Running)
                            {
                                state1 = LocalizationHelper.GetStringResource("STATE_COMMS_INCOMPATIBILITY");
                            }
                            else if (ServiceStatusManager.CommunicationState.Open == r1.CommunicationOpen && ServiceStatusManager.RunningState.Running == r1.Running)
                            {
                                state1 = LocalizationHelper.GetStringResource("STATE_FAULTED");
                            }
                            else
                            {
                                switch (r1.Running)
                                {
                                    case (ServiceStatusManager.RunningState.Running):
                                        state1 = LocalizationHelper.GetStringResource("STATE_RUNNING");
                                        break;
                                    case (ServiceStatusManager.RunningState.Initializing):
                                        state1 = LocalizationHelper.GetStringResource("STATE_INITIALIZING");
                                        break;
                                    default:
                                        state1 = LocalizationHelper.GetStringResource("STATE_FAULTED");
                                        break;
                                }
                            }

                            if (ServiceStatusManager.CommunicationState.Faulted == r2.CommunicationOpen && ServiceStatusManager.RunningState.Running == r2.Running)
                            {
                                state2 = LocalizationHelper.GetStringResource("STATE_COMMS_INCOMPATIBILITY");
                            }
                            else if (ServiceStatusManager.CommunicationState.Open == r2.CommunicationOpen && ServiceStatusManager.RunningState.Running == r2.Running)
                            {
                                state2 = LocalizationHelper.GetStringResource("STATE_FAULTED");
                            }
                            else
                            {
                                switch (r2.Running)
                                {
                                    case (ServiceStatusManager.RunningState.Running):
                                        state2 = LocalizationHelper.GetStringResource("STATE_RUNNING");
                                        break;
                                    case (ServiceStatusManager.RunningState.Initializing):
                                        state2 = LocalizationHelper.GetStringResource("STATE_INITIALIZING");
                                        break;
                                    default:
                                        state2 = LocalizationHelper.GetStringResource("STATE_FAULTED");
                                        break;
                                }
                            }

                            return string.Compare(state1, state2, true);

                        default:
                            // As in the switches sort, an unknown expression compares equal and
                            // reports an error.
                            WebController.ReportError("Invalid sort expression passed from services results grid");
                            return 0;
                    }
                }
                catch (Exception ex)
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                    return 0;
                }
            });

            foreach (ServiceStatusManager.ServiceStatus serviceStatus in servicesStatus)
            {
                // The real-time stats and DMA services are left out of this grid. Their status
                // shows in the switches grid instead.
                if (serviceStatus.Service != SystemServiceType.RTCE
                    && serviceStatus.Service != SystemServiceType.DMAService)
                {
                    DataRow row = services.NewRow();
                    string name = Enum.GetName(typeof(SystemServiceType), serviceStatus.Service);
                    // Column 0 shows the SERVICE_ resource for the enum name, so a service type
                    // named Client shows the text stored under SERVICE_Client.
                    row[SystemSummary.m_defaultSortExpression] = LocalizationHelper.GetStringResource("SERVICE_" + name);
                    row["IPAddress"] = serviceStatus.Instance;
                    row["SoftwareVersion"] = serviceStatus.Version;
                    // Checked in the same order as the sort comparer: Faulted with Running first,
                    // then Open with Running, then the running state alone.
                    if (ServiceStatusManager.CommunicationState.Faulted == serviceStatus.CommunicationOpen
                        && ServiceStatusManager.RunningState.Running == serviceStatus.Running)
                    {
                        row["State"] = LocalizationHelper.GetStringResource("STATE_COMMS_INCOMPATIBILITY");
                    }
                    else if (ServiceStatusManager.CommunicationState.Open == serviceStatus.CommunicationOpen
                        && serviceStatus.Running == ServiceStatusManager.RunningState.Running)
                    {
                        row["State"] = LocalizationHelper.GetStringResource("STATE_COMMS_FAULTED");
                    }
                    else
                    {
                        switch (serviceStatus.Running)
                        {
                            case (ServiceStatusManager.RunningState.Running):
                                row["State"] = LocalizationHelper.GetStringResource("STATE_RUNNING");
                                break;
                            case (ServiceStatusManager.RunningState.Initializing):
                                row["State"] = LocalizationHelper.GetStringResource("STATE_INITIALIZING");
                                break;
                            default:
                                row["State"] = LocalizationHelper.GetStringResource("STATE_FAULTED");
                                break;
                        }
                    }
                    // Only rows that pass the service type filter are added, so the grid can show
                    // fewer rows than there are statuses.
                    services.Rows.Add(row);
                }
            }

            this.ServicesGridView.DataSource = services;
            this.ServicesGridView.DataBind();
        }

        private void PopulatePreferences()
        {
            // The upper-cased machine name matches the one ButtonUpdatePreferences_Click uses, so
            // each server reads back the SMTP credentials it saved.
            string machineName = System.Environment.MachineName.ToUpper();

            txtSMTPHostName.Text = WebController.GetSystemSetting("SMTPHost");
            // An empty stored SMTP port shows SMTPEmailConfiguration.DefaultSmtpServerPort
            // instead. The CSTA port below falls back to 8080.
            string port = WebController.GetSystemSetting("SMTPPort");
            if (!String.IsNullOrEmpty(port))
            {
                txtSMTPPort.Text = port;
            }
            else 
            {
                txtSMTPPort.Text = SMTPEmailConfiguration.DefaultSmtpServerPort.ToString();
            }
            txtBoxOriginatorName.Text = WebController.GetSystemSetting("SMTPOriginatorName");
            txtBoxOriginatorEmail.Text = WebController.GetSystemSetting("SMTPOriginatorEmail");
            txtSMTPUserName.Text = WebController.GetSystemSetting("SMTPUsername" + m_seperator + machineName);
            // The placeholder is shown only when both a username and a stored password exist, so
            // an empty password box on save means the password was never set.
            if (txtSMTPUserName.Text.Length > 0 && WebController.GetSystemSetting("SMTPPassword" + m_seperator + machineName).Length > 0)
            {
                // The placeholder is set as the input's value attribute rather than as Text,
                // because a TextBox in password mode does not render its Text.
                txtSMTPPassword.Attributes.Add("value", SystemSummary.m_dummyPassword);
            }

            txtCSTAHostName.Text = WebController.GetSystemSetting("CSTAHostName");
            port = WebController.GetSystemSetting("CSTAPort");
            if (!String.IsNullOrEmpty(port))
            {
                txtCSTAPort.Text = port;
            }
            else
            {
                txtCSTAPort.Text = "8080";
            }
            txtCSTAUserName.Text = WebController.GetSystemSetting("CSTAUserName");
            if (txtCSTAUserName.Text.Length > 0 && WebController.GetSystemSetting("CSTAUserPassword").Length > 0)
            {
                txtCSTAUserPassword.Attributes.Add("value", SystemSummary.m_dummyPassword);
            }

            // Empty or missing map and size settings fall back to fixed defaults, so the form
            // always shows a value for the range validators to check.
            string value = WebController.GetSystemSetting("CallMappingInitialCentreLatitude");
            if (!String.IsNullOrEmpty(value))
            {
                txtCentreLatitude.Text = value;
            }
            else
            {
                // Fallbacks when a setting is empty: latitude 55, longitude -5, zoom 6, country
                // code 44 and area code 20.
                txtCentreLatitude.Text = "55";
            }

            value = WebController.GetSystemSetting("CallMappingInitialCentreLongitude");
            if (!String.IsNullOrEmpty(value))
            {
                txtCentreLongitude.Text = value;
            }
            else
            {
                txtCentreLongitude.Text = "-5";
            }

            value = WebController.GetSystemSetting("CallMappingInitialZoomLevel");
            if (!String.IsNullOrEmpty(value))
            {
                txtZoomLevel.Text = value;
            }
            else
            {
                txtZoomLevel.Text = "6";
            }

            value = WebController.GetSystemSetting("CallMappingHomeCountryCode");
            if (!String.IsNullOrEmpty(value))
            {
                txtHomeCountry.Text = value;
            }
            else
            {
                txtHomeCountry.Text = "44";
            }

            value = WebController.GetSystemSetting("CallMappingHomeAreaCode");
            if (!String.IsNullOrEmpty(value))
            {
                txtHomeArea.Text = value;
            }
            else
            {
                txtHomeArea.Text = "20";
            }

            // The raw read returns null only when the setting does not exist. That lets an empty
            // international prefix be a saved value instead of falling back to "00"; the trunk
            // prefix below works the same way.
            value = WebController.GetSystemSettingRaw("CallMappingInternationalPrefix");
            if (value != null)
            {
                txtIDD.Text = value;
            }
            else
            {
                txtIDD.Text = "00";
            }

            value = WebController.GetSystemSettingRaw("CallMappingTrunkPrefix");
            if (value != null)
            {
                txtTrunkPrefix.Text = value;
            }
            else
            {
                txtTrunkPrefix.Text = "0";
            }

            // Database size, trailing-digit count and reporting size fall back to the class
            // defaults 4096, 0 and 10000 when their settings are empty.
            value = WebController.GetSystemSetting("MaximumDatabaseSizeMB");
            if (!String.IsNullOrEmpty(value))
            {
                txtDatabaseSize.Text = value;
            }
            else
            {
                txtDatabaseSize.Text = SystemSummary.m_defaultMaximumDatabaseSizeMB.ToString();
            }

            value = WebController.GetSystemSetting("AgentDDIPrivacyLast");
            if (!String.IsNullOrEmpty(value))
            {
                this.txtAgentDDIPrivacyLast.Text = value;
            }
            else
            {
                this.txtAgentDDIPrivacyLast.Text = SystemSummary.m_defaultNoOfDigit.ToString();
            }

            value = WebController.GetSystemSetting("ReportingMaximumSize");
            if (!String.IsNullOrEmpty(value))
            {
                txtReportingSize.Text = value;
            }
            else
            {
                txtReportingSize.Text = SystemSummary.m_defaultMaximumReportingSize.ToString();
            }

            // The session timeout shows the current Global value, which a save updates directly,
            // instead of reading the stored setting.
            txtTimeoutMins.Text = Global.SessionTimeoutMins.ToString();

            // Populate dynamic dropdownlist for diagnostic account credentials
            PopulateDiagnosticAccount();
            // This selects the stored account when it is in the list. Otherwise the dropdown's
            // current selection is left as it is.
            ListItem item = DropDownDiagnosticAccount.Items.FindByValue(WebController.GetSystemSetting("DiagnosticAccount").ToLower());
            if (item != null)
            {
                // SelectedIndex -1 clears any earlier selection first, because a DropDownList
                // throws when it renders with more than one item selected.
                DropDownDiagnosticAccount.SelectedIndex = -1;
                item.Selected = true;
            }
        }

        private void PopulateAdministrator()
        {
            // The super admin account is read on the first request to fill the e-mail, full name
            // and extension boxes.
            SuperAdmin administrator = WebController.GetSuperAdmin();
            if (null != administrator)
            {
                txtAdminEmail.Text = administrator.Email;
                FullName.Text = administrator.FullName;
                Extension.Text = administrator.Extension;
            }
            else
            {
                // A missing super admin account is treated as an error, which the Page_Init
                // handler reports.
                throw new ApplicationException("Administrator account not found");
            }
        }

        private void PopulateDiagnosticAccount()
        {
            // The list is filled only while it holds at most one item, so calling this again on a
            // later save does not add the supervisors twice.
            if (DropDownDiagnosticAccount.Items.Count <= 1)
            {
                // Supervisors are added after any item already in the list. Each item's text is
                // the username and its value is the lower-case form.
                List<Supervisor> supervisors = WebController.ListAllSupervisors(false);
                foreach (Supervisor supervisor in supervisors)
                {
                    // The save compares the lower-case value with the lower-cased stored setting
                    // and writes the original-case text, so stored names keep their case.
                    DropDownDiagnosticAccount.Items.Add(new ListItem(supervisor.Username, supervisor.Username.ToLower()));
                }
            }
        }

        private void UpdateAdministrator()
        {
            // The account is read fresh, and only fields that differ from the form are changed, so
            // an unchanged form makes no UpdateSuperAdmin call.
            SuperAdmin administrator = WebController.GetSuperAdmin();
            if (null != administrator)
            {
                bool updated = false;
                if (administrator.Email != this.txtAdminEmail.Text)
                {
                    administrator.Email = this.txtAdminEmail.Text;
                    updated = true;
                }

                if (administrator.FullName != this.FullName.Text)
                {
                    administrator.FullName = this.FullName.Text;
                    updated = true;
                }

                if (administrator.Extension != this.Extension.Text)
                {
                    administrator.Extension = Extension.Text;
                    updated = true;
                }

                if (updated)
                {
                    string failureReason = null;
                    bool changed = WebController.UpdateSuperAdmin(administrator, out failureReason);
                    if (!changed)
                    {
                        // The failure text comes from UpdateSuperAdmin. A later password mismatch
                        // or password failure replaces it, since the label holds one failure
                        // message.
                        LabelFailure.Text = failureReason;
                    }
                    else
                    {
                        // A space separates this message from any settings message already in
                        // LabelSuccess, so a save that changes both shows the settings text, a
                        // space, and then INFO_MESSAGE_27.
                        if (LabelSuccess.Text.Length > 0)
                        {
                            LabelSuccess.Text += " ";
                        }
                        LabelSuccess.Text += LocalizationHelper.GetStringResource("INFO_MESSAGE_27");
                    }
                }

                // Updating password
                if (NewPassword.Text.Length > 0)
                {
                    // The match is checked again on the server before the password is changed,
                    // whatever the page's validators reported.
                    if (!this.ConfirmPassword.Text.Equals(this.NewPassword.Text))
                    {
                        LabelFailure.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
                        Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "SystemSummary failed", "Reason", "Confirm new password does not match new password");
                        // A password mismatch returns before the password change. The other
                        // administrator details have already been saved by this point.
                        return;
                    }

                    string successResponse = null;
                    string failureResponse = null;
                    // On success the message returned by ChangePassword is appended to
                    // LabelSuccess. On failure its reason replaces LabelFailure.
                    if (!ChangePassword(out failureResponse, out successResponse))
                    {
                        LabelFailure.Text = failureResponse;
                        return;
                    }
                    else
                    {
                        if (LabelSuccess.Text.Length > 0)
                        {
                            LabelSuccess.Text += " ";
                        }
                        LabelSuccess.Text += successResponse;
                        return;
                    }
                }
            }
            else
            {
                // Thrown when no super admin account is found. The caller's catch logs it and
                // reports it after any settings above have been saved.
                throw new ApplicationException("Administrator account not found");
            }
        }

        private bool ChangePassword(out string failureReason, out string successReason)
        {
            bool changed = false;
            // Both out values start empty, so the caller always gets a string, even when an
            // exception is caught below and false is returned.
            failureReason = string.Empty;
            successReason = string.Empty;
            try
            {
                // A new PasswordPolicy is created for the check, the same type Page_Init uses to
                // configure the strength indicator.
                PasswordPolicy passwordPolicy = new PasswordPolicy();
                if (passwordPolicy.DoesPasswordConform(NewPassword.Text))
                {
                    // The new password is hashed before it is handed over, so the plain text is
                    // not passed to ChangePassword.
                    System.Security.SecureString newPassw = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(NewPassword.Text));
                    // failureReason is filled by WebController.ChangePassword when it fails.
                    // successReason is set only when the change succeeds.
                    if (WebController.ChangePassword(newPassw, out failureReason))
                    {
                        successReason = LocalizationHelper.GetStringResource("INFO_MESSAGE_1");
                        changed = true;
                    }
                }
                else
                {
                    // On a policy failure, the message lists the policy rules.
                    failureReason = LocalizationHelper.GetStringResource("ERROR_MESSAGE_6") + ".  " + passwordPolicy.ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and reported, and the method returns false with whatever
                // failure text was set by then, which can be empty.
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }

            return changed;
        }

        public override int HelpPageID
        {
            // Returns the same fixed help page number on every call.
            get { return 12017; }
        }

        /// <summary>
        /// This is a switch row for the grid. It adds the display state and the composite key, and
        /// keeps the real password out of the grid.
        /// </summary>
        public class ConnectedSwitchDevice
            : Switch
        {
            /// <summary>
            /// Holds the localised state text that PopulateSwitchesGrid sets and the State column
            /// shows.
            /// </summary>
            private string m_connectionState;
            /// <summary>
            /// Holds the key made of the switch IP, the separator and the DAIP, which the
            /// switches-grid handlers split at the first separator.
            /// </summary>
            private string m_dataKey;

            public ConnectedSwitchDevice(Switch switchDevice)
            {
                // Each listed Switch property is copied. SSIPassword is set only when a username
                // exists, so otherwise it keeps its default value.
                this.CreateDate = switchDevice.CreateDate;
                this.DAIP = switchDevice.DAIP;
                this.DomainName = switchDevice.DomainName;
                this.FirmwareVersion = switchDevice.FirmwareVersion;
                this.HuntGroups = switchDevice.HuntGroups;
                this.IPAddress = switchDevice.IPAddress;
                this.LastConfigMerge = switchDevice.LastConfigMerge;
                this.MacAddressLower = switchDevice.MacAddressLower;
                this.MacAddressUpper = switchDevice.MacAddressUpper;
                this.SSIUsername = switchDevice.SSIUsername;
                if (!String.IsNullOrEmpty(this.SSIUsername))
                {
                    // The real password is never bound to the grid. A switch with a username shows
                    // the placeholder instead, and a switch without one shows no password.
                    this.SSIPassword = SystemSummary.m_dummyPassword;
                }
                this.Name = switchDevice.Name;
                this.SwitchId = switchDevice.SwitchId;

                // The key is built from the source switch's IP and DAIP. A null DAIP adds nothing,
                // so the key ends with the separator and splits into an empty DAIP.
                this.DataKey = switchDevice.IPAddress + m_seperator + switchDevice.DAIP;
            }

            public string ConnectionState
            {
                get { return m_connectionState; }
                set { m_connectionState = value; }
            }

            public string DataKey
            {
                get { return m_dataKey; }
                set { m_dataKey = value; }
            }
        } // Class
    } // Class
} // Namespace
