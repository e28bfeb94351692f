<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DiagnosticSummary" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:LinkButton ID="LinkButtonAdvanced" runat="server" OnClick="LinkButtonAdvanced_Click"></asp:LinkButton>
<asp:LinkButton ID="LinkButtonBasic" runat="server" OnClick="LinkButtonBasic_Click"></asp:LinkButton>
<asp:Label ID="LabelInstructionsHeader" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxInformation" runat="server"></asp:TextBox>
<asp:Panel ID="PanelDiagnosticTraceConfiguration" runat="server"></asp:Panel>
<asp:Panel ID="Panel2" runat="server"></asp:Panel>
<asp:CheckBox ID="critCheckBox" runat="server" Checked="true" />
<asp:CheckBox ID="errCheckBox" runat="server" Checked="true" />
<asp:CheckBox ID="warCheckBox" runat="server" Checked="true" />
<asp:CheckBox ID="infoCheckBox" runat="server" Checked="true" />
<asp:CheckBox ID="verbCheckBox" runat="server"></asp:CheckBox>
<asp:Label ID="LabelSourceName" runat="server"></asp:Label>
<asp:Label ID="LabelQuantity" runat="server"></asp:Label>
<asp:DropDownList ID="traceSourceList" runat="server" DataSourceID="TraceSourceODS"></asp:DropDownList>
<asp:ObjectDataSource ID="TraceSourceODS" runat="server" TypeName="Galdevia.SBCC.WebClient.FrontEnd.TracePresentationManager" SelectMethod="GetTraceSources"></asp:ObjectDataSource>
<asp:TextBox ID="TextBoxQuantity" runat="server" Text="100"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="TextBoxQuantity"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="TextBoxQuantity"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="UpDownPriority" runat="server" TargetControlID="TextBoxQuantity"></ajaxToolkit:NumericUpDownExtender>
<table><tr ID="AdvancedScreenDivider" runat="server"><td></td></tr></table>
<asp:Panel ID="PanelAdvanced" runat="server"></asp:Panel>
<asp:Label ID="LabelMachine" runat="server"></asp:Label>
<asp:Label ID="LabelActivityName" runat="server"></asp:Label>
<asp:Label ID="LabelSearch" runat="server"></asp:Label>
<asp:DropDownList ID="machineNameList" runat="server" DataSourceID="TraceMachineNameODS"></asp:DropDownList>
<asp:ObjectDataSource ID="TraceMachineNameODS" runat="server" TypeName="Galdevia.SBCC.WebClient.FrontEnd.TracePresentationManager" SelectMethod="GetTraceMachineNames"></asp:ObjectDataSource>
<asp:DropDownList ID="activityNameList" runat="server" DataSourceID="TraceActivityNameODS"></asp:DropDownList>
<asp:ObjectDataSource ID="TraceActivityNameODS" runat="server" TypeName="Galdevia.SBCC.WebClient.FrontEnd.TracePresentationManager" SelectMethod="GetTraceActivityNames"></asp:ObjectDataSource>
<asp:TextBox ID="TextBoxSearch" runat="server"></asp:TextBox>
<asp:Button ID="UpdateButton" runat="server" OnClick="UpdateButton_Click"></asp:Button>
<asp:Panel ID="PanelDiagnosticTraceEntries" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:GridView ID="SimpleTraceGrid" runat="server" AutoGenerateColumns="false" DataKeyNames="TraceId" DataSourceID="TraceViewDataSource" AllowPaging="true" PageSize="20" AllowSorting="true" OnSelectedIndexChanged="SimpleTraceGrid_SelectedIndexChanged" OnRowDataBound="SimpleTraceGridView_RowDataBound" OnRowCreated="SimpleTraceGrid_RowCreated"></asp:GridView>
<asp:ObjectDataSource ID="TraceViewDataSource" runat="server" TypeName="Galdevia.SBCC.WebClient.FrontEnd.TracePresentationManager" SelectMethod="GetSimpleTraces" SortParameterName="sortExpression">
<SelectParameters>
<asp:ControlParameter Name="traceSource" ControlID="traceSourceList" PropertyName="SelectedValue" Type="String" />
<asp:ControlParameter Name="verbCheckBox" ControlID="verbCheckBox" PropertyName="Checked" Type="Boolean" />
<asp:ControlParameter Name="infoCheckBox" ControlID="infoCheckBox" PropertyName="Checked" Type="Boolean" />
<asp:ControlParameter Name="critCheckBox" ControlID="critCheckBox" PropertyName="Checked" Type="Boolean" />
<asp:ControlParameter Name="errCheckBox" ControlID="errCheckBox" PropertyName="Checked" Type="Boolean" />
<asp:ControlParameter Name="warCheckBox" ControlID="warCheckBox" PropertyName="Checked" Type="Boolean" />
<asp:ControlParameter Name="machineName" ControlID="machineNameList" PropertyName="SelectedValue" Type="String" />
<asp:ControlParameter Name="activityName" ControlID="activityNameList" PropertyName="SelectedValue" Type="String" />
<asp:ControlParameter Name="maxTraces" ControlID="TextBoxQuantity" PropertyName="Text" Type="Int32" DefaultValue="100" />
<asp:ControlParameter Name="searchTraces" ControlID="TextBoxSearch" PropertyName="Text" Type="String" />
</SelectParameters></asp:ObjectDataSource>
<asp:Button ID="ButtonExport" runat="server" OnClick="ButtonExport_Click"></asp:Button>
<asp:Button ID="ButtonExportXML" runat="server" OnClick="ButtonExportXML_Click"></asp:Button>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
