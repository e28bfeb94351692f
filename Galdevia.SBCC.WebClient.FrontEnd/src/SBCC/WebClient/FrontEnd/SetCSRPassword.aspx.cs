/*
 * Serves the forced password change page for a signed-in CSR, which also saves the user's email
 * address. Page_Load sends the user home unless the session's ForcePasswordChange flag is set,
 * then captions the ChangePassword template controls. On the first request it tunes the strength
 * indicator to PasswordPolicy and prefills the email from WebController.GetCSR. The
 * changing-password handler cancels the control's built-in change, checks the policy and hashes
 * both passwords. It then calls WebController.ChangePassword and UpdateCSR, and only when both
 * succeed does it clear the flag and go home.
 */
using System;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ServiceModel;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.WebClient.DashboardHelper;
using System.Diagnostics;
using Galdevia.SBCC.WebClient.RichPresentation;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// This is the Administration Set CSR Password
    /// </summary>
    public partial class SetCSRPassword : BasePage
    {
        #region Overridden Methods - Required to wire up to events
        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.PreInit"></see> event at the beginning of page initialization.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
        protected override void OnPreInit(EventArgs e)
        {
            // Both handlers are attached here; without them neither the menu entry nor the load
            // logic would run.
            base.OnPreInit(e);
            // Now we can wire up page events
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
        }
        #endregion

        #region Page Events

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // A failure to set the menu item is logged and reported; it does not stop the Load
                // handler from being attached.
                this.SetMenuItem(LocalizationHelper.GetStringResource("SET_AGENT_PASSWORD"), null, false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        { 
            try
            {              
                // Only sessions flagged for a forced change stay on this page. The flag is cleared
                // after a successful change, so a later load of this page leads home.
                if (!SessionState.ForcePasswordChange)
                {
                    WebController.Home();
                }

                // Runs on every request, postbacks included, before the first-request setup.
                SetUpLocalisedStrings();

                if (!IsPostBack)
                {
                    // Setup password in regards to our policy                    
                    PasswordStrength passwordStrength = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("PasswordStrengthCtrl") as PasswordStrength;
                    if (passwordStrength != null)
                    {
                        // The client-side strength indicator gets the same minimums as the
                        // PasswordPolicy that the change handler checks with DoesPasswordConform,
                        // so the on-page hints follow the server-side rule. For example, a policy
                        // minimum length of 8 becomes the indicator's preferred length of 8.
                        PasswordPolicy passwordPolicy = new PasswordPolicy();
                        passwordStrength.PreferredPasswordLength = passwordPolicy.MinimumLength;
                        passwordStrength.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
                        passwordStrength.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
                        passwordStrength.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
                        passwordStrength.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
                        passwordStrength.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;
                    }

                    // Check if we are deling with a valid user   
                    if (User != null)
                    {
                        // The user name comes from the signed-in identity, not from input.
                        this.ChangePassword1.UserName = User.Identity.Name;

                        // Retrieves the CSR's details from the Management Service 
                        CSR csr = WebController.GetCSR();
                        // With no CSR record the failure text is shown and OK is disabled; the
                        // same happens below when User is null. Because the button lookup sits
                        // inside the label check, a template without LabelFailure leaves OK
                        // enabled.
                        if (csr != null)
                        {
                            TextBox email = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("Email") as TextBox;
                            if (email != null)
                            {
                                email.Text = csr.Email;
                            }

                            // Set focus on first input
                            Control newPassControl = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("NewPassword");
                            if (newPassControl != null)
                            {
                                Utility.SetFocusOnLoad(newPassControl);
                            }
                        }
                        else
                        {                            
                            Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                            if (label != null) 
                            {
                                label.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_52");
                                Button buttonOK = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
                                if (buttonOK != null)
                                {
                                    buttonOK.Enabled = false;
                                }
                            }
                        }
                    }
                    else
                    {                        
                        Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                        if (label != null) 
                        {
                            label.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_52");
                            Button buttonOK = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
                            if (buttonOK != null)
                            {
                                buttonOK.Enabled = false;
                            }
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                // ThreadAbortException is kept out of the log but is still passed to ReportError.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }
        }                

        #endregion

        #region Login Methods
        
        protected void ChangePassword1_OnChangingPassword(object sender, LoginCancelEventArgs e)
        {
            // Cancel is set before the try, so the ChangePassword control never performs its own
            // change, even when an exception follows. The change is made through WebController
            // instead.
            e.Cancel = true;
            try
            {
                /*
                 *  Verify the new password is conform our policy. 
                 */
                PasswordPolicy policy = new PasswordPolicy();
                // The policy is checked on the plain new password before any hashing; a failure
                // falls to the last else.
                if (policy.DoesPasswordConform(ChangePassword1.NewPassword))
                {
                    string failureMessage;
                    // Both passwords are hashed with VerifyDataManager.HashData and wrapped in
                    // SecureString, so WebController.ChangePassword receives only hashed values.
                    SecureString newPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(ChangePassword1.NewPassword));
                    // The current password, hashed the same way, is checked by a log-on under the
                    // signed-in identity before the change is made.
                    SecureString currentPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(ChangePassword1.CurrentPassword));
                    // Returns success and sets failureMessage, which the else branch below shows
                    // as given.
                    Boolean result = WebController.ChangePassword(newPassword, currentPassword, out failureMessage);
                    if (result)
                    {
                        /*
                         * Retrieve the current CSR, this may be changed with the update email web control. 
                         */
                        CSR csr = WebController.GetCSR();
                        // The CSR is read again after ChangePassword has returned true, and its
                        // Email is replaced with the textbox value before UpdateCSR. If the Email
                        // textbox is not found, nothing more happens: no message, and the flag
                        // stays set. If UpdateCSR fails, its message is shown, the flag stays set
                        // and Home is not called.
                        if (csr != null)
                        {
                            TextBox email = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("Email") as TextBox;
                            if (email != null)
                            {
                                csr.Email = email.Text;
                                // The same failureMessage variable is reused, so the text shown is
                                // UpdateCSR's, not ChangePassword's.
                                if (!WebController.UpdateCSR(csr,out failureMessage))
                                {
                                    Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                                    if (label != null)
                                    {
                                        label.Text = failureMessage;
                                    }
                                }
                                else
                                {
                                    Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelSuccess") as Label;
                                    if (label != null)
                                    {
                                        label.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_1");
                                    }
                                    // The flag is cleared before Home, so any later load of this
                                    // page sends the user home through the Page_Load check.
                                    SessionState.ForcePasswordChange = false; 
                                    WebController.Home();
                                }
                            }
                        }
                        else 
                        {                            
                            // GetCSR returned null after a successful change: the generic error is
                            // shown and the flag stays set.
                            Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                            if (label != null) 
                            {
                                label.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_52");
                            }
                        }                        
                    }
                    else
                    {
                        Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                        if (label != null)
                        {
                            label.Text = failureMessage;
                        }
                    }
                }
                else
                {
                    // New Password fails the password policy, give some indication to tell the user why.
                    Label label = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
                    if (label != null)
                    {
                        // The text joins ERROR_MESSAGE_6, two spaces and the policy's ToString so
                        // the user sees why the password was refused. The log entry is written
                        // only when the label was found.
                        label.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_6") + ".  " + policy.ToString();
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ChangePassword failed", "Reason", "Invalid new password");
                    }
                }
            }
            catch (Exception ex)
            {
                // As in Page_Load, a ThreadAbortException is not logged but is still reported.
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }
                WebController.ReportError(ex);
            }      
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Gets the Page Help Id, which is used to determine the open context sensitive help system
        /// </summary>
        /// <value>The help page ID.</value>
        public override int HelpPageID
        {
            get
            {
                return 12009;
            }
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Sets up label, errors messages etc. from resource file
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // Every control here is looked up by id inside ChangePassword1's template container
            // and null-checked, so a template without that id simply leaves the caption unset.
            // Captions are a resource text followed by the SEPERATOR resource.
            Label labelUserName = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelUserName") as Label;
            if (labelUserName != null)
            {
                labelUserName.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            }            

            TextBoxWatermarkExtender watermarkExtenderUserName = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("TextBoxWatermarkExtender3") as TextBoxWatermarkExtender;
            if (watermarkExtenderUserName != null)
            {
                watermarkExtenderUserName.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_1");
            }

            MandatoryFieldValidator requiredFieldValidator = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidator8") as MandatoryFieldValidator;
            if (requiredFieldValidator != null)
            {
                requiredFieldValidator.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
            }

            Label labelCurrentPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelCurrentPassword") as Label;
            if (labelCurrentPassword != null)
            {
                labelCurrentPassword.Text = LocalizationHelper.GetStringResource("CURRENT_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            }           

            Label labelNewPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelNewPassword") as Label;
            if (labelNewPassword != null)
            {
                labelNewPassword.Text = LocalizationHelper.GetStringResource("NEW_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            }            

            MandatoryFieldValidator newPasswordValidator = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidator2") as MandatoryFieldValidator;
            if (newPasswordValidator != null)
            {
                newPasswordValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_4");
            }

            MandatoryFieldValidator newConfirmPasswordValidator = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorConfirmPassword") as MandatoryFieldValidator;
            if (newConfirmPasswordValidator != null)
            {
                newConfirmPasswordValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_30");
            }

            Label labelConfirmNewPassword = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelConfirmNewPassword") as Label;
            if (labelConfirmNewPassword != null)
            {
                labelConfirmNewPassword.Text = LocalizationHelper.GetStringResource("CONFIRM_NEW_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            }

            CompareValidator compareValidator = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("CompareValidator1") as CompareValidator;
            if (compareValidator != null)
            {
                compareValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_5");
            }

            ValidationSummary validationSummary = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("Summary") as ValidationSummary;
            if (validationSummary != null)
            {
                validationSummary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            }

            Button okButton = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
            if (okButton != null)
            {
                okButton.Text = LocalizationHelper.GetStringResource("OK");
            }

            Label labelEmail = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelEmail") as Label;
            if (labelEmail != null)
            {
                labelEmail.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + LocalizationHelper.GetStringResource("SEPERATOR");
            }

            MandatoryFieldValidator emailValidator = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorEmail") as MandatoryFieldValidator;
            if (emailValidator != null)
            {
                emailValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");
            }


            RegularExpressionValidator emailRegexValidator = this.ChangePassword1.ChangePasswordTemplateContainer.FindControl("EmailExpressionValidator") as RegularExpressionValidator;
            if (emailRegexValidator != null)
            {
                // The email pattern is assigned from Global.EmailRegularExpression at runtime,
                // replacing any expression set in markup.
                emailRegexValidator.ValidationExpression = Global.EmailRegularExpression;
                emailRegexValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            }
        }
        #endregion
    }
}
