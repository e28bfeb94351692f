/*
 * Writes XML diagnostic snapshots of realtime statistics for every debug registration when the
 * page loads, and reports how many files were written in LabelResult. It is gated by the same
 * app-settings flag and live-session check as the reset page, with no role check. While holding
 * RealtimeStatisticsManager.DebugRegistrationsLock, it walks DebugRegistrationKeys, fetches each
 * registration's statistic values and passes the valid ones to PerformSnapshotDiagnosticOutput,
 * along with the application root's physical path.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class RealtimeSnapshot : Page
    {
        /// <summary>
        /// Stays false unless the static constructor parses the setting, which happens once, when
        /// the type is first used.
        /// </summary>
        private static readonly bool m_debugSnapshotEnabled = false;

        protected HtmlForm form1;
        protected Label LabelResult;

        /// <summary>
        /// A missing or unparsable setting leaves snapshots disabled. A parse failure is logged and
        /// reported instead of failing type initialization.
        /// </summary>
        static RealtimeSnapshot()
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

            Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_debugSnapshotEnabled && SessionState.IsExpired == false)
                {
                    // The key list is enumerated and every file is written while this lock is
                    // held. Other code taking the same lock waits until all output is done.
                    lock (RealtimeStatisticsManager.DebugRegistrationsLock)
                    {
                        int count = 0;

                        // get a representative list of all registrations
                        List<Guid> registrations = RealtimeStatisticsManager.Instance.DebugRegistrationKeys;

                        // perform snapshot and debug XML file output for all registrations
                        foreach (Guid registration in registrations)
                        {
                            // Each registration is queried with the manager's UpdateIntervalMs as
                            // the interval argument.
                            RealtimeStatisticsManager.GetStatisticsResponse getStatistics = WebController.GetStatisticValues(
                                registration,
                                RealtimeStatisticsManager.Instance.UpdateIntervalMs,
                                0);

                            // Registrations with null ViewerStatistics or IsValid false are
                            // skipped and not counted. For example, three keys with one invalid
                            // response give a count of 2.
                            if (getStatistics.ViewerStatistics != null && getStatistics.IsValid == true)
                            {
                                // The last argument is the application root's physical path, from
                                // MapPath("~").
                                RealtimeStatisticsDiagnostics.PerformSnapshotDiagnosticOutput(
                                    getStatistics.ViewerStatistics,
                                    registration,
                                    0,
                                    DateTime.MinValue,
                                    HttpContext.Current.Server.MapPath("~"));

                                count++;
                            }
                        }

                        // The count is the number of registrations that passed the validity check,
                        // not the number of keys.
                        LabelResult.Text = "Snapshot diagnostic file output succeeded. " + count.ToString() + " XML file(s) written.";

                        BasePage.SetPageExpiry(Response);
                    }
                }
                else
                {
                    LabelResult.Text = "Snapshot diagnostic file output is disabled, or web session has timed out.";
                }
            }
            catch (Exception ex)
            {
                // If a registration throws mid-loop, the files already written stay on disk, and
                // the label shows only the exception, not the partial count.
                LabelResult.Text = "Snapshot diagnostic file output failed. Exception: " + ex.ToString();
            }
        }
    }
}
