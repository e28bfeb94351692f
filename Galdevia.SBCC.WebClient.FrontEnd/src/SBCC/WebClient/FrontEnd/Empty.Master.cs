/*
 * A master page that, during its own Init, asks the page it wraps to set up client error handling
 * when that page derives from BasePage. Pages of any other type are left alone.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Empty : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Page_Init is called directly after base.OnInit instead of being attached to the Init
        /// event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Event code
            Page_Init(this, e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                InitializeClientErrorHandling();
            }
            catch (Exception ex)
            {
                // Failures other than a request abort are traced at Critical level and then passed
                // to WebController.ReportError.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        private void InitializeClientErrorHandling()
        {
            BasePage basePage = Page as BasePage;
            if (basePage != null)
            {
                basePage.InitializeClientErrorHandling();
            }
        }
    }
}
