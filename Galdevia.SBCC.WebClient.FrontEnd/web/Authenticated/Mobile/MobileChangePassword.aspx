<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.MobileChangePassword" MasterPageFile="~/MobileMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ChangePassword ID="ChangePassword1" runat="server" DisplayUserName="true" OnChangingPassword="ChangePassword1_OnChangingPassword" OnCancelButtonClick="ChangePassword1_OnCancelButtonClick"><ChangePasswordTemplate>
<asp:Label ID="LabelUsername" runat="server" AssociatedControlID="UserName"></asp:Label>
<asp:TextBox ID="UserName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtenderUsername" runat="server" TargetControlID="UserName"></ajaxToolkit:TextBoxWatermarkExtender>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorUsername" runat="server" ControlToValidate="UserName"></galdevia:MandatoryFieldValidator>
<asp:Label ID="LabelCurrentPassword" runat="server" AssociatedControlID="CurrentPassword"></asp:Label>
<asp:TextBox ID="CurrentPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelNewPassword" runat="server" AssociatedControlID="NewPassword"></asp:Label>
<asp:TextBox ID="NewPassword" runat="server" TextMode="Password"></asp:TextBox>
<ajaxToolkit:PasswordStrength ID="PasswordStrengthCtrl" runat="server" TargetControlID="NewPassword"></ajaxToolkit:PasswordStrength>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorNewPassword" runat="server" ControlToValidate="NewPassword"></galdevia:MandatoryFieldValidator>
<asp:Label ID="LabelConfirmNewPassword" runat="server" AssociatedControlID="ConfirmNewPassword"></asp:Label>
<asp:TextBox ID="ConfirmNewPassword" runat="server" TextMode="Password"></asp:TextBox>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorConfirmPassword" runat="server" ControlToValidate="ConfirmNewPassword"></galdevia:MandatoryFieldValidator>
<asp:CompareValidator ID="CompareValidatorConfirmPassword" runat="server" ControlToValidate="ConfirmNewPassword" ControlToCompare="NewPassword"></asp:CompareValidator>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Button ID="ButtonOK" runat="server" CommandName="ChangePassword"></asp:Button>
<asp:Button ID="ButtonCancel" runat="server" CommandName="Cancel" CausesValidation="false"></asp:Button>
<asp:Label ID="LabelSuccess" runat="server"></asp:Label>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
</ChangePasswordTemplate></asp:ChangePassword>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
