<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.StatisticsTable" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelRefresh" runat="server"></asp:Label>
<asp:Label ID="LabelPollFailure" runat="server"></asp:Label>
<asp:LinkButton ID="LinkViewToggle" runat="server" OnClick="LinkViewToggle_Click"></asp:LinkButton>
<asp:Panel ID="PanelTableContent" runat="server"></asp:Panel>
