/*
 * Runs one scheduled report from start to finish. It reads the schedule and saved parameters from
 * the historical reporting service, works out the date range, downloads the report template into a
 * temp .rpt file and loads it into a Crystal Reports ReportDocument. It then exports the report
 * and either prints and emails it, or, in automation mode, compares it with a master file.
 * ExecuteScheduledReportTask is the entry point: it retries ExecuteTask on service timeouts, then
 * records the outcome through UpdateDatabase and disposes the service agents, so an instance
 * serves one run. Instance fields carry state between the steps: m_schedule and the temp paths are
 * written by the fetch and export steps and read by printing, email, recording and cleanup.
 */
using System;
using System.IO;
using System.Threading;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Reflection;
using System.Configuration;
using System.Security;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

using Galdevia.SBCC.Security;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using CCRCustomReportSchedulerTask;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using ReportPeriods = Galdevia.SBCC.Services.BusinessLogic.Entities.ReportPeriods;
using ScheduleFrequency = Galdevia.SBCC.Services.BusinessLogic.Entities.ScheduleFrequency;

namespace Galdevia.SBCC.ReportSchedulerTask
{
    partial class ExecuteScheduledTask
    {
        #region Constant Definitions

        /// <summary>
        /// Shared by every instance; the constructor passes these with the usernames below to the
        /// service agents, and the historical pair is used for both the queue-size probe and the
        /// main agent.
        /// </summary>
        private static readonly SecureString m_historicalServicePassword = SecurityCommon.CreateSecureString("<HISTORICAL_SERVICE_PASSWORD>");
        private static readonly SecureString m_managementServicePassword = SecurityCommon.CreateSecureString("<MANAGEMENT_SERVICE_PASSWORD>");

        private const string m_historicalServiceUsername = "<HISTORICAL_SERVICE_USERNAME>";
        private const string m_managementServiceUsername = "<MANAGEMENT_SERVICE_USERNAME>";

        /// <summary>
        /// App-setting keys. TempFilesStoragePath is combined with the executable's folder in
        /// GetTempFilePath; DeleteTempFiles is read by DeleteTempFiles, which deletes when the key
        /// is absent.
        /// </summary>
        private const string m_tempFilesStoragePathSettingKey = "TempFilesStoragePath";
        private const string m_deleteTempFilesSettingKey = "DeleteTempFiles";

        /// <summary>
        /// Prefixes that SendEmail joins with a language tag to form setting keys, e.g.
        /// "EmailSubjectText:" + "fr-FR" gives "EmailSubjectText:fr-FR".
        /// </summary>
        private const string m_smtpEmailBodyTextSettingKey = "EmailBodyText:";
        private const string m_smtpEmailSubjectTextSettingKey = "EmailSubjectText:";

        // default web method timeout in milliseconds for scheduled task - slow performance seen with 5 min default
        private const int m_historicalTimeoutMs = 4200000;
        /// <summary>
        /// 300000 ms is 5 minutes and applies to the queue-size probe and the management agent; the
        /// historical base of 4200000 ms (70 minutes) is scaled by queue size in the constructor.
        /// </summary>
        private const int m_webMethodTimeoutMs = 300000;

        // retry attempt settings
        private const int m_retryDelayMs = 60000;
        /// <summary>
        /// Up to three ExecuteTask attempts in total; only timeouts use up an attempt, and the
        /// delay cap of 60000 ms bounds the random wait between them.
        /// </summary>
        private const int m_retries = 3;

        /// <summary>
        /// Relative to the executable's folder; used only when TempFilesStoragePath is not
        /// configured.
        /// </summary>
        private const string m_defaultTempFilesStoragePath = "TempReports";
        /// <summary>
        /// Language suffix SendEmail falls back to when no email text exists for the report's own
        /// language.
        /// </summary>
        private const string m_baseLanguage = "en-US";

        #endregion

        #region Variable Declarations

        /// <summary>
        /// Null until ExecuteTask fetches the schedule; the finally block in
        /// ExecuteScheduledReportTask skips UpdateDatabase while it is still null, so a run that
        /// never got a schedule records nothing.
        /// </summary>
        private ScheduledReport m_schedule = null;
        /// <summary>
        /// Created anew in ExecuteScheduledReportTask, loaded from the downloaded .rpt in
        /// ExecuteTask, then exported and printed from.
        /// </summary>
        private ReportDocument m_reportDoc = null;

        /// <summary>
        /// Both set in ExecuteTask from the saved parameters; SendEmail uses the language to choose
        /// localized text and the name for the subject placeholder and attachment name.
        /// </summary>
        private string m_reportLanguage;
        private string m_reportName;
        /// <summary>
        /// Built in the constructor and disposed at the end of ExecuteScheduledReportTask, so they
        /// are not usable for a second run on the same instance.
        /// </summary>
        private readonly HistoricalReportingServiceAgent m_historicalReportingService = null;
        private readonly ManagementServiceAgent m_managementService = null;
        /// <summary>
        /// Captured once at construction, so every date calculation and the weekend check use the
        /// date the object was created, not the moment ExecuteTask runs.
        /// </summary>
        private readonly DateTime m_today;
        /// <summary>
        /// Temp paths removed by DeleteTempFiles: the exported file (attachment and comparison
        /// source), the file handed to the external print program, the HTML export folder (set only
        /// for HTML exports) and the downloaded .rpt template.
        /// </summary>
        private string m_exportedReportFileName = string.Empty;
        private string m_exportedAdobeReportFileName = string.Empty;
        private string m_exportedFolderName = string.Empty;
        private string m_savedReportFileName = string.Empty;

        #endregion

        #region Enumerations

        /// <summary>
        /// Timeout is the only result that causes another attempt; Skipped means the weekday rule
        /// excluded today and no run record is written.
        /// </summary>
        private enum ExecuteResult
        {
            Processed,
            Timeout,
            Skipped,
            Failed
        }
        # endregion

        #region Constructor - Public

        /// <summary>
        /// Makes a service call during construction: it asks the historical service for its report
        /// connection queue size to scale the main agent's timeout.
        /// </summary>
        public ExecuteScheduledTask()
        {
            // A configured HistoricalReportingMethodTimeoutMs replaces the base; int.Parse throws
            // on a non-numeric value, and that exception leaves the constructor.
            int historicalTimeoutMs = m_historicalTimeoutMs;
            if (ConfigurationManager.AppSettings["HistoricalReportingMethodTimeoutMs"] != null)
            {
                historicalTimeoutMs = int.Parse(ConfigurationManager.AppSettings["HistoricalReportingMethodTimeoutMs"]);
            }

            // Short-lived agent with the 5-minute timeout, used only for the queue-size call and
            // disposed right after.
            using (HistoricalReportingServiceAgent queueSizeAgent = new HistoricalReportingServiceAgent(m_historicalServiceUsername, m_historicalServicePassword,
                m_webMethodTimeoutMs, true))
            {
                // The timeout grows with the queue: base 4200000 ms and queue size 2 give 4200000
                // × 3 = 12600000 ms (3.5 hours); queue size 0 leaves the base unchanged.
                historicalTimeoutMs = (historicalTimeoutMs * (queueSizeAgent.GetReportConnectionQueueSize() + 1));
            }

            // The main historical agent, used for every later call, carries the scaled timeout.
            m_historicalReportingService = new HistoricalReportingServiceAgent(m_historicalServiceUsername, m_historicalServicePassword, historicalTimeoutMs, true);

            LoginBase login = new LoginBase();
            login.Username = m_managementServiceUsername;

            // Used only by SendEmail to read the SMTP system settings.
            m_managementService = new ManagementServiceAgent(login, m_managementServicePassword, string.Empty,
                m_webMethodTimeoutMs, true);

            m_today = DateTime.Today;
        }

        #endregion

        #region Properties - Public

        /// <summary>
        /// Both must be set before ExecuteScheduledReportTask; ScheduledReportID selects the
        /// schedule and is added to every WriteEventLog message.
        /// </summary>
        public int ScheduledReportID { get; set; }
        public bool AutomationMode { get; set; }

        #endregion

        #region Methods - Public

        /// <summary>
        /// Entry point for one run. It retries the fetch on timeouts, exports on success, then
        /// prints and emails or compares files. The finally block always cleans up and disposes the
        /// agents, and it records the run unless the run was skipped or made in automation mode.
        /// </summary>
        public void ExecuteScheduledReportTask()
        {
            // Print and email start as successes so that a destination that is not configured is
            // not reported as failed; processingComplete false is the switch that suppresses
            // UpdateDatabase.
            bool printSuccess = true;
            bool emailSuccess = true;
            bool processingSuccess = true;
            bool processingComplete = true;
            bool processingTimeout = false;
            try
            {
                m_reportDoc = new ReportDocument();

                using (m_reportDoc)
                {
                    // Example: timeouts on attempts one and two and success on three ends with
                    // Processed; three timeouts leave executeResult at Timeout and set
                    // processingTimeout, which falls through to the failure branch below.
                    int attempts = m_retries;
                    ExecuteResult executeResult = ExecuteResult.Failed;
                    while (attempts > 0)
                    {
                        executeResult = ExecuteTask(out _);
                        if (executeResult != ExecuteResult.Timeout)
                        {
                            attempts = 0;
                        }
                        else
                        {
                            attempts--;
                            if (attempts > 0)
                            {
                                // Random wait between 0 and 60000 ms before the next attempt;
                                // after the last attempt no wait happens.
                                int retryDelayMs = (int)(new Random().NextDouble() * m_retryDelayMs);
                                Thread.Sleep(retryDelayMs);
                            }
                            else
                            {
                                processingTimeout = true;
                            }
                        }
                    }

                    if (executeResult == ExecuteResult.Processed)
                    {
                        // Automation mode overwrites the schedule's export format with 2 before
                        // ExportReport and GetTempFilePath read it.
                        if (AutomationMode)
                            m_schedule.ExportFormat = 2;

                        if (ExportReport())
                        {
                            // Printing and emailing each run only when the schedule names a
                            // printer or recipients.
                            if (!AutomationMode)
                            {
                                if (!string.IsNullOrEmpty(m_schedule.PrinterName))
                                {
                                    printSuccess = PrintReport();
                                }

                                if (!string.IsNullOrEmpty(m_schedule.EmailList))
                                {
                                    emailSuccess = SendEmail();
                                }
                            }
                            else
                            {
                                // Automation runs are never recorded; CompareFiles is not guarded
                                // here, so its exceptions reach the catch below.
                                processingComplete = false;
                                CompareFiles();
                            }
                        }
                        else
                        {
                            // Export failures are already logged inside ExportReport; here they
                            // only mark the run as failed.
                            processingSuccess = false;
                        }
                    }
                    else if (executeResult == ExecuteResult.Skipped)
                    {
                        // no report processing - no record update
                        processingComplete = false;
                    }
                    else
                    {
                        // Reached for Failed and for Timeout after the retries are used up;
                        // UpdateDatabase tells them apart through processingTimeout.
                        processingSuccess = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions that ExecuteTask lets through (its own ApplicationExceptions
                // and anything that is not a ServiceException), as well as anything thrown by
                // CompareFiles.
                WriteEventLog("ExecuteScheduledReportTask() Exception: " + ex.ToString(), EventLogEntryType.Error);
                processingSuccess = false;
            }
            finally
            {
                // Cleanup of temp files depends on the ReportDocument having been created, and it
                // happens before UpdateDatabase writes the run record.
                if (m_reportDoc != null)
                {
                    m_reportDoc.Close();
                    m_reportDoc.Dispose();

                    DeleteTempFiles();
                }

                // The run is recorded only if a schedule was fetched and the run was neither
                // skipped nor made in automation mode.
                if (m_historicalReportingService != null)
                {
                    if (m_schedule != null)
                    {
                        if (processingComplete)
                        {
                            UpdateDatabase(printSuccess, emailSuccess, processingSuccess, processingTimeout);
                        }
                    }

                    // Disposing here ends the instance's usefulness; a new ExecuteScheduledTask is
                    // needed per run.
                    m_historicalReportingService.Dispose();
                }

                if (m_managementService != null)
                {
                    m_managementService.Dispose();
                }
            }
        }

        /// <summary>
        /// Static variant that logs the message as given, without the ID and mode suffix.
        /// </summary>
        public static void WriteEventLogEntry(string message, EventLogEntryType eventlogErrorType)
        {
            try
            {
                EventLogger.LogNonResource(EventLogger.EventLogSource.AES, eventlogErrorType, message);
            }
            catch (Exception) 
            {
                // Logging failures are swallowed so they never break a run; they only stop in an
                // attached debugger.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Appends context to each message, e.g. "X. ScheduledReportId=42, AutomationMode=False".
        /// </summary>
        public void WriteEventLog(string message, EventLogEntryType eventlogErrorType)
        {
            try
            {
                EventLogger.LogNonResource(EventLogger.EventLogSource.AES, eventlogErrorType, message + ". ScheduledReportId=" + ScheduledReportID.ToString() + ", AutomationMode=" + AutomationMode.ToString());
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

        #region Methods - Private

        /// <summary>
        /// Returns Processed once the template is loaded, Skipped when the weekday rule excludes
        /// today, Timeout for a service timeout and Failed for other service errors. Its own
        /// ApplicationExceptions are not ServiceExceptions, so they escape to the caller and end
        /// the run without retrying.
        /// </summary>
        private ExecuteResult ExecuteTask(out int baseReportId)
        {
            ExecuteResult executeResult = ExecuteResult.Failed;
            baseReportId = 0;
            try
            {
                EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Information, EventLogger.EventLogCategory.Process, 3013);

                // get report parameter
                m_schedule = m_historicalReportingService.GetScheduleProperties(ScheduledReportID);
                // The schedule is stored in the field before any check, so later steps and
                // UpdateDatabase see it even if this attempt fails.
                if (m_schedule != null)
                {
                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Information, EventLogger.EventLogCategory.ProcessProgress, 1013, 1000);

                    ReportSavedParameters reportSavedParamaters = m_historicalReportingService.LoadSavedReportParameterSet(m_schedule.ReportParamaterID, m_schedule.UserID);
                    if ((reportSavedParamaters != null) && (reportSavedParamaters.scheduledReportProperties != null))
                    {
                        // Daily schedules without weekends skip the days whose report covers a
                        // weekend day. With IncludeCurrentDay the report covers today, so Saturday
                        // and Sunday are skipped. Without it the report covers yesterday, so
                        // Sunday (covering Saturday) and Monday (covering Sunday) are skipped.
                        if (m_schedule.Frequency == (int)ScheduleFrequency.Daily && !m_schedule.DailyIncludesWeekend)
                        {
                            if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                if (m_today.DayOfWeek == DayOfWeek.Saturday || m_today.DayOfWeek == DayOfWeek.Sunday)
                                    executeResult = ExecuteResult.Skipped;
                            }
                            else
                            {
                                if (m_today.DayOfWeek == DayOfWeek.Sunday || m_today.DayOfWeek == DayOfWeek.Monday)
                                    executeResult = ExecuteResult.Skipped;
                            }
                        }

                        if (executeResult != ExecuteResult.Skipped)
                        {
                            // Set only on a non-skipped path; the caller discards it.
                            baseReportId = reportSavedParamaters.ReportId;

                            // Overwrites StartDate and EndDate on this parameter object, which is
                            // then sent to GetReportFileContent, so the period must be set before
                            // the download.
                            SetReportPeriod(reportSavedParamaters);

                            // The trimmed language is sent with the request and also used by
                            // SendEmail to build setting keys.
                            reportSavedParamaters.ReportLanguage = reportSavedParamaters.ReportLanguage.Trim();
                            m_reportLanguage = reportSavedParamaters.ReportLanguage;

                            m_reportName = reportSavedParamaters.SavedReportName;

                            // A download ID is obtained first and passed to GetReportFileContent;
                            // an empty ID ends the run through the exception below.
                            string downLoadID = m_historicalReportingService.InitializeReportFileContent();
                            if (!string.IsNullOrEmpty(downLoadID))
                            {
                                // get report
                                Byte[] bytes = m_historicalReportingService.GetReportFileContent(reportSavedParamaters, downLoadID, 1);
                                if (bytes != null && bytes.Length > 0)
                                {
                                    // The template bytes go to a uniquely named .rpt file whose
                                    // path is kept so DeleteTempFiles can remove it.
                                    m_savedReportFileName = SaveReportContents(bytes);
                                    m_reportDoc.Load(m_savedReportFileName);

                                    executeResult = ExecuteResult.Processed;
                                }
                                else
                                {
                                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error,
                                        EventLogger.EventLogCategory.ErrorRecovery, 2014, "Report data is null or empty");
                                    // Empty report data is not retried: this exception is not a
                                    // ServiceException and leaves ExecuteTask.
                                    throw new ApplicationException("Report data is null or empty");
                                }
                            }
                            else
                            {
                                EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error,
                                    EventLogger.EventLogCategory.ErrorRecovery, 2014, "Report connection Id is null or empty");
                                throw new ApplicationException("Report connection Id is null or empty");
                            }
                        }
                    }
                    else
                    {
                        EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error,
                            EventLogger.EventLogCategory.ErrorRecovery, 2014, "Report saved parameters are null");
                        throw new ApplicationException("Report saved parameters are null");
                    }
                }
                else
                {
                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error,
                            EventLogger.EventLogCategory.ErrorRecovery, 2014, "Scheduled properties are null");
                    throw new ApplicationException("Scheduled properties are null");
                }
            }
            catch (ServiceException ex)
            {
                // Only a timeout is reported as Timeout and retried; any other ServiceException is
                // logged and returns Failed.
                if (ex.Type == ServiceException.ServiceExceptionType.Timeout)
                {
                    executeResult = ExecuteResult.Timeout;

                    // for informational purposes - timeout is not an error in this context
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                        "Timeout in executing scheduled task", "Exception", ex.ToString());

                    WriteEventLog("ExecuteTask() Timeout Exception: " + ex.ToString(), EventLogEntryType.Warning);
                }
                else
                {
                    WriteEventLog("ExecuteTask() Exception: " + ex.ToString(), EventLogEntryType.Error);

                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error,
                        "Error in executing scheduled task", "Exception", ex.ToString());

                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error,
                                      EventLogger.EventLogCategory.ErrorRecovery, 2014, "Exception: " + ex.ToString());
                }
            }

            return executeResult;
        }

        /// <summary>
        /// Writes the bytes to a new .rpt path and returns it; on a write error it logs and returns
        /// an empty string.
        /// </summary>
        private string SaveReportContents(byte[] bytes)
        {
            string savedPath = string.Empty;

            try
            {
                // Passing true requests the .rpt extension regardless of the schedule's export
                // format.
                string tempPath = GetTempFilePath(true);

                FileTransfer.WriteFile(bytes, tempPath, FileMode.Create);

                savedPath = tempPath;
            }
            catch (Exception ex)
            {
                WriteEventLog("SaveReportContents() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return savedPath;
        }

        /// <summary>
        /// Builds "&lt;exe folder&gt;\&lt;storage folder&gt;\&lt;new GUID&gt;&lt;extension&gt;",
        /// e.g. "&lt;exe folder&gt;\TempReports\&lt;guid&gt;.pdf" when no storage setting exists.
        /// It creates the folder if needed and returns an empty string if anything fails.
        /// </summary>
        private string GetTempFilePath(bool rpt)
        {
            string tempFilePath = string.Empty;

            try
            {
                string basePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (ConfigurationManager.AppSettings[m_tempFilesStoragePathSettingKey] != null)
                {
                    // Path.Combine returns the setting unchanged when it is an absolute path, so
                    // the setting may name a folder outside the executable's directory.
                    basePath = Path.Combine(basePath, ConfigurationManager.AppSettings[m_tempFilesStoragePathSettingKey]);
                }
                else
                {
                    basePath = Path.Combine(basePath, m_defaultTempFilesStoragePath);
                }

                if (!Directory.Exists(basePath))
                {
                    Directory.CreateDirectory(basePath);
                }

                // A fresh GUID per call keeps the template, export and concurrent runs from
                // sharing a file name.
                string uniqueName = Guid.NewGuid().ToString();

                string fileExtension = ".rpt";
                if (!rpt)
                {
                    // Must match ExportReport's format switch: both map the same ExportFormat
                    // values, and the default .rpt pairs with the CrystalReport export type there.
                    // Both RTF variants share .rtf and both Excel variants share .xls.
                    switch ((ReportExportFormats)m_schedule.ExportFormat)
                    {
                        case ReportExportFormats.PDF:
                            fileExtension = ".pdf";
                            break;
                        case ReportExportFormats.Doc:
                            fileExtension = ".doc";
                            break;
                        case ReportExportFormats.XLS:
                            fileExtension = ".xls";
                            break;
                        case ReportExportFormats.RTF:
                            fileExtension = ".rtf";
                            break;
                        case ReportExportFormats.RTF_with_Editable_Text:
                            fileExtension = ".rtf";
                            break;
                        case ReportExportFormats.XLS_Data_Only:
                            fileExtension = ".xls";
                            break;
                        case ReportExportFormats.XML:
                            fileExtension = ".xml";
                            break;
                        case ReportExportFormats.CSV:
                            fileExtension = ".csv";
                            break;
                        case ReportExportFormats.HTML:
                            fileExtension = ".htm";
                            break;
                        case ReportExportFormats.TXT:
                            fileExtension = ".txt";
                            break;
                        default:
                            fileExtension = ".rpt";
                            break;
                    }
                }

                tempFilePath = Path.Combine(basePath, uniqueName + fileExtension);
            }
            catch (Exception ex)
            {
                WriteEventLog("GetTempFilepath() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return tempFilePath;
        }

        /// <summary>
        /// Computes StartDate and EndDate from m_today, the period type and the period count;
        /// period types without a case leave the saved dates unchanged.
        /// </summary>
        private void SetReportPeriod(ReportSavedParameters reportSavedParamaters)
        {
            try
            {
                switch (reportSavedParamaters.scheduledReportProperties.ReportPeriod)
                {
                    case (int)ReportPeriods.Daily:
                        // A count of one or less means a single day. With today as the 10th:
                        // including the current day gives 10th to 10th, excluding it gives 9th to
                        // 9th.
                        if (reportSavedParamaters.scheduledReportProperties.ReportPeriodCount <= 1)
                        {
                            if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                reportSavedParamaters.StartDate = m_today;
                                reportSavedParamaters.EndDate = m_today;
                            }
                            else if (!reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                reportSavedParamaters.StartDate = m_today.AddDays(-1);
                                reportSavedParamaters.EndDate = m_today.AddDays(-1);
                            }
                        }
                        else if (reportSavedParamaters.scheduledReportProperties.ReportPeriodCount > 1)
                        {
                            // Example, count 3 on the 10th: including today gives 8th to 10th
                            // (AddDays(-2)); excluding it gives 7th to 9th.
                            if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                reportSavedParamaters.StartDate = m_today.AddDays(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount + 1);
                                reportSavedParamaters.EndDate = m_today;
                            }
                            else if (!reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                            {
                                reportSavedParamaters.StartDate = m_today.AddDays(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount);
                                reportSavedParamaters.EndDate = m_today.AddDays(-1);
                            }
                        }
                        break;
                    case (int)ReportPeriods.Weekly:
                        // Covers count × 7 days. Example, count 2 on the 15th: including today
                        // gives AddDays(-13), the 2nd to the 15th; excluding it gives the 1st to
                        // the 14th.
                        if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            reportSavedParamaters.StartDate = m_today.AddDays(-7 * reportSavedParamaters.scheduledReportProperties.ReportPeriodCount + 1);
                            reportSavedParamaters.EndDate = m_today;
                        }
                        else if (!reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            reportSavedParamaters.StartDate = m_today.AddDays(-7 * reportSavedParamaters.scheduledReportProperties.ReportPeriodCount);
                            reportSavedParamaters.EndDate = m_today.AddDays(-1);
                        }
                        break;
                    case (int)ReportPeriods.Monthly:
                        // Day minus one steps back to the first of the current month: on the 15th,
                        // index is 14 and monthStart is the 1st.
                        int index = m_today.Day;
                        index--;
                        DateTime monthStart = m_today.AddDays(-index);

                        if (reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            // Example on 15 March: count 1 gives 1 March to 15 March; count 3
                            // gives AddMonths(-2), 1 January to 15 March.
                            if (reportSavedParamaters.scheduledReportProperties.ReportPeriodCount <= 1)
                            {
                                reportSavedParamaters.StartDate = monthStart;
                                reportSavedParamaters.EndDate = m_today;
                            }
                            else if (reportSavedParamaters.scheduledReportProperties.ReportPeriodCount > 1)
                            {
                                reportSavedParamaters.StartDate = monthStart.AddMonths(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount + 1);
                                reportSavedParamaters.EndDate = m_today;
                            }
                        }
                        else if (!reportSavedParamaters.scheduledReportProperties.IncludeCurrentDay)
                        {
                            // Whole completed months: on 15 March with count 1 this gives 1
                            // February to the last day of February, since monthStart.AddDays(-1)
                            // is the day before the month began.
                            reportSavedParamaters.StartDate = monthStart.AddMonths(-reportSavedParamaters.scheduledReportProperties.ReportPeriodCount);
                            reportSavedParamaters.EndDate = monthStart.AddDays(-1);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the download still runs with whatever dates
                // the parameters held.
                WriteEventLog("SetReportPeriod() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Next run is counted from the schedule's StartTime, not from today: one day, seven days
        /// or one calendar month after it, and StartTime unchanged for other frequencies.
        /// </summary>
        private DateTime GetNextRunDate()
        {
            // Parsed outside the try, so an unparsable StartTime throws into UpdateDatabase, whose
            // catch logs it and skips the rest of the update.
            DateTime nextRunDate = DateTime.Parse(m_schedule.StartTime);
            try
            {
                switch (m_schedule.Frequency)
                {
                    case (int)ScheduleFrequency.Daily:
                        nextRunDate = nextRunDate.AddDays(1);
                        break;
                    case (int)ScheduleFrequency.Weekly:
                        nextRunDate = nextRunDate.AddDays(7);
                        break;
                    case (int)ScheduleFrequency.Monthly:
                        nextRunDate = nextRunDate.AddMonths(1);
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteEventLog("GetNextRunDate() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }
            return nextRunDate;
        }

        /// <summary>
        /// Exports the loaded document into a temp file in the scheduled format. When a printer is
        /// set, UseAdobeForPrinting is true and the format is not PDF, it also exports a PDF copy
        /// for printing. Returns false without logging if the document is not loaded, and false
        /// with a log entry on any exception.
        /// </summary>
        private bool ExportReport()
        {
            bool exported = false;

            try
            {
                if (m_reportDoc.IsLoaded)
                {
                    string tempFilePath = GetTempFilePath(false);

                    // The export settings are changed in place on the document, so the second PDF
                    // export below reuses and overrides them.
                    ExportOptions exportOptions = m_reportDoc.ExportOptions;

                    DiskFileDestinationOptions diskFileDestinationOptions = new DiskFileDestinationOptions();
                    diskFileDestinationOptions.DiskFileName = tempFilePath;
                    exportOptions.DestinationOptions = diskFileDestinationOptions;
                    exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;

                    // Maps the schedule's format to the engine's export type and options; the
                    // mapping must stay consistent with GetTempFilePath's extensions.
                    switch ((ReportExportFormats)m_schedule.ExportFormat)
                    {
                        case ReportExportFormats.PDF:
                            exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                            PdfFormatOptions pdfFormatOptions = new PdfFormatOptions();
                            exportOptions.FormatOptions = pdfFormatOptions;
                            break;
                        case ReportExportFormats.Doc:
                            exportOptions.ExportFormatType = ExportFormatType.WordForWindows;
                            PdfRtfWordFormatOptions wordOptions = new PdfRtfWordFormatOptions();
                            exportOptions.FormatOptions = wordOptions;
                            break;
                        case ReportExportFormats.XLS:
                            ExcelFormatOptions excelFormatOptions = new ExcelFormatOptions();
                            excelFormatOptions.ExcelUseConstantColumnWidth = false;
                            exportOptions.ExportFormatType = ExportFormatType.Excel;
                            exportOptions.FormatOptions = excelFormatOptions;
                            break;
                        case ReportExportFormats.RTF:
                            exportOptions.ExportFormatType = ExportFormatType.RichText;
                            PdfRtfWordFormatOptions rtfOptions = new PdfRtfWordFormatOptions();
                            exportOptions.FormatOptions = rtfOptions;
                            break;
                        case ReportExportFormats.RTF_with_Editable_Text:
                            exportOptions.ExportFormatType = ExportFormatType.EditableRTF;
                            EditableRTFExportFormatOptions editRTFOptions = new EditableRTFExportFormatOptions();
                            exportOptions.FormatOptions = editRTFOptions;
                            break;
                        case ReportExportFormats.XLS_Data_Only:
                            ExcelDataOnlyFormatOptions excelDataOnlyFormatOptions = new ExcelDataOnlyFormatOptions();
                            excelDataOnlyFormatOptions.ExcelUseConstantColumnWidth = false;
                            exportOptions.ExportFormatType = ExportFormatType.ExcelRecord;
                            exportOptions.FormatOptions = excelDataOnlyFormatOptions;
                            break;
                        case ReportExportFormats.XML:
                            exportOptions.ExportFormatType = ExportFormatType.Xml;
                            XmlExportFormatOptions xmlFormatOptions = new XmlExportFormatOptions();
                            exportOptions.FormatOptions = xmlFormatOptions;
                            break;
                        case ReportExportFormats.CSV:
                            exportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                            CharacterSeparatedValuesFormatOptions separatedValuesFormatOptions = new CharacterSeparatedValuesFormatOptions();
                            separatedValuesFormatOptions.ExportMode = CsvExportMode.Standard;
                            separatedValuesFormatOptions.GroupSectionsOption = CsvExportSectionsOption.ExportIsolated;
                            separatedValuesFormatOptions.ReportSectionsOption = CsvExportSectionsOption.ExportIsolated;
                            exportOptions.FormatOptions = separatedValuesFormatOptions;
                            break;
                        case ReportExportFormats.HTML:
                            exportOptions.ExportFormatType = ExportFormatType.HTML40;
                            HTMLFormatOptions htmlFormatOptions = new HTMLFormatOptions();
                            // HTML export is given the temp file name and its folder; the engine
                            // writes it under a subfolder, which is resolved after the export.
                            htmlFormatOptions.HTMLFileName = Path.GetFileName(tempFilePath);
                            htmlFormatOptions.HTMLHasPageNavigator = true;
                            htmlFormatOptions.HTMLEnableSeparatedPages = false;
                            htmlFormatOptions.HTMLBaseFolderName = Path.GetDirectoryName(tempFilePath);
                            exportOptions.FormatOptions = htmlFormatOptions;
                            break;
                        case ReportExportFormats.TXT:
                            exportOptions.ExportFormatType = ExportFormatType.Text;
                            TextFormatOptions textFormatOptions = new TextFormatOptions();
                            textFormatOptions.CharactersPerInch = 16;
                            exportOptions.FormatOptions = textFormatOptions;
                            break;
                        default:
                            exportOptions.ExportFormatType = ExportFormatType.CrystalReport;
                            break;
                    }

                    // export the report
                    m_reportDoc.Export();

                    // For HTML the output file sits inside a folder named after the loaded
                    // template file. Example: template "...\abc.rpt" and temp path "...\def.htm"
                    // give folder "...\abc" and file "...\abc\def.htm".
                    if ((ReportExportFormats)m_schedule.ExportFormat == ReportExportFormats.HTML)
                    {
                        // export is to a folder with the report name containing an index of names and all the exported pages
                        // this folder also has another subfolder containing linked images
                        string[] splitPath = m_reportDoc.FilePath.Split('\\');
                        if (splitPath.Length > 0)
                        {
                            // convert to local folder name
                            string sFolderName = splitPath[splitPath.Length - 1];
                            sFolderName = Path.GetFileNameWithoutExtension(sFolderName);
                            string fullFolderName = Path.Combine(Path.GetDirectoryName(tempFilePath), sFolderName);

                            // Stored so DeleteTempFiles can remove the whole folder, including
                            // linked images, recursively.
                            m_exportedFolderName = fullFolderName;

                            m_exportedReportFileName = Path.Combine(fullFolderName, Path.GetFileName(tempFilePath));
                        }
                        else
                        {
                            throw new ApplicationException("Invalid HTML export file path");
                        }
                    }
                    else
                    {
                        // export is to single file
                        m_exportedReportFileName = tempFilePath;
                    }

                    // bool.Parse throws on a value that is not "true" or "false", which the catch
                    // turns into a failed export.
                    if (!string.IsNullOrEmpty(m_schedule.PrinterName) && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["UseAdobeForPrinting"]) && bool.Parse(ConfigurationManager.AppSettings["UseAdobeForPrinting"]) && m_schedule.ExportFormat != (int)ReportExportFormats.PDF)
                    {
                        // The PDF copy keeps the same GUID: "<guid>.xls" is followed by
                        // "<guid>.pdf".
                        tempFilePath = Path.ChangeExtension(tempFilePath, ".pdf");

                        diskFileDestinationOptions = new DiskFileDestinationOptions();
                        diskFileDestinationOptions.DiskFileName = tempFilePath;
                        exportOptions.DestinationOptions = diskFileDestinationOptions;
                        exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                        PdfFormatOptions pdfFormatOptions = new PdfFormatOptions();
                        exportOptions.FormatOptions = pdfFormatOptions;

                        // export the report
                        m_reportDoc.Export();

                        m_exportedAdobeReportFileName = tempFilePath;
                    }
                    else
                    {
                        // Without a separate PDF export, the print path is the main export's temp
                        // path, so for PDF schedules the print program receives the exported PDF
                        // itself.
                        m_exportedAdobeReportFileName = tempFilePath;
                    }

                    // we have success
                    exported = true;
                }
            }
            catch (Exception ex)
            {
                WriteEventLog("ExportReport() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return exported;
        }

        /// <summary>
        /// Picks one of three ways to print. With UseAdobeForPrinting it starts the configured
        /// external executable; with CheckWithWindowsBeforePrinting it validates the printer and
        /// prints through the engine; otherwise the engine prints to the named printer. Returns
        /// false on errors, which are logged.
        /// </summary>
        private bool PrintReport()
        {
            bool print = false;

            try
            {
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["UseAdobeForPrinting"]) && bool.Parse(ConfigurationManager.AppSettings["UseAdobeForPrinting"]))
                {
                    try
                    {
                        // The file and printer name are each wrapped in quotes; stripping quotes
                        // from the printer name keeps it from ending the quoted argument early.
                        var exeParam = "/t /n /s /o /h " + "\"" + this.m_exportedAdobeReportFileName + "\" " + "\"" + this.m_schedule.PrinterName.Replace("\"", string.Empty) + "\"";
                        WriteEventLog("PrintReport() Run Adobe Print: " + ConfigurationManager.AppSettings["AdobeReaderExecutable"] + " " + exeParam, EventLogEntryType.Information);
                                                       
                        // One start per copy, e.g. PrintNoOfCopies 3 starts the executable three
                        // times; success is set once all starts return without throwing.
                        for (int i = 1; i <= m_schedule.PrintNoOfCopies; i++)
                        {
                            RunExecutableWithoutWait(ConfigurationManager.AppSettings["AdobeReaderExecutable"], exeParam);
                        }

                        print = true;
                    }
                    catch (Exception ex)
                    {
                        WriteEventLog("PrintReport() Adobe Print Exception: " + ex.ToString(), EventLogEntryType.Error);
                        // Rethrown to the outer catch, which logs it again and returns false.
                        throw;
                    }
                    // Returning here keeps the engine-based paths below from printing a second
                    // time.
                    return print;
                }

                if (m_reportDoc.IsLoaded && !string.IsNullOrEmpty(ConfigurationManager.AppSettings["CheckWithWindowsBeforePrinting"]) && bool.Parse(ConfigurationManager.AppSettings["CheckWithWindowsBeforePrinting"]))
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    printerSettings.PrinterName = m_schedule.PrinterName;
                    // An unknown printer name falls back to a fresh PrinterSettings, which targets
                    // the system default printer, and a warning is logged.
                    if (!printerSettings.IsValid)
                    {
                        printerSettings = new PrinterSettings();
                        WriteEventLog("PrintReport() Warning: " + m_schedule.PrinterName + " is not a valid printer", EventLogEntryType.Warning);
                    }

                    printerSettings.Copies = m_schedule.PrintNoOfCopies;
                    PageSettings pageSettings = new PageSettings(printerSettings);

                    PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
                    // The page is scaled to fit the printable area of the chosen printer's paper
                    // instead of using the report's own page size.
                    printLayoutSettings.Scaling = PrintLayoutSettings.PrintScaling.FitToPrintableArea;
                    m_reportDoc.PrintOptions.DissociatePageSizeAndPrinterPaperSize = true;
                    m_reportDoc.PrintToPrinter(printerSettings, pageSettings, false, printLayoutSettings);

                    print = true;
                }
                else if (m_reportDoc.IsLoaded)
                {
                    // Plain path: the printer name is set on the document and the copy count is
                    // passed directly.
                    m_reportDoc.PrintOptions.PrinterName = m_schedule.PrinterName;
                    m_reportDoc.PrintToPrinter(m_schedule.PrintNoOfCopies, false, 0, 0);

                    print = true;
                }
                else
                {
                    // Reached only when the document is not loaded.
                    WriteEventLog("PrintReport() Warning: No printing options found in configuration", EventLogEntryType.Warning);
                }
            }
            catch (Exception ex)
            {
                WriteEventLog("PrintReport() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return print;
        }

        /// <summary>
        /// Reads SMTP settings from the management service, builds credentials, picks localized
        /// text and mails the exported file to each address in EmailList. Returns true at once when
        /// there are no recipients and false on any error.
        /// </summary>
        private bool SendEmail()
        {
            bool email = false;

            try
            {
                if (string.IsNullOrEmpty(m_schedule.EmailList))
                {
                    return true;
                }

                // Credentials are stored per machine: on a machine named "web01" the keys looked
                // up are "SMTPUsername_WEB01" and "SMTPPassword_WEB01", compared case-sensitively.
                string machine = Environment.MachineName.ToUpper();

                SMTPEmailConfiguration smtpConfiguration = new SMTPEmailConfiguration(true);

                string smtpUsername = null, smtpPassword = null;

                try
                {
                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Information, EventLogger.EventLogCategory.Process, 3020);

                    foreach (SystemSetting sysSetting in m_managementService.GetSystemSettings())
                    {
                        // Settings with empty values are ignored, so they keep whatever
                        // SMTPEmailConfiguration already holds.
                        if (!string.IsNullOrEmpty(sysSetting.SettingValue))
                        {
                            switch (sysSetting.SettingName)
                            {
                                case "SMTPHost":
                                    smtpConfiguration.SmtpServerHostname = sysSetting.SettingValue;
                                    break;
                                case "SMTPPort":
                                    // A non-numeric port throws here; the inner catch logs and
                                    // rethrows, and the outer catch returns false.
                                    smtpConfiguration.SmtpServerPort = int.Parse(sysSetting.SettingValue);
                                    break;
                                case "SMTPOriginatorName":
                                    smtpConfiguration.OriginatorName = sysSetting.SettingValue;
                                    break;
                                case "SMTPOriginatorEmail":
                                    smtpConfiguration.OriginatorSmtpAddress = sysSetting.SettingValue;
                                    break;
                                default:
                                    if (sysSetting.SettingName.Equals("SMTPUsername_" + machine))
                                    {
                                        smtpUsername = sysSetting.SettingValue;
                                    }
                                    else if (sysSetting.SettingName.Equals("SMTPPassword_" + machine))
                                    {
                                        smtpPassword = sysSetting.SettingValue;
                                    }
                                    break;
                            }
                        }
                    }

                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Information, EventLogger.EventLogCategory.ProcessProgress, 1021, 1000);
                }
                catch (Exception ex)
                {
                    EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error, EventLogger.EventLogCategory.ErrorRecovery, 2019, "Exception: " + ex.ToString());
                    throw;
                }

                EmailManager emailManager = new EmailManager(smtpConfiguration);

                // Credentials are applied only when a username setting exists for this machine.
                if (!string.IsNullOrEmpty(smtpUsername))
                {
                    emailManager.Username = smtpUsername;

                    if (!string.IsNullOrEmpty(smtpPassword))
                    {
                        try
                        {
                            // The stored password is unprotected, wrapped in a SecureString, and
                            // the plain-text copy is then cleared.
                            string unprotectedPassword = SecureDataManager.Unprotect(smtpPassword);
                            emailManager.ClearTextPassword = SecurityCommon.CreateSecureString(unprotectedPassword);
                            SecurityCommon.SecureClearString(unprotectedPassword);
                        }
                        catch (Exception)
                        {
                            // If unprotecting fails, the username is reset to empty instead of
                            // failing the send.
                            emailManager.Username = string.Empty;
                        }
                    }
                    else
                    {
                        emailManager.ClearTextPassword = SecurityCommon.CreateSecureString(string.Empty);
                    }
                }

                string emailBody = string.Empty;
                string emailSubject = string.Empty;
                // Body and subject must both exist for the report language; otherwise the en-US
                // pair is used, and if that is incomplete too both stay empty. Only the subject's
                // "{1}" is replaced with the report name.
                if (ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_reportLanguage] != null && ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_reportLanguage] != null)
                {
                    emailBody = ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_reportLanguage];
                    emailSubject = ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_reportLanguage];
                    emailSubject = emailSubject.Replace("{1}", m_reportName);
                }
                else if (ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_baseLanguage] != null && ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_baseLanguage] != null)
                {
                    emailBody = ConfigurationManager.AppSettings[m_smtpEmailBodyTextSettingKey + m_baseLanguage];
                    emailSubject = ConfigurationManager.AppSettings[m_smtpEmailSubjectTextSettingKey + m_baseLanguage];
                    emailSubject = emailSubject.Replace("{1}", m_reportName);
                }

                // Recipients are split on commas only, without trimming. The attachment is named
                // after the report, e.g. "Sales" with "<guid>.xls" is sent as "Sales.xls"; for
                // HTML it is the .htm inside the export folder.
                emailManager.Send(emailSubject, emailBody, EmailManager.EmailFormat.Html, m_schedule.EmailList.Split(','), m_exportedReportFileName,
                    m_reportName + Path.GetExtension(m_exportedReportFileName), null, null);

                email = true;
            }
            catch (Exception ex)
            {
                WriteEventLog("SendEmail() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }

            return email;
        }

        /// <summary>
        /// Reloads the saved parameters (not the copy with the computed period) and stores the last
        /// and next run dates on them. It then adds a LastRunReport row whose success code combines
        /// failure flags. Errors are logged and not rethrown, so the caller's finally still
        /// disposes the agents.
        /// </summary>
        private void UpdateDatabase(bool printSuccess, bool emailSuccess, bool processingSuccess, bool processingTimeout)
        {
            try
            {
                ReportSavedParameters reportSavedParamaters = m_historicalReportingService.LoadSavedReportParameterSet(m_schedule.ReportParamaterID, m_schedule.UserID);
                if (reportSavedParamaters != null)
                {
                    // The same timestamp is used for the parameter update and the new run record
                    // so the two match.
                    DateTime currDate = DateTime.Now;

                    reportSavedParamaters.LastRunDate = currDate;
                    reportSavedParamaters.NextRunDate = GetNextRunDate();
                    m_historicalReportingService.UpdateReportParameters(reportSavedParamaters);

                    // add an entry to LastRunReport table
                    LastRunReport lastRunReport = new LastRunReport();
                    lastRunReport.LastRunDate = currDate;
                    lastRunReport.UserID = m_schedule.UserID;
                    lastRunReport.ReportName = reportSavedParamaters.SavedReportName;
                    lastRunReport.ReportScheduleType = ScheduledReportType.Automatic;
                    lastRunReport.TaskType = MaintenanceType.HistoricalReport;

                    // Timeout and general failure exclude each other, and print or email failures
                    // count only when processing succeeded and that destination was configured.
                    // Example: printer and recipients set, both failing, gives Success |
                    // PrintFailed | EmailFailed.
                    ScheduledReportSuccessCode successCode = ScheduledReportSuccessCode.Success;
                    if (!processingSuccess)
                    {
                        if (processingTimeout)
                        {
                            successCode = successCode | ScheduledReportSuccessCode.ProcessingTimeout;
                        }
                        else
                        {
                            successCode = successCode | ScheduledReportSuccessCode.ProcessingFailed;
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(m_schedule.PrinterName) && !printSuccess)
                        {
                            successCode = successCode | ScheduledReportSuccessCode.PrintFailed;
                        }

                        if (!string.IsNullOrEmpty(m_schedule.EmailList) && !emailSuccess)
                        {
                            successCode = successCode | ScheduledReportSuccessCode.EmailFailed;
                        }
                    }
                    lastRunReport.SuccessCode = successCode;

                    m_historicalReportingService.AddLastRunReport(lastRunReport);
                }
            }
            catch (Exception ex)
            {
                EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Error,
                                      EventLogger.EventLogCategory.ErrorRecovery, 2014, "Exception: " + ex.ToString());

                WriteEventLog("UpdateDatabase() Exception: " + ex.ToString(), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Deletes the downloaded template, the exported file, the print copy and the HTML folder
        /// when the DeleteTempFiles setting allows it. Each path is cleared after its deletion; an
        /// error stops the remaining deletions and is logged as a warning.
        /// </summary>
        private void DeleteTempFiles()
        {
            try
            {
                bool deleteTempFiles = true;
                if (ConfigurationManager.AppSettings[m_deleteTempFilesSettingKey] != null)
                {
                    // Convert.ToBoolean throws on values other than "true" or "false" in any
                    // letter case, so a malformed setting deletes nothing.
                    deleteTempFiles = Convert.ToBoolean(ConfigurationManager.AppSettings[m_deleteTempFilesSettingKey]);
                }

                if (deleteTempFiles)
                {
                    if (!string.IsNullOrEmpty(m_savedReportFileName) && File.Exists(m_savedReportFileName))
                    {
                        File.Delete(m_savedReportFileName);
                        m_savedReportFileName = null;
                    }

                    if (!string.IsNullOrEmpty(m_exportedReportFileName) && File.Exists(m_exportedReportFileName))
                    {
                        File.Delete(m_exportedReportFileName);
                        m_exportedReportFileName = null;
                    }

                    if (!string.IsNullOrEmpty(m_exportedAdobeReportFileName) && File.Exists(m_exportedAdobeReportFileName))
                    {
                        File.Delete(m_exportedAdobeReportFileName);
                        m_exportedAdobeReportFileName = null;
                    }

                    if (!string.IsNullOrEmpty(m_exportedFolderName) && Directory.Exists(m_exportedFolderName))
                    {
                        Directory.Delete(m_exportedFolderName, true);
                        m_exportedFolderName = null;
                    }
                }
            }
            catch (Exception ex)
            {
                WriteEventLog("DeleteTempFiles() Exception: " + ex.ToString(), EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Automation check: copies the export to "&lt;exe folder&gt;\&lt;id&gt;.xls", overwriting
        /// any previous copy. If "Master_&lt;id&gt;.xls" exists beside it, it writes the comparison
        /// result to "&lt;id&gt;.txt"; e.g. ID 42 uses 42.xls, Master_42.xls and 42.txt. These
        /// files stay after DeleteTempFiles, and exceptions reach ExecuteScheduledReportTask's
        /// catch.
        /// </summary>
        private void CompareFiles()
        {
            String exeFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            String targetFile = Path.Combine(exeFolder, ScheduledReportID.ToString() + ".xls");
            File.Copy(m_exportedReportFileName, targetFile, true);

            String masterFileName = Path.Combine(exeFolder, "Master_" + ScheduledReportID.ToString() + ".xls");
            if (File.Exists(masterFileName))
            {
                String result = ExcelComparer.CompareExcelSheets(targetFile, masterFileName);

                String resultFile = Path.Combine(exeFolder, ScheduledReportID.ToString() + ".txt");

                // The using block disposes the writer even if Write throws.
                StreamWriter writer = File.CreateText(resultFile);
                using (writer)
                {
                    writer.Write(result);
                    writer.Close();
                }
            }
        }
        #endregion
    }
}
