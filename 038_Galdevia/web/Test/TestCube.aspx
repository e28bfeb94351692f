<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galdevia.SBCC.WebClient.FrontEnd.TestCube" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Image ID="imgCube" runat="server"></asp:Image>
<asp:Timer ID="tmrCube" runat="server" OnTick="tmrCube_Tick" Interval="60000" Enabled="false"></asp:Timer>
</form>
</body>
</html>
