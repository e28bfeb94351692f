/*
 * Serves the page for editing a supervisor. Page_Load uses the selected role to decide whose
 * record is edited and whether the current user may edit it, fills a multi-step wizard on the
 * first request, and rebuilds the view-name boxes on every request. The Next and side-bar handlers
 * check a new password and keep its hash in session state. The Finish handler copies the form onto
 * a freshly loaded Supervisor, adds hunt group IDs, view names and an archive period in days,
 * saves it, and then changes the password. m_userId ties these handlers to one account, and
 * m_resetAvailable tells PreRender whether to show the last statistics reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// View for editing a supervisor
    /// </summary>
    public partial class SupervisorDetails : BasePage
    {
        #region Private Fields
        /// <summary>
        /// Not kept between requests. Page_Load sets it on each request, from the query string for
        /// a super admin or from the session for a supervisor, and later handlers and helpers read
        /// it. It stays 0 when neither role matches.
        /// </summary>
        private int m_userId; // User ID of the supervisor
        /// <summary>
        /// Set in Page_Load only when the reset menu item is added, and read in Page_PreRender to
        /// decide whether to fetch and show the last reset. It starts false on each request.
        /// </summary>
        private bool m_resetAvailable;
        #endregion
        #region Overridden Events Handlers
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);
            // Hooks the lifecycle handlers after the base setup. Init, Load and PreRender then run
            // these methods in that order, and on a postback control events such as the wizard
            // buttons fire between Load and PreRender.
            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);
            this.PreRender += new EventHandler(Page_PreRender);
        }
        #endregion
        #region Page Events

        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // Failures here are logged and reported rather than thrown, the same pattern most
                // handlers in this class follow.
                SetMenuItem(LocalizationHelper.GetStringResource("SUPERVISOR_DETAILS"), null, false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Event that is triggered when the page first loads
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try 
	        {	        
		        // Runs on every request and before the authorisation checks, so labels, button
		        // texts and validator messages are in place even when the wizard ends up disabled.
		        SetUpLocalisedStrings();
                // Only supervisors can view their own details
                Supervisor supervisor = null;
                bool authorised = false;
                // A super admin edits the supervisor whose id is given in the userId query value.
                // int.Parse throws on a non-numeric value, and the outer catch logs and reports
                // it. The fetched record is not tested here; a missing account is handled by the
                // null check below.
                if (SessionState.SelectedRole == UserRole.SuperAdmin && Request.QueryString["userId"] != null)
                {
                    m_userId = int.Parse(Request.QueryString["userId"]);
                    supervisor = WebController.GetSupervisor(m_userId);
                    authorised = true;
                    // The view boxes are dynamic controls, so they are rebuilt on every request,
                    // postbacks included, before the Finish handler reads their posted text
                    // through UpdateViews.
                    PopulateViews();
                }
                else if (SessionState.SelectedRole == UserRole.Supervisor)
                {
                    // A supervisor edits only their own account, and only when
                    // SelfAdministrateViews is set on their record.
                    m_userId = SessionState.UserId;
                    supervisor = WebController.GetSupervisor(m_userId);
                    if (supervisor != null)
                    {
                        if (supervisor.SelfAdministrateViews)
                        {
                            authorised = true;
                            // These three settings are disabled so a self-administering supervisor
                            // cannot change them from this page.
                            SelfAdmin.Enabled = false;
                            ResetStatistics.Enabled = false;
                            ForceAgentState.Enabled = false;
                            PopulateViews();
                        }
                    }
                    else
                    {  
                        // For a supervisor whose own record no longer exists, this message is
                        // later overwritten. The null check below sets the same text again, and
                        // the authorisation check then replaces it with ERROR_MESSAGE_12, because
                        // authorised is still false.
                        FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10"); // The requested account is no longer available. 
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Account has been deleted");
                    }
                    
                    
                }
                else
                {
                    // Any other role, or a super admin with no userId value, is turned away and
                    // the wizard is disabled.
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10"); // The requested account is no longer available. 
                    WizardCtrl.Enabled = false;
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Invalid user specified");
                }

                // The checks run in this order and each one assigns FailureText, so when several
                // apply the last one wins.
                if (supervisor == null)
                {
                    // There is no account with this user ID
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10"); // The requested account is no longer available. 
                    WizardCtrl.Enabled = false;
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Account has been deleted");
                }

                // authorised is true only for a super admin with a userId value, or for a
                // self-administering supervisor whose record exists.
                if (!authorised)
                {
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_12"); // You are not permitted to administer the views of this user
                    WizardCtrl.Enabled = false;
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "User is not permitted to administer");
                }

                // Form fields are filled only on the first request. On postbacks the controls keep
                // the user's edits through view state and posted data, and the Finish handler
                // reads those edits.
                if (!this.IsPostBack)
                {
                    // Fetched again by m_userId and replaces the record from the role checks
                    // above, so the fields show the stored values.
                    supervisor = WebController.GetSupervisor(m_userId);

                    if (supervisor != null)
                    {
                        UserName.Text = supervisor.Username;
                        FullName.Text = supervisor.FullName;
                        Email.Text = supervisor.Email;
                        Extension.Text = supervisor.Extension;
                        ForceAgentState.Checked = supervisor.ForceAgentState;

                        // Each flag ticks its box only when true. A false flag leaves the box as
                        // the markup declares it.
                        if (supervisor.SelfAdministrateViews)
                        {
                            SelfAdmin.Checked = true;
                        }

                        if (supervisor.ResetStatistics)
                        {
                            ResetStatistics.Checked = true;
                        }

                        if (supervisor.Audio)
                        {
                            CheckBoxAudio.Checked = true;
                        }

                        if (supervisor.HelpTooltips)
                        {
                            CheckBoxTooltips.Checked = true;
                        }

                        if (supervisor.HighlightStatistics)
                        {
                            CheckBoxHighlight.Checked = true;
                        }

                        if (supervisor.OpenReportsInNewWindow)
                        {
                            CheckBoxReportNewWindow.Checked = true;
                        }

                        if (supervisor.ShowLoggedOffAgents)
                        {
                            CheckBoxShowLoggedOff.Checked = true;
                        }

                        // Hunt groups, the archive period and initial focus are set up only for
                        // authorised users. The list items added here persist across postbacks, so
                        // this is not repeated.
                        if (authorised)
                        {
                            PopulateHuntGroupsTrunkGroups();
                            PopulateArchive(supervisor);
                            AjaxControlToolkit.Utility.SetFocusOnLoad(FullName);
                        }
                        
                    }

                    // Setup password policy

                    PasswordPolicy policy = new PasswordPolicy();
                    // The strength indicator takes its limits from the same PasswordPolicy type
                    // that the step handlers use for DoesPasswordConform.
                    PasswordStrengthCtrl.PreferredPasswordLength = policy.MinimumLength;
                    PasswordStrengthCtrl.MinimumNumericCharacters = policy.MinimumNumerics;
                    PasswordStrengthCtrl.MinimumSymbolCharacters = policy.MinimumSymbols;
                    PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = policy.RequireMixedCase;
                    PasswordStrengthCtrl.MinimumLowerCaseCharacters = policy.MinimumLowerCase;
                    PasswordStrengthCtrl.MinimumUpperCaseCharacters = policy.MinimumUpperCase;

                    // Maintain scroll functionality setup
                    // Registering the script block once

                    string maintainScrollScript =
                                      @"
                                      var m_yPosHG, m_yPosTG;
                                      var prm = Sys.WebForms.PageRequestManager.getInstance();
                                      if (null != prm)
                                      {
                                            prm.add_beginRequest(BeginRequestHandler);
                                            prm.add_endRequest(EndRequestHandler);
                                      }";

                    // Registered under the key MaintainScroll, so it is emitted once per page. The
                    // script hooks the partial-postback begin and end events to
                    // BeginRequestHandler and EndRequestHandler, which must be defined in the
                    // page's client script when it runs.
                    ClientScript.RegisterStartupScript(this.GetType(),
                                                        "MaintainScroll",
                                                        maintainScrollScript,
                                                        true);
                }

                // Uses whichever record was loaded last: the refetched one on a first request, or
                // the one from the role checks on a postback. Only a supervisor, never a super
                // admin, gets the reset item. It opens the PopUpConfirmReset dialog on the client
                // instead of posting back, and ButtonResetOK_Click performs the reset.
                if ((supervisor != null) && supervisor.ResetStatistics && (SessionState.SelectedRole == UserRole.Supervisor))
                {
                    AddSubMenuItem(LocalizationHelper.GetStringResource("RESET_STATISTICS"), "showModal('PopUpConfirmReset');return false;");
                    m_resetAvailable = true;
                }

	        }
	        catch (Exception ex)
	        {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
	        }
        
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Last reset details are fetched only when the reset item is on offer, so other
                // users trigger no service call.
                if (m_resetAvailable)
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LastStatsReset lastStatsReset = WebController.GetLastResetDetails();

                    if (lastStatsReset != null)
                    {
                        // A manual reset shows as RESET_TYPE_MANUAL, the resetting user's full
                        // name, AT, then the short date and time. That user is looked up by the
                        // UserId in the reset record, and the date and time are formatted in the
                        // current culture.
                        if (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ResetStatsEnum.User == lastStatsReset.ResetType)
                        {
                            Supervisor m_supervisor = WebController.GetSupervisor(lastStatsReset.UserId);
                            if (m_supervisor != null)
                            {
                                LabelLastReset.Text = LocalizationHelper.GetStringResource("RESET_TYPE_MANUAL") + " "+ m_supervisor.FullName + " " + LocalizationHelper.GetStringResource("AT") + " " + lastStatsReset.ResetDate.ToShortDateString() + " " + lastStatsReset.ResetDate.ToShortTimeString();
                            }
                            else
                            {
                                // If that account is gone, the label keeps its previous text and
                                // only a log entry is written.
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "Last reset user not available", "Reason", "Account has been deleted");
                            }
                        }
                        else if (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ResetStatsEnum.System == lastStatsReset.ResetType)
                        {
                            // A system reset has no user, so the text is the automatic label, AT,
                            // and the date and time.
                            LabelLastReset.Text = LocalizationHelper.GetStringResource("RESET_TYPE_AUTOMATIC") + " " + LocalizationHelper.GetStringResource("AT") + " " + lastStatsReset.ResetDate.ToShortDateString() + " " + lastStatsReset.ResetDate.ToShortTimeString();
                        }
                        else
                        {
                            // Any other reset type leaves the label unchanged. A null reset record
                            // does the same, without logging.
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Last reset details not available", "Reason", "Reset type is unknown");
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

        #endregion
        #region Wizard Events

        /// <summary>
        /// Event that is triggered on clicking the Next step button
        /// The wizard will update BusinessLogic.Objects even if the subsequent steps are not displayed
        /// </summary>
        protected void WizardCtrl_NextButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                // Do a validate before stepping to the next page of the wizard
                this.Page.Validate("Step" + e.CurrentStepIndex.ToString());
                // Validators are grouped per step as "Step" plus the current index, so leaving
                // index 0 checks group Step0. The dynamic view-name validators belong to Step2.
                // Setting Cancel keeps the wizard on the current step.
                if (!this.Page.IsValid)
                {
                    e.Cancel = true;
                    return;
                }
                // Only the account step, index 0, has server checks beyond the validators. Other
                // steps pass straight through.
                switch (e.CurrentStepIndex)
                {
                    case 0: // Account page
                        // Check confirm password against password
                        if (NewPassword.Text.Length > 0)
                        {
                            // These checks run only when a new password was typed, so an empty box
                            // keeps the current password. String.Equals compares ordinally, so the
                            // match is case-sensitive.
                            if (!ConfirmPassword.Text.Equals(NewPassword.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Confirm new password does not match new password");
                                return;
                            }
                            // Validate the password
                            PasswordPolicy policy = new PasswordPolicy();
                            // Only a password that matches its confirmation and conforms to the
                            // policy is hashed and stored in session state as a secure string for
                            // Finish. The policy's ToString text is appended to the error after
                            // ERROR_MESSAGE_9 and a full stop.
                            if (!policy.DoesPasswordConform(NewPassword.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + policy.ToString();
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Invalid new password");
                                return;
                            }

                            // Save the new password
                            SessionState.TemporaryPasswordHash = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(NewPassword.Text));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Event that is triggered on clicking the a navigation link in the wizard
        /// The wizard will update BusinessLogic.Objects even if the subsequent steps are not displayed
        /// </summary>
        protected void WizardCtrl_SideBarButtonClick(object sender, WizardNavigationEventArgs e)
        {
            // Repeats the Next handler's checks, so jumping to another step through the side bar
            // still validates the step being left.
            try
            {
                // Do a validate before stepping to the next page of the wizard
                this.Page.Validate("Step" + e.CurrentStepIndex.ToString());
                if (!this.Page.IsValid)
                {
                    e.Cancel = true;
                    return;
                }
                switch (e.CurrentStepIndex)
                {
                    case 0: // Account page
                        // Check confirm password against password
                        if (NewPassword.Text.Length > 0)
                        {
                            // Same rules as in the Next handler. A change to either copy needs the
                            // same change in the other.
                            if (!ConfirmPassword.Text.Equals(NewPassword.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Confirm new password does not match new password");
                                return;
                            }
                            // Validate the password
                            PasswordPolicy policy = new PasswordPolicy();
                            if (!policy.DoesPasswordConform(NewPassword.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + policy.ToString();
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Invalid new password");
                                return;
                            }

                            // Save the new password
                            SessionState.TemporaryPasswordHash = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(NewPassword.Text));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Event that is triggered on clicking the Finish button.
        /// </summary>
        protected void WizardCtrl_FinishButtonClick(object sender, WizardNavigationEventArgs e)
        {
            
            try
            {
                // Do a validate before completing the wizard
                this.Page.Validate("Step" + e.CurrentStepIndex.ToString());
                // Only the validation group of the current step is checked here. Other steps'
                // groups are not rechecked on Finish.
                if (!this.Page.IsValid)
                {
                    e.Cancel = true;
                    return;
                }
                // Get main user configuration
                Supervisor supervisor = WebController.GetSupervisor(m_userId);

                // The stored record is reloaded and overwritten field by field, so any property
                // not set below keeps its stored value.
                if (supervisor != null)
                {
                    supervisor.Username = UserName.Text;
                    supervisor.FullName = FullName.Text;
                    supervisor.Email = Email.Text;
                    supervisor.Extension = Extension.Text;
                    supervisor.SelfAdministrateViews = SelfAdmin.Checked;
                    supervisor.ResetStatistics = ResetStatistics.Checked;
                    supervisor.Audio = CheckBoxAudio.Checked;
                    supervisor.HelpTooltips = CheckBoxTooltips.Checked;
                    supervisor.HighlightStatistics = CheckBoxHighlight.Checked;
                    supervisor.ForceAgentState = ForceAgentState.Checked;
                    supervisor.OpenReportsInNewWindow = CheckBoxReportNewWindow.Checked;
                    supervisor.ShowLoggedOffAgents = CheckBoxShowLoggedOff.Checked;

                    // Get the hunt groups
                    List<int> huntGroupIDs = new List<int>();
                    // Only ticked hunt groups are sent. Their values are the HuntGroupId strings
                    // written by PopulateHuntGroupsTrunkGroups.
                    foreach (ListItem item in HuntGroups.Items)
                    {
                        if (item.Selected)
                        {
                            huntGroupIDs.Add(int.Parse(item.Value));
                        }
                    }

                    // Passed to UpdateSupervisor empty.
                    List<int> markedForUpdationViewIDs = new List<int>();
                    
                    // View names come back in index order, one for each text box found, matching
                    // the order of GetViewsForSupervisor.
                    List<string> viewName = UpdateViews();
                    // Converts the entered count and unit to days; for example, 3 weekly becomes
                    // 21. A non-numeric count makes int.Parse throw, and the catch below skips the
                    // save.
                    supervisor.RecentReportsArchiveDays = UpdateArchive();

                    string failureText;
                    // failureText is filled by UpdateSupervisor and, if a password change follows,
                    // overwritten by ChangePassword.
                    if (WebController.UpdateSupervisor(supervisor, markedForUpdationViewIDs, huntGroupIDs, viewName, out failureText))
                    {
                        SuccessText.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_3");
                        // Disabling the wizard after a successful save stops the form from being
                        // submitted again.
                        WizardCtrl.Enabled = false;

                        bool passwordResetSuccess = true;
                        string resetSuccessText = string.Empty;

                        // A non-null hash means a step handler accepted a new password earlier in
                        // the session. It is applied only after the profile save succeeds, with
                        // the email address from the form passed along.
                        if (SessionState.TemporaryPasswordHash != null)
                        {
                            // Also update the password
                            passwordResetSuccess = ChangePassword(Email.Text, out failureText, out resetSuccessText);
                        }

                        // A password failure leaves SuccessText alone, so the profile-saved
                        // message and the password error show together.
                        if (!passwordResetSuccess)
                        {
                            FailureText.Text = failureText;
                        }
                        else
                        {
                            // With no password change resetSuccessText is empty, so the result is
                            // INFO_MESSAGE_3 followed by ". ".
                            SuccessText.Text += ". " + resetSuccessText;
                        }
                    }
                    else
                    {
                        FailureText.Text = failureText;
                    }
                }
                else
                {
                    // GetSupervisor returned no record for m_userId, so nothing is saved.
                    FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_10"); // The requested account is no longer available. 
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "SupervisorDetails failed", "Reason", "Account has been deleted");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        /// <summary>
        /// Event that is triggered on clicking the cancel button for the wizard
        /// </summary>
        protected void WizardCtrl_CancelButtonClick(object sender, EventArgs e)
        {
            // Leaves the page without saving. No validation or exception handling runs here.
            WebController.RenderSupervisorSummary();
        }
        #endregion
        #region Control Events
        protected void LinkSupervisorSummary_Click(object sender, EventArgs e)
        {
            // Same navigation as the wizard's Cancel button.
            WebController.RenderSupervisorSummary();
        }

        protected void LinkHuntGroupsAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Only ticks the items on the page; nothing is saved until Finish.
                foreach (ListItem item in HuntGroups.Items)
                {
                    item.Selected = true;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region Click Event

        protected void ButtonResetOK_Click(object sender, EventArgs e)
        {
            // Starts as Success and becomes ProcessingFailed only if the reset throws, so the
            // recorded outcome follows the reset call.
            Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReportSuccessCode resetSuccessStatus = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReportSuccessCode.Success;

            try
            {
                WebController.ResetStatistics();
            }
            catch (Exception ex)
            {
                // Reset failures are logged at Critical, above the Error level used elsewhere on
                // this page.
                resetSuccessStatus = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReportSuccessCode.ProcessingFailed;

                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
                WebController.ReportError(ex);
            }
            finally
            {
                // The finally block records the run whether or not the reset worked. Its own try
                // keeps a recording failure from escaping the handler. The entry carries the
                // server's local time, the session user and an empty report name.
                try {
                    WebController.AddLastRunReport(new Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.LastRunReport(
                        )
                        {
                            LastRunDate = DateTime.Now,
                            UserID = SessionState.UserId,
                            ReportName = string.Empty,
                            TaskType = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.MaintenanceType.ResetRealtimeStatistics,
                            ReportScheduleType = Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService.ScheduledReportType.Manual,
                            SuccessCode = resetSuccessStatus
                        });
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }

        #endregion

        #region Page Properties

        /// <summary>
        /// Return the help page ID for this page
        /// </summary>
        public override int HelpPageID
        {
            get { return 12018; }
        }

        #endregion

        #region Private Methods
        
        /// <summary>
        /// Set up localised strings
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // Next has the same label on the first and later steps, and Previous the same on
            // middle and final steps.
            WizardCtrl.StepNextButtonText = LocalizationHelper.GetStringResource("NEXT");
            WizardCtrl.StartNextButtonText = LocalizationHelper.GetStringResource("NEXT");
            WizardCtrl.CancelButtonText = LocalizationHelper.GetStringResource("CANCEL");
            WizardCtrl.StepPreviousButtonText = LocalizationHelper.GetStringResource("PREVIOUS");
            WizardCtrl.FinishPreviousButtonText = LocalizationHelper.GetStringResource("PREVIOUS");
            WizardCtrl.FinishCompleteButtonText = LocalizationHelper.GetStringResource("FINISH");
            // Field labels get the SEPERATOR resource appended, while checkbox labels such as
            // SELF_ADMINISTER do not.
            UserNameLabel.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            ConfirmPasswordLabel.Text = LocalizationHelper.GetStringResource("CONFIRM_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            PasswordLabel.Text = LocalizationHelper.GetStringResource("PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelFullName.Text = LocalizationHelper.GetStringResource("FULL_NAME") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelExtension.Text = LocalizationHelper.GetStringResource("EXTENSION") + LocalizationHelper.GetStringResource("SEPERATOR");
            EmailLabel.Text = LocalizationHelper.GetStringResource("EMAIL_ADDRESS") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSelfAdminister.Text = LocalizationHelper.GetStringResource("SELF_ADMINISTER");
            LabelQueues.Text = LocalizationHelper.GetStringResource("QUEUES") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelResetStatistics.Text = LocalizationHelper.GetStringResource("RESET_STATISTICS");
            
            TextBoxWatermarkUserName.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_5");
            TextBoxWatermarkExtender2.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_4");
            TextBoxWatermarkExtender3.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_6");
            TextBoxWatermarkExtender4.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            
            UserNameRequired.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
            EmailRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");
            RequiredFieldValidator2.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_8");
            RequiredFieldValidator3.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_9");
            EmailExpressionValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            // The email pattern comes from Global rather than from a resource, so it is the same
            // in every language.
            EmailExpressionValidator.ValidationExpression = Global.EmailRegularExpression;
            CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");
            Summary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            // Step titles share resource keys with the matching section labels; for example,
            // QUEUES is used for both WizardStep2 and LabelQueues.
            WizardStep1.Title = LocalizationHelper.GetStringResource("ACCOUNT");
            WizardStep2.Title = LocalizationHelper.GetStringResource("QUEUES");
            WizardStep4.Title = LocalizationHelper.GetStringResource("VIEWS");
            WizardStep5.Title = LocalizationHelper.GetStringResource("HISTORICAL");

            LinkHuntGroupsAll.Text = LocalizationHelper.GetStringResource("SELECT_ALL");
            LinkSupervisorSummary.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_32");

            LabelViews.Text = LocalizationHelper.GetStringResource("VIEWS") + LocalizationHelper.GetStringResource("SEPERATOR");
            ValidationSummary2.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            LabelAudio.Text = LocalizationHelper.GetStringResource("AUDIO_ENABLED");
            LabelTooltips.Text = LocalizationHelper.GetStringResource("TOOLTIPS_ENABLED");
            LabelConfirmReset.Text = LocalizationHelper.GetStringResource("RESET_STATISTICS");
            LabelResetWarning.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_28");
            ButtonResetOK.Text = LocalizationHelper.GetStringResource("RESET");
            ButtonResetCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            LabelHighlight.Text = LocalizationHelper.GetStringResource("HIGHLIGHT_ENABLED");
            LabelForceAgentState.Text = LocalizationHelper.GetStringResource("FORCE_AGENTSTATE");

            LabelArchive.Text = LocalizationHelper.GetStringResource("REPORTS_ARCHIVE") + LocalizationHelper.GetStringResource("SEPERATOR");
            RangeValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_47");
            TextBoxWatermarkExtender5.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            LabelDailyArchive.Text = LocalizationHelper.GetStringResource("DAILY");
            LabelWeeklyArchive.Text = LocalizationHelper.GetStringResource("WEEKLY");
            LabelMonthlyArchive.Text = LocalizationHelper.GetStringResource("MONTHLY");
            RequiredFieldValidator4.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_18");

            LabelShowLoggedOff.Text = LocalizationHelper.GetStringResource("SHOW_LOGGED_OFF_AGENTS");
            LabelReportNewWindow.Text = LocalizationHelper.GetStringResource("OPEN_REPORT_NEW_WINDOW");

        }

        /// <summary>
        /// Populate the hunt groups
        /// </summary>
        private void PopulateHuntGroupsTrunkGroups()
        {
            // The supervisor's current hunt groups decide which items start ticked. Contains
            // depends on how HuntGroupCollection compares HuntGroup objects.
            HuntGroupCollection supervisorHGs = WebController.GetHuntGroupsForSupervisor(m_userId, false);
            List<HuntGroup> customerHGs = WebController.ListAllHuntGroups(false);

            foreach (HuntGroup hGroup in customerHGs)
            {
                // The group named exactly "Non Hunt Group" (case-sensitive) is left out of the
                // list, so it can never be ticked or sent by Finish.
                if (!hGroup.Name.Equals("Non Hunt Group"))
                {
                    ListItem item = new ListItem();
                    item.Text = hGroup.Name;
                    item.Value = hGroup.HuntGroupId.ToString();
                    if (supervisorHGs.Contains(hGroup))
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.Selected = false;
                    }
                    // Items are appended, not replaced. This method runs only on the first
                    // request, so the list is built once.
                    HuntGroups.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Populate the reports archive period
        /// </summary>
        private void PopulateArchive(Supervisor supervisor)
        {
            // Chooses the larger unit that divides the stored days evenly, testing 31-day months
            // before 7-day weeks. For example, 62 shows as 2 monthly, 14 as 2 weekly and 10 as 10
            // daily. 217 divides by both and shows as 7 monthly, and 0 shows as 0 monthly.
            int days = supervisor.RecentReportsArchiveDays;

            if (days % 31 == 0)
            {
                rbMonthlyArchive.Checked = true;
                // The division is exact because of the modulus test, and F0 prints the whole
                // number without decimals.
                txtArchive.Text = (days / 31).ToString("F0");
            }
            else if (days % 7 == 0)
            {
                rbWeeklyArchive.Checked = true;
                txtArchive.Text = (days / 7).ToString("F0");
            }
            else
            {
                rbDailyArchive.Checked = true;
                txtArchive.Text = days.ToString("F0");
            }
        }

        /// <summary>
        /// Populates the views panel with an editable name for each of the supervisor's views.
        /// </summary>
        private void PopulateViews()
        {
            // Each view gets a text box, a star label and a validator whose IDs end in the view's
            // index; the first view gets TextBoxViewName0, LabelViewNameStar0 and
            // RequiredValidatorViewName0. UpdateViews finds the boxes by the same pattern, so the
            // two must stay in step.
            SupervisorViewsCollection supervisorViews = WebController.GetViewsForSupervisor(m_userId);


            for (int i = 0; i < supervisorViews.Count; i++)
            {
                PanelViews.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                TextBox tboxViewName = new TextBox();
                tboxViewName.ID = "TextBoxViewName" + i;
                tboxViewName.Text = supervisorViews[i].Name;
                // MaxLength limits typing in the browser to 50 characters.
                tboxViewName.MaxLength = 50;
                tboxViewName.Width = Unit.Pixel(180);
                PanelViews.Controls.Add(tboxViewName);
                //Star for Mandatory Field

                Label lblViewNameStar = new Label();
                lblViewNameStar.ID = "LabelViewNameStar" + i;
                lblViewNameStar.Text = "*";

                PanelViews.Controls.Add(lblViewNameStar);

                //Mandatory Field Validator

                Controls.MandatoryFieldValidator viewNameValidator = new Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator();
                viewNameValidator.ID = "RequiredValidatorViewName" + i;
                viewNameValidator.ControlToValidate = tboxViewName.ID;
                viewNameValidator.ControlToHideIfValid = lblViewNameStar.ID;
                // Display None keeps the message out of the panel itself. Group Step2 means it is
                // checked when the wizard leaves or finishes step index 2.
                viewNameValidator.Display = ValidatorDisplay.None;
                viewNameValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_41");
                viewNameValidator.ValidationGroup = "Step2";
                viewNameValidator.EnableClientScript = true;
                viewNameValidator.SetFocusOnError = true;
                

                PanelViews.Controls.Add(viewNameValidator);
                // Each row starts with two non-breaking spaces and ends with a line break.
                PanelViews.Controls.Add(new LiteralControl("<br/>"));
            }
        }

        /// <summary>
        /// Update the archive for the supervisor as per the user's selection 
        /// </summary>
        private int UpdateArchive()
        {
            // The inverse of PopulateArchive: the count is multiplied by 31 for monthly or 7 for
            // weekly, and kept as is for daily, so 2 monthly gives 62. A round trip can change the
            // unit shown: 31 weekly saves 217 days, which PopulateArchive then shows as 7 monthly.
            int days = int.Parse(txtArchive.Text);

            if (rbMonthlyArchive.Checked)
            {
                days = days * 31;
            }
            else if (rbWeeklyArchive.Checked)
            {
                days = days * 7;
            }

            return days;
        }

        /// <summary>
        /// Update the view names for the views
        /// </summary>
        private List<string> UpdateViews()
        {
            List<string> viewCollection = new List<string>();
            // Views are fetched again only for their count. An index with no matching box is
            // skipped, so the list can hold fewer names than there are views.
            SupervisorViewsCollection supervisorViews = WebController.GetViewsForSupervisor(m_userId);
            for (int i = 0; i < supervisorViews.Count; i++)
            {
                TextBox tBoxView = PanelViews.FindControl("TextBoxViewName" + i.ToString()) as TextBox;
                if (tBoxView != null)
                {
                    viewCollection.Add(tBoxView.Text);

                }
            }

            return viewCollection;
        }

        /// <summary>
        /// Reset password
        /// </summary>
        private static bool ChangePassword(string emailAddress, out string failureText, out string successText)
        {
            // Reads role and hash from SessionState and reports through its out parameters. It
            // returns false for any role other than super admin or supervisor.
            bool resetSuccess = false;

            failureText = string.Empty; // Needs to be cleared so button presses do not leave error messages around
            successText = string.Empty;
            try
            {
                if (SessionState.SelectedRole == UserRole.SuperAdmin)
                {   // Administrators may reset any password without needing to provide the current one
                    // A super admin's reset counts as successful whenever ResetPassword returns
                    // without throwing. It is given the form's email address, the session hash and
                    // ResetByEmail.
                    WebController.ResetPassword(emailAddress, SessionState.TemporaryPasswordHash, ResetPasswordOption.ResetByEmail);
                    resetSuccess = true;
                }
                else if (SessionState.SelectedRole == UserRole.Supervisor)
                {
                    // Supervisors may change their own password only
                    resetSuccess = WebController.ChangePassword(SessionState.TemporaryPasswordHash, out failureText);
                }

                // A supervisor's change goes through the session's account and may fill
                // failureText. A super admin's reset leaves failureText empty.
                if (resetSuccess)
                {
                    // We know the password was changed
                    if (SessionState.SelectedRole == UserRole.SuperAdmin)
                    {
                        successText = LocalizationHelper.GetStringResource("INFO_MESSAGE_39"); // The user's password has been reset. Click OK to continue
                    }
                    else
                    {
                        successText = LocalizationHelper.GetStringResource("INFO_MESSAGE_1"); // Thank you! Your password has been changed and you will be required to log in again
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the method returns false and the error is reported separately.
                // Finish then shows whatever failureText holds, which may be empty.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }

            return resetSuccess;
        }

        #endregion
    }
}
