/*
 * Configures tracing from app settings, logs the command line to the event log, and, when given
 * the command CCRWallboardMessage with an integer id, passes that id to
 * MessageHandler.SendMessageToBroker. Every rejected-argument or send-failure path is recorded
 * both in the trace log through LoggingManager and in the event log through WriteEventLogEntry.
 * The unhandled-exception handler is registered first, so an exception escaping Main is recorded
 * in both logs.
 */
using System;
using System.Diagnostics;
using System.Configuration;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;


namespace SBCCWallboardMessageTaskScheduler
{
    /// <summary>
    /// This is a console project that will run collection of scheduled tasks
    /// </summary>
    class Program
    {
        static void Main()
        {
            // Registered before settings are read, so a FormatException from Boolean.Parse on a
            // malformed value still reaches the handler.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Read configuration and initlaize diagnostic arguments
            if (ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
            {
                // Each setting is applied only when its key exists; an absent key leaves the
                // LoggingManager value untouched.
                LoggingManager.Instance.EnableTracing = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticEnabled"]);
            }
            if (ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
            {
                LoggingManager.Instance.TraceSourceCategoryKey = ConfigurationManager.AppSettings["DiagnosticCategory"];
            }
            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
            {
                LoggingManager.Instance.DebugBreakWarningError = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
            }
            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
            {
                LoggingManager.Instance.DebugBreakErrorOnly = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
            }

            // Element 0 is the program path, so the command is args[1] and the message id is
            // args[2].
            string[] args = Environment.GetCommandLineArgs();
            int argCount = args.Length;
            String strargs = null;
            // Builds the startup text by joining arguments with ", ": for example, app.exe,
            // CCRWallboardMessage and 5 become "app.exe, CCRWallboardMessage, 5"; a null entry
            // appends a bare comma.
            foreach (string argument in args)
            {
                if (argument != null)
                {
                    if (strargs == null)
                    {
                        strargs = argument;
                    }
                    else
                    {
                        strargs += ", " + argument;
                    }
                }
                else
                {
                    strargs += ",";
                }
            }

            string message = "Started application. Arguments = " + strargs;
            WriteEventLogEntry(message, EventLogEntryType.Information);

            // Requires the path, the command and the id; any further arguments are ignored.
            if (argCount > 2)
            {
                string cmd = args[1];
                // The command is matched case-insensitively; any other command is logged as
                // invalid and Main returns.
                if (cmd.Equals("CCRWallboardMessage", StringComparison.InvariantCultureIgnoreCase))
                {
                    // -1 marks "no usable id", so a literal argument of -1 is rejected exactly as
                    // an unparsable one, and a parse failure is logged once in the catch and again
                    // in the else branch.
                    int messageId = -1;
                    try
                    {
                        messageId = int.Parse(args[2]);
                    }
                    catch (Exception )
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Invalid message id argument passed");
                        WriteEventLogEntry("Invalid argument passed.", EventLogEntryType.Error);
                    }

                    if (-1 != messageId)
                    {
                        try
                        {
                            // Send failures are caught here, so they are logged without reaching
                            // the unhandled-exception handler.
                            MessageHandler.SendMessageToBroker(messageId);
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                            WriteEventLogEntry("Send message to broker failed: " + ex.ToString(), EventLogEntryType.Error);
                        }
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Invalid argument passed");
                        WriteEventLogEntry("Invalid message argument passed.", EventLogEntryType.Error);
                        return;
                    }

                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Invalid argument passed");
                    WriteEventLogEntry("Invalid command argument passed.", EventLogEntryType.Error);
                    return;
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Invalid argument passed");
                WriteEventLogEntry("Invalid argument count passed.", EventLogEntryType.Error);
            }

        }

        /// <summary>
        /// Writes under the SBCC_WALLBOARD_MESSAGE event source and never throws, so logging cannot
        /// interrupt Main.
        /// </summary>
        public static void WriteEventLogEntry(string message, EventLogEntryType eventlogErrorType)
        {
            try
            {
                EventLogger.LogNonResource(EventLogger.EventLogSource.SBCC_WALLBOARD_MESSAGE, eventlogErrorType, message);
            }
            catch (Exception )
            {
                // Breaks into an attached debugger; with none attached the failure is ignored.
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
        }

        /// <summary>
        /// Uses the exception's full text for both logs and calls EventLogger directly rather than
        /// through WriteEventLogEntry.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Critical, e.ExceptionObject.ToString());
            EventLogger.LogNonResource(EventLogger.EventLogSource.SBCC_WALLBOARD_MESSAGE, EventLogEntryType.Error, e.ExceptionObject.ToString());
        }

    }
}
