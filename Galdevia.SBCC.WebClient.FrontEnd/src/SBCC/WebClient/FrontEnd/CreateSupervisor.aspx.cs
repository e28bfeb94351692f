/*
 * Runs a multi-step wizard page that creates a supervisor account. On every load it sets the
 * localized texts and rebuilds a configurable number of view-name text boxes. On the first request
 * only, it also sets up the password strength control from the password policy and fills the hunt
 * group list. Leaving step 0, by Next or by the sidebar, checks the password and username and
 * keeps a hash of the password in session state. Finish reads that hash back, collects the other
 * fields, the selected hunt groups, the view names and the archive length, and asks WebController
 * to create the supervisor; the view limit is read once from configuration and shared by
 * PopulateViews and UpdateViews.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.Controls;

using AjaxControlToolkit;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CreateSupervisor : BasePage
    {        
        /// <summary>
        /// Fallback count of view slots, used when the setting is absent or cannot be parsed.
        /// </summary>
        private const int m_defaultMaxViewsPerSupervisor = 3;

        /// <summary>
        /// Number of view-name boxes built on each request and read back on finish; it is set only
        /// in the static constructor, so it stays fixed for the life of the application domain.
        /// </summary>
        private static readonly long m_maxViewsPerSupervisor;
        /// <summary>
        /// A hunt group whose name equals this text exactly (a case-sensitive comparison) is left
        /// out of the selectable list.
        /// </summary>
        public const string HuntGroupHideName = "Non Hunt Group";
        public const string AgentHideName = "Non Agent";
    
        #region Cosntructor

        /// <summary>
        /// Runs once, before the page type is first used. The default is assigned before the try,
        /// so a missing setting leaves 3, and a value that int.Parse rejects, such as "three",
        /// throws, is logged and reported, and also leaves 3.
        /// </summary>
        static CreateSupervisor()
        {                        
            m_maxViewsPerSupervisor = m_defaultMaxViewsPerSupervisor;
            try
            {            
                if (System.Configuration.ConfigurationManager.AppSettings["922086CA-0111-45c5-A5F3-C7C0E00199E4"] != null)
                {
                    m_maxViewsPerSupervisor = int.Parse(System.Configuration.ConfigurationManager.AppSettings["922086CA-0111-45c5-A5F3-C7C0E00199E4"]);
                }
            }
            catch (Exception ex)
            {            
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The Init and Load handlers are attached in PreInit, which runs before Init, so both
        /// still fire during this same request.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            this.Init += new EventHandler(Page_Init);
            this.Load += new EventHandler(Page_Load);         
        }

        /// <summary>
        /// Passes the localized header text to SetMenuItem; any exception is logged and reported
        /// rather than rethrown.
        /// </summary>
        protected void Page_Init( object sender, EventArgs e )
        {
            try
            {
                SetMenuItem(LocalizationHelper.GetStringResource("HEADER_TEXT_66"), null, false);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void Page_Load( object sender, EventArgs e )
        {
            try
            {
                SetUpLocalisedStrings();
                // Runs on every request, postbacks included, because dynamically added controls
                // must be recreated with the same IDs before their posted values and view state
                // can be restored; UpdateViews relies on finding these boxes at Finish.
                PopulateViews();

                // The hunt group items and archive fields are set only on the first request and
                // keep their state across postbacks through view state; rebuilding them here would
                // also discard the user's selections.
                if (! IsPostBack)
                {            
                    PasswordPolicy policy = new PasswordPolicy();

                    // Copies the server-side policy into the client strength indicator, so its
                    // hints match what DoesPasswordConform enforces later.
                    PasswordStrengthCtrl.PreferredPasswordLength = policy.MinimumLength;
                    PasswordStrengthCtrl.MinimumNumericCharacters = policy.MinimumNumerics;
                    PasswordStrengthCtrl.MinimumSymbolCharacters = policy.MinimumSymbols;
                    PasswordStrengthCtrl.RequiresUpperAndLowerCaseCharacters = policy.RequireMixedCase;
                    PasswordStrengthCtrl.MinimumLowerCaseCharacters = policy.MinimumLowerCase;
                    PasswordStrengthCtrl.MinimumUpperCaseCharacters = policy.MinimumUpperCase;

                    PopulateHuntGroupsTrunkGroups();

                    // The default archive is one month, which UpdateArchive turns into 31 days.
                    txtArchive.Text = "1";
                    rbMonthlyArchive.Checked = true;

                    Utility.SetFocusOnLoad(UserName);

                    // Registers the script once, wrapped in script tags because the last argument
                    // is true. It hooks BeginRequestHandler and EndRequestHandler into the
                    // partial-postback request manager and declares two globals for them; the null
                    // check skips the hookup when no request manager exists.
                    ClientScript.RegisterStartupScript(this.GetType(), "MaintainScroll",
                                      @"
                                      var m_yPosHG, m_yPosTG;
                                      var prm = Sys.WebForms.PageRequestManager.getInstance();
                                      if (null != prm)
                                      {
                                            prm.add_beginRequest(BeginRequestHandler);
                                            prm.add_endRequest(EndRequestHandler);
                                      }", true); 
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Runs only the validators in group "Step" plus the current index; for example, leaving
        /// index 2 runs "Step2", which includes the view-name validators made in PopulateViews.
        /// Setting e.Cancel keeps the wizard on the current step.
        /// </summary>
        protected void WizardCtrl_NextButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                this.Page.Validate("Step" + e.CurrentStepIndex);

                if (!this.Page.IsValid)
                {
                    e.Cancel = true;
                }
                else
                {
                    switch (e.CurrentStepIndex)
                    {
                        // For the account step, the password policy is checked first and the
                        // username second. The first failure cancels navigation, shows a message
                        // and breaks out of the switch, so no hash is stored.
                        case 0:

                            PasswordPolicy policy = new PasswordPolicy();

                            if (!policy.DoesPasswordConform(Password.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + policy.ToString();
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed", "Username", UserName.Text, "Reason", "Invalid new password");
                                break;
                            }

                            // Rejects a username with leading or trailing whitespace: " bob" trims
                            // to "bob", which differs from the input, so it fails, while inner
                            // spaces pass.
                            if (!UserName.Text.Trim().Equals(UserName.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_51");
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed", "Username", UserName.Text, "Reason", "Invalid username");
                                break;
                            }

                            // The hash is kept in session so Finish can read it after the user has
                            // moved through later steps; each successful pass over step 0
                            // overwrites the previous value.
                            SecureString secPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(Password.Text));                            
                            SessionState.TemporaryPasswordHash = secPassword;

                            break;

                        default:
                            break;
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
        /// Validates the final step's group, then builds the Supervisor from the controls of all
        /// wizard steps, which are still present on this postback.
        /// </summary>
        protected void WizardCtrl_FinishButtonClick(object sender, WizardNavigationEventArgs e)
        {            
            try
            {
                this.Page.Validate("Step" + e.CurrentStepIndex);

                if (!this.Page.IsValid)
                {
                    e.Cancel = true;                    
                }
                else
                {                    
                    // Recovers the string stored at step 0, so the value given to Password is the
                    // output of VerifyDataManager.HashData rather than the typed text.
                    String password = SecurityCommon.RecoverSecureString((SecureString)SessionState.TemporaryPasswordHash);
                                                            
                    Supervisor supervisorObj = new Supervisor();
                    supervisorObj.Username = UserName.Text;                
                    supervisorObj.Password = password;
                    supervisorObj.FullName = FullName.Text;                
                    supervisorObj.Email = Email.Text;                
                    supervisorObj.Extension = Extension.Text;
                    supervisorObj.SelfAdministrateViews = SelfAdmin.Checked;
                    supervisorObj.ResetStatistics = ResetStatistics.Checked;
                    // New accounts from this page always get the supervisor role and are always
                    // created enabled.
                    supervisorObj.UserRole = UserRole.Supervisor;                

                    supervisorObj.Enabled = true;  
                
                    supervisorObj.Audio = CheckBoxAudio.Checked;
                    supervisorObj.HelpTooltips = CheckBoxTooltips.Checked;
                    supervisorObj.HighlightStatistics = CheckBoxHighlight.Checked;
                    supervisorObj.ForceAgentState = ForceAgentState.Checked;
                    supervisorObj.OpenReportsInNewWindow = CheckBoxReportNewWindow.Checked;
                    supervisorObj.ShowLoggedOffAgents = CheckBoxShowLoggedOff.Checked;                    

                    // Item values were written from HuntGroupId.ToString() in
                    // PopulateHuntGroupsTrunkGroups, so int.Parse turns each selected item back
                    // into its id.
                    List<int> huntGroupIds = new List<int>();
                    foreach (ListItem huntGroupItem in this.HuntGroups.Items)
                    {
                        if (huntGroupItem.Selected == true)
                        {
                            huntGroupIds.Add(int.Parse(huntGroupItem.Value));
                        }     
                    }                                                                  
                    List<int> trunkGroupIds = new List<int>();
                    
                    // View names come back in slot order, one for each text box found.
                    List<string> viewNames = UpdateViews();
                    supervisorObj.RecentReportsArchiveDays = UpdateArchive();
                    String msg;

                    // On failure, msg carries the reason, which is shown in FailureText, and the
                    // user stays on the page.
                    if (WebController.CreateSupervisor(supervisorObj, trunkGroupIds, huntGroupIds, viewNames, out msg))
                    {                                                            
                        // Only on success redirect to the Supervisor summary screen
                        WebController.RenderSupervisorSummary();
                    }
                    else
                    {
                        FailureText.Text = msg;
                    }
                    // After the call, whether or not creation succeeded, the recovered string is
                    // cleared and the object's reference to it is dropped.
                    SecurityCommon.SecureClearString(password);
                    supervisorObj.Password = null;
                }
            }
            catch (Exception ex)
            {
                // ASP.NET raises ThreadAbortException when a response is ended, as by a redirect,
                // so that exception is not logged as an error; it is still passed to ReportError.
                if (! (ex is System.Threading.ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                }

                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Repeats the Next handler's checks, so leaving step 0 through the sidebar runs the same
        /// password and username checks and stores the hash the same way.
        /// </summary>
        protected void WizardCtrl_SideBarButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                this.Page.Validate("Step" + e.CurrentStepIndex);

                if (!this.Page.IsValid)
                {
                    e.Cancel = true;
                }
                else
                {
                    switch (e.CurrentStepIndex)
                    {
                        case 0:

                            PasswordPolicy policy = new PasswordPolicy();

                            if (!policy.DoesPasswordConform(Password.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_9") + ". " + policy.ToString();
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed", "Username", UserName.Text, "Reason", "Invalid new password");
                                break;
                            }

                            if (!UserName.Text.Trim().Equals(UserName.Text))
                            {
                                e.Cancel = true;
                                FailureText.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_51");
                                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateSupervisor failed", "Username", UserName.Text, "Reason", "Invalid username");
                                break;
                            }

                            SecureString secPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(Password.Text));                            
                            SessionState.TemporaryPasswordHash = secPassword;

                            break;

                        default:
                            break;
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
        /// Leaves the wizard for the supervisor summary without saving anything and without running
        /// validation.
        /// </summary>
        protected void WizardCtrl_CancelButtonClick(object sender, EventArgs e)
        {
            WebController.RenderSupervisorSummary();
        }

        protected void LinkSupervisorSummary_Click( object sender, EventArgs e )
        {
            WebController.RenderSupervisorSummary();
        }

        /// <summary>
        /// Marks every listed hunt group as selected; the list holds only the groups that were not
        /// hidden, so the hidden group stays out.
        /// </summary>
        protected void LinkHuntGroupsAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListItem huntGroupItem in this.HuntGroups.Items)
                {
                    //select all hunt groups
                    huntGroupItem.Selected = true;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the list once, with each shown group preselected, so by default the new supervisor
        /// is assigned every listed hunt group.
        /// </summary>
        private void PopulateHuntGroupsTrunkGroups()
        {        
            var huntGroups = WebController.ListAllHuntGroups(false);

            foreach (var group in huntGroups)
            {
                if (!group.Name.Equals(HuntGroupHideName))
                {
                    ListItem item = new ListItem();
                    item.Text = group.Name;
                    item.Value = group.HuntGroupId.ToString();
                    item.Selected = true;

                    HuntGroups.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// For each view slot it adds a spacer, a text box, a star label, a validator and a line
        /// break, with IDs ending in the slot index. With the default limit of 3, it builds
        /// TextBoxViewName0 to TextBoxViewName2, whose default texts are the VIEW resource followed
        /// by 1, 2 and 3.
        /// </summary>
        private void PopulateViews()
        {
            for (int i = 0; i < m_maxViewsPerSupervisor; i++)
            {
                PanelViews.Controls.Add(new LiteralControl("&nbsp;&nbsp;"));
                                                
                // create view text box                
                TextBox tb = new TextBox();
                tb.ID = "TextBoxViewName" + i.ToString();
                tb.MaxLength = 50;
                tb.Width = Unit.Pixel(180);
                tb.Text = LocalizationHelper.GetStringResource("VIEW") + " " + (i+1).ToString();
                PanelViews.Controls.Add(tb);

                Label lbl = new Label();
                lbl.ID = "LabelViewNameStar" + i.ToString();
                lbl.Text = "*";
                PanelViews.Controls.Add(lbl);

                MandatoryFieldValidator valTb = new MandatoryFieldValidator();  
                valTb.ID = "RequiredValidatorViewName" + i.ToString();
                valTb.ControlToValidate = tb.ID;
                // The validator hides the star once its box is valid; Display None means the error
                // message appears only in a validation summary.
                valTb.ControlToHideIfValid = lbl.ID;                
	            valTb.Display = ValidatorDisplay.None;
                valTb.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_41");
                // Group "Step2" ties these checks to leaving wizard step index 2 in the Next
                // handler.
                valTb.ValidationGroup = "Step2";
                valTb.EnableClientScript = true;
                valTb.SetFocusOnError = true;
                PanelViews.Controls.Add(valTb);

                PanelViews.Controls.Add(new LiteralControl("<br/>"));
             }
        }

        /// <summary>
        /// Finds the boxes by the same IDs that PopulateViews used. A box that is not found is
        /// skipped, so the list can hold fewer than m_maxViewsPerSupervisor names, and names are
        /// returned untrimmed.
        /// </summary>
        private List<String> UpdateViews()
        {
            List<String> viewNames = new List<string>();  

            for (int i = 0; i < m_maxViewsPerSupervisor; i++)
            {
                TextBox tb = PanelViews.FindControl("TextBoxViewName" + i.ToString()) as TextBox;
                if (tb != null)
                {                                      
                    viewNames.Add(tb.Text);
                }    
            }

            return viewNames;
        }

        /// <summary>
        /// Turns a count plus a unit into days: monthly multiplies by 31, weekly by 7, and anything
        /// else is taken as daily. For example, 2 weekly gives 14 and 2 monthly gives 62.
        /// Non-numeric text makes int.Parse throw, which the Finish handler's catch logs and
        /// reports.
        /// </summary>
        private int UpdateArchive()
        {
            int days = int.Parse(txtArchive.Text);
            if (rbMonthlyArchive.Checked)
                days = days * 31;
            else if (rbWeeklyArchive.Checked)
                days = days * 7;
            return days;
        }

        /// <summary>
        /// Sets all fixed interface text from localized resources on every load; labels that
        /// introduce a field get the SEPERATOR resource appended.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            WizardCtrl.StepNextButtonText = LocalizationHelper.GetStringResource("NEXT");
            WizardCtrl.StartNextButtonText = LocalizationHelper.GetStringResource("NEXT");
            WizardCtrl.CancelButtonText = LocalizationHelper.GetStringResource("CANCEL");
            WizardCtrl.StepPreviousButtonText = LocalizationHelper.GetStringResource("PREVIOUS");
            WizardCtrl.FinishPreviousButtonText = LocalizationHelper.GetStringResource("PREVIOUS");
            WizardCtrl.FinishCompleteButtonText = LocalizationHelper.GetStringResource("FINISH");

            LinkSupervisorSummary.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_32");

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
            PasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_10");
            ConfirmPasswordRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_29");
            EmailRequired.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_2");
            RequiredFieldValidator2.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_8");
            RequiredFieldValidator3.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_9");
            EmailExpressionValidator.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_3");
            // The email format check uses the shared expression from Global.
            EmailExpressionValidator.ValidationExpression = Global.EmailRegularExpression;

            CompareValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_16");

            Summary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            WizardStep1.Title = LocalizationHelper.GetStringResource("ACCOUNT");

            WizardStep2.Title = LocalizationHelper.GetStringResource("QUEUES");            

            WizardStep4.Title = LocalizationHelper.GetStringResource("VIEWS");

            WizardStep5.Title = LocalizationHelper.GetStringResource("HISTORICAL");

            LinkHuntGroupsAll.Text = LocalizationHelper.GetStringResource("SELECT_ALL");

            LabelViews.Text = LocalizationHelper.GetStringResource("VIEWS") + LocalizationHelper.GetStringResource("SEPERATOR");

            ValidationSummary2.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            LabelAudio.Text = LocalizationHelper.GetStringResource("AUDIO_ENABLED");
            LabelTooltips.Text = LocalizationHelper.GetStringResource("TOOLTIPS_ENABLED");
            LabelHighlight.Text = LocalizationHelper.GetStringResource("HIGHLIGHT_ENABLED");
            LabelForceAgentState.Text = LocalizationHelper.GetStringResource("FORCE_AGENTSTATE");

            RangeValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_47");
            TextBoxWatermarkExtender5.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_2");
            LabelDailyArchive.Text = LocalizationHelper.GetStringResource("DAILY");
            LabelWeeklyArchive.Text = LocalizationHelper.GetStringResource("WEEKLY");
            LabelMonthlyArchive.Text = LocalizationHelper.GetStringResource("MONTHLY");
            LabelArchive.Text = LocalizationHelper.GetStringResource("REPORTS_ARCHIVE") + LocalizationHelper.GetStringResource("SEPERATOR");
            RequiredFieldValidator4.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_18");

            LabelShowLoggedOff.Text = LocalizationHelper.GetStringResource("SHOW_LOGGED_OFF_AGENTS");

            LabelReportNewWindow.Text = LocalizationHelper.GetStringResource("OPEN_REPORT_NEW_WINDOW");
        }
        #endregion

        #region Overriden Attributes
        /// <summary>
        /// Fixed help page identifier that this page reports through the base page's overridable
        /// property.
        /// </summary>
        public override int HelpPageID
        {
            get
            {
                return 12015;
            }
        }
        #endregion
    }
}
