<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DiagnosticSettings" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:LinkButton ID="LinkSummary" runat="server" OnClick="LinkSummary_Click"></asp:LinkButton>
<asp:Label ID="LabelWarning" runat="server"></asp:Label>
<asp:Panel ID="PanelAppDiagnostics" runat="server"></asp:Panel>
<asp:Label ID="LabelType" runat="server"></asp:Label>
<asp:CheckBox ID="CheckBoxDiagnosticsEnabled" runat="server"></asp:CheckBox>
<asp:DropDownList ID="DropDownDiagnosticCategory" runat="server"></asp:DropDownList>
<asp:Panel ID="PanelOtherAppDiagnostics" runat="server"></asp:Panel>
<asp:CheckBox ID="CheckBoxRTCEEnabled" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxDAEnabled" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxDebugPageEnabled" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxDebugPageRemoteEnabled" runat="server"></asp:CheckBox>
<asp:Panel ID="PanelRealtimeDiagnostics" runat="server"></asp:Panel>
<asp:CheckBox ID="CheckBoxDebugResponse" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxRealtimeFileEnabled" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxRealtimeUpdateOnly" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxSnapshotEnabled" runat="server"></asp:CheckBox>
<asp:Label ID="LabelRealtimeFilePath" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxRealtimeFilePath" runat="server"></asp:TextBox>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxRealtimeFilePath"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender2" runat="server" TargetControlID="TextBoxRealtimeFilePath"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:CheckBox ID="CheckBoxRealtimePerformanceDiagnosticsEnabled" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxSupervisorViewPerformanceDiagnosticsEnabled" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxSystemStatusPerformanceDiagnosticsEnabled" runat="server"></asp:CheckBox>
<asp:Panel ID="PanelDiagnosticReporting" runat="server"></asp:Panel>
<asp:Label ID="LabelClient" runat="server"></asp:Label>
<asp:CheckBox ID="CheckBoxReportRichError" runat="server"></asp:CheckBox>
<asp:DropDownList ID="DropDownReportClientScript" runat="server"></asp:DropDownList>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Button ID="ButtonUpdatePreferences" runat="server" OnClick="ButtonUpdatePreferences_Click"></asp:Button>
</asp:Content>
