/*
 * Serves a mobile password-recovery page: on every request it localises the PasswordRecovery
 * template controls, builds an SMTP configuration from system settings and adds a self-refreshing
 * system-status image. When an address is submitted, PasswordRecovery1_OnVerifyingUser stops the
 * control's built-in handling, generates a 10-character password, e-mails it as HTML and, only if
 * the send succeeded, passes its hash to WebController.ResetPassword for that address.
 * m_emailConfiguration is the state the two share, so Page_Load has to run before the verifying
 * event on the same request, which the ASP.NET page lifecycle does for postback events. The status
 * image is driven by client script that polls DynamicPopulateStatus through a
 * DynamicPopulateExtender and copies the returned text into the image source.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;
using AjaxControlToolkit;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Flan.Controls;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Forgot password page
    /// </summary>
    public partial class MobileForgotPassword : BasePage
    {
        #region Private fields

        /// <summary>
        /// Fallback polling period for the status image, in milliseconds; the static constructor
        /// keeps it unless the SystemStatusOverallUpdateMs app setting parses.
        /// </summary>
        private const int m_defaultStatusIntervalMs = 10000;

        /// <summary>
        /// Each of these four strings becomes one character category for GenerateRandomPassword;
        /// changing them changes what characters generated passwords can hold.
        /// </summary>
        private const string passwordAlphaLowerCharset = "abcdefghjkmnopqrstuvwxyz";
        private const string passwordAlphaUpperCharset = "ABCDEFGHJKMNOPQRSTUVWXYZ";
        private const string passwordNumericCharset = "023456789";
        private const string passwordOtherCharset = @"()!%*-+=\&?/";
        /// <summary>
        /// Joins a setting name to the upper-cased machine name, so on a machine named WEB01 the
        /// keys read are SMTPUsername_WEB01 and SMTPPassword_WEB01.
        /// </summary>
        private const char m_seperator = '_';

        /// <summary>
        /// Rebuilt in every Page_Load, because each request gets a new page instance and the
        /// verifying handler on a postback reads it to send the e-mail.
        /// </summary>
        private SMTPEmailConfiguration m_emailConfiguration;
        #endregion

        #region Private static fields

        /// <summary>
        /// Product version shown next to the product name; stays null if reading
        /// Versioning.ProductVersion throws in the static constructor.
        /// </summary>
        private static readonly string m_version;
        /// <summary>
        /// Written into the client script as the setInterval period for populate_status.
        /// </summary>
        private static readonly int m_statusIntervalMs;

        #endregion

        #region Private implementation

        /// <summary>
        /// Wires Init and Load by hand after the base PreInit has run, so Page_Init and Page_Load
        /// are called through these subscriptions.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            Init += new EventHandler(Page_Init);
            Load += new EventHandler(Page_Load);
        }

        #endregion

        #region Ctor and static ctor

        /// <summary>
        /// Runs once per application domain, so a change to the interval setting only takes effect
        /// after a restart.
        /// </summary>
        static MobileForgotPassword()
        {
            // Set before the try so a missing setting, or one that int.Parse rejects, leaves the
            // 10000 ms default in place; for example a value of "5000" gives a five-second poll.
            m_statusIntervalMs = m_defaultStatusIntervalMs;

            try
            {
                m_version = Versioning.ProductVersion;

                if (ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"] != null)
                {
                    m_statusIntervalMs = int.Parse(ConfigurationManager.AppSettings["SystemStatusOverallUpdateMs"]);
                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and reported but does not stop the type from loading;
                // fields not yet assigned keep their current values.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }

        #endregion

        #region Event handlers

        protected void Page_Init(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Localisation, status rendering and the SMTP settings run on every request, postbacks
        /// included; only the focus and configured-state checks are limited to the first load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // The steps in this try share one catch, so an exception in any of them, such as a
                // non-numeric SMTPPort, skips every later step and is only logged and reported.
                SetUpLocalisedStrings();
                InitializeClientErrorHandling();
                RenderSystemStatus();

                RenderClientParseHandler(this);

                // Load e-mail configuration
                m_emailConfiguration = new SMTPEmailConfiguration(true);

                // Each system setting overrides the configuration only when non-empty, so an empty
                // or missing setting keeps whatever SMTPEmailConfiguration set up on construction.
                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPHost")))
                {
                    m_emailConfiguration.SmtpServerHostname = WebController.GetSystemSetting("SMTPHost");
                }

                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPPort")))
                {
                    m_emailConfiguration.SmtpServerPort = int.Parse(WebController.GetSystemSetting("SMTPPort"));
                }

                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPOriginatorName")))
                {
                    m_emailConfiguration.OriginatorName = WebController.GetSystemSetting("SMTPOriginatorName");
                }

                if (!String.IsNullOrEmpty(WebController.GetSystemSetting("SMTPOriginatorEmail")))
                {
                    m_emailConfiguration.OriginatorSmtpAddress = WebController.GetSystemSetting("SMTPOriginatorEmail");
                }

                // Set focus on page load but not on post back
                if (!IsPostBack)
                {
                    // The template controls are found by ID inside UserNameTemplateContainer; a
                    // renamed control in the markup makes FindControl return null and that step is
                    // silently skipped.
                    var textBoxUserName = PasswordRecovery1.UserNameTemplateContainer.FindControl("UserName") as System.Web.UI.WebControls.TextBox;
                    if (textBoxUserName != null)
                    {
                        // Without a usable SMTP configuration no password could be delivered, so
                        // the address box and the OK button are disabled and failure message
                        // ERROR_MESSAGE_46 is shown instead.
                        if (!m_emailConfiguration.IsConfigured())
                        {
                            // E-mail not configured, so can't send
                            textBoxUserName.Enabled = false;

                            var labelFailure = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelFailure") as System.Web.UI.WebControls.Label;
                            if (labelFailure != null)
                            {
                                labelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_46");
                            }

                            // Disable send button
                            System.Web.UI.WebControls.Button buttonOk = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonOK") as System.Web.UI.WebControls.Button;
                            if (buttonOk != null) buttonOk.Enabled = false;
                        }
                        else
                        {
                            AjaxControlToolkit.Utility.SetFocusOnLoad(textBoxUserName);
                        }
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
        /// Runs when the user submits an address; the whole flow of password generation, e-mail and
        /// reset happens here instead of in the control's own recovery logic.
        /// </summary>
        protected void PasswordRecovery1_OnVerifyingUser(object sender, LoginCancelEventArgs e)
        {
            // Do not allow password recovery control to auto generate e-mail
            e.Cancel = true;
            // Declared outside the try so the finally block can pass the generated password to
            // SecureClearString whether the flow succeeded or threw.
            string newPassword = null;

            try
            {
                // Generate password
                newPassword = GenerateRandomPassword();
                // Get user e-mail address
                string emailAddress = PasswordRecovery1.UserName;
                // An empty address throws into the outer catch, where it is logged and reported;
                // no mail is sent and no password is changed.
                if (string.IsNullOrEmpty(emailAddress))
                {
                    throw new ApplicationException("Invalid e-mail address supplied");
                }

                string subject = LocalizationHelper.GetStringResource("FORGOT_EMAIL_SUBJECT");
                var body = LocalizationHelper.GetStringResource("FORGOT_EMAIL_BODY_HTML");
                // Replace is used instead of string.Format, so other braces in the HTML body text
                // are left as they are and only the {0} marker receives the password.
                body = body.Replace("{0}", newPassword);

                // Form e-mail message
                var manager = new EmailManager(m_emailConfiguration);
                // Credentials are looked up per server under setting names built from this machine
                // name, so each host in a farm can hold its own SMTP account.
                string machine = System.Environment.MachineName.ToUpper();
                if (("SMTPUsername" + m_seperator + machine).Length > 0)
                {
                    // The username is set before the password is decrypted; if decryption fails
                    // the catch below resets it to empty.
                    manager.Username = WebController.GetSystemSetting("SMTPUsername" + m_seperator + machine);
                    string specificValue = WebController.GetSystemSetting("SMTPPassword" + m_seperator + machine);
                    if (0 < specificValue.Length)
                    {
                        string unprotectedValue;
                        try
                        {
                            // The stored SMTP password is kept protected; it is unprotected,
                            // copied into a SecureString and the plain copy is then passed to
                            // SecureClearString.
                            unprotectedValue = SecureDataManager.Unprotect(specificValue);
                            manager.ClearTextPassword = SecurityCommon.CreateSecureString(unprotectedValue);
                            SecurityCommon.SecureClearString(unprotectedValue);
                        }
                        catch (Exception)
                        {
                            // Only a warning is logged and the username is cleared, so the send
                            // below still goes ahead with no SMTP account name.
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to perform security on SMTP server credentials");
                            manager.Username = string.Empty;
                        }
                    }
                    else
                    {
                        // With no machine-specific password set, an empty SecureString is given to
                        // the manager.
                        manager.ClearTextPassword = SecurityCommon.CreateSecureString(string.Empty);
                    }
                }
                // Send e-mail
                var sent = false;
                // The send has its own try so a mail failure shows ERROR_MESSAGE_47 to the user
                // and leaves sent false, which keeps the stored password unchanged.
                try
                {
                    manager.Send(subject, body, EmailManager.EmailFormat.Html, new string[] { emailAddress });
                    sent = true;
                }
                catch (Exception exc)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                    var labelFailure = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelFailure") as System.Web.UI.WebControls.Label;
                    if (labelFailure != null)
                    {
                        labelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_47");
                    }
                }

                // Set password to new value
                if (sent)
                {
                    // Runs only after the mail went out, so the account password is never changed
                    // to one the user did not receive; the hash of the new password, not the
                    // password itself, is passed to ResetPassword.
                    var secureNewPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(newPassword));
                    WebController.ResetPassword(emailAddress, secureNewPassword, ResetPasswordOption.ResetByEmail);

                    var labelSuccess = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelSuccess") as System.Web.UI.WebControls.Label;
                    if (labelSuccess != null)
                    {
                        labelSuccess.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_25");
                    }
                }

                // Disable send button
                var buttonOk = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonOK") as System.Web.UI.WebControls.Button;
                // This and the steps below run whether or not the send succeeded, locking the form
                // after one attempt and relabelling Cancel as Done.
                if (buttonOk != null) buttonOk.Enabled = false;

                // Disable user namebox
                var textBoxUserName = PasswordRecovery1.UserNameTemplateContainer.FindControl("UserName") as System.Web.UI.WebControls.TextBox;
                if (textBoxUserName != null) textBoxUserName.Enabled = false;

                // Change Cancel button text to Done
                var buttonCancel = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonCancel") as System.Web.UI.WebControls.Button;
                if (buttonCancel != null)
                    buttonCancel.Text = LocalizationHelper.GetStringResource("DONE");
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
            finally
            {
                // Runs on every path out of the handler, including when newPassword is still null
                // because GenerateRandomPassword threw.
                SecurityCommon.SecureClearString(newPassword);
            }

        }

        /// <summary>
        /// Cancel and, after a submit, Done both leave the page through WebController.Home.
        /// </summary>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            WebController.Home();
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Returns 0 as this page's help page ID.
        /// </summary>
        public override int HelpPageID
        {
            get
            {
                return 0;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills every visible template label, watermark, validator and button from string
        /// resources; the address validator also takes its pattern from
        /// Global.EmailRegularExpression, so client-side checking follows that shared expression.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            this.ProductName.Text = LocalizationHelper.GetStringResource("PRODUCT_NAME") + " " + m_version;
            this.LabelStatus.Text = LocalizationHelper.GetStringResource("STATUS");

            var labelEmailAddress = PasswordRecovery1.UserNameTemplateContainer.FindControl("LabelEmailAddress") as System.Web.UI.WebControls.Label;
            if (labelEmailAddress != null) labelEmailAddress.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + LocalizationHelper.GetStringResource("SEPERATOR");

            // The variable name and the control ID differ; the lookup uses the ID
            // TextBoxWatermarkExtender3, which must match the markup.
            var textBoxWatermarkExtender4 = PasswordRecovery1.UserNameTemplateContainer.FindControl("TextBoxWatermarkExtender3") as AjaxControlToolkit.TextBoxWatermarkExtender;
            if (textBoxWatermarkExtender4 != null) textBoxWatermarkExtender4.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");

            var requiredFieldValidatorEmailAddress = PasswordRecovery1.UserNameTemplateContainer.FindControl("RequiredFieldValidator8") as MandatoryFieldValidator;
            if (requiredFieldValidatorEmailAddress != null) requiredFieldValidatorEmailAddress.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");

            var emailExpressionValidator = PasswordRecovery1.UserNameTemplateContainer.FindControl("EmailExpressionValidator") as System.Web.UI.WebControls.RegularExpressionValidator;
            if (emailExpressionValidator != null) {
                emailExpressionValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
                emailExpressionValidator.ValidationExpression = Global.EmailRegularExpression;
            }

            var validationSummary = PasswordRecovery1.UserNameTemplateContainer.FindControl("Summary") as System.Web.UI.WebControls.ValidationSummary;
            if (validationSummary != null) validationSummary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") +
                                      LocalizationHelper.GetStringResource("SEPERATOR");

            var buttonOk = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonOK") as System.Web.UI.WebControls.Button;
            if (buttonOk != null) buttonOk.Text = LocalizationHelper.GetStringResource("OK");
            var buttonCancel = PasswordRecovery1.UserNameTemplateContainer.FindControl("ButtonCancel") as System.Web.UI.WebControls.Button;
            if (buttonCancel != null) buttonCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
        }

        /// <summary>
        /// The hidden label and the extender are created afresh on every request, because
        /// dynamically added controls are not kept between postbacks and the startup script needs
        /// both to exist.
        /// </summary>
        private void RenderSystemStatus()
        {
            // Register the hidden label used for receiving Dynamic Populate results -- render with 'display:none' to hide the hidden label.
            System.Web.UI.WebControls.Label labelStatusResult = new System.Web.UI.WebControls.Label();
            // The hidden label receives the service result; handle_status reads its innerHTML as
            // the image URL.
            labelStatusResult.ID = "LabelStatusResult";
            labelStatusResult.CssClass = "hidden";
            labelStatusResult.EnableViewState = false;
            this.PanelDynamic.Controls.Add(labelStatusResult);

            // Register Dynamic Populate control for System Status
            DynamicPopulateExtender dpeStatus = new DynamicPopulateExtender();
            // BehaviorID equals the ID so the client script can find the behaviour with $find by
            // that same string.
            dpeStatus.ID = "DynamicPopulateStatusExtender";
            dpeStatus.BehaviorID = dpeStatus.ID;
            // Caching is off and every populate call also passes a fresh random number, so each
            // poll reaches the service.
            dpeStatus.CacheDynamicResults = false;
            dpeStatus.ContextKey = string.Empty;
            dpeStatus.ServiceMethod = "DynamicPopulateStatus";
            dpeStatus.ServicePath = Global.DynamicAnonymousPage;
            dpeStatus.ClearContentsDuringUpdate = false;
            dpeStatus.TargetControlID = labelStatusResult.ID;
            this.PanelDynamic.Controls.Add(dpeStatus);

            // The global script variables are declared once, on the first load only; the startup
            // script registered below relies on them already being defined.
            if (!IsPostBack)
            {
                // Create some status image processing script to periodically/dynamically invoke content update processing
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateStatusHeader",
                    @"var m_statusTimer = null;
                                                            var m_populateBeh = null;
                                                            var m_renderFn = null;
                                                            var m_renderPending = false;
                                                            var m_imageUrl = null;"
                    , true);
            }

            // The startup script starts a repeating timer only if m_statusTimer is still null, and
            // also schedules one populate after RealtimeViewer.InitialPopulateDelayMs.
            // populate_status returns early during an async postback or while a previous result is
            // pending; otherwise it attaches handle_status once and requests content with the
            // empty context key plus a random 0 to 99999. handle_status clears the pending flag
            // and uses the label text as the image source, or status-empty.gif when the text is
            // empty.
            string scriptToDynamicallyPopulateStatus = @"     
                                                        if (null == m_statusTimer) 
                                                        { 
                                                            m_statusTimer = window.setInterval('populate_status()', "
                                                            + m_statusIntervalMs.ToString()
                                                            + @"); 
                                                        }
                                                        window.setTimeout('populate_status()', "
                                                            + RealtimeViewer.InitialPopulateDelayMs.ToString()
                                                            + @");                                                       
                                                        function populate_status()
                                                        {      
                                                            var prm = Sys.WebForms.PageRequestManager.getInstance();
                                                            if (null != prm) if (prm.get_isInAsyncPostBack()) return;
                                                            if (true == m_renderPending)
                                                                return;
                                                            if (null == m_populateBeh)
                                                                m_populateBeh = $find('" + dpeStatus.ID.ToString() + @"');
                                                            var element = m_populateBeh;
                                                            if (element)
                                                            {  
                                                                var rand = Math.floor("
                                                                    + 100000
                                                                    + @"*Math.random()); 
                                                                if (null == m_renderFn)
                                                                {
                                                                    m_renderFn = handle_status;  
                                                                    element.add_populated(m_renderFn);                                                                  
                                                                }
                                                                m_renderPending = true;
                                                                element.populate('" + dpeStatus.ContextKey + @"' + rand);
                                                                element = null;
                                                            }
                                                        }
                                                        function handle_status()
                                                        {  
                                                            m_renderPending = false; 
                                                            if (null == m_imageUrl)
                                                                m_imageUrl = $get('" + labelStatusResult.ClientID + @"');
                                                            var label = m_imageUrl; 
                                                            if (label)
                                                            {   
                                                                var contents = label.innerHTML; 
                                                                var image = $get('" + ImageStatus.ClientID + @"');
                                                                if (image)
                                                                {  
                                                                    if (contents)
                                                                        image.src = contents; 
                                                                    else
                                                                        image.src = 'Images/status-empty.gif';
                                                                    image = null;
                                                                }
                                                                label = null;
                                                            }
                                                        }";
            // Registered on every request, postbacks included, so the functions are defined again
            // after a partial update; the null check on m_statusTimer keeps a second interval from
            // starting.
            System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "scriptToDynamicallyPopulateStatus", scriptToDynamicallyPopulateStatus, true);
        }

        /// <summary>
        /// Builds one category per character set, in the order lower, upper, numeric, other, and
        /// asks the generator for a 10-character password.
        /// </summary>
        private static string GenerateRandomPassword()
        {
            Collection<PasswordGenerator.Category> categories = new Collection<PasswordGenerator.Category>();
            PasswordGenerator.Category passwordCategory = new PasswordGenerator.Category(passwordAlphaLowerCharset);
            categories.Add(passwordCategory);

            passwordCategory = new PasswordGenerator.Category(passwordAlphaUpperCharset);
            categories.Add(passwordCategory);

            passwordCategory = new PasswordGenerator.Category(passwordNumericCharset);
            categories.Add(passwordCategory);

            passwordCategory = new PasswordGenerator.Category(passwordOtherCharset);
            categories.Add(passwordCategory);

            // The second argument is categories.Count, which is 4 with the sets added above.
            PasswordGenerator passwordGenerator = new PasswordGenerator(categories, categories.Count);
            string result = passwordGenerator.Generate(10);

            return result;
        }

        #endregion
    }
}
