/*
 * Resets the realtime statistics when the page loads, and writes each outcome as text into
 * LabelResult. The reset only runs if all of these hold: the snapshot file-tracing flag from app
 * settings is on, the web session is live, the selected role is Supervisor, a supervisor record is
 * returned, and its ResetStatistics is true. The flag is read once, in the static constructor.
 * Page_Load is attached to Load during PreInit.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class RealtimeReset : Page
    {
        /// <summary>
        /// Stays false unless the static constructor parses the setting. That happens once, when
        /// the type is first used.
        /// </summary>
        private static readonly bool m_debugSnapshotEnabled = false;

        protected HtmlForm form1;
        protected Label LabelResult;

        /// <summary>
        /// A missing setting leaves the flag false. A value bool.Parse rejects is logged and
        /// reported, and also leaves the flag false. The catch keeps a bad setting from failing
        /// type initialization, so the page reports the feature as disabled instead.
        /// </summary>
        static RealtimeReset()
        {
            try
            {
                if (ConfigurationManager.AppSettings["RealtimeDiagnosticSnapshotFileTracingEnabled"] != null)
                {
                    m_debugSnapshotEnabled = bool.Parse(ConfigurationManager.AppSettings["RealtimeDiagnosticSnapshotFileTracingEnabled"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Page_Load is subscribed after the base PreInit work, which is before the page's Load
            // event fires.
            Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag is tested before the session, so a disabled feature never touches
                // session state. Both failing cases share one message.
                if (m_debugSnapshotEnabled && SessionState.IsExpired == false)
                {
                    if (SessionState.SelectedRole == UserRole.Supervisor)
                    {
                        Supervisor supervisor = WebController.GetSupervisor();

                        // A null supervisor is reported as an invalid account rather than throwing
                        // on the ResetStatistics check.
                        if (supervisor != null)
                        {
                            if (supervisor.ResetStatistics == true)
                            {
                                WebController.ResetStatistics();

                                LabelResult.Text = "Realtime statistics reset succeeded.";

                                // Only reached on a successful reset.
                                BasePage.SetPageExpiry(Response);
                            }
                            else
                            {
                                LabelResult.Text = "Operation is available only for configured supervisor accounts.";
                            }
                        }
                        else
                        {
                            LabelResult.Text = "Invalid supervisor account.";
                        }
                    }
                    else
                    {
                        LabelResult.Text = "Operation is available only for supervisor accounts.";
                    }
                }
                else
                {
                    LabelResult.Text = "Snapshot diagnostic file output is disabled, or web session has timed out.";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or the reset lands here, and its full text is
                // shown in the label.
                LabelResult.Text = "Realtime statistics reset failed. Exception: " + ex.ToString();
            }
        }
    }
}
