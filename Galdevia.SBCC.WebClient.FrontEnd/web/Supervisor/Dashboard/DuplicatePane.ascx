<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DuplicatePane" %>
<asp:Label ID="LabelDuplicate" runat="server"></asp:Label>
