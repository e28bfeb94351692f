<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.BrowserWarning" MasterPageFile="~/Anonymous/Anonymous.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:Panel ID="PanelWarning" runat="server"></asp:Panel>
<asp:Label ID="LabelWarning" runat="server"></asp:Label>
<asp:Button ID="ButtonOK" runat="server" OnClick="ButtonOK_Click"></asp:Button>
</asp:Content>
