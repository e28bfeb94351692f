using System;
using System.Linq;
using System.Security.Authentication;
using System.Web;
using System.Web.Services;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Diagnostics;
using AjaxControlToolkit;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System.Configuration;

namespace CCRCustomReportingService
    {
    /// <summary>
    /// Base page implementation that provides:
    ///     - Configurable view state storage (hidden field, compressed or session)
    ///     - Response caching disabled for every page
    ///     - Client script error reporting
    ///     - Error logging through a trace source, so that failures are logged locally, not displayed to remote users.
    /// </summary>
    /// <remarks>
    /// All pages of the site should inherit from this page or a derivative of it.
    /// </remarks>
    public abstract class BasePage : System.Web.UI.Page
        {
        /// <summary>
        /// Token used as query string parameter to indicate a combine request performed by the HTTP combine module.
        /// </summary>
        const string m_scriptCombineRequestParameter = "_TSM_HiddenField_";

        /// <summary>
        /// Page state provider of this page, created on first use.
        /// </summary>
        PageStatePersister m_viewStatePersistenceProvider;

        /// <summary>
        /// Trace source for this class.
        /// </summary>
        static readonly TraceSource m_trace;

        /// <summary>
        /// Determines whether view state stored in the client is compressed.
        /// Default is to store it uncompressed (<see cref="HiddenFieldPageStatePersister"/>).
        /// </summary>
        static readonly bool m_compressViewState = false;

        /// <summary>
        /// Determines where view state is to be stored (client/server)
        /// Default is to store in client (<see cref="HiddenFieldPageStatePersister"/>).
        /// </summary>
        static readonly bool m_serverViewState = false;

        /// <summary>
        /// Determines how a client error should be reported back to the developer.
        /// <list type="table">
        ///     <item>
        ///         <term>0</term>
        ///         <description>No client error reporting occurs.</description>
        ///     </item>
        ///     <item>
        ///         <term>2</term>
        ///         <description>Client errors are sent to Sys.Debug.trace and the TraceConsole element of the page,
        ///         when present, is shown.</description>
        ///     </item>
        ///     <item>
        ///         <term>3</term>
        ///         <description>Client errors are sent to Sys.Debug.fail.</description>
        ///     </item>
        ///     <item>
        ///         <term>4</term>
        ///         <description>JavaScript alert() function is used to display the error.  This should only be used
        ///         when debugging a single client in a lab environment where a modal is accepable during failures.</description>
        ///     </item>
        /// </list>
        /// </summary>
        static readonly int m_clientScriptErrorMode;

        /// <summary>
        /// Page class static constructor.
        /// </summary>
        static BasePage()
            {
            // The source is created before the try block so the catch below can always log to it,
            // even when reading the settings fails.
            m_trace = new TraceSource("CustomReportingService", SourceLevels.All);

            try
                {
                //  Get the web config settings that configure the features of this page class and class overall.
                if (ConfigurationManager.AppSettings["ViewStateOnServerEnabled"] != null)
                    {
                    // bool.Parse accepts only "True" or "False", in any case and with surrounding
                    // white space. Any other value throws, the catch below logs it, and every
                    // setting not yet read keeps its default.
                    m_serverViewState = bool.Parse(ConfigurationManager.AppSettings["ViewStateOnServerEnabled"]);
                    }
                if (ConfigurationManager.AppSettings["ViewStateCompressionEnabled"] != null)
                    {
                    // Read only after the server setting has parsed, so a bad server value also
                    // leaves compression off.
                    m_compressViewState = bool.Parse(ConfigurationManager.AppSettings["ViewStateCompressionEnabled"]);
                    }
                if (ConfigurationManager.AppSettings["DiagnosticReportClientScriptErrorMode"] != null)
                    {
                    // Values other than 0, 2, 3 and 4 are accepted here but match no case in
                    // InitializeClientErrorHandling, so no handler is registered and browser
                    // errors keep their default handling.
                    m_clientScriptErrorMode = int.Parse(ConfigurationManager.AppSettings["DiagnosticReportClientScriptErrorMode"]);
                    }
                }
            catch (Exception e)
                {
                m_trace.TraceEvent(TraceEventType.Error, 400, e.ToString());

                //  Break into debugger in the event this happens, but don't throw, as we don't want to take down the app over this.
                if (Debugger.IsAttached)
                    {
                    Debugger.Break();
                    }
                }
            }

        /// <summary>
        /// Override of OnPreInit.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnPreInit(EventArgs e)
            {
            base.OnPreInit(e);

            // Runs after the base call, so handlers attached by derived pages to PreInit run
            // before the cache headers are set.
            Base_PreInit(this, e);

            // Attached on every request, because event handlers are not kept between requests.
            Load += new EventHandler(Base_Load);
            }

        /// <summary>
        /// Override of preinit event.
        /// </summary>
        /// <param name="sender">Object reference.</param>
        /// <param name="e">EventArgs reference.</param>
        protected void Base_PreInit(object sender, EventArgs e)
            {
            try
                {
                // The Http combine module should not disable output caching for script / css / imagegenerator responses.
                // The default behavior for combine responses must be to keep cache enabled.
                if (Request.QueryString[m_scriptCombineRequestParameter] != null)
                    {
                    return;
                    }

                // Runs in PreInit, before any page code writes output, so the headers below are in
                // place however the page goes on to render.
                SetContentExpiry(Response);
                }
            catch (Exception e1)
                {
                // Response.Redirect and Response.End abort the thread with ThreadAbortException.
                // That is normal control flow, so it is not logged as an error.
                if(!(e1 is System.Threading.ThreadAbortException))
                    {
                    m_trace.TraceEvent(TraceEventType.Error, 401, e1.ToString());
                    //  Break into debugger in the event this happens, but don't throw, as we don't want to take down the app over this.
                    if (Debugger.IsAttached)
                        {
                        Debugger.Break();
                        }
                    }
                }
            }

        /// <summary>
        /// Handler of the Load event.
        /// </summary>
        /// <param name="sender">Object reference.</param>
        /// <param name="e">EventArgs reference.</param>
        protected void Base_Load(object sender, EventArgs e)
            {
            }


        /// <summary>
        /// Override of InitializeCulture.
        /// </summary>
        protected override void InitializeCulture()
            {
            try
                {
                // The Http combine module should not take any action performed.
                if (Request.QueryString[m_scriptCombineRequestParameter] != null)
                    {
                    return;
                    }
                }
            // The intent of these tests it to allow the web site to trap unexpected exceptions without crashing.
            catch (Exception e)
                {
                m_trace.TraceEvent(TraceEventType.Error, 403, e.ToString());
                // Break into debugger in the event this happens, but don't throw, as we don't want to take down the app over this.
                if (Debugger.IsAttached)
                    {
                    Debugger.Break();
                    }
                }
            }

        /// <summary>
        /// Provides access to PageStatePersister for implementors of the pages.  Selects between three
        /// forms of view state storage: session storage, compressed hidden field storage, or hidden field storage.
        /// </summary>
        /// <returns>Returns PageStatePersister target draw from available set.
        /// <list type="bullet">
        /// <item><term cref="ViewStateCompressor">ViewStateCompressor</term><description>Stores compressed view state.</description></item>
        /// <item><term cref="HiddenFieldPageStatePersister">HiddenFieldPageStatePersister</term><description>Stores view state in a hidden field.</description></item>
        /// <item><term cref="SessionPageStatePersister">SessionPageStatePersister</term><description>Stores view state in the session (server sided storage).</description></item>
        /// </list>
        /// </returns>
        /// <remarks>
        /// The value returned by this property is chosen from the web.config keys <c>ViewStateOnServerEnabled</c>
        /// and <c>ViewStateCompressionEnabled</c>.  Hidden field storage is the default fall back setting.
        /// </remarks>
        protected override PageStatePersister PageStatePersister
            {
            get
                {
                try
                    {
                    // The provider is created once per page instance and reused for both loading
                    // and saving view state, so load and save use the same storage.
                    if (m_viewStatePersistenceProvider == null)
                        {
                        // Server storage takes precedence: when both settings are true, view state
                        // goes to the session and is not compressed.
                        if (m_serverViewState)
                            {
                            m_viewStatePersistenceProvider = new SessionPageStatePersister(this);
                            }
                        else if (m_compressViewState)
                            {
                            m_viewStatePersistenceProvider = new ViewStateCompressor(this);
                            }
                        else
                            {
                            m_viewStatePersistenceProvider = new HiddenFieldPageStatePersister(this);
                            }
                        }
                    }
                catch (Exception e)
                    {
                    m_trace.TraceEvent(TraceEventType.Error, 404, e.ToString());
                    // Any failure while choosing the provider falls back to hidden field storage,
                    // so the page always gets a persister back and view state keeps working.
                    m_viewStatePersistenceProvider = new HiddenFieldPageStatePersister(this);

                    //  Break into debugger in the event this happens, but don't throw, as we don't want to take down the app over this.
                    if (Debugger.IsAttached)
                        {
                        Debugger.Break();
                        }
                    }

                return m_viewStatePersistenceProvider;
                }
            }

        /// <summary>
        /// Provides a single page error handler.  The actual method of communicating client exceptions to the page
        /// developer depends upon the app setting that will determine which JavaScript snippet is sent to the page
        /// for error handling.
        /// </summary>
        /// <remarks>
        /// Four modes are supported by the JavaScript.
        /// The modes are:
        ///     (0) - None.  Page errors are suppressed and not communicated to the developer.  This should be the default at all times.
        ///     (2) - TraceConsole.  Page errors are reported through Sys.Debug.trace, and the TraceConsole element
        ///                          of the page, when present, is shown.
        ///     (3) - Debug fail.  Page errors are reported through Sys.Debug.fail.
        ///     (4) - Alert modal.  SHOULD ONLY BE USED DURING UI DEBUGGING UNDER CONTROLLED LAB TEST CONDITIONS.
        ///     
        /// RenderClientParseHandler should also be called to permit exception detection in callback events, which
        /// are not trappable via the JavaScript mode specified in this method.
        /// </remarks>
        public void InitializeClientErrorHandling()
            {
            string errorHandlerJscript = null;
            string traceSetupJscript = null;

            switch (m_clientScriptErrorMode)
                {
                // Mode 0 still installs a handler. Returning true from window.onerror stops the
                // browser from showing its own error report.
                case 0:
                    errorHandlerJscript =
                             "function suppressError (desc,page,line) " +
                             "{ " +
                                "return true; " +
                             "}; " +
                             "window.onerror=suppressError;";
                    break;

                case 2:
                    errorHandlerJscript =
                             "function traceError(desc,page,line) " +
                             "{ " +
                                "Sys.Debug.trace( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); " +
                                "return true; " +
                             "}; " +
                             "window.onerror=traceError;";
                    // Runs as a startup script, after the page markup, so the TraceConsole element
                    // already exists when it is looked up.
                    traceSetupJscript =
                             "var elt=document.getElementById('TraceConsole'); " +
                             "if (elt) " +
                             "{ " +
                                "elt.style.display='block'; elt=null; " +
                             "}";
                    break;

                case 3:
                    errorHandlerJscript =
                             "function debugError (desc,page,line) " +
                             "{ " +
                                "Sys.Debug.fail( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); " +
                                "return true; " +
                             "}; " +
                             "window.onerror=debugError;";
                    break;

                case 4:
                    errorHandlerJscript =
                             "function messageError(desc,page,line) " +
                             "{ " +
                                "window.alert( 'Client error occurred.\\n\\nError description:\\t'+desc+'\\nPage address:\\t'+page+'\\nLine number:\\t'+line ); " +
                                "return true; " +
                             "}; " +
                             "window.onerror=messageError;";
                    break;
                }

            // A null script means the mode matched no case, so nothing is registered.
            if (errorHandlerJscript != null)
                {
                // A fixed key is used, so calling this method more than once on the same page
                // registers the handler only once.
                ScriptManager.RegisterClientScriptBlock(
                                                       Page, GetType(),
                                                            "errorHandlerFn",
                                                            errorHandlerJscript,
                                                            true
                                                       );
                }

            if (traceSetupJscript != null)
                {
                ScriptManager.RegisterStartupScript(
                                                   Page, GetType(),
                                                        "setupHandlerFn",
                                                        traceSetupJscript,
                                                        true
                                                   );
                }
            }

        /// <summary>
        /// Renders a client error handler that processes any errors returned to the client from the server for
        /// asynchronous requests.  This code should be called in the Page_Load method of implementing pages after
        /// any call to RegisterAspNetHiddenFields has been made, or within the constructor of the implementing
        /// page class.
        /// </summary>
        /// <param name="webPage">Reference to the implementing Page object.</param>
        public static void RenderClientParseHandler(Page webPage)
            {
            try
                {
                ScriptManager.RegisterStartupScript(
                                                   webPage,
                                                   webPage.GetType(),
                                                   webPage.ID + "ParserErrorHandler",
                                                   "\r\n" +
                                                       "                                          var prm = Sys.WebForms.PageRequestManager.getInstance(); \r\n" +
                                                       "                                          if (null != prm)\r\n" +
                                                       "                                          {\r\n" +
                                                       "                                                prm.add_endRequest(ParserErrorHandler);\r\n" +
                                                       "                                          }",
                                                   true
                                                   );
                }
            catch (Exception e1)
                {
                m_trace.TraceEvent(TraceEventType.Error, 406, e1.ToString());

                //  Break into debugger in the event this happens, but don't throw, as we don't want to take down the app over this.
                if (Debugger.IsAttached)
                    {
                    Debugger.Break();
                    }
                }
            }

        /// <summary>
        /// Changes the amount of time the page will wait for a server response.
        /// </summary>
        /// <param name="seconds">
        /// The amount of time in seconds to wait.
        /// </param>
        /// <remarks>Failures, such as a missing script manager, are logged and not thrown.</remarks>
        public void SetTimeout(int seconds)
            {
            try
                {
                // Only a ToolkitScriptManager counts here. A plain ScriptManager also gives null
                // and is logged as missing.
                ToolkitScriptManager scriptManager = ScriptManager.GetCurrent(Page) as ToolkitScriptManager;

                if (scriptManager != null)
                    {
                    // Both limits get the same value, so the server does not stop the request
                    // while the client is still waiting for it, or the other way round.
                    Server.ScriptTimeout = seconds;
                    scriptManager.AsyncPostBackTimeout = seconds;
                    }

                else
                    {
                    // Thrown only so that the catch below logs it in the same way as other
                    // failures. The caller never sees it.
                    throw new ApplicationException("Unable to locate script manager");
                    }
                }
            catch (Exception e1)
                {
                m_trace.TraceEvent(TraceEventType.Error, 407, e1.ToString());

                // Break into debugger in the event this happens, but don't throw, as we don't want to take down the app over this.
                if (Debugger.IsAttached)
                    {
                    Debugger.Break();
                    }
                }
            }

        /// <summary>
        /// Marks the response with an expiration date of -1 minute and disables caching, to ensure history is always replayed.
        /// </summary>
        /// <param name="response">Reference to the response associated with the output stream.</param>
        static void SetContentExpiry(HttpResponse response)
            {
            response.Cache.SetCacheability(HttpCacheability.NoCache);
            response.Cache.SetNoStore();
            // An expiry one minute in the past makes the response already stale when it arrives.
            // For example, a response sent at 10:00 UTC expires at 09:59 UTC.
            response.Cache.SetExpires(DateTime.UtcNow.AddMinutes(-1));
            response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            // Adds proxy-revalidate and max-age=0 as extra Cache-Control tokens for proxies.
            response.Cache.AppendCacheExtension("proxy-revalidate, max-age=0");
            response.AddHeader("Pragma", "no-cache");
            // Expires is given in minutes, so -1 also marks the page as already expired.
            response.Expires = -1;
            // Setting the raw Cache-Control string repeats no-cache for code that reads this
            // property rather than the Cache policy.
            response.CacheControl = "no-cache";
            response.Cache.SetMaxAge(System.TimeSpan.Zero);
            response.Cache.SetProxyMaxAge(System.TimeSpan.Zero);
            response.ExpiresAbsolute = DateTime.UtcNow.AddMinutes(-1);
            }
        }
    }
