/*
 * Runs a mobile change-password screen on the ASP.NET ChangePassword control, but makes the change
 * itself instead of letting the control use its membership provider. On the first request,
 * Page_Load fills in the signed-in user's name, sets up the strength indicator from PasswordPolicy
 * and puts focus on the new-password box. Localised texts are applied on every load. On submit,
 * ChangePassword1_OnChangingPassword cancels the control's own handling, checks the new password
 * against PasswordPolicy, hashes both passwords into SecureStrings, passes them to
 * WebController.ChangePassword, and shows the outcome in labels inside the template. Cancel
 * returns to the home page, and errors in both handlers are logged and reported through
 * WebController.ReportError.
 */
using System;
using System.Security;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public class MobileChangePassword : BasePage
    {
        /// <summary>
        /// These fields are bound by ID to the page's controls. ChangePassword1's template holds
        /// the inner labels, buttons and validators that the code below finds with FindControl.
        /// </summary>
        protected UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.ChangePassword ChangePassword1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdateProgress UpdateProgress1;

        /// <summary>
        /// The handlers are attached here, after the base PreInit work, so Page_Init and Page_Load
        /// run when the Init and Load phases fire later in the same request.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The texts are set on every request, postbacks included, and before the
                // first-request setup below.
                SetUpLocalisedStrings();

                if (!IsPostBack)
                {
                    // The strength indicator takes its settings from the same PasswordPolicy that
                    // the submit handler enforces, so the hints match the rule. The policy's
                    // minimum length is used as the preferred length.
                    PasswordStrength PasswordStrengthCtrl = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("PasswordStrengthCtrl") as PasswordStrength;
                    if (null != PasswordStrengthCtrl)
                    {
                        PasswordPolicy PwPolicy = new PasswordPolicy();
                        PasswordStrengthCtrl.PreferredPasswordLength = PwPolicy.MinimumLength;
                        PasswordStrengthCtrl.MinimumNumericCharacters = PwPolicy.MinimumNumerics;
                        PasswordStrengthCtrl.MinimumSymbolCharacters = PwPolicy.MinimumSymbols;
                        PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = PwPolicy.RequireMixedCase;
                        PasswordStrengthCtrl.MinimumLowerCaseCharacters = PwPolicy.MinimumLowerCase;
                        PasswordStrengthCtrl.MinimumUpperCaseCharacters = PwPolicy.MinimumUpperCase;
                    }

                    if (null != User)
                    {
                        // The control shows the signed-in identity's name.
                        // WebController.ChangePassword takes no user name from the form.
                        ChangePassword1.UserName = User.Identity.Name;
                    }
                    Control ctl = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("NewPassword");
                    if (null != ctl)
                    {
                        // Puts focus on the new-password box when the page loads. Nothing happens
                        // if the template has no control with that ID.
                        AjaxControlToolkit.Utility.SetFocusOnLoad(ctl);
                    }
                }
            }
            catch (Exception ex)
            {
                // A setup failure is logged with the full exception text and handed to
                // WebController.ReportError. The exception is not rethrown.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ChangePassword1_OnChangingPassword(object sender, LoginCancelEventArgs e)
        {
            // Cancelling the ChangingPassword event stops the control's built-in, provider-based
            // change. It is set before the try, so it holds even if a later step throws. Because
            // of it, the control never switches to its own success view, which is why the labels
            // and buttons are updated by hand below.
            e.Cancel = true;

            try
            {
                PasswordPolicy PwPolicy = new PasswordPolicy();
                // The policy check runs on the plain new password before any hashing or call to
                // WebController. A password that fails goes to the else branch and never reaches
                // the service.
                if (PwPolicy.DoesPasswordConform(this.ChangePassword1.NewPassword))
                {
                    string PasswordChangeResult;
                    // Only the hashed form is wrapped in a SecureString and passed on.
                    SecureString NewPasswordSecure = Galdevia.SBCC.Security.SecurityCommon.CreateSecureString(VerifyDataManager.HashData(ChangePassword1.NewPassword));
                    // The current password, hashed the same way, is checked by a log-on under the
                    // signed-in identity before the change is made.
                    SecureString CurrentPasswordSecure = Galdevia.SBCC.Security.SecurityCommon.CreateSecureString(VerifyDataManager.HashData(ChangePassword1.CurrentPassword));
                    // Returns true on success. On failure, PasswordChangeResult carries a message
                    // that is shown as it stands in LabelFailure.
                    if (WebController.ChangePassword(NewPasswordSecure, CurrentPasswordSecure, out PasswordChangeResult))
                    {
                        Label LabelSuccess = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelSuccess") as Label;
                        if (null != LabelSuccess)
                        {
                            LabelSuccess.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_1");
                        }
                        // OK is disabled after a success so the same change cannot be submitted
                        // again. Cancel is relabelled DONE but still raises
                        // ChangePassword1_OnCancelButtonClick.
                        Button btn = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
                        if (null != btn)
                        {
                            btn.Enabled = false;
                        }
                        Button btnCancel = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonCancel") as Button;
                        if (null != btnCancel)
                        {
                            btnCancel.Text =  LocalizationHelper.GetStringResource("DONE");
                        }
                    }
                    else
                    {
                        Label LabelFailure = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                        if (null != LabelFailure)
                        {
                            LabelFailure.Text = PasswordChangeResult;
                        }
                    }
                }
                else
                {
                    Label LabelFailure = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                    if (null != LabelFailure)
                    {
                        // The message is the ERROR_MESSAGE_6 text, then a full stop and two
                        // spaces, then whatever PwPolicy.ToString() returns.
                        LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_6") + ".  " + PwPolicy.ToString();
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, "ChangePassword failed", "Reason", "Invalid new password");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ChangePassword1_OnCancelButtonClick(object sender, EventArgs e)
        {
            // Reached both from Cancel before a change and from the DONE button after a successful
            // one.
            WebController.Home();
        }

        public override int HelpPageID
        {
            get { return 0; }
        }

        /// <summary>
        /// Sets localised text on the controls in ChangePassword1's template, finding each by ID. A
        /// control that is missing, or of another type, is skipped, because the as-cast gives null.
        /// Field labels get the SEPERATOR resource appended to their text.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            Label LabelUsername = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelUsername") as Label;
            if (null != LabelUsername)
            {
                LabelUsername.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            Button btnOK = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
            if (null != btnOK)
            {
                btnOK.Text = LocalizationHelper.GetStringResource("OK");
            }
            Button btnCancel = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonCancel") as Button;
            if (null != btnCancel)
            {
                btnCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            }
            ValidationSummary ValidationSummary1 = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("Summary") as ValidationSummary;
            if (null != ValidationSummary1)
            {
                ValidationSummary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            CompareValidator CompareValidatorConfirmPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("CompareValidatorConfirmPassword") as CompareValidator;
            if (null != CompareValidatorConfirmPassword)
            {
                CompareValidatorConfirmPassword.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_5");
            }
            Label LabelConfirmNewPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelConfirmNewPassword") as Label;
            if (null != LabelConfirmNewPassword)
            {
                LabelConfirmNewPassword.Text = LocalizationHelper.GetStringResource("CONFIRM_NEW_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            MandatoryFieldValidator RequiredFieldValidatorNewPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorNewPassword") as MandatoryFieldValidator;
            if (null != RequiredFieldValidatorNewPassword)
            {
                RequiredFieldValidatorNewPassword.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_4");
            }
            // The variable is reused here for the confirm-password validator, which gets
            // VALIDATION_MESSAGE_30.
            RequiredFieldValidatorNewPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorConfirmPassword") as MandatoryFieldValidator;
            if (null != RequiredFieldValidatorNewPassword)
            {
                RequiredFieldValidatorNewPassword.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_30");
            }
            Label LabelCurrentPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelCurrentPassword") as Label;
            if (null != LabelCurrentPassword)
            {
                LabelCurrentPassword.Text = LocalizationHelper.GetStringResource("CURRENT_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            Label LabelNewPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelNewPassword") as Label;
            if (null != LabelNewPassword)
            {
                LabelNewPassword.Text = LocalizationHelper.GetStringResource("NEW_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            }
            // The username watermark and its required validator are set up as well, if the
            // template contains them.
            TextBoxWatermarkExtender TextBoxWatermarkExtenderUsername = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("TextBoxWatermarkExtenderUsername") as TextBoxWatermarkExtender;
            if (null != TextBoxWatermarkExtenderUsername)
            {
                TextBoxWatermarkExtenderUsername.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_1");
            }
            MandatoryFieldValidator RequiredFieldValidatorUsername = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorUsername") as MandatoryFieldValidator;
            if (null != RequiredFieldValidatorUsername)
            {
                RequiredFieldValidatorUsername.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
            }
        }
    }
}
