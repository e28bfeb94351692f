/*
 * Entry point for the scheduler task. It logs start and end events and joins the command-line
 * arguments for an information entry. It runs one scheduled report only when given a recognised
 * mode name and an integer ID. Any other input produces an error entry instead.
 */
using System;
using System.Windows.Forms;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportSchedulerTask
{
    static class Program
    {
        /// <summary>
        /// Environment.GetCommandLineArgs puts the executable path at index 0, so three means
        /// exactly two user arguments: mode and ID.
        /// </summary>
        private const int m_cmdArgumentsCount = 3;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Registered first so exceptions escaping Main, including from the report run, reach
            // the event log.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            EventLogger.Log(EventLogger.EventLogSource.SchedulerTask, System.Diagnostics.EventLogEntryType.Information, EventLogger.EventLogCategory.TaskStart, 1011);
            bool taskMode = false;
            bool isScheduledTask = false;

            string[] args = Environment.GetCommandLineArgs();
            int argsCount = args.Length;

            string arguments = null;

            // Example: "app.exe", "SBCCAutomationTask", "42" joins to "app.exe,
            // SBCCAutomationTask, 42"; a null element adds only a bare comma.
            foreach (string arg in args)
            {
                if (arg != null)
                {
                    if (arguments == null)
                    {
                        arguments = arg;
                    }
                    else
                    {
                        arguments = arguments + ", " + arg;
                    }
                }
                else
                {
                    arguments += ",";
                }
            }

            string Args = "Started application. Arguments = " + arguments;
            ExecuteScheduledTask.WriteEventLogEntry(
                Args,
                System.Diagnostics.EventLogEntryType.Information
                );

            int TaskId = -1;

            if (argsCount == m_cmdArgumentsCount)
            {
                string Mode = args[1];
                string Value = args[2];


                // Both mode names match case-insensitively; any other name leaves taskMode false.
                if ((Mode.Equals("SBCCCustomReportSchedulerTask", StringComparison.InvariantCultureIgnoreCase)) || (Mode.Equals("SBCCAutomationTask", StringComparison.InvariantCultureIgnoreCase)))
                {
                    try
                    {
                        // Convert.ToInt32 throws on non-numeric or out-of-range text before
                        // taskMode is set. Example: "abc" is caught and logged, taskMode stays
                        // false, and the else branch below also logs.
                        TaskId = Convert.ToInt32(Value);
                        taskMode = true;

                        // Only SBCCAutomationTask turns on AutomationMode;
                        // SBCCCustomReportSchedulerTask runs with it false.
                        if (Mode.Equals("SBCCAutomationTask", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isScheduledTask = true;
                        }
                    }
                    catch (Exception)
                    {
                        ExecuteScheduledTask.WriteEventLogEntry(
                            "Invalid argument passed.",
                            System.Diagnostics.EventLogEntryType.Error);
                    }
                }
            }

            if (taskMode)
            {
                ExecuteScheduledTask ScheduledTask = new ExecuteScheduledTask();
                ScheduledTask.ScheduledReportID = TaskId;
                ScheduledTask.AutomationMode = isScheduledTask;                

                ScheduledTask.ExecuteScheduledReportTask();
            }
            else
            {
                // Reached for a wrong argument count, an unknown mode or an unparsable ID, despite
                // the message text.
                ExecuteScheduledTask.WriteEventLogEntry(
                       "Invalid number of arguments passed.",
                       System.Diagnostics.EventLogEntryType.Error);
            }

            // Skipped if the run throws; the unhandled-exception handler logs the exception text
            // instead.
            EventLogger.Log(EventLogger.EventLogSource.SchedulerTask, System.Diagnostics.EventLogEntryType.Information, EventLogger.EventLogCategory.TaskEnd, 1019);
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            EventLogger.LogNonResource(EventLogger.EventLogSource.SchedulerTask, System.Diagnostics.EventLogEntryType.Error, e.ExceptionObject.ToString());
        }
    }
}
