<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.LogoffPrevious" MasterPageFile="~/Anonymous/Anonymous.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:Panel ID="PanelWarning" runat="server"></asp:Panel>
<asp:Label ID="LabelWarning" runat="server"></asp:Label>
<asp:Button ID="ButtonLogoff" runat="server" OnClick="ButtonLogoff_Click"></asp:Button>
</asp:Content>
