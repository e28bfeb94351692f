<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.MobileRealtimeDashboard" MasterPageFile="~/MobileMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanelGoal" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelGoal" runat="server"></asp:Panel>
<asp:Image ID="ImageGoalQueue" runat="server"></asp:Image>
<asp:Label ID="LabelGoalQueue" runat="server"></asp:Label>
<asp:Image ID="ImageGoalStatistic" runat="server"></asp:Image>
<asp:Label ID="LabelGoalStatistic" runat="server"></asp:Label>
<asp:Label ID="LabelGoalValue" runat="server"></asp:Label>
<asp:Image ID="ImageGoalAlarm" runat="server"></asp:Image>
<asp:Label ID="LabelGoalAlarm" runat="server"></asp:Label>
<asp:Panel ID="PanelDynamicGoal" runat="server"></asp:Panel>
<asp:Panel ID="PanelAlarmGoal" runat="server"></asp:Panel>
<asp:TextBox ID="AlarmSliderValue" runat="server" OnTextChanged="AlarmSliderValue_Changed"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderAlarmValue" runat="server" TargetControlID="AlarmValue"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="AlarmValue" runat="server" AutoPostBack="true" OnTextChanged="AlarmValue_Changed"></asp:TextBox>
<asp:UpdatePanel ID="UpdatePanel3" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelAlarmsContent" runat="server"></asp:Panel>
<asp:Image ID="ImageAlarmQueue" runat="server"></asp:Image>
<asp:Image ID="ImageAlarmStatistic" runat="server"></asp:Image>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Panel ID="Panel2" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelSmallPaneTopHeader" runat="server"></asp:Panel>
<asp:Panel ID="PanelSmallPaneTop" runat="server"></asp:Panel>
</asp:Content>
