<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.GraphViewer" %>
<%@ Register TagPrefix="uc" TagName="RealtimeGraph" Src="~/Supervisor/RealtimeGraphs/RealtimeGraph.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript" src="../../ParserErrorHandler.js"></script></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:Panel ID="PanelGraphHeader" runat="server"></asp:Panel>
<asp:LinkButton ID="LinkHelp" runat="server"></asp:LinkButton>
<asp:Label ID="LabelHelpText" runat="server"></asp:Label>
<uc:RealtimeGraph ID="RealtimeGraph1" runat="server"></uc:RealtimeGraph>
</form>
</body>
</html>
