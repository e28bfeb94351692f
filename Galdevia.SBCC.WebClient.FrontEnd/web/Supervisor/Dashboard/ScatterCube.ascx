<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ScatterCube" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelNoCube" runat="server"></asp:Label>
<asp:ImageButton ID="ImageCube" runat="server" Visible="false" OnClick="ImageCube_Click"></asp:ImageButton>
<asp:Timer ID="TimerCube" runat="server" OnTick="TimerCube_Tick" Interval="60000" Enabled="false"></asp:Timer>
