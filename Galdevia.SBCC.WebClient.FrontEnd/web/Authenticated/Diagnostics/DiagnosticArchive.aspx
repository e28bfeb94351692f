<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.DiagnosticArchive" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:LinkButton ID="LinkSummary" runat="server" OnClick="LinkSummary_Click"></asp:LinkButton>
<asp:Panel ID="PanelArchive" runat="server"></asp:Panel>
<asp:Label ID="LabelNoOfDays" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxDaysRetain" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxDaysRetain"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="TextBoxDaysRetain"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="TextBoxDaysRetain"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="UpDownPriority" runat="server" TargetControlID="TextBoxDaysRetain"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="TextBoxDaysRetain" Type="Integer" MinimumValue="0" MaximumValue="2147483647"></asp:RangeValidator>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Label ID="LabelArchiveStatus" runat="server"></asp:Label>
<asp:Button ID="ButtonArchive" runat="server" OnClick="ButtonArchive_Click"></asp:Button>
<asp:Panel ID="PanelRealtimePurge" runat="server"></asp:Panel>
<asp:Label ID="LabelRealtimePurgeStatus" runat="server"></asp:Label>
<asp:Button ID="ButtonRealtimePurge" runat="server" OnClick="ButtonRealtimePurge_Click"></asp:Button>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
