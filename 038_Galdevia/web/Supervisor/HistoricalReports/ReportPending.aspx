<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ReportPending" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript" src="../../ParserErrorHandler.js"></script></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<div ID="content" runat="server"></div>
<asp:Panel ID="PanelMain" runat="server"></asp:Panel>
<asp:Label ID="LabelPending" runat="server"></asp:Label>
<asp:Label ID="LabelRecall" runat="server"></asp:Label>
<asp:Label ID="LabelCancelled" runat="server"></asp:Label>
<asp:LinkButton ID="LinkCancel" runat="server"></asp:LinkButton>
<asp:Image ID="ImageSpinner" runat="server"></asp:Image>
<asp:LinkButton ID="LinkViewer" runat="server" OnClick="LinkViewer_Click"></asp:LinkButton>
</form>
</body>
</html>
