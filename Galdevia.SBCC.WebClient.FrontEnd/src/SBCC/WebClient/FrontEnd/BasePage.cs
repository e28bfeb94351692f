/*
 * Provides the common base for the site's web pages: it gates each request with session checks and
 * startup redirects, chooses how view state is stored, disables caching, and offers helpers for
 * the master page's sub-menu, tab bar, timers and script manager. Before the page loads, the
 * PreInit override runs Base_PreInit, which checks login and session expiry, browser support,
 * earlier errors, a previous licensed session and forced startup pages, and may transfer to a
 * mobile variant. A static constructor reads view state and client error settings once for all
 * pages. Most helpers log and report their own exceptions instead of throwing, so callers get null
 * or no change on failure.
 */
using System;
using System.Threading;
using System.Configuration;
using System.Security;
using System.Security.Principal;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using ViewStateCompressor = Galdevia.CCR.CustomReporting.BusinessLogic.ViewStateCompressor;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
   public abstract class BasePage:Page
    {
    #region private members

    /// <summary>
    /// Matched against the lowercased MasterPageFile in ReportError to choose child-style error
    /// reporting; SetEmptyMasterPage assigns a path that contains it.
    /// </summary>
    private const string m_emptyMasterPage = "empty.master";
    /// <summary>
    /// Only its length (6) is used, by RedirectNonMobilePage, to strip the page file's prefix.
    /// </summary>
    private const string m_mobilePath = "Mobile";

    /// <summary>
    /// Created lazily by the PageStatePersister getter and kept for the rest of this page instance.
    /// </summary>
    private PageStatePersister m_viewStatePersistenceProvider;
    /// <summary>
    /// Shared by all pages and set only in the static constructor; false when the app setting is
    /// absent.
    /// </summary>
    private static readonly bool m_compressViewState;
    private static readonly bool m_serverViewState;
    /// <summary>
    /// Compared against ClientScriptErrorHandling values in InitializeClientErrorHandling; 0 when
    /// the setting is absent.
    /// </summary>
    private static readonly int m_clientScriptErrorMode;
    /// <summary>
    /// When true, Base_PreInit returns at once, skipping every session check and redirect.
    /// </summary>
    private readonly bool m_avoidRequestHandling;

    #endregion

    /// <summary>
    /// Passed to ContextHelpManager by InitializeHelp to build the page's context help URL.
    /// </summary>
    public abstract int HelpPageID { get; }

    #region constructors

    /// <summary>
    /// Runs once per application domain before any page uses these fields. If a value fails to
    /// parse, the catch logs and reports it; settings read before the failure keep their parsed
    /// values and later ones stay false or 0.
    /// </summary>
    static BasePage()
    {
       try
       {
          // apply view state settings
          if (null != ConfigurationManager.AppSettings["ViewStateOnServerEnabled"])
             m_serverViewState = bool.Parse(ConfigurationManager.AppSettings["ViewStateOnServerEnabled"]);
          if (null != ConfigurationManager.AppSettings["ViewStateCompressionEnabled"])
             m_compressViewState = bool.Parse(ConfigurationManager.AppSettings["ViewStateCompressionEnabled"]);
          if (null != ConfigurationManager.AppSettings["DiagnosticReportClientScriptErrorMode"])
             m_clientScriptErrorMode = int.Parse(ConfigurationManager.AppSettings["DiagnosticReportClientScriptErrorMode"]);
       }
       catch (Exception e)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, e.ToString());
          WebController.ReportErrorChild(e);
       }
    }

    /// <summary>
    /// The Load handler is attached here, so a page that overrides OnPreInit must call this base
    /// method or neither the request checks nor the temporary-credential reset run.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
       base.OnPreInit(e);

       Base_PreInit(this, e);

       Load += Base_Load;
    }

    private bool m_resetInactivityTimer = true;

    protected BasePage()
    {
    }

    /// <summary>
    /// Lets special pages pass true to opt out of the request handling in Base_PreInit.
    /// </summary>
    protected BasePage(bool avoidRequestHandling)
    {
       m_avoidRequestHandling = avoidRequestHandling;
    }
    #endregion

    #region request handling

    /// <summary>
    /// Steps run in a fixed order and each redirect returns at once, because the redirecting
    /// WebController and Global calls end or transfer the request. Redirects in ASP.NET raise
    /// ThreadAbortException, so the catch ignores that type and reports only real failures.
    /// </summary>
    protected void Base_PreInit(object sender, EventArgs e)
    {
       try
       {
          // quick exit for special pages
          if (m_avoidRequestHandling) return;
          else if (null != Request.QueryString[m_scriptCombineRequestParameter]) return;
          
          // determine if session is logged on
          if (Request.IsAuthenticated)
          {
             // Setting ViewStateUserKey to the user's name makes view state posted by one user
             // fail validation for another; anonymous requests use an empty key.
             ViewStateUserKey = ((CustomPrincipal) User).Identity.Name;

             // check session expiration
             if (SessionState.IsExpired)
             {
                // With false the session stays open and is marked recoverable before logoff.
                SystemSettingsChanged(false);
                return;
             }
          }
          else
          {
             ViewStateUserKey = string.Empty;
          }

          // default content expiration - can be changed for specific pages
          SetContentExpiry(Response);

             // check browser support
             if (RedirectBrowserWarning(Request))
                return;

          // report error from previous page that could not be reported
          if (WebController.ReportUnreportedError())
             return;

          // check for previous logged on session
          string previousLicensedSessionId;
          // When the request names an earlier licensed session, that session is logged off and the
          // cookie cleared so the current one holds the licence.
          if (Global.GetPreviousLicensedSession(Request, true, out previousLicensedSessionId))
          {
             WebController.ForceLogoff(previousLicensedSessionId);
             Global.ClearLicensedSessionCookie(Response);
          }
          
          // check for mobile site use - requests handled differently
          if (Galdevia.SBCC.WebClient.BusinessLogic.SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.IPhone 
             || Galdevia.SBCC.WebClient.BusinessLogic.SessionState.MobileBrowserType == BrowserSupportChecker.MobileType.IPod)
          {
             // force needed session pages
             if (RedirectMobileSessionStartup())
                return;
                
             // check for request for mobile site - switch to mobile directory
             if (MobileVariantExists && !Galdevia.SBCC.WebClient.BusinessLogic.SessionState.MobileFullSite)
                RedirectMobilePage();
          }
          else
          {
             // force needed session pages
             if (RedirectSessionStartup())
                return;
          }
       }
       catch (Exception ex)
       {
          // ThreadAbortException comes from the redirects above and is expected, not an error.
          if (!(ex is ThreadAbortException))
          {
             LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
             WebController.ReportError(ex);
          }
       }
    }

    /// <summary>
    /// On a first (non-postback) load the temporary username and password hash are cleared, so they
    /// survive only across postbacks of the page that set them.
    /// </summary>
    protected void Base_Load(object sender, EventArgs e)
    {
       try
       {
          if (!IsPostBack)
          {
             SessionState.TemporaryPasswordHash = null;
             SessionState.TemporaryUsername = null;
          }
       }
       catch (Exception ex)
       {
          if (!(ex is ThreadAbortException))
          {
             LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
             WebController.ReportError(ex);
          }
       }
    }
    #endregion

    #region overrides

    /// <summary>
    /// Sets the thread's language from the request before controls load. Failures are only logged,
    /// so the page still renders in the default culture.
    /// </summary>
    protected override void InitializeCulture()
    {
       try
       {
          // quick exit for script resource requests
          if (null != Request.QueryString[m_scriptCombineRequestParameter]) return;
          
          LocalizationHelper.SetThreadPreferredLanguage(Request);       
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
       }
    }

    /// <summary>
    /// Picks the persister once per page: server-side session storage wins over compression, and
    /// the plain hidden field is the default. If building the chosen one throws, the hidden field
    /// persister is used instead, so a page always gets a persister.
    /// </summary>
    protected override PageStatePersister PageStatePersister
    {
       get
       {
          try
          {
             if (null == m_viewStatePersistenceProvider)
             {
                if (m_serverViewState)
                   m_viewStatePersistenceProvider = new SessionPageStatePersister(this);
                else if (m_compressViewState)
                   m_viewStatePersistenceProvider = new ViewStateCompressor(this);
                else
                   m_viewStatePersistenceProvider = new HiddenFieldPageStatePersister(this);
             }
          }
          catch (Exception ex)
          {
             LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
             m_viewStatePersistenceProvider = new HiddenFieldPageStatePersister(this);
          }
          return m_viewStatePersistenceProvider;
       }
    }

    /// <summary>
    /// Hides Page.User with the app's principal type; returns null for anonymous requests, so
    /// callers must check before use.
    /// </summary>
    protected new CustomPrincipal User
    {
       get
       {
          if (Request.IsAuthenticated)
             return (CustomPrincipal) base.User;
          else
             return null;
       }
    }
    #endregion

    #region public methods

    /// <summary>
    /// Pages that have a copy under the Mobile folder override this to return true; Base_PreInit
    /// only transfers iPhone and iPod users when it does.
    /// </summary>
    public virtual bool MobileVariantExists
    {
       get { return false; }
    }

    /// <summary>
    /// Pages with no master or with the empty master are reported with the child variant, others
    /// with the full variant. If choosing fails, the original exception is still reported with the
    /// full variant unless the failure was a redirect abort.
    /// </summary>
    public void ReportError(Exception ex)
    {
       try
       {
          // The null check on Master is done first, so MasterPageFile is read only when a master
          // exists.
          if ((null == Page.Master) || (MasterPageFile.ToLower().Contains(m_emptyMasterPage)))
             WebController.ReportErrorChild(ex);
          else
             WebController.ReportError(ex);
       }
       catch (Exception e)
       {
          if (!(e is ThreadAbortException))
          {
             LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, e.ToString());
             WebController.ReportError(ex);
          }
       }
    }

    /// <summary>
    /// Registers a client function showHelp that opens the context help URL in a window named help.
    /// The fixed key makes ScriptManager register the block once per page even if this is called
    /// again.
    /// </summary>
    public void InitializeHelp()
    {
       try
       {
          string appPath = Server.MapPath("~");
          string url = ContextHelpManager.GetContextHelpUrl(appPath, HelpPageID).ToString();
          string javaScript = "function showHelp() { window.open('" + url + "', 'help', ''); }";
          ScriptManager.RegisterClientScriptBlock(Page, GetType(), "showHelpScript", javaScript, true);
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Installs a window.onerror handler chosen by the configured mode. Every handler returns true,
    /// which stops the browser's own error report; a mode that matches no case registers nothing
    /// and leaves browser behaviour unchanged.
    /// </summary>
    public void InitializeClientErrorHandling()
    {
       string scriptBlock = null;
       string startup = null;
       switch (m_clientScriptErrorMode)
       {
          case (int) ClientScriptErrorHandling.none:
             scriptBlock = "function suppressError (desc,page,line) { return true; }; window.onerror=suppressError;";
             break;
          case (int) ClientScriptErrorHandling.trace:
             scriptBlock = "function traceError(desc,page,line) { Sys.Debug.trace( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); return true; }; window.onerror=traceError;";
             // In trace mode a startup script also reveals an element with id TraceConsole, if the
             // page has one.
             startup = "var elt=document.getElementById('TraceConsole'); if (elt) { elt.style.display='block'; elt=null; }";
             break;
          case (int) ClientScriptErrorHandling.debug:
             scriptBlock = "function debugError (desc,page,line) { Sys.Debug.fail( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); return true; }; window.onerror=debugError;";
             break;
          case (int) ClientScriptErrorHandling.message:
             scriptBlock = "function messageError(desc,page,line) { window.alert( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); return true; }; window.onerror=messageError;";
             break;
          case (int) ClientScriptErrorHandling.console:
             scriptBlock = "function logError(desc,page,line) { window.console.log( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); return true; }; window.onerror=logError;";
             break;
       }
       if (null != scriptBlock)
          ScriptManager.RegisterClientScriptBlock(Page, GetType(), "errorHandlerFn", scriptBlock, true);
       if (null != startup)
          ScriptManager.RegisterStartupScript(Page, GetType(), "setupHandlerFn", startup, true);
    }

    /// <summary>
    /// Public static entry to the same no-cache headers Base_PreInit applies, with exceptions
    /// logged and reported instead of thrown.
    /// </summary>
    public static void SetPageExpiry(HttpResponse response)
    {
       try
       {
          SetContentExpiry(response);
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Adds a startup script that hooks a client function named ParserErrorHandler to the end of
    /// every partial postback, and attaches the server-side async error handler to the page's
    /// toolkit script manager. The script key includes the page ID, so each page registers it once.
    /// </summary>
    public static void RenderClientParseHandler(Page webPage)
    {
       try
       {
          ScriptManager.RegisterStartupScript(webPage, webPage.GetType(), webPage.ID + "ParserErrorHandler", 
          "\r\n                                          var prm = Sys.WebForms.PageRequestManager.getInstance(); \r\n                                          if (null != prm)\r\n                                          {\r\n                                                prm.add_endRequest(ParserErrorHandler);\r\n                                          }", true);

          var smgr = ScriptManager.GetCurrent(webPage) as ToolkitScriptManager;
          if (null != smgr)
          {
             // Each call adds another subscription on this script manager instance.
             smgr.AsyncPostBackError += ScriptManager_OnAsyncPostBackError;
          }
          else
          {
             // Thrown when the current script manager is missing or is not a ToolkitScriptManager;
             // the catch below logs and reports it.
             throw new ApplicationException("Unable to locate script manager");
          }
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Returns null when there is no master, when no control has that ID, or when it is not an AJAX
    /// Timer.
    /// </summary>
    public System.Web.UI.Timer GetInactivityTimer()
    {
       try
       {
          if (null == Master)
             throw new ApplicationException("Master page required");

          return Master.FindControl("InactivityTimer") as System.Web.UI.Timer;
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
       return null;
    }

    /// <summary>
    /// Applies one value to both the server script timeout and the async postback timeout, so a
    /// long partial postback is not cut off by either limit alone. Nothing changes unless the page
    /// uses a ToolkitScriptManager.
    /// </summary>
    public void SetTimeout(int seconds)
    {
       try
       {
          var smgr = ScriptManager.GetCurrent(Page) as ToolkitScriptManager;
          if (null != smgr)
          {
             // script execution timeout
             Server.ScriptTimeout = seconds;
             
             // ajax execution timeout
             smgr.AsyncPostBackTimeout = seconds;
          }
          else
          {
             throw new ApplicationException("Unable to locate script manager");
          }
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Reverses RedirectMobilePage by dropping the Mobile folder and the Mobile file prefix.
    /// Example: /app/Reports/Mobile/MobileSummary.aspx gives pageFile Summary.aspx (the text after
    /// the last slash, skipping 6 characters), then the path is cut to /app/Reports/Mobile, then to
    /// /app/Reports, and the transfer goes to /app/Reports/Summary.aspx.
    /// </summary>
    public void RedirectNonMobilePage()
    {
       try
       {
          // extract redirect URL
          string requestPath = Request.Url.PathAndQuery;
          int lastPathSep = requestPath.LastIndexOf("/");
          if (-1 != lastPathSep)
          {
             // remove "mobile" test from file request path
             string pageFile = requestPath.Substring(m_mobilePath.Length + lastPathSep + 1);
             requestPath = requestPath.Substring(0, lastPathSep);
             lastPathSep = requestPath.LastIndexOf("/");
             if (-1 != lastPathSep)
             {
                requestPath = requestPath.Substring(0, lastPathSep) + "/" + pageFile;
                // redirect to non-mobile page
                Server.Transfer(requestPath, true);
             }
             else
             {
                throw new ApplicationException("Unexpected request path for mobile redirection");
             }
          }
          else
          {
             throw new ApplicationException("Unexpected request path for mobile redirection");
          }
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Defaults to true; exposed for code outside this class.
    /// </summary>
    public bool ResetInactivityTimer
    {
       get { return m_resetInactivityTimer; }
       set { m_resetInactivityTimer = value; }
    }

    /// <summary>
    /// False when the current script manager is not a ToolkitScriptManager or the lookup fails.
    /// </summary>
    public bool IsInAsyncPostBack
    {
       get
       {
          bool isAsync = false;
          try
          {
             var smgr = ScriptManager.GetCurrent(Page) as ToolkitScriptManager;
             if (null != smgr)
             {
                isAsync = smgr.IsInAsyncPostBack;
             }
          }
          catch (Exception ex)
          {
             LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
             WebController.ReportError(ex);
          }
          return isAsync;
       }
    }
    #endregion

    #region private methods

    /// <summary>
    /// Runs on the server when a partial postback throws. The exception is logged to the event log,
    /// and the message sent to the browser holds the exception text only when
    /// EnableRichErrorReporting is true; otherwise it holds a generic message. Both forms end with
    /// the general resolution text.
    /// </summary>
    private static void ScriptManager_OnAsyncPostBackError(object sender, AsyncPostBackErrorEventArgs e)
    {
       EventLogger.LogNonResource(EventLogger.EventLogSource.SecurityClient, System.Diagnostics.EventLogEntryType.Error, e.Exception.ToString());

       bool showDetail = false;
       // bool.Parse throws on a value other than true or false, and there is no catch in this
       // handler.
       if (null != ConfigurationManager.AppSettings["EnableRichErrorReporting"])
          showDetail = bool.Parse(ConfigurationManager.AppSettings["EnableRichErrorReporting"]);
       string generalResolution = LocalizationHelper.GetStringResource("INFO_MESSAGE_6");
       string errorText;
       string errorMessage;
       if (showDetail)
       {
          errorText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_13") +
                        LocalizationHelper.GetStringResource("SEPERATOR");

          errorMessage = errorText + "\r\n\r\n" + e.Exception.Message + "\r\n\r\n" + generalResolution;
       }
       else
       {
          errorText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_14");
          errorMessage = errorText + "\r\n\r\n" + generalResolution;
       }

       var smgr = sender as ToolkitScriptManager;
       if (null != smgr)
       {
          // AsyncPostBackErrorMessage is the text the client receives for the failed partial
          // postback.
          smgr.AsyncPostBackErrorMessage = errorMessage;
       }
       else
       {
          throw new ApplicationException("Unable to locate script manager");
       }
    }

    private static void SetContentExpiry(HttpResponse response)
    {
       response.Cache.SetCacheability(HttpCacheability.NoCache);
       response.Cache.SetNoStore();
       response.Cache.SetExpires(DateTime.UtcNow.AddMinutes(-1));
       response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
       response.Cache.AppendCacheExtension("proxy-revalidate, max-age=0");
       response.AddHeader("Pragma", "no-cache");
       response.Expires = -1;
       response.CacheControl = "no-cache";
       response.Cache.SetMaxAge(TimeSpan.Zero);
       response.Cache.SetProxyMaxAge(TimeSpan.Zero);
       response.ExpiresAbsolute = DateTime.UtcNow.AddMinutes(-1);
    }

    /// <summary>
    /// Transfers to the mobile copy of the page, kept in a Mobile subfolder with a Mobile prefix.
    /// Example: /app/Reports/Summary.aspx becomes /app/Reports/Mobile/MobileSummary.aspx. The split
    /// uses the last slash in the path and query.
    /// </summary>
    private void RedirectMobilePage()
    {
       // extract redirect URL
       string requestPath = Request.Url.PathAndQuery;
       int lastPathSep = requestPath.LastIndexOf("/");
       if (-1 != lastPathSep)
       {
          requestPath = requestPath.Substring(0, lastPathSep) + "/Mobile/Mobile" +
                        requestPath.Substring(lastPathSep + 1);

          // redirect to mobile page
          Server.Transfer(requestPath, true);
       }
       else
       {
          throw new ApplicationException("Unexpected request path for mobile redirection");
       }
    }

    #endregion
    /// <summary>
    /// Mobile counterpart of RedirectSessionStartup. Returns true when a redirect or logoff was
    /// started, so Base_PreInit stops, and false when the page may proceed. Without a super
    /// administrator, the home page is shown with an error unless the query has an r value. A
    /// pending role choice is settled automatically: supervisors get that role, anyone else is
    /// logged off.
    /// </summary>
    private bool RedirectMobileSessionStartup()
    {
       var redirectRequired = true;

       // special cases in order of priority
       if (!Global.SuperAdminCreated)
       {
          if (string.IsNullOrEmpty(Request.QueryString["r"]))
          {
             WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_92"), false, true);
          }
          else
          {
             redirectRequired = false;
          }
       }
       else if (SessionState.NeedsToSelectRole)
       {
          // reset flag to prevent infinite loop
          SessionState.NeedsToSelectRole = false;
          
          // verify supervisor role exists for user
          if (User.IsInRole(UserRole.Supervisor.ToString()))
          {
             // for mobile, set role automatically and do not force back to here
             SessionState.SelectedRole = UserRole.Supervisor;
             WebController.Home();
          }
          else
          {
             Global.Logoff(LocalizationHelper.GetStringResource("ERROR_MESSAGE_93"), Request, Response);
          }
       }
       else if (SessionState.ForcePasswordChange)
       {
          WebController.ForceChangePassword();
       }
       else if (SessionState.NeedsToSelectSupervisor)
       {
          WebController.ForceSelectSupervisor();
       }
       else if (!SessionState.ForcePasswordChange && !SessionState.NeedsToSelectSupervisor)
       {
          // The condition above holds whenever this branch is reached, so only wallboard mode
          // decides between a redirect and none.
          if (SessionState.WallboardModeEnabled)
          {
             WebController.ForceWallboard();
          }
          else 
          {
             redirectRequired = false;
          }
       }
       return redirectRequired;
    }

    /// <summary>
    /// Desktop startup gate, checked in priority order: administrator creation, role selection,
    /// password change, supervisor selection, then wallboard mode. The first pending step wins, and
    /// true tells Base_PreInit to stop.
    /// </summary>
    private static bool RedirectSessionStartup()
    {
       var redirectRequired = true;

       // special cases in order of priority
       if (!Global.SuperAdminCreated)
          WebController.ForceCreateAdministrator();
       else if (SessionState.NeedsToSelectRole)
          WebController.ForceSelectRole();
       else if (SessionState.ForcePasswordChange)
          WebController.ForceChangePassword();
       else if (SessionState.NeedsToSelectSupervisor)
          WebController.ForceSelectSupervisor();
       else if (SessionState.WallboardModeEnabled)
          WebController.ForceWallboard();
       else 
          redirectRequired = false;
       
       return redirectRequired;
    }

    /// <summary>
    /// The support check runs until a supported browser is seen, after which the session flag skips
    /// it. An unsupported browser is therefore rechecked on every request, and is sent to the
    /// warning page unless it is already there. Each time the check runs it also records the mobile
    /// type; the screen size outputs are not used.
    /// </summary>
    private static bool RedirectBrowserWarning(HttpRequest request)
    {
       var redirectRequired = false;
       if (!SessionState.BrowserCheckPerformed)
       {
          if (!BrowserSupportChecker.IsSupported(request.Browser))
          {
             // prevent continuous loop
             if (!request.Url.PathAndQuery.ToLower().Contains("/anonymous/browserwarning.aspx"))
             {
                WebController.ForceBrowserWarning();
                redirectRequired = true;
             }
          }
          else
          {
             SessionState.BrowserCheckPerformed = true;
          }
          int screenWidth;
          int screenHeight;
          SessionState.MobileBrowserType = BrowserSupportChecker.GetMobileScreenSize(request.Browser, out screenWidth, out screenHeight);
       }
       return redirectRequired;
    }

    /// <summary>
    /// Logs the user off with a fixed warning message. When closeSession is false the session is
    /// first marked recoverable so it can be resumed after logoff.
    /// </summary>
    protected void SystemSettingsChanged(bool closeSession)
    {
       try
       {
          // permit session recovery if session is kept open
          if (!closeSession)
              SessionState.PermitSessionRecovery = true;       

          Global.Logoff(
             @LocalizationHelper.GetStringResource(@"WARNING_MESSAGE_8"),
             Request, Response, closeSession, true, false);
       }
       catch (Exception ex)
       {
          if (!(ex is System.Threading.ThreadAbortException))
          {
             LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
             WebController.ReportError(ex);
          }
       }
    }

    /// <summary>
    /// Appends a link that posts to url. If the panel holds fewer than two controls, a leading
    /// divider is added first; every link is then followed by a divider. Example: with one control
    /// already present, the first call adds a divider at 1, SubMenuLink1 at 2 and a divider at 3,
    /// and the next call adds SubMenuLink4 at 4 and a divider at 5.
    /// </summary>
    protected void AddSubMenuItem(string title, Uri url)
    {
       try
       {
          if (null != Master)
          {
             var panelSubMenu = Master.FindControl("PanelSubMenu") as Panel;
             if (null != panelSubMenu)
             {
                var linkSubMenu = new LinkButton();
                // The ID is built from the control count before adding, so it is unique while
                // controls are only appended.
                linkSubMenu.ID = "SubMenuLink" + panelSubMenu.Controls.Count.ToString();
                linkSubMenu.Attributes.Add("class", "submenuContent");
                linkSubMenu.Text = title;
                linkSubMenu.PostBackUrl = url.ToString();

                if (panelSubMenu.Controls.Count < 2)
                   panelSubMenu.Controls.Add(new LiteralControl(@"&nbsp;|&nbsp;"));
                panelSubMenu.Controls.Add(linkSubMenu);
                panelSubMenu.Controls.Add(new LiteralControl(@"&nbsp;|&nbsp;"));
                panelSubMenu.Visible = true;
             }
             else
             {
                throw new ApplicationException("Unable to locate sub menu bar");
             }
          }
          else
          {
             throw new ApplicationException("Master page is null");
          }
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Assumes the layout built by AddSubMenuItem: links at even indexes from 2 with a divider on
    /// each side. Edge dividers follow the item, and an inner divider changes only when the
    /// neighbour already has the new visibility. Example: with six controls, hiding the link at 4
    /// hides divider 5; divider 3 stays visible because the link at 2 is still shown.
    /// </summary>
    protected void HideShowSubMenuItem(LinkButton item, bool visible)
    {
       item.Visible = visible;
       int index = item.Parent.Controls.IndexOf(item);
       if (2 == index)
       {
          // left side
          var divider = item.Parent.Controls[1] as LiteralControl;
          if (null != divider)
          {
             divider.Visible = visible;
          }
       }
       else if (item.Parent.Controls.Count - 2 == index)
       {
          // right side
          var divider = item.Parent.Controls[item.Parent.Controls.Count - 1] as LiteralControl;
          if (null != divider)
          {
             divider.Visible = visible;
          }
       }
       // check left
       if (4 <= index)
       {
          var leftItem = item.Parent.Controls[index - 2] as LinkButton;
          if ((null != leftItem) && (visible == leftItem.Visible))
          {
             var divider = item.Parent.Controls[index - 1] as LiteralControl;
             if (null != divider)
             {
                divider.Visible = visible;
             }
          }
       }
       // check right
       if (index < item.Parent.Controls.Count - 3)
       {
          var rightItem = item.Parent.Controls[index + 2] as LinkButton;
          if ((null != rightItem) && (visible == rightItem.Visible))
          {
             var divider = item.Parent.Controls[index + 1] as LiteralControl;
             if (null != divider)
             {
                divider.Visible = visible;
             }
          }
       }
    }

    /// <summary>
    /// Same layout as the URL variant, but the link raises the server-side handler. An
    /// AsyncPostBackTrigger on UpdatePanelSubMenu makes its click a partial postback, so the
    /// trigger needs the link ID set first. Returns null if the master or panel is missing.
    /// </summary>
    protected LinkButton AddSubMenuItem(string title, EventHandler handler)
    {
       LinkButton linkSubMenu = null;
       try
       {
          if (null != Master)
          {
             var panelSubMenu = Master.FindControl("PanelSubMenu") as Panel;
             if (null != panelSubMenu)
             {
                linkSubMenu = new LinkButton();
                linkSubMenu.ID = "SubMenuLink" + panelSubMenu.Controls.Count.ToString();
                linkSubMenu.Attributes.Add("class", "submenuContent");
                linkSubMenu.Text = title;
                linkSubMenu.Click += handler;

                if (panelSubMenu.Controls.Count < 2)
                   panelSubMenu.Controls.Add(new LiteralControl(@"&nbsp;|&nbsp;"));
                panelSubMenu.Controls.Add(linkSubMenu);
                panelSubMenu.Controls.Add(new LiteralControl(@"&nbsp;|&nbsp;"));
                panelSubMenu.Visible = true;

                 UpdatePanel panelSubMenuContainer = Master.FindControl("UpdatePanelSubMenu") as UpdatePanel;
                if (null != panelSubMenuContainer)
                {
                    var linkTrigger = new AsyncPostBackTrigger();
                    linkTrigger.ControlID = linkSubMenu.ID;
                    linkTrigger.EventName = "Click";
                    panelSubMenuContainer.Triggers.Add(linkTrigger);
                }
             }
             else
             {
                throw new ApplicationException("Unable to locate sub menu bar");
             }
          }
          else
          {
             throw new ApplicationException("Master page is null");
          }
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
       return linkSubMenu;
    }

    /// <summary>
    /// Variant that runs clickHandler as client script on click. The title goes into a child Label,
    /// so the link renders its child control instead of Text. Returns null if the master or panel
    /// is missing.
    /// </summary>
    protected LinkButton AddSubMenuItem(string title, string clickHandler)
    {
        LinkButton linkSubMenu = null;
        try
        {
            if (null != Master)
            {
                var panelSubMenu = Master.FindControl("PanelSubMenu") as Panel;
                if (null != panelSubMenu)
                {
                    linkSubMenu = new LinkButton();
                    linkSubMenu.ID = "SubMenuLink" + panelSubMenu.Controls.Count.ToString();
                    linkSubMenu.Attributes.Add("class", "submenuContent");
                    linkSubMenu.OnClientClick = clickHandler;
                    var label = new Label();
                    label.Text = title;
                    linkSubMenu.Controls.Add(label);

                    if (panelSubMenu.Controls.Count < 2)
                        panelSubMenu.Controls.Add(new LiteralControl(@"&nbsp;|&nbsp;"));
                    panelSubMenu.Controls.Add(linkSubMenu);
                    panelSubMenu.Controls.Add(new LiteralControl(@"&nbsp;|&nbsp;"));
                    panelSubMenu.Visible = true;
                }
                else
                {
                    throw new ApplicationException("Unable to locate sub menu bar");
                }
            }
            else
            {
                throw new ApplicationException("Master page is null");
            }
        }
        catch (Exception ex)
        {
            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
            WebController.ReportError(ex);
        }
        return linkSubMenu;
    }

    /// <summary>
    /// Header template used by SetMenuItem to show a shortened title with the full title as
    /// tooltip.
    /// </summary>
    public class TabPanelHeaderTemplate : ITemplate
    {
       private readonly Label m_label = new Label();

       public TabPanelHeaderTemplate(string headerText, string toolTipText)
       {
          m_label.Text = headerText;
          m_label.ToolTip = toolTipText;
       }

       /// <summary>
       /// Wraps the label built in the constructor in a PlaceHolder and adds it to the tab header
       /// container.
       /// </summary>
       public void InstantiateIn(Control container)
       {
          var wrapper = new PlaceHolder();
          wrapper.Controls.Add(m_label);
          container.Controls.Add(wrapper);
       }
    }

    /// <summary>
    /// SetMenuItem shortens titles longer than this to 14 characters plus two dots, so the header
    /// is exactly this length.
    /// </summary>
    public const int MaxTabTitleLength = 16;
    public const int MaxSplitTabTitleLength = 30;

    /// <summary>
    /// Adds a tab to the master's site map tab bar, runs clickHandler on the client when it is
    /// clicked, and makes it the active tab. Example: with limitTitle, Quarterly Summary Report (24
    /// characters) shows as Quarterly Summ.. and the full text appears as the tooltip.
    /// </summary>
    protected void SetMenuItem(string title, string clickHandler, bool limitTitle)
    {
        try
        {
            if (null == Master)
                throw new ApplicationException("Master page required");

            var tabSiteMap = Master.FindControl("TabContainerSiteMap") as TabContainer;
            if (null != tabSiteMap)
            {
                TabPanel tabMenu = new TabPanel();
                // Every call gives the new tab this same ID.
                tabMenu.ID = "DynamicTabPanel";
                tabMenu.Height = Unit.Pixel(1);
                if (limitTitle && (title.Length > MaxTabTitleLength))
                {
                    var headerTemplate = new TabPanelHeaderTemplate(title.Substring(0, 14) + "..", title);
                    tabMenu.HeaderTemplate = headerTemplate;
                }
                else
                {
                    tabMenu.HeaderText = title;
                }
                tabMenu.OnClientClick = clickHandler;
                tabSiteMap.Tabs.Add(tabMenu);
                tabSiteMap.ActiveTabIndex = tabSiteMap.Tabs.Count - 1;
            }
            else
            {
                throw new ApplicationException("Unable to locate tab container");
            }
        }
        catch (Exception ex)
        {
            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
            WebController.ReportError(ex);
        }
    }

    /// <summary>
    /// Refreshes the sub-menu update panel after items change in a partial postback. Unlike most
    /// helpers, its exceptions go to the caller.
    /// </summary>
    protected void UpdateSubMenuItems()
    {
        if (null == Master)
            throw new ApplicationException("Master page required");

        var subMenuPanel = Master.FindControl("UpdatePanelSubMenu") as UpdatePanel;
        if (null != subMenuPanel)
        {
            subMenuPanel.Update();
        }
        else
        {
            throw new ApplicationException("Sub menu bar panel is null");
        }
    }

    /// <summary>
    /// Hides the logoff and change password links and, by default, their labels. The first control
    /// not found throws, so any controls after it stay visible.
    /// </summary>
    protected void HideLogoffButton(bool includeSplitters = true)
    {
       try
       {
          if (null == Master)
             throw new ApplicationException("Master page required");

          var link = Master.FindControl("LinkLogoffUser") as LinkButton;
          if (null != link)
             link.Visible = false;
          else
             throw new ApplicationException("Unable to locate logoff link");

          link = Master.FindControl("LinkChangePassword") as LinkButton;
          if (null != link)
             link.Visible = false;
          else
             throw new ApplicationException("Unable to locate change password link");

          if (includeSplitters)
          {
              var label = Master.FindControl("LabelLogoffUser") as Label;
              if (null != label)
                  label.Visible = false;
              else
                  throw new ApplicationException("Unable to locate logoff label");

              label = Master.FindControl("LabelChangePassword") as Label;
              if (null != label)
                  label.Visible = false;
              else
                  throw new ApplicationException("Unable to locate change password label");
          }
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Stops the toolkit script manager from combining script files for this page.
    /// </summary>
    protected void DisableScriptCombine()
    {
       try
       {
          var scriptMan = ScriptManager.GetCurrent(Page) as ToolkitScriptManager;
          if (null != scriptMan)
          {
             scriptMan.CombineScripts = false;
          }
          else
          {
             throw new ApplicationException("Unable to locate script manager");
          }
       }
       catch (Exception e)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, e.ToString());
          WebController.ReportError(e);
       }
    }

    /// <summary>
    /// Makes the control cause a full postback, even inside an update panel.
    /// </summary>
    protected void RegisterForSyncPostback(Control control)
    {
       try
       {
          var scriptMan = ScriptManager.GetCurrent(Page) as ToolkitScriptManager;
          if (null != scriptMan)
          {
             scriptMan.RegisterPostBackControl(control);
          }
          else
          {
             throw new ApplicationException("Unable to locate script manager");
          }
       }
       catch (Exception e)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, e.ToString());
          WebController.ReportError(e);
       }
    }

    /// <summary>
    /// MasterPageFile can only be set during PreInit or earlier; a later call throws and the error
    /// is logged and reported. Pages using this master are reported through the child variant by
    /// ReportError.
    /// </summary>
    protected void SetEmptyMasterPage()
    {
       try
       {
          MasterPageFile = @"~/empty.master";
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
    }

    /// <summary>
    /// Returns null when there is no master or no Panel with that ID.
    /// </summary>
    protected Panel GetContentPanel()
    {
       try
       {
          if (null == Master)
             throw new ApplicationException("Master page required");

          return Master.FindControl("PanelContentHolder") as Panel;
       }
       catch (Exception ex)
       {
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Critical, ex.ToString());
          WebController.ReportError(ex);
       }
       return null;
    }
    #region constants

    /// <summary>
    /// If this key appears in the query string, InitializeCulture and Base_PreInit return at once,
    /// so such requests skip the language, session and redirect handling.
    /// </summary>
    const string m_scriptCombineRequestParameter = "_TSM_HiddenField_";

    #endregion
   }
}
