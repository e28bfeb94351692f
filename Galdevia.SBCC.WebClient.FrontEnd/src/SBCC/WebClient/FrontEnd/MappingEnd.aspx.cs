/*
 * Ends a call-mapping session by passing the RealtimeRegistrationId query value, the id EnterMap
 * registers, to CallMappingSessionManager.RemoveMappingSession. Without that value nothing
 * happens, and any failure is logged and reported rather than shown on the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class MappingEnd : System.Web.UI.Page
    {
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Request.QueryString["RealtimeRegistrationId"] != null)
                {
                    CallMappingSessionManager.RemoveMappingSession(Request.QueryString["RealtimeRegistrationId"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }
    }
}
