<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.Debug" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="PanelError" runat="server" Visible="false"><asp:Label ID="LabelFailure" runat="server"></asp:Label></asp:Panel>
<asp:Panel ID="PanelDebug" runat="server">
<asp:Panel ID="RSMPanel" runat="server"></asp:Panel>
<asp:Panel ID="RVPanel" runat="server"></asp:Panel>
<asp:Panel ID="DPPanel" runat="server"></asp:Panel>
<asp:Panel ID="RAMPanel" runat="server"></asp:Panel>
<asp:Panel ID="SVMPanel" runat="server"></asp:Panel>
<asp:Panel ID="VSPanel" runat="server"></asp:Panel>
<asp:Panel ID="SSMPanel" runat="server"></asp:Panel>
<asp:Panel ID="SSMSPanel" runat="server"></asp:Panel>
<asp:Panel ID="PPanel" runat="server"></asp:Panel>
<asp:Button ID="ButtonCollect" runat="server" OnClick="ButtonCollect_Click"></asp:Button>
<asp:Panel ID="ATPPanel" runat="server"></asp:Panel>
<asp:Panel ID="RSMTPanel" runat="server"></asp:Panel>
<asp:Panel ID="RSMBPanel" runat="server"></asp:Panel>
<asp:Button ID="ButtonClearRegistrations" runat="server" OnClick="ButtonClearRegistrations_Click"></asp:Button>
<asp:Panel ID="HRPanel" runat="server"></asp:Panel>
<asp:Button ID="ButtonDeleteScheduledTasks" runat="server" OnClick="ButtonDeleteScheduledTasks_Click"></asp:Button>
<asp:Panel ID="ERPanel" runat="server"></asp:Panel>
<asp:Panel ID="BCKPanel" runat="server"></asp:Panel>
<asp:Panel ID="ProxyPanel" runat="server"></asp:Panel>
<asp:Panel ID="CPanel" runat="server"></asp:Panel>
<asp:Button ID="ButtonClearCache" runat="server" OnClick="ButtonClearCache_Click"></asp:Button>
<asp:Panel ID="SPanel" runat="server"></asp:Panel>
</asp:Panel>
</form>
</body>
</html>
