<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ForgotPassword" MasterPageFile="~/Anonymous/Anonymous.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:PasswordRecovery ID="PasswordRecovery1" runat="server" OnVerifyingUser="PasswordRecovery1_OnVerifyingUser"><UserNameTemplate>
<asp:Label ID="LabelEmailAddress" runat="server" AssociatedControlID="UserName"></asp:Label>
<asp:TextBox ID="UserName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender3" runat="server" TargetControlID="UserName"></ajaxToolkit:TextBoxWatermarkExtender>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="UserName"></galdevia:MandatoryFieldValidator>
<asp:RegularExpressionValidator ID="EmailExpressionValidator" runat="server" ControlToValidate="UserName"></asp:RegularExpressionValidator>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Button ID="ButtonOK" runat="server" CommandName="Submit"></asp:Button>
<asp:Button ID="ButtonCancel" runat="server" CausesValidation="false" OnClick="ButtonCancel_Click"></asp:Button>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Label ID="LabelSuccess" runat="server"></asp:Label>
</UserNameTemplate></asp:PasswordRecovery>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
