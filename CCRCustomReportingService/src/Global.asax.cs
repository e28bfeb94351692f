/*
 * Hooks the ASP.NET application lifecycle to set a per-request script timeout, patch one kind of
 * report viewer resource URL, log errors and clean up report state on shutdown. Application_Start
 * routes AppDomain-level unhandled exceptions into Application_Error, which also serves page-level
 * errors, so that handler has to tell the two sources apart. The timeout is held in a static field
 * read at startup and applied in every BeginRequest. Each handler logs to both the trace and the
 * event log and then rethrows. The TRACE symbol is defined so that calls marked
 * Conditional("TRACE") in this file are compiled in.
 */
#define TRACE

using System;
using System.Security.Authentication;
using System.Security.Principal;
using System.Web;
using System.Web.SessionState;
using System.Configuration;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting;
using System.Diagnostics;
using System.Data.Entity.Infrastructure;


namespace CCRCustomReportingService
{
    public class Global : System.Web.HttpApplication
    {

        /// <summary>
        /// Exceptions whose message contains any of these texts, compared case-insensitively, are
        /// not logged by Application_Error.
        /// </summary>
        private string[] m_handledExceptionMessages = { "Request format is unrecognized for URL unexpectedly ending in" };

        private const int DEFAULT_REQUEST_TIMEOUT_SECS = 7200;
        private const int SECS_IN_MINUTE = 60;
        /// <summary>
        /// Shared by all requests; it stays at 7200 seconds (two hours) unless WebMethodTimeoutMins
        /// overrides it at startup.
        /// </summary>
        private static int m_requestTimeout = DEFAULT_REQUEST_TIMEOUT_SECS;

        /// <summary>
        /// Web method request timeout in seconds.
        /// </summary>
        public static int RequestTimeout
        {
            get
            {
                return m_requestTimeout;
            }
        }

        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Do not add code that performs any significant operations here. We want to only wire up a static event handler and minimalist code, otherwise instabilities can be introduced
                // because this handler (application start) is called during the initialization of the IIS application.


                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_Error);

                if (ConfigurationManager.AppSettings["WebMethodTimeoutMins"] != null)
                {
                    // The setting is in minutes and converted to seconds; for example a value of
                    // 30 gives 60 * 30 = 1800. A non-numeric value makes Int32.Parse throw, which
                    // is logged and rethrown below.
                    m_requestTimeout = SECS_IN_MINUTE * Int32.Parse(ConfigurationManager.AppSettings["WebMethodTimeoutMins"]);
                }
            }
            catch (Exception ex)
            {
                CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_START_EXCEPTION, "Application_Start Exception: " + ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "Application_Start Exception: " + ex.ToString());
                throw;
            }

        }


        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            try
            {
                if (HttpContext.Current != null)
                {
                    // Matches only report viewer resource requests for blank.gif; the
                    // ResourceStreamID check guards the ToLower call against a missing parameter.
                    if (HttpContext.Current.Request.Url.PathAndQuery.ToLower().Contains("/reserved.reportviewerwebcontrol.axd")
                        && (!(String.IsNullOrEmpty(HttpContext.Current.Request.QueryString["ResourceStreamID"])))
                        && (HttpContext.Current.Request.QueryString["ResourceStreamID"].ToLower().Equals("blank.gif"))
                            )
                    {
                        // Appending with '&' relies on the query string already existing, which
                        // the ResourceStreamID match guarantees.
                        Context.RewritePath(HttpContext.Current.Request.Url.PathAndQuery + "&IterationId=0");
                    }

                }

                // Applied on every request because ScriptTimeout is set per request; it uses the
                // value loaded in Application_Start.
                Server.ScriptTimeout = m_requestTimeout;
            }
            catch (Exception ex)
            {
                CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_BEGIN_REQUEST_EXCEPTION, "Application_BeginRequest Exception: " + ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "Application_BeginRequest Exception: " + ex.ToString());
                throw;
            }
        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {
        }

        protected void Application_Error(object sender, EventArgs e)
        {
            try
            {
                Exception lastException = Server.GetLastError();
                if (lastException != null)
                {
                    // Messages matched by HandleException are dropped silently and nothing is
                    // logged for them.
                    if (!HandleException(lastException))
                    {
                        if (lastException is HttpUnhandledException)
                        {
                            // HttpUnhandledException wraps the real error, so GetBaseException
                            // unwraps it and the innermost exception is what gets logged.
                            lastException = lastException.GetBaseException();
                            CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_ERROR_HTTP_UNHANDLED, "CustomReportingService Exception: " + lastException.ToString());
                            EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "CustomReportingService Exception: " + lastException.ToString());
                        }
                        else
                        {
                            CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_ERROR, "CustomReportingService Exception: " + lastException.ToString());
                            EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "CustomReportingService Exception: " + lastException.ToString());
                        }
                    }
                }
                else
                {
                    // Are we dealing with an unhandled exception at the app domain level?
                    UnhandledExceptionEventArgs unhandled = e as UnhandledExceptionEventArgs;
                    // This branch covers calls that arrive through the AppDomain
                    // UnhandledException event wired in Application_Start, where ExceptionObject
                    // may not be an Exception, and such objects are skipped.
                    if (unhandled != null)
                    {
                        Exception ex = unhandled.ExceptionObject as Exception;
                        if (ex != null)
                        {
                            CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_UNHANDLED_ERROR, "CustomReportingService Exception: " + ex.ToString());
                            EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "CustomReportingService Exception: " + ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_ERROR_EXCEPTION, "Application_Error Exception: " + ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "Application_Error Exception: " + ex.ToString());
                throw;
            }
            
        }

        protected void Session_End(object sender, EventArgs e)
        {
        }

        protected void Application_End(object sender, EventArgs e)
        {
            try
            {
                // Rendered report output, rendering state and the localization cache are cleared
                // in this order before the optional diagnostic logging, so a failure in any step
                // skips the ones after it.
                RenderReport.DeleteRenderedReports();

                RenderingManager.RemoveAll();

                LocalizationHelper.ClearCache();

                // diagnostics - only do this using configuration setting
                bool diagnosticShutdownReason = false;
                if (ConfigurationManager.AppSettings["DiagnosticShutdownReasonEnabled"] != null)
                {
                    // Boolean.Parse accepts "true" or "false" in any letter case; any other value
                    // throws and ends up in the catch block.
                    diagnosticShutdownReason = Boolean.Parse(ConfigurationManager.AppSettings["DiagnosticShutdownReasonEnabled"]);
                }

                if (diagnosticShutdownReason)
                {
                    string shutdownReason;
                    string stackTrace;

                    // Communicate if necessary why app pool has stopped
                    DomainUnloadWatcher.GetShutdownReason(out shutdownReason, out stackTrace);

                    // A reason is logged only when both the reason and the stack trace are
                    // available; otherwise the generic "unknown" message is written.
                    if ((shutdownReason != null) && (stackTrace != null))
                    {
                        EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Information, "Shutdown Reason: " + shutdownReason + ", Stack Trace: " + stackTrace);
                    }
                    else
                    {
                        EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Information, "Shutdown Reason Unknown");
                    }
                }
            }
            catch (Exception ex)
            {
                CustomReporting.Trace.TraceEvent(TraceEventType.Critical, (int)LogEvent.Code.APP_END_EXCEPTION, "Application_End Exception: " + ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.CustomReportingService, EventLogEntryType.Error, "Application_End Exception: " + ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// The second collection reclaims objects whose finalizers ran during
        /// WaitForPendingFinalizers, which the first pass could not free.
        /// </summary>
        public static void GarbageCollect()
        {
            //call garbage collection
            GC.Collect();

            //force the finalizers to run
            GC.WaitForPendingFinalizers();

            //call garbage collection again
            GC.Collect();
        }

        private bool HandleException(Exception ex)
        {
            bool exceptionHandled = false;
            foreach (string s in m_handledExceptionMessages)
            {
                // Case-insensitive substring test; for example a message beginning "Request format
                // is unrecognized for URL unexpectedly ending in '/foo'" matches the stored entry.
                if (ex.Message.ToLower().Contains(s.ToLower()))
                {
                    exceptionHandled = true;
                    break;
                }
            }
            return exceptionHandled;
        }
    }
}
