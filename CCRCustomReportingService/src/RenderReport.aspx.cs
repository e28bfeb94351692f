/*
 * Renders a registered custom report in a ReportViewer page and lets the user email it in a chosen
 * format. On the first request Page_Load looks up the report by the ReportKey query value. Render
 * then copies the report definition into the RDLs folder twice, fills a viewer report and a
 * separate export report from the same data tables, and, when an export path is set, hands the
 * export report to a background thread that writes and records the exported file. Copied
 * definition paths collect in a static list that DeleteRenderedReports later deletes. The report
 * path and supervisor id are kept in ViewState so that ButtonEmailDone_Click can, on a later
 * postback, render the viewer's report to a file, mail it and delete it. Each run's outcome is
 * held in m_successCode and written as a last-run record, with retries.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Configuration;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Microsoft.Reporting.WebForms;

using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;

namespace CCRCustomReportingService
{
    public partial class RenderReport : BasePage
    {
        #region constants

        /// <summary>
        /// Database command timeout in seconds, used when the DatabaseCommandTimeoutMins setting is
        /// absent; 3600 seconds is one hour.
        /// </summary>
        private const int DEFAULT_COMMAND_TIMEOUT_SECS = 3600;
        /// <summary>
        /// Turns the configured minutes into the seconds that CommandTimeout expects; for example,
        /// a setting of 5 gives 300.
        /// </summary>
        private const int SECS_IN_MINUTE = 60;

        /// <summary>
        /// Names of the report parameters Render fills; both reports receive the same list in one
        /// SetParameters call, and the two talk thresholds are sent only when the definition
        /// declares MinTalkThreshold.
        /// </summary>
        private const string REPORT_PARAMETER_START_DATE = "StartDate";
        private const string REPORT_PARAMETER_END_DATE = "EndDate";
        private const string REPORT_PARAMETER_START_HOURS = "StartHours";
        private const string REPORT_PARAMETER_END_HOURS = "EndHours";
        private const string REPORT_PARAMETER_INCLUDE_SATURDAYS = "IncludeSaturdays";
        private const string REPORT_PARAMETER_INCLUDE_SUNDAYS = "IncludeSundays";
        private const string REPORT_PARAMETER_INCLUDE_INTERNAL_CALLS = "IncludeInternalCalls";
        private const string REPORT_PARAMETER_ANSWER_THRESHOLD = "AnswerThreshold";
        private const string REPORT_PARAMETER_LOST_THRESHOLD = "LostThreshold";
        private const string REPORT_PARAMETER_MAX_TALK_THRESHOLD = "MaxTalkThreshold";
        private const string REPORT_PARAMETER_MIN_TALK_THRESHOLD = "MinTalkThreshold";
        private const string REPORT_PARAMETER_LANGUAGE = "Language";
        private const string REPORT_PARAMETER_REPORT_NAME = "ReportName";
        private const string REPORT_PARAMETER_TEMPLATE_NAME = "TemplateName";
        private const string REPORT_PARAMETER_SUPERVISOR_NAME = "SupervisorFullName";

        /// <summary>
        /// Subfolder under the application root where copied report definitions and temporary
        /// export files are written.
        /// </summary>
        private const string FOLDER_NAME = "RDLs";
        /// <summary>
        /// Extension given to every copied definition, whatever the source file's own extension
        /// was.
        /// </summary>
        private const string REPORT_EXTENSION = "rdlc";
        /// <summary>
        /// Row cap per data set when the ReportingMaximumSize system setting is missing or empty;
        /// see GetMaximumRows.
        /// </summary>
        private const int DEFAULT_MAX_DATASET_SIZE = 10000;
        /// <summary>
        /// Sentinel for no known supervisor; SupervisorID returns it when ViewState holds nothing,
        /// and Page_Load skips last-run records while its local id still equals it.
        /// </summary>
        private const int INVALID_USER_ID = -1;

        /// <summary>
        /// Device info XML passed to LocalReport.Render for each format; the TIFF entry asks the
        /// IMAGE renderer for TIFF output, and the Excel entry leaves out the document map.
        /// </summary>
        private const string EXPORT_DEVICE_INFO_PDF = "<DeviceInfo></DeviceInfo>";
        private const string EXPORT_DEVICE_INFO_TIFF = "<DeviceInfo><OutputFormat>TIFF</OutputFormat></DeviceInfo>";
        private const string EXPORT_DEVICE_INFO_WORD = "<DeviceInfo></DeviceInfo>";
        private const string EXPORT_DEVICE_INFO_EXCEL = "<DeviceInfo><OmitDocumentMap>True</OmitDocumentMap></DeviceInfo>";

        /// <summary>
        /// Defaults for the static settings below; the static constructor replaces each one when
        /// its appSettings key is present.
        /// </summary>
        private const bool DEFAULT_EXPORT_ENABLED = true;
        private const bool DEFAULT_ALLOW_NULL_PARAMETERS = false;
        private const string DATABASE_TYPE_DEFAULT = "SQL";
        private const bool GARBAGE_COLLECT_DEFAULT = false;
        /// <summary>
        /// Default pattern each entered email address must match; the
        /// EmailValidationRegularExpression app setting replaces it.
        /// </summary>
        private const string DEFAULT_EMAIL_REGULAR_EXPRESSION = @"[A-Za-z0-9!#$%'*+/=?^_`{|}~-]+(?:\.[A-Za-z0-9!#$%'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?";

        /// <summary>
        /// Joins a setting name to the upper-cased machine name, so SMTP credentials are stored per
        /// server, for example SMTPUsername_WEB01.
        /// </summary>
        private const char SETTING_SEPERATOR = '_';

        /// <summary>
        /// ViewState keys behind ReportFilePath and SupervisorID, which carry the first request's
        /// report into later email postbacks.
        /// </summary>
        private const string VIEWSTATE_REPORTFILEPATH_KEY = "ReportFilePath";
        private const string VIEWSTATE_SUPERVISORID_KEY = "SupervisorID";

        /// <summary>
        /// Last-run writes are tried up to RETRY_COUNT times, sleeping a random 0 to RETRY_DELAY_MS
        /// milliseconds between failed tries.
        /// </summary>
        private const int RETRY_DELAY_MS = 60000;
        private const int RETRY_COUNT = 3;

        /// <summary>
        /// Culture used when the ReportLanguage query value is missing or empty.
        /// </summary>
        private const string DEFAULT_CULTURE_LANGUAGE = "en-US";

        #endregion

        #region variables

        /// <summary>
        /// Key taken from the ReportKey query value on every request; it is HTML-encoded wherever
        /// it goes into a label.
        /// </summary>
        private string m_generateKey;

        /// <summary>
        /// Shared by all page instances and by the export thread; SourceLevels.All lets the Verbose
        /// timing events through to whatever listeners are configured.
        /// </summary>
        private static readonly System.Diagnostics.TraceSource m_trace = new System.Diagnostics.TraceSource("CustomReportingService", System.Diagnostics.SourceLevels.All);

        /// <summary>
        /// Static readonly settings, fixed once per application domain by the static constructor
        /// and shared by all requests.
        /// </summary>
        private static readonly int m_commandTimeout = DEFAULT_COMMAND_TIMEOUT_SECS;
        private static readonly string m_emailRegularExpression = DEFAULT_EMAIL_REGULAR_EXPRESSION;
        private static readonly bool m_exportEnabled = DEFAULT_EXPORT_ENABLED;
        private static readonly bool m_allowNullParameters = DEFAULT_ALLOW_NULL_PARAMETERS;
        private static readonly string m_databaseType = DATABASE_TYPE_DEFAULT;
        private static readonly bool m_garbageCollect = GARBAGE_COLLECT_DEFAULT;

        /// <summary>
        /// Lock object for m_reportsViewedFilePaths, which Render appends to from concurrent
        /// requests and DeleteRenderedReports empties.
        /// </summary>
        private static readonly object m_syncReportsViewedFilePaths = new object();
        /// <summary>
        /// Every definition copy Render writes, held until DeleteRenderedReports deletes the files
        /// and clears the list.
        /// </summary>
        private static readonly List<string> m_reportsViewedFilePaths = new List<string>();

        // Create a persistent data access object that is cached.
        private static readonly ParameterDataAccessObject m_parameterDataAccessObj = new ParameterDataAccessObject();
        /// <summary>
        /// Settings are read through this shared object on each GetMaximumRows call and each email
        /// send, so changes in the settings table take effect without a restart.
        /// </summary>
        private static readonly SettingDataAccessObject m_settingDataAccessObj = new SettingDataAccessObject();
        private static readonly SupervisorDataAccessObject m_supervisorDataAccessObj = new SupervisorDataAccessObject();

        // Used to lock the copying of a rdl file into a temporary file.
        private static readonly object m_syncFileCopy = new object();
        #endregion

        #region constructor

        /// <summary>
        /// Reads the optional appSettings once per application domain. A value that int.Parse or
        /// bool.Parse rejects makes this constructor throw, and every later use of the type then
        /// fails with TypeInitializationException until the domain restarts.
        /// </summary>
        static RenderReport()
        {
            if (System.Configuration.ConfigurationManager.AppSettings["DatabaseCommandTimeoutMins"] != null)
            {
                // For example, DatabaseCommandTimeoutMins of 10 yields 600 seconds, which
                // CreateEntityConnection sets as the context's CommandTimeout.
                m_commandTimeout = SECS_IN_MINUTE * int.Parse(System.Configuration.ConfigurationManager.AppSettings["DatabaseCommandTimeoutMins"]);
            }

            if (System.Configuration.ConfigurationManager.AppSettings["EmailValidationRegularExpression"] != null)
            {
                m_emailRegularExpression = System.Configuration.ConfigurationManager.AppSettings["EmailValidationRegularExpression"];
            }

            if (System.Configuration.ConfigurationManager.AppSettings["AutomaticExportEnabled"] != null)
            {
                // When false, Render never starts the export thread, even if the report has an
                // export path, and disposes the export report at once.
                m_exportEnabled = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["AutomaticExportEnabled"]);
            }

            if (System.Configuration.ConfigurationManager.AppSettings["AllowNullStandardParameters"] != null)
            {
                // Passed to StandardParameters.Validate before any database work starts.
                m_allowNullParameters = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["AllowNullStandardParameters"]);
            }

            if (System.Configuration.ConfigurationManager.AppSettings["DatabaseType"] != null)
            {
                m_databaseType = System.Configuration.ConfigurationManager.AppSettings["DatabaseType"];
            }

            if (System.Configuration.ConfigurationManager.AppSettings["GarbageCollectEnabled"] != null)
            {
                // Decides whether Page_Unload calls Global.GarbageCollect after each request.
                m_garbageCollect = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["GarbageCollectEnabled"]);
            }

            // Logs the effective timeout once, when the type is first used.
            m_trace.TraceInformation("RenderReport constructed, command timeout(s) = " + m_commandTimeout.ToString());
        }

        #endregion

        #region overrrides

        /// <summary>
        /// Hooks Page_Load and Page_Unload to the page's Load and Unload events; PreInit comes
        /// before both, so the handlers are in place when those events fire.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            
            Load += new System.EventHandler(Page_Load);
            Unload += new System.EventHandler(Page_Unload);
        }

        #endregion

        #region public static methods

        /// <summary>
        /// Deletes every definition copy that Render recorded across all requests, then clears the
        /// list. A file that cannot be deleted is skipped silently, yet it is still dropped from
        /// the list, so its delete is not tried again.
        /// </summary>
        public static void DeleteRenderedReports()
        {
            try
            {
                // Holding the lock for the whole loop keeps a concurrent Render from adding paths
                // between the deletes and the Clear.
                lock (m_syncReportsViewedFilePaths)
                {
                    foreach (string filePath in m_reportsViewedFilePaths)
                    {
                        // Empty paths and files that are already gone are passed over.
                        if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                        {
                            try
                            {
                                File.Delete(filePath);
                            }
                            catch (System.Exception)
                            {
                                // Do not report
                            }
                        }
                    }

                    m_reportsViewedFilePaths.Clear();
                }
            }
            catch (System.Exception ex)
            {
                // Only failures outside the per-file delete reach this point; when a debugger is
                // attached, it also breaks in.
                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportDeleteRenderedReportsException, "Exception in DeleteRenderedReports: " + ex.ToString());

                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }
        #endregion
        #region private properties

        /// <summary>
        /// Path of the registered report source from the first request, kept in ViewState so email
        /// postbacks can find it. It is empty when never set, and ButtonEmailDone_Click's
        /// File.Exists check then fails.
        /// </summary>
        private string ReportFilePath
        {
            get
            {
                if (ViewState[VIEWSTATE_REPORTFILEPATH_KEY] != null)
                {
                    return ViewState[VIEWSTATE_REPORTFILEPATH_KEY].ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState[VIEWSTATE_REPORTFILEPATH_KEY] = value;
            }
        }

        /// <summary>
        /// Supervisor id from the first request, kept in ViewState and INVALID_USER_ID when absent;
        /// the stored int is read back through its string form.
        /// </summary>
        private int SupervisorID
        {
            get
            {
                if (ViewState[VIEWSTATE_SUPERVISORID_KEY] != null)
                {
                    return int.Parse(ViewState[VIEWSTATE_SUPERVISORID_KEY].ToString());
                }
                else
                {
                    return INVALID_USER_ID;
                }
            }
            set
            {
                ViewState[VIEWSTATE_SUPERVISORID_KEY] = value;
            }
        }
        #endregion
        #region page event handlers

        /// <summary>
        /// On the first request, resolves the report by key, renders it and records a last-run
        /// entry. On postbacks it only reapplies the timeout, scripts and culture, and leaves the
        /// viewer's state alone. Any exception becomes a localized message from HandleException and
        /// hides the viewer and email button; a last-run entry is still recorded once a supervisor
        /// id is known.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Declared outside the try so the catch can tell whether the report was resolved; it
            // stays INVALID_USER_ID when the key is missing or unknown, and then no last-run entry
            // is written.
            int supervisorID = INVALID_USER_ID;

            try
            {
                BasePage page = this.Page as BasePage;
                if (page != null)
                {
                    // Applies Global.RequestTimeout to this request before any long work starts.
                    page.SetTimeout(Global.RequestTimeout);
                }

                // The two email buttons are registered through the viewer's
                // RegisterPostBackControl so that their clicks cause full postbacks.
                ReportViewerMain.RegisterPostBackControl(ButtonEmail);
                ReportViewerMain.RegisterPostBackControl(ButtonEmailDone);

                // The script block and button handlers are emitted on every request, postbacks
                // included, since the email popup needs them each time the page is sent.
                WriteClientScripts();

                // Read on postbacks too, so that error messages on later requests can still name
                // the key.
                m_generateKey = Request.QueryString["ReportKey"];

                // For example, ReportLanguage=fr-FR gives French formatting on this thread; the
                // returned culture later shapes the data tables and fills the Language parameter.
                string reportCultureLanguage = Request.QueryString["ReportLanguage"];
                if (string.IsNullOrEmpty(reportCultureLanguage))
                {
                    reportCultureLanguage = DEFAULT_CULTURE_LANGUAGE;
                }

                // Sets this thread's culture before any localized string below is read.
                CultureInfo culture = LocalizationHelper.SetThreadSpecificLanguage(reportCultureLanguage);

                if (!IsPostBack)
                {
                    // Starts with an empty title; Render calls this again with the report title
                    // once it is known.
                    SetUpLocalisedStrings(string.Empty);
                    // Fills the format drop-down only on the first request; its items are kept for
                    // the email postback, where SelectedIndex is read.
                    SetupEmail();

                    if (!string.IsNullOrEmpty(m_generateKey))
                    {
                        // A null result for an unknown key leads to the exception in the else
                        // branch below.
                        RenderingManager.ReportToRender report = RenderingManager.Get(m_generateKey);
                        if (report != null)
                        {
                            supervisorID = report.SupervisorID;

                            if (!IsPostBack)
                            {
                                string supervisorFullName = string.Empty;

                                // A missing supervisor only logs a warning; rendering goes on with
                                // an empty SupervisorFullName parameter.
                                Supervisor supervisor = m_supervisorDataAccessObj.GetSupervisor(supervisorID);
                                if (supervisor != null)
                                {
                                    supervisorFullName = supervisor.FullName;
                                }
                                else
                                {
                                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportPageLoadSupervisorWarning, "Unable to find supervisor account");
                                }

                                try
                                {
                                    // Render may return early after a cancel; that path still
                                    // falls through to storing the paths and writing a last-run
                                    // entry with the cancelled code.
                                    Render(report, supervisorID, supervisorFullName, culture);
                                }
                                catch (System.Threading.ThreadAbortException)
                                {
                                    // Marks the run as interrupted before rethrowing, so the outer
                                    // catch writes its last-run entry with this code.
                                    m_successCode = ScheduledReportSuccessCode.CustomReportInterruptedFailure;
                                    throw;
                                }

                                // Stored only after Render returns; an exception in Render skips
                                // these lines, which leaves ReportFilePath empty and blocks email
                                // later.
                                ReportFilePath = report.ReportPath;
                                SupervisorID = report.SupervisorID;

                                // supervisorID was taken from the report above, so this check
                                // skips the record only when the report itself carries
                                // INVALID_USER_ID.
                                if (supervisorID != INVALID_USER_ID)
                                {
                                    // Three tries in total. If the first and second tries fail,
                                    // each is followed by a random sleep; a failure on the third
                                    // is traced and the write is abandoned, so the request can
                                    // wait close to two minutes here.
                                    int retryCount = RETRY_COUNT;

                                    while (retryCount > 0)
                                    {
                                        try
                                        {
                                            // Now attempt to record the last run time.
                                            LastRunReport lastRunReport = new LastRunReport();
                                            lastRunReport.LastRunDate = DateTime.Now;
                                            lastRunReport.UserID = supervisorID;
                                            // Render set DisplayName to the report title; after an
                                            // early failure it holds whatever Render had set by
                                            // then.
                                            lastRunReport.ReportName = ReportViewerMain.LocalReport.DisplayName;
                                            lastRunReport.ReportScheduleType = ScheduledReportType.Ad_Hoc_Report;
                                            lastRunReport.TaskType = MaintenanceType.RenderReport;
                                            // m_successCode holds Success, the cancelled code, or
                                            // the generation-failure default, depending on how
                                            // Render ended.
                                            lastRunReport.SuccessCode = m_successCode;
                                            m_parameterDataAccessObj.AddLastRunReports(lastRunReport);

                                            // Setting the count to zero ends the loop after the
                                            // first successful insert.
                                            retryCount = 0;
                                        }
                                        catch (System.Exception lastRunException)
                                        {
                                            retryCount--;

                                            if (retryCount > 0)
                                            {
                                                // Some retry delay may be necessary because the ccr.manager and CCRCustom reporting service
                                                // may both update lastrun tables and CCR functionality may override it's time...
                                                int retryTimeMs = (int)(new Random().NextDouble() * RETRY_DELAY_MS);

                                                System.Threading.Thread.Sleep(retryTimeMs);
                                            }
                                            else
                                            {
                                                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportPageLoadLastRunReportException, "Exception in Page_Load: " + lastRunException.ToString());
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            // Thrown inside the try, so it ends up in the catch below and is shown
                            // in LabelFailure.
                            throw new System.ApplicationException("Report key was invalid, the report may have already been rendered.");
                        }
                    }
                    else
                    {
                        throw new System.ApplicationException("Report key was not supplied");
                    }
                }

                // Runs only when nothing above threw.
                InitializeClientErrorHandling();
            }
            catch (System.Exception ex)
            {
                // HandleException chooses a message by exception type and text; its memory branch
                // also clears the database cache.
                LabelFailure.Text = HandleException(ex);

                ReportViewerMain.Visible = false;
                ButtonEmail.Visible = false;

                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportPageLoadException, "Exception in Page_Load: " + ex.ToString());
                // Same retry loop as the success path, logged under its own event id. For a
                // ThreadAbortException, the runtime raises the abort again when this catch block
                // ends.
                if (supervisorID != INVALID_USER_ID)
                {
                    int retryCount = RETRY_COUNT;

                    while (retryCount > 0)
                    {
                        try
                        {
                            // Now attempt to record the last run time.
                            LastRunReport lastRunReport = new LastRunReport();
                            lastRunReport.LastRunDate = DateTime.Now;
                            lastRunReport.UserID = supervisorID;
                            lastRunReport.ReportName = ReportViewerMain.LocalReport.DisplayName;
                            lastRunReport.ReportScheduleType = ScheduledReportType.Ad_Hoc_Report;
                            lastRunReport.TaskType = MaintenanceType.RenderReport;
                            lastRunReport.SuccessCode = m_successCode;
                            m_parameterDataAccessObj.AddLastRunReports(lastRunReport);

                            retryCount = 0;
                        }
                        catch (System.Exception lastRunException)
                        {
                            retryCount--;

                            if (retryCount > 0)
                            {
                                // Some retry delay may be necessary because the ccr.manager and CCRCustom reporting service
                                // may both update lastrun tables and CCR functionality may override it's time...
                                int retryTimeMs = (int)(new Random().NextDouble() * RETRY_DELAY_MS);

                                System.Threading.Thread.Sleep(retryTimeMs);
                            }
                            else
                            {
                                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportPageLoadLastRunReportException2, "Exception in Page_Load: " + lastRunException.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after every request, including postbacks and failed renders.
        /// </summary>
        protected void Page_Unload(object sender, EventArgs e)
        {
            //This is not designed to be a replacement for CLR garbage collection, merely a hint.
            //It is possible that this could hurt performance in certain environments, therefore make configurable.
            if (m_garbageCollect)
            {
                Global.GarbageCollect();
            }
        }
        #endregion
        #region UI event handlers

        /// <summary>
        /// Opens the email popup with focus on the address box; errors are only traced, and the
        /// popup then stays closed.
        /// </summary>
        protected void ButtonEmail_Click(object sender, EventArgs e)
        {
            try
            {
                ScriptManager current = ScriptManager.GetCurrent(Page);
                if (current != null)
                {
                    current.SetFocus(TextBoxEmailAddress);
                }

                PopUpPanelEmail.Show();
            }
            catch (System.Exception ex)
            {
                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportEmailClickException, "Exception in ButtonEmail_Click: " + ex.ToString());

                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Validates the entered addresses and the SMTP settings, renders the viewer's report in
        /// the chosen format to a file next to the registered report path, mails the file as an
        /// attachment, and deletes it in finally. The checks run in a fixed order: address format,
        /// duplicates, empty input, missing report file, SMTP not configured. Each failed check
        /// shows its message and reopens the popup.
        /// </summary>
        protected void ButtonEmailDone_Click(object sender, EventArgs e)
        {
            string localExportFile = null;

            try
            {
                // SMTP fields start from this object and are overwritten by the host, port and
                // originator system settings below; settings with an empty value are ignored.
                SMTPEmailConfiguration emailConfig = new SMTPEmailConfiguration(true);
                List<SystemSetting> settings = m_settingDataAccessObj.GetSystemSettings();
                foreach (SystemSetting setting in settings)
                {
                    if (setting != null && !string.IsNullOrEmpty(setting.SettingValue))
                    {
                        if (setting.SettingName.Equals("SMTPHost"))
                        {
                            emailConfig.SmtpServerHostname = setting.SettingValue;
                        }
                        else if (setting.SettingName.Equals("SMTPPort"))
                        {
                            // A non-numeric SMTPPort makes int.Parse throw, and the outer catch
                            // then shows ERROR_MESSAGE_47.
                            emailConfig.SmtpServerPort = int.Parse(setting.SettingValue);
                        }
                        else if (setting.SettingName.Equals("SMTPOriginatorName"))
                        {
                            emailConfig.OriginatorName = setting.SettingValue;
                        }
                        else if (setting.SettingName.Equals("SMTPOriginatorEmail"))
                        {
                            emailConfig.OriginatorSmtpAddress = setting.SettingValue;
                        }
                    }
                }

                // The index is cast straight to the enum, which holds only while SetupEmail adds
                // the formats in enum order and the enum values run from zero in that order.
                ReportExportFormats exportFormat = (ReportExportFormats)DropDownListEmailFormat.SelectedIndex;
                bool emailFormatError = false;
                bool emailDuplicateError = false;

                List<string> listOfAddress = new List<string>();

                ListEmailAddresses.Items.Clear();
                foreach (string anEmailAddress in TextBoxEmailAddresses.Text.Split(';'))
                {
                    if (anEmailAddress.Length > 0)
                    {
                        ListEmailAddresses.Items.Add(new ListItem(anEmailAddress, anEmailAddress));

                        // The pattern has no anchors, so a piece passes when a matching address
                        // occurs anywhere in it.
                        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(anEmailAddress, m_emailRegularExpression);

                        if (!match.Success)
                        {
                            emailFormatError = true;
                            // Stops at the first bad address, so the list box shows only the items
                            // up to and including that one.
                            break;
                        }
                        else if (listOfAddress.Contains(anEmailAddress.ToLower()))
                        {
                            emailDuplicateError = true;
                            break;
                        }

                        // Mail goes to the lower-cased forms stored here.
                        listOfAddress.Add(anEmailAddress.ToLower());
                    }
                }

                if (emailFormatError)
                {
                    LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_62");

                    ScriptManager current = ScriptManager.GetCurrent(Page);
                    if (current != null)
                    {
                        current.SetFocus(TextBoxEmailAddresses);
                    }

                    PopUpPanelEmail.Show();
                }
                else if (emailDuplicateError)
                {
                    LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_63");

                    ScriptManager current = ScriptManager.GetCurrent(Page);
                    if (current != null)
                    {
                        current.SetFocus(TextBoxEmailAddresses);
                    }

                    PopUpPanelEmail.Show();
                }
                else if (TextBoxEmailAddresses.Text.Length == 0)
                {
                    // Reached when no address was entered at all; splitting the empty text gives
                    // one empty piece, which the loop skipped without raising an error.
                    LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_64");

                    ScriptManager current = ScriptManager.GetCurrent(Page);
                    if (current != null)
                    {
                        current.SetFocus(TextBoxEmailAddress);
                    }

                    PopUpPanelEmail.Show();
                }
                else if (!File.Exists(ReportFilePath))
                {
                    // Also reached when ReportFilePath is empty, as it is for reports registered
                    // with bytes instead of a path, or when the first request failed before
                    // storing the path.
                    LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_68");

                    ScriptManager current = ScriptManager.GetCurrent(Page);
                    if (current != null)
                    {
                        current.SetFocus(ButtonCloseEmail);
                    }

                    PopUpPanelEmail.Show();
                }
                else if (!emailConfig.IsConfigured())
                {
                    // IsConfigured judges from the fields filled from the system settings above.
                    LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_74");

                    ScriptManager current = ScriptManager.GetCurrent(Page);
                    if (current != null)
                    {
                        current.SetFocus(ButtonCloseEmail);
                    }

                    PopUpPanelEmail.Show();
                }
                else
                {
                    LabelEmailFailure.Text = string.Empty;

                    string fileExtension = string.Empty;
                    // PDF is the fallback: any value not listed in the switch renders as PDF with
                    // a .pdf extension.
                    string exportDeviceInfo = EXPORT_DEVICE_INFO_PDF;

                    switch (exportFormat)
                    {
                        case ReportExportFormats.PDF:
                        default:
                            fileExtension = ".pdf";
                            exportDeviceInfo = EXPORT_DEVICE_INFO_PDF;
                            break;
                        case ReportExportFormats.Word:
                            fileExtension = ".doc";
                            exportDeviceInfo = EXPORT_DEVICE_INFO_WORD;
                            break;
                        case ReportExportFormats.Excel:
                            fileExtension = ".xls";
                            exportDeviceInfo = EXPORT_DEVICE_INFO_EXCEL;
                            break;
                        case ReportExportFormats.TIFF:
                            fileExtension = ".tif";
                            exportDeviceInfo = EXPORT_DEVICE_INFO_TIFF;
                            break;
                    }

                    // For example, a registered path C:\Reports\Weekly.rdl gives
                    // C:\Reports\Weekly.pdf; the file sits next to the source definition, not in
                    // the RDLs folder.
                    localExportFile = Path.ChangeExtension(ReportFilePath, fileExtension);

                    string mimeType;
                    string encoding;
                    string extension;
                    string[] streamids;
                    // TIFF goes to the IMAGE renderer with the TIFF device info; the other formats
                    // pass their enum name as the renderer name.
                    Microsoft.Reporting.WebForms.Warning[] warnings;

                    // Render the report to local file in correct format
                    byte[] data = ReportViewerMain.LocalReport.Render(exportFormat == ReportExportFormats.TIFF ? "IMAGE" : exportFormat.ToString(), exportDeviceInfo, out mimeType, out encoding, out extension, out streamids, out warnings);

                    // Warnings never stop the send; errors and warnings alike are only traced, at
                    // Warning level.
                    foreach (Microsoft.Reporting.WebForms.Warning warn in warnings)
                    {
                        if (warn.Severity == Microsoft.Reporting.WebForms.Severity.Error)
                        {
                            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportEmailRenderError, "Report export produced the error: " + warn.Message + ", " + warn.ObjectName + ", " + warn.ObjectType);
                        }
                        else if (warn.Severity == Microsoft.Reporting.WebForms.Severity.Warning)
                        {
                            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportEmailRenderWarn, "Report export produced the warning: " + warn.Message + ", " + warn.ObjectName + ", " + warn.ObjectType);
                        }
                    }

                    if (data != null)
                    {
                        // CreateNew throws if a file with that name already exists, for instance
                        // from a concurrent email of the same report; that exception goes to the
                        // outer catch.
                        using (Stream stream = new FileStream(localExportFile, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
                        {
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        }

                        // Now email the exported report
                        EmailManager emailManager = new EmailManager(emailConfig);
                        // Upper-casing makes the per-machine setting names match however the host
                        // name is cased, for example SMTPPassword_WEB01.
                        string machineNameStr = System.Environment.MachineName.ToUpper();

                        if (!string.IsNullOrEmpty("SMTPUsername" + SETTING_SEPERATOR + machineNameStr))
                        {
                            string encryptedPassword = string.Empty;

                            // Scans the settings list fetched above for this machine's username
                            // and encrypted password.
                            foreach (SystemSetting setting in settings)
                            {
                                if (setting != null && !string.IsNullOrEmpty(setting.SettingValue))
                                {
                                    if (setting.SettingName.Equals("SMTPUsername" + SETTING_SEPERATOR + machineNameStr))
                                    {
                                        emailManager.Username = setting.SettingValue;
                                    }
                                    else if (setting.SettingName.Equals("SMTPPassword" + SETTING_SEPERATOR + machineNameStr))
                                    {
                                        encryptedPassword = setting.SettingValue;
                                    }
                                }
                            }

                            if (encryptedPassword.Length > 0)
                            {
                                try
                                {
                                    // The decrypted text is moved into a SecureString, and the
                                    // plain copy is then cleared through SecureClearString.
                                    string decryptedPassword = SecureDataManager.Unprotect(encryptedPassword);
                                    emailManager.ClearTextPassword = SecurityCommon.CreateSecureString(decryptedPassword);
                                    SecurityCommon.SecureClearString(decryptedPassword);
                                }
                                catch (System.Exception)
                                {
                                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportPageEmailDoneUnitSecurityWarning, "Unable to perform security on SMTP server credentials");
                                    // If decryption fails, the username is cleared and the mail is
                                    // sent without the stored credentials.
                                    emailManager.Username = string.Empty;
                                }
                            }
                            else
                            {
                                // With no stored password, an empty secure password is set.
                                emailManager.ClearTextPassword = SecurityCommon.CreateSecureString(string.Empty);
                            }
                        }

                        // In the body resource, {0} becomes the supervisor's full name and {1}
                        // becomes the row-cap warning, so the recipient learns when rows were left
                        // out.
                        string reportBody = LocalizationHelper.GetStringResource("CUSTOM_REPORT_EMAIL_BODY");
                        // SupervisorID comes from ViewState, set on the first request.
                        Supervisor supervisor = m_supervisorDataAccessObj.GetSupervisor(SupervisorID);
                        if (supervisor != null)
                        {
                            reportBody = reportBody.Replace("{0}", supervisor.FullName);
                        }
                        else
                        {
                            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportPageEmailDoneUnitSupervisorWarning, "Unable to find supervisor account");
                            reportBody = reportBody.Replace("{0}", string.Empty);
                        }

                        if (LabelMaxRows.Text.Length > 0)
                        {
                            // LabelMaxRows still holds the warning that Render set on the first
                            // request; the leading space separates it from the text before it.
                            string text = " " + LabelMaxRows.Text;
                            reportBody = reportBody.Replace("{1}", text);
                        }
                        else
                        {
                            reportBody = reportBody.Replace("{1}", string.Empty);
                        }

                        string reportSubject = LocalizationHelper.GetStringResource("CUSTOM_REPORT_EMAIL_SUBJECT");
                        // {0} in the subject resource becomes the report's display name.
                        reportSubject = reportSubject.Replace("{0}", ReportViewerMain.LocalReport.DisplayName);

                        try
                        {
                            // The attachment is named after the display name plus the chosen
                            // extension, for example "Weekly Calls.pdf".
                            emailManager.Send(reportSubject, reportBody, EmailManager.EmailFormat.Plain, listOfAddress.ToArray(),
                                              localExportFile, ReportViewerMain.LocalReport.DisplayName + fileExtension, null, null);
                        }
                        catch (System.Exception sendException)
                        {
                            // A send failure is shown in the popup; the exported file is still
                            // deleted in finally.
                            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportPageEmailDoneException, "Exception in sending e-mail: " + sendException.ToString());

                            LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_47");

                            ScriptManager current = ScriptManager.GetCurrent(Page);
                            if (current != null)
                            {
                                current.SetFocus(ButtonCloseEmail);
                            }

                            PopUpPanelEmail.Show();
                        }

                    }
                    else
                    {
                        // Thrown inside the try, so the outer catch shows the generic email
                        // failure message.
                        throw new System.ApplicationException("Local report export returned no export document");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Covers failures in settings, parsing, rendering and file writing; the popup
                // stays open with ERROR_MESSAGE_47.
                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportPageEmailDoneUnitException, "Exception in ButtonEmailDone_Click: " + ex.ToString());

                LabelEmailFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_47");

                ScriptManager current = ScriptManager.GetCurrent(Page);
                if (current != null)
                {
                    current.SetFocus(ButtonCloseEmail);
                }

                PopUpPanelEmail.Show();
            }
            finally
            {
                // Cleaup the exported reports.
                if (!string.IsNullOrEmpty(localExportFile) && File.Exists(localExportFile))
                {
                    // localExportFile stays null until the export path is chosen, so validation
                    // failures delete nothing here.
                    File.Delete(localExportFile);
                }
            }
        }
        #endregion
        #region rendering event handlers

        /// <summary>
        /// Attached at the end of Render. Setting Handled to true stops the viewer's own error
        /// display; the message joins the exception and its inner exception, with the key
        /// HTML-encoded.
        /// </summary>
        void ReportViewerMain_ReportError(object sender, ReportErrorEventArgs e)
        {
            LabelFailure.Text = "A problem was encountered whilst rendering the custom report '" + ReportViewerMain.LocalReport.DisplayName + "' with key '" + HttpUtility.HtmlEncode(m_generateKey) + "' :  " + e.Exception.Message;

            if (e.Exception.InnerException != null)
            {
                // Adds the inner message, when there is one, after ". ".
                LabelFailure.Text += ". " + e.Exception.InnerException.Message;
            }

            e.Handled = true;
            ReportViewerMain.Visible = false;
            ButtonEmail.Visible = false;
        }
        #endregion
        #region private methods

        /// <summary>
        /// Prepares two LocalReport instances from one definition: the viewer's report shown on the
        /// page, and an export report for background export. It copies the definition twice,
        /// fetches only the data sets the definition references, and caps each one at the
        /// configured row count. Both reports share every resulting DataTable and receive the same
        /// parameters. It then either starts the export thread or disposes the export report.
        /// Between stages it checks for a cancel or a lost client and returns early through
        /// CancelRendering; Success is set only at the very end.
        /// </summary>
        private void Render(RenderingManager.ReportToRender report, int userId, string userDisplayName, CultureInfo culture)
        {
            // The stopwatch only times the Verbose trace events at each stage.
            Stopwatch watch = new Stopwatch();
            watch.Start();

            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

            // Checked before any file or database work; the same check recurs between later
            // stages, so a cancelled or abandoned request stops as soon as possible.
            if (report.CancelGeneration || !Response.IsClientConnected)
            {
                CancelRendering();
                return;
            }

            // Clears earlier report state on the viewer before the new paths and sources are set.
            ReportViewerMain.Reset();

            // The result is false when any renderer lacks the field that EnableAllExportFormats
            // sets, and the render then stops here.
            bool bResult = EnableAllExportFormats(ReportViewerMain);
            if (bResult == false)
                throw new System.ApplicationException("Unable to enable all formats for export");

            string renderFromFilePath;

            // Save off the report selected for rendering
            if (!string.IsNullOrEmpty(report.ReportPath))
            {
                // Only the file name is kept; for example, D:\Defs\Weekly.rdl is copied as
                // RDLs\Weekly.rdlc.
                string localFile = Path.GetFileName(report.ReportPath);
                if (localFile != null)
                {
                    // Server.MapPath("~") is the application root.
                    renderFromFilePath = Path.Combine(Server.MapPath("~"), FOLDER_NAME);

                    // The folder is created on first use in this branch.
                    if (!Directory.Exists(renderFromFilePath))
                    {
                        Directory.CreateDirectory(renderFromFilePath);
                    }

                    renderFromFilePath = Path.Combine(renderFromFilePath, localFile);

                    // Try to lock the copying process...
                    lock (m_syncFileCopy)
                    {
                        // Overwriting is allowed because every request for the same source file
                        // reuses this name; the lock keeps two requests from copying over each
                        // other at the same moment.
                        File.Copy(report.ReportPath, Path.ChangeExtension(renderFromFilePath, REPORT_EXTENSION), true);
                    }

                    // From here on, renderFromFilePath names the .rdlc copy, not the source file.
                    renderFromFilePath = Path.ChangeExtension(renderFromFilePath, REPORT_EXTENSION);
                }
                else
                {
                    throw new System.ApplicationException("Report file path is invalid");
                }
            }
            else if (report.ReportData != null && report.ReportData.Length > 0)
            {
                // Definitions supplied as bytes get a fresh GUID name and are written with
                // CreateNew.
                renderFromFilePath = Path.Combine(Server.MapPath("~"), FOLDER_NAME);
                renderFromFilePath = Path.Combine(renderFromFilePath, Guid.NewGuid().ToString() + ".rdlc");

                using (Stream stream = new FileStream(renderFromFilePath, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
                {
                    stream.Write(report.ReportData, 0, report.ReportData.Length);
                    stream.Close();
                }
            }
            else
            {
                // A registration with neither a path nor non-empty bytes is rejected.
                throw new System.ApplicationException("Report file path or bytes must be supplied in registration");
            }

            // A second, GUID-named copy backs the export report, so it can be changed and
            // processed apart from the viewer's copy.
            string renderToFilePath = Path.Combine(Server.MapPath("~"), FOLDER_NAME);
            renderToFilePath = Path.Combine(renderToFilePath, Guid.NewGuid().ToString() + ".rdlc");

            // Try to lock the copying process...
            lock (m_syncFileCopy)
            {
                // Overwrite is false; with a fresh GUID name, no file should already exist.
                File.Copy(renderFromFilePath, renderToFilePath, false);
            }

            lock (m_syncReportsViewedFilePaths)
            {
                // Both copies are recorded for DeleteRenderedReports; for a path-registered
                // report, the first copy's name is shared with other requests for the same source.
                m_reportsViewedFilePaths.Add(renderFromFilePath);
                m_reportsViewedFilePaths.Add(renderToFilePath);
            }

            // pass-1, used only for final rendering and export.
            LocalReport exportReport = new LocalReport();
            // The viewer reads the first copy and the export report reads the second.
            ReportViewerMain.LocalReport.ReportPath = renderFromFilePath;
            exportReport.ReportPath = renderToFilePath;

            // One assignment gives both reports and reportTitle the registered title;
            // SetUpLocalisedStrings then puts that title in the email popup header.
            string reportTitle = exportReport.DisplayName = ReportViewerMain.LocalReport.DisplayName = report.ReportTitle;
            SetUpLocalisedStrings(reportTitle);

            // The viewer copy's parser decides which data sets are fetched below, and it localizes
            // the header and footer text.
            ReportParser localParser = new ReportParser(renderFromFilePath);
            IList<string> dataSets = localParser.GetDataSetsReferenced();
            localParser.LocalizeHeaderAndFooter(LocalizationHelper.GetStringResource("CUSTOM_REPORT_PAGE"),
                                                LocalizationHelper.GetStringResource("CUSTOM_REPORT_OF"),
                                                LocalizationHelper.GetStringResource("PRODUCT_NAME"), LocalizationHelper.GetStringResource("CUSTOM_REPORT_REPORT_NAME"), LocalizationHelper.GetStringResource("CUSTOM_REPORT_SUPERVISOR_NAME"));

            ReportParser exportParser = new ReportParser(renderToFilePath);
            // Only the export copy gets SetToggleItemVisibility(true), so exported files can
            // differ from the on-screen view here.
            exportParser.SetToggleItemVisibility(true);
            exportParser.LocalizeHeaderAndFooter(LocalizationHelper.GetStringResource("CUSTOM_REPORT_PAGE"),
                                                 LocalizationHelper.GetStringResource("CUSTOM_REPORT_OF"),
                                                 LocalizationHelper.GetStringResource("PRODUCT_NAME"), LocalizationHelper.GetStringResource("CUSTOM_REPORT_REPORT_NAME"), LocalizationHelper.GetStringResource("CUSTOM_REPORT_SUPERVISOR_NAME"));

            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Saved and parsed=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

            // Local processing: the data comes from the ReportDataSource objects added below, not
            // from a report server.
            ReportViewerMain.ProcessingMode = ProcessingMode.Local;
            ReportViewerMain.AsyncRendering = true;
            ReportViewerMain.InteractivityPostBackMode = InteractivityPostBackMode.AlwaysAsynchronous;
            ReportViewerMain.KeepSessionAlive = true;
            ReportViewerMain.HyperlinkTarget = "_blank";
            ReportViewerMain.PromptAreaCollapsed = true;
            // PageCountMode.Actual makes the viewer show the real page count rather than an
            // estimate.
            ReportViewerMain.PageCountMode = PageCountMode.Actual;
            ReportViewerMain.SizeToReportContent = report.AutoSizeView;
            // A value of 0 ms shows the wait control straight away.
            ReportViewerMain.WaitControlDisplayAfter = 0;
            ReportViewerMain.ZoomMode = ZoomMode.Percent;
            ReportViewerMain.ZoomPercent = 100;
            ReportViewerMain.DocumentMapCollapsed = false;
            ReportViewerMain.DocumentMapWidth = Unit.Percentage(15);
            // These three settings are applied to both reports in the same statements, so
            // on-screen and exported output treat subreport messages, hyperlinks and external
            // images alike.
            exportReport.ShowDetailedSubreportMessages = ReportViewerMain.LocalReport.ShowDetailedSubreportMessages = true;
            exportReport.EnableHyperlinks = ReportViewerMain.LocalReport.EnableHyperlinks = true;
            exportReport.EnableExternalImages = ReportViewerMain.LocalReport.EnableExternalImages = true;

            // Both source lists are emptied before each data set is added under its mapped name.
            ReportViewerMain.LocalReport.DataSources.Clear();
            exportReport.DataSources.Clear();

            // Read once per render; every data set below uses this cap.
            int maximumRows = GetMaximumRows();
            StringBuilder cappedDataSets = new StringBuilder();
            // Validate runs before the database connection is opened; it allows nulls or not
            // according to AllowNullStandardParameters.
            report.StandardParameters.Validate(m_allowNullParameters);

            // The context is disposed when this block ends, so every query must finish inside it;
            // the DataTables built here hold the data afterwards.
            using (CCREntities context = CreateEntityConnection())
            {
                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Database connected=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                IDataProvider dataProvider;
                // Preview runs use PreviewHelperProvider instead of the reporting provider; both
                // serve the same calls through IDataProvider.
                if (!report.StandardParameters.PreviewOnly)
                {
                    dataProvider = new CustomReportingServiceProvider();
                }
                else
                {
                    dataProvider = new PreviewHelperProvider();
                }

                // Each data set goes through the same steps: fetch it only if the definition
                // references its name, cap it, map it to a DataTable, and add the same table to
                // both reports.
                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.CallsDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Calls dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var callData = dataProvider.GetCallData(context, report.StandardParameters, report.StatisticGroups, culture);
                    // For example, with a cap of 10000 and 12500 rows, the first row's L is set to
                    // true, the list is cut to its first 10000 rows, and the data set name plus ",
                    // " is appended to cappedDataSets.
                    if (callData.Count > maximumRows)
                    {
                        // L is set before Take, so the flag stays on the first row that remains.
                        callData[0].L = true;
                        callData = callData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.CallsDataSet]);
                        cappedDataSets.Append(", ");
                    }

                    // The two string arrays are passed to CreateMappedDataTable as given; for
                    // calls, the first array names g1 and o1.
                    DataTable callsDataTable = Utility.CreateMappedDataTable(callData, culture, new[] { "g1", "o1" }, new string[] { });

                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.CallsDataSet], callsDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.CallsDataSet], callsDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Calls dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    // Unreferenced data sets still get an empty table under their name in both
                    // reports.
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.CallsDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.CallsDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.StatesDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - States dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var stateData = dataProvider.GetStateData(context, report.StandardParameters, report.StatisticGroups, culture);
                    if (stateData.Count > maximumRows)
                    {
                        stateData[0].L = true;
                        stateData = stateData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.StatesDataSet]);
                        cappedDataSets.Append(", ");
                    }

                    DataTable stateDataTable = Utility.CreateMappedDataTable(stateData, culture, new string[] { }, new string[] { });

                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.StatesDataSet], stateDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.StatesDataSet], stateDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - States dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.StatesDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.StatesDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.AgentsDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Agents dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var agentData = dataProvider.GetAgentData(context, report.StandardParameters, report.StatisticGroups, culture);
                    if (agentData.Count > maximumRows)
                    {
                        agentData[0].L = true;
                        agentData = agentData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.AgentsDataSet]);
                        cappedDataSets.Append(", ");
                    }

                    DataTable agentDataTable = Utility.CreateMappedDataTable(agentData, culture, new string[] { }, new string[] { });

                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AgentsDataSet], agentDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AgentsDataSet], agentDataTable));
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Agents dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AgentsDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AgentsDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }
                
                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.QueuesDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Queues dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var queueData = dataProvider.GetQueueData(context, report.StandardParameters, report.StatisticGroups, culture);
                    if (queueData.Count > maximumRows)
                    {
                        queueData[0].L = true;
                        queueData = queueData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.QueuesDataSet]);
                        cappedDataSets.Append(", ");
                    }

                    DataTable queueDataTable = Utility.CreateMappedDataTable(queueData, culture, new string[] { }, new string[] { });
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.QueuesDataSet], queueDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.QueuesDataSet], queueDataTable));
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Queues dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.QueuesDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.QueuesDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.AlarmsDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Alarms dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    // Only the alarm query also receives the user id.
                    var alarmData = dataProvider.GetAlarmData(context, report.StandardParameters, report.StatisticGroups, culture, userId);
                    if (alarmData.Count > maximumRows)
                    {
                        alarmData[0].L = true;
                        alarmData = alarmData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.AlarmsDataSet]);
                        cappedDataSets.Append(", ");
                    }
                    // For alarms, the second array names s53, s54, s55, s58, s45 and s46.
                    DataTable alarmsDataTable = Utility.CreateMappedDataTable(alarmData, culture, new string[] { }, new[] { "s53", "s54", "s55", "s58", "s45", "s46" });

                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AlarmsDataSet], alarmsDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AlarmsDataSet], alarmsDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Alarms dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AlarmsDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AlarmsDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.SystemDowntimesDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Downtimes dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var downtimeData = dataProvider.GetSystemDowntimeData(context, report.StandardParameters, report.StatisticGroups, culture);
                    if (downtimeData.Count > maximumRows)
                    {
                        downtimeData[0].L = true;
                        downtimeData = downtimeData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.SystemDowntimesDataSet]);
                        cappedDataSets.Append(", ");
                    }

                    // This warning row lists only the data sets capped up to this point, downtimes
                    // included; a cap on voicemail tags, fetched later, shows in LabelMaxRows but
                    // not here.
                    if (cappedDataSets.Length > 0)
                    {
                        vwCustomReportingSystemDowntime emptyDowntime = new vwCustomReportingSystemDowntime();
                        string cappedString = cappedDataSets.ToString();
                        // The same text goes into five fields of an otherwise empty row; Substring
                        // drops the trailing ", ", so "A, B, " becomes "A, B".
                        emptyDowntime.d15 = emptyDowntime.s7 = emptyDowntime.s3 = emptyDowntime.s2 = emptyDowntime.s1 = LocalizationHelper.GetStringResource("CUSTOM_REPORT_WARNING_CAPPED") + " '" + maximumRows + "' : " + cappedString.Substring(0, cappedString.Length - 2);
                        downtimeData.Add(emptyDowntime);
                    }

                    DataTable downtimeDataTable = Utility.CreateMappedDataTable(downtimeData, culture, new string[] { }, new string[] { });
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDowntimesDataSet], downtimeDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDowntimesDataSet], downtimeDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Downtimes dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDowntimesDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDowntimesDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.SystemDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - System dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    // The system and voicemail data sets are single objects, wrapped in
                    // one-element arrays, and are never capped.
                    CustomReportingSystem systemData = dataProvider.GetSystemData(context, report.StandardParameters, report.StatisticGroups, culture);

                    DataTable systemDataTable = Utility.CreateMappedDataTable(new[] { systemData }, culture, new string[] { }, new string[] { });
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDataSet], systemDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDataSet], systemDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - System dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.SystemDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.VoicemailDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Voicemail dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var voicemailData = dataProvider.GetVoicemailData(context, report.StandardParameters, report.StatisticGroups, culture);
                    DataTable voicemailDataTable = Utility.CreateMappedDataTable(new[] { voicemailData }, culture, new string[] { }, new string[] { });
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailDataSet], voicemailDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailDataSet], voicemailDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Voicemail dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailDataSet], new DataTable()));
                }

                if (report.CancelGeneration || !Response.IsClientConnected)
                {
                    CancelRendering();
                    return;
                }

                if (dataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTagsDataSet]))
                {
                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - VoicemailTags dataset start=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

                    var voicemailTagData = dataProvider.GetVoicemailTagData(context, report.StandardParameters, report.StatisticGroups, culture);
                    if (voicemailTagData.Count > maximumRows)
                    {
                        voicemailTagData[0].L = true;
                        voicemailTagData = voicemailTagData.Take(maximumRows).ToList();
                        cappedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTagsDataSet]);
                        cappedDataSets.Append(", ");
                    }

                    DataTable voicemailTagsDataTable = Utility.CreateMappedDataTable(voicemailTagData, culture, new string[] { }, new string[] { });
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTagsDataSet], voicemailTagsDataTable));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTagsDataSet], voicemailTagsDataTable));

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - VoicemailTags dataset end=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    ReportViewerMain.LocalReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTagsDataSet], new DataTable()));
                    exportReport.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTagsDataSet], new DataTable()));
                }
            }

            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Data sets retreived and processed=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);
            
            if (report.CancelGeneration || !Response.IsClientConnected)
            {
                CancelRendering();
                return;
            }

            if (cappedDataSets.Length > 0)
            {
                string cappedString = cappedDataSets.ToString();
                // Same text as the downtime row, built from the full list of capped data sets.
                LabelMaxRows.Text = LocalizationHelper.GetStringResource("CUSTOM_REPORT_WARNING_CAPPED") + " '" + maximumRows + "' : " + cappedString.Substring(0, cappedString.Length - 2);

                // Switches the email button panel's CSS class while a cap warning is shown.
                PanelEmailButton.Attributes["class"] = "customReportViewerEmailWithMsg";
            }

            // Both reports run expressions in a sandbox with execution rights and no file
            // access, and the executing assembly is trusted fully within it.
            SetupSecurity(ReportViewerMain.LocalReport);
            SetupSecurity(exportReport);

            // Export, find, paging, print and zoom controls are shown; back, refresh, credential
            // prompts and parameter prompts are hidden, since the parameters come from the
            // registration.
            ReportViewerMain.ShowBackButton = false;
            ReportViewerMain.ShowCredentialPrompts = false;
            ReportViewerMain.ShowExportControls = true;
            ReportViewerMain.ShowFindControls = true;
            ReportViewerMain.ShowPageNavigationControls = true;
            ReportViewerMain.ShowParameterPrompts = false;
            ReportViewerMain.ShowPrintButton = true;
            ReportViewerMain.ShowRefreshButton = false;
            ReportViewerMain.ShowReportBody = true;
            ReportViewerMain.ShowToolBar = true;
            ReportViewerMain.ShowWaitControlCancelLink = true;
            ReportViewerMain.ShowZoomControl = true;

            List<ReportParameter> parameters = new List<ReportParameter>();

            // "s" is the sortable pattern yyyy-MM-ddTHH:mm:ss, which keeps the dates independent
            // of the culture as text.
            var reportParameter = new ReportParameter(REPORT_PARAMETER_START_DATE, report.StandardParameters.StartDate.ToString("s"));
            parameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_END_DATE, report.StandardParameters.EndDate.ToString("s"));
            parameters.Add(reportParameter);

            // StartHours and EndHours are passed through as they are; booleans and thresholds go
            // in as their ToString text.
            reportParameter = new ReportParameter(REPORT_PARAMETER_START_HOURS, report.StandardParameters.StartHours);
            parameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_END_HOURS, report.StandardParameters.EndHours);
            parameters.Add(reportParameter);

            reportParameter = new ReportParameter(REPORT_PARAMETER_INCLUDE_SATURDAYS, report.StandardParameters.IncludeSaturdays.ToString());
            parameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_INCLUDE_SUNDAYS, report.StandardParameters.IncludeSundays.ToString());
            parameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_INCLUDE_INTERNAL_CALLS, report.StandardParameters.IncludeInternalCalls.ToString());
            parameters.Add(reportParameter);

            reportParameter = new ReportParameter(REPORT_PARAMETER_ANSWER_THRESHOLD, report.StandardParameters.AnswerThreshold.ToString());
            parameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_LOST_THRESHOLD, report.StandardParameters.LostThreshold.ToString());
            parameters.Add(reportParameter);

            // culture.Name is the tag from ReportLanguage, or en-US, for example fr-FR.
            reportParameter = new ReportParameter(REPORT_PARAMETER_LANGUAGE, culture.Name);
            parameters.Add(reportParameter);

            // ReportName takes the base title, while TemplateName takes the registered title.
            reportParameter = new ReportParameter(REPORT_PARAMETER_REPORT_NAME, report.BaseReportTitle);
            parameters.Add(reportParameter);

            reportParameter = new ReportParameter(REPORT_PARAMETER_TEMPLATE_NAME, reportTitle);
            parameters.Add(reportParameter);

            reportParameter = new ReportParameter(REPORT_PARAMETER_SUPERVISOR_NAME, userDisplayName);
            parameters.Add(reportParameter);
            
            // The talk thresholds are sent only when the export definition declares
            // MinTalkThreshold; the max threshold depends on the same check.
            if (exportParser.HasParameter(REPORT_PARAMETER_MIN_TALK_THRESHOLD))
            {
                reportParameter = new ReportParameter(REPORT_PARAMETER_MIN_TALK_THRESHOLD, report.StandardParameters.MinTalkThreshold.ToString());
                parameters.Add(reportParameter);
                reportParameter = new ReportParameter(REPORT_PARAMETER_MAX_TALK_THRESHOLD, report.StandardParameters.MaxTalkThreshold.ToString());
                parameters.Add(reportParameter);
            }

            // Both reports get the same list, since they come from copies of one definition.
            ReportViewerMain.LocalReport.SetParameters(parameters);
            exportReport.SetParameters(parameters);

            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Set parameters=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

            if (report.CancelGeneration || !Response.IsClientConnected)
            {
                CancelRendering();
                return;
            }

            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - Ready check=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

            // Either report failing IsReadyForRendering stops the render with an exception before
            // anything is shown or exported.
            if (!ReportViewerMain.LocalReport.IsReadyForRendering)
            {
                throw new System.ApplicationException("Local report is not ready for rendering");
            }

            if (!exportReport.IsReadyForRendering)
            {
                throw new System.ApplicationException("Export report is not ready for rendering");
            }

            // OnlyHtmlInline shows HTML inline and offers the other export formats as downloads.
            ReportViewerMain.ExportContentDisposition = ContentDisposition.OnlyHtmlInline;
            // Added only after setup has succeeded, so processing errors from here on reach
            // ReportViewerMain_ReportError.
            ReportViewerMain.ReportError += new ReportErrorEventHandler(ReportViewerMain_ReportError);

            m_trace.TraceEvent(System.Diagnostics.TraceEventType.Verbose, (int)EventIds.RenderReport, "Render Report - End=" + report.ReportPath + ", time=" + watch.ElapsedMilliseconds);

            // When exporting, the thread takes over the export report and disposes it; otherwise
            // it is cleared and disposed here.
            if (!string.IsNullOrEmpty(report.ExportPath) && m_exportEnabled)
            {
                Thread exportThread = new Thread(ExportCustomReport);
                exportThread.Name = "ExportCustomReportThread";

                ExportCustomReportParams exportParams = new ExportCustomReportParams();
                exportParams.LocalReport = exportReport;
                exportParams.ExportPath = report.ExportPath;
                exportParams.ParametersTitle = report.ReportTitle;
                exportParams.CustomReportTitle = report.BaseReportTitle;
                // Computed here on the request thread, because HttpContext.Current belongs to the
                // request and is not available on the new thread.
                exportParams.BaseFolder = Path.Combine(HttpContext.Current.Server.MapPath("~"), FOLDER_NAME);
                exportThread.Start(exportParams);
            }
            else
            {
                // No thread will take the report, so it is released here.
                exportReport.DataSources.Clear();
                exportReport.Dispose();
            }

            // Reached only when no cancel check returned early and nothing threw.
            m_successCode = ScheduledReportSuccessCode.Success;
        }

        /// <summary>
        /// Shows a fixed, non-localized message with the report name and sets the cancelled code,
        /// which Page_Load writes to the last-run entry.
        /// </summary>
        private void CancelRendering()
        {
            ReportViewerMain.Visible = false;
            ButtonEmail.Visible = false;
            LabelFailure.Text = "Rendering of the custom report '" + ReportViewerMain.LocalReport.DisplayName + "' was cancelled";
            m_successCode = ScheduledReportSuccessCode.CustomReportCancelledFailure;
        }

        /// <summary>
        /// Reads the system settings on each call. The last ReportingMaximumSize entry with a value
        /// wins, and a non-numeric value makes int.Parse throw out of Render.
        /// </summary>
        private static int GetMaximumRows()
        {
            int maximumRows = DEFAULT_MAX_DATASET_SIZE;

            List<SystemSetting> systemSettings = m_settingDataAccessObj.GetSystemSettings();
            foreach (SystemSetting systemSetting in systemSettings)
            {
                if ((systemSetting != null) && !string.IsNullOrEmpty(systemSetting.SettingValue))
                {
                    if (systemSetting.SettingName.Equals("ReportingMaximumSize"))
                    {
                        maximumRows = int.Parse(systemSetting.SettingValue);
                    }
                }
            }

            return maximumRows;
        }

        /// <summary>
        /// Applied to each LocalReport separately: file IO is granted with no access,
        /// SecurityPermission is granted only with the Execution flag, and a strong name built from
        /// the executing assembly is added as full trust.
        /// </summary>
        private static void SetupSecurity(LocalReport localReport)
        {
            System.Reflection.Assembly exe = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName exeName = exe.GetName();
            // Starts from an empty permission set.
            System.Security.PermissionSet permissions = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
            permissions.AddPermission(new System.Security.Permissions.FileIOPermission(System.Security.Permissions.PermissionState.None));
            permissions.AddPermission(new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.Execution));
            localReport.SetBasePermissionsForSandboxAppDomain(permissions);
            localReport.AddFullTrustModuleInSandboxAppDomain(new
            System.Security.Policy.StrongName(new System.Security.Permissions.
            StrongNamePublicKeyBlob(exeName.GetPublicKeyToken()), exeName.Name, exeName.Version));
        }

        /// <summary>
        /// Uses reflection to set the private m_isVisible field on each rendering extension the
        /// viewer's report lists, so renderers hidden from the export menu become visible. It
        /// returns false when any extension lacks that field, though the other extensions are still
        /// changed.
        /// </summary>
        private static bool EnableAllExportFormats(ReportViewer viewer)
        {
            bool result = true;

            foreach (Microsoft.Reporting.WebForms.RenderingExtension extension in viewer.LocalReport.ListRenderingExtensions())
            {
                System.Reflection.FieldInfo isVisibleField = extension.GetType().GetField("m_isVisible", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                if (null != isVisibleField)
                    isVisibleField.SetValue(extension, true);
                else
                    result = false;
            }

            return result;
        }

        private void SetupEmail()
        {
            // Adds one item per ReportExportFormats value, in enum order, with the enum name as
            // its value and a localized label; a value not listed in the switch gets the PDF
            // label.
            DropDownListEmailFormat.Items.Clear();
            foreach (ReportExportFormats format in Enum.GetValues(typeof(ReportExportFormats)))
            {
                string friendlyName;
                switch(format)
                {
                    case ReportExportFormats.PDF:
                    default:
                        friendlyName = LocalizationHelper.GetStringResource("EXPORT_FORMAT_5");
                        break;
                    case ReportExportFormats.Word:
                        friendlyName = LocalizationHelper.GetStringResource("EXPORT_FORMAT_3");
                        break;
                    case ReportExportFormats.Excel:
                        friendlyName = LocalizationHelper.GetStringResource("EXPORT_FORMAT_4");
                        break;
                    case ReportExportFormats.TIFF:
                        friendlyName = LocalizationHelper.GetStringResource("EXPORT_FORMAT_14");
                        break;
                }

                ListItem item = new ListItem(friendlyName, format.ToString());
                DropDownListEmailFormat.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds an entity context over a new SQL connection taken from "Reader ConnectionString",
        /// with model metadata from this assembly; the caller owns the context and must dispose it.
        /// </summary>
        private static CCREntities CreateEntityConnection()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Reader ConnectionString"];
            if (settings != null)
            {
                System.Data.Common.DbConnection sqlConnection = new SqlConnection(settings.ConnectionString);
                System.Data.Metadata.Edm.MetadataWorkspace workspace = new System.Data.Metadata.Edm.MetadataWorkspace(new string[] { "res://*/" }, new System.Reflection.Assembly[] { System.Reflection.Assembly.GetExecutingAssembly() });
                var entityConnection = new System.Data.EntityClient.EntityConnection(workspace, sqlConnection);

                var context = new CCREntities(entityConnection);
                // The value is in seconds, from DatabaseCommandTimeoutMins or the one-hour
                // default.
                context.CommandTimeout = m_commandTimeout;
                context.ContextOptions.LazyLoadingEnabled = true;
                // Keep one connection open for the context so session settings persist
                context.Connection.Open();
                // READ UNCOMMITTED lets the reporting queries read without waiting on writers'
                // locks, though they may see uncommitted rows. DATEFIRST 1 makes Monday the first
                // day of the week for date functions in this session.
                context.ExecuteStoreCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");
                context.ExecuteStoreCommand("SET DATEFIRST 1;");

                // Finds every public ObjectSet<> property of the context by reflection and sets it
                // to NoTracking, so the read-only queries do not keep their entities in the
                // context's state manager.
                var entityProperties = context.GetType()
                                              .GetProperties()
                                              .Where(prop => prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>));

                foreach (var entityProperty in entityProperties)
                {
                    // A property whose value is not an ObjectQuery is left unchanged.
                    ObjectQuery entitySet = entityProperty.GetValue(context, System.Reflection.BindingFlags.GetProperty, null, null, null) as ObjectQuery;
                    if (entitySet != null)
                    {
                        entitySet.MergeOption = MergeOption.NoTracking;
                    }
                }

                return context;
            }
            else
            {
                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportCreateEntityConnectionError, "Unable to locate required database connection string");
                // The missing connection string is traced and thrown; on the page, HandleException
                // turns it into a message.
                throw new System.ApplicationException("Unable to locate required database connection string");
            }
        }

        /// <summary>
        /// Runs on its own thread with the export report from Render. It picks the renderer from
        /// the export path's extension, renders into memory, writes the bytes to a file with the
        /// same name in the RDLs folder, records that file in the recent reports of the export
        /// path's folder, and then deletes the local copy. Every exception is caught and traced,
        /// since an unhandled one on this thread would end the process; the report is disposed in
        /// finally.
        /// </summary>
        private static void ExportCustomReport(object param)
        {
            ExportCustomReportParams exportParams = null;
            
            try
            {
                exportParams = param as ExportCustomReportParams;
                if (exportParams != null)
                {
                    // GetExtension returns an empty string, not null, for a path with no
                    // extension; that case falls to PDF below.
                    string fileExtension = Path.GetExtension(exportParams.ExportPath);
                    if (fileExtension != null)
                    {
                        string exportDeviceInfo;
                        string mimeType;

                        // For example, "Weekly.XLS" lowers to ".xls" and renders as EXCEL; ".pdf",
                        // ".docx" and anything else not listed render as PDF.
                        switch (fileExtension.ToLower())
                        {
                            case ".doc":
                                exportDeviceInfo = EXPORT_DEVICE_INFO_WORD;
                                mimeType = "WORD";
                                break;
                            case ".xls":
                                exportDeviceInfo = EXPORT_DEVICE_INFO_EXCEL;
                                mimeType = "EXCEL";
                                break;
                            case ".tif":
                                exportDeviceInfo = EXPORT_DEVICE_INFO_TIFF;
                                mimeType = "IMAGE";
                                break;
                            default:
                                exportDeviceInfo = EXPORT_DEVICE_INFO_PDF;
                                mimeType = "PDF";
                                break;
                        }

                        string encoding;
                        string extension;
                        string[] streamids;
                        Microsoft.Reporting.WebForms.Warning[] warnings;

                        // Render the report to memory in correct format
                        byte[] data = exportParams.LocalReport.Render(mimeType, exportDeviceInfo, out mimeType, out encoding, out extension, out streamids, out warnings);

                        // mimeType held the renderer name going into Render and holds the returned
                        // MIME type afterwards.
                        foreach (Microsoft.Reporting.WebForms.Warning warn in warnings)
                        {
                            if (warn.Severity == Microsoft.Reporting.WebForms.Severity.Error)
                            {
                                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportCustomReportError, "Report export produced the error: " + warn.Message + ", " + warn.ObjectName + ", " + warn.ObjectType);
                            }
                            else if (warn.Severity == Microsoft.Reporting.WebForms.Severity.Warning)
                            {
                                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Warning, (int)EventIds.RenderReportCustomReportWarning, "Report export produced the warning: " + warn.Message + ", " + warn.ObjectName + ", " + warn.ObjectType);
                            }
                        }

                        if (data != null)
                        {
                            string localExportFile = null;

                            try
                            {
                                string baseFolder = exportParams.BaseFolder;
                                // Only the file name of the export path is used for the local
                                // copy.
                                string fileName = Path.GetFileName(exportParams.ExportPath);
                                if (fileName != null)
                                {
                                    // For example, an export path of E:\Out\Weekly.pdf gives
                                    // RDLs\Weekly.pdf under the application root.
                                    localExportFile = Path.Combine(baseFolder, fileName);

                                    // Now write the content to the file system folder
                                    using (Stream fileWrite = new FileStream(localExportFile, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
                                    {
                                        fileWrite.Write(data, 0, data.Length);
                                        fileWrite.Close();
                                    }

                                    // Now record the report exported
                                    string parentDirectry = Path.GetDirectoryName(exportParams.ExportPath);
                                    if (parentDirectry != null)
                                    {
                                        // The record is kept against the folder of the export
                                        // path, while the file passed in is the local copy in the
                                        // RDLs folder.
                                        RecentReportsCollection recentReports = new RecentReportsCollection(new DirectoryInfo(parentDirectry));

                                        recentReports.AddOverwriteExisting(new FileInfo(localExportFile), 0, exportParams.ParametersTitle, exportParams.CustomReportTitle);
                                    }
                                }
                                else
                                {
                                    throw new System.ApplicationException("Export file path is invalid");
                                }
                            }
                            finally
                            {
                                if (localExportFile != null)
                                {
                                    // Runs whether or not recording succeeded, so the local copy
                                    // lasts only for the AddOverwriteExisting call; File.Delete
                                    // does not throw when the file is already gone.
                                    File.Delete(localExportFile); // remove copy of exported file
                                }
                            }
                        }
                        else
                        {
                            throw new System.ApplicationException("Local report export returned no export document");
                        }
                    }
                    else
                    {
                        throw new System.ApplicationException("Export file extension is invalid");
                    }
                }
                else
                {
                    throw new System.ApplicationException("Invalid arguments passed to report export thread");
                }
            }
            catch (System.Exception ex)
            {
                // The error is traced, with a debugger break when one is attached; nothing is
                // rethrown.
                m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportExportCustomReportException, "Exception in ExportCustomReport: " + ex.ToString());

                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
            finally
            {
                // Clears and disposes the export report on every outcome once the argument was
                // valid.
                if ((exportParams != null) && (exportParams.LocalReport != null))
                {
                    exportParams.LocalReport.DataSources.Clear();
                    exportParams.LocalReport.Dispose();
                }
            }
        }

        /// <summary>
        /// Emits three client functions bound to the email controls' client ids. addEmail moves the
        /// typed address into the list box and removeEmail drops the selected entry. Both then call
        /// updateEmail, which rewrites the hidden text box as each entry followed by ';', the text
        /// that ButtonEmailDone_Click splits.
        /// </summary>
        private void WriteClientScripts()
        {
            string scriptBlock = @"function removeEmail()
                                           {
                                               var emailList = $get('" + ListEmailAddresses.ClientID + @"');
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
                                                var emailList = $get('" + ListEmailAddresses.ClientID + @"');
                                                var emailText = $get('" + TextBoxEmailAddress.ClientID + @"');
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
                                                var emailList = $get('" + ListEmailAddresses.ClientID + @"');
                                                var updateEmailList = $get('" + TextBoxEmailAddresses.ClientID + @"');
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

            // The key includes the control ID; registering the same type and key again on one page
            // adds nothing.
            ScriptManager.RegisterClientScriptBlock(Page, GetType(), ID + "handleEmail", scriptBlock, true);
            // Returning false keeps the add and remove clicks on the client, with no postback.
            ButtonEmailRemove.Attributes.Add("onClick", "removeEmail();return false;");
            ButtonEmailAdd.Attributes.Add("onClick", "addEmail();return false;");
        }

        /// <summary>
        /// Sets the email popup's labels and button texts for the current thread culture; the
        /// header ends with the report title, which is empty on the first call.
        /// </summary>
        private void SetUpLocalisedStrings(string reportTitle)
        {
            LabelEmailReport.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_141") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + reportTitle;
            LabelEmailReport.ToolTip = LabelEmailReport.Text;

            ButtonEmailAdd.Text = LocalizationHelper.GetStringResource("ADD");
            ButtonEmailRemove.Text = LocalizationHelper.GetStringResource("REMOVE");

            LabelEmailAddress.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_129") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";
            LabelEmailFormat.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_130") + LocalizationHelper.GetStringResource("SEPERATOR") + " ";

            ButtonEmailDone.Text = LocalizationHelper.GetStringResource("DONE");

            ButtonEmail.ToolTip = LocalizationHelper.GetStringResource("TOOLTIP_4");
        }

        /// <summary>
        /// Picks a localized message by checking, in order: abort, invalid-operation or timeout
        /// text; memory exceptions or memory text; IO exceptions or disk text; otherwise a detailed
        /// message. The first match wins, so a timeout whose text also mentions memory gets the
        /// timeout message.
        /// </summary>
        private string HandleException(Exception ex)
        {
            string message;

            ExceptionParser exceptionParser = new ExceptionParser(ex);

            if (ex is System.Threading.ThreadAbortException ||
                ex is System.InvalidOperationException ||
                exceptionParser.DoesIncludeToken("timeout") || exceptionParser.DoesIncludeToken("timed out"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_82") + " '" + ReportViewerMain.LocalReport.DisplayName + "'";
            }
            else if (ex is System.OutOfMemoryException ||
                     ex is System.InsufficientMemoryException ||
                     exceptionParser.DoesIncludeToken("memory"))
            {
                // After a memory failure, ERROR_MESSAGE_72 is shown and the database cache is
                // cleared.
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_72");

                try
                {
                    // A failure while clearing the cache is only traced.
                    ReportDataConnectionDataAccessObject obj = new ReportDataConnectionDataAccessObject();
                    obj.ClearDatabaseCache();
                }
                catch (System.Exception clearex)
                {
                    // Note that GC will occur in page unload to try to prevent cascading memory errors

                    m_trace.TraceEvent(System.Diagnostics.TraceEventType.Error, (int)EventIds.RenderReportHandleExceptionClearDatabaseException, "Exception in ClearDatabaseCache: " + clearex.ToString());

                    if (System.Diagnostics.Debugger.IsAttached)
                    {
                        System.Diagnostics.Debugger.Break();
                    }
                }
            }
            else if (ex is System.IO.IOException ||
                     exceptionParser.DoesIncludeToken("disk"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_73");
            }
            else
            {
                // Only this branch includes the full exception text; the key is HTML-encoded
                // because it goes into a label.
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_83") + " '" + ReportViewerMain.LocalReport.DisplayName + "' with key '" + HttpUtility.HtmlEncode(m_generateKey) + "' :  " + exceptionParser.GetFullMessage();
            }

            return message;
        }
        #endregion
        #region private fields
        /// <summary>
        /// Outcome of the current request. It starts as a generation failure, so any path that
        /// neither reaches the end of Render nor is cancelled or interrupted is recorded as failed.
        /// </summary>
        private ScheduledReportSuccessCode m_successCode = ScheduledReportSuccessCode.CustomReportGenerationFailure;
        #endregion
        #region nested classes

        /// <summary>
        /// Bundle passed as the single object argument of the export thread's start call; the
        /// thread takes over LocalReport and disposes it.
        /// </summary>
        private class ExportCustomReportParams
        {
            internal LocalReport LocalReport;
            internal string ExportPath;
            internal string ParametersTitle;
            internal string CustomReportTitle;
            internal string BaseFolder;
        }
        #endregion
    }
}
