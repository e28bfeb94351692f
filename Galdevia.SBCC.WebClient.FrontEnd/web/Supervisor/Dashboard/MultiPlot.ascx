<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.MultiPlot" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ImageButton ID="ImageChart" runat="server" Visible="false" OnClick="ImageChart_Click"></asp:ImageButton>
<asp:Timer ID="TimerChart" runat="server" OnTick="TimerChart_Tick" Interval="60000" Enabled="false"></asp:Timer>
