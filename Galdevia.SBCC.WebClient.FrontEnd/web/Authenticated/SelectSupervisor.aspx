<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.SelectSupervisor" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:Label ID="lblSelectSupervisor" runat="server"></asp:Label>
<asp:DropDownList ID="drpSupervisorList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpSupervisorList_SelectedIndexChanged"></asp:DropDownList>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
</asp:Content>
