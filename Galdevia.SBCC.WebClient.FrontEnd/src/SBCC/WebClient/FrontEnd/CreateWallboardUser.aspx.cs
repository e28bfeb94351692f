/*
 * Runs the page for creating a wallboard user account. Page_Init sets the menu entry, and
 * Page_Load fills all localised text on every request; on first load it also copies the password
 * policy into the strength indicator and focuses the user name box. Clicking create checks the
 * password against the same policy and rejects user names with outer whitespace. It then sends a
 * WallboardUser holding only the hashed password to WebController.CreateWallboardUser, returning
 * to the supervisor summary on success or showing the returned message. Exceptions in the handlers
 * are logged and passed to WebController.ReportError rather than rethrown.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using AjaxControlToolkit;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class CreateWallboardUser : BasePage
    {
        #region Controls

        protected System.Web.UI.ScriptManagerProxy ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.LinkButton LinkSupervisorSummary;
        protected System.Web.UI.WebControls.Panel PanelCreate;
        protected System.Web.UI.WebControls.Label UserNameLabel;
        protected System.Web.UI.WebControls.TextBox UserName;
        protected System.Web.UI.WebControls.Label LabelStar1;
        protected Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator UserNameRequired;
        protected AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkUserName;
        protected System.Web.UI.WebControls.Label PasswordLabel;
        protected System.Web.UI.WebControls.TextBox Password;
        protected System.Web.UI.WebControls.Label LabelStar2;
        protected Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator PasswordRequired;
        protected AjaxControlToolkit.PasswordStrength PasswordStrengthCtrl;
        protected System.Web.UI.WebControls.Label ConfirmPasswordLabel;
        protected System.Web.UI.WebControls.TextBox ConfirmPassword;
        protected System.Web.UI.WebControls.Label LabelStar3;
        protected Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator ConfirmPasswordRequired;
        protected System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.ValidationSummary Summary1;
        protected System.Web.UI.WebControls.Button ButtonCreate;
        protected System.Web.UI.WebControls.Label FailureText;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected System.Web.UI.UpdateProgress UpdateProgress1;

        #endregion

        #region Event handlers

        /// <summary>
        /// Page_Init and Page_Load run only because they are subscribed here, after the base
        /// PreInit work; PreInit comes before Init, so both subscriptions take effect in the same
        /// request.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            Init += Page_Init;
            Load += Page_Load;
        }

        // Set up the menu item for this page
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // The menu title is the localised page name; the other two arguments are passed as
                // null and false.
                SetMenuItem(LocalizationHelper.GetStringResource("CREATE_WALLBOARD_USER"), null, false);
            }
            catch (Exception ex)
            {
                // The full exception text, including the stack trace, is logged before the error
                // is reported, so the page does not fail with an unhandled exception.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Labels and validator messages are set on postbacks too, not only on the first
                // load.
                SetUpLocalisedStrings();
                // The policy values and focus are applied only on the first request; postbacks do
                // not reassign them.
                if (!IsPostBack)
                {
                    // Get the password policy we must conform to and apply it to the policy hint 
                    var passwordPolicy = new PasswordPolicy();
                    // The indicator's preferred length is the policy's minimum, so a password just
                    // reaching the minimum counts as meeting the target.
                    PasswordStrengthCtrl.PreferredPasswordLength = passwordPolicy.MinimumLength;
                    PasswordStrengthCtrl.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
                    PasswordStrengthCtrl.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
                    PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
                    PasswordStrengthCtrl.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
                    PasswordStrengthCtrl.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;

                    // Set the initial focus
                    Utility.SetFocusOnLoad(UserName);

                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Button handling

        protected void LinkSupervisorSummary_Click(object sender, EventArgs e)
        {
            // Back to user management dashboard
            WebController.RenderSupervisorSummary();
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // The strength control only gives the user a hint; this server-side check is what
                // decides whether the password is accepted.
                var passwordPolicy = new PasswordPolicy();
                // Check for strong password
                if (!passwordPolicy.DoesPasswordConform(Password.Text))
                {
                    // The message is the resource text, then ". ", then the policy's string form,
                    // so the user sees which rules apply.
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + passwordPolicy;
                    return;
                }
                
                // A name such as "bob " trims to "bob", which differs, so it is rejected; spaces
                // inside the name still pass.
                if (!UserName.Text.Trim().Equals(UserName.Text))
                {
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_51") ;
                    return;
                }
                
                // Only the hash of the password goes into the object sent to the service.
                var wallboardUser = new WallboardUser
                                        {
                                            Username = UserName.Text,
                                            Password = VerifyDataManager.HashData(Password.Text),
                                            UserRole = UserRole.Wallboard
                                        };

                string message;
                // The message is shown only when creation fails.
                var success = WebController.CreateWallboardUser(wallboardUser,  out message);
                if (success)
                {
                    WebController.RenderSupervisorSummary();
                }
                else
                {
                    FailureText.Text = message;
                }
                // The hashed value is wiped after both outcomes of the call, but this is not
                // reached if an earlier step throws.
                SecurityCommon.SecureClearString(wallboardUser.Password);
                wallboardUser.Password = null;
            }
            catch (Exception ex)
            {
                // A ThreadAbortException, which ASP.NET raises when a request is ended during a
                // redirect, is not logged, but ReportError still receives it.
                if (ex as System.Threading.ThreadAbortException == null)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Overrides

        public override int HelpPageID
        {
            // A fixed identifier that the base page uses for this page's help entry.
            get { return 6001; }
        }

        #endregion

        // Set up all localised strings
        private void SetUpLocalisedStrings()
        {
            LinkSupervisorSummary.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_32");

            // Each field label is its resource text followed by the shared separator resource.
            UserNameLabel.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            ConfirmPasswordLabel.Text = LocalizationHelper.GetStringResource("CONFIRM_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            PasswordLabel.Text = LocalizationHelper.GetStringResource("PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");

            TextBoxWatermarkUserName.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_5");

            // Each validator's error message comes from its own resource key.
            UserNameRequired.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
            PasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_10");
            ConfirmPasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_29");
            CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");

            // The summary heading also ends with the shared separator.
            Summary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            ButtonCreate.Text = LocalizationHelper.GetStringResource("CREATE");
        }
    }
}
