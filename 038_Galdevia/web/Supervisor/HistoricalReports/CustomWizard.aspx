<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CustomWizard" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Wizard ID="WizardCtrl" runat="server" OnNextButtonClick="WizardCtrl_NextButtonClick" OnFinishButtonClick="WizardCtrl_FinishButtonClick" OnSideBarButtonClick="WizardCtrl_SideBarButtonClick" OnCancelButtonClick="WizardCtrl_CancelButtonClick" OnPreviousButtonClick="WizardCtrl_PreviousButtonClick"><WizardSteps><asp:WizardStep runat="server"></asp:WizardStep></WizardSteps></asp:Wizard>
<asp:Label ID="LabelWelcome" runat="server"></asp:Label>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxTitle" runat="server"></asp:TextBox>
<asp:Label ID="StarTitle" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="ValidatorTitle" runat="server" ControlToValidate="TextBoxTitle"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="Water1" runat="server" TargetControlID="TextBoxTitle"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Image ID="ImageColorTitle" runat="server"></asp:Image>
<asp:Label ID="PanelColorTitle" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTitle" runat="server" OnSelectedColorChanged="PickerColorTitle_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTitle" runat="server" TargetControlID="LeftPanel" PopupControlID="LeftPanel"></ajaxToolkit:PopupControlExtender>
<asp:Image ID="ImageRuler" runat="server"></asp:Image>
<asp:Label ID="LabelSize" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListSize" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownListShape" runat="server"></asp:DropDownList>
<asp:Label ID="LabelLayout" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonLayout" runat="server"></asp:RadioButtonList>
<asp:Label ID="LabelOptional1" runat="server"></asp:Label>
<asp:Image ID="ImagePicture" runat="server"></asp:Image>
<asp:Label ID="LabelFileLogo" runat="server"></asp:Label>
<asp:FileUpload ID="FileLogo" runat="server"></asp:FileUpload>
<asp:Button ID="ButtonPreview" runat="server" OnClick="ButtonPreview_Click"></asp:Button>
<asp:Image ID="ImageLogo" runat="server"></asp:Image>
<asp:Label ID="LabelImageMessage" runat="server"></asp:Label>
<asp:Label ID="LabelOptional2" runat="server"></asp:Label>
<asp:Image ID="ImageAlignment" runat="server"></asp:Image>
<asp:Label ID="LabelImage" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonImage" runat="server"></asp:RadioButtonList>
<asp:Image ID="ImageLanguage" runat="server"></asp:Image>
<asp:Label ID="LabelLanguage" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListLanguage" runat="server"></asp:DropDownList>
<asp:ValidationSummary ID="Summary1" runat="server"></asp:ValidationSummary>
<asp:Label ID="Label3" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioType" runat="server"></asp:RadioButtonList>
<asp:Label ID="LabelOptional4" runat="server"></asp:Label>
<asp:Label ID="Label4" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxSubTitle" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="Water2" runat="server" TargetControlID="TextBoxSubTitle"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Image ID="ImageColorSubTitle" runat="server"></asp:Image>
<asp:Label ID="PanelColorSubTitle" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorSubTitle" runat="server" OnSelectedColorChanged="PickerColorSubTitle_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorSubTitle" runat="server" TargetControlID="LeftPanel" PopupControlID="LeftPanel"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="Label5" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioDataSet" runat="server"></asp:RadioButtonList>
<asp:Label ID="Label6" runat="server"></asp:Label>
<asp:Label ID="Label7" runat="server"></asp:Label>
<asp:Panel ID="LeftPanel" runat="server"></asp:Panel>
<div ID="drop_cue_left" runat="server"></div>
<galdevia:CustomDragDropExtender ID="CustomDragDropExtenderLeft" runat="server" TargetControlID="LeftPanel"></galdevia:CustomDragDropExtender>
<asp:Image ID="ImageArrow" runat="server"></asp:Image>
<asp:Panel ID="RightPanel" runat="server"></asp:Panel>
<div ID="drop_cue_right" runat="server"></div>
<galdevia:CustomDragDropExtender ID="CustomDragDropExtenderRight" runat="server" TargetControlID="RightPanel"></galdevia:CustomDragDropExtender>
<asp:Image ID="ImageArrow2" runat="server"></asp:Image>
<asp:Label ID="LabelOptional5" runat="server"></asp:Label>
<asp:Label ID="Label8" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownGroupingField" runat="server"></asp:DropDownList>
<asp:CheckBox ID="CheckBoxGroupExpand" runat="server"></asp:CheckBox>
<asp:Image ID="ImageSortOrder1" runat="server"></asp:Image>
<asp:Label ID="LabelSortField1" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownSortField1" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownSortDirection1" runat="server"></asp:DropDownList>
<asp:Label ID="LabelOptional6" runat="server"></asp:Label>
<asp:Label ID="Label9" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownFilterField" runat="server"></asp:DropDownList>
<asp:Label ID="LabelOptional3" runat="server"></asp:Label>
<asp:Image ID="ImageSortOrder2" runat="server"></asp:Image>
<asp:Label ID="LabelSortField2" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownSortField2" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownSortDirection2" runat="server"></asp:DropDownList>
<asp:Label ID="Label10" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonChartType" runat="server"></asp:RadioButtonList>
<asp:Label ID="Label11" runat="server"></asp:Label>
<asp:Label ID="Label12" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownChartCategory" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownChartSortDirection" runat="server"></asp:DropDownList>
<asp:Label ID="Label13" runat="server"></asp:Label>
<asp:Label ID="LabelOptional7" runat="server"></asp:Label>
<asp:Label ID="Label14" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownChartField" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownChartFilterField" runat="server"></asp:DropDownList>
<asp:Label ID="Label15" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownChartFunction" runat="server"></asp:DropDownList>
<asp:Label ID="Label16" runat="server"></asp:Label>
<asp:Label ID="Label17" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownMatrixCategory1" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownMatrixSortDirection1" runat="server"></asp:DropDownList>
<asp:Label ID="Label18" runat="server"></asp:Label>
<asp:Label ID="Label19" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownMatrixCategory2" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownMatrixSortDirection2" runat="server"></asp:DropDownList>
<asp:Label ID="Label23" runat="server"></asp:Label>
<asp:Label ID="LabelOptional8" runat="server"></asp:Label>
<asp:Label ID="Label20" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownMatrixField" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownMatrixFilterField1" runat="server"></asp:DropDownList>
<asp:Label ID="Label21" runat="server"></asp:Label>
<asp:Label ID="LabelOptional9" runat="server"></asp:Label>
<asp:Label ID="Label22" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownMatrixFunction" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownMatrixFilterField2" runat="server"></asp:DropDownList>
<asp:Label ID="LabelGridSummaryEmpty" runat="server"></asp:Label>
<asp:GridView ID="GridSummary" runat="server" OnRowUpdated="GridSummary_RowUpdated" OnRowCommand="GridSummary_RowCommand" OnSelectedIndexChanged="GridSummary_SelectedIndexChanged" AutoPostBack="true" OnDataBound="GridSummary_DataBound" OnRowCreated="GridSummary_RowCreated" OnRowDataBound="GridSummary_RowDataBound" OnPageIndexChanging="GridSummary_PageIndexChanging"></asp:GridView>
<asp:Button ID="ButtonInsert" runat="server" OnClick="ButtonInsert_Click"></asp:Button>
<asp:Label ID="Label24" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownPageSize" runat="server" OnSelectedIndexChanged="DropDownPageSize_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:CheckBox ID="CheckBoxSummaryRowCount" runat="server"></asp:CheckBox>
<asp:Label ID="LabelHidden" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtenderDelete" runat="server" TargetControlID="RightPanel" PopupControlID="RightPanel"></ajaxToolkit:ModalPopupExtender>
<asp:Label ID="Label26" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteItem" runat="server"></asp:Label>
<asp:Label ID="Label29" runat="server"></asp:Label>
<asp:Button ID="ButtonDeleteOK" runat="server" OnClick="ButtonDeleteOK_Click"></asp:Button>
<asp:Button ID="ButtonDeleteCancel" runat="server"></asp:Button>
<asp:Panel ID="PanelTableStyling" runat="server"></asp:Panel>
<asp:CheckBox ID="CheckBoxCheckerboard" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxRowNumbers" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxSummaryOnly" runat="server"></asp:CheckBox>
<asp:Label ID="LabelTableColour1" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable1" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable1" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable1" runat="server" OnSelectedColorChanged="PickerColorTable1_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable1" runat="server" TargetControlID="PanelTableStyling" PopupControlID="PanelTableStyling"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelTableColour2" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable2" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable2" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable2" runat="server" OnSelectedColorChanged="PickerColorTable2_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable2" runat="server" TargetControlID="PanelTableStyling" PopupControlID="PanelTableStyling"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelTableColour3" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable3" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable3" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable3" runat="server" OnSelectedColorChanged="PickerColorTable3_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable3" runat="server" TargetControlID="PanelTableStyling" PopupControlID="PanelTableStyling"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelTableColour4" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable4" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable4" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable4" runat="server" OnSelectedColorChanged="PickerColorTable4_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable4" runat="server" TargetControlID="PanelTableStyling" PopupControlID="PanelTableStyling"></ajaxToolkit:PopupControlExtender>
<asp:Panel ID="PanelChartStyling" runat="server"></asp:Panel>
<asp:CheckBox ID="CheckBoxChart3D" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxShowValues" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxShowLegend" runat="server"></asp:CheckBox>
<asp:Label ID="LabelChartColour1" runat="server"></asp:Label>
<asp:Image ID="ImageColorChart1" runat="server"></asp:Image>
<asp:Label ID="PanelColorChart1" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorChart1" runat="server" OnSelectedColorChanged="PickerColorChart1_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorChart1" runat="server" TargetControlID="PanelChartStyling" PopupControlID="PanelChartStyling"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelChartColour2" runat="server"></asp:Label>
<asp:Image ID="ImageColorChart2" runat="server"></asp:Image>
<asp:Label ID="PanelColorChart2" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorChart2" runat="server" OnSelectedColorChanged="PickerColorChart2_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorChart2" runat="server" TargetControlID="PanelChartStyling" PopupControlID="PanelChartStyling"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelChartColour" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonChartColour" runat="server"></asp:RadioButtonList>
<asp:Label ID="LabelFinish" runat="server"></asp:Label>
<asp:Label ID="Label28" runat="server"></asp:Label>
<asp:Label ID="LabelResultTitle" runat="server"></asp:Label>
<asp:Label ID="Label25" runat="server"></asp:Label>
<asp:Label ID="LabelResultSize" runat="server"></asp:Label>
<asp:Label ID="Label27" runat="server"></asp:Label>
<asp:Label ID="LabelResultLanguage" runat="server"></asp:Label>
<div ID="FieldSet_0" runat="server"></div>
<div ID="FieldSetLegend_0" runat="server"></div>
<asp:Label ID="LabelObject1" runat="server"></asp:Label>
<asp:Label ID="LabelObjectType1" runat="server"></asp:Label>
<asp:Label ID="LabelResultType_0" runat="server"></asp:Label>
<asp:Label ID="LabelTypeOfData1" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataSet_0" runat="server"></asp:Label>
<asp:Label ID="LabelDataFields1" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataFields_0" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField1" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField_0" runat="server"></asp:Label>
<asp:Label ID="LabelFilter1" runat="server"></asp:Label>
<asp:Label ID="LabelFilter_0" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields1" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields_0" runat="server"></asp:Label>
<div ID="FieldSet_1" runat="server"></div>
<div ID="FieldSetLegend_1" runat="server"></div>
<asp:Label ID="LabelObject2" runat="server"></asp:Label>
<asp:Label ID="LabelObjectType2" runat="server"></asp:Label>
<asp:Label ID="LabelResultType_1" runat="server"></asp:Label>
<asp:Label ID="LabelTypeOfData2" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataSet_1" runat="server"></asp:Label>
<asp:Label ID="LabelDataFields2" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataFields_1" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField2" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField_1" runat="server"></asp:Label>
<asp:Label ID="LabelFilter2" runat="server"></asp:Label>
<asp:Label ID="LabelFilter_1" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields2" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields_1" runat="server"></asp:Label>
<div ID="FieldSet_2" runat="server"></div>
<div ID="FieldSetLegend_2" runat="server"></div>
<asp:Label ID="LabelObject3" runat="server"></asp:Label>
<asp:Label ID="LabelObjectType3" runat="server"></asp:Label>
<asp:Label ID="LabelResultType_2" runat="server"></asp:Label>
<asp:Label ID="LabelTypeOfData3" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataSet_2" runat="server"></asp:Label>
<asp:Label ID="LabelDataFields3" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataFields_2" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField3" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField_2" runat="server"></asp:Label>
<asp:Label ID="LabelFilter3" runat="server"></asp:Label>
<asp:Label ID="LabelFilter_2" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields3" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields_2" runat="server"></asp:Label>
<div ID="FieldSet_3" runat="server"></div>
<div ID="FieldSetLegend_3" runat="server"></div>
<asp:Label ID="LabelObject4" runat="server"></asp:Label>
<asp:Label ID="LabelObjectType4" runat="server"></asp:Label>
<asp:Label ID="LabelResultType_3" runat="server"></asp:Label>
<asp:Label ID="LabelTypeOfData4" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataSet_3" runat="server"></asp:Label>
<asp:Label ID="LabelDataFields4" runat="server"></asp:Label>
<asp:Label ID="LabelResultDataFields_3" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField4" runat="server"></asp:Label>
<asp:Label ID="LabelGroupField_3" runat="server"></asp:Label>
<asp:Label ID="LabelFilter4" runat="server"></asp:Label>
<asp:Label ID="LabelFilter_3" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields4" runat="server"></asp:Label>
<asp:Label ID="LabelSummaryFields_3" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxMoveKey" runat="server"></asp:TextBox>
<ajaxToolkit:UpdatePanelAnimationExtender ID="upae" runat="server" TargetControlID="UpdatePanel1"></ajaxToolkit:UpdatePanelAnimationExtender>
</asp:Content>
