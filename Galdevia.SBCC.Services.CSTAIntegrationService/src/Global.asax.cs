/*
 * Sets up diagnostics for the web application at startup, closes the CSTA connection at shutdown
 * and logs unhandled errors as critical trace entries. Application_Start reads optional boolean
 * and string app settings into the LoggingManager and ExceptionManager singletons.
 * Application_Error serves two callers: ASP.NET's request error event and the AppDomain
 * unhandled-exception event that Application_Start subscribes it to. A last error reported by
 * Server takes the request path; otherwise the event arguments are inspected for an exception
 * object.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.CSTAIntegrationService.Implementation;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic;

namespace Galdevia.SBCC.Services.CSTAIntegrationService
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Routes process-wide unhandled exceptions into Application_Error, which then
                // receives UnhandledExceptionEventArgs and is handled by its final branch.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_Error);

                // Every setting is optional; when a key is absent the manager keeps whatever value
                // it already had.
                if (ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
                {
                    // bool.Parse accepts only "true" or "false" (case-insensitive), so any other
                    // value throws FormatException and ends up in the catch below.
                    LoggingManager.Instance.EnableTracing = bool.Parse(ConfigurationManager.AppSettings["DiagnosticEnabled"]);
                }

                if (ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
                {
                    LoggingManager.Instance.TraceSourceCategoryKey = ConfigurationManager.AppSettings["DiagnosticCategory"].ToString();
                }

                if (ConfigurationManager.AppSettings["DiagnosticExceptionHandlingEnabled"] != null)
                {
                    ExceptionManager.Instance.EnableHandling = bool.Parse(ConfigurationManager.AppSettings["DiagnosticExceptionHandlingEnabled"]);
                }

                if (ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
                {
                    LoggingManager.Instance.DebugBreakWarningError = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
                }

                if (ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
                {
                    LoggingManager.Instance.DebugBreakErrorOnly = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                // Rethrowing after logging makes a bad setting fail application startup instead of
                // running with partial diagnostics.
                throw;
            }
        }

        protected void Application_End(object sender, EventArgs e)
        {
            // Disconnecting Csta connection to System Manager
            Implementation.CSTAIntegrationService.Disconnect();
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception exception = Server.GetLastError();
            if (exception != null)
            {
                if (exception is HttpUnhandledException)
                {
                    // GetBaseException unwraps the ASP.NET wrapper so the innermost, original
                    // exception is what gets logged.
                    exception = exception.GetBaseException();
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, exception.ToString());
                }
                else if (exception is CSTAException)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, exception.ToString());
                    // To clear the exception so that error.aspx is not shown.
                    Server.ClearError();
                }
                else
                {
                    // Only CSTAException is cleared; every other exception stays pending, so
                    // ASP.NET's normal error handling still runs.
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, exception.ToString());
                }
                // Returning here keeps a request error from also being handled by the AppDomain
                // branch below.
                return;
            }
            // This piece of code is to catch Exceptions thrown by Csta Connection in IIS 7
            UnhandledExceptionEventArgs args = e as UnhandledExceptionEventArgs;
            // Terminating exceptions are logged here too, before the process ends.
            if (args != null)
            {
                // ExceptionObject is typed as object, so a thrown non-Exception value fails the
                // cast and is not logged.
                Exception ex = args.ExceptionObject as Exception;
                if (ex != null)
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
            }
        }
    }
}
