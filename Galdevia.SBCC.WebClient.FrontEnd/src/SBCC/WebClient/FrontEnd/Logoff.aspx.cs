/*
 * Logs the user off when the page loads: authenticated requests go to Global.Logoff with the
 * current request and response, and any other request is reported as an invalid attempt.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Logoff : System.Web.UI.Page
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.Load += new EventHandler(Page_Load);
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            // An anonymous request has no session to end, so it gets an error report instead.
            if (Request.IsAuthenticated)
            {
                Global.Logoff(null, Request, Response);
            }
            else
            {
                WebController.ReportError("Invalid logoff attempt");
            }
        }
    }
}
