using System;
using System.Diagnostics;
using System.Configuration;
using System.Collections.Generic;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Security;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using SystemServiceType = Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService.SystemServiceType;
using Trace = Galdevia.SBCC.Diagnostics.Trace;
using TracingBusinessObject = Galdevia.SBCC.Diagnostics.DataAccess.TracingDataAccessObject;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
  /// <summary>
  /// This static class provides global services exposed to all classes
  /// </summary>
  internal static partial class WebController
  {
    #region Constants

    /// <summary>
    /// Represents an invalid index if something cannot be found.
    /// </summary>
    private const int m_invalidIndex = -1;

    /// <summary>
    /// The maximum number of views a supervisor can have
    /// </summary>
    private const int m_defaultMaxViewsPerSupervisor = 3;

    /// <summary>
    /// This is the queue id for system load summary.
    /// </summary>
    private const int m_systemQueueId = 0;

    /// <summary>
    /// Printer discovery error message text
    /// </summary>
    public const string PRINTER_SERVICE_ERROR = "Unable to contact the IPOCCR Printer Discovery and Task Scheduler service. Please ensure the NT service is running on the Services applet accessed through Control Panel.";

    /// <summary>
    /// Realtime service error prefix text
    /// </summary>
    private const string m_realtimeServiceError = "Unable to contact the IPOCCR Realtime Calculation service. Please ensure the NT service is running on the Services applet accessed through Control Panel.";

    #endregion

    #region Static Members

    /// <summary>
    /// Represents maximum view to be created per ip occr session.
    /// </summary>
    private static readonly int m_maxViewsPerSupervisor;

    private static readonly object m_syncCacheHistoric;

    private static readonly object m_syncCacheManagement;

    private static readonly object m_syncCachePrinter;

    private static readonly object m_syncCacheRealtime;

    #endregion

    #region Construction
    /// <summary>
    /// Static constructor responsible for
    /// 
    /// getting the supported maximum number of views.
    /// </summary>
    static WebController()
    {
      #region Max IP OCCR Session

      m_maxViewsPerSupervisor = m_defaultMaxViewsPerSupervisor;

      #endregion

      #region Cache objects

      m_syncCacheHistoric = new Object();
      m_syncCacheManagement = new Object();
      m_syncCachePrinter = new Object();
      m_syncCacheRealtime = new Object();

      #endregion

      // A missing or unparsable setting leaves the limit at the default of 3; a parse failure is
      // logged and reported rather than failing type initialisation.
      try
      {
        // The setting is looked up under a fixed GUID key, so the same literal must be used in
        // configuration files.
        if (ConfigurationManager.AppSettings["922086CA-0111-45c5-A5F3-C7C0E00199E4"] != null)
        {
          m_maxViewsPerSupervisor = Int32.Parse (ConfigurationManager.AppSettings["922086CA-0111-45c5-A5F3-C7C0E00199E4"]);
        }
      }

      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry (TraceEventType.Error, ex.ToString());
        WebController.ReportError (ex);
      }
    }

    #endregion

    #region Error management

    /// <summary>
    /// This method is responsible for reporting an exception
    /// </summary>
    /// <param name="ex"></param>
    public static void ReportError( Exception ex )
    {
      // Outside a live request (for example on a background thread) the exception cannot be shown,
      // so it is queued as a background exception for ReportUnreportedError to surface on a later
      // request. A missing current context is treated the same way.
      if (null == HttpContext.Current || null == HttpContext.Current.Response || null== HttpContext.Current.Request)
      {
        ClientErrorManager.AddBackgroundException (ex);
        return;
      }

      // Do not catch the ThreadAbort exception from redirects. Process as downstream will handle recovery
      if (null != ex && !(ex is System.Threading.ThreadAbortException))
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        // Without this check, an error raised while rendering the error page would redirect to the
        // error page again and loop.
        if (WebController.ShouldRedirect( context ))
        {
          // Persist the exception information
          string uuid = ClientErrorManager.AddException( ex );

          // Pass the exception uuid to the error page
          HttpContext.Current.Response.Redirect( "~/ErrorReporting/DisplayError.aspx?ref=" + uuid, false );
        }
        else
        {
          // When the error page itself fails, the exception is queued instead, so it is still
          // recorded without another redirect.
          ClientErrorManager.AddBackgroundException (ex);
        }
      }
    }

    /// <summary>
    /// Wraps the message in an ApplicationException so plain text follows the same reporting path
    /// as a real exception.
    /// </summary>
    public static void ReportError (string errorMessage)
    {
      ReportError (new ApplicationException (errorMessage));
    }

    /// <summary>
    /// This method is responsible for reporting an exception
    /// </summary>
    /// <param name="ex"></param>
    public static void ReportErrorChild (Exception ex)
    {
      // Same rules as ReportError; only the redirect differs, adding child=1 so the error page can
      // render for a child window.
      if (null == HttpContext.Current.Response || null == HttpContext.Current.Request)
      {
        ClientErrorManager.AddBackgroundException (ex);
        return;
      }

      // Do not catch the ThreadAbort exception from redirects. Process as downstream will handle recovery
      if (null != ex && !(ex is System.Threading.ThreadAbortException))
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        if (WebController.ShouldRedirect (context))
        {
          // Persist the exception information
          string uuid = ClientErrorManager.AddException (ex);

          // Pass the exception uuid to the error page
          HttpContext.Current.Response.Redirect ("~/ErrorReporting/DisplayError.aspx?child=1&ref=" + uuid, false);
        }
        else
        {
          ClientErrorManager.AddBackgroundException (ex);
        }
      }
    }

    /// <summary>
    /// Wraps the message so it follows the ReportErrorChild path.
    /// </summary>
    public static void ReportErrorChild (string errorMessage)
    {
      ReportErrorChild (new ApplicationException (errorMessage));
    }

    /// <summary>
    /// This method is responsible for reporting unreported exceptions
    /// </summary>
    public static bool ReportUnreportedError()
    {
      // Returns true only when this call has redirected and ended the response, so callers can
      // stop rendering.
      bool redirectedOut = false;

      // Queued background exceptions are reported only during a real request, because a redirect
      // is needed to show them.
      if (ClientErrorManager.GetBackgroundExceptions().Count > 0 &&
          null != HttpContext.Current.Response && null != HttpContext.Current.Request)
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        // The error page is excluded here as well; otherwise it would keep redirecting to itself
        // while exceptions remain queued.
        if (WebController.ShouldRedirect( context ))
        {
          // Redirect to the error page
          HttpContext.Current.Response.Redirect( "~/ErrorReporting/DisplayError.aspx?global=1", false );

          redirectedOut = true;
          
          // Terminate current request.
          try
          {
            // Response.End aborts the thread with ThreadAbortException. That exception is expected
            // and swallowed; any other exception is rethrown.
            HttpContext.Current.Response.End();
          }
          catch (Exception ex)
          {
            // Ignore this...
            if (!(ex is System.Threading.ThreadAbortException))
            {
              throw;
            }
          }

        }
      }
      return redirectedOut;
    }

    #endregion

    #region Redirects

    /// <summary>
    /// This method is responsible for rendering user to home page.
    /// </summary>
    public static void Home()
    {
      // With no reason the user goes to the login page carrying the current query string, and the
      // request is ended.
      WebController.Home( null, false, false );
    }

    /// <summary>
    /// This method is responsible for rendering user to home page.
    /// Optionally, render with the specified reason.
    /// </summary>
    /// <param name="redirect">true to continue to original page, false to stay on login page</param>
    /// <param name="reason">the reason code for the redirect</param>
    public static void Home ( string reason, bool redirect, bool force )
    {
      // Without a response nothing is redirected and the request is not ended.
      if (null != HttpContext.Current.Response)
      {
        bool endRequest = true;

        if (!string.IsNullOrEmpty (reason))
        {
          if (null != HttpContext.Current.Request)
          {
            string returnUrl = HttpContext.Current.Request.Url.ToString ();
            // The comparison is case-insensitive. Already being on the login page suppresses the
            // redirect unless force is set, which prevents a login page redirecting to itself.
            if (false == returnUrl.ToLower ().Contains (FormsAuthentication.LoginUrl.ToString().ToLower()) || force)
            {
              // ReturnUrl is appended unencoded, so any query in the original URL becomes part of
              // the login URL's query.
              if (redirect && false == string.IsNullOrEmpty(returnUrl))
              {
                // Redirect to LogOn page and flag the original return URL
                HttpContext.Current.Response.Redirect (FormsAuthentication.LoginUrl + "?r=" + HttpUtility.UrlEncode (reason) + "&ReturnUrl=" + returnUrl, false);
              }
              else
              {
                // Redirect to LogOn page
                HttpContext.Current.Response.Redirect (FormsAuthentication.LoginUrl + "?r=" + HttpUtility.UrlEncode (reason), false);
              }

            }
            else
            {
              // The user is already on the login page and no redirect was issued, so the request
              // must keep running.
              endRequest = false;
            }
          }
          else
          {
            // Without a request there is no URL to return to, so only the reason code is passed.
            HttpContext.Current.Response.Redirect (FormsAuthentication.LoginUrl + "?r=" + HttpUtility.UrlEncode (reason), false);
          }
        }
        else
        {
          if (null != HttpContext.Current.Request)
          {
            // Forwarding the current query keeps values such as ReturnUrl through the login round
            // trip.
            HttpContext.Current.Response.Redirect (FormsAuthentication.LoginUrl + HttpContext.Current.Request.Url.Query, false);
          }
          else
          {
            // With no request and no reason, nothing is redirected, so the request is not ended.
            endRequest = false;
          }
        }

        // Terminate current request.
        if (endRequest)
        {
          // Response.End throws ThreadAbortException by design; only that exception is swallowed.
          try
          {
            HttpContext.Current.Response.End();
          }
          catch (Exception ex)
          {
            // Ignore this...
            if (!(ex is System.Threading.ThreadAbortException))
            {
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Finalizes the login process
    /// </summary>
    public static void RenderPostLogon ()
    {
      // Uses the forms-authentication return URL when one resolves; every other case falls back to
      // Home, which ends the request.
      if (HttpContext.Current.User != null)
      {
          // Passing false means a non-persistent cookie context is used when resolving the return
          // URL.
          string returnUrl = FormsAuthentication.GetRedirectUrl( HttpContext.Current.User.Identity.Name, false );

          // Redirect check
          if (!string.IsNullOrEmpty (returnUrl))
          {
              if (HttpContext.Current.Response != null)
              {
                  HttpContext.Current.Response.Redirect(returnUrl, false);
              }
              else
              {
                  Home();
              }
          }
          else
          {
              Home();
          }
      }
      else
      {
        Home();
      }
    }

    /// <summary>
    /// Forces wallboard mode
    /// </summary>
    public static void ForceWallboard()
    {
      // All Force* methods share one pattern: no redirect from the error page, and no redirect
      // when the target page is already shown with an empty query. A query on the target page
      // still triggers a redirect, which strips it.
      if (null != HttpContext.Current.Response &&
          null != HttpContext.Current.Request)
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        if (WebController.ShouldRedirect( context ))
        {
          // The match is a case-insensitive substring test on path plus query.
          if (false == context.PathAndQuery.ToLower().Contains( "/supervisor/wallboard/realtimewallboard.aspx" ) ||
              0 != context.Query.Length )
          {
            HttpContext.Current.Response.Redirect( "~/Supervisor/Wallboard/RealtimeWallboard.aspx", false );
          }
        }
      }
    }


    /// <summary>
    /// Forces create admin wizard.
    /// </summary>
    public static void ForceCreateAdministrator()
    {
      if (null != HttpContext.Current.Response &&
          null != HttpContext.Current.Request)
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        if (WebController.ShouldRedirect( context ))
        {
          if (false == context.PathAndQuery.ToLower().Contains( "/anonymous/createadmin.aspx" ) ||
              0 != context.Query.Length )
          {
            HttpContext.Current.Response.Redirect( "~/Anonymous/CreateAdmin.aspx", false );
          }
        }
      }
    }

    /// <summary>
    /// Force change password feature
    /// </summary>
    public static void ForceChangePassword ()
    {
      if (null != HttpContext.Current.Response &&
          null != HttpContext.Current.Request)
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        if (WebController.ShouldRedirect (context))
        {
          if (false == context.PathAndQuery.ToLower().Contains ("/authenticated/setcsrpassword.aspx") ||
              0 != context.Query.Length)
          {
            HttpContext.Current.Response.Redirect ("~/Authenticated/SetCSRPassword.aspx", false);
          }
        }
      }
    }


    /// <summary>
    /// Forces supervisor to select a configured IPOCCR site (only the supervisor will see this view)
    /// </summary>
    public static void ForceSelectSupervisor()
    {
      if (null != HttpContext.Current.Response &&
          null != HttpContext.Current.Request)
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        if (WebController.ShouldRedirect( context ))
        {
          if (false == context.PathAndQuery.ToLower().Contains( "/authenticated/selectsupervisor.aspx" ) ||
              0 != context.Query.Length )
          {
            HttpContext.Current.Response.Redirect( "~/Authenticated/SelectSupervisor.aspx", false );
          }
        }
      }
    }

    /// <summary>
    /// Forces user to select a role
    /// </summary>
    public static void ForceSelectRole()
      {
          if (null != HttpContext.Current.Response &&
              null != HttpContext.Current.Request)
          {
              // Check the requesting page is not already the error page.
              Uri context = HttpContext.Current.Request.Url;
              if (WebController.ShouldRedirect(context))
              {
                  if (false == context.PathAndQuery.ToLower().Contains("/authenticated/selectrole.aspx") ||
                      0 != context.Query.Length)
                  {
                      HttpContext.Current.Response.Redirect("~/Authenticated/SelectRole.aspx", false);
                  }
              }
          }
      }

      /// <summary>
    /// Forces browser warning view
    /// </summary>
    public static void ForceBrowserWarning()
    {
      if (null != HttpContext.Current.Response &&
          null != HttpContext.Current.Request)
      {
        // Check the requesting page is not already the error page.
        Uri context = HttpContext.Current.Request.Url;
        if (WebController.ShouldRedirect( context ))
        {
          // Unlike the other Force methods, this one keeps the query string and only checks the
          // path, so parameters survive the warning page.
          if (false == context.PathAndQuery.ToLower().Contains( "/anonymous/browserwarning.aspx" ))
          {
            HttpContext.Current.Response.Redirect( "~/Anonymous/BrowserWarning.aspx" + context.Query, false );
          }
        }
      }
    }

    /// <summary>
    /// Renders supervisor system summary page.
    /// </summary>
    public static void RenderSystemStatus ()
    {
      // Plain Response.Redirect with endResponse false, so the caller's page keeps executing after
      // this returns.
      String url = String.Format ("~/Supervisor/System/SystemSummary.aspx");
      HttpContext.Current.Response.Redirect(url, false);
    }

    public static void RenderSupervisorSummary ()
    {
      String url = "~/Management/Supervisors/SupervisorsSummary.aspx";
      // Redirects through saved page state so the summary can restore what it last showed.
      PersistentStateBasePage.RedirectToSavedPage( url, true, HttpContext.Current.Request, HttpContext.Current.Response );
    }


    /// <summary>
    /// Renders supervisor views summary page
    /// </summary>
    public static void RenderSupervisorDetails (long userId, PersistentStateBasePage page)
    {
      String url = String.Format ("~/Supervisor/Account/SupervisorDetails.aspx?userId={0}", userId);
      // The page saves its own state before leaving so that returning to it can restore it.
      page.RedirectSavingPageState (url);
    }

    /// <summary>
    /// Same flow as RenderSupervisorDetails, targeting the wallboard user page.
    /// </summary>
    public static void RenderWallboardDetails (long userId, PersistentStateBasePage page)
    {
      String url = String.Format("~/Management/Supervisors/WallboardUserDetails.aspx?userId={0}", userId);
      page.RedirectSavingPageState(url);
    }

    /// <summary>
    /// Both create pages go through the page's state-saving redirect, so the summary page can be
    /// restored on return.
    /// </summary>
    public static void RenderCreateSupervisor (PersistentStateBasePage page)
    {
      String url = String.Format("~/Management/Supervisors/CreateSupervisor.aspx");
      page.RedirectSavingPageState(url);
    }

    public static void RenderCreateWallboardUser(PersistentStateBasePage page)
    {
      String url = String.Format("~/Management/Supervisors/CreateWallboardUser.aspx");
      page.RedirectSavingPageState(url);
    }


    /// <summary>
    /// Renders custom report wizard page.
    /// </summary>
    public static void RenderCustomWizard(int customReportIndex)
    {
      // The index is passed as i; the wizard page interprets it.
      String url = String.Format("~/Supervisor/HistoricalReports/CustomWizard.aspx?i={0}", customReportIndex);
      HttpContext.Current.Response.Redirect(url, false);
    }

    /// <summary>
    /// Renders report manager summary page.
    /// </summary>
    public static void RenderCustomReports(int customReportIndex)
    {
      String url = String.Format("~/Supervisor/HistoricalReports/CustomReports.aspx?i={0}", customReportIndex);
      HttpContext.Current.Response.Redirect(url, false);
    }

    /// <summary>
    /// This method is responsible for rendering first supervisor view.
    /// </summary>
    public static void RenderSupervisorFirstView( long userId, PersistentStateBasePage page )
    {
      String url = String.Format( "~/Supervisor/RealtimeReports/RealtimeViewer.aspx?userId={0}", userId );
      page.RedirectSavingPageState( url );
    }

    /// <summary>
    /// This method is responsible for rendering first supervisor view.
    /// </summary>
    public static void RenderFirstSupervisorView()
    {
      // viewIndex=0 selects the first view of the logged-in supervisor.
      HttpContext.Current.Response.Redirect( "~/Supervisor/RealtimeReports/RealtimeViewer.aspx?viewIndex=0", false );
    }

    /// <summary>
    /// This method is responsible for rendering a wallboard.
    /// </summary>
    public static void RenderWallboard(int wallboardId)
    {
      // The redirect does not end the response, so callers continue executing.
      HttpContext.Current.Response.Redirect("~/Wallboard/EnterWallboard.aspx?wallboardId=" +
                                            wallboardId.ToString(), false);
    }

    /// <summary>
    /// This method is responsible for rendering a supervisor view.
    /// </summary>
    public static void RenderSupervisorView( long viewIndex )
    {
      String url = String.Format( "~/Supervisor/RealtimeReports/RealtimeViewer.aspx?viewIndex={0}", viewIndex );
      HttpContext.Current.Response.Redirect( url, false );
    }

    /// <summary>
    /// This method is responsible for rendering a supervisor view. If the user id does not match logged in user,
    /// vewing realtime stats for a particular super visor.
    /// </summary>
    public static void RenderSupervisorView( long userId, long viewIndex )
    {
      // Adding userId lets a view of another supervisor be shown instead of the logged-in user's
      // own view.
      String url = String.Format( "~/Supervisor/RealtimeReports/RealtimeViewer.aspx?userId={0}&viewIndex={1}", userId, viewIndex );
      HttpContext.Current.Response.Redirect( url, false );
    }

    /// <summary>
    /// This method is responsible for rendering a supervisor realtime dashboard.
    /// </summary>
    public static void RenderSupervisorDashboard()
    {
      HttpContext.Current.Response.Redirect( "~/Supervisor/Dashboard/RealtimeDashboard.aspx", false );
    }

    /// <summary>
    /// Renders enterprise diagnostic page.
    /// </summary>
    /// <param name="advanced">Flag to determine advanced view</param>
    public static void RenderDiagnosticSummary ( bool advanced )
    {
      // adv=1 selects the advanced view on all diagnostic pages.
      if (advanced)
      {
        PersistentStateBasePage.RedirectToSavedPage( "~/Authenticated/Diagnostics/DiagnosticSummary.aspx?adv=1", true, HttpContext.Current.Request, HttpContext.Current.Response );
      }
      else
      {
        PersistentStateBasePage.RedirectToSavedPage( "~/Authenticated/Diagnostics/DiagnosticSummary.aspx", true, HttpContext.Current.Request, HttpContext.Current.Response );
      }
    }

    /// <summary>
    /// Renders enterprise diagnostic details page.
    /// </summary>
    /// <param name="traceId">Selected Trace ID</param>
    /// <param name="advanced">Flag to determine advanced view</param>
    public static void RenderDiagnosticDetails (long traceId, bool advanced, PersistentStateBasePage page)
    {
      String url;
      if (true == advanced)
      {
        url = String.Format ("~/Authenticated/Diagnostics/DiagnosticDetails.aspx?traceId={0}&adv=1", traceId);
      }
      else
      {
        url = String.Format ("~/Authenticated/Diagnostics/DiagnosticDetails.aspx?traceId={0}", traceId);
      }
      page.RedirectSavingPageState (url);
    }

    /// <summary>
    /// Renders enterprise diagnostic archive page
    /// </summary>
    /// <param name="advanced">Flag to determine advanced view</param>
    public static void RenderDiagnosticArchive (bool advanced, PersistentStateBasePage page)
    {
      if (true == advanced)
      {
        page.RedirectSavingPageState ("~/Authenticated/Diagnostics/DiagnosticArchive.aspx?adv=1");
      }
      else
      {
        page.RedirectSavingPageState ("~/Authenticated/Diagnostics/DiagnosticArchive.aspx");
      }
    }

    /// <summary>
    /// Renders enterprise diagnostics settings page.
    /// </summary>
    /// <param name="advanced">Flag to determine advanced view</param>
    public static void RenderDiagnosticSettings (bool advanced, PersistentStateBasePage page)
    {
      if (true == advanced)
      {
        page.RedirectSavingPageState ("~/Authenticated/Diagnostics/DiagnosticSettings.aspx?adv=1");
      }
      else
      {
        page.RedirectSavingPageState ("~/Authenticated/Diagnostics/DiagnosticSettings.aspx");
      }
    }

    #endregion

    #region Debug/Testing

    /// <summary>
    /// This method is responsible for clearing the cache.  It is utilized for testing ONLY!
    /// </summary>
    public static void DebugClearGlobalCache()
    {
      // The locks are always taken in the order printer, historic, realtime, management. Any other
      // code that holds more than one of them must use the same order to avoid deadlock.
      lock (m_syncCachePrinter)
      {
        lock (m_syncCacheHistoric)
        {
          lock (m_syncCacheRealtime)
          {
            lock (m_syncCacheManagement)
            {
              GlobalCache.DebugClear();
            }
          }
        }
      }
    }

    /// <summary>
    /// This method is responsible for restarting the specified service.
    /// </summary>
    public static void RestartWebService (SystemServiceType type)
    {
      // Only front end, management and historical services are restartable here; any other type
      // asserts in debug builds and throws.
      switch (type)
      {
        // Unloading the AppDomain restarts the whole web application, so all in-process state,
        // including the static cache, is lost.
        case SystemServiceType.Client:
          {
            // Restart the web site...
            HttpRuntime.UnloadAppDomain();

            break;
          }
        // The service is queried straight after restarting so it can initialise again.
        case SystemServiceType.Management:
          {
            // Restart the service.
            ManagementServiceManager.Restart();

            // Attempt to initialize management service if needed.
            ManagementServiceManager.IsSuperAdminCreated();

            break;
          }
        case SystemServiceType.Historical:
          {
            // Restarting needs the current user's name and session password hash, so this requires
            // an authenticated request.
            HistoricalReportManager.Restart( HttpContext.Current.User.Identity.Name, SessionState.PasswordHash );

            // reload report dataset
            HistoricalReportManager.LoadStandardReportParameterDataset( 1 );
            break;
          }

        default:
          {
            System.Diagnostics.Debug.Assert( false, "Invalid Service" );
            throw new ApplicationException( "Invalid service type to restart" );
          }
      }
    }

    #endregion

    #region Redirect logic

    /// <summary>
    /// This method is responsible for determining if redirect is necessary.  
    /// </summary>
    /// <param name="requestUrl"></param>
    /// <returns></returns>
    private static bool ShouldRedirect( Uri requestUrl )
    {
      // Default value
      bool redirect = true;

      // Sanity
      string[] whitelistedPages = new string[]
      {
        "/errorreporting/displayerror.aspx",
      };

      // Check against the blacklist
      if (null != requestUrl)
      {
        // Any URL whose path or query contains a listed page, ignoring case, suppresses redirects.
        // A null URL also suppresses them.
        foreach (string pageUrl in whitelistedPages)
        {
          if (requestUrl.PathAndQuery.ToLower().Contains( pageUrl ))
          {
            redirect = false;

            // Stop searching
            break;
          }
        }
      }
      else
      {
        redirect = false;
      }

      // Return the value
      return redirect;
    }

    #endregion

    #region CSTA methods

    /// <summary>
    /// Returns false when no CSTA host name is configured. Service failures are logged and
    /// rethrown; a bad stored password throws ApplicationException.
    /// </summary>
    public static bool InitializeCSTA()
    {
      bool result = false;
      try
      {
        string hostname = WebController.GetSystemSetting("CSTAHostName");
        if (!string.IsNullOrEmpty(hostname))
        {
          string port = WebController.GetSystemSetting("CSTAPort");
          // With no port configured, port 8080 is used; for example, a host of pbx with no port
          // becomes pbx:8080.
          if (string.IsNullOrEmpty(port))
          {
            hostname += ":" + 8080;
          }
          else
          {
            hostname = hostname + ":" + port;
          }
          string userName = WebController.GetSystemSetting("CSTAUserName");
          // An empty user name falls back to "Manager".
          if (string.IsNullOrEmpty(userName))
          {
            userName = "Manager";
          }

          SecureString password;
          string encrypted = WebController.GetSystemSetting("CSTAUserPassword");
          if (!string.IsNullOrEmpty(encrypted))
          {
            try
            {
              // The decrypted plain-text string is cleared once it has been copied into the
              // SecureString.
              string unencrypted = SecureDataManager.Unprotect(encrypted);
              password = SecurityCommon.CreateSecureString(unencrypted);
              SecurityCommon.SecureClearString(unencrypted);
            }
            catch (Exception)
            {
              LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to perform security on CSTA server credentials");
              throw new ApplicationException("Invalid CSTA password");
            }
          }
          else
          {
            // With no stored password, the built-in default credential is used.
            password = CSTADefaults.PasswordEncrypted;
          }
          // The log entry says "pending" because Initialize is only a request to the service;
          // result=true means it was asked, not that it connected.
          CSTAIntegrationServiceManager.Initialize(hostname, userName, password);
          LoggingManager.Instance.AddEntry(TraceEventType.Information, "InitializeCSTA pending", "Hostname", hostname);
          result = true;
        }
        else
        {
          LoggingManager.Instance.AddEntry(TraceEventType.Information, "InitializeCSTA not enabled, no hostname specified");
        }
      }
      catch (ServiceException ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        throw;
      }
      return result;
    }

    /// <summary>
    /// The telephony actions below share one pattern: they log on success, and service errors are
    /// logged then rethrown to the caller.
    /// </summary>
    public static void LoginAgent(string extensionNumber, bool login)
    {
      try
      {
        CSTAIntegrationServiceManager.LoginAgent(extensionNumber, login);
        LoggingManager.Instance.AddEntry(TraceEventType.Information, "LoginAgent successful", "Extension", extensionNumber);
      }
      catch (ServiceException ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    public static void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb)
    {
      try
      {
        CSTAIntegrationServiceManager.SetDoNotDisturbAgent(extensionNumber, doNotDisturb);
        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SetDoNotDisturbAgent successful", "Extension", extensionNumber);
      }
      catch (ServiceException ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    public static void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable)
    {
      try
      {
        CSTAIntegrationServiceManager.HuntGroupEnableAgent(extensionNumber, queueName, enable);
        LoggingManager.Instance.AddEntry(TraceEventType.Information, "HuntGroupEnableAgent successful", "Extension", extensionNumber, "QueueName", queueName);
      }
      catch (ServiceException ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    public static void DropCall(string extensionNumber)
    {
      try
      {
        CSTAIntegrationServiceManager.DropCall(extensionNumber);
        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DropCall successful", "Extension", extensionNumber);
      }
      catch (ServiceException ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    #endregion

    #region Tracing

    /// <summary>
    /// Both the count log line and the caller depend on TraceCollection being non-null in the
    /// result.
    /// </summary>
    public static Traces GetTraces(string activityId, string traceCategory, string traceSource, string username, DateTime traceDateTime, string traceDescription, int maxTraces)
    {
      Traces result = TracingBusinessObject.GetTraces(activityId, traceCategory, traceSource, username, traceDateTime, traceDescription, maxTraces);
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraces successful", "Count", result.TraceCollection.Count);
      return result;
    }

    /// <summary>
    /// The shorter overloads fill in the missing filters with empty strings and DateTime.MinValue,
    /// which presumably means no filter; GetTraces() passes maxTraces 0.
    /// </summary>
    public static Traces GetTraces(string activityId, string traceCategory, string traceSource, string username, int maxTraces)
    {
      return GetTraces(activityId, traceCategory, traceSource, username, DateTime.MinValue, String.Empty, maxTraces);
    }

    public static Traces GetTraces(string activityId, string traceCategory, string traceSource, int maxTraces)
    {
      return GetTraces(activityId, traceCategory, traceSource, String.Empty, maxTraces);
    }

    public static Traces GetTraces(string activityId, string traceCategory, int maxTraces)
    {
      return GetTraces(activityId, traceCategory, String.Empty, maxTraces);
    }

    public static Traces GetTraces(string activityId, int maxTraces)
    {
      return GetTraces(activityId, String.Empty, maxTraces);
    }

    public static Traces GetTraces(int maxTraces)
    {
      return GetTraces(String.Empty, maxTraces);
    }

    public static Traces GetTraces()
    {
      return GetTraces(0);
    }

    public static void RemoveTrace(long traceId)
    {
      TracingBusinessObject.RemoveTrace(traceId);
      LoggingManager.Instance.AddEntry(TraceEventType.Information, "RemoveTrace successful", "TraceId", traceId);
    }

    public static Trace GetTraceDetails(long traceId)
    {
      Trace result = TracingBusinessObject.GetTraceDetails(traceId);
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraceDetails successful", "TraceId", traceId);
      return result;
    }

    public static List<TraceCorrelation> GetTraceActivities()
    {
      // Get all queries
      List<TraceCorrelation> result = TracingBusinessObject.GetTraceActivities();
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraceActivities successful", "Count", result.Count);
      return result;
    }

    public static List<string> GetTraceCategories()
    {
      List<string> result = TracingBusinessObject.GetTraceCategories();
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraceCategories successful", "Count", result.Count);
      return result;
    }

    public static List<string> GetTraceSources()
    {
      List<string> result = TracingBusinessObject.GetTraceSources();
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraceSources successful", "Count", result.Count);
      return result;
    }

    public static List<string> GetTraceUsers()
    {
      List<string> result = TracingBusinessObject.GetTraceUsers();
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraceUsers successful", "Count", result.Count);
      return result;
    }

    public static List<string> GetTraceMachineNames()
    {
      List<string> result = TracingBusinessObject.GetTraceMachineNames();
      LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetTraceMachineNames successful", "Count", result.Count);
      return result;
    }

    /// <summary>
    /// daysToRemain is passed straight through; its interpretation is left to the business object.
    /// </summary>
    public static void ArchiveTraces(long daysToRemain)
    {
      TracingBusinessObject.ArchiveTraces(daysToRemain);
      LoggingManager.Instance.AddEntry(TraceEventType.Information, "ArchiveTraces successful", "DaysToRemain", daysToRemain);
    }

    #endregion

    #region Historical Reporting

    /// <summary>
    /// This method returns the standard report parameters, loading them from the historical database when not cached
    /// </summary>
    /// <param name="reportId">Standard report id</param>
    public static ReportParameters GetStandardReportParameters(int reportId)
    {
      // Returns null when loading fails with a ServiceException; in that case the error is also
      // reported, which may redirect the current request.
      ReportParameters reportParameters = null;

      try
      {
        // Load from historical database if it doesn't exist
        if (null == GlobalCache.GetStandardReportParameters(reportId))
        {
          // Load from the database and return it to the user
          reportParameters = HistoricalReportManager.LoadStandardReportParameterDataset(reportId);

          // Store to cached the dataset
          lock (m_syncCacheHistoric)
          {
            // A null result is also stored, so later calls check again and reload.
            GlobalCache.SetStandardReportParameters(reportId, reportParameters);
            if (null != reportParameters && null != reportParameters.Reports)
            {
              LoggingManager.Instance.AddEntry(TraceEventType.Information, "LoadStandardReportParameterDataset successful", "ReportId", reportId, "Report Count", reportParameters.Reports.Rows.Count);
            }
          }
        }
        else
        {
          // Reads the cache a second time; this is a separate read from the check above, not the
          // value that check saw.
          reportParameters = GlobalCache.GetStandardReportParameters(reportId);
        }
      }

      catch (ServiceException currentException)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, currentException.ToString());
        ReportError(currentException);
      }

      return reportParameters;
    }

    #endregion
  }
}
