<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.MobileDisplayError" MasterPageFile="~/MobileMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:Label ID="LabelRichError" runat="server" Visible="false"></asp:Label>
<asp:Label ID="LabelHandledRichError" runat="server" Visible="false"></asp:Label>
<asp:Label ID="LabelErrorLogged" runat="server" Visible="false"></asp:Label>
<asp:Panel ID="errorMessagePanel" runat="server"></asp:Panel>
<asp:Label ID="LabelReportError" runat="server"></asp:Label>
<asp:Button ID="ButtonContinue" runat="server" OnClick="ButtonContinue_Click"></asp:Button>
</asp:Content>
