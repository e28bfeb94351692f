<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galdevia.SBCC.WebClient.FrontEnd.TestTickList" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<galdevia:TickListControl ID="TL1" runat="server"></galdevia:TickListControl>
<galdevia:TickListControl ID="TL2" runat="server"></galdevia:TickListControl>
</form>
</body>
</html>
