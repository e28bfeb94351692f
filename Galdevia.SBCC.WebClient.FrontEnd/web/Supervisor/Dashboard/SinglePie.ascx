<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.SinglePie" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelZeroValue" runat="server"></asp:Label>
<asp:Image ID="ImagePie" runat="server" Visible="false"></asp:Image>
<asp:Timer ID="TimerPie" runat="server" OnTick="TimerPie_Tick" Interval="60000" Enabled="false"></asp:Timer>
