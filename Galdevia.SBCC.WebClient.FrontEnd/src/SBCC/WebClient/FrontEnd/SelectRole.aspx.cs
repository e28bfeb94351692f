/*
 * Lets a signed-in user choose which of their roles to work in for the session. On the first
 * request, LoadRoles lists every UserRole the principal holds. The selection handler stores the
 * chosen role in SessionState, clears NeedsToSelectRole and sends the user home. With exactly one
 * role the choice is made automatically; with none, the list is disabled and an error is shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Security.Principal;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class SelectRole : BasePage
    {
        protected Label lblSelectRole;
        protected DropDownList drpRoleList;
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
                SetMenuItem(LocalizationHelper.GetStringResource("SELECT_ROLE_1"), null, false);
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
                // catch below logs only a fixed message, not the exception.
                if (!SessionState.NeedsToSelectRole)
                {
                    // We don't need to be here if we already selected. Redirect to home page
                    WebController.Home();
                }

                lblSelectRole.Text = LocalizationHelper.GetStringResource("SELECT_ROLE") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            catch
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, "Problem setting up screen text");
            }

            // LoadRoles runs outside the try, so its exceptions are not caught here. It runs only
            // on the first request, because the list items are kept across postbacks.
            if (!IsPostBack)
            {
                LoadRoles();
            }
        }

        public override int HelpPageID
        {
            get { return 12007; }
        }

        /// <summary>
        /// Also called directly from LoadRoles with null arguments, so it must not use sender or e.
        /// </summary>
        protected void drpRoleList_SelectedIndexChanged(Object sender, EventArgs e)
        {
            SessionState.NeedsToSelectRole = false;
            string RoleString = drpRoleList.SelectedValue;
            // The item value is the UserRole name added in LoadRoles, so it parses back to the
            // same enum member.
            SessionState.SelectedRole = ParseEnum.Parse<UserRole>(RoleString);

            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "SelectRole succeeded", "Role", RoleString);

            // Set cookie supression if in dashboard mode
            if (SessionState.SelectedRole == UserRole.Wallboard)
            {
                Global.SupressTimeoutFormsIdentityCookie(Request, Response);
            }

            // Go to the main menu
            WebController.Home();
        }

        /**********************************************************************/
        /*                       Helper methods                               */
        /**********************************************************************/

        private void LoadRoles()
        {
            // The page's User is cast to CustomPrincipal, and the cast throws if it is any other
            // principal.
            CustomPrincipal CustomUser = (CustomPrincipal)User;

            // Add a default "please select" entry
            ListItem l = new ListItem(LocalizationHelper.GetStringResource("SELECT_ROLE_1"));
            drpRoleList.Items.Add(l);

            // Every name in UserRole is tested with IsInRole. A role the user holds is listed with
            // the resource "ROLE_" plus its name as text, and the bare name as value.
            string[] roleStrings = Enum.GetNames(typeof(UserRole)) ;
            foreach (string roleString in roleStrings)
            {
                if (CustomUser.IsInRole(roleString))
                {
                    l = new ListItem(LocalizationHelper.GetStringResource("ROLE_" + roleString), roleString);

                    drpRoleList.Items.Add(l);
                }
            }

            // A count of 1 means only the placeholder was added, so the user holds none of the
            // roles.
            if (1 == drpRoleList.Items.Count)
            {
                LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_4") ;
                drpRoleList.Enabled = false;
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, "SelectRole failed", "Reason", "No licensed roles available");
            }
            else if (2 == drpRoleList.Items.Count)
            {
                //  Autoselect the only role that is available in addition to "select role"
                drpRoleList.Items[1].Selected = true;
                // For example, the placeholder plus Wallboard gives a count of 2. Index 1 is
                // selected and the handler runs at once, so Wallboard is stored without the list
                // ever being used.
                drpRoleList_SelectedIndexChanged(null, null);
            }
        }
    }
}
