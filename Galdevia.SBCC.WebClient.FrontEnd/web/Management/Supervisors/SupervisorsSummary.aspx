<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.SupervisorsSummary" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelFilter" runat="server"></asp:Label>
<asp:DropDownList ID="DDLFilterTasks" runat="server" OnSelectedIndexChanged="DDLFilterTasks_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:Panel ID="PanelSupervisors" runat="server"></asp:Panel>
<asp:GridView ID="SupervisorsGridView" runat="server" AutoGenerateColumns="false" DataKeyNames="UserId" AllowPaging="true" PageSize="15" AllowSorting="true" OnRowDataBound="SupervisorsGridView_RowDataBound" OnPageIndexChanging="SupervisorsGridView_PageIndexChanging" OnSorting="SupervisorsGridView_Sorting" OnRowCreated="SupervisorsGridView_RowCreated" OnRowDeleting="SupervisorsGridView_RowDeleting" OnRowCommand="SupervisorsGridView_RowCommand"></asp:GridView>
<asp:Panel ID="PanelDeleteConfirm" runat="server"></asp:Panel>
<asp:Panel ID="PanelDeleteConfirmHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmDelete" runat="server"></asp:Label>
<asp:Panel ID="PanelDeleteConfirmContents" runat="server"></asp:Panel>
<asp:Image ID="Image2" runat="server"></asp:Image>
<asp:Label ID="LabelDeleteSupervisor1" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteSupervisorName" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteSupervisor2" runat="server"></asp:Label>
<asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click"></asp:Button>
<asp:Button ID="ButtonConfirmCancel" runat="server"></asp:Button>
<asp:Label ID="LabelHidden" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmDelete" runat="server" TargetControlID="PanelDeleteConfirmContents" PopupControlID="PanelDeleteConfirmContents"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelCopySupervisor" runat="server"></asp:Panel>
<asp:Panel ID="PanelCopySupervisorHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelCopySupervisor" runat="server"></asp:Label>
<asp:Panel ID="PanelCopySupervisorDetails" runat="server"></asp:Panel>
<asp:Label ID="LabelName" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxCopyName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender3" runat="server" TargetControlID="TextBoxCopyName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="TextBoxCopyName"></galdevia:MandatoryFieldValidator>
<asp:Label ID="LabelPassword" runat="server"></asp:Label>
<asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelStar2" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="PasswordRequired" runat="server" ControlToValidate="Password"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:PasswordStrength ID="PasswordStrengthCtrl" runat="server" TargetControlID="Password"></ajaxToolkit:PasswordStrength>
<asp:Label ID="LabelConfirmPassword" runat="server"></asp:Label>
<asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelStar3" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="ConfirmPasswordRequired" runat="server" ControlToValidate="ConfirmPassword"></galdevia:MandatoryFieldValidator>
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="ConfirmPassword" ControlToCompare="Password"></asp:CompareValidator>
<asp:Label ID="LabelFullName" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxFullName" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar4" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxFullName"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="TextBoxFullName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelEmail" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxEmail" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar5" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="EmailRequired" runat="server" ControlToValidate="TextBoxEmail"></galdevia:MandatoryFieldValidator>
<asp:RegularExpressionValidator ID="EmailExpressionValidator" runat="server" ControlToValidate="TextBoxEmail" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender4" runat="server" TargetControlID="TextBoxEmail"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Button ID="ButtonCopyOK" runat="server" OnClick="ButtonCopyOK_Click"></asp:Button>
<asp:Button ID="ButtonCopyCancel" runat="server"></asp:Button>
<asp:Label ID="LabelHidden2" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpCopySupervisor" runat="server" TargetControlID="PanelCopySupervisor" PopupControlID="PanelCopySupervisor"></ajaxToolkit:ModalPopupExtender>
<asp:Label ID="FailureText" runat="server"></asp:Label>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
