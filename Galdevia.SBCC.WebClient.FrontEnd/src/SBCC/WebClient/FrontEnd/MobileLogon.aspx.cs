/*
 * Serves the mobile logon page. It renders localised logon text, a language list, a remembered or
 * preset username and a polling system-status image, then checks posted credentials and routes a
 * signed-in user by role. Page_Load fills the form on a first request, keeps the typed password on
 * postbacks, and sends a session that is already authenticated to logoff or to the supervisor
 * dashboard. LoginUser_Authenticate, or RecoverSession for a recoverable earlier session, checks
 * the user's licensed roles and fills m_roleNames. LoginUser_LoggedIn then reads that list in the
 * same request to set session flags and issue the forms cookie. Failures are shown through the
 * Login control's FailureText box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using AjaxControlToolkit;
using Flan.Controls;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.Controls;
using System.Configuration;
using System.IO;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Derives from BasePage, whose SessionState, RedirectNonMobilePage and client error handling
    /// the handlers below rely on.
    /// </summary>
    public class MobileLogon : BasePage
    {
        /// <summary>
        /// Link target used by RenderInitialLogon when the site-link app setting is absent.
        /// </summary>
        private const string m_defaultGaldeviaWebSite = "http://www.vendor.example";
        /// <summary>
        /// Polling period in milliseconds for the status image; 10000 means one request every 10
        /// seconds.
        /// </summary>
        private const int m_defaultStatusIntervalMs = 10000;
        /// <summary>
        /// Set only when the AutoLogonUsername app setting exists, in which case the password
        /// setting is read with it. RenderInitialLogon uses both only when no remembered username
        /// is found.
        /// </summary>
        private static readonly string m_autoUsername;
        private static readonly string m_autoPassword;
        private static readonly string m_version;
        private static readonly string m_copyright;
        /// <summary>
        /// The field initializer runs before the static constructor body, so the value stays 10000
        /// when the setting is missing or fails to parse.
        /// </summary>
        private static readonly int m_statusIntervalMs = m_defaultStatusIntervalMs;

        /// <summary>
        /// Controls declared in the page markup and bound to these fields by ID; the code below
        /// reaches controls inside the Login template through FindControl instead.
        /// </summary>
        protected HtmlForm form1;
        protected ToolkitScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanelPageContainer;
        protected Label ProductName;
        protected System.Web.UI.WebControls.Image ImageStatus;
        protected Label LabelStatus;
        protected Label LabelSeparator;
        protected LinkButton LinkForgotPassword;
        protected System.Web.UI.WebControls.Image ImageForgotPassword;
        protected Label LabelForgotPassword;
        protected LoginView LoginViewControl;
        protected Label LabelCopyRight;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdateProgress UpdateProgress1;
        protected Panel PanelDynamic;
        protected Label LabelBackToTop;
        protected LinkButton LinkFullSite;
        protected Label LabelFullSite;

        /// <summary>
        /// Per-request list of the role names the user is licensed for. LoginUser_Authenticate or
        /// RecoverSession fills it, and LoginUser_LoggedIn reads it later in the same request to
        /// pick the role and build the forms cookie. It is cleared before each fill so names never
        /// accumulate.
        /// </summary>
        private readonly System.Collections.Generic.List<string> m_roleNames = new List<string>();

        /// <summary>
        /// Runs once per application domain, before the first use of the page type. If any step
        /// throws, the error is logged and every later assignment is skipped. For example, a
        /// non-numeric SystemStatusOverallUpdateMs leaves m_version and m_copyright null and the
        /// interval at its default.
        /// </summary>
        static MobileLogon()
        {
            try
            {
                if (ConfigurationManager.AppSettings["AutoLogonUsername"] != null)
                {
                    m_autoUsername = ConfigurationManager.AppSettings["AutoLogonUsername"];
                    m_autoPassword = ConfigurationManager.AppSettings["AutoLogonPassword"];
                }

                if (ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"] != null)
                {
                    // int.Parse throws on text that is not an integer; the catch below absorbs
                    // that.
                    m_statusIntervalMs = int.Parse(ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"]);
                }

                m_version = BusinessLogic.Versioning.ProductVersion;
                m_copyright = BusinessLogic.CopyRight.ProductCopyright;

            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                WebController.ReportErrorChild(e);
            }
        }

        /// <summary>
        /// Attaches Page_Load by hand after the base pre-init work, so the handler runs in the Load
        /// phase of every request.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            Load += new System.EventHandler(Page_Load);
        }

        /// <summary>
        /// This page reports help page 0.
        /// </summary>
        public override int HelpPageID
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// The order matters. Text and version go first, then either the first-request setup or the
        /// password preservation for postbacks, then the client error handler, status polling and
        /// parse handler. Routing of an authenticated or recoverable session comes last, so the
        /// form is fully built if the request falls through to rendering it.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The Login control sits inside the LoginView template, so it is reached with
                // FindControl. It is null when the LoginView shows a template without it, and then
                // only the routing below runs.
                Login userLogonControl = LoginViewControl.FindControl("userLogonControl") as Login;

                if (null != userLogonControl)
                {
                    SetUpLocalisedStrings();
                    SetupVersion();

                    if (false == IsPostBack)
                    {
                        RenderInitialLogon(userLogonControl);
                    }
                    else
                    {
                        RenderPreservedPassword(userLogonControl);
                    }
                    // The status label and extender are dynamic controls. They are not restored
                    // from view state, so they must be added again on every request, postbacks
                    // included.
                    InitializeClientErrorHandling();

                    RenderSystemStatus();
                    RenderClientParseHandler(this);
                }

                // Authenticated requests are routed by role. Session recovery is tried only for
                // anonymous requests while SessionState.PermitSessionRecovery is still set.
                if (Request.IsAuthenticated)
                {
                    this.RedirectAuthenticatedSession();
                }
                else if (SessionState.PermitSessionRecovery)
                {
                    if (null != userLogonControl) this.RecoverSession(userLogonControl);
                }
            }
            catch (Exception ex)
            {
                // A Response.Redirect or Response.End inside the routing raises
                // ThreadAbortException, which is part of a normal redirect and so is not logged.
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportErrorChild(ex);
                }
            }
        }

        /// <summary>
        /// Marks the session as preferring the full site before redirecting, so the non-mobile
        /// pages see that preference on the following request.
        /// </summary>
        protected void LinkFullSite_Click(object sender, EventArgs e)
        {
            try
            {
                SessionState.MobileFullSite = true;
                BasePage basePage = Page as BasePage;
                if (null != basePage)
                {
                    basePage.RedirectNonMobilePage();
                }
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        /// <summary>
        /// Stores the chosen culture through LocalizationHelper and keeps the typed username in
        /// TemporaryUsername, which RenderInitialLogon copies back into the field on a first
        /// request.
        /// </summary>
        protected void DropDownLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DropDownList selectedLanguage = (DropDownList)sender;
                if (null != selectedLanguage)
                {
                    LocalizationHelper.SetPreferredLanguage(Response, selectedLanguage.SelectedValue);

                    Login userLogonControl = LoginViewControl.FindControl("userLogonControl") as Login;
                    if (null != userLogonControl)
                    {
                        SessionState.TemporaryUsername = userLogonControl.UserName;

                        LinkButton changeLanguagePostback = userLogonControl.FindControl("LinkChangeLanguage") as LinkButton;

                        if (null != changeLanguagePostback)
                        {
                            // GetPostBackEventReference builds the client call that posts back as
                            // if LinkChangeLanguage were clicked. Registering it as a startup
                            // script makes the browser send that postback once this response is
                            // applied, so the page is produced again under the new language.
                            String script = ClientScript.GetPostBackEventReference(changeLanguagePostback, string.Empty);

                            ScriptManager.RegisterStartupScript(this, GetType(), "postbackScript", script, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportErrorChild(ex);
                }
            }
        }

        /// <summary>
        /// Runs in the postback after Page_Load. It decides e.Authenticated and, on success, fills
        /// m_roleNames and session data for LoginUser_LoggedIn.
        /// </summary>
        protected void LoginUser_Authenticate(object sender, AuthenticateEventArgs e)
        {
            // Starts rejected, so every branch that returns early, and any caught exception,
            // leaves the logon refused.
            e.Authenticated = false;

            Login userLogonControl = LoginViewControl.FindControl("userLogonControl") as Login;
            if (null != userLogonControl)
            {
                // Blanks the password's value attribute. This overrides what
                // RenderPreservedPassword wrote during Page_Load, so the typed password is not
                // echoed back after a logon attempt.
                RenderClearedPassword(userLogonControl);

                // The lock check happens before any service call. A locked account goes straight
                // to ERROR_MESSAGE_2, and WebController.Logon is never reached.
                LoginFailureCounter counter = new LoginFailureCounter(userLogonControl.UserName);
                if (false == counter.IsLocked())
                {
                    try
                    {
                        TextBox passwordHash = userLogonControl.FindControl("PasswordHash") as TextBox;
                        if (null != passwordHash)
                        {
                            // PasswordHash holds hex text that is decoded to bytes and re-encoded
                            // as Base64 into a SecureString, after which the byte buffer is
                            // cleared. An exception from decoding or logon is caught below, so
                            // e.Authenticated stays false.
                            Byte[] binhash = Core.HexEncoder.HexStringToByteArray(passwordHash.Text);
                            SecureString secureString = SecurityCommon.CreateSecureString(System.Convert.ToBase64String(binhash));
                            SecurityCommon.SecureClearBuffer(binhash);

                            String failureText;
                            // Returns null on failure with failureText set for display. The
                            // counter is passed in, and it is reset only on the success path
                            // below.
                            ServiceAgents.managementService.UserBase user = WebController.Logon(userLogonControl.UserName, secureString, counter, out failureText);
                            if (null != user)
                            {
                                counter.Reset();
                                m_roleNames.Clear();

                                // The logon is accepted when the user holds at least one licensed
                                // role, or when the SuperAdmin bit is set in UserRole even without
                                // a licensed role.
                                if ((ServiceAgents.managementService.UserRole.None != user.LicensedUserRole)
                                    || ((ServiceAgents.managementService.UserRole.SuperAdmin & user.UserRole) != 0))
                                {
                                    e.Authenticated = true;

                                    // Adds SuperAdmin to LicensedUserRole so the role enumeration
                                    // below lists it for a super administrator.
                                    if ((ServiceAgents.managementService.UserRole.SuperAdmin & user.UserRole) != 0)
                                    {
                                        user.LicensedUserRole &= ~ServiceAgents.managementService.UserRole.None;
                                        user.LicensedUserRole |= ServiceAgents.managementService.UserRole.SuperAdmin;
                                    }

                                    // enumerate the roles
                                    foreach (string roleName in Enum.GetNames(typeof(ServiceAgents.managementService.UserRole)))
                                    {
                                        // Each enum name is turned back into its value, and the
                                        // name is kept when all of that value's bits are set in
                                        // LicensedUserRole. With LicensedUserRole set to
                                        // Supervisor | CSR, both names are added, so
                                        // LoginUser_LoggedIn finds two roles and asks the user to
                                        // choose.
                                        ServiceAgents.managementService.UserRole role = ParseEnum.Parse<ServiceAgents.managementService.UserRole>(roleName);

                                        if (role == (user.LicensedUserRole & role))
                                        {
                                            m_roleNames.Add(roleName);
                                        }
                                    }

                                    // The field takes the username the service returned, which
                                    // LoginUser_LoggedIn then puts in the forms cookie.
                                    userLogonControl.UserName = user.Username;
                                    SessionState.DeniedRole = user.DeniedRole;
                                    SessionState.DeniedRoleLicenses = user.DeniedRoleLicenses;
                                    SessionState.UserId = user.UserId;
                                }
                                else
                                {
                                    // No licensed role is available. This branch builds a list of
                                    // each denied role with its license total from
                                    // DeniedRoleLicenses, a comma-separated list of Name=count
                                    // pairs.
                                    String roleLicenses = user.DeniedRoleLicenses;

                                    StringBuilder licensedRoles = new StringBuilder();

                                    foreach (string roleName in Enum.GetNames(typeof(ServiceAgents.managementService.UserRole)))
                                    {
                                        ServiceAgents.managementService.UserRole role = ParseEnum.Parse<ServiceAgents.managementService.UserRole>(roleName);

                                        if ((role == (user.DeniedRole & role)) && (role != ServiceAgents.managementService.UserRole.None))
                                        {
                                            // Worked example with roleLicenses
                                            // "CSR=3,Supervisor=2" and roleName "Supervisor". The
                                            // match starts at 6, the substring from 6 + 10 + 1 =
                                            // 17 is "2", and with no comma the total is 2. For
                                            // "CSR" the rest is "3,Supervisor=2", which is cut at
                                            // the comma to give 3.
                                            int indexRoleStart = roleLicenses.IndexOf(roleName + "=");

                                            if (-1 != indexRoleStart)
                                            {
                                                String licenseCount = roleLicenses.Substring(indexRoleStart + roleName.Length + 1);

                                                int indexRoleEnd = licenseCount.IndexOf(",");
                                                int total;
                                                if (-1 != indexRoleEnd)
                                                {
                                                    total = int.Parse(licenseCount.Substring(0, indexRoleEnd));
                                                }
                                                else
                                                {
                                                    total = int.Parse(licenseCount);
                                                }

                                                licensedRoles.Append(LocalizationHelper.GetStringResource("ROLE_" + roleName) + " (" + total + "), ");
                                            }
                                            else
                                            {
                                                LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No license total available for denied role");
                                            }
                                        }
                                    }

                                    userLogonControl.FailureText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_3");
                                    // Each entry ends in ", ", so the last two characters are
                                    // dropped. "Supervisor (2), " becomes "Supervisor (2)" after
                                    // the localised heading and separator.
                                    if (0 < licensedRoles.Length) userLogonControl.FailureText += ". " + LocalizationHelper.GetStringResource("ERROR_MESSAGE_48") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + licensedRoles.ToString().Substring(0, licensedRoles.Length - 2);

                                    TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                                    if (null != failure)
                                    {
                                        failure.Visible = true;
                                    }

                                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logon failed",
                                        "Username", userLogonControl.UserName,
                                        "Reason", "No licensed roles available");
                                }
                            }
                            else
                            {
                                // The service's own failure text is shown when Logon returned no
                                // user.
                                userLogonControl.FailureText = failureText;

                                TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                                if (null != failure)
                                {
                                    failure.Visible = true;
                                }
                            }
                        }
                        else
                        {
                            // The hash field is missing from the template, so no credentials can
                            // be sent and a controller error text is shown instead.
                            userLogonControl.FailureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_4");

                            TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                            if (null != failure)
                            {
                                failure.Visible = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        WebController.ReportErrorChild(ex);
                    }
                }
                else
                {
                    userLogonControl.FailureText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_2");

                    TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                    if (null != failure)
                    {
                        failure.Visible = true;
                    }

                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logon failed",
                        "Username", userLogonControl.UserName,
                        "Reason", "Account locked");
                }
            }
        }

        /// <summary>
        /// The Login control raises this after Authenticate set e.Authenticated; RecoverSession
        /// also calls it directly with null arguments. It depends on m_roleNames being filled
        /// earlier in the same request.
        /// </summary>
        protected void LoginUser_LoggedIn(object sender, EventArgs e)
        {
            try
            {
                Login userLogonControl = LoginViewControl.FindControl("userLogonControl") as Login;
                if (null != userLogonControl)
                {
                    bool rememberMe = false;

                    CheckBox remember = userLogonControl.FindControl("CheckBoxRemember") as CheckBox;
                    if (null != remember)
                    {
                        rememberMe = remember.Checked;
                    }

                    SessionState.ForcePasswordChange = false;
                    SessionState.NeedsToSelectSupervisor = false;
                    SessionState.NeedsToSelectRole = false;
                    // Exactly one licensed role becomes the selected role. With two or more, the
                    // session is flagged so the user must pick one later.
                    if (1 == m_roleNames.Count)
                    {
                        SessionState.SelectedRole = ParseEnum.Parse<ServiceAgents.managementService.UserRole>(m_roleNames[0].ToString());
                    }
                    else
                    {
                        SessionState.NeedsToSelectRole = true;
                    }

                    bool roleChangeOnly = false;
                    // For a CSR, the password kept in session state is recovered to plain text
                    // only for this check. When VerifyDataManager.VerifyHash matches, a password
                    // change is forced; otherwise the session asks for a supervisor when none is
                    // set yet.
                    if (ServiceAgents.managementService.UserRole.CSR == SessionState.SelectedRole)
                    {
                        String password = SecurityCommon.RecoverSecureString((SecureString)SessionState.PasswordHash);
                        if (!SessionState.ForcePasswordChange && VerifyDataManager.VerifyHash(string.Empty, password))
                        {
                            SessionState.ForcePasswordChange = true;
                        }
                        else
                        {
                            if ((!SessionState.NeedsToSelectSupervisor) && (0 == SessionState.AgentSupervisorId))
                            {
                                SessionState.NeedsToSelectSupervisor = true;
                            }
                        }
                        // The plain-text copy is cleared once the checks are done.
                        SecurityCommon.SecureClearString(password);
                    }
                    else if (ServiceAgents.managementService.UserRole.UserPermission == SessionState.SelectedRole)
                    {
                        // A user whose selected role is UserPermission gets a cookie marked
                        // role-change only.
                        roleChangeOnly = true;
                    }

                    // The cookie carries every licensed role name, not only the selected one,
                    // along with the remember-me choice.
                    Global.CreateFormsIdentityCookie(userLogonControl.UserName, m_roleNames.ToArray(), Response, rememberMe, roleChangeOnly);

                    WebController.RenderPostLogon();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }

        /// <summary>
        /// The username is chosen in this order: a username remembered in the request (which also
        /// ticks the remember box), else the configured auto-logon username and password. A
        /// TemporaryUsername set by a language change overrides both further down.
        /// </summary>
        private void RenderInitialLogon(Login userLogonControl)
        {
            String rememberMe = Global.GetRememberUsername(Request);

            if (null != rememberMe)
            {
                userLogonControl.UserName = rememberMe;

                CheckBox remember = userLogonControl.FindControl("CheckBoxRemember") as CheckBox;
                if (null != remember)
                {
                    remember.Checked = true;
                }
            }
            else if (!string.IsNullOrEmpty(m_autoUsername))
            {
                userLogonControl.UserName = m_autoUsername;

                TextBox password = userLogonControl.FindControl("Password") as TextBox;
                if (null != password)
                {
                    // autofill the password
                    password.Attributes.Add("value", m_autoPassword);
                }
            }

            // The link points to the configured web site setting when present, otherwise to the
            // built-in default.
            HyperLink galdevia = (HyperLink)userLogonControl.FindControl("HyperLinkGaldevia");
            if (galdevia != null)
            {
                if (ConfigurationManager.AppSettings["GaldeviaWebSite"] != null)
                {
                    galdevia.NavigateUrl = ConfigurationManager.AppSettings["GaldeviaWebSite"];
                }
                else
                {
                    galdevia.NavigateUrl = m_defaultGaldeviaWebSite;
                }
            }

            DropDownList preferredLanguages = userLogonControl.FindControl("DropDownLanguage") as DropDownList;
            if (null != preferredLanguages)
            {
                List<LocalizationHelper.GlobalCulture> allLanguages = LocalizationHelper.AvailableGlobalLanguages;

                string country = string.Empty;
                // Only consecutive entries with the same CultureName are skipped, so the list must
                // come grouped by name. For names A, A, B, A the list shows A, B, A, each with the
                // value of the first entry in its run.
                foreach (LocalizationHelper.GlobalCulture globalCulture in allLanguages)
                {
                    // only add language once
                    if (string.Empty == country)
                    {
                        country = globalCulture.CultureName;
                        ListItem item = new ListItem(globalCulture.CultureName, globalCulture.CultureValue);
                        preferredLanguages.Items.Add(item);
                    }
                    else if (country != globalCulture.CultureName)
                    {
                        country = globalCulture.CultureName;
                        ListItem item = new ListItem(globalCulture.CultureName, globalCulture.CultureValue);
                        preferredLanguages.Items.Add(item);
                    }
                }

                // The browser's preferred language is selected only when it appears in the list;
                // otherwise the default selection stays.
                String preferred = LocalizationHelper.SelectPreferredLanguage(Request);
                ListItem pref = preferredLanguages.Items.FindByValue(preferred);
                if (null != pref)
                {
                    preferredLanguages.SelectedValue = preferred;
                }
                // Stopping the status timer on change keeps a poll from starting while the
                // language postback is under way.
                preferredLanguages.Attributes["onChange"] = "if (null != m_statusTimer) { window.clearInterval(m_statusTimer); m_statusTimer = null; }";
            }

            // A non-empty "r" query value is shown as the logoff reason.
            if (!string.IsNullOrEmpty(Request.QueryString["r"]))
            {
                TextBox reasonMessage = userLogonControl.FindControl("LogoffReason") as TextBox;
                if (null != reasonMessage)
                {
                    reasonMessage.Text = Request.QueryString["r"];
                    reasonMessage.Visible = true;
                }
            }

            Button logonButton = userLogonControl.FindControl("LoginButton") as Button;
            TextBox localPassword = userLogonControl.FindControl("Password") as TextBox;
            TextBox localPasswordHash = userLogonControl.FindControl("PasswordHash") as TextBox;
            if ((null != logonButton) && (null != localPassword) && (null != localPasswordHash))
            {
                // Clicking logon stops the status timer and calls the client setHash function with
                // the client IDs of the password and hash boxes. LoginUser_Authenticate later
                // reads the PasswordHash box as hex.
                logonButton.OnClientClick = "if (null != m_statusTimer) { window.clearInterval(m_statusTimer); m_statusTimer = null; } \r\n" +
                    "setHash('" + localPassword.ClientID + "', '" + localPasswordHash.ClientID + "');";
            }

            // Restores the username saved by DropDownLanguage_SelectedIndexChanged, winning over
            // the remembered and auto-logon names set above.
            if (!string.IsNullOrEmpty(SessionState.TemporaryUsername))
            {
                userLogonControl.UserName = SessionState.TemporaryUsername;
            }

            // The forgot-password URL is built from the site map and written into a client
            // function. Returning false from the link's client click cancels the LinkButton's own
            // postback, so the browser navigates instead.
            String forgotPassword = SiteMapHelper.CreateSitePath(new Uri("Anonymous/Mobile/MobileForgotPassword.aspx", UriKind.Relative)).ToString();
            String forgotPath = "function navigateForgot() { window.location.href='" + forgotPassword + "'; }";
            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateForgot", forgotPath, true);

            LinkForgotPassword.OnClientClick = "navigateForgot(); return false;";

            // Puts focus on the username field when the page loads.
            Control focusControl = userLogonControl.FindControl("UserName");
            if (null != focusControl)
            {
                AjaxControlToolkit.Utility.SetFocusOnLoad(focusControl);
            }
        }

        /// <summary>
        /// Used on postbacks. It copies the posted password text into the value attribute so the
        /// field keeps what was typed. The forgot-password script is registered again because
        /// client script blocks last only for the request that registers them.
        /// </summary>
        private void RenderPreservedPassword(Control userLogonControl)
        {
            TextBox password = userLogonControl.FindControl("Password") as TextBox;
            if (null != password)
            {
                password.Attributes.Add("value", password.Text);
            }

            String forgotPassword = SiteMapHelper.CreateSitePath(new Uri("Anonymous/Mobile/MobileForgotPassword.aspx", UriKind.Relative)).ToString();
            String forgotPath = "function navigateForgot() { window.location.href='" + forgotPassword + "'; }";

            Page.ClientScript.RegisterClientScriptBlock(GetType(), "navigateForgot", forgotPath, true);

            LinkForgotPassword.OnClientClick = "navigateForgot(); return false;";
        }

        /// <summary>
        /// Static, because it touches only the given control. It blanks the password value
        /// attribute before a logon attempt is processed.
        /// </summary>
        private static void RenderClearedPassword(Control userLogonControl)
        {
            TextBox password = userLogonControl.FindControl("Password") as TextBox;
            if (null != password)
            {
                password.Attributes.Add("value", string.Empty);
            }
        }

        /// <summary>
        /// Adds a hidden result label and a DynamicPopulateExtender, which calls the
        /// DynamicPopulateStatus method at Global.DynamicAnonymousPage. It also emits client script
        /// that polls that method and copies the result into the ImageStatus image's source.
        /// </summary>
        private void RenderSystemStatus()
        {
            Label resultText = new Label();
            resultText.ID = "LabelStatusResult";
            resultText.CssClass = "hidden";
            resultText.EnableViewState = false;
            // The fixed IDs let the generated script find the label with $get and the extender
            // behavior with $find.
            PanelDynamic.Controls.Add(resultText);

            DynamicPopulateExtender populateExtender = new DynamicPopulateExtender();
            populateExtender.ID = "DynamicPopulateStatusExtender";
            populateExtender.BehaviorID = populateExtender.ID;
            // Caching is off, and each poll also appends a random number to the context key, so
            // every request reaches the server.
            populateExtender.CacheDynamicResults = false;
            populateExtender.ContextKey = string.Empty;
            populateExtender.ServiceMethod = "DynamicPopulateStatus";
            populateExtender.ServicePath = Global.DynamicAnonymousPage;
            populateExtender.ClearContentsDuringUpdate = false;
            populateExtender.TargetControlID = resultText.ID;
            PanelDynamic.Controls.Add(populateExtender);

            // The client globals are declared only on the first request. On later postbacks the
            // browser still holds them, and declaring them again would reset m_statusTimer while
            // an older interval keeps running.
            if (!IsPostBack)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(),
                this.ID + "scriptToDynamicallyPopulateStatusHeader",
                    "var m_statusTimer = null;\r\n" +
                    "var m_populateBeh = null;\r\n" +
                    "var m_renderFn = null;\r\n" +
                    "var m_renderPending = false;\r\n" +
                    "var m_imageUrl = null;", true);
            }

            StringBuilder scriptBuilder = new StringBuilder();

            scriptBuilder.Append("if (null == m_statusTimer)\r\n");
            scriptBuilder.Append("{\r\n");
            // The timer check stops repeated startup scripts from adding more intervals. With the
            // default 10000 this polls every 10 seconds.
            scriptBuilder.Append("    m_statusTimer = window.setInterval('populate_status()', " + m_statusIntervalMs.ToString() + ");\r\n");
            scriptBuilder.Append("}\r\n");
            // A one-off populate after RealtimeViewer.InitialPopulateDelayMs, so the image updates
            // before the first interval ends.
            scriptBuilder.Append("window.setTimeout('populate_status()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + ");\r\n");
            scriptBuilder.Append("function populate_status()\r\n");
            scriptBuilder.Append("{\r\n");
            scriptBuilder.Append("    var prm = Sys.WebForms.PageRequestManager.getInstance();\r\n");
            // A poll is skipped while an async postback is running or while the previous populate
            // has not yet returned, so calls never overlap.
            scriptBuilder.Append("    if (null != prm) if (prm.get_isInAsyncPostBack()) return;\r\n");
            scriptBuilder.Append("    if (true == m_renderPending)\r\n");
            scriptBuilder.Append("        return;\r\n");
            scriptBuilder.Append("    if (null == m_populateBeh)\r\n");
            scriptBuilder.Append("        m_populateBeh = $find('" + populateExtender.ID + "');\r\n");
            scriptBuilder.Append("    var element = m_populateBeh;\r\n");
            scriptBuilder.Append("    if (element)\r\n");
            scriptBuilder.Append("    {\r\n");
            // rand lies between 0 and 99999. With the empty ContextKey the populate key is just
            // that number, for example "48213".
            scriptBuilder.Append("        var rand = Math.floor(100000*Math.random());\r\n");
            scriptBuilder.Append("        if (null == m_renderFn)\r\n");
            scriptBuilder.Append("        {\r\n");
            scriptBuilder.Append("            m_renderFn = handle_status;\r\n");
            // The populated handler is attached only once, and m_renderFn records that it has
            // been.
            scriptBuilder.Append("            element.add_populated(m_renderFn);\r\n");
            scriptBuilder.Append("        }\r\n");
            scriptBuilder.Append("        m_renderPending = true;\r\n");
            scriptBuilder.Append("        element.populate('" + populateExtender.ContextKey + "' + rand);\r\n");
            scriptBuilder.Append("        element = null;\r\n");
            scriptBuilder.Append("    }\r\n");
            scriptBuilder.Append("}\r\n");
            // Clears the pending flag so the next poll can run. It then treats the hidden label's
            // HTML as the image URL, with an empty result falling back to Images/status-empty.gif;
            // m_imageUrl caches the label element itself.
            scriptBuilder.Append("function handle_status()\r\n");
            scriptBuilder.Append("{\r\n");
            scriptBuilder.Append("    m_renderPending = false;\r\n");
            scriptBuilder.Append("    if (null == m_imageUrl)\r\n");
            scriptBuilder.Append("        m_imageUrl = $get('" + resultText.ClientID + "');\r\n");
            scriptBuilder.Append("    var label = m_imageUrl;\r\n");
            scriptBuilder.Append("    if (label)\r\n");
            scriptBuilder.Append("    {\r\n");
            scriptBuilder.Append("        var contents = label.innerHTML;\r\n");
            scriptBuilder.Append("        var image = $get('" + ImageStatus.ClientID + "');\r\n");
            scriptBuilder.Append("        if (image)\r\n");
            scriptBuilder.Append("        {\r\n");
            scriptBuilder.Append("            if (contents)\r\n");
            scriptBuilder.Append("                image.src = contents;\r\n");
            scriptBuilder.Append("            else\r\n");
            scriptBuilder.Append("                image.src = 'Images/status-empty.gif';\r\n");
            scriptBuilder.Append("            image = null;\r\n");
            scriptBuilder.Append("        }\r\n");
            scriptBuilder.Append("        label = null;\r\n");
            scriptBuilder.Append("    }\r\n");
            scriptBuilder.Append("}");
            string scriptToDynamicallyPopulateStatus = scriptBuilder.ToString();

            ScriptManager.RegisterStartupScript(Page, GetType(), this.ID
                + "scriptToDynamicallyPopulateStatus", scriptToDynamicallyPopulateStatus, true);
        }

        /// <summary>
        /// Flag is cleared first so recovery is tried at most once per session, whatever the
        /// outcome. A previous licensed session found in the request is looked up and then logged
        /// on again with the stored password.
        /// </summary>
        private void RecoverSession(Login userLogonControl)
        {
            SessionState.PermitSessionRecovery = false;

            String rememberMe;
            if (Global.GetPreviousLicensedSession(Request, false, out rememberMe))
            {
                String failureText;
                // The first call resolves the remembered value to a user. The second logs on with
                // that user's password and a null failure counter, so no failure count is kept for
                // this path.
                ServiceAgents.managementService.UserBase user = WebController.Logon(rememberMe, out failureText);
                if (null != user)
                {
                    user = WebController.Logon(user.Username, (SecureString)SecurityCommon.CreateSecureString(user.Password), null, out failureText);
                    if (null != user)
                    {
                        m_roleNames.Clear();

                        if ((ServiceAgents.managementService.UserRole.None != user.LicensedUserRole)
                            || ((ServiceAgents.managementService.UserRole.SuperAdmin & user.UserRole) != 0))
                        {
                            if ((ServiceAgents.managementService.UserRole.SuperAdmin & user.UserRole) != 0)
                            {
                                user.LicensedUserRole &= ~ServiceAgents.managementService.UserRole.None;
                                user.LicensedUserRole |= ServiceAgents.managementService.UserRole.SuperAdmin;
                            }

                            // enumerate the roles
                            foreach (string roleName in Enum.GetNames(typeof(ServiceAgents.managementService.UserRole)))
                            {
                                ServiceAgents.managementService.UserRole role = ParseEnum.Parse<ServiceAgents.managementService.UserRole>(roleName);

                                if (role == (user.LicensedUserRole & role))
                                {
                                    m_roleNames.Add(roleName);
                                }
                            }

                            userLogonControl.UserName = user.Username;
                            SessionState.DeniedRole = user.DeniedRole;
                            SessionState.DeniedRoleLicenses = user.DeniedRoleLicenses;
                            SessionState.UserId = user.UserId;

                            // No Login control event fires here, so LoginUser_LoggedIn is called
                            // directly to select the role and issue the cookie. The return skips
                            // the failure rendering below.
                            LoginUser_LoggedIn(null, null);
                            return;
                        }

                        // Same denied-role message as in LoginUser_Authenticate. Here the text
                        // goes straight into the FailureText box rather than the Login control's
                        // FailureText property.
                        String roleLicenses = user.DeniedRoleLicenses;

                        StringBuilder licensedRoles = new StringBuilder();

                        foreach (string roleName in Enum.GetNames(typeof(ServiceAgents.managementService.UserRole)))
                        {
                            ServiceAgents.managementService.UserRole role = ParseEnum.Parse<ServiceAgents.managementService.UserRole>(roleName);

                            if ((role == (user.DeniedRole & role)) && (role != ServiceAgents.managementService.UserRole.None))
                            {
                                int indexRoleStart = roleLicenses.IndexOf(roleName + "=");

                                if (-1 != indexRoleStart)
                                {
                                    String licenseCount = roleLicenses.Substring(indexRoleStart + roleName.Length + 1);

                                    int indexRoleEnd = licenseCount.IndexOf(",");
                                    int total;
                                    if (-1 != indexRoleEnd)
                                    {
                                        total = int.Parse(licenseCount.Substring(0, indexRoleEnd));
                                    }
                                    else
                                    {
                                        total = int.Parse(licenseCount);
                                    }

                                    licensedRoles.Append(LocalizationHelper.GetStringResource("ROLE_" + roleName) + " (" + total + "), ");
                                }
                                else
                                {
                                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "No license total available for denied role");
                                }
                            }
                        }

                        failureText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_3");
                        if (0 < licensedRoles.Length) failureText += ". " + LocalizationHelper.GetStringResource("ERROR_MESSAGE_48") + LocalizationHelper.GetStringResource("SEPERATOR") + " " + licensedRoles.ToString().Substring(0, licensedRoles.Length - 2);

                        TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                        if (null != failure)
                        {
                            failure.Visible = true;
                            failure.Text = failureText;
                        }

                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logon failed",
                            "Username", userLogonControl.UserName,
                            "Reason", "No licensed roles available");

                        return;
                    }
                    else
                    {
                        TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                        if (null != failure)
                        {
                            failure.Visible = true;
                            failure.Text = failureText;
                        }
                    }
                }
                else
                {
                    TextBox failure = userLogonControl.FindControl("FailureText") as TextBox;
                    if (null != failure)
                    {
                        failure.Visible = true;
                        failure.Text = failureText;
                    }
                }
            }
        }

        /// <summary>
        /// Routes a request that is already authenticated by its selected role. SuperAdmin, CSR and
        /// UserPermission sessions are logged off with a role-specific message, and only Supervisor
        /// reaches a page on the mobile site. Any other role falls through, and the logon form
        /// renders.
        /// </summary>
        private void RedirectAuthenticatedSession()
        {
            if (ServiceAgents.managementService.UserRole.SuperAdmin == SessionState.SelectedRole)
            {
                Global.Logoff(LocalizationHelper.GetStringResource("ERROR_MESSAGE_89"), Request, Response);
            }
            else if (ServiceAgents.managementService.UserRole.Supervisor == SessionState.SelectedRole)
            {
                // Default scheduled tasks are created once per application. The flag is set in
                // finally, so a failure is logged as a warning and not retried.
                if (!Global.ScheduledTasksCreated)
                {
                    try
                    {
                        Schedule.CreateDefaultTasks();
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to create default scheduled tasks", "Exception", ex.ToString());
                    }
                    finally
                    {
                        Global.ScheduledTasksCreated = true;
                    }
                }

                // Supervisors have their recent and recent-custom report folders, one per user ID,
                // archived with an age limit of RecentReportsArchiveDays. A missing supervisor
                // record only logs a warning, and the dashboard is still rendered.
                ServiceAgents.managementService.Supervisor supervisor = WebController.GetSupervisor();
                if (null != supervisor)
                {
                    // the recent folder is cleaned up as part of the logging in process
                    String recentDirectory = Server.MapPath("~/supervisor/historicalreports/recent/");
                    String recentUserDirectory = Path.Combine(recentDirectory, SessionState.UserId.ToString());
                    RecentReportsCollection recentReports = new RecentReportsCollection(new DirectoryInfo(recentUserDirectory));
                    recentReports.Archive(TimeSpan.FromDays(supervisor.RecentReportsArchiveDays), true);

                    recentDirectory = Server.MapPath("~/supervisor/historicalreports/recent_custom/");
                    recentUserDirectory = Path.Combine(recentDirectory, SessionState.UserId.ToString());
                    recentReports = new RecentReportsCollection(new DirectoryInfo(recentUserDirectory));
                    recentReports.Archive(TimeSpan.FromDays(supervisor.RecentReportsArchiveDays), true);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Supervisor account has been deleted");
                }

                WebController.RenderSupervisorDashboard();
            }
            else if (ServiceAgents.managementService.UserRole.CSR == SessionState.SelectedRole)
            {
                Global.Logoff(LocalizationHelper.GetStringResource("ERROR_MESSAGE_90"), Request, Response);
            }
            else if (ServiceAgents.managementService.UserRole.UserPermission == SessionState.SelectedRole)
            {
                Global.Logoff(LocalizationHelper.GetStringResource("ERROR_MESSAGE_91"), Request, Response);
            }
        }

        private void SetupVersion()
        {
            LabelCopyRight.Text = m_copyright;
        }

        /// <summary>
        /// Runs on every request so all texts follow the current language. Label captions append
        /// the localised SEPERATOR resource. A missing Login control only logs an error, and the
        /// page-level labels above are still set.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            Login userLogonControl = LoginViewControl.FindControl("userLogonControl") as Login;

            LabelForgotPassword.Text = LocalizationHelper.GetStringResource("FORGOT_PASSWORD");

            ProductName.Text = LocalizationHelper.GetStringResource("PRODUCT_NAME") + " " + m_version;

            LabelStatus.Text = LocalizationHelper.GetStringResource("STATUS");

            if (null != userLogonControl)
            {
                Label username = userLogonControl.FindControl("LabelUserName") as Label;
                if (null != username)
                {
                    username.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
                }

                Label password = userLogonControl.FindControl("LabelPassword") as Label;
                if (null != password)
                {
                    password.Text = LocalizationHelper.GetStringResource("PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
                }

                Label language = userLogonControl.FindControl("LabelLanguage") as Label;
                if (null != language)
                {
                    language.Text = LocalizationHelper.GetStringResource("LANGUAGE") + LocalizationHelper.GetStringResource("SEPERATOR");
                }

                MandatoryFieldValidator userName = userLogonControl.FindControl("UserNameRequiredValidator") as MandatoryFieldValidator;
                if (null != userName)
                {
                    userName.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
                }

                ValidationSummary summaryValidation = userLogonControl.FindControl("SummaryValidation") as ValidationSummary;
                if (null != summaryValidation)
                {
                    summaryValidation.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
                }

                Button logonBtn = userLogonControl.FindControl("LoginButton") as Button;
                if (null != logonBtn)
                {
                    logonBtn.Text = LocalizationHelper.GetStringResource("LOGIN");
                }

                HyperLink galdeviaLink = userLogonControl.FindControl("HyperLinkGaldevia") as HyperLink;
                if (null != galdeviaLink)
                {
                    galdeviaLink.Text = LocalizationHelper.GetStringResource("GALDEVIA_LINK");
                }

                TextBoxWatermarkExtender username_watermark = userLogonControl.FindControl("TextBoxWatermarkUserName") as TextBoxWatermarkExtender;
                if (null != username_watermark)
                {
                    username_watermark.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_5");
                }

                CheckBox checkRememberMe = userLogonControl.FindControl("CheckBoxRemember") as CheckBox;
                if (null != checkRememberMe)
                {
                    checkRememberMe.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_120");
                }
            }
            else
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, "Problem setting up screen text");
            }
        }
    }
}
