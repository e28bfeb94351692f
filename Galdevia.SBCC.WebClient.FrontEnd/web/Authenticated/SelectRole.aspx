<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.SelectRole" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:Label ID="lblSelectRole" runat="server"></asp:Label>
<asp:DropDownList ID="drpRoleList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="drpRoleList_SelectedIndexChanged"></asp:DropDownList>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
</asp:Content>
