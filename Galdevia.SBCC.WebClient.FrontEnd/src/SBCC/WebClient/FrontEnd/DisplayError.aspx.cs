/*
 * Shows an error page for one of three sources, picked from the query string: a single client
 * error looked up by its "ref" key, all pending background exceptions when a "global" key is
 * present, or a fallback message when neither is given. OnPreInit runs Page_PreInit at once and
 * hooks Page_Init and Page_Load, so a "child" request changes its master page in PreInit and skips
 * the menu in Init. Page_Load turns the chosen exceptions into text, using IsSpecialException to
 * swap known memory, disk, request-size and view-state failures for localized messages. It then
 * either shows that text as encoded lines or only logs it, depending on rich reporting. Each
 * message is also stored in a static field shared by all requests.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.BusinessLogic;
using System.Threading;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DisplayError : BasePage
    {
        /// <summary>
        /// Shared by every request in the application. It holds the message of the most recent
        /// Page_Load that reached the end of its try block and is read through LastErrorReported.
        /// </summary>
        private static string m_lastErrorReported = string.Empty;
        /// <summary>
        /// Serializes writes to m_lastErrorReported from concurrent requests.
        /// </summary>
        private static readonly object m_syncLastError = new object();

        #region Page events
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Wire up event(s) to specific handler(s)
            Page_PreInit(this, e);
            // Page_PreInit was run directly above instead of being attached, because OnPreInit is
            // itself the PreInit stage. The Init and Load handlers are attached here so they fire
            // at their later stages.
            Init += new EventHandler(Page_Init);
            Load += new EventHandler(Page_Load);
        }

        protected void Page_PreInit(object sender, EventArgs e)
        {
            try
            {
                // SetEmptyMasterPage is called here because PreInit is the last stage at which
                // ASP.NET lets a page change its master page.
                if (!string.IsNullOrEmpty(Request.QueryString["child"]))
                {
                    SetEmptyMasterPage();
                }
            }
            catch (Exception ex)
            {
                // Failures are written to both the trace log and the event log and otherwise
                // swallowed, so the error page still tries to render.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.MobileVariantFrontEnd, EventLogEntryType.Error, ex.ToString());
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // Only top-level requests, those without "child", set the current menu item. Only
                // these requests hide the log-off button, and only when the request is not
                // authenticated.
                if (string.IsNullOrEmpty(Request.QueryString["child"]))
                {
                    // Current menu item
                    SetMenuItem(LocalizationHelper.GetStringResource("ERROR"), null, false);

                    if (!Request.IsAuthenticated)
                    {
                        HideLogoffButton(true);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.MobileVariantFrontEnd, EventLogEntryType.Error, ex.ToString());
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Postbacks, such as the Continue click, and requests whose client has already
                // disconnected skip everything. The lookup, the handled marking and the logging
                // therefore run only on a first request from a connected client.
                if (IsPostBack || !Response.IsClientConnected)
                {
                    return;
                }

                SetUpLocalisedStrings();

                bool bRichReport = false;

                // Rich reporting defaults to false when the setting is absent. A value that
                // bool.Parse cannot read throws, and the outer catch logs it and skips the rest of
                // this method.
                if (ConfigurationManager.AppSettings["EnableRichErrorReporting"] != null)
                {
                    bRichReport = bool.Parse(ConfigurationManager.AppSettings["EnableRichErrorReporting"]);
                }

                string globalKey = Request.QueryString["global"];
                string clientErrorKey = Request.QueryString["ref"];
                bool handledException = false;

                String message;
                String originalMessage = null;
                // The "ref" key takes priority over "global": if both are present, only the single
                // client error is shown.
                if (!string.IsNullOrEmpty(clientErrorKey))
                {
                    // A key with no stored error yields null, and the user is sent to
                    // WebController.Home instead of seeing an empty error.
                    ClientErrorManager.ClientError clientError = ClientErrorManager.Get(clientErrorKey);
                    if (clientError != null)
                    {
                        // A special exception forces rich reporting, so the localized text is
                        // shown even when the setting is off. The full exception text is kept in
                        // originalMessage so it can be logged further down.
                        if (!IsSpecialException(clientError, out message))
                        {
                            // for error message to be useful elsewhere
                            message = clientError.Exception.ToString();
                        }
                        else
                        {
                            bRichReport = true;
                            handledException = true;
                            // for logging purposes
                            originalMessage = clientError.Exception.ToString();
                        }
                        // The entry is marked handled whether or not it was classified as special.
                        ClientErrorManager.Handled(clientErrorKey);
                    }
                    else
                    {
                        WebController.Home();
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty(globalKey))
                {
                    try
                    {
                        // The manager stays locked from reading the background exceptions until
                        // they are marked handled. The finally block releases it even on the early
                        // return to Home.
                        ClientErrorManager.Lock();

                        List<ClientErrorManager.ClientError> backgroundExceptions =
                            ClientErrorManager.GetBackgroundExceptions();
                        if (backgroundExceptions.Count > 0)
                        {
                            message = string.Empty;
                            // First pass: the first exception that maps to a non-empty special
                            // message wins. Its text becomes the only text shown, and it alone is
                            // passed to HandleBackgroundExceptions.
                            foreach (ClientErrorManager.ClientError ex in backgroundExceptions)
                            {
                                string specialMessage;
                                if (IsSpecialException(ex, out specialMessage))
                                {
                                    message = specialMessage;
                                    if (message.Length > 0)
                                    {
                                        bRichReport = true;
                                        handledException = true;
                                        ClientErrorManager.HandleBackgroundExceptions(
                                            new List<ClientErrorManager.ClientError>(new[] {ex}));
                                        break;
                                    }
                                }
                            }
                            // Second pass, reached only when no special message was found: every
                            // exception adds its text, special or not, joined with "<br/>". Text
                            // already contained in the result is skipped, so exceptions A, B, A
                            // give "A<br/>B". All of the exceptions are then marked handled.
                            if (message.Length == 0)
                            {
                                foreach (ClientErrorManager.ClientError ex in backgroundExceptions)
                                {
                                    string strMessage;
                                    if (!IsSpecialException(ex, out strMessage))
                                    {
                                        strMessage = ex.Exception.ToString();
                                    }
                                    if (message.Length == 0)
                                    {
                                        message = strMessage.ToString();
                                    }
                                    else
                                    {
                                        string nextMessage = strMessage.ToString();
                                        if (!message.Contains(nextMessage))
                                        {
                                            message = message + "<br/>" + nextMessage;
                                        }
                                    }
                                }

                                ClientErrorManager.HandleBackgroundExceptions(backgroundExceptions);
                            }
                        }
                        else
                        {
                            // With no pending background exceptions there is nothing to show, so
                            // the user is sent home.
                            WebController.Home();
                            return;
                        }
                    }
                    finally
                    {
                        ClientErrorManager.Unlock();
                    }
                }
                else
                {
                    // Neither key was supplied, so a generic localized message is used and the
                    // request is traced as a failure.
                    message = LocalizationHelper.GetStringResource("INFO_MESSAGE_7");
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, "DisplayError failed", "Reason", message);
                }

                // Rich reporting puts the message on the page. A handled special error gets its
                // own caption and hides the report-error label, while any other error gets the
                // generic rich caption.
                if (bRichReport)
                {
                    if (!handledException)
                    {
                        LabelRichError.Visible = true;
                    }
                    else
                    {
                        LabelHandledRichError.Visible = true;
                        LabelReportError.Visible = false;
                    }

                    errorMessagePanel.Controls.Clear();
                    // The message is split on the "<br/>" separators built above, and each part is
                    // HTML-encoded separately. Exception text therefore renders as plain text
                    // while the separators still become line breaks. Empty parts are dropped, and
                    // each kept part is followed by two breaks.
                    string[] messages = message.Split(new[] {"<br/>"}, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string messageLine in messages)
                    {
                        //
                        // create an encoded literal containing each part of message
                        //
                        var errorMessageLiteral = new Literal
                                                    {
                                                        Text = messageLine,
                                                        Mode = LiteralMode.Encode
                                                    };
                        errorMessagePanel.Controls.Add(errorMessageLiteral);
                        errorMessagePanel.Controls.Add(new LiteralControl("<br/>"));  
                        errorMessagePanel.Controls.Add(new LiteralControl("<br/>"));
                    }

                    // originalMessage is set only for a special client error. Its full exception
                    // text would otherwise go unlogged, because only the localized text is
                    // displayed.
                    if (originalMessage != null)
                    {
                        // For logging the real error
                        EventLogger.LogNonResource(EventLogger.EventLogSource.MobileVariantFrontEnd, EventLogEntryType.Error, originalMessage);
                    }
                }
                else
                {
                    // Without rich reporting, the user sees only a notice that the error was
                    // logged, and the message itself goes to the event log.
                    LabelErrorLogged.Visible = true;

                    // For logging the message
                    EventLogger.LogNonResource(EventLogger.EventLogSource.MobileVariantFrontEnd, EventLogEntryType.Error, message);
                }

                // The message is stored on every path that reaches this point, including the
                // fallback message.
                lock (m_syncLastError)
                {
                    m_lastErrorReported = message;
                }
            }
            catch (Exception ex)
            {
                // ThreadAbortException is not logged, because ASP.NET raises it when a request is
                // ended early, for example by Response.End or a redirect. Every other failure is
                // written to both logs.
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.MobileVariantFrontEnd, EventLogEntryType.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Page_Load returns at once on a postback, so this click does no error handling of its own
        /// and only calls WebController.Home.
        /// </summary>
        protected void ButtonContinue_Click(object sender, System.EventArgs e)
        {
            try
            {
                WebController.Home();
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.MobileVariantFrontEnd, EventLogEntryType.Error, ex.ToString());
                }
            }
        }

        public override int HelpPageID
        {
            get
            {
                return 12014;
            }
        }

        public override bool MobileVariantExists
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The field is static, so the value is whatever message the most recent request of any
        /// user stored.
        /// </summary>
        public static string LastErrorReported
        {
            get
            {
                return m_lastErrorReported;
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// Maps an exception to a localized message by testing, in order: memory, then disk or IO,
        /// then an oversized request, then a failed view-state MAC. The first match wins, so an
        /// IOException that also passes the memory token test is reported as a memory error. When
        /// nothing matches, the method returns false with an empty message, and callers fall back
        /// to the raw exception text.
        /// </summary>
        private static bool IsSpecialException(ClientErrorManager.ClientError ex, out string message)
        {
            bool ret = false;
            message = string.Empty;
            var exceptionParser = new ExceptionParser(ex.Exception);
            if (ex.Exception is OutOfMemoryException || ex.Exception is InsufficientMemoryException
                || exceptionParser.DoesIncludeToken("memory"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_72");
                ret = true;
            }
            else if (ex.Exception is System.IO.IOException ||
                     exceptionParser.DoesIncludeToken("disk"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_73");
                ret = true;
            }
            else if (ex.Exception is HttpException && exceptionParser.DoesIncludeToken("maximum request length exceeded"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_75");
                ret = true;
            }
            else if (ex.Exception is HttpException && exceptionParser.DoesIncludeToken("validation of viewstate mac failed"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_94");
                ret = true;
            }
            return ret;
        }
        #endregion
        /// <summary>
        /// Runs before any branch in Page_Load, so whichever label Page_Load makes visible already
        /// carries its localized text.
        /// </summary>
        private void SetUpLocalisedStrings() 
        {
            LabelRichError.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_13") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelHandledRichError.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_86") + LocalizationHelper.GetStringResource("SEPERATOR"); 
            LabelErrorLogged.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_14");
            LabelReportError.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_6");
            ButtonContinue.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_42");
        }
    }
}
