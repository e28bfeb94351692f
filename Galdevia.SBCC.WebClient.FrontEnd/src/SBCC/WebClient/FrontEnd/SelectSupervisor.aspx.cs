/*
 * Asks the user to choose a supervisor while SessionState.NeedsToSelectSupervisor is set, then
 * stores that supervisor's UserId in SessionState.AgentSupervisorId and returns home. On the first
 * request, LoadSupervisors binds the list from WebController.ListAllSupervisors(false), showing
 * FullName with UserId as the item value, and puts a placeholder on top. A single supervisor is
 * chosen automatically. An empty result disables the list and shows an error.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Security.Principal;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService ;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class SelectSupervisor : BasePage
    {
        protected Label lblSelectSupervisor;
        protected DropDownList drpSupervisorList;
        protected Label LabelFailure;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // Don't use the main menu on this page.
                SetMenuItem(LocalizationHelper.GetStringResource("SELECT_SUPERVISOR_1"), null, false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // When SessionState shows no choice is pending, the user is sent home. The bare
                // catch below logs only a fixed message.
                if (!SessionState.NeedsToSelectSupervisor)
                {
                    // We don't need to be here if we already selected. Redirect to home page
                    WebController.Home();
                }

                lblSelectSupervisor.Text = LocalizationHelper.GetStringResource("SELECT_SUPERVISOR") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            catch
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, "Problem setting up screen text");
            }

            // The list loads on the first request only, and exceptions from LoadSupervisors are
            // not caught by the try above.
            if (!IsPostBack)
            {
                LoadSupervisors();
            }
        }

        public override int HelpPageID
        {
            get { return 12008; }
        }

        protected void drpSupervisorList_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Set the selected Supervisor before moving to the next screen
            SessionState.AgentSupervisorId = Convert.ToInt32(drpSupervisorList.SelectedItem.Value);

            // The flag is cleared only after the ID is stored, so a failed conversion leaves the
            // selection pending.
            SessionState.NeedsToSelectSupervisor = false;

            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "SelectSupervisor succeeded", "SupervisorId", SessionState.AgentSupervisorId);
            WebController.Home();
        }

        /**********************************************************************/
        /*                       Helper methods                               */
        /**********************************************************************/

        private void LoadSupervisors()
        {
            List<Supervisor> ls = WebController.ListAllSupervisors(false);
            if (ls.Count > 0)
            {
                drpSupervisorList.DataSource = ls;
                drpSupervisorList.DataTextField = "FullName";
                drpSupervisorList.DataValueField = "UserId";
                drpSupervisorList.DataBind();

                // Give the list a default "please select item"
                ListItem l = new ListItem(LocalizationHelper.GetStringResource("SELECT_SUPERVISOR_1"), "0");
                // The placeholder is inserted after DataBind because binding replaces the list's
                // items and would drop an entry added earlier.
                drpSupervisorList.Items.Insert(0, l);

                // With one supervisor, the items are the placeholder at index 0 and that
                // supervisor at index 1. Selecting index 1 and calling the handler with null
                // arguments stores its UserId without any user input.
                if (1 == ls.Count)
                {
                    // Autoselect the only supervisor
                    drpSupervisorList.Items[1].Selected = true;
                    drpSupervisorList_SelectedIndexChanged(null, null);
                }
            }
            else
            {
                // An empty result leaves the list disabled and is logged as a warning rather than
                // an error.
                LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_5"); ;
                drpSupervisorList.Enabled = false;
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "SelectSupervisor failed", "Reason", "No supervisor accounts exist");
            }
        }

    }
}
