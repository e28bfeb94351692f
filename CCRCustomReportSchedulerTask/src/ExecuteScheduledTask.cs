/*
 * Runs one scheduled custom report end to end, identified by ScheduledReportID. The schedule and
 * its saved parameter set are loaded, the report file is copied to a temporary location and
 * localized, and the date range is worked out from today. Each referenced dataset is then fetched
 * from the custom reporting SOAP service into a LocalReport, and the result is rendered to a file.
 * That file is then printed and emailed, or compared against a master spreadsheet in automation
 * mode. Timeouts while fetching data restart the whole fetch after a random wait. The outcome and
 * the next run date are written back to the database, and temporary files and page streams are
 * released in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Configuration;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;

using Microsoft.Reporting.WebForms;

using Galdevia.CCR.CustomReporting.DataAccess;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using CCRCustomReportSchedulerTask.customReportingService;
using StatisticGroups = CCRCustomReportSchedulerTask.customReportingService.StatisticGroups;
using StandardParameters = Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters;


namespace CCRCustomReportSchedulerTask
{
    /// <summary>
    /// Holds per-run state in fields (the schedule, the LocalReport, file paths, page streams), so
    /// an instance is meant for a single call to ExecuteScheduledReportTask after
    /// ScheduledReportID, and optionally AutomationMode, have been set.
    /// </summary>
    public class ExecuteScheduledTask
    {
        #region Private Constants

        /// <summary>
        /// These names are passed to LocalReport.SetParameters, so they must match parameter names
        /// declared in the report definition file.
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
        /// Device info XML handed to LocalReport.Render; ExportReport chooses one of these by the
        /// schedule's export format, and any unlisted format falls back to the PDF string.
        /// </summary>
        private const string EXPORT_DEVICE_INFO_PDF = "<DeviceInfo></DeviceInfo>";
        private const string EXPORT_DEVICE_INFO_TIFF = "<DeviceInfo><OutputFormat>TIFF</OutputFormat></DeviceInfo>";
        private const string EXPORT_DEVICE_INFO_WORD = "<DeviceInfo></DeviceInfo>";
        private const string EXPORT_DEVICE_INFO_EXCEL = "<DeviceInfo><OmitDocumentMap>True</OmitDocumentMap></DeviceInfo>";

        /// <summary>
        /// Used only when the CustomReportingWebServiceAddress app setting is absent.
        /// </summary>
        private const string CUSTOM_REPORTING_SERVICE_URL_DEFAULT = "http://localhost/CCRCustomReportingService/CustomReporting.asmx";
        private const int CUSTOM_REPORTING_SERVICE_TIMEOUT_MS_DEFAULT = 7200000;   // 2 hours in ms

        /// <summary>
        /// Relative to the executable's folder, and used unless CustomReportsFolderPath is
        /// configured; the user ID is appended as a further subfolder.
        /// </summary>
        private const string CUSTOM_REPORTS_PATH_DEFAULT = @"..\Supervisor\HistoricalReports\custom";

        /// <summary>
        /// Starting value for m_maxDatasetSize; the ReportingMaximumSize system setting replaces
        /// it. In this class the number only appears in the capped-dataset warning text.
        /// </summary>
        private const int DEFAULT_MAX_DATASET_SIZE = 10000;

        // Footer defaults
        private const string FOOTER_PAGE_TEXT_DEFAULT         = "Page";
        private const string FOOTER_OF_TEXT_DEFAULT           = "of";
        private const string FOOTER_PRODUCT_NAME_TEXT_DEFAULT = "IP Office Customer Call Reporter";

        // Header defaults
        private const string HEADER_REPORT_NAME_TEXT_DEFAULT = "Custom Report Name";
        private const string HEADER_SUPERVISOR_NAME_TEXT_DEFAULT = "Supervisor Name";

        // Warnings
        private const string DATASET_CAPPED_WARNING_DEFAULT = "The following datasets were limited as they exceeded the configured maximum number of rows";

        //Smtp Email body text setting key.
        private const string m_smtpEmailBodyTextSettingKey = "EmailBodyText:";

        //Smtp Email Subject text setting key.
        private const string m_smtpEmailSubjectTextSettingKey = "EmailSubjectText:";

        // Footer settings
        private const string m_footerPageSettingKey           = "FooterPageText:";
        /// <summary>
        /// Each setting key ends in a colon and has a culture name appended at lookup, e.g.
        /// FooterOfText: followed by en-US, so one config file can carry text for several
        /// languages.
        /// </summary>
        private const string m_footerOfSettingKey             = "FooterOfText:";
        private const string m_footerProductNameSettingKey    = "FooterProductNameText:";

        // Header settings
        private const string m_headerReportNameSettingKey = "HeaderReportNameText:";
        private const string m_headerSupervisorNameSettingKey = "HeaderSupervisorNameText:";

        // Warning settings
        private const string m_dataSetCappedWarningSettingKey = "DataSetCappedWarning:";

        // When a query fails due to a timeout then the scheduled report execution should be retried
        private const int m_retryDelayMs = 60000;   // 1min delay
        /// <summary>
        /// Used as the total number of ExecuteTask attempts, so at most three calls are made, with
        /// a random wait before the second and third.
        /// </summary>
        private const int m_retries = 3;            // Retry a maximum of 3 times

        // Path where temp report files are exported to
        private const string m_defaultTempFilesStoragePath = "TempReports";

        // Base language
        private const string m_baseLanguage = "en-US";

        #endregion

        #region Private Enumerations

        /// <summary>
        /// The possible outcomes from trying to execute a scheduled report.
        /// </summary>
        enum ExecuteResult
        {
            Processed,  // The scheduled report was successfully executed
            Timeout,    // The scheduled report failed due to a timeout (caller should retry)
            Skipped,    // The scheduled report was skipped , e.g. due to weekends excluded
            Failed      // The scheduled report failed
        };

        /// <summary>
        /// Trigger Frequency
        /// </summary>
        enum TriggerFrequencies
        {
            /// <summary>
            /// Compared numerically with m_schedule.Frequency, so these values must match what the
            /// schedule store holds.
            /// </summary>
            Daily = 1,
            Weekly = 2,
            Monthly = 3,
            Unscheduled = 4,
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Created at the start of ExecuteScheduledReportTask and reused across retry attempts;
        /// GenerateReport clears its data sources each time so that sources do not pile up.
        /// </summary>
        Microsoft.Reporting.WebForms.LocalReport m_reportDoc;

        /// <summary>
        /// Reloaded by every ExecuteTask attempt; it stays null if the load failed, and in that
        /// case the finally block does not write a run result.
        /// </summary>
        private ScheduledReport m_schedule;
        private readonly ParameterDataAccessObject m_parameterDataAccessObj = new ParameterDataAccessObject();
        private readonly SchedulerDataAccessObject m_schedulerDataAccessObj = new SchedulerDataAccessObject();
        private readonly SettingDataAccessObject m_settingDataAccessObj = new SettingDataAccessObject();

        /// <summary>
        /// Captured once in the constructor so the weekend skip check and the report period use the
        /// same day, even if retries run past midnight.
        /// </summary>
        private readonly DateTime m_today;
        /// <summary>
        /// Trimmed culture name from the saved parameters; it is used to build the CultureInfo, is
        /// sent to the service, and is the suffix for every localized config key.
        /// </summary>
        private string m_reportLanguage;

        /// <summary>
        /// Saved report name, used for the print job name, the email subject and the attachment
        /// name.
        /// </summary>
        private string m_reportName;
        /// <summary>
        /// The custom report title used to find the report definition file in the user's folder.
        /// </summary>
        private string m_reportBaseName;
        /// <summary>
        /// Path of the rendered output file; empty until ExportReport succeeds, and set to null by
        /// DeleteTempFiles after deletion.
        /// </summary>
        private string m_exportedReportFileName = string.Empty;
        /// <summary>
        /// Path of the temporary copy of the report definition; the finally block deletes it
        /// whenever it is non-null.
        /// </summary>
        private string m_reportFileName;

        /// <summary>
        /// Converted from the report file's statistic groups value and passed to most service
        /// queries to scope the data.
        /// </summary>
        private StatisticGroups m_reportStatisticGroups;

        /// <summary>
        /// Built by PrintReport; CreateEMFDeviceInfo reads the paper size and margins from it, so
        /// it must be set first.
        /// </summary>
        private PageSettings m_pageSettings;
        /// <summary>
        /// Filled by LocalReportCreateStreamCallback, one memory stream per rendered EMF page; the
        /// finally block disposes them.
        /// </summary>
        private List<Stream> m_pages;
        /// <summary>
        /// Index of the next page PrintPage will draw; it is reset to zero before each print.
        /// </summary>
        private int m_printPageIndex;

        /// <summary>
        /// Replaced from system settings in GenerateReport; int.Parse there throws on a non-numeric
        /// value, which ends the attempt as Failed.
        /// </summary>
        private long m_maxDatasetSize = DEFAULT_MAX_DATASET_SIZE;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Only fixes the run date; all other state is set up by ExecuteScheduledReportTask.
        /// </summary>
        public ExecuteScheduledTask()
        {
            m_today = DateTime.Today;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Must be set before ExecuteScheduledReportTask; it selects the schedule row and names the
        /// automation output files.
        /// </summary>
        public int ScheduledReportID
        {
            get; set;
        }

        /// <summary>
        /// When true, the report is exported as Excel and compared with a master file instead of
        /// being printed or emailed, and nothing is written to the database.
        /// </summary>
        public bool AutomationMode
        {
            get; set;
        }

        #endregion

        #region Public Method

        /// <summary>
        /// Execute the scheduled report task.
        /// </summary>
        public void ExecuteScheduledReportTask()
        {
            // Default property values
            bool printSuccess = true;
            // Print and email stay true unless attempted and failed; UpdateDatabase only flags
            // them when the schedule actually has a printer or email list.
            bool emailSuccess = true;
            bool processingSuccess = true;
            bool updateDatabase = true;
            // Set only when every attempt timed out; UpdateDatabase then records Timeout instead
            // of Failed.
            bool processingTimeout = false;

            try
            {
                // Created before the retry loop so that the finally block can always dispose it
                // and trigger DeleteTempFiles.
                m_reportDoc = new LocalReport();

                // Try to process the scheduled report. The processing may timeout but hopefully a wait and retry
                // will succeed. Unfottunately we have no choice but to retry here as Windows Database jobs are not
                // capable of retrying - they treat a failed job as completed.
                // We must retry the whole process as the timeout relates to when getting the data from the reporting
                // web service. We have no way of knowning whether the web service managed to access the database
                // so safer to retry the whole processing again.

                const int maxAttempts = m_retries;
                // With three attempts: a timeout sets it to 2 and waits, a second timeout sets it
                // to 1 and waits, and a third timeout sets it to 0 and marks processingTimeout.
                int attemptCounter = maxAttempts;

                ExecuteResult executeResult = ExecuteResult.Failed;
                // Receives the comma-separated names of capped datasets from the last attempt;
                // SendEmail uses it for the email warning.
                StringBuilder restrictedDataSets = null;

                while (attemptCounter > 0)
                {
                    // Each attempt reloads the schedule and parameters from scratch, because the
                    // data fetch is repeated in full after a timeout.
                    executeResult = ExecuteTask(out restrictedDataSets);

                    if (ExecuteResult.Timeout != executeResult)
                    {
                        // No time out so can exit retry loop
                        attemptCounter = 0;
                    }
                    else
                    {
                        // Timeout, keep trying
                        attemptCounter--;

                        if (attemptCounter > 0)
                        {
                            // Use a random offset from a set starting point to reduce the chance of servers
                            // accessing the database simultaneously.
                            //
                            int randomWaitMs = (int)(new Random().NextDouble() * m_retryDelayMs);
                            // NextDouble is in [0, 1), so the wait lies between 0 and 59999 ms;
                            // for example 0.5 gives a 30000 ms pause.
                            Thread.Sleep(randomWaitMs);
                        }
                        else
                        {
                            // Out of retries
                            processingTimeout = true;  // Indicate final result is failed due to timeout
                        }
                    }
                }

                // Only a processed report goes on to export; export, print and email all depend on
                // the data sources that GenerateReport attached.
                if (ExecuteResult.Processed == executeResult)
                {
                    // In automation mode, it will always export it in Excel format.
                    if (this.AutomationMode == true)
                    {
                        // Must come before ExportReport, because both ExportReport and
                        // GetTempFilePath read ExportFormat to choose the renderer and the .xls
                        // extension that CompareFiles expects.
                        m_schedule.ExportFormat = (short)ReportExportFormats.Excel;
                    }

                    // ExportReport either returns true or throws; a throw lands in the catch below
                    // and sets processingSuccess to false.
                    if (ExportReport())
                    {
                        // Don't carryout any actions if executing in Automation Mode
                        //
                        if (this.AutomationMode == false)
                        {
                            // PrintReport catches its own errors, so a print failure still lets
                            // the email be attempted.
                            if (!string.IsNullOrEmpty(m_schedule.PrinterName))
                            {
                                printSuccess = PrintReport();
                            }

                            if (!string.IsNullOrEmpty(m_schedule.EmailList))
                            {
                                // The restricted dataset list lets the email body carry the same
                                // capped-data warning that appears in the report.
                                emailSuccess = SendEmail(restrictedDataSets);
                            }
                        }
                        else  // if in automation mode
                        {
                            //In this mode, don't want to update the database and don't want to return an error codes. 
                            updateDatabase = false;

                            // Exceptions from CompareFiles reach the outer catch, but
                            // updateDatabase is already false, so no run result is stored.
                            CompareFiles();
                        }
                    }
                    else
                    {
                        // Reached only if ExportReport returns false.
                        processingSuccess = false;
                    }
                }
                else if (ExecuteResult.Skipped == executeResult)
                {
                    // No further action required for a skipped task
                    updateDatabase = false;
                }
                else
                {
                    // Execution of report failed
                    processingSuccess = false;
                }
            }
            catch (Exception ex)
            {
                //Error Message: Exception Information
                WriteEventLog("ExecuteScheduledReportTask() Exception: " + ex.ToString(), EventLogEntryType.Error);
                // Any exception not handled inside the helpers, such as a failed CompareFiles or
                // render, is recorded as a processing failure.
                processingSuccess = false;
            }
            finally
            {
                // The page streams exist only if PrintReport rendered EMF pages; they are disposed
                // here whatever the outcome.
                if (m_pages != null)
                {
                    foreach (Stream pageData in m_pages)
                    {
                        pageData.Dispose();
                    }
                    m_pages.Clear();
                }

                if (m_reportDoc != null)
                {
                    m_reportDoc.Dispose();
                    // Deletes the rendered export file unless the DeleteTempFiles setting is
                    // false; it runs after emailing, since the file is the attachment.
                    DeleteTempFiles();
                }

                // Skipped runs and automation mode clear updateDatabase, so they leave no last-run
                // record or next run date.
                if (m_schedule != null)
                {
                    if (updateDatabase == true)
                    {
                        UpdateDatabase(printSuccess, emailSuccess, processingSuccess, processingTimeout);
                    }
                }

                if(m_reportFileName != null)
                {
                    // Removes the temporary copy of the report definition that ExecuteTask made;
                    // File.Delete does not throw when the file is already gone.
                    File.Delete(m_reportFileName);
                }
            }
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Logs with the scheduler event source; logging failures are swallowed so that a broken
        /// event log cannot stop a run, and the debugger breaks only when one is attached.
        /// </summary>
        public static void WriteEventLogEntry(string message, EventLogEntryType eventlogErrorType)
        {
            try
            {
                //Error Message: <Custom Report Scheduler> + message
                EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportScheduler, eventlogErrorType, message);
            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        #endregion

        #region Private Methods (General)

        /// <summary>
        /// Access to the event log for no resource error messages.
        /// </summary>
        /// <param name="message">The error message to be logged</param>
        /// <param name="eventlogErrorType">The event log error type to be logged</param>
        private void WriteEventLog(string message, System.Diagnostics.EventLogEntryType eventlogErrorType)
        {
            // Same as WriteEventLogEntry, but appends the scheduled report ID and the automation
            // flag so entries can be traced to a schedule.
            try
            {
                //Error Message: <Custom Report Scheduler. message, ...>
                EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportScheduler, eventlogErrorType, 
                    message + ". ScheduledReportId=" + ScheduledReportID.ToString() + ", AutomationMode=" + 
                    AutomationMode.ToString());
            }
            catch (Exception)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Execute the latest saved report in the report set.
        /// </summary>
        private ExecuteResult ExecuteTask(out StringBuilder restrictedDataSets)
        {
            // The out value stays null on every path that fails before GenerateReport; the caller
            // then has no capped-dataset names.
            restrictedDataSets = null;
            ExecuteResult executeResult = ExecuteResult.Failed;

            try
            {
                // Get scheduled report properties
                m_schedule = m_schedulerDataAccessObj.GetScheduleProperties(ScheduledReportID);

                // Each missing piece below is raised as an ApplicationException, which the catch
                // at the end logs and turns into Failed.
                if (m_schedule != null)
                {
                    // Loads the parameters of the saved report.
                    ReportSavedParameters reportSavedParamaters = m_parameterDataAccessObj.LoadSavedParameterSet(m_schedule.ReportParamaterID, m_schedule.UserID);

                    // A saved set without schedule properties or without a custom report name is
                    // not a custom report and cannot be run.
                    if ((reportSavedParamaters != null) && (reportSavedParamaters.scheduledReportProperties != null) &&
                        ! string.IsNullOrEmpty(reportSavedParamaters.CustomReportName))
                    {
                        // Check scheduled report is not set to daily and excludes weekend days. If so the
                        // scheduled report does not run on the weekend days. Early exit with the skipped result
                        // as there is no real processing required.
                        //

                        if ((int)TriggerFrequencies.Daily == m_schedule.Frequency && !m_schedule.DailyIncludesWeekend)
                        {
                            // With weekends excluded, a report that includes the current day is
                            // skipped on Saturday and Sunday. One that covers the previous day is
                            // skipped on Sunday and Monday, because on those days the previous day
                            // is Saturday or Sunday.
                            if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                if (m_today.DayOfWeek == DayOfWeek.Saturday ||
                                    m_today.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    executeResult = ExecuteResult.Skipped;
                                }
                            }
                            else
                            {
                                if (m_today.DayOfWeek == DayOfWeek.Sunday ||
                                    m_today.DayOfWeek == DayOfWeek.Monday)
                                {
                                    executeResult = ExecuteResult.Skipped;
                                }
                            }
                        }

                        // A skipped run returns Skipped without touching the report, so the caller
                        // neither exports nor updates the database.
                        if (ExecuteResult.Skipped != executeResult)
                        {
                            // Set the report period.
                            SetReportPeriod(reportSavedParamaters);

                            // Get the language.
                            reportSavedParamaters.ReportLanguage = reportSavedParamaters.ReportLanguage.Trim();
                            // A culture name that CreateSpecificCulture cannot resolve throws
                            // further down, and the attempt ends as Failed.
                            m_reportLanguage = reportSavedParamaters.ReportLanguage;

                            // Saved Report Name.
                            m_reportName = reportSavedParamaters.SavedReportName;
                            m_reportBaseName = reportSavedParamaters.CustomReportName;

                            // Determine the folder where custom reports are stored.
                            string reportFolder = CUSTOM_REPORTS_PATH_DEFAULT;
                            // An absolute configured path wins in Path.Combine below; a relative
                            // one is resolved against the executable's folder.
                            if (ConfigurationManager.AppSettings["CustomReportsFolderPath"] != null)
                            {
                                reportFolder = ConfigurationManager.AppSettings["CustomReportsFolderPath"];
                            }
                            // Custom reports are stored per user, e.g. the default path followed
                            // by a backslash and the user ID.
                            reportFolder += @"\" + reportSavedParamaters.UserId.ToString();

                            // Determine the relative path from the executable to the folder where custom 
                            // reports are stored.
                            string executableFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                            if (!string.IsNullOrEmpty(executableFolder))
                            {
                                // Combining the executable folder with the default relative path
                                // gives a folder next to the executable's parent, so the run does
                                // not depend on the process working directory.
                                string customReportsDir = Path.Combine(executableFolder, reportFolder);

                                // Get a collection of details about the available custom report files
                                // present.
                                CustomReportsCollection reports = new CustomReportsCollection(new DirectoryInfo(customReportsDir));

                                // Locate the report marked with the report name given in reportSavedParamaters.
                                int reportIndex;
                                // Matches the saved custom report name against the titles in the
                                // folder; a null result means the file was renamed or removed, and
                                // the run fails.
                                CustomReportFile reportFile = reports.GetByTitle(m_reportBaseName, out reportIndex);
                                if (reportFile != null)
                                {
                                    // Get the statistic groups for the report
                                    m_reportStatisticGroups = (StatisticGroups)(Int64) reportFile.StatisticGroups;

                                    // Make a copy of the report in a temporary file. This is required as some
                                    // files might not be in memory only, but a future release might only call
                                    // GetLocalReport() once. Also, DisplayName needs to be set, and if you copy a
                                    // SavedReport, you cannot modify the DisplayName.
                                    string reportFileName = GetTempFilePath();
                                    // The copy gets a GUID name from GetTempFilePath; File.Copy
                                    // refuses to overwrite, which a new GUID avoids.
                                    File.Copy(reportFile.File.FullName, reportFileName);
                                    // Set only after the copy succeeds, so the finally block
                                    // deletes only a file that was actually created.
                                    m_reportFileName = reportFileName;

                                    // Get Culture
                                    CultureInfo culture = CultureInfo.CreateSpecificCulture(m_reportLanguage);

                                    // Completes the contents of the page footer in desired language.
                                    string footerPageText    = FOOTER_PAGE_TEXT_DEFAULT;
                                    string footerOfText      = FOOTER_OF_TEXT_DEFAULT;
                                    string footerProductText = FOOTER_PRODUCT_NAME_TEXT_DEFAULT;

                                    // Get the culture specific page header text. Attempt to find a setting for the
                                    // current culture, but failing that try the base language. The config file never
                                    // stores a culture specific. language so override the current language with the
                                    // base language.
                                    if (ConfigurationManager.AppSettings[m_footerPageSettingKey + m_reportLanguage] != null &&
                                        ConfigurationManager.AppSettings[m_footerOfSettingKey + m_reportLanguage] != null &&
                                        ConfigurationManager.AppSettings[m_footerProductNameSettingKey + m_reportLanguage] != null)
                                    {
                                        // All three footer keys must exist for a language before
                                        // any of them is used; if, for example, only the
                                        // FooterPageText key exists for the report language, the
                                        // base-language set, or failing that all three defaults,
                                        // is used instead.
                                        footerPageText    = ConfigurationManager.AppSettings[m_footerPageSettingKey + m_reportLanguage];
                                        footerOfText      = ConfigurationManager.AppSettings[m_footerOfSettingKey + m_reportLanguage];
                                        footerProductText = ConfigurationManager.AppSettings[m_footerProductNameSettingKey + m_reportLanguage];
                                    }
                                    else if (ConfigurationManager.AppSettings[m_footerPageSettingKey + m_baseLanguage] != null &&
                                             ConfigurationManager.AppSettings[m_footerOfSettingKey + m_baseLanguage] != null &&
                                             ConfigurationManager.AppSettings[m_footerProductNameSettingKey + m_baseLanguage] != null)
                                    {
                                        footerPageText    = ConfigurationManager.AppSettings[m_footerPageSettingKey + m_baseLanguage];
                                        footerOfText      = ConfigurationManager.AppSettings[m_footerOfSettingKey + m_baseLanguage];
                                        footerProductText = ConfigurationManager.AppSettings[m_footerProductNameSettingKey + m_baseLanguage];
                                    }

                                    // Completes the contents of the page header in desired language.
                                    string headerReportNameText      = HEADER_REPORT_NAME_TEXT_DEFAULT;
                                    string headerSupervisorNameText  = HEADER_SUPERVISOR_NAME_TEXT_DEFAULT;

                                    // Get the culture specific page header text. Attempt to find a setting for the
                                    // current culture, but failing that try the base language. The config file never
                                    // stores a culture specific. language so override the current language with the
                                    // base language.
                                    if (ConfigurationManager.AppSettings[m_headerReportNameSettingKey + m_reportLanguage] != null &&
                                        ConfigurationManager.AppSettings[m_headerSupervisorNameSettingKey + m_reportLanguage] != null)
                                    {
                                        // Same all-or-nothing rule as the footer: both header keys
                                        // must exist for a language or the next fallback is tried.
                                        headerReportNameText = ConfigurationManager.AppSettings[m_headerReportNameSettingKey + m_reportLanguage];
                                        headerSupervisorNameText = ConfigurationManager.AppSettings[m_headerSupervisorNameSettingKey + m_reportLanguage];
                                    }
                                    else if (ConfigurationManager.AppSettings[m_headerReportNameSettingKey + m_baseLanguage] != null &&
                                        ConfigurationManager.AppSettings[m_headerSupervisorNameSettingKey + m_baseLanguage] != null)
                                    {
                                        headerReportNameText = ConfigurationManager.AppSettings[m_headerReportNameSettingKey + m_baseLanguage];
                                        headerSupervisorNameText = ConfigurationManager.AppSettings[m_headerSupervisorNameSettingKey +m_baseLanguage];
                                    }

                                    // The parser is pointed at the temporary copy, so the toggle
                                    // visibility and localized header and footer changes do not
                                    // touch the user's stored report file.
                                    ReportParser reportParser = new ReportParser(m_reportFileName);
                                    reportParser.SetToggleItemVisibility(true);
                                    reportParser.LocalizeHeaderAndFooter(footerPageText, footerOfText, footerProductText, headerReportNameText, headerSupervisorNameText);

                                    // Get the Report Display Name
                                    string userDisplayName = string.Empty;
                                    var supervisorDAO = new SupervisorDataAccessObject();
                                    // A missing supervisor only logs a warning; the report still
                                    // runs, with an empty supervisor name parameter.
                                    Supervisor supervisorData = supervisorDAO.GetSupervisor(reportSavedParamaters.UserId);
                                    if (supervisorData != null)
                                    {
                                        userDisplayName = supervisorData.FullName;
                                    }
                                    else
                                    {
                                        // Evet Log Warning : Unable to find supervisor account
                                        WriteEventLog("ExecuteTask() Exception: Unable to find supervisor account", EventLogEntryType.Warning);
                                    }

                                    // GenerateReport returns true or throws; a WCF
                                    // TimeoutException from a service call reaches the
                                    // TimeoutException catch below and becomes a retryable
                                    // Timeout.
                                    if (GenerateReport(reportSavedParamaters, userDisplayName, culture, out restrictedDataSets))
                                    {
                                        executeResult = ExecuteResult.Processed;
                                    }
                                    else
                                    {
                                        //Event Log Error : 'Report connection Id is null or empty'
                                        throw new ApplicationException("Report connection Id is null or empty");
                                    }
                                }
                                else
                                {
                                    //Event Log Error : Unable to find specified custom report file
                                    throw new ApplicationException("Unable to find specified custom report file");
                                }
                            }
                            else
                            {
                                //Event Log Error : Unable to determine path to custom report files
                                throw new ApplicationException("Unable to determine path to custom report files");
                            }
                        }
                    }
                    else
                    {
                        //EventLog Error: Report saved parameters are null or are not a custom report
                        throw new ApplicationException("Report saved parameters are null or are not a custom report");
                    }
                }
                else
                {
                    //EventLog Error: Scheduled properties are null
                    throw new ApplicationException("Scheduled properties are null");
                }
            }
            catch (TimeoutException ex)
            {
                //Error Message: Execute Task timeout with an exception information
                WriteEventLog("ExecuteTask() Timeout: " + ex.ToString(), EventLogEntryType.Warning);
                // Logged only as a warning because the caller will retry; the final outcome is
                // recorded by the caller once the attempts run out.
                executeResult = ExecuteResult.Timeout;
            }
            catch (Exception ex)
            {
                //Error Message: Execute Task Exception with an exception information
                WriteEventLog("ExecuteTask() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            // Stays Failed on every exception other than a timeout.
            return executeResult;
        }

        /// <summary>
        /// Creates a LocalReport and associated DataSources.
        /// </summary>
        /// <param name="reportSavedParamaters">Saved Parameters of the report.</param>
        ///<param name="userDisplayName">Supervisor Display Name.</param>
        /// <param name="culture">Current Culture of the user.</param>
        /// <param name="restrictedDataSets">List of all dataset Names where the</param>
        /// <returns>true if the report generates success</returns>
        private bool GenerateReport(ReportSavedParameters reportSavedParamaters, string userDisplayName, CultureInfo culture, out StringBuilder restrictedDataSets)
        {
            // Reset so that a throw before the service calls leaves no names from an earlier
            // attempt.
            restrictedDataSets = null;

            // The report is loaded from the temporary copy, so the localized header and footer
            // edits made in ExecuteTask take effect.
            m_reportDoc.ReportPath = m_reportFileName;
            ReportParser reportParser = new ReportParser(m_reportFileName);
            // Only datasets the report actually references are fetched from the service, which
            // avoids costly queries for unused data.
            IList<string> referencedDataSets = reportParser.GetDataSetsReferenced();

            string reportDisplayName = reportSavedParamaters.SavedReportName;
            m_reportDoc.DisplayName = reportDisplayName;
            m_reportDoc.ShowDetailedSubreportMessages = true;
            m_reportDoc.EnableHyperlinks = true;
            m_reportDoc.EnableExternalImages = true;
            // Clearing matters on retries, since m_reportDoc is shared across attempts and would
            // otherwise collect duplicate sources.
            m_reportDoc.DataSources.Clear();

            // The same filter values are sent with each service query; the period dates come from
            // SetReportPeriod.
            StandardParameters parameters = new StandardParameters
            {
                StartDate = reportSavedParamaters.StartDate,
                StartHours = reportSavedParamaters.StartTime,
                EndDate = reportSavedParamaters.EndDate,
                EndHours = reportSavedParamaters.EndTime,
                IncludeInternalCalls = reportSavedParamaters.IncludeInternal,
                IncludeSundays = reportSavedParamaters.IncludeSundays,
                IncludeSaturdays = reportSavedParamaters.IncludeSaturdays,
                AnswerThreshold = reportSavedParamaters.ASAThreshold,
                LostThreshold = reportSavedParamaters.LostCallThreshold,
                MaxTalkThreshold = reportSavedParamaters.MaxTalkTime,
                MinTalkThreshold = reportSavedParamaters.MinTalkTime
            };

            //Get the Max Dataset size of the report from SystemSetting.
            IEnumerable<SystemSetting> reportSettingItems = m_settingDataAccessObj.GetSystemSettings();

            // The last non-empty ReportingMaximumSize setting wins; empty values are ignored and
            // keep the previous size.
            foreach (SystemSetting items in reportSettingItems)
            {
                if (!string.IsNullOrEmpty(items.SettingValue))
                {
                    if (items.SettingName == "ReportingMaximumSize")
                    {
                        m_maxDatasetSize = int.Parse(items.SettingValue);
                    }
                }
            }

            // Declared outside the try so the finally block can close or abort the channel even
            // when a call throws.
            CustomReportingSoapChannel service = null;
            try
            {
                service = CreateCustomReporting();

                // Feed all of the tables into a data report.
                restrictedDataSets = new StringBuilder();
                vwCustomReportingCall[] call;
                DataTable callTable;

                vwCustomReportingState[] state;
                DataTable stateTable;

                vwCustomReportingAgent[] agent;
                DataTable agentTable;

                vwCustomReportingQueue[] queue;
                DataTable queueTable;

                vwCustomReportingAlarm[] alarm;
                DataTable alarmTable;

                List<vwCustomReportingSystemDowntime> downtime;
                DataTable downtimeTable;

                vwCustomReportingVoicemailTag[] voicemailTags;
                DataTable voicemailTagTable;

                // Each dataset follows the same pattern: fetch it if referenced, note its name
                // when the first element's L is true, then add a mapped table; otherwise add an
                // empty table, so every mapped name has a source.
                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.Call]))
                {
                    call = service.GetCallsByGroup(parameters, m_reportStatisticGroups, m_reportLanguage);
                    // Names are collected with a trailing comma and space, e.g. after Call and
                    // Agent the builder holds both names each followed by a comma and space;
                    // consumers strip the last two characters.
                    if (call != null && call.Length > 0 && call[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.Call]);
                        restrictedDataSets.Append(", ");
                    }
                    callTable = Utility.CreateMappedDataTable(call, culture, new string[] { "g1", "o1" }, new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Call], callTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Call], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.AgentState]))
                {
                    state = service.GetAgentStatesByGroup(parameters, m_reportStatisticGroups, m_reportLanguage);
                    if (state != null && state.Length > 0 && state[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.AgentState]);
                        restrictedDataSets.Append(", ");
                    }
                    stateTable = Utility.CreateMappedDataTable(state, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AgentState], stateTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.AgentState], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.Agent]))
                {
                    agent = service.GetAgentsByGroup(parameters, m_reportStatisticGroups, m_reportLanguage);
                    if (agent != null && agent.Length > 0 && agent[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.Agent]);
                        restrictedDataSets.Append(", ");
                    }
                    agentTable = Utility.CreateMappedDataTable(agent, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Agent], agentTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Agent], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.Queue]))
                {
                    queue = service.GetQueuesByGroup(parameters, m_reportStatisticGroups, m_reportLanguage);
                    if (queue != null && queue.Length > 0 && queue[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.Queue]);
                        restrictedDataSets.Append(", ");
                    }
                    queueTable = Utility.CreateMappedDataTable(queue, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Queue], queueTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Queue], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.Alarm]))
                {
                    // Unlike the other queries, alarms are also scoped by the schedule owner's
                    // user ID.
                    alarm = service.GetAlarmsByGroup(parameters, m_reportStatisticGroups, m_schedule.UserID, m_reportLanguage);
                    if (alarm != null && alarm.Length > 0 && alarm[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.Alarm]);
                        restrictedDataSets.Append(", ");
                    }
                    alarmTable = Utility.CreateMappedDataTable(alarm, culture, new string[0], new string[] { "s53", "s54", "s55", "s58", "s45", "s46" });
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Alarm], alarmTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Alarm], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.Downtime]))
                {
                    // Copied into a List so that the warning row below can be appended; a null
                    // result from the service would make this constructor throw.
                    downtime = new List<vwCustomReportingSystemDowntime>(service.GetSystemDowntimesByGroup(parameters, m_reportStatisticGroups, m_reportLanguage));
                    if (downtime.Count > 0 && downtime[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.Downtime]);
                        restrictedDataSets.Append(", ");
                    }

                    // Only datasets processed before this point (call, agent state, agent, queue,
                    // alarm, downtime) can appear in the in-report warning; the voicemail tag
                    // check runs later, so its name can reach the email warning only.
                    if (restrictedDataSets.Length > 0)
                    {
                        string dataSetCappedWarning = DATASET_CAPPED_WARNING_DEFAULT;
                        
                        // Get the culture specific header text. Attempt to find a setting for the current
                        // culture, but failing that try the base language.
                        if (ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_reportLanguage] != null)
                        {
                            dataSetCappedWarning = ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_reportLanguage];
                        }
                        else if (ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey +m_baseLanguage] != null)
                        {
                            dataSetCappedWarning = ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_baseLanguage];
                        }

                        vwCustomReportingSystemDowntime capWarning = new vwCustomReportingSystemDowntime();
                        string restrictredDataSetNames = restrictedDataSets.ToString();
                        // The same warning text is put into several columns of one extra downtime
                        // row so that it can appear in the report. With a size of 10000 and capped
                        // Call and Queue, the text is the warning, then 10000 in quotes, a colon,
                        // and the two names separated by a comma.
                        capWarning.s1 = capWarning.s2 = capWarning.s3 = capWarning.s7 = capWarning.d15 =
                            dataSetCappedWarning + " '" + Convert.ToString(m_maxDatasetSize) + "' : " + restrictredDataSetNames.Substring(0, restrictredDataSetNames.Length - 2);

                        // The warning row is added before mapping, so it appears in the downtime
                        // table like a normal row.
                        downtime.Add(capWarning);
                    }

                    downtimeTable = Utility.CreateMappedDataTable(downtime, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Downtime], downtimeTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Downtime], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.CustomSystem]))
                {
                    // The service returns one system object, wrapped in a one-element array so the
                    // table has a single row.
                    DataTable systemTable = Utility.CreateMappedDataTable(new[] { service.GetSystemByGroup(parameters, m_reportStatisticGroups, m_reportLanguage) }, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.CustomSystem], systemTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.CustomSystem], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.Voicemail]))
                {
                    // The voicemail query takes no statistic groups; like the system query, it
                    // yields a single-row table.
                    DataTable voicemailTable = Utility.CreateMappedDataTable(new[] { service.GetVoicemailByGroup(parameters, m_reportLanguage) }, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Voicemail], voicemailTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.Voicemail], new DataTable()));
                }

                if (referencedDataSets.Contains(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTag]))
                {
                    voicemailTags = service.GetVoicemailTagsByGroup(parameters, m_reportStatisticGroups, m_reportLanguage);
                    if (voicemailTags != null && voicemailTags.Length > 0 && voicemailTags[0].L)
                    {
                        restrictedDataSets.Append(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTag]);
                        restrictedDataSets.Append(", ");
                    }
                    voicemailTagTable = Utility.CreateMappedDataTable(voicemailTags, culture, new string[0], new string[0]);
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTag], voicemailTagTable));
                }
                else
                {
                    m_reportDoc.DataSources.Add(new ReportDataSource(DatasetMappings.DataSetNameMapping[DataSets.VoicemailTag], new DataTable()));
                }
            }
            finally
            {
                // Close Proxy.
                if (service != null)
                {
                    // A faulted WCF channel cannot be closed cleanly, so it is aborted; otherwise
                    // it is closed unless already closed, then disposed.
                    if (service.State == CommunicationState.Faulted)
                    {
                        service.Abort();
                    }
                    else if (service.State != CommunicationState.Closed)
                    {
                        ((ICommunicationObject)service).Close();
                    }
                    service.Dispose();
                }
            }

            // Add Parameters.
            List<ReportParameter> reportParameters = new List<ReportParameter>();
            // The sortable "s" format gives the yyyy-MM-ddTHH:mm:ss form, independent of the
            // server's culture.
            ReportParameter reportParameter = new ReportParameter(REPORT_PARAMETER_START_DATE, reportSavedParamaters.StartDate.ToString("s"));
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_END_DATE, reportSavedParamaters.EndDate.ToString("s"));
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_START_HOURS, reportSavedParamaters.StartTime);
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_END_HOURS, reportSavedParamaters.EndTime);
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_INCLUDE_SATURDAYS, reportSavedParamaters.IncludeSaturdays.ToString());
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_INCLUDE_SUNDAYS, reportSavedParamaters.IncludeSundays.ToString());
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_INCLUDE_INTERNAL_CALLS, reportSavedParamaters.IncludeInternal.ToString());
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_ANSWER_THRESHOLD, reportSavedParamaters.ASAThreshold.ToString());
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_LOST_THRESHOLD, reportSavedParamaters.LostCallThreshold.ToString());
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_LANGUAGE, m_reportLanguage);
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_REPORT_NAME, reportSavedParamaters.CustomReportName);
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_TEMPLATE_NAME, reportDisplayName);
            reportParameters.Add(reportParameter);
            reportParameter = new ReportParameter(REPORT_PARAMETER_SUPERVISOR_NAME, userDisplayName);
            reportParameters.Add(reportParameter);

            // For backwards compatibility (as this parameter was seen late in WebRC6).
            if (reportParser.HasParameter(REPORT_PARAMETER_MIN_TALK_THRESHOLD))
            {
                // SetParameters rejects names the report does not declare, so both talk thresholds
                // are added only when the report file declares MinTalkThreshold.
                reportParameter = new ReportParameter(REPORT_PARAMETER_MIN_TALK_THRESHOLD, reportSavedParamaters.MinTalkTime.ToString());
                reportParameters.Add(reportParameter);
                reportParameter = new ReportParameter(REPORT_PARAMETER_MAX_TALK_THRESHOLD, reportSavedParamaters.MaxTalkTime.ToString());
                reportParameters.Add(reportParameter);
            }

            // Any parameter that is declared but unset, or set to an invalid value, leaves the
            // report not ready; the check below turns that into a failure.
            m_reportDoc.SetParameters(reportParameters);

            // Throwing here ends the attempt as Failed through ExecuteTask's general catch.
            if (!m_reportDoc.IsReadyForRendering)
            {
                throw new ApplicationException("Export report is not ready for rendering");
            }

            // Every failure path throws, so callers only ever see true.
            return true;
        }

        /// <summary>
        /// Builds a channel to the reporting web service for one GenerateReport call;
        /// GenerateReport closes or aborts it in its finally block.
        /// </summary>
        private static CustomReportingSoapChannel CreateCustomReporting()
        {
            string customReportingServiceURL = CUSTOM_REPORTING_SERVICE_URL_DEFAULT;

            if (ConfigurationManager.AppSettings["CustomReportingWebServiceAddress"] != null)
            {
                customReportingServiceURL = ConfigurationManager.AppSettings["CustomReportingWebServiceAddress"];
            }

            var endpointAddress = new EndpointAddress(customReportingServiceURL);

            // Message and buffer limits are raised to the maximum because the dataset arrays can
            // be very large.
            var basicHttpBinding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue,
            };

            var channelFactory = new ChannelFactory<CustomReportingSoapChannel>(
                basicHttpBinding,
                endpointAddress);

            // Without this, large result arrays could exceed the serializer's default limit on
            // objects per message.
            foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>()
                    as DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {                    
                    // Ensure items in the object graph are not limited
                    dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }

        
            // Create the web service client
            CustomReportingSoapChannel service = channelFactory.CreateChannel();

            XmlDictionaryReaderQuotas readerQuotas = XmlDictionaryReaderQuotas.Max;
            basicHttpBinding.ReaderQuotas = readerQuotas;
        
            // Determine the timeout value from the configuration file, using a default for unspecified
            // and invalid values
            int serviceTimeout = CUSTOM_REPORTING_SERVICE_TIMEOUT_MS_DEFAULT;
            if (ConfigurationManager.AppSettings["CustomReportingMethodTimeoutMs"] != null)
            {
                serviceTimeout = int.Parse(ConfigurationManager.AppSettings["CustomReportingMethodTimeoutMs"]);                
            }

            // Set the timeout on the web service proxy - a long timeout is beneficial here because we can wait
            // for the web service without having to overlap it with another ongoing scheduled report processing.
            TimeSpan timeout = TimeSpan.FromMilliseconds(serviceTimeout);
            // A call running longer than this throws TimeoutException, which triggers the retry
            // path; a non-numeric setting throws in int.Parse and fails the attempt instead.
            service.OperationTimeout = timeout;

            // The caller owns the channel and must close or abort it.
            return service;
        }

        /// <summary>
        /// Exports the specifies LocalReport to various Formats.
        /// </summary>
        /// <returns>true if the command executes success</returns>
        private bool ExportReport()
        {
            // Renders the finished report in the schedule's export format into a new temp file
            // whose path is kept in m_exportedReportFileName for printing, email, comparison and
            // later deletion.
            Warning[] warnings;
            string[] streamIds;
            string mimeType;
            string encoding;
            string fileNameExtension;
            string exportDeviceInfo;

            // Device info is chosen by format, while the renderer name below is the enum member's
            // name, so the enum names must match the renderer names LocalReport accepts.
            switch ((ReportExportFormats)m_schedule.ExportFormat)
            {
                case ReportExportFormats.Pdf:
                default:
                    exportDeviceInfo = EXPORT_DEVICE_INFO_PDF;
                    break;
                case ReportExportFormats.Word:
                    exportDeviceInfo = EXPORT_DEVICE_INFO_WORD;
                    break;
                case ReportExportFormats.Excel:
                    exportDeviceInfo = EXPORT_DEVICE_INFO_EXCEL;
                    break;
                case ReportExportFormats.TIFF:
                    exportDeviceInfo = EXPORT_DEVICE_INFO_TIFF;
                    break;
            }

            // This render is the first point at which report expressions are evaluated with the
            // real data, so errors in the report definition surface here as exceptions.
            byte[] bytes = m_reportDoc.Render(
                ((ReportExportFormats)m_schedule.ExportFormat).ToString(),
                exportDeviceInfo,
                out mimeType,
                out encoding,
                out fileNameExtension,
                out streamIds,
                out warnings);

            if (bytes != null)
            {
                string exportedReportFileName = GetTempFilePath();
                // CreateNew fails if the file already exists, which the GUID name makes unlikely.
                FileTransfer.WriteFile(bytes, exportedReportFileName, FileMode.CreateNew);

                // Set only after the write succeeds, so DeleteTempFiles and SendEmail never refer
                // to a path that was not written.
                m_exportedReportFileName = exportedReportFileName;
            }
            else
            {
                //Event Log Error: Local report export returned no export document 
                throw new ApplicationException("Local report export returned no export document");
            }

            // Every failure throws, so this is the only return.
            return true;
        }

        /// <summary>
        /// Get Temporary storge path.
        /// </summary>
        /// <returns>Temp file path string</returns>
        private string GetTempFilePath()
        {
            // Returns an empty string when the executable folder cannot be found or anything
            // throws; the error is only logged, and callers then fail on the empty path.
            string filePath = string.Empty;
            try
            {
                //Get the relative path from the executable to the temporary folder where the temporary files needs 
                //to stored and create the directory if its missing
                string executableFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (!string.IsNullOrEmpty(executableFolder))
                {
                    // TempFilesStoragePath may be relative to the executable or absolute; the
                    // default is the TempReports subfolder.
                    if (ConfigurationManager.AppSettings["TempFilesStoragePath"] != null)
                    {
                        executableFolder = Path.Combine(executableFolder, ConfigurationManager.AppSettings["TempFilesStoragePath"]);
                    }
                    else
                    {
                        executableFolder = Path.Combine(executableFolder, m_defaultTempFilesStoragePath);
                    }

                    // Creates the folder on first use so the copy and render can write into it.
                    if (!Directory.Exists(executableFolder))
                    {
                        Directory.CreateDirectory(executableFolder);
                    }

                    //Construct the temporay file Name
                    string fileName = Guid.NewGuid().ToString();
                    string fileExt;

                    // The extension follows the export format for every caller, including the copy
                    // of the report definition, and unknown formats get .pdf.
                    switch ((ReportExportFormats)m_schedule.ExportFormat)
                    {
                        case ReportExportFormats.Pdf:
                        default:
                            fileExt = ".pdf";
                            break;
                        case ReportExportFormats.Word:
                            fileExt = ".doc";
                            break;
                        case ReportExportFormats.Excel:
                            fileExt = ".xls";
                            break;
                        case ReportExportFormats.TIFF:
                            fileExt = ".tif";
                            break;
                    }

                    // For example, a PDF export gets a GUID followed by .pdf in the temp folder.
                    filePath = Path.Combine(executableFolder, fileName + fileExt);
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception information
                WriteEventLog("GetTempFilepath() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            // Each call makes a new GUID, so the report copy and the export never share a path.
            return filePath;
        }

        /// <summary>
        /// Sets the date/times of the specified ReportSavedParameters the last period of time
        /// specified by the ScheduledReportProperties it also contains.
        /// </summary>
        /// <param name="reportSavedParamaters">The ReportSavedParameters whose date/times to change.</param>
        private void SetReportPeriod(ReportSavedParameters reportSavedParamaters)
        {
            // Rewrites the Start and End dates on the passed parameter set from today and the
            // schedule's period settings; any other ReportPeriod value leaves the saved dates as
            // they are, and exceptions are only logged.
            try
            {
                // Get the report period from scheduler report properties
                switch (reportSavedParamaters.scheduledReportProperties.ReportPeriod)
                {
                    case 0:   // Day                        
                        // A count of 1 or less is treated as a single day: today if the current
                        // day is included, otherwise yesterday.
                        if (1 >= reportSavedParamaters.scheduledReportProperties.ReportPeriodCount)
                        {
                            if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                reportSavedParamaters.StartDate = m_today;
                                reportSavedParamaters.EndDate = m_today;
                            }
                            else if (false == reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                reportSavedParamaters.StartDate = m_today.AddDays(-1);
                                reportSavedParamaters.EndDate = m_today.AddDays(-1);
                            }
                        }
                        else if (1 < reportSavedParamaters.scheduledReportProperties.ReportPeriodCount) 
                        {
                            if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                // For a count of 3 with today on day 10: start is day 8 and end is
                                // day 10, three days including today.
                                reportSavedParamaters.StartDate = m_today.AddDays(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount + 1);
                                reportSavedParamaters.EndDate = m_today;
                            }
                            else if (false == reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                // For a count of 3 with today on day 10: start is day 7 and end is
                                // day 9, the three whole days before today.
                                reportSavedParamaters.StartDate = m_today.AddDays(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount);
                                reportSavedParamaters.EndDate = m_today.AddDays(-1);
                            }
                        }
                        break;
                    case 1:  // Week
                        if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            // For a count of 2, start is today minus 13 days and end is today,
                            // giving 14 days that include today.
                            reportSavedParamaters.StartDate = m_today.AddDays((-7 * reportSavedParamaters.scheduledReportProperties.ReportPeriodCount) + 1);
                            reportSavedParamaters.EndDate = m_today;
                        }
                        else if (false == reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            // For a count of 2, start is today minus 14 days and end is yesterday,
                            // giving the 14 days before today.
                            reportSavedParamaters.StartDate = m_today.AddDays(-7 * reportSavedParamaters.scheduledReportProperties.ReportPeriodCount);
                            reportSavedParamaters.EndDate = m_today.AddDays(-1);
                        }
                        break;
                    case 2:  // Month
                        // Get the previous whole month from today.
                        //
                        int day = m_today.Day;
                        day -= 1;
                        // Moves back to the first day of the current month, e.g. day 15 minus 14
                        // days gives day 1.
                        DateTime today_wholeMonth = m_today.AddDays(-day);

                        if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            if (1 >= reportSavedParamaters.scheduledReportProperties.ReportPeriodCount)
                            {
                                reportSavedParamaters.StartDate = today_wholeMonth;
                                reportSavedParamaters.EndDate = m_today;
                            }
                            else if (1 < reportSavedParamaters.scheduledReportProperties.ReportPeriodCount)
                            {
                                // For a count of 3 with today on day 15: start is day 1 two months
                                // back and end is today, covering three months counting the
                                // current partial one.
                                reportSavedParamaters.StartDate = today_wholeMonth.AddMonths(- reportSavedParamaters.scheduledReportProperties.ReportPeriodCount + 1);
                                reportSavedParamaters.EndDate = m_today;
                            }
                        }
                        else if (false == reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            // For a count of 2: start is day 1 two months back and end is the last
                            // day of the previous month, covering two whole months and excluding
                            // the current one.
                            reportSavedParamaters.StartDate = today_wholeMonth.AddMonths(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount);
                            reportSavedParamaters.EndDate = today_wholeMonth.AddDays(-1);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception Information
                WriteEventLog("SetReportPeriod() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Get next run date of scheduled reports based on schedule fequency
        /// If daily skip to weekend days according to weekends checkbox
        /// </summary>
        /// <returns></returns>
        private DateTime GetNextRunDate()
        {
            // The next run is one period after the schedule's stored start time, not after now; a
            // start time that cannot be parsed throws before the try and fails UpdateDatabase.
            DateTime startTime = DateTime.Parse(m_schedule.StartTime);
            try
            {
                // Daily adds one day, weekly seven days and monthly one calendar month;
                // Unscheduled and any other value return the start time unchanged.
                switch (m_schedule.Frequency)
                {
                    case (int)TriggerFrequencies.Daily:
                        startTime = startTime.AddDays(1);
                        break;
                    case (int)TriggerFrequencies.Weekly:
                        startTime = startTime.AddDays(7);
                        break;
                    case (int)TriggerFrequencies.Monthly:
                        startTime = startTime.AddMonths(1);
                        break;
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception Information
                WriteEventLog("GetNextRunDate() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return startTime;
        }

        /// <summary>
        /// Renders the specified report to a print job.
        /// </summary>
        /// <returns>true if the command executes successfully.</returns>
        private bool PrintReport()
        {
            // Renders the report as EMF pages into m_pages and sends them to the schedule's
            // printer through PrintDocument; it returns false when the printer settings are
            // invalid, when no pages were produced, or when anything throws.
            bool printSuccess = false;
            try
            {
                ReportPageSettings reportPageSettings = m_reportDoc.GetDefaultPageSettings();
                m_pageSettings = new PageSettings();
                m_pageSettings.PaperSize = reportPageSettings.PaperSize;
                m_pageSettings.Margins = reportPageSettings.Margins;
                m_pageSettings.Landscape = reportPageSettings.IsLandscape;
                // The copy count is cast to short because PrinterSettings.Copies is a short.
                m_pageSettings.PrinterSettings.Copies = (short)m_schedule.PrintNoOfCopies;
                m_pageSettings.PrinterSettings.PrinterName = m_schedule.PrinterName;

                // An unknown printer name makes the settings invalid, and the method returns false
                // without rendering.
                if (m_pageSettings.PrinterSettings.IsValid)
                {
                    string deviceInfo = CreateEMFDeviceInfo();

                    Warning[] warnings;
                    // Each rendered page calls LocalReportCreateStreamCallback, which adds a fresh
                    // memory stream to m_pages.
                    m_reportDoc.Render("IMAGE", deviceInfo, LocalReportCreateStreamCallback, out warnings);

                    if (m_pages != null && m_pages.Count > 0)
                    {
                        foreach (Stream pageData in m_pages)
                        {
                            // Rendering leaves each stream at its end, so positions are rewound
                            // before the Metafile constructor reads them.
                            pageData.Position = 0;
                        }
                        m_printPageIndex = 0;

                        var printDocument = new PrintDocument();
                        printDocument.DefaultPageSettings = m_pageSettings;
                        printDocument.PrinterSettings = m_pageSettings.PrinterSettings;
                        printDocument.DocumentName = m_reportName;
                        printDocument.PrintPage += PrintPage;
                        // Print raises PrintPage once per page until HasMorePages is false, so
                        // m_printPageIndex must start at zero.
                        printDocument.Print();

                        printSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception Information
                WriteEventLog("PrintReport() Exception: " + ex.ToString(), EventLogEntryType.Error);
                printSuccess = false;
            }

            return printSuccess;
        }

        /// <summary>
        /// Returns individual pages of data in order.
        /// </summary>
        /// <param name="sender">Object sending the print page event.</param>
        /// <param name="ev">Arguments associated with the printing page event.</param>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            // Draws the current page's EMF stream scaled to the full page bounds.
            var pageImage = new Metafile(m_pages[m_printPageIndex]);
            ev.Graphics.DrawImage(pageImage, ev.PageBounds);
            m_printPageIndex++;
            // For three pages, the calls leave the index at 1, 2 and 3, and HasMorePages is true,
            // true, then false.
            ev.HasMorePages = (m_printPageIndex < m_pages.Count);
        }

        /// <summary>
        /// Callback method for the local report. Returns a creation stream for a particular
        /// logical report page.
        /// </summary>
        /// <param name="name">The name of the stream to be created.</param>
        /// <param name="extension">The suggested file name extension for this stream.</param>
        /// <param name="encoding">The encoding of the stream to be created.</param>
        /// <param name="mimeType">The MIME type of the stream to be created.</param>
        /// <param name="willSeek">Indicates whether the creation provider will seek on the newly created stream.</param>
        /// <returns>A stream that can be used to write data for this page.</returns>
        private Stream LocalReportCreateStreamCallback
            (string name, string extension, Encoding encoding, string mimeType, bool willSeek)
        {
            // The list is created lazily and kept, so its streams persist until the finally block
            // in ExecuteScheduledReportTask disposes them.
            if (m_pages == null)
            {
                m_pages = new List<Stream>();
            }

            var pageData = new MemoryStream();
            m_pages.Add(pageData);
            return pageData;
        }

        /// <summary>
        /// Creates a new device information string for the EMF created during printing.
        /// </summary>
        /// <returns>An EMF stream</returns>
        private string CreateEMFDeviceInfo()
        {
            // Describes the EMF page size and margins from m_pageSettings in inches, so
            // PrintReport must set m_pageSettings first.
            PaperSize paperSize = m_pageSettings.PaperSize;
            Margins margins = m_pageSettings.Margins;

            int printWidth;
            int printHeight;

            // PaperSize is always portrait, so landscape swaps width and height; a portrait 850 by
            // 1100 paper then renders 11in wide and 8.5in high.
            if (m_pageSettings.Landscape)
            {
                printWidth = paperSize.Height;
                printHeight = paperSize.Width;
            }
            else
            {
                printHeight = paperSize.Height;
                printWidth = paperSize.Width;
            }

            // The device info string defines the page range to print as well as the size of the page - see
            // http://msdn.microsoft.com/en-us/library/aa337084.aspx, but this method uses some additional
            // suggestions from a similar print process.
            CultureInfo invariantCulture = CultureInfo.InvariantCulture;
            string deviceInfo = 
                "<DeviceInfo><OutputFormat>emf</OutputFormat><StartPage>0</StartPage><EndPage>0</EndPage>" +
                "<MarginTop>{0}</MarginTop><MarginLeft>{1}</MarginLeft><MarginRight>{2}</MarginRight>" + 
                "<MarginBottom>{3}</MarginBottom><PageHeight>{4}</PageHeight><PageWidth>{5}</PageWidth></DeviceInfo>";

            // Formatting with the invariant culture keeps a dot as the decimal separator, which
            // the device info XML needs regardless of server locale.
            string formattedDeviceInfo = string.Format(
                    invariantCulture,
                    deviceInfo,
                    ToInches(margins.Top),
                    ToInches(margins.Left),
                    ToInches(margins.Right),
                    ToInches(margins.Bottom),
                    ToInches(printHeight),
                    ToInches(printWidth));

            return formattedDeviceInfo;
        }

        /// <summary>
        /// Converts a measure in 100s if in inch to a string measure of inches.
        /// </summary>
        /// <param name="hundrethsOfInch">The standard measurement in inches multiplied by 100.</param>
        /// <returns>Returns a string measurement in inches.</returns>
        private static string ToInches(int hundrethsOfInch)
        {
            // Divides hundredths of an inch by 100 with invariant formatting, e.g. 75 gives 0.75in
            // and 850 gives 8.5in.
            return (hundrethsOfInch / 100.0).ToString(CultureInfo.InvariantCulture) + "in";
        }

        /// <summary>
        /// Refers to a SMTP email server to send a file as an attachment to email recepients.
        /// </summary>
        /// <param name="restrictedDataSets">List of all dataset Names where the</param>
        /// <returns>true if the email sends success.</returns>
        private bool SendEmail(StringBuilder restrictedDataSets)
        {
            // Builds the SMTP configuration from system settings, localizes the subject and body,
            // and sends the exported file to the schedule's recipients; it returns false only when
            // something throws.
            bool sendSuccess = false;
            try
            {
                if (!string.IsNullOrEmpty(m_schedule.EmailList))
                {
                    // Credentials are stored per server, keyed by the upper-case machine name, so
                    // each scheduler host can use its own SMTP account.
                    string localMachineName = Environment.MachineName.ToUpper();
                    var emailConfig = new SMTPEmailConfiguration(true);
                    string emailUserIdKey = null;
                    string emailPasswordKey = null;

                    // Collect SMTP Server Configuration.
                    IEnumerable<SystemSetting> SMTPSettings = m_settingDataAccessObj.GetSystemSettings();

                    // The continue statements skip the credential checks for the four shared
                    // settings; empty setting values are ignored entirely.
                    foreach (var setting in SMTPSettings)
                    {
                        if (!string.IsNullOrEmpty(setting.SettingValue))
                        {
                            switch (setting.SettingName)
                            {
                                case "SMTPHost":
                                    emailConfig.SmtpServerHostname = setting.SettingValue;
                                    continue;
                                case "SMTPPort":
                                    emailConfig.SmtpServerPort = int.Parse(setting.SettingValue);
                                    continue;
                                case "SMTPOriginatorName":
                                    emailConfig.OriginatorName = setting.SettingValue;
                                    continue;
                                case "SMTPOriginatorEmail":
                                    emailConfig.OriginatorSmtpAddress = setting.SettingValue;
                                    continue;
                            }

                            // Equals is case-sensitive, so the stored key must also use the
                            // upper-case machine name.
                            if (setting.SettingName.Equals("SMTPUsername_" + localMachineName))
                            {
                                emailUserIdKey = setting.SettingValue;
                            }
                            else if (setting.SettingName.Equals("SMTPPassword_" + localMachineName))
                            {
                                emailPasswordKey = setting.SettingValue;
                            }
                        }
                    }

                    // With no per-machine username, no credentials are set on the manager.
                    EmailManager emailManager = new EmailManager(emailConfig);

                    // The username is set before the password is decrypted; a decryption failure
                    // then clears it again.
                    if (!string.IsNullOrEmpty(emailUserIdKey))
                    {
                        // Use basic authentication (userId/Password).
                        emailManager.Username = emailUserIdKey;

                        // Get clear text password. Use exception for the error case as we anticipate it happening once
                        // each migration of the database as the SMTP Password needs resetting.
                        //
                        if (!string.IsNullOrEmpty(emailPasswordKey))
                        {
                            try
                            {
                                // The decrypted text is moved into a secure string, and
                                // SecureClearString is then called on the plain copy.
                                string clearTextPassword = SecureDataManager.Unprotect(emailPasswordKey);
                                emailManager.ClearTextPassword = SecurityCommon.CreateSecureString(clearTextPassword);
                                SecurityCommon.SecureClearString(clearTextPassword);
                            }
                            catch (Exception)
                            {
                                // Due to problem with decrypting please set password to empty.
                                emailManager.Username = string.Empty;
                            }
                        }
                        else
                        {
                            // Use empty password.
                            emailManager.ClearTextPassword = SecurityCommon.CreateSecureString(string.Empty);
                        }
                    }

                    string msgSubject = string.Empty;
                    string msgBody = string.Empty;

                    // Get the culture specific header text. Attempt to find a setting for the current
                    // culture, but failing that try the base language.
                    if (ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_reportLanguage] != null
                        && ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_reportLanguage] != null)
                    {
                        // {1} in the subject is replaced by the saved report name; if neither
                        // language has both keys, the subject and body stay empty.
                        msgBody = ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_reportLanguage];
                        msgSubject = ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey +  m_reportLanguage];
                        msgSubject = msgSubject.Replace("{1}", m_reportName);
                    }
                    else if (ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_baseLanguage] != null
                        && ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_baseLanguage] != null)
                    {
                        msgBody = ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_baseLanguage];
                        msgSubject = ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_baseLanguage];
                        msgSubject = msgSubject.Replace("{1}", m_reportName);
                    }

                    // The body's {0} placeholder receives the capped-dataset warning, or is
                    // removed when no dataset was capped.
                    if (restrictedDataSets != null && restrictedDataSets.Length > 0)
                    {
                        // Insert the warning text of error details (where present) about truncated datasets due to exceeding the threshold size
                        string dataSetCappedWarning = DATASET_CAPPED_WARNING_DEFAULT;
                        if (ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_reportLanguage] != null)
                        {
                            dataSetCappedWarning = ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_reportLanguage];
                        }
                        else if (ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_baseLanguage] != null)
                        {
                            dataSetCappedWarning = ConfigurationManager.AppSettings[m_dataSetCappedWarningSettingKey + m_baseLanguage];
                        }

                        string restrictedDataSetNames = restrictedDataSets.ToString();

                        // The leading space separates the warning from preceding body text; the
                        // Substring drops the trailing comma and space from the collected names.
                        string warningText = " " + dataSetCappedWarning + " '" + Convert.ToString(m_maxDatasetSize) + "' : " +
                                            restrictedDataSetNames.Substring(0, restrictedDataSetNames.Length - 2);

                        msgBody = msgBody.Replace("{0}", warningText);
                    }
                    else
                    {
                        // Clear any place holder warning text
                        msgBody = msgBody.Replace("{0}", string.Empty);
                    }

                    // Sends the SMTP Email Message
                    emailManager.Send(msgSubject, msgBody, EmailManager.EmailFormat.Text, m_schedule.EmailList.Split(','), m_exportedReportFileName, m_reportName + Path.GetExtension(m_exportedReportFileName), null, null);
                    // Recipients come from splitting the list on commas, and the attachment is
                    // named after the saved report with the export's extension, e.g. a report name
                    // followed by .pdf.
                    sendSuccess = true;
                }
                else
                {
                    // An empty email list counts as success, so nothing is flagged.
                    sendSuccess = true;
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception information
                WriteEventLog("SendEmail() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return sendSuccess;
        }

        /// <summary>
        /// Update the database with successful execution.
        /// </summary>
        private void UpdateDatabase(bool printSuccess, bool emailSuccess, bool processingSuccess, bool processingTimeout)
        {
            // Stores the last and next run dates on the saved parameter set and adds a last-run
            // record whose success code combines the outcome flags; errors are only logged.
            try
            {
                // Get the parameter set associated with the scheduled report properties.
                ReportSavedParameters reportSavedParamaters = m_parameterDataAccessObj.LoadSavedParameterSet(m_schedule.ReportParamaterID, m_schedule.UserID);

                if (reportSavedParamaters != null)
                {
                    // Update the parameter set with the most recent execution transaction and the next run date.
                    DateTime lastExecuted = DateTime.Now;
                    reportSavedParamaters.LastRunDate = lastExecuted;
                    // GetNextRunDate runs inside the try, so an unparsable schedule start time
                    // aborts this whole update.
                    reportSavedParamaters.NextRunDate = GetNextRunDate();
                    m_parameterDataAccessObj.UpdateReportParameters(reportSavedParamaters);

                    //Update the LastRunReport.
                    var lastRunReport = new LastRunReport
                    {
                        LastRunDate = lastExecuted,
                        UserID = m_schedule.UserID,
                        ReportName = reportSavedParamaters.SavedReportName,
                        ReportScheduleType = ScheduledReportType.Custom
                    };

                    lastRunReport.TaskType = MaintenanceType.ExecuteCustomReportScheduler;

                    // Zero means full success; the flags below are OR-ed together.
                    ScheduledReportSuccessCode success = 0;

                    if (!processingSuccess)
                    {
                        // Processing failures record only Timeout or Failed; print and email flags
                        // are not checked in that case.
                        if (processingTimeout)
                        {
                            success |= ScheduledReportSuccessCode.Timeout;
                        }
                        else
                        {
                            success |= ScheduledReportSuccessCode.Failed;
                        }
                    }
                    else
                    {
                        // Both flags can be set together, e.g. a failed print and a failed email
                        // give PrintFailed | EmailFailed.
                        if (!string.IsNullOrEmpty(m_schedule.PrinterName) && !printSuccess)
                        {
                            success |= ScheduledReportSuccessCode.PrintFailed;
                        }

                        if (!string.IsNullOrEmpty(m_schedule.EmailList) && !emailSuccess)
                        {
                            success |= ScheduledReportSuccessCode.EmailFailed;
                        }
                    }

                    lastRunReport.SuccessCode = success;
                    // The last-run record uses the same timestamp as LastRunDate, so the two
                    // entries match.
                    m_parameterDataAccessObj.AddLastRunReports(lastRunReport);
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception Information
                WriteEventLog("UpdateDatabase() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Delete all 'older' custom reports.
        /// </summary>
        private void DeleteTempFiles()
        {
            // Removes only the rendered export; the report definition copy is deleted separately
            // in ExecuteScheduledReportTask's finally block.
            try
            {
                bool deleteTempFiles = true;

                if (ConfigurationManager.AppSettings["DeleteTempFiles"] != null)
                {
                    // Convert.ToBoolean accepts only true or false (in any case); any other text
                    // throws, is logged, and the file is kept.
                    deleteTempFiles = Convert.ToBoolean(ConfigurationManager.AppSettings["DeleteTempFiles"]);
                }

                // The path is cleared after deletion so that a second call does nothing.
                if (deleteTempFiles && !string.IsNullOrEmpty(m_exportedReportFileName) && File.Exists(m_exportedReportFileName))
                {
                    File.Delete(m_exportedReportFileName);
                    m_exportedReportFileName = null;
                }
            }
            catch (Exception ex)
            {
                //Event Log Error: Exception Information
                WriteEventLog("DeleteTempFiles() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }
        }       

        /// <summary>
        /// For automation runs, copies the Excel export next to the executable as the report ID
        /// with .xls, and compares it with a Master_ file of the same ID when one exists.
        /// </summary>
        private void CompareFiles()
        {
            string executableFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (!string.IsNullOrEmpty(executableFolder))
            {
                // Overwrite is allowed so repeated automation runs replace the previous output.
                string newFilePath = Path.Combine(executableFolder, ScheduledReportID.ToString() + ".xls");

                File.Copy(m_exportedReportFileName, newFilePath, true);

                string actualFilePath = Path.Combine(executableFolder, "Master_" + ScheduledReportID.ToString() + ".xls");

                // Without a master file no comparison is made and no difference file is written.
                if (File.Exists(actualFilePath))
                {
                    string difference = ExcelComparer.CompareExcelSheets(newFilePath, actualFilePath);

                    string differenceFilePath = Path.Combine(executableFolder, ScheduledReportID.ToString() + ".txt");

                    // The difference text goes to the report ID with .txt, and File.CreateText
                    // replaces any earlier result.
                    using (StreamWriter sw = File.CreateText(differenceFilePath))
                    {
                        sw.Write(difference);
                        sw.Close();
                    }
                }
            }
        }


        #endregion
    }
}
