<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.RealtimePie" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelZeroValue" runat="server"></asp:Label>
<asp:ImageButton ID="ImagePie" runat="server" Visible="false" OnClick="ImagePie_Click"></asp:ImageButton>
<asp:Timer ID="TimerPie" runat="server" OnTick="TimerPie_Tick" Interval="60000" Enabled="false"></asp:Timer>
