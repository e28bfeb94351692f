<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.StatisticViewer" %>
<asp:UpdatePanel ID="UpdatePanelViewer" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanelFailure" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:UpdatePanel ID="UpdatePanelViewerMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelMainGrid" runat="server"></asp:Panel>
<asp:GridView ID="MainGridView" runat="server" AutoGenerateColumns="false" OnRowCreated="MainGridView_RowCreated" OnRowDataBound="MainGridView_RowDataBound"></asp:GridView>
<asp:Panel ID="PanelDynamicMain" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanelViewerAgents" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelAgentGrid" runat="server"></asp:Panel>
<asp:GridView ID="AgentGridView" runat="server" AutoGenerateColumns="false" OnRowCreated="AgentGridView_RowCreated" OnRowDataBound="AgentGridView_RowDataBound"></asp:GridView>
<asp:Panel ID="PanelDynamicAgents" runat="server"></asp:Panel>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtenderStatistics" runat="server" TargetControlID="UpdateProgressStatistics"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgressStatistics" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="UpdatePanelSelect" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:LinkButton ID="LinkMainSelect" runat="server" OnClick="LinkMainSelect_Click"></asp:LinkButton>
<asp:TextBox ID="TextBoxSelectedItem" runat="server"></asp:TextBox>
