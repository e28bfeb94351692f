using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;

using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// Main program is the process of starting the Windows Service
    /// based on the <see cref="DataAnalyserService"/> class.
    /// </summary>
    static class Program
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GetProcessAffinityMask(
            IntPtr hProcess,
            ref IntPtr lpProcessAffinityMask,
            ref IntPtr systemAffinityMask);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int SetProcessAffinityMask(
            IntPtr hProcess,
            IntPtr lpProcessAffinityMask);

        private static bool SetSingleCPU()
        {
            bool success = false;
            try
            {
                Process currentProcess = Process.GetCurrentProcess();
                IntPtr cpuAffinity = IntPtr.Zero, systemMask = IntPtr.Zero;
                int success1 = GetProcessAffinityMask(currentProcess.Handle, ref cpuAffinity, ref systemMask);
                Trace.WriteLine(string.Format("Initial ProcessAffinityMask = <{0:d}>", cpuAffinity.ToInt64()));

                cpuAffinity = IntPtr.Zero;
                systemMask = IntPtr.Zero;

                SetProcessAffinityMask(currentProcess.Handle, new IntPtr(1));
                success1 = GetProcessAffinityMask(currentProcess.Handle, ref cpuAffinity, ref systemMask);
                Trace.WriteLine(string.Format("Modified ProcessAffinityMask = <{0:d}>", cpuAffinity.ToInt64()));

                success = true;
            }
            catch (Exception ex)
            {
                EventLogging.TraceLogger.LogException(ex);
                Trace.WriteLine(ex.Message);
            }
            return success;
        }

        /// <summary>
        /// Main entry function to the service, checks for the existence
        /// of the generic application trace log file and ensures that all
        /// such files are removed to clear space at the program level.
        /// </summary>
        /// <param name="args">Arguments that are passed through from
        /// Windows to the startup of the service.</param>
        public static int Main(string[] args)
        {
            #region Remove Old Log Files
                //Remove current log file for new log file capture
                try
                {
                    if (File.Exists(Application.StartupPath + "\\daListener.log"))
                    {
                        File.Delete(Application.StartupPath + "\\daListener.log");
                    }
                }
                catch
                {
                    // In the event that an error occurs deleting the file, the create should still
                    // work as the log file creation is append to file rather than overwrite.
                }

                //Remove current log file for new log file capture
                try
                {
                    if (File.Exists(Application.StartupPath + "\\RTCECall.log"))
                    {
                        File.Delete(Application.StartupPath + "\\RTCECall.log");
                    }
                }
                catch
                {
                    // In the event that an error occurs deleting the file, the create should still
                    // work as the log file creation is append to file rather than overwrite.
                }

                //Remove current log file for new log file capture
                try
                {
                    if (File.Exists(Application.StartupPath + "\\RTCEState.log"))
                    {
                        File.Delete(Application.StartupPath + "\\RTCEState.log");
                    }
                }
                catch
                {
                    // In the event that an error occurs deleting the file, the create should still
                    // work as the log file creation is append to file rather than overwrite.
                }

                // Remove the old log and move the current log to the bak for user record.
                try
                {
                    if (File.Exists(Application.StartupPath + "\\DAException.log"))
                    {
                        // Delete .bak
                        if (File.Exists(Application.StartupPath + "\\DAException.bak"))
                        {
                            try
                            {
                                File.Delete(Application.StartupPath + "\\DAException.bak");
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            File.Move(Application.StartupPath + "\\DAException.log", Application.StartupPath + "\\DAException.bak");
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                if (Properties.Settings.Default.SingleProcessor)
                {
                    // Force whole process to execute on a specific CPU (the first)...
                    SetSingleCPU();
                }

                try
                {
                    AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }

            #endregion

            // Launch the service now, passing in any command-line arguments passed
            // down by the Windows Service Manager to the service itself.
            DataAnalyserService dataAnalyser = new DataAnalyserService(args);
            dataAnalyser.RunService(args);
            return dataAnalyser.ExitCode;
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string ExText = ExceptionData(e);
            System.Diagnostics.Trace.WriteLine(ExText);

            if (e.ExceptionObject != null)
            {
                if (e.ExceptionObject is Exception)
                {
                    Exception ex = (Exception)e.ExceptionObject;
                    TraceLogger.LogException(ex);

                    if (ex is ReconnectionExceededException)
                    {
                        if (SBCCErrorIdentifiers.lastStoppingCategory != StoppingCategory.ConstantReconnects)
                        {
                            EventLogger.WriteToEventLog(
                                0,
                                string.Format(SBCCErrorIdentifiers.SBCCErrorStringDataAnalyserStopped, "Reconnection Attempts Exceeded"),
                                "Reconnection Attempts Exceeded",
                                EventLogEntryType.Error,
                                SBCCErrorIdentifiers.SBCCErrorDataAnalyserStopped,
                                EventLogCategory.Error,
                                string.Empty);
                            SBCCErrorIdentifiers.lastStoppingCategory = StoppingCategory.ConstantReconnects;
                        }
                    }
                    else
                    {
                        // The error is for a different protocol element in the switch data source
                        // pump that is in fact being talked to.
                        if (SBCCErrorIdentifiers.lastStoppingCategory != StoppingCategory.NonSpecificError)
                        {
                            EventLogger.WriteToEventLog(
                                0,
                                string.Format(SBCCErrorIdentifiers.SBCCErrorStringDataAnalyserStopped, ExText),
                                ExText,
                                EventLogEntryType.Error,
                                SBCCErrorIdentifiers.SBCCErrorDataAnalyserStopped,
                                EventLogCategory.Error,
                                string.Empty);
                            SBCCErrorIdentifiers.lastStoppingCategory = StoppingCategory.NonSpecificError;
                        }
                    }
                }
            }
            else
            {
                // There is an exception caused by nulls passed around, generally well thrown exceptions
                // carry their own descriptions and the argument will not be null (e.g. Licence denial)
                if (SBCCErrorIdentifiers.lastStoppingCategory != StoppingCategory.NonSpecificError)
                {
                    EventLogger.WriteToEventLog(
                        0,
                        string.Format(SBCCErrorIdentifiers.SBCCErrorStringDataAnalyserStopped, ExText),
                        ExText,
                        EventLogEntryType.Error,
                        SBCCErrorIdentifiers.SBCCErrorDataAnalyserStopped,
                        EventLogCategory.Error,
                        string.Empty);
                    SBCCErrorIdentifiers.lastStoppingCategory = StoppingCategory.NonSpecificError; 
                }
            }        
            if (Debugger.IsAttached)
            {
                Debugger.Break();
            }
        }

        /// <summary>
        /// Generates a structure which indicates how or why the service
        /// is being terminated, if further investigation is required as
        /// to the state of any object in existence, permits the production
        /// of detailed report information as to this.
        /// </summary>
        /// <param name="e">Unhandled exception event arguments included
        /// within the <see cref="AppDomain.UnhandledException"/> <see cref="EventArgs"/>
        /// <see cref="UnhandledExceptionEventArgs"/></param>
        /// <returns>A representation in string format of
        /// the exception and its surrounding parameters.</returns>
        static string ExceptionData(UnhandledExceptionEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            if (e.IsTerminating)
            {
                sb.AppendLine("Run Time terminating");
            }
            sb.AppendLine(e.ToString());
            if (e.ExceptionObject is Exception)
            {
                Exception ex = (Exception)e.ExceptionObject;
                EventLogging.TraceLogger.ExceptionText(sb, ex);
                EventLogging.TraceLogger.LogException(ex);
            }
            else
            {
                sb.AppendLine(e.ExceptionObject.ToString()); 
            }
            return sb.ToString();
        }

        static string ExceptionData(Exception e)
        {
            StringBuilder sb = new StringBuilder();
            EventLogging.TraceLogger.ExceptionText(sb, e);
            EventLogging.TraceLogger.LogException(e);

            return sb.ToString();
        }

        /// <summary>
        /// Reports the termination of the process by tracing the
        /// AppDomain.ProcessExit event.
        /// </summary>
        /// <param name="sender">Object that has raised the AppDomain.ProcessExit event.</param>
        /// <param name="e">Further details relating to that event via the <see cref="EventArgs"/> type.</param>
        static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            if (e != null)
            {
                Trace.WriteLine("Process exiting.");
            }
        }

        /// <summary>
        /// Utilised to trap exceptions that may be being thrown that are causing
        /// the process to terminate without being able to handle them appropriately
        /// within any other means.
        /// This generally only occurs where unhandled exceptions are raised because
        /// it has not been possible to handle them gracefully on the underlying
        /// threads where this is required. It also assists in the debugging process
        /// for showing the state of the object instances in memory from the real
        /// object dump that it produces.
        /// This version writes an exception log file to provide audit trails.
        /// </summary>
        /// <param name="sender">Object that has raised the Application.ThreadException event.</param>
        /// <param name="e">Further details relating to that event via the <see cref="System.Threading.ThreadExceptionEventArgs"/> type.</param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            if (e.Exception is ReconnectionExceededException)
            {
                // Already logged previously - do nothing.
            }
            else
            {
                string ExText = ExceptionData(e.Exception);
                ExceptionBox exceptionDialog = new ExceptionBox(ExText);
                if (exceptionDialog != null)
                {
                    exceptionDialog.ShowDialog();
                }
            }
        }
    }
}
