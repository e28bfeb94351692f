/*
 * Lets a user end an earlier licensed session still held for them, then sends them home to log in
 * again. OnPreInit attaches Page_Init and Page_Load before Init is raised. Page_Init sets the menu
 * title and puts focus on the logoff button, and Page_Load localises the text on first display.
 * ButtonLogoff_Click looks up the earlier session from the request, forces that user off, clears
 * the session cookie and returns home.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// page to log off a previous licensed session.
    /// </summary>
    public class LogoffPrevious : BasePage
    {
        protected Panel PanelWarning;
        protected Label LabelWarning;
        protected Button ButtonLogoff;

        /// <summary>
        /// Hook into the OnPreInit handler to avoid relying on a specific master-page naming.
        /// This is intended to force a static binding to the handler. 
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Both handlers are attached before Init is raised; attached later, Page_Init would
            // never run.
            Init += Page_Init;
            Load += Page_Load;
        }

        /// <summary>
        /// override the Init event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // note the login menu is a special case in that it contains some toolbar menu items we do not want
                SetMenuItem(LocalizationHelper.GetStringResource("LOG_OFF"), null, false);

                // set focus of cursor
                Utility.SetFocusOnLoad(ButtonLogoff);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// override the Load event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Label and Button text is kept in view state, so setting it only on first display is
            // enough for postbacks too.
            if (!IsPostBack)
            {
                // localise the page text
                SetUpLocalisedStrings();

                // hide the logoff button
                HideLogoffButton(true);
            }
        }

        /// <summary>
        /// handle the logoff request.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ButtonLogoff_Click(object sender, EventArgs e)
        {
            try
            {
                // user may navigate back / forth
                if (Global.GetPreviousLicensedSession(Request, true, out String username))
                {
                    // The username comes from the out parameter of GetPreviousLicensedSession;
                    // that user is forced off before the cookie is cleared.
                    WebController.ForceLogoff(username);
                    Global.ClearLicensedSessionCookie(Response);
                }

                // go back to main page to be relogged
                WebController.Home();
            }
            catch (Exception ex)
            {
                // type may be ThreadAbortException which is fine
                if (!(ex is ThreadAbortException))
                {
                    // Only exceptions of other types are logged and reported; a
                    // ThreadAbortException is swallowed without a log entry.
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// defines what help page is to shown for this page
        /// </summary>
        public override int HelpPageID
        {
            get
            {
                return (int)HelpPages.LogoffPrevious;
            }
        }

        /// <summary>
        /// localise the strings of this page
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // Called only from Page_Load on first display; these two controls are referenced
            // directly rather than found by ID.
            LabelWarning.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_9");
            ButtonLogoff.Text = LocalizationHelper.GetStringResource("LOG_OFF");
        }
     }
}
