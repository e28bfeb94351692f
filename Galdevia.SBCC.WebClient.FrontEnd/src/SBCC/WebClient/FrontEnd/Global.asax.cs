using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Threading;
using System.Security.Principal;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.Core;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Timers;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class Global : System.Web.HttpApplication
    {
        #region Private Static fields

        // cookie separator
        private const char m_ticketRoleSeparator = '.';
        private const char m_ticketTimestampSeperator = ';';
        private const string m_licensedSessionIdCookieName = "795AE390-67F7-4276-8BB4-764C2751E0AD";
        private const string m_rememberUsernameCookieName = "24137095-C6C4-4d09-853C-24EF4E603694";

        // application context settings
        private const int m_defaultSessionTimeoutMins = 30;
        private const string m_defaultEmailRegularExpression = "[A-Za-z0-9!#$%'*+/=?^_`{|}~-]+(?:\\.[A-Za-z0-9!#$%'*+/=?^_`{|}~-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?\\.)+[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?";
        private const bool m_defaultSuperAdminCreated = true;
        private const bool m_defaultScheduledTasksCreated = false;

        // startup event delay
        private const int m_startEventDelayMs = 30000;

        // dynamic anonymous page
        private const string m_dynamicAnonymousPage = "/anonymous/dynamicpopulate.aspx";

        // ultimate timeout settings
        private const int m_defaultUltimateTimeoutHours = 0;

        // default CSTA integration settings
        private const bool m_defaultCstaInitialized = false;

        // application excecution timeout for long running operations greater than 30 seconds
        private const int m_scriptTimeout = 180;

        #endregion

        #region Private Object Level fields

        private static readonly object m_syncApplicationInit = new object();

        #endregion

        #region Private Static properties

        private static int m_sessionTimeoutMins = m_defaultSessionTimeoutMins;
        private static bool m_applicationInit;
        // set once startup has run, read outside the lock
        private static volatile bool m_applicationStarted;
        private static Mutex m_startupMutex;
        // the email regular expression
        private static string m_emailRegularExpression = m_defaultEmailRegularExpression;
        // super administrator created flag
        private static bool m_superAdminCreated = m_defaultSuperAdminCreated;
        // default scheduled tasks created flag
        private static bool m_scheduledTasksCreated = m_defaultScheduledTasksCreated;

        // ultimate timeout hours
        private static int m_ultimateTimeoutHours = m_defaultUltimateTimeoutHours;

        // CSTA integration initialized
        private static bool m_cstaInitialized = m_defaultCstaInitialized;

        // clean timer
        private static System.Timers.Timer m_cleanTimer;

        #endregion
        
        #region Protected Event Handlers

        protected void Application_BeginRequest(Object source, EventArgs e)
        {
            try
            {
                // allow long running requests
                this.Server.ScriptTimeout = m_scriptTimeout;

                // initialize application
                if (!m_applicationStarted)
                {
                    // Double-checked lock: the outer test keeps later requests off the lock and
                    // the inner test stops two first requests from both running startup. The flag
                    // is set first, so a failure part way through is not retried on later
                    // requests.
                    lock (m_syncApplicationInit)
                    {
                        if (!m_applicationInit)
                        {
                            // toggle flag
                            m_applicationInit = true;

                            // add handler
                            System.AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_Error);

                            // log application starting
                            EventLogger.Log(
                                EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                                EventLogEntryType.Information,
                                EventLogger.EventLogCategory.Web,
                                3010);

                            // default debug with the debug application setting
                            if (ConfigurationManager.AppSettings["DiagnosticEnabled"] != null)
                            {
                                LoggingManager.Instance.EnableTracing = bool.Parse(ConfigurationManager.AppSettings["DiagnosticEnabled"]);
                            }

                            // configure debug category key
                            if (ConfigurationManager.AppSettings["DiagnosticCategory"] != null)
                            {
                                LoggingManager.Instance.TraceSourceCategoryKey = ConfigurationManager.AppSettings["DiagnosticCategory"];
                            }

                            // configure debug break on warning or error
                            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"] != null)
                            {
                                LoggingManager.Instance.DebugBreakWarningError = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakWarningError"]);
                            }

                            // configure debug break on error only
                            if (ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"] != null)
                            {
                                LoggingManager.Instance.DebugBreakErrorOnly = bool.Parse(ConfigurationManager.AppSettings["DiagnosticDebugBreakErrorOnly"]);
                            }
                            
                            // query setting for session timeout
                            string sessionTimeoutSetting = WebController.GetSystemSetting("SessionTimeoutMins");
                            if (!String.IsNullOrEmpty(sessionTimeoutSetting))
                            {
                                // A non-numeric value throws and ends the rest of startup through
                                // the outer catch; zero or negative values are logged and the
                                // 30-minute default is kept.
                                int sessionTimeout = int.Parse(sessionTimeoutSetting);
                                if(sessionTimeout > 0)
                                {
                                    m_sessionTimeoutMins = sessionTimeout;
                                }
                                else
                                {
                                    // log error
                                    LoggingManager.Instance.AddEntry(
                                        System.Diagnostics.TraceEventType.Warning,
                                        "Invalid session timeout specified, must be non-negative and greater than zero",
                                        "SessionTimeoutMins",
                                        sessionTimeout);
                                }
                            }

                            // configure email regular expression with the email regular expression application setting
                            if (ConfigurationManager.AppSettings[ValidationDefinitions.EmailValidationRegularExpressionSettingName] != null)
                            {
                                m_emailRegularExpression = ConfigurationManager.AppSettings[ValidationDefinitions.EmailValidationRegularExpressionSettingName];
                            }

                            // configure ultimate timeout with the ultimate timeout application setting
                            if (ConfigurationManager.AppSettings["SessionMaximumHours"] != null)
                            {
                                // Hours added to sign-in time to give the fixed end of a session;
                                // 0 (the default) turns the limit off, and a non-numeric value
                                // throws like the setting above.
                                m_ultimateTimeoutHours = int.Parse(ConfigurationManager.AppSettings["SessionMaximumHours"]);
                            }

                            // start service managers
                            RealtimeStatisticsManager.Instance.Start(Server.MapPath("~"));
                            // Service managers start before the admin, task and CSTA checks and
                            // are stopped in Application_End.
                            SupervisorViewManager.Instance.Start();
                            ViewSettingsManager.Instance.Start();
                            RealtimeAlarmsManager.Instance.Start();
                            ServiceStatusManager.Start();

                            // verify default administrator created
                            m_superAdminCreated = WebController.IsSuperAdminCreated();

                            // verify default scheduled tasks created
                            m_scheduledTasksCreated = VerifyDefaultScheduledTasks();

                            // warm services
                            bool warmServicesEnabled = true;
                            if (ConfigurationManager.AppSettings["WarmServicesEnabled"] != null)
                            {
                                warmServicesEnabled = bool.Parse(ConfigurationManager.AppSettings["WarmServicesEnabled"]);
                            }

                            if (warmServicesEnabled)
                            {
                                // Warming failures are only logged so a dependency that is not
                                // ready does not stop startup; the Crystal and proxy steps run on
                                // their own threads and report their own errors.
                                try
                                {
                                    // warm dependent services
                                    WarmDependentServices();
                                    WarmCrystalReports();
                                    WarmWebProxy();
                                }
                                catch (Exception exception)
                                {
                                    // log error
                                    LoggingManager.Instance.AddEntry(
                                        System.Diagnostics.TraceEventType.Warning,
                                        "Warm Dependencies Exception=" + exception.ToString());
                                }
                            }

                            // configure initialization with the CSTA integration enabled application setting
                            bool cstaIntegrationEnabled = true;
                            if (ConfigurationManager.AppSettings["CSTAIntegrationEnabled"] != null)
                            {
                                cstaIntegrationEnabled = bool.Parse(ConfigurationManager.AppSettings["CSTAIntegrationEnabled"]);
                            }
                            if (cstaIntegrationEnabled)
                            {
                                // initialize CSTA
                                m_cstaInitialized = WebController.InitializeCSTA();
                            }

                            // configure real time priority initialization with application setting
                            bool priorityChangeEnabled = false;
                            if (ConfigurationManager.AppSettings["PriorityChangeEnabled"] != null)
                            {
                                priorityChangeEnabled = bool.Parse(ConfigurationManager.AppSettings["PriorityChangeEnabled"]);
                            }
                            if (priorityChangeEnabled)
                            {
                                // raise priority of current process
                                ProcessPriorityHelper.SetPriority();
                            }

                            // 0 or a missing setting means no periodic collection; a positive
                            // value is the timer interval in milliseconds, e.g. 60000 collects
                            // once a minute.
                            int garbageCollectIntervalMs = 0;
                            if (ConfigurationManager.AppSettings["GarbageCollectIntervalMs"] != null)
                            {
                                garbageCollectIntervalMs = int.Parse(ConfigurationManager.AppSettings["GarbageCollectIntervalMs"]);
                            }
                            if (garbageCollectIntervalMs > 0)
                            {
                                // start periodic background clean
                                m_cleanTimer = new System.Timers.Timer();
                                m_cleanTimer.Elapsed += new ElapsedEventHandler(CleanTimer_Elapsed);
                                m_cleanTimer.Interval = garbageCollectIntervalMs;
                                m_cleanTimer.AutoReset = true;
                                m_cleanTimer.Start();
                            }

                            // log application started
                            EventLogger.Log(
                                EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                                EventLogEntryType.Information,
                                EventLogger.EventLogCategory.Startup,
                                1010,
                                m_startEventDelayMs);
                        }
                        m_applicationStarted = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
            finally
            {
                // Runs on success and on failure, so the startup mutex exists after the first
                // request even if initialization threw.
                SignalApplicationStarted();
            }
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
            try
            {
                // check if the request is authenticated
                if (Request.IsAuthenticated)
                {
                    // retrieve the forms identity
                    FormsIdentity identity = User.Identity as FormsIdentity;
                    if (identity != null)
                    {
                        if (identity.Ticket != null)
                        {
                            if (!String.IsNullOrEmpty(identity.Ticket.UserData))
                            {
                                // check if there is a ultimate timeout defined
                                if (m_ultimateTimeoutHours != 0)
                                {
                                    // find the position of the ticket timestamp
                                    int positionOfTimestampSeperator = identity.Ticket.UserData.IndexOf(m_ticketTimestampSeperator);
                                    // Without the ';' separator the ticket was not issued with a
                                    // maximum age, so it is rejected while a maximum age is
                                    // configured; this also rejects tickets issued before the
                                    // setting was turned on.
                                    if (-1 != positionOfTimestampSeperator)
                                    {
                                        // retrieve the roles data
                                        string rolesData = identity.Ticket.UserData.Substring(0, positionOfTimestampSeperator);

                                        // retrieve the timestamp for end of ticket usage
                                        long endOfUsageTimestamp = long.Parse(identity.Ticket.UserData.Substring(positionOfTimestampSeperator + 1));
                                        // The ticket's user data is "roles;ticks" when a maximum
                                        // session age is set, e.g.
                                        // "Admin.Supervisor;634500000000000000"; the part after
                                        // the first ';' is parsed as DateTime ticks and a
                                        // non-numeric value throws into the catch below.
                                        if (endOfUsageTimestamp > DateTime.Now.Ticks)
                                        {
                                            // roles data is current
                                            SetThreadRoles(rolesData);
                                        }
                                        else if (!Request.ContentType.ToLower().Contains("application/json"))
                                        {
                                            // log application timeout max
                                            Logoff(
                                                LocalizationHelper.GetStringResource("WARNING_MESSAGE_15"),
                                                Request,
                                                Response);
                                        }
                                        else
                                        {
                                            // maximum session age passed, treat the request as anonymous
                                            FormsAuthentication.SignOut();
                                            Context.User = new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
                                            System.Threading.Thread.CurrentPrincipal = Context.User;
                                        }
                                    }
                                    else
                                    {
                                        throw new ApplicationException("Web client authentication failed");
                                    }
                                }
                                else
                                {
                                    // With no maximum age configured the whole user data is
                                    // treated as roles, so a ticket issued while a maximum age was
                                    // set would keep its ";ticks" suffix inside the last role
                                    // name.
                                    string rolesData = identity.Ticket.UserData;
                                    SetThreadRoles(rolesData);
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Web client authentication failed");
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Web client authentication failed");
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Web client authentication failed");
                    }
                }
            }
            catch (Exception exception)
            {
                // supress Thread abort exception
                if (!(exception is ThreadAbortException))
                {
                    // log error
                    LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Critical,
                        exception.ToString());

                    // report to web service
                    WebController.ReportError(exception);
                }
            }
        }

        protected void Application_End(Object sender, EventArgs e)
        {
            try
            {
                // check if startup mutex has been created
                if (m_startupMutex != null)
                {
                    // Closed first so the started marker is gone before the cleanup below, which
                    // may throw and skip the rest.
                    m_startupMutex.Close();
                    m_startupMutex = null;
                }

                // check if clean timer is defined
                if (m_cleanTimer != null)
                {
                    // stop timer
                    m_cleanTimer.Stop();
                    m_cleanTimer.Dispose();
                }

                // delete any remaining report viewer reports
                ReportViewer.DeleteViewedReports();

                // delete remaining dashboard images
                RealtimeDashboard.DeleteDashboardImages(false);

                // delete remaining wizard images
                CustomWizard.DeleteWizardImages(false);

                // delete remaining wizard previewed reports
                CustomWizard.DeletePreviewedReports();

                // stop service managers
                RealtimeStatisticsManager.Instance.Stop();
                SupervisorViewManager.Instance.Stop();
                ViewSettingsManager.Instance.Stop();
                RealtimeAlarmsManager.Instance.Stop();
                ServiceStatusManager.Stop();
                CallMappingSessionManager.Stop();
                RealtimeCalculationManager.Close();
                CSTAIntegrationServiceManager.Close();
                DashboardHelperManager.Close();
                MessageBrokerManager.Close();
                CustomReportingServiceManager.Close();

                // log application shutdown
                EventLogger.Log(
                    EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                    EventLogEntryType.Error,
                    EventLogger.EventLogCategory.Shutdown,
                    2017);

                // check if application shutdown reason logging is enabled
                bool shutdownReasonEnabled = false;
                // Off unless the setting is present; a non-boolean value throws into the catch
                // below.
                if (ConfigurationManager.AppSettings["DiagnosticShutdownReasonEnabled"] != null)
                {
                    shutdownReasonEnabled = bool.Parse(ConfigurationManager.AppSettings["DiagnosticShutdownReasonEnabled"]);
                }
                if (shutdownReasonEnabled)
                {

                    // capture the domain unload watcher shutdown reason
                    string shutdownReason;
                    string shutdownStackTrace;
                    DomainUnloadWatcher.GetShutdownReason(out shutdownReason, out shutdownStackTrace);
                    if (shutdownReason != null && shutdownStackTrace != null)
                    {
                        EventLogger.LogNonResource(
                            EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                            EventLogEntryType.Information,
                            "Shutdown Reason: " + shutdownReason + ", Stack Trace: " + shutdownStackTrace);
                    }
                    else
                    {
                        EventLogger.LogNonResource(
                            EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                            EventLogEntryType.Information,
                            "Shutdown Reason Unknown");
                    }
                }
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());
                
                // report to web service
                WebController.ReportError(exception);
            }
        }

        protected void Application_Error(Object s, EventArgs e)
        {
            if (HttpContext.Current != null)
            {
                // retrieve the last exception
                Exception exception = Server.GetLastError();
                if (exception != null)
                {
                    // Page errors are reduced to their inner cause, logged, reported and cleared;
                    // HTTP errors are reported and cleared only at status 500 or above, e.g. a 404
                    // is logged but left for the normal error handling.
                    if (exception is HttpUnhandledException)
                    {
                        // get base exception
                        exception = exception.GetBaseException();

                        // log error
                        LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Critical,
                            exception.ToString());

                        // report to web service
                        WebController.ReportError(exception);

                        // clear errors
                        Server.ClearError();
                    }
                    else if (exception is HttpException)
                    {
                        HttpException httpException = exception as HttpException;
                        if (httpException.GetHttpCode() >= 500)
                        {
                            // log error
                            LoggingManager.Instance.AddEntry(
                                System.Diagnostics.TraceEventType.Critical,
                                exception.ToString());

                            // report to web service
                            WebController.ReportError(exception);

                            // clear errors
                            Server.ClearError();
                        }
                        else
                        {
                            // log error
                            LoggingManager.Instance.AddEntry(
                                System.Diagnostics.TraceEventType.Critical,
                                exception.ToString());
                        }
                    }
                    else
                    {
                        // log error
                        LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Critical,
                            exception.ToString());
                    }

                    // reset startup predicate
                    SignalApplicationStarted();
                }
                else
                {
                    // check if the event args are unhandled
                    UnhandledExceptionEventArgs args = e as UnhandledExceptionEventArgs;
                    // This path handles the AppDomain UnhandledException event wired at startup;
                    // terminating exceptions are logged too, before the process ends.
                    if (args != null)
                    {
                        Exception underlyingException = args.ExceptionObject as Exception;
                        if (underlyingException != null)
                        {
                            // log error
                            LoggingManager.Instance.AddEntry(
                          System.Diagnostics.TraceEventType.Critical,
                          underlyingException.ToString());

                            // report to web service
                            WebController.ReportError(underlyingException);

                        }
                    }
                }
            }
            else
            {
                // check if the event args are unhandled
                UnhandledExceptionEventArgs args = e as UnhandledExceptionEventArgs;
                if (args != null)
                {
                    Exception underlyingException = args.ExceptionObject as Exception;
                    if (underlyingException != null)
                    {
                        // log error
                        LoggingManager.Instance.AddEntry(
                      System.Diagnostics.TraceEventType.Critical,
                      underlyingException.ToString());

                        // report to web service
                        WebController.ReportError(underlyingException);
                    }
                }
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            try
            {
                // initialize session state
                SessionState.TimeoutMins = m_sessionTimeoutMins;
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
        }
        #endregion

        #region Public Static properties

        /// <summary>
        /// Gets or sets the configured session timeout for the application
        /// </summary>
        public static int SessionTimeoutMins
        {
            get
            {
                return m_sessionTimeoutMins;
            }
            set
            {
                m_sessionTimeoutMins = value;
            }
        }

        /// <summary>
        /// Gets the email regular expression
        /// </summary>
        public static string EmailRegularExpression
        {
            get
            {
                return m_emailRegularExpression;
            }
        }

        /// <summary>
        /// Gets or sets the super admin created flag
        /// </summary>
        public static bool SuperAdminCreated
        {
            get
            {
                return m_superAdminCreated;
            }
            set
            {
                m_superAdminCreated = value;
            }
        }

        /// <summary>
        /// Gets or sets the default scheduled tasks created flag
        /// </summary>
        public static bool ScheduledTasksCreated
        {
            get
            {
                return m_scheduledTasksCreated;
            }
            set
            {
                m_scheduledTasksCreated = value;
            }
        }

        /// <summary>
        /// Gets the dynamic anonymous page url
        /// </summary>
        public static string DynamicAnonymousPage
        {
            get
            {
                return "~" + m_dynamicAnonymousPage;
            }
        }

        /// <summary>
        /// Gets the number of report data connections the historical reporting service runs at once
        /// (its MaximumReportDataConnections setting; 1 when not set here)
        /// </summary>
        public static int HistoricalMaxReportConnections
        {
            get
            {
                int connections;
                return int.TryParse(ConfigurationManager.AppSettings["MaximumReportDataConnections"], out connections) ? connections : 1;
            }
        }

        /// <summary>
        /// Gets configured CSTA integration status
        /// </summary>
        public static bool CSTAInitialized
        {
            get
            {
                return m_cstaInitialized;
            }
        }
        #endregion

        #region Public Static methods

        /// <summary>
        /// Creates a forms identity for the authenticated user
        /// </summary>
        /// <param name="username">the username</param>
        /// <param name="roles">the roles</param>
        /// <param name="response">the http response</param>
        /// <param name="rememberUsername">flag determines if username is remembered</param>
        /// <param name="suppressTimeout">flag determines if timeout is suppressed</param>
        public static void CreateFormsIdentityCookie(
            string username,
            string[] roles,
            HttpResponse response,
            bool rememberUsername,
            bool suppressTimeout)
        {
            try
            {
                StringBuilder sb = new StringBuilder(string.Empty);
                foreach (string role in roles)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(m_ticketRoleSeparator);
                    }
                    sb.Append(role);
                }
                // define the cookie timeout
                DateTime timeout;
                // Without suppression the ticket lasts the session timeout, e.g. 30 minutes from
                // now; with suppression it never expires.
                if (!suppressTimeout)
                {
                    // configure timeout
                    timeout = DateTime.Now.AddMinutes(m_sessionTimeoutMins);
                }
                else
                {
                    // configure no timeout
                    timeout = DateTime.MaxValue;
                }

                // define the role data
                string roleData = sb.ToString();

                // check if there is a ultimate timeout defined
                if (m_ultimateTimeoutHours != 0)
                {
                    // define the ultimate timeout
                    DateTime ultimateTimeout;
                    if (!suppressTimeout)
                    {
                        // configure ultimate timeout
                        ultimateTimeout = DateTime.Now.AddHours(m_ultimateTimeoutHours);
                    }
                    else
                    {
                        // configure no ultimate timeout
                        ultimateTimeout = DateTime.MaxValue;
                    }

                    // add timestamp for end of ticket usage
                    roleData += m_ticketTimestampSeperator + ultimateTimeout.Ticks.ToString();
                }

                // create authentication ticket
                FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(
                    1,
                    username,
                    DateTime.Now,
                    timeout,
                    false /* no persistence */,
                    roleData);

                // create an encrypted web client ticket
                string encryptedTicket = FormsAuthentication.Encrypt(ticket);

                // create a cookie and add the encrypted ticket to the cookie as data.
                HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, encryptedTicket);

                // attempt to make the http cookie HTTP Only
                cookie.HttpOnly = true;

                // clear and add the cookie
                response.Cookies.Remove(FormsAuthentication.FormsCookieName);
                response.Cookies.Add(cookie);

                // Records the current session id so a later sign-in can find the previous licensed
                // session.
                CreateLicensedSessionCookie(response, SessionState.SessionId);

                if (rememberUsername)
                {
                    // create a cookie holding the username
                    CreateRememberUsernameCookie(response, username);
                }
                else
                {
                    // create an empty cookie because admin doesn't want to remember username
                    CreateRememberUsernameCookie(response, null);
                }
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
        }

        /// <summary>
        /// Only lengthens the browser cookie's expiry; the ticket inside keeps its own expiry and
        /// any ";ticks" maximum age.
        /// </summary>
        public static void SupressTimeoutFormsIdentityCookie(
            HttpRequest request,
            HttpResponse response)
        {
            try
            {
                // attempt to retrieve the cookie
                HttpCookie cookie = request.Cookies.Get(FormsAuthentication.FormsCookieName);
                if (cookie != null)
                {
                    // never expire the cookie
                    cookie.Expires = DateTime.MaxValue;

                    // clear and add the cookie
                    response.Cookies.Remove(FormsAuthentication.FormsCookieName);
                    response.Cookies.Add(cookie);
                }
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
        }

        /// <summary>
        /// Returns true when the cookie holds a session id; with checkNewSession set, the current
        /// session's own id does not count, so only a different earlier session is reported.
        /// sessionId is set whenever the cookie has a value, even when false is returned.
        /// </summary>
        public static bool GetPreviousLicensedSession(
            HttpRequest request,
            bool checkNewSession,
            out string sessionId)
        {
            bool found = false;
            sessionId = null;
            try
            {
                // attempt to retrieve the cookie
                HttpCookie cookie = GetLicensedSessionCookie(request);
                if (cookie != null && !string.IsNullOrEmpty(cookie.Value))
                {
                    sessionId = cookie.Value;
                    if (!checkNewSession || !SessionState.SessionId.Equals(sessionId))
                    {
                        found = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
            return found;
        }

        public static void ClearLicensedSessionCookie(
            HttpResponse response)
        {
            try
            {
                // clear the main session attribute cookie
                CreateLicensedSessionCookie(response, null);
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
        }

        public static string GetRememberUsername(
            HttpRequest request)
        {
            string username = null;
            try
            {
                // attempt to retrieve the cookie
                HttpCookie cookie = GetRememberUsernameCookie(request);
                if (cookie != null && !string.IsNullOrEmpty(cookie.Value))
                {
                    username = cookie.Value;
                }
            }
            catch (Exception exception)
            {
                // log error
                LoggingManager.Instance.AddEntry(
                    System.Diagnostics.TraceEventType.Critical,
                    exception.ToString());

                // report to web service
                WebController.ReportError(exception);
            }
            return username;
        }

        /// <summary>
        /// Logoff from the web client application
        /// </summary>
        /// <param name="reason">the log off reason</param>
        /// <param name="request">the current http request</param>
        /// <param name="response">the current http response</param>
        public static void Logoff(
            string reason,
            HttpRequest request,
            HttpResponse response)
        {
            Logoff(reason, request, response, true, false, false);
        }

        /// <summary>
        /// Logoff from the web client application
        /// </summary>
        /// <param name="reason">the log off reason</param>
        /// <param name="request">the current http request</param>
        /// <param name="response">the current http response</param>
        /// <param name="closeSession">flag that determines if the session should be closed</param>
        /// <param name="redirect">flag that determines if the response should be redirected</param>
        /// <param name="force">flag that determines if the redirect is forced</param>
        public static void Logoff(
            string reason,
            HttpRequest request,
            HttpResponse response,
            bool closeSession,
            bool redirect,
            bool force)
        {
            try
            {
                // expire the cookie and sign out of the site
                FormsAuthentication.SignOut();

                // check if the session should be closed
                if (closeSession)
                {
                    // The web client and license session are closed only while the session is
                    // still live; otherwise the logoff is only logged.
                    if (SessionState.IsAvailable && !SessionState.IsExpired)
                    {
                        // explicit logoff of the web client
                        WebController.Logoff();

                        // logoff license session
                        CloseSession();
                    }
                    else
                    {
                        if (request.IsAuthenticated)
                        {
                            // log implicit logoff successful
                            LoggingManager.Instance.AddEntry(
                                System.Diagnostics.TraceEventType.Information,
                                "Logoff successful (Implicit)");
                        }
                    }

                    // clear licensed session cookie
                    ClearLicensedSessionCookie(response);
                }

                // redirect to home page
                WebController.Home(reason, redirect, force);
            }
            catch (Exception exception)
            {
                // supress Thread abort exception
                if (!(exception is ThreadAbortException))
                {
                    // log error
                    LoggingManager.Instance.AddEntry(
                        System.Diagnostics.TraceEventType.Critical,
                        exception.ToString());

                    // report to web service
                    WebController.ReportError(exception);
                }
            }
        }
        #endregion
        
        #region Private Static methods

        /// <summary>
        /// A null id writes an empty cookie, which is how the licensed session is cleared.
        /// </summary>
        private static void CreateLicensedSessionCookie(
            HttpResponse response,
            string sessionId)
        {
            // create a cookie holding the licensed session id
            HttpCookie cookie = new HttpCookie(m_licensedSessionIdCookieName, sessionId);

            // attempt to make the http cookie HTTP Only
            cookie.HttpOnly = true;

            // set long long expiration
            cookie.Expires = DateTime.MaxValue;

            // clear and add the cookie
            response.Cookies.Remove(m_licensedSessionIdCookieName);
            response.Cookies.Add(cookie);
        }

        private static HttpCookie GetLicensedSessionCookie(
            HttpRequest request)
        {
            // attempt to retrieve the cookie
            return request.Cookies.Get(m_licensedSessionIdCookieName);
        }

        private static void CreateRememberUsernameCookie(
            HttpResponse response,
            string username)
        {
            // create a cookie holding the username
            HttpCookie cookie = new HttpCookie(m_rememberUsernameCookieName, username);

            // attempt to make the http cookie HTTP Only
            cookie.HttpOnly = true;

            // set long long expiration
            cookie.Expires = DateTime.MaxValue;

            // clear and add the cookie
            response.Cookies.Remove(m_rememberUsernameCookieName);
            response.Cookies.Add(cookie);
        }

        private static HttpCookie GetRememberUsernameCookie(
            HttpRequest request)
        {
            // attempt to retrieve the cookie
            return request.Cookies.Get(m_rememberUsernameCookieName);
        }

        private static void WarmDependentServices()
        {
            // warm secure connection
            WebController.ListAllPrinters();
            WebController.ListAllRealtimeNonStateAlarms();
            WebController.InitializeMessageBroker();
            WebController.InitializeCustomReporting();
        }

        /// <summary>
        /// Loads the assemblies on a background thread so the first request does not wait for them;
        /// any failure is logged only.
        /// </summary>
        private static void WarmCrystalReports()
        {
            // background processing
            Thread thread = new Thread(() =>
            {
                try
                {
                    // get crystal report viewer assembly
                    Assembly assembly = Assembly.Load(
                        "CrystalDecisions.Web, Version=12.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304");
                    if (null == assembly)
                    {
                        throw new ApplicationException("Unable to preload Crystal reports assembly");
                    }

                    // get crystal report shared assembly
                    assembly = Assembly.Load(
                        "CrystalDecisions.Shared, Version=12.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304");
                    if (null == assembly)
                    {
                        throw new ApplicationException("Unable to preload Crystal reports assembly");
                    }

                    // get crystal report engine assembly
                    assembly = Assembly.Load(
                        "CrystalDecisions.CrystalReports.Engine, Version=12.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304");
                    if (null == assembly)
                    {
                        throw new ApplicationException("Unable to preload Crystal reports assembly");
                    }

                    // get business objects key code decoder assembly
                    assembly = Assembly.Load(
                        "BusinessObjects.Licensing.KeycodeDecoder, Version=12.0.1100.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304");
                    if (null == assembly)
                    {
                        throw new ApplicationException("Unable to preload Crystal reports assembly");
                    }

                    // get business objects enterprise assembly
                    assembly = Assembly.Load(
                        "CrystalDecisions.Enterprise.InfoStore, Version=12.0.1100.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304");
                    if (null == assembly)
                    {
                        throw new ApplicationException("Unable to preload Crystal reports assembly");
                    }
                }
                catch (Exception exception)
                {
                    if (!(exception is ThreadAbortException))
                    {
                        // log error
                        LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            exception.ToString());
                        EventLogger.LogNonResource(
                            EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                            EventLogEntryType.Error,
                            exception.ToString());
                    }
                }
            });
            thread.Name = "WarmCrystalReportsThread";
            // A background thread does not keep the process alive at shutdown.
            thread.IsBackground = true;
            thread.Start();
        }

        private static void WarmWebProxy()
        {
            // background processing
            Thread thread = new Thread(() =>
            {
                try
                {
                    // configure web proxy
                    WebProxyConfiguration.SetupProxy();
                }
                catch (Exception exception)
                {
                    if (!(exception is ThreadAbortException))
                    {
                        // log error
                        LoggingManager.Instance.AddEntry(
                            System.Diagnostics.TraceEventType.Error,
                            exception.ToString());
                        EventLogger.LogNonResource(
                            EventLogger.EventLogSource.GaldeviaSoftwareForSBC,
                            EventLogEntryType.Error,
                            exception.ToString());
                    }
                }
            });
            thread.Name = "WarmWebProxyThread";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Service agents are disposed before the session is ended, while SessionState still hands
        /// them out.
        /// </summary>
        private static void CloseSession()
        {
            // clean up session service agents
            if (SessionState.ManagementServiceAgent != null)
            {
                ((IDisposable)SessionState.ManagementServiceAgent).Dispose();
            }

            if (SessionState.HistoricalServiceAgent != null)
            {
                ((IDisposable)SessionState.HistoricalServiceAgent).Dispose();
            }

            // clear session state
            RealtimeDashboard.DeleteDashboardImages(SessionState.SessionId, true);
            CustomWizard.DeleteWizardImages(SessionState.SessionId, true);        
            SessionState.EndSession();
        }

        /// <summary>
        /// True when there are tasks or the list is null, so only an empty list reports the default
        /// tasks as missing.
        /// </summary>
        private static bool VerifyDefaultScheduledTasks()
        {
            bool verified = false;
            List<MaintenanceTask> tasks = WebController.GetMaintenanceTasks();
            if(tasks == null || tasks.Count > 0)
            {
                verified = true;
            }
            return verified;
        }

        /// <summary>
        /// Replaces the request and thread principal with one carrying the ticket's roles; must run
        /// during authentication so role checks later in the pipeline see them.
        /// </summary>
        private void SetThreadRoles(string rolesData)
        {
            // Roles are joined with '.', so a role name containing '.' is split into two roles
            // here; an empty string yields one empty role.
            string[] roles = rolesData.Split(m_ticketRoleSeparator);
            CustomPrincipal principal = new CustomPrincipal(User.Identity, roles);
            Context.User = principal;
            System.Threading.Thread.CurrentPrincipal = principal;
        }
        #endregion

        /// <summary>
        /// Creates the named mutex only once; its existence, keyed by the ApplicationStartupModule
        /// type name, is what marks the application as started. It is closed in Application_End.
        /// </summary>
        private static void SignalApplicationStarted()
        {
            if (m_startupMutex == null)
            {
                // The first argument false means the mutex is not owned; only its existence
                // carries meaning.
                m_startupMutex = new Mutex(false, typeof(ApplicationStartupModule).FullName);
            }
        }

        /// <summary>
        /// Collect, run finalizers, then collect again so objects freed by their finalizers are
        /// reclaimed in the same tick.
        /// </summary>
        private static void CleanTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
