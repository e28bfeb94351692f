<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.MobileChangePassword" MasterPageFile="~/MobileMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:ChangePassword ID="ChangePassword1" runat="server" OnChangingPassword="ChangePassword1_OnChangingPassword" OnCancelButtonClick="ChangePassword1_OnCancelButtonClick"></asp:ChangePassword>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
