<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CreateAdmin" MasterPageFile="~/Anonymous/Anonymous.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelCreate" runat="server">
<asp:Label ID="UserNameLabel" runat="server"></asp:Label>
<asp:TextBox ID="UserName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkUserName" runat="server" TargetControlID="UserName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName"></galdevia:MandatoryFieldValidator>
<asp:Label ID="PasswordLabel" runat="server"></asp:Label>
<asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelStar2" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="PasswordRequired" runat="server" ControlToValidate="Password"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:PasswordStrength ID="PasswordStrengthCtrl" runat="server" TargetControlID="Password"></ajaxToolkit:PasswordStrength>
<asp:Label ID="ConfirmPasswordLabel" runat="server"></asp:Label>
<asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelStar3" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="ConfirmPasswordRequired" runat="server" ControlToValidate="ConfirmPassword"></galdevia:MandatoryFieldValidator>
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="ConfirmPassword" ControlToCompare="Password"></asp:CompareValidator>
<asp:Label ID="LabelFullName" runat="server"></asp:Label>
<asp:TextBox ID="FullName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender3" runat="server" TargetControlID="FullName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelStar4" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="FullName"></galdevia:MandatoryFieldValidator>
<asp:Label ID="LabelExtension" runat="server"></asp:Label>
<asp:TextBox ID="Extension" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender2" runat="server" TargetControlID="Extension"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelStar5" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Extension"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="Extension"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Label ID="EmailLabel" runat="server"></asp:Label>
<asp:TextBox ID="Email" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender4" runat="server" TargetControlID="Email"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelStar6" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="EmailRequired" runat="server" ControlToValidate="Email"></galdevia:MandatoryFieldValidator>
<asp:RegularExpressionValidator ID="EmailExpressionValidator" runat="server" ControlToValidate="Email" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
<asp:ValidationSummary ID="Summary1" runat="server"></asp:ValidationSummary>
<asp:Button ID="ButtonCreate" runat="server" OnClick="ButtonCreate_Click"></asp:Button>
</asp:Panel>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
