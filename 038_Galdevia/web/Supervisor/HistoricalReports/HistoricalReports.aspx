<%@ Page Language="C#" AutoEventWireup="true" Inherits="Galdevia.SBCC.WebClient.FrontEnd.HistoricalReports" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">

</asp:Content>
