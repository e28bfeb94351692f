<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DebugRTCE" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="PanelError" runat="server"></asp:Panel>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Panel ID="PanelDebug" runat="server"></asp:Panel>
<asp:Panel ID="StatusPanel" runat="server"></asp:Panel>
<asp:Panel ID="LicensePanel" runat="server"></asp:Panel>
<asp:Panel ID="ConfigPanel" runat="server"></asp:Panel>
<asp:Panel ID="LastResetPanel" runat="server"></asp:Panel>
<asp:Button ID="ButtonReset" runat="server" OnClick="ButtonReset_Click"></asp:Button>
<asp:Panel ID="TimeOffsetPanel" runat="server"></asp:Panel>
<asp:Panel ID="StackPanel" runat="server"></asp:Panel>
<asp:Panel ID="DAPanel" runat="server"></asp:Panel>
</form>
</body>
</html>
