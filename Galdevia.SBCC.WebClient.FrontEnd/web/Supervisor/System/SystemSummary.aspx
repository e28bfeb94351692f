<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.SystemSummary" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Timer ID="TimerStatus" runat="server" OnTick="TimerStatus_Tick" Interval="60000" Enabled="false"></asp:Timer>
<asp:Panel ID="PanelSwitchesHeader" runat="server"></asp:Panel>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:Image ID="Image1" runat="server"></asp:Image>
<asp:Panel ID="PanelSwitchesDetail" runat="server"></asp:Panel>
<asp:Label ID="LabelSwitchFailure" runat="server"></asp:Label>
<asp:ImageButton ID="LinkMapSwithes" runat="server" Visible="false"></asp:ImageButton>
<asp:GridView ID="SwitchesGridView" runat="server" AutoGenerateColumns="false" DataKeyNames="DataKey" AllowPaging="true" AllowSorting="true" OnRowDataBound="SwitchesGridView_RowDataBound" OnPageIndexChanging="SwitchesGridView_PageIndexChanging" OnSorting="SwitchesGridView_Sorting" OnRowCreated="SwitchesGridView_RowCreated" OnRowEditing="SwitchesGridView_RowEditing" OnRowUpdating="SwitchesGridView_RowUpdating" OnRowCancelingEdit="SwitchesGridView_RowCancelingEdit" OnSelectedIndexChanged="SwitchesGridView_SelectedIndexChanged" AutoPostBack="true" OnRowDeleting="SwitchesGridView_RowDeleting"></asp:GridView>
<ajaxToolkit:CollapsiblePanelExtender ID="PanelExtender1" runat="server" TargetControlID="PanelSwitchesDetail"></ajaxToolkit:CollapsiblePanelExtender>
<asp:Panel ID="PanelRestartDAConfirm" runat="server"></asp:Panel>
<asp:Panel ID="PanelRestartDAConfirmHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmDARestart" runat="server"></asp:Label>
<asp:Panel ID="PanelRestartDAConfirmContents" runat="server"></asp:Panel>
<asp:Image ID="Image8" runat="server"></asp:Image>
<asp:Label ID="LabelRestartDAWarning" runat="server"></asp:Label>
<asp:Button ID="ButtonRestartDAOK" runat="server"></asp:Button>
<asp:Button ID="ButtonRestartDACancel" runat="server"></asp:Button>
<asp:Label ID="LabelHidden2" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmDARestart" runat="server" TargetControlID="PanelRestartDAConfirmContents" PopupControlID="PanelRestartDAConfirmContents"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelDeleteConfirm" runat="server"></asp:Panel>
<asp:Panel ID="PanelDeleteConfirmHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmDelete" runat="server"></asp:Label>
<asp:Panel ID="PanelDeleteConfirmContents" runat="server"></asp:Panel>
<asp:Image ID="Image10" runat="server"></asp:Image>
<asp:Label ID="LabelDeleteSwitch1" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteSwitchName" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteSwitch2" runat="server"></asp:Label>
<asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click"></asp:Button>
<asp:Button ID="ButtonConfirmCancel" runat="server"></asp:Button>
<asp:Label ID="LabelHidden5" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmDelete" runat="server" TargetControlID="PanelDeleteConfirmContents" PopupControlID="PanelDeleteConfirmContents"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelServicesHeader" runat="server"></asp:Panel>
<asp:Label ID="Label2" runat="server"></asp:Label>
<asp:Image ID="Image5" runat="server"></asp:Image>
<asp:Panel ID="PanelServicesDetail" runat="server"></asp:Panel>
<asp:GridView ID="ServicesGridView" runat="server" AutoGenerateColumns="false" DataKeyNames="Name" AllowSorting="true" OnRowDataBound="ServicesGridView_RowDataBound" OnSorting="ServicesGridView_Sorting" OnRowCreated="ServicesGridView_RowCreated" OnSelectedIndexChanged="ServicesGridView_SelectedIndexChanged" AutoPostBack="true"></asp:GridView>
<ajaxToolkit:CollapsiblePanelExtender ID="PanelExtender2" runat="server" TargetControlID="PanelServicesDetail"></ajaxToolkit:CollapsiblePanelExtender>
<asp:Panel ID="PanelRestartConfirm" runat="server"></asp:Panel>
<asp:Panel ID="PanelRestartConfirmHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmRestart" runat="server"></asp:Label>
<asp:Panel ID="PanelRestartConfirmContents" runat="server"></asp:Panel>
<asp:Image ID="Image7" runat="server"></asp:Image>
<asp:Label ID="LabelRestartWarning" runat="server"></asp:Label>
<asp:Button ID="ButtonRestartOK" runat="server" OnClick="ButtonRestartOK_Click"></asp:Button>
<asp:Button ID="ButtonRestartCancel" runat="server" OnClick="ButtonRestartCancel_Click"></asp:Button>
<asp:Label ID="LabelHidden" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmRestart" runat="server" TargetControlID="PanelRestartConfirmContents" PopupControlID="PanelRestartConfirmContents"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelRestartInfo" runat="server"></asp:Panel>
<asp:Panel ID="PanelRestartInfoHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelRestartInfoHeader" runat="server"></asp:Label>
<asp:Panel ID="PanelRestartInfoConents" runat="server"></asp:Panel>
<asp:Image ID="Image6" runat="server"></asp:Image>
<asp:Label ID="LabelRestartInfo" runat="server"></asp:Label>
<asp:Button ID="ButtonRestartInfoOK" runat="server"></asp:Button>
<asp:Label ID="LabelHidden3" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpRestartInfo" runat="server" TargetControlID="PanelRestartInfo" PopupControlID="PanelRestartInfo"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelRestartFailure" runat="server"></asp:Panel>
<asp:Panel ID="PanelRestartFailureHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelRestartFailureHeader" runat="server"></asp:Label>
<asp:Panel ID="Panel4" runat="server"></asp:Panel>
<asp:Image ID="Image9" runat="server"></asp:Image>
<asp:Label ID="LabelRestartFailure" runat="server"></asp:Label>
<asp:Button ID="ButtonRestartFailureOK" runat="server"></asp:Button>
<asp:Label ID="LabelHidden4" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpRestartFailure" runat="server" TargetControlID="PanelRestartFailure" PopupControlID="PanelRestartFailure"></ajaxToolkit:ModalPopupExtender>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="UpdatePanelPreferences" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelPreferencesHeader" runat="server"></asp:Panel>
<asp:Label ID="Label3" runat="server"></asp:Label>
<asp:Image ID="Image3" runat="server"></asp:Image>
<asp:Panel ID="PanelPreferencesDetails" runat="server"></asp:Panel>
<asp:Panel ID="PanelAdminSettings" runat="server"></asp:Panel>
<asp:Label ID="LabelAdminFullName" runat="server"></asp:Label>
<asp:Label ID="LabelAdminEmail" runat="server"></asp:Label>
<asp:Label ID="LabelAdminPassword" runat="server"></asp:Label>
<asp:TextBox ID="FullName" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorFullName" runat="server" ControlToValidate="FullName"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender8" runat="server" TargetControlID="FullName"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:TextBox ID="txtAdminEmail" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar2" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorAdminEmail" runat="server" ControlToValidate="txtAdminEmail"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender7" runat="server" TargetControlID="txtAdminEmail"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:RegularExpressionValidator ID="EmailExpressionValidator1" runat="server" ControlToValidate="txtAdminEmail" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
<asp:TextBox ID="NewPassword" runat="server" TextMode="Password"></asp:TextBox>
<ajaxToolkit:PasswordStrength ID="PasswordStrengthCtrl" runat="server" TargetControlID="NewPassword"></ajaxToolkit:PasswordStrength>
<asp:Label ID="LabelAdminExtension" runat="server"></asp:Label>
<asp:Label ID="LabelAdminConfirmPassword" runat="server"></asp:Label>
<asp:TextBox ID="Extension" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar3" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorExtension" runat="server" ControlToValidate="Extension"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender9" runat="server" TargetControlID="Extension"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender7" runat="server" TargetControlID="Extension"></ajaxToolkit:FilteredTextBoxExtender>
<asp:TextBox ID="ConfirmPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="ConfirmPassword" ControlToCompare="NewPassword"></asp:CompareValidator>
<asp:Panel ID="PanelSMTPSettings" runat="server"></asp:Panel>
<asp:Label ID="LabelSMTPHostName" runat="server"></asp:Label>
<asp:Label ID="LabelOriginatorEmail" runat="server"></asp:Label>
<asp:Label ID="LabelOriginatorName" runat="server"></asp:Label>
<asp:Label ID="LabelServerPort" runat="server"></asp:Label>
<table><tr><td ID="TD1" runat="server"></td></tr></table>
<asp:TextBox ID="txtSMTPHostName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender1" runat="server" TargetControlID="txtSMTPHostName"></ajaxToolkit:TextBoxWatermarkExtender>
<table><tr><td ID="TD2" runat="server"></td></tr></table>
<asp:TextBox ID="txtBoxOriginatorEmail" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender3" runat="server" TargetControlID="txtBoxOriginatorEmail"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:RegularExpressionValidator ID="EmailExpressionValidator2" runat="server" ControlToValidate="txtBoxOriginatorEmail" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*"></asp:RegularExpressionValidator>
<table><tr><td ID="TD3" runat="server"></td></tr></table>
<asp:TextBox ID="txtBoxOriginatorName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender4" runat="server" TargetControlID="txtBoxOriginatorName"></ajaxToolkit:TextBoxWatermarkExtender>
<table><tr><td ID="TD4" runat="server"></td></tr></table>
<asp:TextBox ID="txtSMTPPort" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender2" runat="server" TargetControlID="txtSMTPPort"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender1" runat="server" TargetControlID="txtSMTPPort"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="UpDownPort" runat="server" TargetControlID="txtSMTPPort"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorSMTPPort" runat="server" ControlToValidate="txtSMTPPort" Type="Integer" MinimumValue="1" MaximumValue="65535"></asp:RangeValidator>
<asp:Label ID="LabelOptionalServerUsername" runat="server"></asp:Label>
<asp:Label ID="LabelSMTPPassword" runat="server"></asp:Label>
<asp:TextBox ID="txtSMTPUserName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtSMTPPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:Panel ID="PanelMapSettings" runat="server"></asp:Panel>
<asp:Label ID="LabelCentreLatitude" runat="server"></asp:Label>
<asp:Label ID="LabelCentreLongitude" runat="server"></asp:Label>
<asp:Label ID="LabelZoomLevel" runat="server"></asp:Label>
<asp:TextBox ID="txtCentreLatitude" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender12" runat="server" TargetControlID="txtCentreLatitude"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender9" runat="server" TargetControlID="txtCentreLatitude"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender4" runat="server" TargetControlID="txtCentreLatitude"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorCentreLatitude" runat="server" ControlToValidate="txtCentreLatitude" Type="Integer" MinimumValue="-90" MaximumValue="90"></asp:RangeValidator>
<asp:TextBox ID="txtCentreLongitude" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender13" runat="server" TargetControlID="txtCentreLongitude"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender10" runat="server" TargetControlID="txtCentreLongitude"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender6" runat="server" TargetControlID="txtCentreLongitude"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorCentreLongitude" runat="server" ControlToValidate="txtCentreLongitude" Type="Integer" MinimumValue="-180" MaximumValue="180"></asp:RangeValidator>
<asp:TextBox ID="txtZoomLevel" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender14" runat="server" TargetControlID="txtZoomLevel"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender8" runat="server" TargetControlID="txtZoomLevel"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender3" runat="server" TargetControlID="txtZoomLevel"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorZoomLevel" runat="server" ControlToValidate="txtZoomLevel" Type="Integer" MinimumValue="1" MaximumValue="20"></asp:RangeValidator>
<asp:Label ID="LabelHomeCountry" runat="server"></asp:Label>
<asp:Label ID="LabelHomeArea" runat="server"></asp:Label>
<asp:Label ID="LabelIDD" runat="server"></asp:Label>
<asp:Label ID="LabelTrunkPrefix" runat="server"></asp:Label>
<asp:TextBox ID="txtHomeCountry" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender15" runat="server" TargetControlID="txtHomeCountry"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender11" runat="server" TargetControlID="txtHomeCountry"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender7" runat="server" TargetControlID="txtHomeCountry"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorHomeCountry" runat="server" ControlToValidate="txtHomeCountry" Type="Integer" MinimumValue="1" MaximumValue="9999"></asp:RangeValidator>
<asp:TextBox ID="txtHomeArea" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender16" runat="server" TargetControlID="txtHomeArea"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender12" runat="server" TargetControlID="txtHomeArea"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender8" runat="server" TargetControlID="txtHomeArea"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorHomeArea" runat="server" ControlToValidate="txtHomeArea" Type="Integer" MinimumValue="0" MaximumValue="9999"></asp:RangeValidator>
<asp:TextBox ID="txtIDD" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender17" runat="server" TargetControlID="txtIDD"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender13" runat="server" TargetControlID="txtIDD"></ajaxToolkit:FilteredTextBoxExtender>
<asp:TextBox ID="txtTrunkPrefix" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender18" runat="server" TargetControlID="txtTrunkPrefix"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender14" runat="server" TargetControlID="txtTrunkPrefix"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Panel ID="PanelASAGOS" runat="server"></asp:Panel>
<asp:Label ID="LabelAnswerThreshold" runat="server"></asp:Label>
<asp:Label ID="LabelLostCallThreshold" runat="server"></asp:Label>
<asp:TextBox ID="SliderASA" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderASA" runat="server" TargetControlID="SliderASA"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxASA" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender2" runat="server" TargetControlID="TextBoxASA"></ajaxToolkit:FilteredTextBoxExtender>
<asp:TextBox ID="SliderGOS" runat="server"></asp:TextBox>
<ajaxToolkit:SliderExtender ID="SliderExtenderLost" runat="server" TargetControlID="SliderGOS"></ajaxToolkit:SliderExtender>
<asp:TextBox ID="TextBoxGOS" runat="server"></asp:TextBox>
<asp:Label ID="LabelSeconds1" runat="server"></asp:Label>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender3" runat="server" TargetControlID="TextBoxGOS"></ajaxToolkit:FilteredTextBoxExtender>
<asp:Panel ID="PanelCSTASettings" runat="server"></asp:Panel>
<asp:Label ID="LabelCSTAHostName" runat="server"></asp:Label>
<asp:Label ID="LabelCSTAPort" runat="server"></asp:Label>
<asp:Label ID="LabelCSTAUserName" runat="server"></asp:Label>
<asp:Label ID="LabelCSTAUserPassword" runat="server"></asp:Label>
<table><tr><td ID="TD5" runat="server"></td></tr></table>
<asp:TextBox ID="txtCSTAHostName" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender11" runat="server" TargetControlID="txtCSTAHostName"></ajaxToolkit:TextBoxWatermarkExtender>
<table><tr><td ID="TD6" runat="server"></td></tr></table>
<asp:TextBox ID="txtCSTAPort" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender10" runat="server" TargetControlID="txtCSTAPort"></ajaxToolkit:TextBoxWatermarkExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender5" runat="server" TargetControlID="txtCSTAPort"></ajaxToolkit:FilteredTextBoxExtender>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender2" runat="server" TargetControlID="txtCSTAPort"></ajaxToolkit:NumericUpDownExtender>
<asp:RangeValidator ID="RangeValidatorCSTAPort" runat="server" ControlToValidate="txtCSTAPort" Type="Integer" MinimumValue="1" MaximumValue="65535"></asp:RangeValidator>
<table><tr><td ID="TD7" runat="server"></td></tr></table>
<asp:TextBox ID="txtCSTAUserName" runat="server"></asp:TextBox>
<table><tr><td ID="TD8" runat="server"></td></tr></table>
<asp:TextBox ID="txtCSTAUserPassword" runat="server" TextMode="Password"></asp:TextBox>
<asp:Label ID="LabelWarning2" runat="server"></asp:Label>
<asp:Panel ID="Panel1" runat="server"></asp:Panel>
<asp:Panel ID="PanelLogonPolicy" runat="server"></asp:Panel>
<asp:Label ID="LabelSessionTimeout" runat="server"></asp:Label>
<asp:TextBox ID="txtTimeoutMins" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar4" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorTimeoutMins" runat="server" ControlToValidate="txtTimeoutMins"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender5" runat="server" TargetControlID="txtTimeoutMins"></ajaxToolkit:NumericUpDownExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender6" runat="server" TargetControlID="txtTimeoutMins"></ajaxToolkit:FilteredTextBoxExtender>
<asp:RangeValidator ID="RangeValidatorTimeoutMins" runat="server" ControlToValidate="txtTimeoutMins" Type="Integer" MinimumValue="1" MaximumValue="9999"></asp:RangeValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender5" runat="server" TargetControlID="txtTimeoutMins"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Panel ID="PanelTraceSettings" runat="server"></asp:Panel>
<asp:Label ID="LabelViewerAccount" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownDiagnosticAccount" runat="server"><asp:ListItem Value=""></asp:ListItem></asp:DropDownList>
<asp:Label ID="LabelWarning" runat="server"></asp:Label>
<asp:Panel ID="PanelDatabaseSizeSettings" runat="server"></asp:Panel>
<asp:Label ID="LabelDatabaseMaxSize" runat="server"></asp:Label>
<asp:TextBox ID="txtDatabaseSize" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar5" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorDatabaseSize" runat="server" ControlToValidate="txtDatabaseSize"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender1" runat="server" TargetControlID="txtDatabaseSize"></ajaxToolkit:NumericUpDownExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender4" runat="server" TargetControlID="txtDatabaseSize"></ajaxToolkit:FilteredTextBoxExtender>
<asp:RangeValidator ID="RangeValidatorDatabaseSize" runat="server" ControlToValidate="txtDatabaseSize" Type="Integer" MinimumValue="1" MaximumValue="99999"></asp:RangeValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender6" runat="server" TargetControlID="txtDatabaseSize"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Panel ID="PanelAgentDDIPrivacy" runat="server"></asp:Panel>
<asp:Label ID="LabelHideOutgoingNo" runat="server"></asp:Label>
<asp:Label ID="LabelAgentDDIPrivacyLast" runat="server"></asp:Label>
<asp:TextBox ID="txtAgentDDIPrivacyLast" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar7" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorAgentDDIPrivacyLast" runat="server" ControlToValidate="txtAgentDDIPrivacyLast"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender10" runat="server" TargetControlID="txtAgentDDIPrivacyLast"></ajaxToolkit:NumericUpDownExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender16" runat="server" TargetControlID="txtAgentDDIPrivacyLast"></ajaxToolkit:FilteredTextBoxExtender>
<asp:RangeValidator ID="RangeValidatorAgentDDIPrivacyLast" runat="server" ControlToValidate="txtAgentDDIPrivacyLast" Type="Integer" MinimumValue="0" MaximumValue="99"></asp:RangeValidator>
<asp:Panel ID="PanelReportingSizeSettings" runat="server"></asp:Panel>
<asp:Label ID="LabelReportingSize" runat="server"></asp:Label>
<asp:TextBox ID="txtReportingSize" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar9" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidatorReportingSize" runat="server" ControlToValidate="txtReportingSize"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:NumericUpDownExtender ID="NumericUpDownExtender9" runat="server" TargetControlID="txtReportingSize"></ajaxToolkit:NumericUpDownExtender>
<ajaxToolkit:FilteredTextBoxExtender ID="FilteredTextBoxExtender15" runat="server" TargetControlID="txtReportingSize"></ajaxToolkit:FilteredTextBoxExtender>
<asp:RangeValidator ID="RangeValidatorReportingSize" runat="server" ControlToValidate="txtReportingSize" Type="Integer" MinimumValue="1" MaximumValue="999999"></asp:RangeValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="TextBoxWatermarkExtender19" runat="server" TargetControlID="txtReportingSize"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Panel ID="Panel2" runat="server"></asp:Panel>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Label ID="LabelSuccess" runat="server"></asp:Label>
<asp:Button ID="ButtonUpdatePreferences" runat="server" OnClick="ButtonUpdatePreferences_Click"></asp:Button>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender2" runat="server" TargetControlID="Panel2"></ajaxToolkit:CollapsiblePanelExtender>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender2" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress2" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
</asp:Content>
