/*
 * Sends every request for this page straight to WebController.Home. OnPreInit attaches Page_Load
 * to the Load event, and Page_Load does nothing else, so the page's form never renders content of
 * its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.Controls;
using System.ServiceModel;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Default : Page
    {
        #region page events 
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Wire up event(s) to specific handler(s)
            Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Always come back to the home page
            WebController.Home();
        }
        #endregion
    }
}
