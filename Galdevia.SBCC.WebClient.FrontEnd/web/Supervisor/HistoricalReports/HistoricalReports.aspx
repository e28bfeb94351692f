<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.HistoricalReports" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:Label ID="LabelReport" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownReports" runat="server"></asp:DropDownList>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
</asp:Content>
