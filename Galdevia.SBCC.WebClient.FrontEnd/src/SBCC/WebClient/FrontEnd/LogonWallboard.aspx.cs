/*
 * Logs wallboard displays on without a password prompt. An unauthenticated request with an id
 * query value is matched to a wallboard user and logged on with that user's stored username and
 * password hash. If the user's licensed roles include Wallboard, the request gets a forms identity
 * cookie and goes on to the post-logon page. A request that is already authenticated is sent
 * straight to the wallboard whose definition matches the signed-in name. Every refusal ends at the
 * home page with a localized error message.
 */
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// An anonymous logon page accessed by wallboard users
    /// </summary>
    public partial class LogonWallboard : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load runs only because it is attached to Load here. PreInit fires before Load, so
        /// the handler is in place in time.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            Load += new System.EventHandler(Page_Load);
        }

        /// <summary>
        /// Page load handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // An existing session skips the id lookup and logon. A false result means the
                // session is not a usable wallboard session.
                if (true == Request.IsAuthenticated)
                {
                    if (false == RedirectAuthenticatedSession())
                        WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_84"), false, false);
                }
                else
                {
                    int screenWidth, screenHeight;
                    // Only an unrecognised browser (None) and the three listed mobile platforms
                    // may continue. Any other detected type goes home with ERROR_MESSAGE_88 rather
                    // than ERROR_MESSAGE_84. The screen sizes returned are not used.
                    switch (BrowserSupportChecker.GetMobileScreenSize(Request.Browser, out screenWidth, out screenHeight))
                    {
                        case BrowserSupportChecker.MobileType.None:
                        case BrowserSupportChecker.MobileType.iOS:
                        case BrowserSupportChecker.MobileType.Android:
                        case BrowserSupportChecker.MobileType.WindowsPhone:
                            String wallboardUserID = Request.QueryString["id"];
                            if (false == String.IsNullOrEmpty(wallboardUserID))
                            {
                                UserBase wallboardUser = null;
                                // Any exception from the lookup is swallowed, so a failed lookup
                                // is treated like an unknown id: wallboardUser stays null.
                                try
                                {
                                    wallboardUser = WebController.GetWallboardUserByUniqueID(wallboardUserID);
                                }
                                catch (Exception )
                                {
                                    // silent fail                                         
                                }
                                if (null != wallboardUser)
                                {
                                    List<String> userRoles;
                                    String username = wallboardUser.Username;
                                    String passwordHashValue = wallboardUser.Password;
                                    // The stored password hash stands in for a typed password.
                                    // Login may overwrite username with the value the server
                                    // returns.
                                    Boolean logon = Login(ref username, passwordHashValue, out userRoles);
                                    // Login always creates roles, so a failed logon shows up as a
                                    // false result. That case, and a user without the Wallboard
                                    // role, both end at home with ERROR_MESSAGE_84.
                                    if (true == logon && null != username && null != userRoles)
                                    {
                                        if (false == Redirect(username, userRoles)) WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_84"), false, false);
                                    }
                                    else
                                        WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_84"), false, false);
                                }
                                else
                                    WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_84"), false, false);
                            }
                            else
                                WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_84"), false, false);
                            break;

                        default:
                            WebController.Home(LocalizationHelper.GetStringResource("ERROR_MESSAGE_88"), false, false);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // ASP.NET raises ThreadAbortException when a redirect or transfer ends the
                // response. That exception is therefore neither logged nor reported.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportErrorChild(ex);
                }
            }
        }

        /// <summary>
        /// Returns true only when the server accepts the credentials and the user holds a usable
        /// licensed role. On success, roles holds the name of every UserRole whose bits are all set
        /// in the licensed role, username takes the server's value, and the denied role, denied
        /// licences and user id go into the session. On any failure roles stays empty and only a
        /// log entry is written.
        /// </summary>
        private static Boolean Login(ref String username, String passwordHashValue, out List<String> roles)
        {
            Boolean success = false;            

            roles = new List<String>();
            System.Security.SecureString password = SecurityCommon.CreateSecureString(passwordHashValue);
            String reason;
            UserBase user = WebController.Logon(username, password, null, out reason);
            if (null != user)
            {
                roles.Clear();

                // A user licensed only as BasicUserSupervisor is refused unless their assigned
                // UserRole also carries the Supervisor flag.
                if (UserRole.BasicUserSupervisor != user.LicensedUserRole ||
                    0 != (user.UserRole & UserRole.Supervisor))
                {
                    success = true;

                    // For such a user the basic licence is swapped for Supervisor before the names
                    // are collected. The list then reports Supervisor and not BasicUserSupervisor.
                    if (0 != (user.UserRole & UserRole.Supervisor))
                    {
                        user.LicensedUserRole &= ~UserRole.BasicUserSupervisor;
                        user.LicensedUserRole |= UserRole.Supervisor;
                    }

                    foreach (String roleName in Enum.GetNames(typeof(UserRole)))
                    {
                        UserRole role = ParseEnum.Parse<UserRole>(roleName);
                        if (role == (user.LicensedUserRole & role))
                            roles.Add(roleName);
                    }

                    username = user.Username;
                    SessionState.DeniedRole = user.DeniedRole;
                    SessionState.DeniedRoleLicenses = user.DeniedRoleLicenses;
                    SessionState.UserId = user.UserId;
                }
                else
                {
                    // DeniedRoleLicenses is read as comma-separated name=count pairs. For each
                    // denied role except BasicUserSupervisor, the count after "name=" is taken up
                    // to the next comma or the end of the string.
                    String roleLicenses = user.DeniedRoleLicenses;                    
                    StringBuilder any = new StringBuilder();
                    foreach (String roleName in Enum.GetNames(typeof(UserRole)))
                    {
                        UserRole role = ParseEnum.Parse<UserRole>(roleName);
                        if (role == (user.DeniedRole & role) &&
                            UserRole.BasicUserSupervisor != role)
                        {
                            int offset = roleLicenses.IndexOf(roleName + "=");
                            if (-1 != offset)
                            {
                                // Example: with "Supervisor=5,Wallboard=2" and role Supervisor,
                                // total is "5,Wallboard=2", the comma is at 1 and number is 5. A
                                // count that is not an integer makes int.Parse throw, which lands
                                // in the catch of Page_Load.
                                String total = roleLicenses.Substring(offset + roleName.Length + 1);
                                offset = total.IndexOf(",");
                                int number;
                                if (-1 != offset)
                                {
                                    number = int.Parse(total.Substring(0, offset));
                                }
                                else
                                {
                                    number = int.Parse(total);
                                }

                                any.Append(LocalizationHelper.GetStringResource("ROLE_" + roleName) + " (" + number + "), ");
                            }
                            else
                            {
                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No license total available for denied role");
                            }
                        }
                    }

                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logon failed", "Username", username, "Reason", "No licensed roles available");
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logon failed", "Username", username, "Reason", "Invalid username and/or password");
            }

            return success;
        }
        /// <summary>
        /// Accepts only a role list containing Wallboard. Before the identity cookie is written and
        /// RenderPostLogon is called, it clears the password-change, supervisor-selection and
        /// role-selection flags and makes Wallboard the selected role. This keeps the post-logon
        /// step from asking the display for any choice.
        /// </summary>
        private Boolean Redirect(String username, List<String> roles)
        {
            Boolean redirect = false;

            if (roles.Contains(UserRole.Wallboard.ToString()))
            {
                SessionState.ForcePasswordChange = false;
                SessionState.NeedsToSelectSupervisor = false;
                SessionState.NeedsToSelectRole = false;
                SessionState.SelectedRole = UserRole.Wallboard;

                Global.CreateFormsIdentityCookie(username, roles.ToArray(), this.Response, false, true);

                WebController.RenderPostLogon();

                redirect = true;
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Invalid wallboard user");
            }

            return redirect;
        }

        /// <summary>
        /// Succeeds only when all three hold: the session's selected role is Wallboard, a wallboard
        /// definition is found for the signed-in name, and the browser reports a Win32 platform.
        /// The wallboard is then rendered by its id. Each refusal logs a warning and returns false,
        /// which Page_Load turns into a return home with ERROR_MESSAGE_84.
        /// </summary>
        private Boolean RedirectAuthenticatedSession()
        {
            Boolean redirect = false;

            if (UserRole.Wallboard == SessionState.SelectedRole)
            {
                WallboardDefinitionCollection availableWallboards = WebController.ListAllWallboards(false, true, false);
                WallboardDefinition wallboardDef = availableWallboards.Find(User.Identity.Name);
                if (null != wallboardDef)
                {
                    if (Request.Browser.Win32)
                    {
                        WebController.RenderWallboard(wallboardDef.WallboardId);
                        redirect = true;
                    }
                    else
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Invalid platform for wallboard");
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Invalid wallboard user");
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Invalid wallboard user");
            }

            return redirect;
        }

    }
}
