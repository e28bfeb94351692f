/*
 * Handles the ASP.NET application lifecycle for the management service. On start it logs a start
 * event, routes AppDomain unhandled exceptions to the same handler as pipeline errors, and copies
 * optional diagnostic switches from appSettings into the LoggingManager and ExceptionManager
 * singletons. On end it closes the management service and logs a stop event. Errors from either
 * source are written as critical entries through LoggingManager.
 */
using System;
using System.Diagnostics;
using System.Configuration;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.ManagementService.Implementation;

namespace Galdevia.SBCC.Services.ManagementService
{
    public class Global : System.Web.HttpApplication
    {
        #region Global Declarations
            /// <summary>
            /// Passed as an argument with the ManagementServiceWillInitialize event entry; 30000 ms
            /// is 30 seconds.
            /// </summary>
            private const int m_startEventDelayMs = 30000;
        #endregion

        #region Event Handler
            /// <summary>
            /// Method to log the application start and apply the diagnostic settings
            /// </summary>
            protected void Application_Start(Object sender, EventArgs e)
            {
                // Any failure during startup is logged as critical and then rethrown, so startup
                // still fails.
                try
                {
                    EventLogger.Log(EventLogger.EventLogSource.ManagementServiceComponent,
                                    EventLogEntryType.Information,
                                    EventLogger.EventLogCategory.ServiceLoad,
                                    EventLogger.EventId.ApplicationStarted);

                    // Application_Error is reused for AppDomain-level exceptions, which arrive as
                    // UnhandledExceptionEventArgs, a subclass of EventArgs that the handler's else
                    // branch unpacks.
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.Application_Error);

                    // Each setting is applied only when its key is present, so a missing key
                    // leaves the manager's current value. Boolean.Parse accepts "true" or "false"
                    // in any letter case and throws FormatException on other text, which the catch
                    // below logs and rethrows.
                    if (System.Configuration.ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
                    {
                        LoggingManager.Instance.EnableTracing = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DiagnosticEnabled"]);
                    }

                    if (System.Configuration.ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
                    {
                        // The category string is passed through unchanged, without any validation.
                        LoggingManager.Instance.TraceSourceCategoryKey = System.Configuration.ConfigurationManager.AppSettings["DiagnosticCategory"];
                    }

                    if (System.Configuration.ConfigurationManager.AppSettings["DiagnosticExceptionHandlingEnabled"] != null)
                    {
                        ExceptionManager.Instance.EnableHandling = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DiagnosticExceptionHandlingEnabled"]);
                    }

                    if (System.Configuration.ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
                    {
                        LoggingManager.Instance.DebugBreakWarningError = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
                    }

                    if (System.Configuration.ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
                    {
                        LoggingManager.Instance.DebugBreakErrorOnly = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
                    }

                    // This entry is logged last, so it appears only when every setting above was
                    // read without error.
                    EventLogger.Log(EventLogger.EventLogSource.ManagementServiceComponent,
                                    EventLogEntryType.Information,
                                    EventLogger.EventLogCategory.ServiceWork,
                                    EventLogger.EventId.ManagementServiceWillInitialize,
                                    m_startEventDelayMs);
                }
                catch (Exception exception)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, exception.ToString());
                    // A bare throw rethrows the same exception with its original stack trace.
                    throw;
                }
            }

            /// <summary>
            /// Method to shut down the Management Service
            /// </summary>
            protected void Application_End(Object sender, EventArgs e)
            {
                // Close runs before the stop event is written, so if Close throws,
                // ApplicationStopped is never logged.
                Implementation.ManagementService.Close();
                EventLogger.Log(EventLogger.EventLogSource.ManagementServiceComponent,
                                EventLogEntryType.Warning,
                                EventLogger.EventLogCategory.ServiceShutdown,
                                EventLogger.EventId.ApplicationStopped);
            }

            /// <summary>
            /// Method to Log Exeptions if Appliction level errors are thrown
            /// </summary>
            protected void Application_Error(Object sender, EventArgs e)
            {
                Exception lastError = Server.GetLastError();
                if (lastError != null)
                {

                    // HttpUnhandledException wraps the exception actually thrown by a page.
                    // GetBaseException follows InnerException to the innermost exception, so the
                    // log shows the root cause rather than the wrapper.
                    if (lastError is System.Web.HttpUnhandledException)
                    {
                        lastError = lastError.GetBaseException();

                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, lastError.ToString());
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, lastError.ToString());
                    }
                    
                }
                else
                {
                    // This branch is reached when the server has no last error, as happens when
                    // the call comes from the AppDomain event subscribed in Application_Start.
                    UnhandledExceptionEventArgs arg = e as UnhandledExceptionEventArgs;
                    if (arg != null)
                    {
                        // Terminating exceptions are logged here too, before the process ends.
                        // ExceptionObject is typed as object and need not be an Exception, so
                        // anything else is dropped without logging.
                        Exception error = arg.ExceptionObject as Exception;
                        if (error != null)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Critical, error.ToString());
                        }
                    }
                }
            }
        #endregion
    }
}
