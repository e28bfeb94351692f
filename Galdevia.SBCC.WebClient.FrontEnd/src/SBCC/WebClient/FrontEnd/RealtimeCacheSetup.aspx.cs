using System;
using System.Collections.Generic;
using System.Configuration;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Realtime cache setup page. This page registers all supervisor view statistics so that 
    /// the real-time cache can be flagged as not empty prior to taking a snapshot of the 
    /// cache.
    /// </summary>
    ///
    public partial class RealtimeCacheSetup : Page
    {
        /// <summary>
        /// Debug snapshot enabled. The flag is read from the application settings.
        /// </summary>
        private static readonly bool m_debugSnapshotEnabled = false;

        /// <summary>
        /// Static constructor
        /// </summary>
        static RealtimeCacheSetup()
        {
            // Runs once per AppDomain. A setting that is present but not a valid boolean makes
            // Boolean.Parse throw; the error is logged and the flag stays false.
            try
            { 
                //should diagnostic snapshot of realtime cache be output?
                if (null != ConfigurationManager.AppSettings[ "RealtimeDiagnosticSnapshotFileTracingEnabled"])
                {
                    m_debugSnapshotEnabled = Boolean.Parse(
                        ConfigurationManager.AppSettings["RealtimeDiagnosticSnapshotFileTracingEnabled"]);
                }
            }
            catch (Exception xc)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, xc.ToString());
                WebController.ReportError(xc);
            }
        }

        /// <summary>
        /// Pre-init event
        /// </summary>
        /// 
        /// <param name="e">event args</param>
        ///
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Wired during PreInit so the handler is attached before the Load event is raised.
            Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// Page load event.
        /// </summary>
        /// 
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        /// 
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The registration work is done only when the diagnostic snapshot setting is on
                // and the session is still live. Otherwise only a status message is shown.
                if (m_debugSnapshotEnabled && !SessionState.IsExpired)
                {
                    int totalRegistrations = 0;

                    // Get all supervisors.
                    SupervisorCollection supervisor = WebController.ListAllSupervisors(false);

                    // Iterate over all supervisors.
                    foreach (Supervisor supervisorRecord in supervisor)
                    {
                        List<int> viewIds = new List<int>();
                        List<bool> totalFlags = new List<bool>();

                        // Get all views for this supervisor.
                        SupervisorViewsCollection supervisorViewRecords = 
                            WebController.GetViewsForSupervisor(supervisorRecord.UserId);

                        // Iterate over the views for this supervisor.
                        for (int viewIndex = 0; viewIndex < supervisorViewRecords.Count; ++viewIndex)
                        {
                            // Get the view settings.
                            SupervisorView view = supervisorViewRecords[viewIndex];

                            // Add the view id.
                            viewIds.Add(view.ViewId);
                            // totalFlags runs parallel to viewIds, so totalFlags[index] belongs to
                            // viewIds[index].
                            totalFlags.Add(view.HasTotal);
                        }

                        // Iterate over each view.
                        for (int index = 0; index < viewIds.Count; ++index)
                        {
                            int viewId = viewIds[index];

                            List<int> agentHuntGroupIds = new List<int>();
                            List<StatGroup> targetIds = new List<StatGroup>();
                            List<RealtimeViewComponent.ViewComponent> viewComponents = 
                                new List<RealtimeViewComponent.ViewComponent>();
                            // stateAlarms is false, so this page registers no state alarms.
                            // totalFlags is passed as includeSystemQueue, so only views that have
                            // a total also register the system queue, id 0.
                            List<string> views = 
                                RealtimeRegistrationHelper.RegisterView(viewId, agentHuntGroupIds,
                                                                        targetIds, viewComponents,
                                                                        RealtimeStatisticsManager.Instance.UpdateIntervalMs,
                                                                        false, totalFlags[index]);

                            // If every registration returned matching details.
                            if (views.Count > 0 && agentHuntGroupIds.Count == views.Count
                                && targetIds.Count == views.Count && viewComponents.Count == views.Count)
                            {
                                // A view counts only when all four output lists came back the same
                                // length as the id list. A view with no registrations, or with
                                // mismatched lists, adds nothing to the total.
                                totalRegistrations += views.Count;
                            }
                        }  // view
                    }  // supervisor

                    LabelResult.Text = "Realtime cache setup. " + totalRegistrations + " registration entry(s) added.";

                    // Marks the response as expiring, so a later visit to the page runs the
                    // registration again instead of showing a cached result.
                    BasePage.SetPageExpiry(Response);
                }
                else
                {
                    LabelResult.Text = 
                        "Snapshot diagnostic file output is disabled, or web session has timed out.";
                }

            }
            catch (Exception xc)
            {
                // The exception text is shown on the page itself, and the failure is not logged.
                LabelResult.Text = "Realtime cache setup failed. Exception: " + xc.ToString();
            }
        }
    }
}
