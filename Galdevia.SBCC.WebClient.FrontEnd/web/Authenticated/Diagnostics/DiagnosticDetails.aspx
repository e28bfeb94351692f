<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DiagnosticDetails" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:LinkButton ID="LinkSummary" runat="server" OnClick="LinkSummary_Click"></asp:LinkButton>
<asp:Panel ID="traceHeaderPanel" runat="server"></asp:Panel>
<asp:Label ID="Label2" runat="server"></asp:Label>
<asp:Image ID="Image2" runat="server"></asp:Image>
<asp:Panel ID="traceDetailPanel" runat="server"></asp:Panel>
<asp:FormView ID="TraceDetailView" runat="server" DataSourceID="TraceDetailDataSource"><ItemTemplate>
<asp:Panel ID="PanelBasicInfo" runat="server">
<asp:Label ID="LabelSource" runat="server" /> <%# Eval("TraceSource") %><br />
<asp:Label ID="LabelType" runat="server" /> <%# Eval("Category") %><br />
<asp:Label ID="LabelTimeStamp" runat="server" /> <%# Eval("TraceDateTime") %><br />
<asp:Label ID="LabelUserName" runat="server" /> <%# Eval("UserName") %><br />
<asp:Label ID="LabelMachine" runat="server" /> <%# Eval("MachineName") %><br />
<asp:Label ID="LabelProcess" runat="server" /> <%# Eval("TraceProcess") %><br />
<asp:Label ID="LabelActivityName" runat="server" /> <%# Eval("TraceAction") %><br />
<asp:Label ID="LabelActivityID" runat="server" /> <%# Eval("Correlation") %>
</asp:Panel>
<asp:Panel ID="PanelDiagnosticTraceDescription" runat="server"><%# Server.HtmlEncode(Convert.ToString(Eval("DetailedDescription"))) %></asp:Panel>
</ItemTemplate></asp:FormView>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" TargetControlID="traceDetailPanel"></ajaxToolkit:CollapsiblePanelExtender>
<asp:Panel ID="traceStackHeader" runat="server"></asp:Panel>
<asp:Label ID="Label3" runat="server"></asp:Label>
<asp:Image ID="Image3" runat="server"></asp:Image>
<asp:Panel ID="traceStackPanel" runat="server"></asp:Panel>
<asp:FormView ID="TraceStackView" runat="server" DataSourceID="TraceDetailDataSource"><ItemTemplate>
<asp:Panel ID="PanelDiagnosticStackTrace" runat="server"><pre><%# Server.HtmlEncode(Convert.ToString(Eval("StackTrace"))) %></pre></asp:Panel>
</ItemTemplate></asp:FormView>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender2" runat="server" TargetControlID="traceStackPanel"></ajaxToolkit:CollapsiblePanelExtender>
<asp:Panel ID="traceExtendedHeaderPanel" runat="server"></asp:Panel>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:Image ID="Image1" runat="server"></asp:Image>
<asp:Panel ID="traceExtendedDetailPanel" runat="server"></asp:Panel>
<asp:Panel ID="PanelExtendedProperties" runat="server"></asp:Panel>
<asp:Table ID="exPropertiesTable" runat="server"></asp:Table>
<ajaxToolkit:CollapsiblePanelExtender ID="PanelExtender1" runat="server" TargetControlID="PanelExtendedProperties"></ajaxToolkit:CollapsiblePanelExtender>
<asp:ObjectDataSource ID="TraceDetailDataSource" runat="server" TypeName="Galdevia.SBCC.WebClient.FrontEnd.TracePresentationManager" SelectMethod="GetTrace">
<SelectParameters><asp:QueryStringParameter Name="traceId" QueryStringField="traceId" Type="Int64" /></SelectParameters></asp:ObjectDataSource>
</asp:Content>
