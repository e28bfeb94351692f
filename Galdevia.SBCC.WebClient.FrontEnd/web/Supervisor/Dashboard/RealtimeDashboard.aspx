<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.RealtimeDashboard" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManager1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanel3" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelAlarmsContent" runat="server"></asp:Panel>
<asp:Image ID="ImageAlarmQueue" runat="server"></asp:Image>
<asp:Image ID="ImageAlarmStatistic" runat="server"></asp:Image>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Panel ID="Panel1" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanelLargePane" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelLargePaneHeader" runat="server"></asp:Panel>
<asp:Panel ID="PanelLargePane" runat="server"></asp:Panel>
<asp:Panel ID="Panel2" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelSmallPaneTopHeader" runat="server"></asp:Panel>
<asp:Panel ID="PanelSmallPaneTop" runat="server"></asp:Panel>
<asp:Panel ID="Panel4" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel2" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelSmallPaneBottomHeader" runat="server"></asp:Panel>
<asp:Panel ID="PanelSmallPaneBottom" runat="server"></asp:Panel>
</asp:Content>
