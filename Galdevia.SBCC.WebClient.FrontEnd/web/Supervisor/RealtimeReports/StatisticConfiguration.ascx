<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.StatisticConfiguration" %>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelConfigure" runat="server"></asp:Panel>
<asp:Panel ID="PanelEditDetails" runat="server"></asp:Panel>
<asp:Panel ID="PanelScope" runat="server" Visible="false"></asp:Panel>
<asp:CheckBox ID="CheckBoxInternal" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxExternal" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxOverflowed" runat="server" Visible="false"></asp:CheckBox>
<asp:Panel ID="PanelASA" runat="server" Visible="false"></asp:Panel>
<asp:Label ID="LabelAnswerThreshold" runat="server"></asp:Label>
<asp:TextBox ID="SliderASA" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderASA" runat="server" TargetControlID="SliderASA"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxASA" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="TextBoxASA"></ajaxToolkit:FilteredTextBoxExtender>
<asp:CompareValidator ID="CompareValidatorASA" runat="server" ControlToValidate="TextBoxASA"></asp:CompareValidator>
<asp:Label ID="LabelWarningASA" runat="server"></asp:Label>
<asp:Panel ID="PanelGOS" runat="server" Visible="false"></asp:Panel>
<asp:Label ID="LabelLostCallThreshold" runat="server"></asp:Label>
<asp:TextBox ID="SliderGOS" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderLost" runat="server" TargetControlID="SliderGOS"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxGOS" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds1" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="TextBoxGOS"></ajaxToolkit:FilteredTextBoxExtender>
<asp:CompareValidator ID="CompareValidatorGOS" runat="server" ControlToValidate="TextBoxGOS"></asp:CompareValidator>
<asp:Label ID="LabelWarningGOS" runat="server"></asp:Label>
<asp:Panel ID="PanelTalk" runat="server" Visible="false"></asp:Panel>
<asp:Label ID="LabelMinTalkThreshold" runat="server"></asp:Label>
<asp:TextBox ID="SliderMinTalk" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtender1" runat="server" TargetControlID="SliderMinTalk"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxMinTalk" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds4" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender7" runat="server" TargetControlID="TextBoxMinTalk"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Label ID="LabelMaxTalkThreshold" runat="server"></asp:Label>
<asp:TextBox ID="SliderMaxTalk" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtender2" runat="server" TargetControlID="SliderMaxTalk"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxMaxTalk" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds5" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender8" runat="server" TargetControlID="TextBoxMaxTalk"></ajaxToolkit:FilteredTextBoxExtender>
<asp:CompareValidator ID="CompareValidatorTalkThresholds" runat="server" ControlToValidate="TextBoxMaxTalk" Operator="DataTypeCheck" Type="Date"></asp:CompareValidator>
<asp:Label ID="LabelWarningTalkTime" runat="server"></asp:Label>
<asp:Panel ID="PanelAlarms" runat="server" Visible="false"></asp:Panel>
<asp:CheckBox ID="CheckBoxWarning" runat="server"></asp:CheckBox>
<asp:TextBox ID="SliderWarning" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderWarning" runat="server" TargetControlID="SliderWarning"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxWarning" runat="server"></asp:TextBox>
<asp:Label ID="LabelUnitsWarning" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="TextBoxWarning"></ajaxToolkit:FilteredTextBoxExtender>
<asp:CheckBox ID="CheckBoxCritical" runat="server"></asp:CheckBox>
<asp:TextBox ID="SliderCritical" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderCritical" runat="server" TargetControlID="SliderCritical"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxCritical" runat="server"></asp:TextBox>
<asp:Label ID="LabelUnitsCritical" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="TextBoxCritical"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Panel ID="PanelAgentStateAlarm" runat="server" Visible="false"></asp:Panel>
<asp:Label ID="LabelStateName" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListStateNames" runat="server"></asp:DropDownList>
<asp:CheckBox ID="CheckBoxStateThreshold" runat="server"></asp:CheckBox>
<asp:TextBox ID="SliderStateThreshold" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderStateThreshold" runat="server" TargetControlID="SliderStateThreshold"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxStateThreshold" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds2" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender5" runat="server" TargetControlID="TextBoxStateThreshold"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Label ID="LabelWarningAgentStateAlarms" runat="server"></asp:Label>
<asp:Panel ID="PanelHGStateAlarm" runat="server" Visible="false"></asp:Panel>
<asp:Label ID="LabelHGStateName" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListHGStateNames" runat="server"></asp:DropDownList>
<asp:CheckBox ID="CheckBoxHGStateThreshold" runat="server"></asp:CheckBox>
<asp:TextBox ID="SliderHGStateThreshold" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderHGStateThreshold" runat="server" TargetControlID="SliderHGStateThreshold"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxHGStateThreshold" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds3" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender6" runat="server" TargetControlID="TextBoxHGStateThreshold"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Label ID="LabelWarningQueueStateAlarms" runat="server"></asp:Label>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Button ID="ButtonConfigUpdate" runat="server" OnClick="ButtonConfigUpdate_Click"></asp:Button>
<asp:Button ID="ButtonConfigCancel" runat="server" OnClick="ButtonConfigCancel_Click"></asp:Button>
