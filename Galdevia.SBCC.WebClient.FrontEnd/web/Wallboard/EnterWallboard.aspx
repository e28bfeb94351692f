<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.EnterWallboard" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title></title></head>
<body>
<form id="form2" runat="server">
<ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server"></ajaxToolkit:ToolkitScriptManager>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Silverlight ID="Xaml1" runat="server"></asp:Silverlight>
</form>
</body>
</html>
