<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.Logon" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript" src="ParserErrorHandler.js"></script></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<div ID="content" runat="server"></div>
<asp:UpdatePanel ID="UpdatePanelPageContainer" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Image ID="ImageStatus" runat="server"></asp:Image>
<asp:Label ID="LabelStatus" runat="server"></asp:Label>
<asp:LinkButton ID="LinkForgotPassword" runat="server"></asp:LinkButton>
<asp:Image ID="ImageForgotPassword" runat="server"></asp:Image>
<asp:Label ID="LabelForgotPassword" runat="server"></asp:Label>
<asp:LinkButton ID="LinkHelp" runat="server"></asp:LinkButton>
<asp:Image ID="ImageHelp" runat="server"></asp:Image>
<asp:Label ID="LabelHelpText" runat="server"></asp:Label>
<asp:Label ID="LabelVersion" runat="server"></asp:Label>
<asp:Label ID="LabelVersionNumber" runat="server"></asp:Label>
<asp:LoginView ID="LoginViewControl" runat="server"><AnonymousTemplate>
<asp:Login ID="userLogonControl" runat="server" OnAuthenticate="LoginUser_Authenticate" OnLoggedIn="LoginUser_LoggedIn"><LayoutTemplate>
<asp:HyperLink ID="HyperLinkGaldevia" runat="server"></asp:HyperLink>
<asp:Label ID="LabelUserName" runat="server" AssociatedControlID="UserName"></asp:Label>
<asp:TextBox ID="UserName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkUserName" runat="server" TargetControlID="UserName"></ajaxToolkit:TextBoxWatermarkExtender>
<galdevia:MandatoryFieldValidator ID="UserNameRequiredValidator" runat="server" ControlToValidate="UserName" ValidationGroup="userLogonControl"></galdevia:MandatoryFieldValidator>
<asp:Label ID="LabelPassword" runat="server" AssociatedControlID="Password"></asp:Label>
<asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox>
<asp:TextBox ID="PasswordHash" runat="server" style="display:none"></asp:TextBox>
<asp:CheckBox ID="CheckBoxRemember" runat="server"></asp:CheckBox>
<asp:Label ID="LabelLanguage" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownLanguage_SelectedIndexChanged"></asp:DropDownList>
<asp:LinkButton ID="LinkChangeLanguage" runat="server"></asp:LinkButton>
<asp:Button ID="LoginButton" runat="server" CommandName="Login" ValidationGroup="userLogonControl"></asp:Button>
<asp:ValidationSummary ID="SummaryValidation" runat="server" ValidationGroup="userLogonControl"></asp:ValidationSummary>
<asp:TextBox ID="FailureText" runat="server" ReadOnly="true" Visible="false"></asp:TextBox>
<asp:TextBox ID="LogoffReason" runat="server" ReadOnly="true" Visible="false"></asp:TextBox>
<asp:TextBox ID="LabelMonitorAlarms" runat="server" ReadOnly="true" Visible="false"></asp:TextBox>
</LayoutTemplate></asp:Login>
</AnonymousTemplate></asp:LoginView>
<script type="text/javascript" src="SetHash.js"></script>
<asp:Label ID="LabelCopyRight" runat="server"></asp:Label>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:Panel ID="PanelDynamic" runat="server"></asp:Panel>
<asp:LinkButton ID="LinkMobileSite" runat="server" OnClick="LinkMobileSite_Click" Visible="false"></asp:LinkButton>
<asp:Label ID="LabelMobileSite" runat="server"></asp:Label>
</form>
</body>
</html>
