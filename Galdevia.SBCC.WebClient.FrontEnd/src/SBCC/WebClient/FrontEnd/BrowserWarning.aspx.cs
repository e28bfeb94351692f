/*
 * Shows a localized browser warning with an OK button; when the user confirms, it records in
 * session state that the browser check was done and hands control to WebController.Home. OnPreInit
 * attaches Page_Init and Page_Load. On each request, Page_Init calls SetMenuItem with the
 * BROWSER_WARNING text and puts focus on the OK button. Only the first, non-postback request fills
 * the label and button text and hides the logoff button. Failures in Page_Init and in the click
 * handler are logged as errors and passed to WebController.ReportError.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class BrowserWarning : BasePage
    {
        protected Panel PanelWarning;
        protected Label LabelWarning;
        protected Button ButtonOK;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Attached in PreInit so both handlers are in place before the Init and Load events
            // are raised.
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                SetMenuItem(LocalizationHelper.GetStringResource("BROWSER_WARNING"),
                    null,
                    false);
                
                Utility.SetFocusOnLoad(ButtonOK);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #region Page events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!(IsPostBack))
            {
                SetUpLocalisedStrings();
                HideLogoffButton(true);
            }
        }

        #endregion

        #region Events handling

        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before WebController.Home is called, so it is already in session
                // whatever that call does next.
                SessionState.BrowserCheckPerformed = true;
                WebController.Home();
            }
            catch (Exception ex)
            {
                // ThreadAbortException is left out of logging and reporting; the runtime raises it
                // again at the end of the catch block, so it is not swallowed.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        #endregion

        public override int HelpPageID
        {
            get
            {
                return 12004;
            }
        }

        public override bool MobileVariantExists
        {
            get
            {
                return true;
            }
        }

        #region Local methods

        private void SetUpLocalisedStrings()
        {
            LabelWarning.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_12");

            ButtonOK.Text = LocalizationHelper.GetStringResource("OK");
        }
        #endregion
    }
}
