<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.WallboardUserDetails" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManager1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:LinkButton ID="LinkSupervisorSummary" runat="server" OnClick="LinkSupervisorSummary_Click"></asp:LinkButton>
<asp:Panel ID="PanelUpdate" runat="server"></asp:Panel>
<asp:Label ID="UserNameLabel" runat="server"></asp:Label>
<asp:TextBox ID="UserName" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="UserNameRequired" runat="server" ControlToValidate="UserName"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkUserName" runat="server" TargetControlID="UserName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="PasswordLabel" runat="server"></asp:Label>
<asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox>
<ajaxToolkit:PasswordStrength ID="PasswordStrengthCtrl" runat="server" TargetControlID="Password"></ajaxToolkit:PasswordStrength>
<asp:Label ID="ConfirmPasswordLabel" runat="server"></asp:Label>
<asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="ConfirmPassword" ControlToCompare="Password"></asp:CompareValidator>
<asp:ValidationSummary ID="Summary1" runat="server"></asp:ValidationSummary>
<asp:Button ID="ButtonUpdate" runat="server" OnClick="ButtonUpdate_Click"></asp:Button>
<asp:Label ID="FailureText" runat="server"></asp:Label>
<asp:Label ID="SuccessText" runat="server"></asp:Label>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
