/*
 * Sets the shared diagnostics singletons from appSettings when the web application starts, and
 * logs any error that reaches the application as a critical trace entry. The error handler only
 * records the exception and does not clear it.
 */
namespace CCRWallboardMessageBroker
{
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Configuration;
    using Galdevia.SBCC.Diagnostics;

    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Each key is optional, and an absent key leaves the singleton's current value. A
                // present value must be "true" or "false" in any letter case, or bool.Parse throws
                // a FormatException.
                if (ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
                    LoggingManager.Instance.EnableTracing = bool.Parse(ConfigurationManager.AppSettings["DiagnosticEnabled"]);
                if (ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
                    LoggingManager.Instance.TraceSourceCategoryKey = ConfigurationManager.AppSettings["DiagnosticCategory"];
                if (ConfigurationManager.AppSettings["DiagnosticExceptionHandlingEnabled"] != null)
                    ExceptionManager.Instance.EnableHandling = bool.Parse(ConfigurationManager.AppSettings["DiagnosticExceptionHandlingEnabled"]);
                if (ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
                    LoggingManager.Instance.DebugBreakWarningError = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
                if (ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
                    LoggingManager.Instance.DebugBreakErrorOnly = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
            }
            catch (Exception exception)
            {
                // A bad setting is logged as critical and then rethrown, so startup fails.
                // Settings applied before the bad key stay in effect.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, exception.ToString());
                throw;
            }
        }

        protected void Application_End(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            Exception LastException = Server.GetLastError();
            if (LastException != null)
            {
                Exception LastUnHandledException = null;
                // ASP.NET wraps page exceptions in HttpUnhandledException. GetBaseException
                // unwraps to the innermost cause, so the log shows the real error instead of the
                // wrapper.
                if (LastException is HttpUnhandledException)
                {
                    LastUnHandledException = LastException.GetBaseException();
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, LastUnHandledException.ToString());
                }
                else
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, LastException.ToString());
            }
        }
    }
}
