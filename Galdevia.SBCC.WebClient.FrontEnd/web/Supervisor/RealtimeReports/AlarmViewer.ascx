<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.AlarmViewer" %>
<asp:UpdatePanel ID="UpdatePanelViewer" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelAlarms" runat="server"></asp:Panel>
<asp:Panel ID="PanelAlarmsHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelTitle" runat="server"></asp:Label>
<asp:LinkButton ID="ButtonDeleteViewer" runat="server" OnClick="ButtonDeleteViewer_Click"></asp:LinkButton>
<asp:Image ID="Image2" runat="server"></asp:Image>
<asp:Panel ID="PanelAlarmsContent" runat="server"></asp:Panel>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
