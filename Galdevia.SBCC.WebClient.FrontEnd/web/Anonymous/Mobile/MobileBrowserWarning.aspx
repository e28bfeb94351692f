<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.MobileBrowserWarning" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript" src="../../ParserErrorHandler.js"></script></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManagerMasterPage" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Image ID="Image2" runat="server"></asp:Image>
<asp:Label ID="ProductName" runat="server"></asp:Label>
<asp:Image ID="ImageStatus" runat="server"></asp:Image>
<asp:Label ID="LabelStatus" runat="server"></asp:Label>
<asp:Label ID="LabelSeparator" runat="server"></asp:Label>
<asp:Panel ID="PanelWarning" runat="server"></asp:Panel>
<asp:Label ID="LabelWarning" runat="server"></asp:Label>
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click"></asp:Button>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:Panel ID="PanelDynamic" runat="server"></asp:Panel>
</form>
</body>
</html>
