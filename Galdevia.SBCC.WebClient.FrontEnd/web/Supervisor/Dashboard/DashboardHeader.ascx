<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DashboardHeader" %>
<asp:Panel ID="PanelHeader" runat="server"></asp:Panel>
<asp:Image ID="ImagePaneType" runat="server"></asp:Image>
<asp:Label ID="LabelPaneType" runat="server"></asp:Label>
<asp:Image ID="ImageCurrentStatistic" runat="server"></asp:Image>
<asp:Label ID="LabelCurrentStatistic" runat="server"></asp:Label>
<asp:Image ID="ImageStatistic" runat="server"></asp:Image>
<asp:Label ID="LabelStatistic" runat="server"></asp:Label>
<asp:Image ID="ImageQueue" runat="server"></asp:Image>
<asp:Label ID="LabelQueue" runat="server"></asp:Label>
<asp:Image ID="ImageTimePeriod" runat="server"></asp:Image>
<asp:Label ID="LabelTimePeriod" runat="server"></asp:Label>
<asp:Panel ID="PanelDynamic" runat="server"></asp:Panel>
