/*
 * Runs one maintenance task chosen on the command line and then reports its outcome to the
 * historical reporting service. Tracing is first configured from optional app settings, and the
 * full command line is written to the event log. The run needs exactly three command line entries;
 * the second picks the task by a case-insensitive name. A task's exception is caught and turned
 * into a failure code, and the last-run report is then sent with up to three attempts. An unknown
 * task name or a wrong argument count is logged and ends the run without a report.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;

namespace SBCCMaintTasks
{
    static class Program
    {
        #region Methods

        /// <summary>
        /// The main entry point for this maintenance task.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Hook unhandled global exceptions
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Each diagnostic setting is optional; bool.Parse throws on values other than "true"
            // or "false", and because the handler is hooked above, that exception reaches
            // CurrentDomain_UnhandledException.
            if (ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
            {
                LoggingManager.Instance.EnableTracing = bool.Parse(ConfigurationManager.AppSettings["DiagnosticEnabled"]);
            }
            if (ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
            {
                LoggingManager.Instance.TraceSourceCategoryKey = ConfigurationManager.AppSettings["DiagnosticCategory"];
            }
            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
            {
                LoggingManager.Instance.DebugBreakWarningError = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
            }
            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
            {
                LoggingManager.Instance.DebugBreakErrorOnly = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
            }
            
            // get the list of command line parameters
            string[] args = System.Environment.GetCommandLineArgs();
            // GetCommandLineArgs puts the program path at index 0, so a count of 3 means the path
            // plus two arguments.
            int argCount = args.Length;
            string argsVal = null;
            // Joins the entries with ", " for the start message; for example the path,
            // "SBCCResetIISTask" and "x" give "path, SBCCResetIISTask, x".
            foreach (string arg in args)
            {
                if (arg != null)
                {
                    if (argsVal == null)
                    {
                        argsVal = arg;
                    }
                    else
                    {
                        argsVal += ", " + arg;
                    }
                }
                else
                {
                    argsVal += ",";
                }
            }

            string startMessage = "Started application. Arguments = " + argsVal;
            WriteEventLogEntry(startMessage, EventLogEntryType.Information);

            // if only first and second command line parameters are specified
            // then the 2nd parameter must be a valid maintenance type
            if (argCount == CmdArgumentsCount)
            {
                // Index 1 is the first argument after the program path.
                string maintenanceType = args[1];
                ScheduledReportSuccessCode successCode = ScheduledReportSuccessCode.Success;
                // Each branch sets this before running its task, so a task that throws is still
                // reported under its own type.
                MaintenanceType lastRunMaintenanceType = MaintenanceType.Unknown;
                try
                {
                    // determine correct maintenance task via the command line parameter
                    if (maintenanceType.Equals("SBCCResetStatsTask", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lastRunMaintenanceType = MaintenanceType.ResetStats;
                        // execute the reset statistics task
                        ResetRealtimeStats.Reset();
                    }
                    else if (maintenanceType.Equals("SBCCResetIISTask", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lastRunMaintenanceType = MaintenanceType.ResetIIS;
                        // execute the reset IIS task
                        ResetIIS.Reset();
                    }
                    else if (maintenanceType.Equals("SBCCRebuildIndexesTask", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lastRunMaintenanceType = MaintenanceType.RebuildIndexes;
                        // execute the rebuild indexes task
                        RebuildIndexes.Rebuild(false);
                    }
                    else if (maintenanceType.Equals("SBCCBackupDatabaseTask", StringComparison.InvariantCultureIgnoreCase))
                    {
                        lastRunMaintenanceType = MaintenanceType.BackupDatabase;
                        // execute the backup database task
                        BackupDatabase.Backup();
                    }
                    else if (maintenanceType.Equals("SBCCUpdateDatabaseStatisticsTask", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Uses the same stored procedure path as the rebuild task, with the flag
                        // set to update statistics only.
                        lastRunMaintenanceType = MaintenanceType.UpdateDatabaseStatistics;
                        // execute the rebuild indexes task only to update statistics
                        RebuildIndexes.Rebuild(true);
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Invalid argument passed");
                        WriteEventLogEntry("Invalid argument passed.", EventLogEntryType.Error);
                        // Returns before the reporting block, so an unrecognized name sends no
                        // last-run report.
                        return;
                    }
                }
                catch (Exception e)
                {
                    // The exception is not rethrown, so the process ends normally; the failure
                    // shows only in the trace log and in the report sent below.
                    successCode = ScheduledReportSuccessCode.Failure;
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                }

                if (lastRunMaintenanceType != MaintenanceType.Unknown)
                {
                    // report that a maintenance task was executed and its status
                    int retries = m_retries;
                    // With m_retries at 3, at most three report attempts are made, with a 60000 ms
                    // wait after each of the first two failures.
                    while (retries > 0)
                    {
                        try
                        {
                            // A new agent is built on each attempt and disposed by the using
                            // block, so a failed attempt's agent is not reused; m_timeoutMs of
                            // 300000 is five minutes.
                            using (HistoricalReportingServiceAgent historicalReportingServiceAgent = new HistoricalReportingServiceAgent(
                            m_historicalServiceUsername, m_historicalServicePassword, m_timeoutMs, true))
                            {
                                LastRunReport lastRunReport = new LastRunReport();
                                lastRunReport.LastRunDate = DateTime.Now;
                                // User id 0 and an empty report name mark this entry as a
                                // maintenance task rather than a user's scheduled report.
                                lastRunReport.UserID = 0;
                                lastRunReport.ReportName = string.Empty;
                                lastRunReport.TaskType = lastRunMaintenanceType;
                                lastRunReport.ReportScheduleType = ScheduledReportType.MaintenanceTask;
                                lastRunReport.SuccessCode = successCode;
                                historicalReportingServiceAgent.AddLastRunReport(lastRunReport);
                                // Setting the counter to zero ends the loop after a successful
                                // send.
                                retries = 0;
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                            retries--;
                            if (retries > 0)
                            {
                                Thread.Sleep(m_retryDelayMs);
                            }
                            else
                            {
                                // After the last failed attempt the outcome is written only to the
                                // event log, and Main returns normally.
                                WriteEventLogEntry("Failed to report status. Status = " + successCode.ToString(),
                                    EventLogEntryType.Error);
                            }
                        }
                    }
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Invalid number of arguments passed");
                WriteEventLogEntry("Invalid number of arguments passed.", EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Method to write to Application EventLog
        /// </summary>
        /// <param name="message">message to write to event log</param>
        /// <param name="eventlogErrorType">error type to write to event log</param>
        public static void WriteEventLogEntry(string message, EventLogEntryType eventlogErrorType)
        {
            // Any failure while writing the event entry is swallowed, so logging cannot break a
            // task or rethrow into its caller; a debugger that is attached is stopped here.
            try
            {
                EventLogger.LogNonResource(EventLogger.EventLogSource.SBCCMaintTasks, eventlogErrorType, message);                
            }
            catch (Exception exception)
            {
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Writes through EventLogger directly, not through WriteEventLogEntry, so a failure here
        /// is not caught.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Critical, e.ExceptionObject.ToString());
            EventLogger.LogNonResource(EventLogger.EventLogSource.SBCCMaintTasks, EventLogEntryType.Error, e.ExceptionObject.ToString());
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Credentials passed to the historical reporting agent on each report attempt.
        /// </summary>
        private static readonly System.Security.SecureString m_historicalServicePassword = SecurityCommon.CreateSecureString(
        "<historical-service-password>");
        // historical reporting web service user login
        private const string m_historicalServiceUsername = "<historical-service-user-id>";

        // constants for calling web services
        private const int m_timeoutMs = 300000;
        private const int m_retryDelayMs = 60000;
        private const int m_retries = 3;

        // constant for number of command arguments expected
        private const int CmdArgumentsCount = 3;

        #endregion
    }
}
