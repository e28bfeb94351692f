<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CustomReportViewer" %>
<asp:Panel ID="PanelMain" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div ID="IFrameViewer" runat="server"></div>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
