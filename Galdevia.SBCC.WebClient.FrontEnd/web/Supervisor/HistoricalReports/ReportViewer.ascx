<%@ Control Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.ReportViewer" %>
<asp:Panel ID="PanelMain" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<CR:CrystalReportViewer ID="crystalReportViewer" runat="server"></CR:CrystalReportViewer>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:UpdatePanel ID="UpdatePanelEmail" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<div ID="PanelEmailButton" runat="server"></div>
<galdevia:RolloverImageButton ID="ButtonEmail" runat="server" OnClick="ButtonEmail_Click"></galdevia:RolloverImageButton>
<asp:Panel ID="PanelEmail" runat="server"></asp:Panel>
<asp:Panel ID="PanelEmailHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelEmailReport" runat="server"></asp:Label>
<galdevia:RolloverImageButton ID="ButtonCloseEmail" runat="server"></galdevia:RolloverImageButton>
<asp:Panel ID="PanelEmailContent" runat="server"></asp:Panel>
<asp:Panel ID="PanelEmailList" runat="server"></asp:Panel>
<asp:Label ID="LabelEmailFailure" runat="server"></asp:Label>
<asp:ListBox ID="ListEmailAddresses" runat="server"></asp:ListBox>
<asp:Button ID="ButtonEmailAdd" runat="server"></asp:Button>
<asp:Button ID="ButtonEmailRemove" runat="server"></asp:Button>
<asp:Label ID="LabelEmailAddress" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxEmailAddress" runat="server"></asp:TextBox>
<asp:Label ID="LabelEmailFormat" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListEmailFormat" runat="server"></asp:DropDownList>
<asp:TextBox ID="TextBoxEmailAddresses" runat="server"></asp:TextBox>
<asp:Button ID="ButtonEmailDone" runat="server" OnClick="ButtonEmailDone_Click"></asp:Button>
<asp:Label ID="LabelHidden" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpPanelEmail" runat="server" TargetControlID="PanelEmail" PopupControlID="PanelEmail"></ajaxToolkit:ModalPopupExtender>
