<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.AlarmsCube" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelNoCube" runat="server"></asp:Label>
<asp:Image ID="ImageCube" runat="server" Visible="false"></asp:Image>
<asp:Timer ID="TimerCube" runat="server" OnTick="TimerCube_Tick" Interval="60000" Enabled="false"></asp:Timer>
