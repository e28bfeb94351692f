/*
 * Shows a report in a Crystal Reports viewer inside a user control and lets the user email it in a
 * chosen export format. On the first request that carries a GenerateGUID, the report bytes come
 * from WebController.GetReport and are written to a temp .rpt file. Postbacks reload that same
 * file through a static map from GenerateGUID to file name. When only a RecentGUID is set, a saved
 * file from the user's recent folder is loaded instead. For email, addresses are collected in
 * browser script, and on Done the loaded document is exported to a temp file, sent through
 * EmailManager, and then deleted. The static file list and name map are shared by every instance
 * in the process and guarded by one lock, while the counters change only through Interlocked.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using AjaxControlToolkit;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Web;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// UI for launching report export dialog.
    /// </summary>
    public class ReportViewer : UserControl, IReportViewer
    {
        /// <summary>
        /// Event data for RecentUpdatedEvent. It carries the recent-report entry that PublishReport
        /// just added for the user, and is created only when that add returns an entry.
        /// </summary>
        public class RecentUpdatedEventArgs : EventArgs
        {
            public RecentUpdatedEventArgs(RecentReportFile recentReport)
            {
                RecentReportFile = recentReport;
            }

            public RecentReportFile RecentReportFile { get; set; }
        }

        /// <summary>
        /// Handler signature for RecentUpdatedEvent; sender is the ReportViewer that published the
        /// report.
        /// </summary>
        public delegate void RecentUpdatedEventHandler(object sender, RecentUpdatedEventArgs e);

        #region Fields
        /// <summary>
        /// ViewState keys for the per-page values below. Values stored under them survive postbacks
        /// of the same page, while a fresh request starts without them.
        /// </summary>
        private const string m_viewstateGenerateGuidKey = "GenerateGUID";
        private const string m_viewstateRecentGuidKey = "RecentGUID";
        private const string m_viewstateReportSavedParametersGuidKey = "ReportSavedParameters";
        private const string m_viewstateTitleKey = "Title";
        private const string m_viewstateReportConnectedKey = "ReportConnected";

        /// <summary>
        /// Joins a setting name to the upper-cased machine name. On a server named web01, for
        /// example, the keys read are "SMTPUsername_WEB01" and "SMTPPassword_WEB01".
        /// </summary>
        private const char m_seperator = '_';

        /// <summary>
        /// Path of the temp .rpt file written by PublishReport in this request; it stays empty on
        /// requests that do not publish.
        /// </summary>
        private string m_fileFullPath = string.Empty;
        /// <summary>
        /// Crystal document loaded in this request, from either the temp feed or a recent file.
        /// Page_Unload closes and disposes it at the end of the request.
        /// </summary>
        private ReportDocument m_reportDocument = null;
        /// <summary>
        /// Cleared by both email button handlers so Page_PreRender does not regenerate the report
        /// during that postback. It is an instance field, so each request starts with true.
        /// </summary>
        private bool m_generateReport = true;

        /// <summary>
        /// Timeout per service call, in seconds, with a default of 4200. The static constructor may
        /// replace it from a millisecond setting.
        /// </summary>
        private static readonly int m_requestTimeoutSecs = 4200;
        private const double MILLISECONDS_IN_SECOND = 1000.0;
        /// <summary>
        /// Folder for temp .rpt files. GetTempFilePath combines it with the application root, so a
        /// relative name lands under the root, while an absolute configured path is used as is
        /// because Path.Combine returns a rooted second argument unchanged.
        /// </summary>
        private static readonly string m_temporaryReportsFolderName = "TempReports";
        /// <summary>
        /// Every temp feed published in this process, across all users and requests, so
        /// DeleteViewedReports can remove them in one sweep. It is guarded by
        /// m_syncReportsViewedFilePaths.
        /// </summary>
        private static readonly List<string> m_reportsViewedFilePaths = new List<string>();

        /// <summary>
        /// Maps a GenerateGUID to the random file name chosen for it, which lets a postback find
        /// the file its first request wrote. It is guarded by the same lock and emptied by
        /// DeleteViewedReports.
        /// </summary>
        private static readonly Dictionary<string, string> m_reportFilenames = new Dictionary<string, string>();
        static readonly object m_syncReportsViewedFilePaths = new object();

        /// <summary>
        /// Number of controls between Page_Load and Page_Unload, changed only through Interlocked
        /// and read through DebugActiveReports.
        /// </summary>
        private static int m_activeReports;
        /// <summary>
        /// Number of PublishReport calls in progress; GenerateReport increments it before each call
        /// and decrements it afterwards.
        /// </summary>
        private static int m_generatingReports;

        protected Panel PanelMain;
        protected UpdatePanel UpdatePanelMain;
        protected CrystalReportViewer crystalReportViewer;
        protected Label LabelFailure;
        protected UpdatePanel UpdatePanelEmail;
        protected HtmlGenericControl PanelEmailButton;
        protected RolloverImageButton ButtonEmail;
        protected Panel PanelEmail;
        protected Panel PanelEmailHeader;
        protected Label LabelEmailReport;
        protected RolloverImageButton ButtonCloseEmail;
        protected Panel PanelEmailContent;
        protected Panel PanelEmailList;
        protected Label LabelEmailFailure;
        protected ListBox ListEmailAddresses;
        protected Button ButtonEmailAdd;
        protected Button ButtonEmailRemove;
        protected Label LabelEmailAddress;
        protected TextBox TextBoxEmailAddress;
        protected Label LabelEmailFormat;
        protected DropDownList DropDownListEmailFormat;
        protected TextBox TextBoxEmailAddresses;
        protected Button ButtonEmailDone;
        protected Label LabelHidden;
        protected ModalPopupExtender PopUpPanelEmail;

        #endregion

        #region Constructors

        /// <summary>
        /// Reads the optional settings once per app domain. A timeout given in milliseconds is
        /// divided by 1000 and truncated: 90000 gives 90 and 1500 gives 1. If the timeout fails to
        /// parse, the default stays and the folder setting after it is not read; the error is
        /// logged and reported rather than escaping the static constructor.
        /// </summary>
        static ReportViewer()
        {
            try
            {
                if (ConfigurationManager.AppSettings["HistoricalReportingMethodTimeoutMs"] != null)
                    m_requestTimeoutSecs = (int)(int.Parse(ConfigurationManager.AppSettings["HistoricalReportingMethodTimeoutMs"]) / MILLISECONDS_IN_SECOND);

                if (ConfigurationManager.AppSettings["HistoricalReportingTemporaryFolderPath"] != null)
                    m_temporaryReportsFolderName = ConfigurationManager.AppSettings["HistoricalReportingTemporaryFolderPath"];
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Attaches the three lifecycle handlers, which pairs the counter increment in Page_Load
        /// with the decrement in Page_Unload for the same request.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            Load += new EventHandler(this.Page_Load);
            PreRender += new EventHandler(Page_PreRender);
            Unload += new EventHandler(Page_Unload);
        }

        #endregion

        #region Static Properties

        /// <summary>
        /// Diagnostic snapshot of m_activeReports. It is read without a lock, so it can change
        /// immediately after being read.
        /// </summary>
        public static int DebugActiveReports
        {
            get
            {
                return m_activeReports;
            }
        }

        /// <summary>
        /// Diagnostic snapshot of how many PublishReport calls are running at this moment.
        /// </summary>
        public static int DebugGeneratingReports
        {
            get
            {
                return m_generatingReports;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Used by the CRViewer to determine if the report needs to be refreshed.
        /// </summary>
        public bool ForceUpdate { get; set; }

        /// <summary>
        /// Fit-to-page mode of the viewer. It also picks the email button's CSS class and decides
        /// which WebController error method ReportError calls.
        /// </summary>
        public bool FullPage
        {
            get
            {
                return this.crystalReportViewer.BestFitPage;
            }
            set
            {
                this.crystalReportViewer.BestFitPage = value;
                if (value)
                    this.PanelEmailButton.Attributes["class"] = "reportViewerEmailFull";
                else
                    this.PanelEmailButton.Attributes["class"] = "reportViewerEmail";
            }
        }

        /// <summary>
        /// Connection id the report is generated from; empty means there is nothing to generate. It
        /// is kept in ViewState so a postback reloads the same temp file instead of fetching again.
        /// </summary>
        public string GenerateGUID
        {
            get
            {
                if (ViewState[m_viewstateGenerateGuidKey] != null)
                    return ViewState[m_viewstateGenerateGuidKey].ToString();
                return string.Empty;
            }
            set
            {
                ViewState[m_viewstateGenerateGuidKey] = value;
            }
        }

        /// <summary>
        /// File name in the user's recent-reports folder. GenerateReport uses it only when
        /// GenerateGUID is empty.
        /// </summary>
        public string RecentGUID
        {
            get
            {
                if (ViewState[m_viewstateRecentGuidKey] != null)
                    return ViewState[m_viewstateRecentGuidKey].ToString();
                return string.Empty;
            }
            set
            {
                ViewState[m_viewstateRecentGuidKey] = value;
            }
        }

        /// <summary>
        /// Parameters passed to WebController.GetReport, also used for the recent-report entry and
        /// the last-run record. PublishReport dereferences it, so it must be set whenever
        /// GenerateGUID is; a stored value of another type reads back as null through the as cast.
        /// </summary>
        public ReportSavedParameters ReportSavedParameters
        {
            get
            {
                if (ViewState[m_viewstateReportSavedParametersGuidKey] != null)
                    return ViewState[m_viewstateReportSavedParametersGuidKey] as ReportSavedParameters;
                return null;
            }
            set
            {
                ViewState[m_viewstateReportSavedParametersGuidKey] = value;
            }
        }

        /// <summary>
        /// Report title, used in the email dialog header, the mail subject and the attachment name.
        /// </summary>
        public string Title
        {
            get
            {
                if (ViewState[m_viewstateTitleKey] != null)
                    return ViewState[m_viewstateTitleKey].ToString();
                return string.Empty;
            }
            set
            {
                ViewState[m_viewstateTitleKey] = value;
            }
        }

        /// <summary>
        /// True once this page has published its report, so later postbacks reload the temp file
        /// instead of calling the service again. A missing value reads as false, and the stored
        /// bool round-trips through its "True"/"False" text.
        /// </summary>
        private bool ReportConnected
        {
            get
            {
                return (ViewState[m_viewstateReportConnectedKey] != null && bool.Parse(ViewState[m_viewstateReportConnectedKey].ToString()));
            }
            set
            {
                ViewState[m_viewstateReportConnectedKey] = value;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after a newly published report is added to the user's recent reports; subscribers
        /// receive the new entry.
        /// </summary>
        public event RecentUpdatedEventHandler RecentUpdatedEvent;

        #endregion

        #region Static Methods

        /// <summary>
        /// Deletes every recorded temp file and drops all GenerateGUID-to-name mappings, for all
        /// users at once. After this, a postback with an old GenerateGUID gets a new file name,
        /// finds no file and shows the failure message. If a delete throws, the loop stops, neither
        /// collection is cleared, and the error is only logged.
        /// </summary>
        public static void DeleteViewedReports()
        {
            try
            {
                lock (m_syncReportsViewedFilePaths)
                {
                    foreach (string path in m_reportsViewedFilePaths)
                    {
                        // Skips paths whose file is already gone, so the sweep can run more than
                        // once.
                        if (!string.IsNullOrEmpty(path) && File.Exists(path))
                        {
                            File.Delete(path);
                        }
                    }
                    m_reportsViewedFilePaths.Clear();
                    m_reportFilenames.Clear();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            }
        }

        #endregion

        #region Web Event Handlers

        /// <summary>
        /// Runs on every request. It counts the control as active, registers the email scripts,
        /// sets localized text and the export formats on the first load only, and then shows the
        /// report. Control click events are raised after Load, so ButtonEmailDone_Click works with
        /// the document that GenerateReport loaded here.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                // Balanced by the decrement in the finally block of Page_Unload.
                System.Threading.Interlocked.Increment(ref m_activeReports);
                WriteClientScripts();

                // On postbacks the labels and format list are not rebuilt, so the format the user
                // selected is kept.
                if (!IsPostBack)
                {
                    SetUpLocalisedStrings();
                    SetupEmail();
                }

                GenerateReport();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
        }

        /// <summary>
        /// Runs after the click handlers. With ForceUpdate set, it refreshes the labels and
        /// regenerates the report, unless an email handler cleared m_generateReport in this
        /// request. Page_Load has already set ReportConnected by then, so this second
        /// GenerateReport run reloads the temp file rather than calling the service.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (this.ForceUpdate && m_generateReport)
                {
                    this.SetUpLocalisedStrings();
                    this.GenerateReport();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
        }

        /// <summary>
        /// Releases the Crystal document loaded in this request. The finally block keeps
        /// m_activeReports balanced even if closing throws.
        /// </summary>
        protected void Page_Unload(object sender, EventArgs e)
        {
            try
            {
                if (m_reportDocument != null)
                {
                    m_reportDocument.Close();
                    m_reportDocument.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
            finally
            {
                System.Threading.Interlocked.Decrement(ref m_activeReports);
            }
        }

        /// <summary>
        /// Opens the email popup and focuses the address box. m_generateReport is cleared so
        /// PreRender does not rebuild the report for this postback.
        /// </summary>
        protected void ButtonEmail_Click(object sender, EventArgs e)
        {
            try
            {
                m_generateReport = false;
                ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                if (scriptManager != null)
                    scriptManager.SetFocus(TextBoxEmailAddress);

                // Showing the extender keeps the modal visible after the partial postback.
                this.PopUpPanelEmail.Show();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
        }

        /// <summary>
        /// Validates the addresses, exports the loaded document to a temp file in the chosen
        /// format, mails it, and removes the temp output. The checks run in this order: invalid
        /// address, duplicate, empty list, no document, SMTP not configured. Only the first failure
        /// is reported.
        /// </summary>
        protected void ButtonEmailDone_Click(object sender, EventArgs e)
        {
            // Declared outside the try so the finally block can delete whatever export output was
            // created, even when the export or send fails.
            string filePath = null;
            string basefolder = null;

            m_generateReport = false;

            try
            {
                // Each SMTP setting overrides the configuration default only when it is non-empty.
                // A non-numeric SMTPPort makes int.Parse throw, which the outer catch reports as
                // an error.
                SMTPEmailConfiguration config = new SMTPEmailConfiguration(true);
                if (!string.IsNullOrEmpty(WebController.GetSystemSetting("SMTPHost")))
                    config.SmtpServerHostname = WebController.GetSystemSetting("SMTPHost");

                if (!string.IsNullOrEmpty(WebController.GetSystemSetting("SMTPPort")))
                    config.SmtpServerPort = int.Parse(WebController.GetSystemSetting("SMTPPort"));

                if (!string.IsNullOrEmpty(WebController.GetSystemSetting("SMTPOriginatorName")))
                    config.OriginatorName = WebController.GetSystemSetting("SMTPOriginatorName");

                if (!string.IsNullOrEmpty(WebController.GetSystemSetting("SMTPOriginatorEmail")))
                    config.OriginatorSmtpAddress = WebController.GetSystemSetting("SMTPOriginatorEmail");

                // The drop-down values are the enum names written by SetupEmail, so parsing them
                // back yields the chosen format.
                Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats reportFormat = ParseEnum.Parse<Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats>(this.DropDownListEmailFormat.SelectedValue);

                bool invalidEmail = false;
                bool duplicateEmail = false;
                List<string> emailAddresses = new List<string>();
                // Rebuilds the list from TextBoxEmailAddresses, the semicolon-joined value kept by
                // updateEmail, so the list shown after this postback matches what is validated.
                this.ListEmailAddresses.Items.Clear();
                string[] emailSplit = this.TextBoxEmailAddresses.Text.Split(new char[] { ';' });
                foreach (string email in emailSplit)
                {
                    if (email.Length > 0)
                    {
                        ListItem item = new ListItem(email, email);
                        this.ListEmailAddresses.Items.Add(item);

                        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(email, Global.EmailRegularExpression);

                        // Stops at the first address that fails Global.EmailRegularExpression;
                        // addresses after it are not added to the list.
                        if (!match.Success)
                        {
                            invalidEmail = true;
                            break;
                        }
                        else
                        {
                            if (!emailAddresses.Contains(email.ToLower()))
                                emailAddresses.Add(email.ToLower());
                            else
                            {
                                duplicateEmail = true;
                                break;
                            }
                        }
                    }
                }

                // Each failure branch shows a localized message by resource key, focuses the
                // control the user should act on, and re-shows the popup so the dialog stays open
                // after the postback.
                if (invalidEmail)
                {
                    this.LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_62");
                    ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                    if (scriptManager != null)
                        scriptManager.SetFocus(this.TextBoxEmailAddresses);
                    PopUpPanelEmail.Show();
                }
                else if (duplicateEmail)
                {
                    this.LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_63");
                    ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                    if (scriptManager != null)
                        scriptManager.SetFocus(this.TextBoxEmailAddresses);
                    PopUpPanelEmail.Show();
                }
                else if (this.TextBoxEmailAddresses.Text.Length == 0)
                {
                    this.LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_64");
                    ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                    if (scriptManager != null)
                        scriptManager.SetFocus(this.TextBoxEmailAddress);
                    PopUpPanelEmail.Show();
                }
                else if (m_reportDocument == null)
                {
                    this.LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
					ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                    if (scriptManager != null)
						scriptManager.SetFocus(this.ButtonCloseEmail);
					PopUpPanelEmail.Show();
                }
                else if (!config.IsConfigured())
                {
					this.LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_74");
					ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                    if (scriptManager != null)
						scriptManager.SetFocus(this.ButtonCloseEmail);
					PopUpPanelEmail.Show();
				}
                else
                {
                    // All checks passed. The old failure text is cleared before the export starts.
                    this.LabelEmailFailure.Text = string.Empty;
                    bool exportFile = true;
                    string extension;
                    // The options are changed on the loaded document itself. Each case sets both
                    // the format type and an options object of the matching kind.
                    ExportOptions exportOptions = this.m_reportDocument.ExportOptions;
                    switch (reportFormat)
                    {
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.PDF:
                            {
                                extension = ".pdf";
                                exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                                PdfFormatOptions pdfFormatOptions = new PdfFormatOptions();
                                exportOptions.FormatOptions = pdfFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.RTF:
                            {
                                extension = ".doc";
                                exportOptions.ExportFormatType = ExportFormatType.WordForWindows;
                                PdfRtfWordFormatOptions rtfFormatOptions = new PdfRtfWordFormatOptions();
                                exportOptions.FormatOptions = rtfFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.XLS:
                            {
                                extension = ".xls";
                                ExcelFormatOptions excelFormatOptions = new ExcelFormatOptions();
                                // Lets each column take its own width rather than a constant one.
                                excelFormatOptions.ExcelUseConstantColumnWidth = false;
                                exportOptions.ExportFormatType = ExportFormatType.Excel;
                                exportOptions.FormatOptions = excelFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.Doc:
                            {
                                extension = ".rtf";
                                exportOptions.ExportFormatType = ExportFormatType.RichText;
                                PdfRtfWordFormatOptions docFormatOptions = new PdfRtfWordFormatOptions();
                                exportOptions.FormatOptions = docFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.RTF_with_Editable_Text:
                            {
                                extension = ".rtf";
                                exportOptions.ExportFormatType = ExportFormatType.EditableRTF;
                                EditableRTFExportFormatOptions rtfFormatOptions = new EditableRTFExportFormatOptions();
                                exportOptions.FormatOptions = rtfFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.XLS_Data_Only:
                            {
                                extension = ".xls";
                                ExcelDataOnlyFormatOptions xlsFormatOptions = new ExcelDataOnlyFormatOptions();
                                xlsFormatOptions.ExcelUseConstantColumnWidth = false;
                                exportOptions.ExportFormatType = ExportFormatType.ExcelRecord;
                                exportOptions.FormatOptions = xlsFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.XML:
                            {
                                extension = ".xml";
                                exportOptions.ExportFormatType = ExportFormatType.Xml;
                                XmlExportFormatOptions xmlFormatOptions = new XmlExportFormatOptions();
                                exportOptions.FormatOptions = xmlFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.CSV:
                            {
                                extension = ".csv";
                                exportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                                CharacterSeparatedValuesFormatOptions csvFormatOptions = new CharacterSeparatedValuesFormatOptions();
                                // Sets standard CSV mode and isolates both report and group
                                // sections, as defined by the Crystal CSV options.
                                csvFormatOptions.ExportMode = CsvExportMode.Standard;
                                csvFormatOptions.GroupSectionsOption = CsvExportSectionsOption.ExportIsolated;
                                csvFormatOptions.ReportSectionsOption = CsvExportSectionsOption.ExportIsolated;
                                exportOptions.FormatOptions = csvFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.HTML:
                            {
                                extension = ".htm";
                                // HTML export needs its file name and base folder before export,
                                // so the temp path is chosen here; the IsNullOrEmpty check after
                                // the switch then keeps this path.
                                filePath = GetTempFilePath();
                                filePath = Path.ChangeExtension(filePath, extension);

                                HTMLFormatOptions htmlFormatOptions = new HTMLFormatOptions();
                                htmlFormatOptions.HTMLFileName = Path.GetFileName(filePath);
                                htmlFormatOptions.HTMLHasPageNavigator = true;
                                htmlFormatOptions.HTMLEnableSeparatedPages = false;
                                htmlFormatOptions.HTMLBaseFolderName = Path.GetDirectoryName(filePath);

                                exportOptions.ExportFormatType = ExportFormatType.HTML40;
                                exportOptions.FormatOptions = htmlFormatOptions;
                            }
                            break;
                        case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.TXT:
                            {
                                extension = ".txt";
                                exportOptions.ExportFormatType = ExportFormatType.Text;
                                TextFormatOptions txtFormatOptions = new TextFormatOptions();
                                // Fixed character density for the plain-text layout.
                                txtFormatOptions.CharactersPerInch = 16;
                                exportOptions.FormatOptions = txtFormatOptions;
                            }
                            break;
                        // A format with no case is not exported. filePath stays null, and the send
                        // below attaches the GetTempFilePath path instead.
                        default:
                            extension = ".rpt";
                            exportFile = false;
                            break;
                    }

                    if (exportFile)
                    {
                        // For every format except HTML, the temp path gets the format's extension,
                        // so a GUID-named ".rpt" path becomes ".pdf" for PDF. With a GenerateGUID
                        // set, it shares its base name with the report's own feed file but not its
                        // extension.
                        if (string.IsNullOrEmpty(filePath))
                        {
                            filePath = GetTempFilePath();
                            filePath = Path.ChangeExtension(filePath, extension);
                        }

                        DiskFileDestinationOptions diskOption = new DiskFileDestinationOptions();
                        diskOption.DiskFileName = filePath;
                        exportOptions.DestinationOptions = diskOption;
                        exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;

                        // Writes the export to disk. Exceptions go to the outer catch, and the
                        // finally block still removes any output.
                        m_reportDocument.Export();

                        // The HTML page is looked for in a subfolder named after the loaded report
                        // file. For example, a document at C:\app\TempReports\abc.rpt with
                        // filePath C:\app\TempReports\def.htm gives basefolder
                        // C:\app\TempReports\abc and attachment C:\app\TempReports\abc\def.htm;
                        // finally deletes basefolder recursively.
                        if (reportFormat == Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.HTML)
                        {
                            // Splits on backslash, so the last element is the file name of the
                            // loaded document.
                            string[] names = m_reportDocument.FilePath.Split(new char[] { '\\' });
                            if (names.Length > 0)
                            {
                                string name = names[names.Length - 1];
                                name = Path.GetFileNameWithoutExtension(name);
                                string dir = Path.GetDirectoryName(filePath);
                                string file = Path.GetFileName(filePath);
                                if ((dir != null) && (name != null) && (file != null))
                                {
                                    string combine = Path.Combine(dir, name);
                                    basefolder = combine;
                                    filePath = Path.Combine(combine, file);
                                }
                                else
                                    throw new System.ApplicationException("Invalid HTML export file path");
                            }
                            else
                                throw new System.ApplicationException("Invalid HTML export file path");
                        }
                    }

                    // send the email
                    EmailManager manager = new EmailManager(config);

                    // SMTP credentials are read per server, with keys formed from the setting
                    // name, m_seperator and the upper-cased machine name.
                    string machineName = Environment.MachineName.ToUpper();
                    if (!string.IsNullOrEmpty("SMTPUsername" + m_seperator + machineName))
                    {
                        manager.Username = WebController.GetSystemSetting("SMTPUsername" + m_seperator + machineName);
                        // The stored password is unprotected with SecureDataManager, wrapped in a
                        // secure string for EmailManager, and the plain copy is cleared. If any of
                        // that throws, the username is blanked and a warning logged, and the send
                        // is still attempted.
                        string password = WebController.GetSystemSetting("SMTPPassword" + m_seperator + machineName);
                        if (password.Length > 0)
                        {
                            try
                            {
                                string clearTextPassword = Galdevia.SBCC.Security.SecureDataManager.Unprotect(password);
                                manager.ClearTextPassword = Galdevia.SBCC.Security.SecurityCommon.CreateSecureString(clearTextPassword);
                                Galdevia.SBCC.Security.SecurityCommon.SecureClearString(clearTextPassword);
                            }
                            catch (Exception)
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to perform security on SMTP server credentials");
                                manager.Username = string.Empty;
                            }
                        }
                        else
                            manager.ClearTextPassword = Galdevia.SBCC.Security.SecurityCommon.CreateSecureString(string.Empty);
                    }

                    // "{0}" in the body resource becomes the supervisor's full name; when no
                    // supervisor is returned, the placeholder stays in the text.
                    string emailBody = LocalizationHelper.GetStringResource("REPORT_EMAIL_BODY");
                    Supervisor supervisor = WebController.GetSupervisor();
                    if (supervisor != null)
                        emailBody = emailBody.Replace("{0}", supervisor.FullName);

                    // "{0}" in the subject becomes Title. The attachment is named Title plus
                    // extension, so a title "Daily Summary" exported as PDF arrives as "Daily
                    // Summary.pdf".
                    string subject = LocalizationHelper.GetStringResource("REPORT_EMAIL_SUBJECT");
                    subject = subject.Replace("{0}", this.Title);

                    // A send failure is handled here so the dialog stays open with a message,
                    // instead of going through ReportError.
                    try
                    {
                        if (!string.IsNullOrEmpty(filePath))
                        {
                            manager.Send(subject, emailBody, Galdevia.SBCC.Core.EmailManager.EmailFormat.Html, emailAddresses.ToArray(), filePath, this.Title + extension, null, null);
                        }
                        else
                        {
                            // With no export, this attaches the path returned by GetTempFilePath.
                            // When GenerateGUID is set, that is the report's own .rpt feed, and
                            // the finally block leaves it in place because filePath is null.
                            manager.Send(subject, emailBody, Galdevia.SBCC.Core.EmailManager.EmailFormat.Html, emailAddresses.ToArray(), GetTempFilePath(), this.Title + extension, null, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        this.LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_47");
                        ScriptManager scriptManager = ScriptManager.GetCurrent(Page);
                        if (scriptManager != null)
                            scriptManager.SetFocus(this.ButtonCloseEmail);
                        PopUpPanelEmail.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
            }
            finally
            {
                // Runs on success and failure alike, so the exported file and any HTML folder do
                // not stay in the temp folder.
                if (!string.IsNullOrEmpty(filePath))
                {
                    if (File.Exists(filePath))
                        File.Delete(filePath);
                }

                if (!string.IsNullOrEmpty(basefolder))
                {
                    if (Directory.Exists(basefolder))
                        Directory.Delete(basefolder, true);    // true: recursive
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Decides what the viewer shows. With a GenerateGUID, the first request publishes the
        /// report from the service and later postbacks reload its temp file. With only a
        /// RecentGUID, a saved recent file is loaded, and with neither the viewer is hidden. A
        /// last-run record is written only after a first-time publish that did not throw.
        /// </summary>
        private void GenerateReport()
        {
            // code stays Success unless no document could be bound, a timeout was reported, or an
            // exception occurred.
            ScheduledReportSuccessCode code = ScheduledReportSuccessCode.Success;
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(GenerateGUID))
                {
                    BasePage basePage = this.Page as BasePage;
                    // The page timeout allows one service call per permitted connection plus one.
                    // For example, a limit of 3 with 4200 seconds per call gives (3 + 1) * 4200 =
                    // 16800 seconds.
                    if (basePage != null)
                        basePage.SetTimeout(((Global.HistoricalMaxReportConnections + 1) * m_requestTimeoutSecs));

                    bool timeout = false;
                    bool cancelled = false;

                    // False on the first request for this page. It is set to true after publishing
                    // even when no document resulted, so every later postback takes the reload
                    // branch.
                    if (!ReportConnected)
                    {
                        try
                        {
                            System.Threading.Interlocked.Increment(ref m_generatingReports);
                            // A malformed GenerateGUID makes the Guid constructor throw; the catch
                            // below reports it, and because result stays false no last-run record
                            // is written.
                            Guid reportGuid = new Guid(GenerateGUID);
                            PublishReport(reportGuid, out timeout, out cancelled);
                            // Reached only if PublishReport returns normally, and this is what
                            // permits the last-run record in the finally block.
                            result = true;
                        }
                        finally
                        {
                            // Decrementing in finally keeps the counter balanced if PublishReport
                            // throws.
                            System.Threading.Interlocked.Decrement(ref m_generatingReports);
                        }

                        ReportConnected = true;
                    }
                    else
                    {
                        // GetTempFilePath maps the same GenerateGUID to the file name chosen on
                        // the first request, so this is the file that request wrote.
                        string temporaryFeedFullPath = GetTempFilePath();

                        if (File.Exists(temporaryFeedFullPath))
                        {
                            // A document already loaded earlier in this request, such as the one
                            // from Page_Load before PreRender runs this again, is closed before it
                            // is replaced.
                            if (m_reportDocument != null)
                            {
                                m_reportDocument.Close();
                                m_reportDocument.Dispose();
                            }
                            m_reportDocument = new ReportDocument();
                            m_reportDocument.Load(temporaryFeedFullPath);
                        }
                        else
                        {
                            this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
                            this.crystalReportViewer.ReportSource = null;
                            this.crystalReportViewer.Visible = false;
                            this.ButtonEmail.Visible = false;
                        }
                    }

                    // Binds the document only while the browser is still connected. Otherwise the
                    // out flags from PublishReport choose between ViewingTimeout and
                    // ViewingCancelled; on the reload path both flags are false, so a missing
                    // document gives ViewingCancelled.
                    if ((m_reportDocument != null) && (Response.IsClientConnected))
                    {
                        crystalReportViewer.ReportSource = m_reportDocument;
                        crystalReportViewer.Visible = true;
                        this.ButtonEmail.Visible = true;
                    }
                    else if (timeout)
                    {
                        code = ScheduledReportSuccessCode.ViewingTimeout;
                    }
                    else
                    {
                        code = ScheduledReportSuccessCode.ViewingCancelled;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(RecentGUID))
                    {
                        // Recent files live in a per-user folder:
                        // ~/supervisor/historicalreports/recent/<UserId>/<RecentGUID>.
                        string mapPath = Server.MapPath("~/supervisor/historicalreports/recent/");
                        string userPath = Path.Combine(mapPath, SessionState.UserId.ToString());
                        string filePath = Path.Combine(userPath, RecentGUID);
                        if (File.Exists(filePath))
                        {
                            m_reportDocument = new ReportDocument();
                            m_reportDocument.Load(filePath);
                            if (Response.IsClientConnected)
                            {
                                crystalReportViewer.ReportSource = m_reportDocument;
                                crystalReportViewer.Visible = true;
                                this.ButtonEmail.Visible = true;
                            }
                        }
                        else
                        {
                            this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");
                            this.crystalReportViewer.ReportSource = null;
                            this.crystalReportViewer.Visible = false;
                            this.ButtonEmail.Visible = false;
                        }
                        // Reset so that a GenerateGUID set later on this page is published fresh
                        // instead of being reloaded.
                        ReportConnected = false;
                    }
                    else
                    {
                        // Neither id is set, so the viewer and the email button are hidden.
                        crystalReportViewer.ReportSource = null;
                        crystalReportViewer.Visible = false;
                        this.ButtonEmail.Visible = false;
                        ReportConnected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                ReportError(ex);
                code = ScheduledReportSuccessCode.ViewingFailed;
            }
            finally
            {
                try
                {
                    // Only a first-time publish is recorded as a last-run report, with the code
                    // reached above, and reloads on postback are not recorded. An error while
                    // recording is logged and reported but does not change what is shown.
                    if (result && (this.ReportSavedParameters != null))
                    {
                        WebController.AddLastRunReport(new LastRunReport
                        {
                            LastRunDate = DateTime.Now,
                            UserID = this.ReportSavedParameters.UserId,
                            ReportName = this.ReportSavedParameters.SavedReportName,
                            ReportScheduleType = (ScheduledReportType)this.ReportSavedParameters.ReportSchedule,
                            SuccessCode = code,
                            TaskType = MaintenanceType.Generate
                        });
                    }
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Fetches the report into a temp file, loads it into m_reportDocument, records the path
        /// for DeleteViewedReports and adds it to the user's recent reports. When no file was
        /// written or the browser has disconnected, nothing is loaded and m_reportDocument keeps
        /// its previous value.
        /// </summary>
        private void PublishReport(Guid connectionId, out bool timeout, out bool cancelled)
        {
            m_fileFullPath = WriteToTempFile(connectionId, out timeout, out cancelled);

            if (!string.IsNullOrEmpty(m_fileFullPath) && Response.IsClientConnected)
            {
                m_reportDocument = new ReportDocument();
                m_reportDocument.Load(m_fileFullPath);

                lock (m_syncReportsViewedFilePaths)
                {
                    // Registered right after loading so that a later DeleteViewedReports call
                    // removes the file.
                    m_reportsViewedFilePaths.Add(m_fileFullPath);
                }

                string mapPath = Server.MapPath("~/supervisor/historicalreports/recent/");
                string userPath = Path.Combine(mapPath, SessionState.UserId.ToString());

                try
                {
                    RecentReportsCollection recentReports = new RecentReportsCollection(new DirectoryInfo(userPath));
                    // Dereferences ReportSavedParameters, so it must be set. An IOException from
                    // the recent-reports folder only shows a message and logs a warning; the
                    // report is still displayed. Other exceptions propagate to GenerateReport.
                    RecentReportFile recentReportFile = recentReports.Add(new FileInfo(this.m_fileFullPath), this.ReportSavedParameters.ReportId, this.ReportSavedParameters.SavedReportName, string.Empty);

                    if (recentReportFile != null)
                    {
                        this.RaiseRecentUpdatedEvent(recentReportFile);
                    }
                }
                catch (IOException ioEx)
                {
                    this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_65");
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Add recent report failed: " + ioEx.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the path of the written feed, or null when no feed was obtained or the browser
        /// disconnected. The out flags come from the last GetReport call made.
        /// </summary>
        private string WriteToTempFile(Guid connectionId, out bool timeout, out bool cancelled)
        {
            string reportError;
            byte[] feed = WebController.GetReport(this.ReportSavedParameters, connectionId, true, out reportError, out timeout, out cancelled);

            // A null feed with error text is shown to the user as a failure. A null feed without
            // error text, while the client is still connected, gets one retry on a new connection
            // id from InitializeReportFileContent.
            if (feed == null)
            {
                if (!string.IsNullOrEmpty(reportError))
                {
                    this.LabelFailure.Text = reportError;
                    this.crystalReportViewer.Visible = false;
                    this.ButtonEmail.Visible = false;
                }
                else if (Response.IsClientConnected)
                {
                    string reportGuidString = WebController.InitializeReportFileContent();
                    // connectionId is a by-value parameter, so the new id is used only for the
                    // retry and is not passed back to the caller.
                    connectionId = new Guid(reportGuidString);
                    feed = WebController.GetReport(this.ReportSavedParameters, connectionId, true, out reportError, out timeout, out cancelled);
                    if (!string.IsNullOrEmpty(reportError))
                    {
                        this.LabelFailure.Text = reportError;
                        this.crystalReportViewer.Visible = false;
                        this.ButtonEmail.Visible = false;
                    }
                }
            }

            if ((feed != null) && (Response.IsClientConnected))
            {
                string temporaryFeedFullPath = GetTempFilePath();
                // FileMode.CreateNew fails if the file exists, so WriteFile deletes any earlier
                // file at this path first; for a given GenerateGUID, every call writes to the same
                // path.
                WriteFile(feed, temporaryFeedFullPath, FileMode.CreateNew);
                return temporaryFeedFullPath;
            }
            else
                return null;
        }

        /// <summary>
        /// Builds the temp .rpt path for this control's GenerateGUID. The first call per
        /// GenerateGUID picks a new random file name and records it in m_reportFilenames, so later
        /// requests for the same GenerateGUID get the same path. That is how a postback finds the
        /// file written when the report was first generated. An empty GenerateGUID is not
        /// recorded, so every call without one gets a fresh name.
        /// </summary>
        private string GetTempFilePath()
        {
            // Server.MapPath("~") is the application root folder on disk.
            string mapFolderPath = Server.MapPath("~");

            string userFilename;
            // Shares the lock with the viewed-files list, so concurrent requests cannot race on
            // lookups and inserts into m_reportFilenames.
            lock (m_syncReportsViewedFilePaths)
            {
                if (!string.IsNullOrEmpty(GenerateGUID) && m_reportFilenames.ContainsKey(GenerateGUID))
                    userFilename = m_reportFilenames[GenerateGUID];
                else
                {
                    userFilename = Guid.NewGuid().ToString();
                    if (!string.IsNullOrEmpty(GenerateGUID))
                        m_reportFilenames.Add(GenerateGUID, userFilename);
                }
            }
            // Every temp feed gets the .rpt extension; callers that export replace it with
            // Path.ChangeExtension.
            userFilename = string.Format(@"{0}.rpt", userFilename);

            string mapPath = Path.Combine(mapFolderPath, m_temporaryReportsFolderName);
            // The folder is created on first use, or again if it has been removed.
            if (!Directory.Exists(mapPath))
                Directory.CreateDirectory(mapPath);

            return Path.Combine(mapPath, userFilename);
        }

        /// <summary>
        /// Writes content to path. An existing file is deleted first and dropped from the viewed
        /// list, which PublishReport then adds it back to. Errors are logged and rethrown, and
        /// FileShare.Read lets other readers open the file while it is being written.
        /// </summary>
        private static void WriteFile(byte[] content, string path, FileMode mode)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                    lock (m_syncReportsViewedFilePaths)
                    {
                        if (m_reportsViewedFilePaths.Contains(path))
                            m_reportsViewedFilePaths.Remove(path);
                    }
                }

                using (FileStream writer = File.Open(path, mode, FileAccess.Write, FileShare.Read))
                {
                    writer.Write(content, 0, content.Length);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Fills the format list with one item per ReportExportFormats value. Each item's text is
        /// the resource "EXPORT_FORMAT_" plus the numeric value of the matching Crystal
        /// ExportFormatType, and its value is the enum name, which ButtonEmailDone_Click parses
        /// back. Values without a case use the CrystalReport label.
        /// </summary>
        private void SetupEmail()
        {
            this.DropDownListEmailFormat.Items.Clear();

            // The order of Enum.GetValues sets the order of the list.
            foreach (Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats format in Enum.GetValues(typeof(Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats)))
            {
                string text;
                switch (format)
                {
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.PDF:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.PortableDocFormat).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.RTF:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.WordForWindows).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.RTF_with_Editable_Text:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.EditableRTF).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.XLS_Data_Only:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.ExcelRecord).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.XLS:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.Excel).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.Doc:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.RichText).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.XML:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.Xml).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.CSV:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.CharacterSeparatedValues).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.HTML:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.HTML40).ToString());
                        break;
                    case Galdevia.SBCC.WebClient.BusinessLogic.ReportExportFormats.TXT:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.Text).ToString());
                        break;
                    default:
                        text = LocalizationHelper.GetStringResource("EXPORT_FORMAT_" + ((int)ExportFormatType.CrystalReport).ToString());
                        break;
                }

                ListItem list = new ListItem(text, format.ToString());
                this.DropDownListEmailFormat.Items.Add(list);
            }
        }

        /// <summary>
        /// Sets the email dialog text. The header ends with Title, which is why Page_PreRender
        /// calls this again when ForceUpdate is set; the field labels end with the separator
        /// resource and a space.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            this.LabelEmailReport.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_128") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + this.Title;
            this.LabelEmailReport.ToolTip = this.LabelEmailReport.Text;
            this.ButtonEmailAdd.Text = LocalizationHelper.GetStringResource("ADD");
            this.ButtonEmailRemove.Text = LocalizationHelper.GetStringResource("REMOVE");
            this.LabelEmailAddress.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_129") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";
            this.LabelEmailFormat.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_130") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";
            this.ButtonEmailDone.Text = LocalizationHelper.GetStringResource("DONE");
            this.ButtonEmail.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_4");
        }

        private void WriteClientScripts()
        {
            string scriptText = @"function removeEmail()
                                           {
                                               var emailList = $get('" + this.ListEmailAddresses.ClientID + @"');
                                               if (emailList)
                                               {
                                                    var selIndex = emailList.selectedIndex;
                                                    if (selIndex >= 0)
                                                    {
                                                        emailList.remove(selIndex);
                                                        updateEmail();
                                                    }
    
                                                    emailList = null;
                                                }
                                           }
                                           function addEmail()
                                           {
                                                var emailList = $get('" + this.ListEmailAddresses.ClientID + @"');
                                                var emailText = $get('" + this.TextBoxEmailAddress.ClientID + @"');
                                                if (emailList && emailText && emailText.value.length > 0)
                                                {
                                                    var optn = document.createElement('option');
                                                    optn.text = emailText.value;
                                                    optn.value = emailText.value;
                                                    emailList.options.add(optn);

                                                    emailText.value = '';
                                                    
                                                    updateEmail();

                                                    emailList = null;
                                                    emailText = null;
                                                 }
                                           }
                                           function updateEmail()
                                           {
                                                var emailList = $get('" + this.ListEmailAddresses.ClientID + @"');
                                                var updateEmailList = $get('" + this.TextBoxEmailAddresses.ClientID + @"');
                                                if (emailList && updateEmailList)
                                                {
                                                    updateEmailList.value = '';

                                                    var count = emailList.options.length;
                                                    for (i = 0; i < count; i++)
                                                        updateEmailList.value += emailList.options[i].value + ';'

                                                    emailList = null;
                                                    updateEmailList = null;
                                                }
                                           }";
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "handleEmail", scriptText, true);
            // "return false" stops these buttons from posting back, so adding and removing
            // addresses happens entirely in the browser.
            this.ButtonEmailRemove.Attributes.Add("onClick", "removeEmail();return false;");
            this.ButtonEmailAdd.Attributes.Add("onClick", "addEmail();return false;");
        }

        /// <summary>
        /// Picks the WebController error method by FullPage: ReportErrorChild when the viewer fits
        /// the page, ReportError otherwise.
        /// </summary>
        private void ReportError(Exception ex)
        {
            if (this.FullPage)
                WebController.ReportErrorChild(ex);
            else
                WebController.ReportError(ex);
        }

        /// <summary>
        /// Raises RecentUpdatedEvent with the new entry; with no subscribers it does nothing.
        /// </summary>
        private void RaiseRecentUpdatedEvent(RecentReportFile recentReport)
        {
            if (this.RecentUpdatedEvent != null)
            {
                ReportViewer.RecentUpdatedEventArgs recentUpdatedEventArgs = new RecentUpdatedEventArgs(recentReport);

                RecentUpdatedEvent(this, recentUpdatedEventArgs);
            }
        }

        #endregion
    }
}
