<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.RealtimeWallboard" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title>
<script type="text/javascript" src="../../ParserErrorHandler.js"></script></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:Panel ID="PanelWallHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelTitle" runat="server"></asp:Label>
<table><tr><td ID="CellLogoff" runat="server"></td></tr></table>
<asp:LinkButton ID="ButtonLogoff" runat="server"></asp:LinkButton>
<asp:Image ID="ImageLogoff" runat="server"></asp:Image>
<asp:Label ID="LabelLogoffText" runat="server"></asp:Label>
<table><tr><td ID="CellHelp" runat="server"></td></tr></table>
<asp:LinkButton ID="ButtonHelp" runat="server"></asp:LinkButton>
<asp:Image ID="Image1" runat="server"></asp:Image>
<asp:Label ID="LabelHelpText" runat="server"></asp:Label>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Panel ID="PanelWallboardContent" runat="server"></asp:Panel>
</form>
</body>
</html>
