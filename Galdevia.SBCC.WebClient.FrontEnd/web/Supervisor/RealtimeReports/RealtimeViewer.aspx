<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.RealtimeViewer" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManager1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelToolbar" runat="server"></asp:Panel>
<table ID="TableToolbar" runat="server"><tr><td></td></tr></table>
<asp:LinkButton ID="LinkPreviousView" runat="server" Visible="false" OnClick="LinkPreviousView_Click"></asp:LinkButton>
<asp:Label ID="LabelDivider3" runat="server" Visible="false"></asp:Label>
<asp:LinkButton ID="LinkNextView" runat="server" Visible="false" OnClick="LinkNextView_Click"></asp:LinkButton>
<asp:Panel ID="PanelSideBar" runat="server"></asp:Panel>
<ajaxToolkit:Accordion ID="AccordionMenu" runat="server"><Panes><ajaxToolkit:AccordionPane ID="AccordionPane2" runat="server"><Header></Header><Content><asp:Label ID="LabelAccordionQueues" runat="server"></asp:Label>
<asp:Panel ID="PanelHuntGroups" runat="server"></asp:Panel>
<asp:DataList ID="DataListHuntGroups" runat="server"><ItemTemplate><asp:Label ID="LabelHuntGroup" runat="server" Text='<%# Eval("Name") %>' /></ItemTemplate></asp:DataList>
<asp:Label ID="LabelSubTotal" runat="server"></asp:Label>
<asp:Label ID="LabelTotal" runat="server"></asp:Label></Content></ajaxToolkit:AccordionPane><ajaxToolkit:AccordionPane ID="AccordionPane3" runat="server"><Header></Header><Content><asp:Label ID="LabelAccordionQueueStatistics" runat="server"></asp:Label>
<asp:Panel ID="PanelHuntGroupStatistics" runat="server"></asp:Panel>
<asp:DataList ID="DataListHuntGroupStatistics" runat="server"><ItemTemplate><asp:Label ID="LabelStatisticName" runat="server" Text='<%# Eval("Name") %>' /><asp:Label ID="LabelStatisticId" runat="server" Visible="false" Text='<%# Eval("Id") %>' /></ItemTemplate></asp:DataList></Content></ajaxToolkit:AccordionPane><ajaxToolkit:AccordionPane ID="AccordionPane6" runat="server"><Header></Header><Content><asp:Label ID="LabelAgentStatistics" runat="server"></asp:Label>
<asp:Panel ID="PanelAgentStatistics" runat="server"></asp:Panel>
<asp:DataList ID="DataListAgentStatistics" runat="server"><ItemTemplate><asp:Label ID="LabelStatisticName" runat="server" Text='<%# Eval("Name") %>' /><asp:Label ID="LabelStatisticId" runat="server" Visible="false" Text='<%# Eval("Id") %>' /></ItemTemplate></asp:DataList></Content></ajaxToolkit:AccordionPane><ajaxToolkit:AccordionPane ID="AccordionPaneAlarms" runat="server"><Header></Header><Content><asp:Label ID="LabelAlarms" runat="server"></asp:Label>
<asp:Label ID="LabelAlarm0" runat="server"></asp:Label>
<asp:Label ID="LabelAlarm1" runat="server"></asp:Label>
<asp:Label ID="LabelAlarm2" runat="server"></asp:Label>
<asp:Label ID="LabelAlarm3" runat="server"></asp:Label>
<asp:Panel ID="PanelIcon" runat="server"></asp:Panel>
<asp:ImageButton ID="ImageToggleMenu" runat="server" OnClick="ImageToggleMenu_Click"></asp:ImageButton>
<asp:Panel ID="PanelViewer" runat="server"></asp:Panel>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Label ID="LabelRefresh" runat="server"></asp:Label>
<asp:Label ID="LabelPollFailure" runat="server"></asp:Label>
<asp:Panel ID="PanelViewerContent" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanelDragDrop" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:LinkButton ID="LinkDragDrop" runat="server" OnClick="LinkDragDrop_Click"></asp:LinkButton>
<asp:TextBox ID="TextBoxDragDropItem" runat="server"></asp:TextBox>
<asp:TextBox ID="TextBoxDragDropLocation" runat="server"></asp:TextBox>
<asp:Panel ID="PanelDynamicAudio" runat="server"></asp:Panel></Content></ajaxToolkit:AccordionPane></Panes></ajaxToolkit:Accordion>
</asp:Content>
