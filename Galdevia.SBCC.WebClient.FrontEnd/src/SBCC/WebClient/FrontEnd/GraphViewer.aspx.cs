/*
 * Hosts the realtime graph control and sets up its header. On each load it sets the localised help
 * label, points the help link at a client-side script instead of a postback, and registers the
 * base page's client parse and error handlers. Any failure is logged and then reported.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.Diagnostics;
using Flan.Controls;
using AjaxControlToolkit;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class GraphViewer : BasePage
    {
        #region Page load methods

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Page_Load is attached to Load here, after the base pre-init, so it runs on every
            // request.
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                SetUpLocalisedStrings();
                InitializeHelp();
                BasePage.RenderClientParseHandler(this);
                InitializeClientErrorHandling();
            }
            catch (Exception ex)
            {
                // The failure is logged, then passed to ReportErrorChild rather than rethrown.
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }

        #endregion

        /// <summary>
        /// Pageid used when asssigning a help link
        /// </summary>
        public override int HelpPageID
        {
            get { return 12021; }
        }

        #region Set up localised strings

        private void SetUpLocalisedStrings()
        {
            LabelHelpText.Text = LocalizationHelper.GetStringResource("HELP");
        }

        private void InitializeHelp()
        {
            base.InitializeHelp();

            // Returning false stops the link button from posting back, so a click only runs the
            // client-side showHelp function.
            LinkHelp.OnClientClick = "showHelp();return false;";
        }

        #endregion
    }
}
