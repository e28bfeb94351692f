<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CreateSupervisor" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManager1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:LinkButton ID="LinkSupervisorSummary" runat="server" OnClick="LinkSupervisorSummary_Click"></asp:LinkButton>
<asp:Wizard ID="WizardCtrl" runat="server" OnNextButtonClick="WizardCtrl_NextButtonClick" OnFinishButtonClick="WizardCtrl_FinishButtonClick" OnSideBarButtonClick="WizardCtrl_SideBarButtonClick" OnCancelButtonClick="WizardCtrl_CancelButtonClick"><WizardSteps><asp:WizardStep ID="WizardStep1" runat="server"><asp:Label ID="UserNameLabel" runat="server"></asp:Label>
<asp:TextBox ID="UserName" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="UserNameRequired" runat="server" ValidationGroup="Step0" ControlToValidate="UserName"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkUserName" runat="server" TargetControlID="UserName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="PasswordLabel" runat="server"></asp:Label>
<asp:TextBox ID="Password" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelStar2" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="PasswordRequired" runat="server" ValidationGroup="Step0" ControlToValidate="Password"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:PasswordStrength ID="PasswordStrengthCtrl" runat="server" TargetControlID="Password"></ajaxToolkit:PasswordStrength>
<asp:Label ID="ConfirmPasswordLabel" runat="server"></asp:Label>
<asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelStar3" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="ConfirmPasswordRequired" runat="server" ValidationGroup="Step0" ControlToValidate="ConfirmPassword"></galdevia:MandatoryFieldValidator>
<asp:CompareValidator ID="CompareValidator1" runat="server" ValidationGroup="Step0" ControlToValidate="ConfirmPassword" ControlToCompare="Password"></asp:CompareValidator>
<asp:Label ID="LabelFullName" runat="server"></asp:Label>
<asp:TextBox ID="FullName" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar4" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator3" runat="server" ValidationGroup="Step0" ControlToValidate="FullName"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender3" runat="server" TargetControlID="FullName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Label ID="LabelExtension" runat="server"></asp:Label>
<asp:TextBox ID="Extension" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar5" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator2" runat="server" ValidationGroup="Step0" ControlToValidate="Extension"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender2" runat="server" TargetControlID="Extension"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="Extension"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Label ID="EmailLabel" runat="server"></asp:Label>
<asp:TextBox ID="Email" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar6" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="EmailRequired" runat="server" ValidationGroup="Step0" ControlToValidate="Email"></galdevia:MandatoryFieldValidator>
<asp:RegularExpressionValidator ID="EmailExpressionValidator" runat="server" ValidationGroup="Step0" ControlToValidate="Email" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender4" runat="server" TargetControlID="Email"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:CheckBox ID="SelfAdmin" runat="server"></asp:CheckBox>
<asp:Label ID="LabelSelfAdminister" runat="server"></asp:Label>
<asp:CheckBox ID="ResetStatistics" runat="server"></asp:CheckBox>
<asp:Label ID="LabelResetStatistics" runat="server"></asp:Label>
<asp:CheckBox ID="ForceAgentState" runat="server"></asp:CheckBox>
<asp:Label ID="LabelForceAgentState" runat="server"></asp:Label>
<asp:ValidationSummary ID="Summary1" runat="server" ValidationGroup="Step0"></asp:ValidationSummary></asp:WizardStep><asp:WizardStep ID="WizardStep2" runat="server"><asp:Label ID="LabelQueues" runat="server"></asp:Label>
<asp:LinkButton ID="LinkHuntGroupsAll" runat="server" OnClick="LinkHuntGroupsAll_Click"></asp:LinkButton>
<asp:CheckBoxList ID="HuntGroups" runat="server"></asp:CheckBoxList></asp:WizardStep><asp:WizardStep ID="WizardStep4" runat="server"><asp:Label ID="LabelViews" runat="server"></asp:Label>
<asp:Panel ID="PanelViews" runat="server"></asp:Panel>
<asp:CheckBox ID="CheckBoxAudio" runat="server"></asp:CheckBox>
<asp:Label ID="LabelAudio" runat="server"></asp:Label>
<asp:CheckBox ID="CheckBoxTooltips" runat="server"></asp:CheckBox>
<asp:Label ID="LabelTooltips" runat="server"></asp:Label>
<asp:CheckBox ID="CheckBoxHighlight" runat="server"></asp:CheckBox>
<asp:Label ID="LabelHighlight" runat="server"></asp:Label>
<asp:CheckBox ID="CheckBoxShowLoggedOff" runat="server"></asp:CheckBox>
<asp:Label ID="LabelShowLoggedOff" runat="server"></asp:Label>
<asp:ValidationSummary ID="ValidationSummary2" runat="server" ValidationGroup="Step2"></asp:ValidationSummary></asp:WizardStep><asp:WizardStep ID="WizardStep5" runat="server"><asp:Label ID="LabelArchive" runat="server"></asp:Label>
<asp:RadioButton ID="rbDailyArchive" runat="server"></asp:RadioButton>
<asp:Label ID="LabelDailyArchive" runat="server"></asp:Label>
<asp:RadioButton ID="rbWeeklyArchive" runat="server"></asp:RadioButton>
<asp:Label ID="LabelWeeklyArchive" runat="server"></asp:Label>
<asp:TextBox ID="txtArchive" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar7" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator4" runat="server" ValidationGroup="Step3" ControlToValidate="txtArchive"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender5" runat="server" TargetControlID="txtArchive"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="txtArchive"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="UpDownArchive" runat="server" TargetControlID="txtArchive"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidator1" runat="server" ValidationGroup="Step3" ControlToValidate="txtArchive" Type="Integer" MinimumValue="0" MaximumValue="2147483647"></asp:RangeValidator>
<asp:RadioButton ID="rbMonthlyArchive" runat="server"></asp:RadioButton>
<asp:Label ID="LabelMonthlyArchive" runat="server"></asp:Label>
<asp:CheckBox ID="CheckBoxReportNewWindow" runat="server"></asp:CheckBox>
<asp:Label ID="LabelReportNewWindow" runat="server"></asp:Label>
<asp:ValidationSummary ID="ValidationSummary3" runat="server" ValidationGroup="Step3"></asp:ValidationSummary>
<asp:Label ID="FailureText" runat="server"></asp:Label>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress></asp:WizardStep></WizardSteps></asp:Wizard>
</asp:Content>
