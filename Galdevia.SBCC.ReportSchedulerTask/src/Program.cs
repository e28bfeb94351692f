/*
 * Parses the arguments the task scheduler passes, runs one scheduled report through
 * ExecuteScheduledTask, and logs a start event before and an end event after. Main accepts exactly
 * three arguments: the program path, a mode of SBCCReportSchedulerTask or SBCCAutomationTask
 * (compared without case), and an integer report id. Any other input logs an error and runs no
 * task.
 */
using System;
using System.Diagnostics;

using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.ReportSchedulerTask
{
    /// <summary>
    /// The task the Windows task scheduler starts for a scheduled historical report: the arguments
    /// are the task name and the scheduled report id ("SBCCReportSchedulerTask 7"), or
    /// "SBCCAutomationTask id" for a test run that compares the export with a master file.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Three, because Environment.GetCommandLineArgs puts the program path first, as in "path
        /// SBCCReportSchedulerTask 7".
        /// </summary>
        private const int m_cmdArgumentsCount = 3;

        [STAThread]
        static void Main()
        {
            // Registered first, so an exception that escapes anywhere below is still written to
            // the event log.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Information, EventLogger.EventLogCategory.TaskStart, 1011);

            string[] args = Environment.GetCommandLineArgs();
            ExecuteScheduledTask.WriteEventLogEntry("Started application. Arguments = " + string.Join(", ", args), EventLogEntryType.Information);

            bool taskMode = false;
            bool automationMode = false;
            int taskId = -1;

            if (args.Length == m_cmdArgumentsCount)
            {
                string mode = args[1];
                if (mode.Equals("SBCCReportSchedulerTask", StringComparison.InvariantCultureIgnoreCase) ||
                    mode.Equals("SBCCAutomationTask", StringComparison.InvariantCultureIgnoreCase))
                {
                    try
                    {
                        // Convert.ToInt32 throws on text such as "7x" or on a value beyond Int32.
                        // The catch then leaves taskMode false, so the "Invalid number of
                        // arguments" entry below is logged as well.
                        taskId = Convert.ToInt32(args[2]);
                        taskMode = true;
                        automationMode = mode.Equals("SBCCAutomationTask", StringComparison.InvariantCultureIgnoreCase);
                    }
                    catch (Exception)
                    {
                        ExecuteScheduledTask.WriteEventLogEntry("Invalid argument passed.", EventLogEntryType.Error);
                    }
                }
            }

            if (taskMode)
            {
                ExecuteScheduledTask scheduledTask = new ExecuteScheduledTask();
                scheduledTask.ScheduledReportID = taskId;
                scheduledTask.AutomationMode = automationMode;
                scheduledTask.ExecuteScheduledReportTask();
            }
            else
            {
                ExecuteScheduledTask.WriteEventLogEntry("Invalid number of arguments passed.", EventLogEntryType.Error);
            }

            // Logged after a normal return, whether or not a task ran. An exception from the task
            // skips it.
            EventLogger.Log(EventLogger.EventLogSource.AES, EventLogEntryType.Information, EventLogger.EventLogCategory.TaskEnd, 1019);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ToString includes the exception's type, message and stack trace.
            EventLogger.LogNonResource(EventLogger.EventLogSource.AES, EventLogEntryType.Error, e.ExceptionObject.ToString());
        }
    }
}
