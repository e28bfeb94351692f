<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ScatterPlot" %>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Image ID="ImageChart" runat="server" Visible="false"></asp:Image>
<asp:Timer ID="TimerChart" runat="server" OnTick="TimerChart_Tick" Interval="60000" Enabled="false"></asp:Timer>
