/*
 * Sets up the process. It first registers a logger for unhandled exceptions, then configures
 * Windows Forms rendering for the optional diagnostic form. It then passes the arguments to
 * AlarmKeepAliveService, runs the service and returns the service's ExitCode as the process exit
 * code.
 */
using System;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Diagnostics;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services;

namespace SBCCRealtimeAlarmKeepAlive
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Setup unhandled exception handler
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Standard Windows UI
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AlarmKeepAliveService service = new AlarmKeepAliveService(args);
            service.RunService();

            return service.ExitCode;
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Writes the exception text both to the logging manager and to the event log; logging
            // it here does not stop the runtime from ending the process afterwards.
            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, e.ExceptionObject.ToString());
            EventLogger.LogNonResource(EventLogger.EventLogSource.RTCE, EventLogEntryType.Error, e.ExceptionObject.ToString());
        }
    }
}
