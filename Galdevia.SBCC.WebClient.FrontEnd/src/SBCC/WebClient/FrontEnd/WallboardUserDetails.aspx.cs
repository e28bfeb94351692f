/*
 * Edits the wallboard account named by the userId query value. On first load the page finds that
 * wallboard, shows its name and configures the password-strength indicator from the password
 * policy. On Update it saves a new name and, optionally, a new password. Both Load and the Update
 * click look the wallboard up afresh in the full wallboard list, keyed by m_userId, which Load
 * parses on every request before the click handler runs. The name is saved first, the password
 * change follows only if that save succeeds, and the password is hashed before it is passed on.
 * Exceptions are logged and passed to WebController.ReportError.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Flan.Controls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    #region UserDetails class

    [CLSCompliant(false)]
    public class WallboardUserDetails : BasePage
    {
        /// <summary>
        /// Parsed from the query string on every Load, so the click handler, which runs after Load,
        /// can use it; stays 0 when userId is missing.
        /// </summary>
        private int m_userId;

        #region Web Control Declarations

        protected ScriptManagerProxy ScriptManager1;
        protected UpdatePanel UpdatePanel1;
        protected LinkButton LinkSupervisorSummary;
        protected Panel PanelUpdate;
        protected Label UserNameLabel;
        protected TextBox UserName;
        protected Label LabelStar1;
        protected MandatoryFieldValidator UserNameRequired;
        protected TextBoxWatermarkExtender TextBoxWatermarkUserName;
        protected Label PasswordLabel;
        protected TextBox Password;
        protected PasswordStrength PasswordStrengthCtrl;
        protected Label ConfirmPasswordLabel;
        protected TextBox ConfirmPassword;
        protected CompareValidator CompareValidator1;
        protected ValidationSummary Summary1;
        protected Button ButtonUpdate;
        protected Label FailureText;
        protected Label SuccessText;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdateProgress UpdateProgress1;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the PreInit event of the page.
        /// </summary>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Init and Load are wired here by hand.
            Init += Page_Init;
            Load += Page_Load;

        }

        /// <summary>
        /// Handles the Init event of the page.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // Sets this page's menu entry to the localized wallboard-details title; a failure
                // is logged and reported, and the page carries on.
                SetMenuItem(LocalizationHelper.GetStringResource("WALLBOARD_DETAILS"), null, false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Load event of the page.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Labels and validator messages are set before any check, so they appear even when
                // the user id is missing.
                SetUpLocalisedStrings();

                var validDetails = false;

                // int.Parse throws on a non-numeric value such as "abc"; that exception reaches
                // the outer catch and is reported, not shown in FailureText.
                if (Request.QueryString["userId"] != null)
                {
                    m_userId = int.Parse(Request.QueryString["userId"]);
                    validDetails = true;
                }
                else
                {
                    // Without an id nothing can be saved, so the update button and both password
                    // boxes are disabled.
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10");
                    ButtonUpdate.Enabled = false;
                    Password.Enabled = false;
                    ConfirmPassword.Enabled = false;
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardUserDetails failed", "Reason", "Invalid user specified");
                }

                // The form is filled only on the first request; on a postback the text boxes keep
                // what the user typed.
                if (validDetails && !IsPostBack)
                {
                    var allWallboards = WebController.ListAllWallboards(false, true, false);
                    // A null result means no wallboard in the list has this id; it gets the same
                    // treatment as a missing id.
                    var wb = allWallboards.Find(m_userId);

                    if (wb != null)
                    {
                        UserName.Text = wb.WallboardName;
                        AjaxControlToolkit.Utility.SetFocusOnLoad(Password);

                        // The indicator's thresholds come from PasswordPolicy, the same class
                        // whose DoesPasswordConform check the click handler applies.
                        var passwordPolicy = new PasswordPolicy();
                        PasswordStrengthCtrl.PreferredPasswordLength = passwordPolicy.MinimumLength;
                        PasswordStrengthCtrl.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
                        PasswordStrengthCtrl.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
                        PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
                        PasswordStrengthCtrl.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
                        PasswordStrengthCtrl.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;
                    }
                    else
                    {
                        FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10");
                        ButtonUpdate.Enabled = false;
                        Password.Enabled = false;
                        ConfirmPassword.Enabled = false;
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardUserDetails failed", "Reason", "Invalid user specified");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the LinkSupervisorSummary control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        protected void LinkSupervisorSummary_Click(object sender, EventArgs e)
        {
            WebController.RenderSupervisorSummary();
        }

        /// <summary>
        /// Handles the Click event of the ButtonUpdate control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        protected void ButtonUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty password means only the name is updated; otherwise the confirmation
                // must match exactly, so "Abc1!" against "abc1!" is refused.
                if (Password.Text.Length == 0 || ConfirmPassword.Text.Equals(Password.Text))
                {
                    // The wallboard is fetched again rather than kept from Load, so a wallboard
                    // deleted in the meantime is caught below.
                    var allWallboards = WebController.ListAllWallboards(false, true, false);
                    var wallboard = allWallboards.Find(m_userId);
                    if ( wallboard != null )
                    {
                        // Only the name is changed on the fetched object before it is saved.
                        wallboard.WallboardName = UserName.Text;

                        string failureText;
                        // When it returns false, UpdateWallboard supplies its own reason through
                        // failureText.
                        if (WebController.UpdateWallboard(wallboard, false, out failureText))
                        {
                            SuccessText.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_35");
                            // ok stays true when no new password was given, so an update of the
                            // name alone ends in the success branch.
                            var ok = true;
                            var successTextChangePassword = string.Empty;

                            if (Password.Text.Length > 0)
                            {
                                var pwdPolicy = new PasswordPolicy();
                                // A password that fails the policy is not sent; the message
                                // appends the policy's string form to the localized error.
                                if (pwdPolicy.DoesPasswordConform(Password.Text))
                                {
                                    // Only a hash of the password, wrapped in a SecureString, is
                                    // passed on.
                                    var passwordHash = SecurityCommon
                                        .CreateSecureString(VerifyDataManager.HashData(Password.Text));

                                    // The user name passed is the one just written from the text
                                    // box.
                                    ok = ChangePassword(wallboard.WallboardName, passwordHash, out failureText,
                                                        out successTextChangePassword);
                                }
                                else
                                {
                                    ok = false;
                                    failureText = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + pwdPolicy;
                                    LoggingManager.Instance.AddEntry(TraceEventType.Information,
                                                                     "WallboardUserDetails failed",
                                                                     "Reason", "Invalid new password");
                                }
                            }
                            // If the password step fails, the name change has already been saved:
                            // SuccessText keeps the name message and FailureText shows the
                            // password failure.
                            if (!ok)
                            {
                                FailureText.Text = failureText;
                            }
                            else
                            {
                                // After full success the form is locked so the same change cannot
                                // be submitted again, and the password message is appended after a
                                // period separator.
                                ButtonUpdate.Enabled = false;
                                Password.Enabled = false;
                                ConfirmPassword.Enabled = false;
                                SuccessText.Text += ". " + successTextChangePassword;
                            }
                        }
                        else
                        {
                            FailureText.Text = failureText;
                        }
                    }
                    else
                    {
                        FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardUserDetails failed", "Reason", "Account has been deleted");
                    }

                }
                else
                {
                    FailureText.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardUserDetails failed", "Reason", "Confirm new password does not match new password");
                }
            }
            catch (Exception ex)
            {
                // A ThreadAbortException is not logged but is still passed to ReportError.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Overrides the base page's help identifier with this page's fixed value.
        /// </summary>
        public override int HelpPageID { get { return 6002; } }

        #endregion

        #region Private Functions
        /// <summary>
        /// Fills every label, watermark, validator message and button text from localized
        /// resources, appending the localized separator to the field labels.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            LinkSupervisorSummary.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_32");
            UserNameLabel.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");

            ConfirmPasswordLabel.Text = LocalizationHelper.GetStringResource("CONFIRM_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            PasswordLabel.Text = LocalizationHelper.GetStringResource("PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            TextBoxWatermarkUserName.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_5");
            UserNameRequired.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");

            CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
            Summary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            ButtonUpdate.Text = LocalizationHelper.GetStringResource("UPDATE");
        }
        /// <summary>
        /// Resets the password by user name only when the session's selected role is SuperAdmin or
        /// Supervisor; any other role returns false with failureText empty. An exception from the
        /// reset is logged and reported here, and the method also returns false.
        /// </summary>
        private static bool ChangePassword(string username, SecureString passwordHash, out string failureText, out string successText )
        {
            var ok = false;
            failureText = string.Empty;
            successText = string.Empty;

            try
            {
                if (SessionState.SelectedRole == UserRole.SuperAdmin)
                {
                    WebController.ResetPassword(username, passwordHash, ResetPasswordOption.ResetByUsername);
                    ok = true;
                }
                else
                    if (SessionState.SelectedRole == UserRole.Supervisor)
                    {
                        WebController.ResetPassword(username, passwordHash, ResetPasswordOption.ResetByUsername);
                        ok = true;
                    }
                // The success text is set only after a reset call returned without throwing.
                if(ok)
                {
                    successText = LocalizationHelper.GetStringResource("INFO_MESSAGE_39");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
            return ok;
        }

        #endregion
    }

    #endregion
}
