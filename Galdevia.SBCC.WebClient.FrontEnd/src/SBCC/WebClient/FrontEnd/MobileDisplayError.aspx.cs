/*
 * Builds the mobile error page and chooses what to show from the query string. Page_Load reads
 * either one stored client error named by "ref" or, when "global" is set, every background error
 * while holding the ClientErrorManager lock. IsSpecialException turns memory, disk, request-length
 * and viewstate-MAC failures into localised friendly messages. A friendly message switches on the
 * rich report, which splits the text on "<br/>" and adds each part as an HTML-encoded Literal.
 * Other errors go to the event log, and the page shows only a "logged" label. The text finally
 * chosen is stored in a static field under a lock and can be read back through LastErrorReported.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;

using System.Web.UI;
using System.Web.UI.WebControls;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Error page
    /// </summary>
    public partial class MobileDisplayError : BasePage
    {
        /// <summary>
        /// Register event handlers
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreInit(EventArgs e)
        {
            // The base handler runs first, then Page_PreInit is called directly rather than
            // through an event. Init and Load are wired here so Page_Init and Page_Load run later
            // in the normal lifecycle order.
            base.OnPreInit(e);
            Page_PreInit(this, e);
            Init += (Page_Init);
            Load += (Page_Load);
        }

        /// <summary>
        /// On PreInit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_PreInit(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Init(object sender, EventArgs e)
        {
            // A failure here is written to both the trace log and the event log and then
            // swallowed, so the error page itself still renders.
            try
            {
                if (!Request.IsAuthenticated)
                {
                    HideLogoffButton(false);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.WebClient, EventLogEntryType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Static data - The last error reported
        /// </summary>
        private static string m_lastErrorReported = string.Empty;

        /// <summary>
        /// Guards writes to m_lastErrorReported, which is static and therefore shared by every
        /// request served by this page type.
        /// </summary>
        private static readonly object m_syncLastError = new object();

        /// <summary>
        /// Get the last error (used by unit tests)
        /// </summary>
        public static string LastErrorReported
        {
            // Read without taking the lock. It returns the text stored by the latest Page_Load
            // that reached its end, or an empty string before any has.
            get { return m_lastErrorReported; }
        }

        /// <summary>
        /// On load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first GET builds the report, so a postback such as the Continue button
                // does not repeat the lookup, logging and handling below.
                if (IsPostBack)
                    return;

                // If the browser has already disconnected, nothing is rendered or logged and no
                // error is marked handled.
                if (!Response.IsClientConnected)
                    return;

                SetUpLocalisedStrings();
                bool bShowRichReport = false;

                // A missing setting leaves the rich report off. A value bool.Parse cannot read
                // throws into the outer catch, and no error details are shown.
                if (ConfigurationManager.AppSettings["EnableRichErrorReporting"] != null)
                {
                    bShowRichReport =
                        bool.Parse(ConfigurationManager.AppSettings["EnableRichErrorReporting"]);
                }


                // "ref" names one specific error and wins when both parameters are present;
                // "global" selects the batch of background errors.
                string bGlobalId = Request.QueryString["global"];
                string sExceptionId = Request.QueryString["ref"];
                // Set when a friendly message replaced the raw exception text. It later decides
                // which heading label is visible.
                bool bIsSingleExceptionHandled = false;
                string sException;
                // Set only in the single-reference special case. It holds the raw exception text
                // that still goes to the event log while the user sees the friendly message.
                string branded_version = null;

                //Check whether this is a specific exception or a background exception
                if (!string.IsNullOrEmpty(sExceptionId))
                {
                    ClientErrorManager.ClientError clientException = ClientErrorManager.Get(sExceptionId);
                    if (clientException != null)
                    {
                        // A special exception supplies its localised message through the out
                        // parameter; otherwise the full exception text, including the stack trace,
                        // becomes the message.
                        if (!IsSpecialException(clientException, out sException))
                        {
                            sException = clientException.Exception.ToString();
                        }
                        else
                        {
                            // A friendly message always forces the rich report, whatever
                            // EnableRichErrorReporting says.
                            bShowRichReport = true;
                            bIsSingleExceptionHandled = true;
                            branded_version = clientException.Exception.ToString();
                        }
                        // Marks the stored error as handled once its text has been captured.
                        ClientErrorManager.Handled(sExceptionId);
                    }
                    else
                    {
                        // An unknown reference sends the user home instead of showing an empty
                        // report.
                        WebController.Home(); //silently ignore unknown references
                        return;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(bGlobalId))
                    {
                        try
                        {
                            // Lock and Unlock bracket the reading and handling of the background
                            // list. The finally makes sure Unlock runs even when a return or an
                            // exception leaves the block early.
                            ClientErrorManager.Lock();
                            List<ClientErrorManager.ClientError> exceptions = ClientErrorManager.GetBackgroundExceptions();
                            if (exceptions.Count > 0)
                            {
                                // First pass: the first background error that maps to a non-empty
                                // friendly message wins. Only that error is passed to
                                // HandleBackgroundExceptions before the loop breaks.
                                sException = string.Empty;
                                foreach (ClientErrorManager.ClientError bgException in exceptions)
                                {
                                    string sSpecificException;
                                    if (IsSpecialException(bgException, out sSpecificException))
                                    {
                                        sException = sSpecificException;
                                        // An empty friendly message does not count as a match, so
                                        // the search moves on to the next error.
                                        if (sException.Length > 0)
                                        {
                                            bShowRichReport = true;
                                            bIsSingleExceptionHandled = true;
                                            ClientErrorManager.HandleBackgroundExceptions(
                                                new List<ClientErrorManager.ClientError> { bgException });
                                            break;
                                        }
                                    }
                                }
                                // The second pass runs only when the first found no match. Each
                                // error adds its friendly message or its full ToString text, and
                                // entries are joined with "<br/>".
                                if (sException.Length == 0)
                                {
                                    foreach (ClientErrorManager.ClientError bgException in exceptions)
                                    {
                                        string sSpecificException;
                                        if (!IsSpecialException(bgException, out sSpecificException))
                                        {
                                            sSpecificException = bgException.Exception.ToString();
                                        }

                                        if (sException.Length == 0)
                                        {
                                            sException = sSpecificException.ToString();
                                        }
                                        else
                                        {
                                            // Concatenate unique exceptions, delimited with a line break
                                            string tempException = sSpecificException.ToString();
                                            // The duplicate test is a substring check on all the
                                            // text gathered so far. For example, "A", "A", "B"
                                            // gives "A<br/>B", and an entry contained inside an
                                            // earlier one is also dropped.
                                            if (!sException.Contains(tempException))
                                            {
                                                sException += "<br/>" + tempException;
                                            }
                                        }
                                    }
                                    // Every fetched error is marked handled in a single call after
                                    // concatenation.
                                    ClientErrorManager.HandleBackgroundExceptions(exceptions);
                                }
                            }
                            else
                            {
                                // An empty background list is treated like an unknown reference.
                                WebController.Home(); // silently ignore unknown references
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
                        // With neither parameter present, a generic localised message is shown and
                        // the failure is written to the trace log.
                        sException = LocalizationHelper.GetStringResource("INFO_MESSAGE_7");
                        LoggingManager.Instance.AddEntry(TraceEventType.Critical, "DisplayError failed", "Reason", sException);
                    }
                }


                if (bShowRichReport)
                {
                    // With no special match the generic rich heading is shown. With one, the
                    // handled heading replaces it and the report-error label is hidden.
                    if (!bIsSingleExceptionHandled)
                        LabelRichError.Visible = true;
                    else
                    {
                        LabelHandledRichError.Visible = true;
                        LabelReportError.Visible = false;
                    }
                    errorMessagePanel.Controls.Clear();

                    // Splitting on the same "<br/>" used for concatenation gives each distinct
                    // error its own block; empty pieces are dropped.
                    string[] messages = sException.Split(new[] { "<br/>" }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string message in messages)
                    {
                        Literal label = new Literal();
                        label.Text = message;
                        // Encode mode HTML-encodes each message, so markup in exception text shows
                        // as plain text. The separators are added as raw LiteralControls instead,
                        // two after each message.
                        label.Mode = LiteralMode.Encode;
                        errorMessagePanel.Controls.Add(label);
                        errorMessagePanel.Controls.Add(new LiteralControl("<br/>"));
                        errorMessagePanel.Controls.Add(new LiteralControl("<br/>"));
                    }

                    // Only the single-reference special case sets branded_version; the background
                    // special case logs nothing here.
                    if(branded_version != null) 
                        EventLogger.LogNonResource(EventLogger.EventLogSource.WebClient, EventLogEntryType.Error, branded_version);
                }
                else
                {
                    // On the plain path the user sees only a notice that the error was logged,
                    // while the full text goes to the event log.
                    LabelErrorLogged.Visible = true;
                    EventLogger.LogNonResource(EventLogger.EventLogSource.WebClient, EventLogEntryType.Error, sException);
                }
                lock (m_syncLastError)
                {
                    m_lastErrorReported = sException;
                }
            }
            catch (Exception ex)
            {
                // ThreadAbortException is not logged; ASP.NET raises it when a response is ended,
                // as during a redirect.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.WebClient, EventLogEntryType.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Check whether this is a specific exception to display
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="message"></param>
        /// <returns>True if this is a specific exception otherwise false</returns>
        private static bool IsSpecialException(ClientErrorManager.ClientError ex, out string message)
        {
            // The checks run in order and the first match wins: memory, then disk/IO, then
            // oversized request, then viewstate MAC. For example, an IOException whose text
            // mentions memory gets the memory message.
            bool result = false;
            message = string.Empty;

            // Built once and reused for every token test below.
            ExceptionParser exceptionParser = new ExceptionParser(ex.Exception);

            //Check for specific errors
            if (ex.Exception is OutOfMemoryException ||
                ex.Exception is InsufficientMemoryException ||
                exceptionParser.DoesIncludeToken("memory"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_72");
                result = true;
            }
            else if (ex.Exception is System.IO.IOException ||
                (exceptionParser.DoesIncludeToken("disk")))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_73");
                result = true;
            }
            else if (ex.Exception is System.Web.HttpException
                && exceptionParser.DoesIncludeToken("maximum request length exceeded"))
            {
                // Both HttpException cases need the type and the phrase together. Any other
                // HttpException falls through and returns false with an empty message.
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_75");
                result = true;
            }
            else if (ex.Exception is System.Web.HttpException
                && exceptionParser.DoesIncludeToken("validation of viewstate mac failed"))
            {
                message = LocalizationHelper.GetStringResource("ERROR_MESSAGE_94");
                result = true;
            }

            return result;

        }

        #region Event handlers

        /// <summary>
        /// On continue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ButtonContinue_Click(object sender, EventArgs e)
        {
            try
            {
                // Continue only returns to the home page; exceptions are filtered the same way as
                // in Page_Load.
                WebController.Home();
            }
            catch (Exception ex)
            {
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.WebClient, EventLogEntryType.Error, ex.ToString());
                }
            }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// The page ID of the page
        /// </summary>
        public override Int32 HelpPageID
        {
            get { return 0; }
        }

        /// <summary>
        /// Sets up the strings of the page according to the users locale
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // The heading labels get the localised separator appended. This runs before Page_Load
            // makes any of these labels visible.
            LabelRichError.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_13") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelHandledRichError.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_86") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelErrorLogged.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_14");
            LabelReportError.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_6");
            ButtonContinue.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_42");
        }

        #endregion
    }
}
