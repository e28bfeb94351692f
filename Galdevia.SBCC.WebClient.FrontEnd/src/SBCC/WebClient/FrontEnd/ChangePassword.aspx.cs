/*
 * Runs the change-password page around an ASP.NET ChangePassword control whose template holds
 * labels, validators, buttons and a password-strength extender. OnPreInit attaches Page_Init and
 * Page_Load. Page_Init sets the menu entry. Page_Load fills the templated controls' text from
 * localized resources on every request, and on the first request only it sets the strength hints
 * from PasswordPolicy, fills in the user name and focuses the new-password box. On submit, the
 * changing-password handler cancels the control's built-in change, checks the new password against
 * the policy, hashes both passwords into SecureStrings, calls WebController.ChangePassword and
 * reports the result through templated labels.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using System.Security;
using System.Security.Principal;

using SecurityCommon = Galdevia.SBCC.Security.SecurityCommon;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
  public partial class ChangePassword : BasePage
  {
    #region Protected Methods

    /// <summary>
    /// PreInit runs before Init and Load, so handlers attached here still fire for the current
    /// request.
    /// </summary>
    protected override void OnPreInit(EventArgs e)
    {
      base.OnPreInit(e);
      Init += new EventHandler(Page_Init);
      Load += new EventHandler(Page_Load);
    }

    protected void Page_Init(object sender, EventArgs e)
    {
      // Any failure is logged and passed to WebController.ReportError instead of escaping the
      // handler.
      try
      {
        this.SetMenuItem(LocalizationHelper.GetStringResource("CHANGE_PASSWORD"),null,false);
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
        // This runs before the IsPostBack check, so the localized texts are applied on postbacks
        // as well as on the first request.
        this.SetUpLocalisedStrings();
        if (!IsPostBack)
        {
          // FindControl on the template container returns null when the template has no control
          // with that ID, so each lookup here is null-checked and skipped rather than failing.
          PasswordStrength passwordStrength = ChangePassword1.ChangePasswordTemplateContainer.FindControl("PasswordStrengthCtrl") as PasswordStrength;
          if (passwordStrength != null)
          {
            Galdevia.SBCC.WebClient.BusinessLogic.PasswordPolicy passwordPolicy = new Galdevia.SBCC.WebClient.BusinessLogic.PasswordPolicy();

            // These values only shape the strength indicator; the policy is enforced again on the
            // server in ChangePassword1_OnChangingPassword.
            passwordStrength.PreferredPasswordLength = passwordPolicy.MinimumLength;
            passwordStrength.MinimumNumericCharacters = passwordPolicy.MinimumNumerics;
            passwordStrength.MinimumSymbolCharacters = passwordPolicy.MinimumSymbols;
            passwordStrength.RequiresUpperAndLowerCaseCharacters = passwordPolicy.RequireMixedCase;
            passwordStrength.MinimumLowerCaseCharacters = passwordPolicy.MinimumLowerCase;
            passwordStrength.MinimumUpperCaseCharacters = passwordPolicy.MinimumUpperCase;
          }

          // The user name comes from the signed-in identity and is left unset when there is no
          // User.
          if (User != null)
          {
            ChangePassword1.UserName = User.Identity.Name;
          }
          Control ctrl = ChangePassword1.ChangePasswordTemplateContainer.FindControl("NewPassword");
          if (ctrl != null)
          {
            Utility.SetFocusOnLoad(ctrl);
          }
        }
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        WebController.ReportError(ex);
      }
    }

    protected void ChangePassword1_OnChangingPassword(object sender, LoginCancelEventArgs e)
    {
      // Cancel is set before anything else, so the control's own password change never runs, even
      // when the try block throws; the only change made is the call through WebController.
      e.Cancel = true;
      try
      {
        
        Galdevia.SBCC.WebClient.BusinessLogic.PasswordPolicy passwordPolicy = new Galdevia.SBCC.WebClient.BusinessLogic.PasswordPolicy();

        // The server applies the policy check whatever the client-side indicator showed.
        if (passwordPolicy.DoesPasswordConform(this.ChangePassword1.NewPassword))
        {

          string errorMessage;
          // Each password is hashed with VerifyDataManager.HashData before it is wrapped, so
          // WebController receives hashed values and never the entered text.
          SecureString newPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(this.ChangePassword1.NewPassword));
          // The current password, hashed the same way, is checked by a log-on under the signed-in
          // identity before the change is made.
          SecureString currentPassword = SecurityCommon.CreateSecureString(VerifyDataManager.HashData(this.ChangePassword1.CurrentPassword));
          // errorMessage is read only when this call returns false.
          if (WebController.ChangePassword(newPassword, currentPassword, out errorMessage))
          {
            // On success the template shows the info message, disables OK so the same change is
            // not submitted again, and relabels Cancel as done, which still goes home through
            // ChangePassword1_OnCancelButtonClick.
            Label LabelSuccess = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelSuccess") as Label;
            if (LabelSuccess != null)
            {
              LabelSuccess.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_1");
            }
            Button ButtonOK = ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
            if (ButtonOK != null)
            {
              ButtonOK.Enabled = false;
            }   
            Button ButtonCancel = ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonCancel") as Button;
            if (ButtonCancel != null)
            {
              ButtonCancel.Text = LocalizationHelper.GetStringResource("DONE");
            }
          }
          else
          {
            // The failure text is the message WebController returned, shown as it is.
            Label LabelFailure = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
            if (LabelFailure != null)
            {
              LabelFailure.Text = errorMessage;
            }
          }
        }
        else
        {
          // For a nonconforming password the message joins a resource string, a separator and the
          // policy's own ToString text, so the user sees the rules that were not met.
          Label LabelFailure = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelFailure") as Label;
          if (LabelFailure != null)
          {
            LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_6")+".  "+ passwordPolicy.ToString();
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "ChangePassword failed", "Reason",
                                           "Invalid new password");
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
    /// Cancel, and Done after a successful change, both return to the home page.
    /// </summary>
    protected void ChangePassword1_OnCancelButtonClick(object sender, EventArgs e)
    {
      WebController.Home();
    }

    #endregion Protected Methods

    #region Public Properties

    /// <summary>
    /// Fixed help page identifier that this page reports through the BasePage override.
    /// </summary>
    public override int HelpPageID
    {
      get
      {
        return 12006;
      }
    }

    /// <summary>
    /// Tells BasePage that this page has a mobile variant.
    /// </summary>
    public override bool MobileVariantExists
    {
      get
      {
        return true;
      }
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Fills the template's labels, buttons, validators and watermark with localized text, looking
    /// each one up by ID and skipping any that is absent. Field labels get the SEPERATOR resource
    /// appended after the caption.
    /// </summary>
    private void SetUpLocalisedStrings()
    {
      Label LabelUsername = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelUsername") as Label;
      if (LabelUsername != null)
      {
        LabelUsername.Text = LocalizationHelper.GetStringResource("USERNAME") + LocalizationHelper.GetStringResource("SEPERATOR");
      }
      Button ButtonOK = ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonOK") as Button;
      if (ButtonOK != null)
      {
        ButtonOK.Text = LocalizationHelper.GetStringResource("OK");
      }
      Button ButtonCancel = ChangePassword1.ChangePasswordTemplateContainer.FindControl("ButtonCancel") as Button;
      if (ButtonCancel != null)
      {
        ButtonCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
      }
      // The validation summary header also ends with the separator resource, ahead of the listed
      // validator messages.
      ValidationSummary Summary = ChangePassword1.ChangePasswordTemplateContainer.FindControl("Summary") as ValidationSummary;
      if (Summary != null)
      {
        Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
      }
      CompareValidator CompareValidatorConfirmPassword = ChangePassword1.ChangePasswordTemplateContainer.FindControl("CompareValidatorConfirmPassword") as CompareValidator;
      if (CompareValidatorConfirmPassword != null)
      {
        CompareValidatorConfirmPassword.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_5");
      }
      Label LabelConfirmNewPassword = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelConfirmNewPassword") as Label;
      if (LabelConfirmNewPassword != null)
      {
        LabelConfirmNewPassword.Text = LocalizationHelper.GetStringResource("CONFIRM_NEW_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");         
      }
      MandatoryFieldValidator RequiredFieldValidatorNewPassword = ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorNewPassword") as MandatoryFieldValidator;
      if (RequiredFieldValidatorNewPassword != null)
      {
        RequiredFieldValidatorNewPassword.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_4");
      }
      MandatoryFieldValidator RequiredFieldValidatorConfirmPassword = ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorConfirmPassword") as MandatoryFieldValidator;
      if (RequiredFieldValidatorConfirmPassword != null)
      {
        RequiredFieldValidatorConfirmPassword.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_30");
      }
      Label LabelCurrentPassword = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelCurrentPassword") as Label;
      if (LabelCurrentPassword != null)
      {
        LabelCurrentPassword.Text = LocalizationHelper.GetStringResource("CURRENT_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
      }
      Label LabelNewPassword = ChangePassword1.ChangePasswordTemplateContainer.FindControl("LabelNewPassword") as Label;
      if (LabelNewPassword != null)
      {
        LabelNewPassword.Text = LocalizationHelper.GetStringResource("NEW_PASSWORD") + LocalizationHelper.GetStringResource("SEPERATOR");
      }
      // Sets the watermark for the user-name text box, which is skipped if the template has no
      // such extender.
      TextBoxWatermarkExtender txtBWatermarkUname = ChangePassword1.ChangePasswordTemplateContainer.FindControl("TextBoxWatermarkExtenderUsername") as TextBoxWatermarkExtender;
      if (txtBWatermarkUname != null)
        txtBWatermarkUname.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_1");
      MandatoryFieldValidator RequiredFieldValidatorUsername = ChangePassword1.ChangePasswordTemplateContainer.FindControl("RequiredFieldValidatorUsername") as MandatoryFieldValidator;
      if (RequiredFieldValidatorUsername != null)
      {
        RequiredFieldValidatorUsername.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_1");
      }
    }
    #endregion Private Methods
  }
}
