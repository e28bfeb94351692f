/*
 * Lets a user who has forgotten their password receive a new random one by e-mail and have their
 * account reset to it. Page_Load builds the SMTP configuration from system settings on every
 * request and keeps it in m_emailConfiguration. On first display it disables the form if that
 * configuration is incomplete. When the PasswordRecovery control raises VerifyingUser, the handler
 * cancels the control's built-in recovery and generates a password with GenerateRandomPassword. It
 * mails that password, and only after a successful send resets the account to a hash of it. Every
 * handler logs and reports exceptions instead of letting them leave the page.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.Controls;
using static Galdevia.SBCC.Security.PasswordGenerator;
using managementService = Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// page to recover a user forgotten password.
    /// </summary>
    public class ForgotPassword : BasePage
    {
        /// <summary>
        /// Character sets for generated passwords: the lowercase and uppercase sets leave out i and
        /// l, and the digit set leaves out 1, so these characters never appear in a generated
        /// password.
        /// </summary>
        private const string passwordAlphaLowerCharset = "abcdefghjkmnopqrstuvwxyz";
        private const string passwordAlphaUpperCharset = "ABCDEFGHJKMNOPQRSTUVWXYZ";
        private const string passwordNumericCharset = "023456789";
        /// <summary>
        /// The escaped backslash is a single character, so this set holds twelve symbols: ( ) ! % *
        /// - + = \ &amp; ? /.
        /// </summary>
        private const string passwordOtherCharset = "()!%*-+=\\&?/";
        /// <summary>
        /// Joins a setting name to the upper-cased machine name to form per-machine credential
        /// keys; for a machine named web01 the keys become SMTPUsername_WEB01 and
        /// SMTPPassword_WEB01.
        /// </summary>
        private const Char m_seperator = '_'; // note '_' is not valid coding for computer names

        /// <summary>
        /// Rebuilt in Page_Load on every request, postbacks included, so the VerifyingUser handler
        /// that runs later in the same request always sees the current settings.
        /// </summary>
        private SMTPEmailConfiguration m_emailConfiguration;

        protected UpdatePanel UpdatePanel1;
        /// <summary>
        /// Every form control on this page is found by ID inside this control's
        /// UserNameTemplateContainer, and a lookup that returns null is skipped without error.
        /// </summary>
        protected PasswordRecovery PasswordRecovery1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdateProgress UpdateProgress1;

        /// <summary>
        /// Hook into the OnPreInit handler to avoid relying on a specific master-page naming.
        /// This is intended to force a static binding to the handler. 
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Attaching here means both handlers are registered before the Init event is raised;
            // Page_Init would never run if it were attached after Init.
            Init += Page_Init;
            Load += Page_Load;
        }

        /// <summary>
        /// override the Init event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // note the login menu is a special case in that it contains some toolbar menu items we do not want
                SetMenuItem(LocalizationHelper.GetStringResource("FORGOT_PASSWORD"), null, false);
            }
            catch (Exception ex)
            {
                // A failure here is logged and reported, and the page goes on to its Load stage.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// override the Load event handler
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // localise the page text
                SetUpLocalisedStrings();

                // Each system setting below overrides the constructed value only when it is
                // non-empty; a missing or empty setting leaves the constructor's value in place.
                m_emailConfiguration = new SMTPEmailConfiguration(true);
                // retrieve configuration data from system settings
                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPHost")))
                {
                    m_emailConfiguration.SmtpServerHostname = WebController.GetSystemSetting("SMTPHost");
                }
                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPPort")))
                {
                    // A non-numeric SMTPPort makes Int32.Parse throw, which skips the rest of
                    // Page_Load, including the configuration check and HideLogoffButton, and lands
                    // in the catch below.
                    m_emailConfiguration.SmtpServerPort = Int32.Parse(WebController.GetSystemSetting("SMTPPort"));
                }
                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPOriginatorName")))
                {
                    m_emailConfiguration.OriginatorName = WebController.GetSystemSetting("SMTPOriginatorName");
                }
                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPOriginatorEmail")))
                {
                    m_emailConfiguration.OriginatorSmtpAddress = WebController.GetSystemSetting("SMTPOriginatorEmail");
                }

                // The configuration check and focus setting run only on first display, not on
                // postbacks.
                if (!IsPostBack)
                {
                    // check for SMTP configuration and lock page if any configuration missing
                    // set focus of cursor on user name
                    TextBox textBox = PasswordRecovery1.UserNameTemplateContainer.FindControl("UserName") as TextBox;
                    // If the UserName text box is not found, nothing is disabled or focused, even
                    // when the configuration is incomplete.
                    if (textBox != null)
                    {
                        // When the configuration is incomplete, both the input box and ButtonOK
                        // are disabled, so no request can be submitted from this form.
                        if (!m_emailConfiguration.IsConfigured())
                        {
                            // disable as not configured
                            textBox.Enabled = false;
                            // display message
                            Label msg = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelFailure") as Label;
                            if (msg != null)
                            {
                                msg.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_46");
                            }
                            Button okButton = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonOK") as Button;
                            if (okButton != null)
                            {
                                okButton.Enabled = false;
                            }
                        }
                        else
                        {
                            // lock focus on username input box
                            AjaxControlToolkit.Utility.SetFocusOnLoad(textBox);
                        }
                    }
                }

                // hide the logoff
                HideLogoffButton(true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// handle the password reset request.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.LoginCancelEventArgs"/> instance containing the event data.</param>
        protected void PasswordRecovery1_OnVerifyingUser(object sender, LoginCancelEventArgs e)
        {
            // always cancel password recovery mechanism as we not using the BCL ASP/web-portal implementations
            e.Cancel = true;
            // Declared outside the try so the finally block can clear it whatever step fails.
            string password = null;
            try
            {
                // generate random password
                password = GenerateRandomPassword();

                // retrieve input e-mail address
                string emailAddress = PasswordRecovery1.UserName;
                if (String.IsNullOrEmpty(emailAddress))
                {
                    // Goes straight to the outer catch, which logs and reports it; no e-mail is
                    // sent and no password is changed.
                    throw new ApplicationException("Invalid e-mail address supplied");
                }

                // set up message subject
                string subject = LocalizationHelper.GetStringResource("FORGOT_EMAIL_SUBJECT");
 
                // set up message body
                string body = LocalizationHelper.GetStringResource("FORGOT_EMAIL_BODY_HTML");
                // Every "{0}" in the localised HTML body is replaced with the plain-text password,
                // so the new password reaches the user only through this message.
                body = body.Replace("{0}", password);

                // create an SMTP email instance
                EmailManager smtp = new EmailManager(m_emailConfiguration);

                // retrieve hosting machine domain or workgroup and use this when retrieving SMTP credentials for SBCC user
                String computerName = Environment.MachineName.ToUpper();

                // get SMTP configuration
                if (!String.IsNullOrEmpty("SMTPUsername" + m_seperator + computerName))
                {
                    // The username and password are read from per-machine keys, for example
                    // SMTPUsername_WEB01 and SMTPPassword_WEB01 on a machine named web01.
                    smtp.Username = WebController.GetSystemSetting("SMTPUsername" + m_seperator + computerName);
                    String passwordString = WebController.GetSystemSetting("SMTPPassword" + m_seperator + computerName);
                    // A non-empty stored value is the protected form and is unprotected first; an
                    // empty one gives an empty SecureString password.
                    if (passwordString.Length > 0)
                    {
                        try
                        {
                            // The decrypted plain string is passed to SecureClearString straight
                            // after it has been copied into a SecureString.
                            String passwordDecrypted = SecureDataManager.Unprotect(passwordString);
                            smtp.ClearTextPassword = SecurityCommon.CreateSecureString(passwordDecrypted);
                            SecurityCommon.SecureClearString(passwordDecrypted);
                        }
                        catch (Exception)
                        {
                            // If unprotecting fails, the username is blanked and no password is
                            // set, and sending still goes ahead with those credentials.
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to perform security on SMTP server credentials");
                            smtp.Username = String.Empty;
                        }
                    }
                    else
                    {
                        smtp.ClearTextPassword = SecurityCommon.CreateSecureString(String.Empty);
                    }
                }

                // Gates the reset: the account changes only after the mail has gone, so a failed
                // send leaves the old password working and shows ERROR_MESSAGE_47 instead.
                bool messageSent = false;

                try
                {
                    smtp.Send(subject, body, EmailManager.EmailFormat.Html, new string[] { emailAddress });
                    messageSent = true;
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());

                    Label errorMsg = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelFailure") as Label;
                    if (errorMsg != null)
                    {
                        errorMsg.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_47");
                    }
                }

                // reset password based on input e-mail address
                if (messageSent)
                {
                    // The account is given VerifyDataManager.HashData of the new password, not the
                    // plain text, which appears only in the e-mail.
                    SecureString pwd = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(password));
                    WebController.ResetPassword(emailAddress, pwd, managementService.ResetPasswordOption.ResetByEmail);

                    // display message
                    Label successMsg = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelSuccess") as Label;
                    if (successMsg != null)
                    {
                        successMsg.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_25");
                    }
                }

                // set visibility of OK button to false
                Button okButton = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonOK") as Button;
                if (okButton != null)
                {
                    okButton.Enabled = false;
                }

                // disable entry of email address
                TextBox userName = PasswordRecovery1.UserNameTemplateContainer.FindControl("UserName") as TextBox;
                if (userName != null)
                {
                    userName.Enabled = false;
                }

                // change Cancel label to done when completed, to give good user experience
                Button cancelButton = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonCancel") as Button;
                if (cancelButton != null)
                {
                    cancelButton.Text = LocalizationHelper.GetStringResource("DONE");
                }
            }
            catch (Exception ex)
            {
                // Failures after validation, such as in ResetPassword, are logged and reported,
                // and the form is left as it was at that point.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
            finally
            {
                // Runs on every path, including the invalid-address throw, so SecureClearString is
                // always called with whatever the password variable holds.
                SecurityCommon.SecureClearString(password);
            }
        }

        /// <summary>
        /// goto back to main page.
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Used both as Cancel before a request and as Done after one, since its text changes
            // once a request has been handled.
            WebController.Home();
        }

        /// <summary>
        /// defines what help page is to shown for this page
        /// </summary>
        public override int HelpPageID
        {
            get
            {
                return (int)HelpPages.ForgotPassword;
            }
        }

        /// <summary>
        /// support mobile version of page
        /// </summary>
        public override bool MobileVariantExists
        {
            get
            {
                // Always true, so every request reports that a mobile variant of this page exists.
                return true;
            }
        }

        /// <summary>
        /// localise the strings of this page
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // setup titles and labels
            Label emailTitle = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelEmailAddress") as Label;
            if (emailTitle != null)
            {
                // The label shows the EMAIL_ADDRESS resource followed directly by the SEPERATOR
                // resource; the summary header below is built the same way.
                emailTitle.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + LocalizationHelper.GetStringResource("SEPERATOR");
            }

            // localise watermarks
            TextBoxWatermarkExtender wtermark = PasswordRecovery1.UserNameTemplateContainer.FindControl("TextBoxWatermarkExtender3") as TextBoxWatermarkExtender;
            if (wtermark != null)
            {
                wtermark.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            }

            // localise validation error messages and summary
            MandatoryFieldValidator required4 = PasswordRecovery1.UserNameTemplateContainer.FindControl("RequiredFieldValidator8") as MandatoryFieldValidator;
            if (required4 != null)
            {
                required4.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");
            }
            RegularExpressionValidator emailExp = PasswordRecovery1.UserNameTemplateContainer.FindControl("EmailExpressionValidator") as RegularExpressionValidator;
            if (emailExp != null)
            {
                emailExp.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
                // The validation pattern is taken from Global.EmailRegularExpression on each load,
                // replacing any pattern set in markup.
                emailExp.ValidationExpression = Global.EmailRegularExpression;
            }
            ValidationSummary summary = PasswordRecovery1.UserNameTemplateContainer.FindControl("Summary") as ValidationSummary;
            if (summary != null)
            {
                summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            }

            // setup buttons
            Button okButton = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonOK") as Button;
            if (okButton != null)
            {
                okButton.Text = LocalizationHelper.GetStringResource("OK");
            }
            Button cancelButton = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonCancel") as Button;
            if (cancelButton != null)
            {
                cancelButton.Text = LocalizationHelper.GetStringResource("CANCEL");
            }
        }

        /// <summary>
        /// generate random password for users.
        /// </summary>
        static string GenerateRandomPassword()
        {
            // Builds one category for each of the four character sets, in the order lower, upper,
            // digit, other.
            Collection<Category> categories = new Collection<Category>();
            Category alphaLower = new Category(passwordAlphaLowerCharset);
            categories.Add(alphaLower);
            Category alphaUpper = new Category(passwordAlphaUpperCharset);
            categories.Add(alphaUpper);
            Category numeric = new Category(passwordNumericCharset);
            categories.Add(numeric);
            Category other = new Category(passwordOtherCharset);
            categories.Add(other);


            // The second argument is categories.Count, which is 4 here, so adding or removing a
            // category changes it too.
            var generator = new PasswordGenerator(categories, categories.Count);

            // Returned as a plain string; the caller clears it in its finally block once it has
            // been mailed and hashed.
            String password = generator.Generate(10);

            return password;
        }
    }
}
