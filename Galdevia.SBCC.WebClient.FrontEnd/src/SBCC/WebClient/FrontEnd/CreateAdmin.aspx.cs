/*
 * Lets a user create the super-admin account and logs that account on in the same click. Page_Load
 * fills labels and validator texts, then either hides the form when Global.SuperAdminCreated is
 * set or copies PasswordPolicy limits into the strength indicator. ButtonCreate_Click checks the
 * password against that policy and rejects user names with edge whitespace. It sends a SuperAdmin
 * with a hashed password to WebController.CreateSuperAdmin, then logs on. Licensed roles become
 * role names, and session state and the forms cookie are written before RenderPostLogon. Failures
 * show in LabelFailure or go through Global.Logoff.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Flan.Controls;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class CreateAdmin : BasePage
    {
        protected UpdatePanel UpdatePanel1;
        protected Panel PanelCreate;
        protected Label UserNameLabel;
        protected TextBox UserName;
        protected TextBoxWatermarkExtender TextBoxWatermarkUserName;
        protected Label LabelStar1;
        protected MandatoryFieldValidator UserNameRequired;
        protected Label PasswordLabel;
        protected TextBox Password;
        protected Label LabelStar2;
        protected MandatoryFieldValidator PasswordRequired;
        /// <summary>
        /// Page_Load sets this indicator's limits from PasswordPolicy, so what it shows matches the
        /// server check in ButtonCreate_Click.
        /// </summary>
        protected PasswordStrength PasswordStrengthCtrl;
        protected Label ConfirmPasswordLabel;
        protected TextBox ConfirmPassword;
        protected Label LabelStar3;
        protected MandatoryFieldValidator ConfirmPasswordRequired;
        protected CompareValidator CompareValidator1;
        protected Label LabelFullName;
        protected TextBox FullName;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender3;
        protected Label LabelStar4;
        protected MandatoryFieldValidator RequiredFieldValidator3;
        protected Label LabelExtension;
        protected TextBox Extension;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender2;
        protected Label LabelStar5;
        protected MandatoryFieldValidator RequiredFieldValidator2;
        protected FilteredTextBoxExtender FilteredTextBoxExtender1;
        protected Label EmailLabel;
        protected TextBox Email;
        protected TextBoxWatermarkExtender TextBoxWatermarkExtender4;
        protected Label LabelStar6;
        protected MandatoryFieldValidator EmailRequired;
        protected RegularExpressionValidator EmailExpressionValidator;
        protected ValidationSummary Summary1;
        protected Button ButtonCreate;
        /// <summary>
        /// Receives the page's non-validator messages: the already-created notice, creation errors
        /// from WebController, and the password-policy and user-name rejections.
        /// </summary>
        protected Label LabelFailure;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdateProgress UpdateProgress1;

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Attached in PreInit, before Init and Load are raised, so both handlers run on each
            // request.
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                SetMenuItem(LocalizationHelper.GetStringResource("CREATE_ADMIN"),
                    null,
                    false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #region EventHandlers

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs on postbacks as well as the first request, so labels and validator messages
                // are set again on every round trip, including the Create click.
                SetUpLocalisedStrings();
                
                // When the super-admin already exists, the input panel is hidden and only
                // LabelFailure shows, so the Create button is not rendered.
                if (Global.SuperAdminCreated)
                {
                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_7");
                    PanelCreate.Visible = false;
                }
                else
                {
                    // PreferredPasswordLength takes the policy minimum and the other limits map
                    // one to one, so a PasswordPolicy change reaches both this indicator and the
                    // server check.
                    PasswordPolicy passwordPolicy = new PasswordPolicy();
                    PasswordStrengthCtrl.PreferredPasswordLength = passwordPolicy.MinimumLength;
                    PasswordStrengthCtrl.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
                    PasswordStrengthCtrl.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
                    PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
                    PasswordStrengthCtrl.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
                    PasswordStrengthCtrl.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;

                    Utility.SetFocusOnLoad(UserName);
                }

                // Runs in both branches, so the logoff button is hidden whether or not the form is
                // shown.
                HideLogoffButton(true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ButtonCreate_Click(object sender, EventArgs e)
        {
            try
            {
                PasswordPolicy passwordPolicy = new PasswordPolicy();
                // Server-side check with a fresh PasswordPolicy; on failure nothing is sent to the
                // service and the policy's own text is added to the message.
                if (passwordPolicy.DoesPasswordConform(Password.Text))
                {

                    // Trim changes the text only when it has leading or trailing whitespace. "
                    // admin" trims to "admin", the strings differ and ERROR_MESSAGE_51 is shown;
                    // "admin" passes unchanged, and so does an empty name.
                    if (UserName.Text.Trim().Equals(UserName.Text))
                    {
                        SuperAdmin superadmin = new SuperAdmin();
                        superadmin.Username = UserName.Text;
                        // Only the HashData result is placed on the SuperAdmin; the clear text is
                        // not copied onto it.
                        superadmin.Password = VerifyDataManager.HashData(Password.Text);
                        superadmin.FullName = FullName.Text;
                        superadmin.Email = Email.Text;
                        superadmin.Extension = Extension.Text;
                        // The new account gets AllowRelogin, the bit the role check after logon
                        // looks for.
                        superadmin.UserRole = UserRole.AllowRelogin;

                        string errorMessage;
                        if (WebController.CreateSuperAdmin(superadmin, out errorMessage))
                        {
                            // perform logon
                            SecureString securePassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(Password.Text));
                            UserBase userBase = WebController.Logon(UserName.Text, securePassword,
                                               null,
                                               out errorMessage);
                            if (userBase != null)
                            {
                                List<string> rolestrings = new List<string>();
                                // Proceeds when a licensed role is recorded or the user's own role
                                // carries AllowRelogin; with neither, the attempt is logged and
                                // ended with ERROR_MESSAGE_8.
                                if ((UserRole)userBase.LicensedUserRole != UserRole.NoneDefined || (userBase.UserRole & UserRole.AllowRelogin) != 0)
                                {
                                    if ((userBase.UserRole & UserRole.AllowRelogin) != 0)
                                    {
                                        // if user has AllowRelogin, make sure it is taken into account also for licensed roles
                                        userBase.LicensedUserRole &= ~UserRole.NoneDefined;
                                        // Clearing NoneDefined and setting AllowRelogin makes the
                                        // loop below emit AllowRelogin as a role name even when no
                                        // other role is licensed.
                                        userBase.LicensedUserRole |= UserRole.AllowRelogin;
                                    }
                                    // A name is kept when all bits of its value are set in
                                    // LicensedUserRole. A member with value 0 always passes, and a
                                    // combined member passes only if every one of its bits is
                                    // present.
                                    foreach (string roleName in System.Enum.GetNames(typeof(UserRole)))
                                    {
                                        UserRole role = ParseEnum.Parse<UserRole>(roleName);
                                        if (role == (userBase.LicensedUserRole & role))
                                            rolestrings.Add(roleName);
                                    }
                                    SessionState.DeniedRole = userBase.DeniedRole;
                                    SessionState.DeniedRoleLicenses = userBase.DeniedRoleLicenses;
                                    SessionState.UserId = userBase.UserId;
                                    // The forms cookie carries the user name and the role names
                                    // collected above.
                                    Global.CreateFormsIdentityCookie(UserName.Text, rolestrings.ToArray(), Response, false, false);
                                    // A newly created account skips the forced password change and
                                    // supervisor selection steps.
                                    SessionState.ForcePasswordChange = false;
                                    SessionState.NeedsToSelectSupervisor = false;
                                    SessionState.NeedsToSelectRole = false;
                                    // With exactly one role, that role becomes SelectedRole
                                    // directly; zero or several roles set NeedsToSelectRole
                                    // instead.
                                    if (rolestrings.Count == 1)
                                    {
                                        SessionState.SelectedRole = ParseEnum.Parse<UserRole>(rolestrings[0].ToString());
                                    }
                                    else
                                    {
                                        SessionState.NeedsToSelectRole = true;
                                    }
                                    // Called last, after the session flags and cookie have been
                                    // written.
                                    WebController.RenderPostLogon();
                                }
                                else
                                {
                                    // Logged at Information level, not as an error, with the user
                                    // name and reason as name-value pairs.
                                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "Logon failed",
                                       "Username", UserName.Text,
                                       "Reason", "No licensed roles available");
                                    errorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_8");
                                    Global.Logoff(errorMessage, Request, Response);
                                }
                            }
                            else
                            {
                                // Logon returned null; errorMessage now holds the reason set by
                                // Logon and is passed to Global.Logoff.
                                Global.Logoff(errorMessage, Request, Response);
                            }
                        }
                        else
                        {
                            // Creation failed; the text comes from CreateSuperAdmin's out
                            // parameter and no logon is tried.
                            LabelFailure.Text = errorMessage;
                        }
                        // Runs after every create attempt that returns, success or not, clearing
                        // and dropping the stored hash; an exception earlier in the block skips
                        // it.
                        SecurityCommon.SecureClearString(superadmin.Password);
                        superadmin.Password = null;
                    }
                    else
                    {
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_51");
                    }
                }
                else
                {
                    // The message is the localized error, a period and a space, then whatever
                    // passwordPolicy.ToString returns.
                    LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + passwordPolicy.ToString();
                }
            }

            catch (Exception ex)
            {
                // ThreadAbortException is kept out of the log and error report; the runtime raises
                // it again after this catch block.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        #endregion

        public override int HelpPageID
        {
            get
            {
                return 12002;
            }
        }

        #region Local methods

        private void SetUpLocalisedStrings()
        {
            // Each label text is a resource string followed by the SEPERATOR resource.
            UserNameLabel.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            UserNameRequired.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
            PasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_10");
            ConfirmPasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_29");
            EmailRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");
            EmailExpressionValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            // The e-mail pattern comes from Global, not from a resource, so validation is the same
            // in every language.
            EmailExpressionValidator.ValidationExpression = Global.EmailRegularExpression;
            RequiredFieldValidator2.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_8");
            RequiredFieldValidator3.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_9");
            CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");

            PasswordLabel.Text = LocalizationHelper.GetStringResource("PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            ConfirmPasswordLabel.Text = LocalizationHelper.GetStringResource("CONFIRM_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            EmailLabel.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + LocalizationHelper.GetStringResource("SEPERATOR");
            ButtonCreate.Text = LocalizationHelper.GetStringResource("CREATE");
            Summary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            LabelFullName.Text = LocalizationHelper.GetStringResource("FULL_NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelExtension.Text = LocalizationHelper.GetStringResource("EXTENSION") + LocalizationHelper.GetStringResource("SEPERATOR");

            TextBoxWatermarkUserName.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_5");
            TextBoxWatermarkExtender2.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_4");
            TextBoxWatermarkExtender3.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_6");
            TextBoxWatermarkExtender4.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
        }
        #endregion
    }
}
