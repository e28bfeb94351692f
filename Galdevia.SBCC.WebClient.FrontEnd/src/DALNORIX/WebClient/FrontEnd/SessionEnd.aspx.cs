/*
 * Ends a wallboard messaging session; EnterWallboard passes this page's URL to the Silverlight
 * wallboard as SessionEndURL. If the MessageBarSessionId query parameter is present, its value
 * goes to WebController.DisconnectWallboard. Without it the page does nothing, and any error is
 * logged and reported rather than shown.
 */
using System.Diagnostics;
using System.Web.UI;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Interaction logic for SessionEnd.aspx.
    /// </summary>
    public partial class SessionEnd : Page
    {        
        #region Event handlers

        protected override void OnPreInit(System.EventArgs e)
        {
            base.OnPreInit(e);

            // Attached here so the handler runs on every request, postback or not.
            this.Load += new System.EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // NMS Messaging session id is stored in the query parameters
                if (Request.QueryString["MessageBarSessionId"] != null)
                {
                    string sessionId = Request.QueryString["MessageBarSessionId"];
                    WebController.DisconnectWallboard(sessionId);
                }
            }
            catch (System.Exception ex)
            {
                LoggingManager.Instance.AddEntry(
                    TraceEventType.Error,
                    ex.ToString());

                WebController.ReportErrorChild(ex);
            }
        }

        #endregion Event handlers        
    }
}
