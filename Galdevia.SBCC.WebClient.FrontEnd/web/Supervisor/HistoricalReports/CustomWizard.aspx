<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CustomWizard" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManagerProxy1" runat="server"></asp:ScriptManagerProxy>
<script type="text/javascript">function checkValid() { return typeof (Page_ClientValidate) != "function" || Page_ClientValidate(); }</script>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<galdevia:WizardControl ID="WizardCtrl" runat="server" OnNextButtonClick="WizardCtrl_NextButtonClick" OnFinishButtonClick="WizardCtrl_FinishButtonClick" OnSideBarButtonClick="WizardCtrl_SideBarButtonClick" OnCancelButtonClick="WizardCtrl_CancelButtonClick" OnPreviousButtonClick="WizardCtrl_PreviousButtonClick"><SideBarTemplate><asp:CheckBox ID="CheckBoxSimpleMode" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxSimpleMode_Checked"></asp:CheckBox>
<asp:DataList ID="SideBarList" runat="server" OnItemDataBound="SideBarList_ItemDataBound"><ItemTemplate><asp:LinkButton ID="SideBarButton" runat="server"></asp:LinkButton></ItemTemplate></asp:DataList></SideBarTemplate>
<StartNavigationTemplate><asp:Label ID="LabelStartMessage" runat="server"></asp:Label>
<asp:Button ID="ResetStartButton" runat="server" OnClick="ButtonReset_Click" CausesValidation="false"></asp:Button>
<asp:Button ID="CancelStartButton" runat="server" CommandName="Cancel" CausesValidation="false"></asp:Button>
<asp:Button ID="StartNextButton" runat="server" CommandName="MoveNext"></asp:Button></StartNavigationTemplate>
<StepNavigationTemplate><asp:Label ID="LabelStepMessage" runat="server"></asp:Label>
<asp:Button ID="StepPreviousButton" runat="server" CommandName="MovePrevious" CausesValidation="false"></asp:Button>
<asp:Button ID="StepNextButton" runat="server" CommandName="MoveNext"></asp:Button>
<asp:Button ID="PreviewButton" runat="server" OnClick="ButtonPreview_Click"></asp:Button>
<asp:Button ID="CancelButton" runat="server" CommandName="Cancel" CausesValidation="false"></asp:Button></StepNavigationTemplate>
<FinishNavigationTemplate><asp:Label ID="LabelFinishMessage" runat="server"></asp:Label>
<asp:Button ID="StepPreviousFinishButton" runat="server" CommandName="MovePrevious" CausesValidation="false"></asp:Button>
<asp:Button ID="PreviewFinishButton" runat="server" OnClick="ButtonPreview_Click"></asp:Button>
<asp:Button ID="CancelFinishButton" runat="server" CommandName="Cancel" CausesValidation="false"></asp:Button>
<asp:Button ID="StepFinishButton" runat="server" CommandName="MoveComplete"></asp:Button></FinishNavigationTemplate>
<WizardSteps>
<asp:WizardStep ID="StepIntro" runat="server" StepType="Start"><asp:Label ID="LabelWelcome" runat="server"></asp:Label>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxTitle" runat="server"></asp:TextBox>
<asp:Label ID="StarTitle" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="ValidatorTitle" runat="server" ControlToValidate="TextBoxTitle"></galdevia:MandatoryFieldValidator>
<ajaxToolkit:TextBoxWatermarkExtender ID="Water1" runat="server" TargetControlID="TextBoxTitle"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Image ID="ImageColorTitle" runat="server"></asp:Image>
<asp:Label ID="PanelColorTitle" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTitle" runat="server" OnSelectedColorChanged="PickerColorTitle_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTitle" runat="server" TargetControlID="ImageColorTitle" PopupControlID="PickerColorTitle"></ajaxToolkit:PopupControlExtender>
<asp:Image ID="ImageRuler" runat="server"></asp:Image>
<asp:Label ID="LabelSize" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListSize" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownListShape" runat="server"></asp:DropDownList>
<asp:Label ID="LabelLayout" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonLayout" runat="server"><asp:ListItem Value="One_Item" Selected="True">One item</asp:ListItem><asp:ListItem Value="Two_Items_Horizontal">Two items horizontal</asp:ListItem><asp:ListItem Value="Two_Items_Vertical">Two items vertical</asp:ListItem><asp:ListItem Value="Four_Items">Four items</asp:ListItem></asp:RadioButtonList>
<asp:Label ID="LabelOptional1" runat="server"></asp:Label>
<asp:Image ID="ImagePicture" runat="server"></asp:Image>
<asp:Label ID="LabelFileLogo" runat="server"></asp:Label>
<asp:FileUpload ID="FileLogo" runat="server"></asp:FileUpload>
<asp:Button ID="ButtonPreview" runat="server" OnClick="ButtonPreviewImage_Click"></asp:Button>
<asp:Image ID="ImageLogo" runat="server"></asp:Image>
<asp:Label ID="LabelImageMessage" runat="server"></asp:Label>
<asp:Label ID="LabelOptional2" runat="server"></asp:Label>
<asp:Image ID="ImageAlignment" runat="server"></asp:Image>
<asp:Label ID="LabelImage" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonImage" runat="server"></asp:RadioButtonList>
<asp:Image ID="ImageLanguage" runat="server"></asp:Image>
<asp:Label ID="LabelLanguage" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownListLanguage" runat="server"></asp:DropDownList>
<asp:ValidationSummary ID="Summary1" runat="server"></asp:ValidationSummary></asp:WizardStep>
<asp:WizardStep ID="StepObjectBefore1" runat="server"></asp:WizardStep>
<asp:WizardStep ID="StepObjectBefore2" runat="server"></asp:WizardStep>
<asp:WizardStep ID="StepObjectBefore3" runat="server"></asp:WizardStep>
<asp:WizardStep ID="StepObjectName" runat="server"><asp:Label ID="Label3" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioType" runat="server"></asp:RadioButtonList>
<asp:Label ID="LabelOptional4" runat="server"></asp:Label>
<asp:Label ID="Label4" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxSubTitle" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="Water2" runat="server" TargetControlID="TextBoxSubTitle"></ajaxToolkit:TextBoxWatermarkExtender>
<asp:Image ID="ImageColorSubTitle" runat="server"></asp:Image>
<asp:Label ID="PanelColorSubTitle" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorSubTitle" runat="server" OnSelectedColorChanged="PickerColorSubTitle_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorSubTitle" runat="server" TargetControlID="ImageColorSubTitle" PopupControlID="PickerColorSubTitle"></ajaxToolkit:PopupControlExtender></asp:WizardStep>
<asp:WizardStep ID="StepDataset" runat="server"><asp:Label ID="Label5" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioDataSet" runat="server"></asp:RadioButtonList></asp:WizardStep>
<asp:WizardStep ID="StepTableFields" runat="server"><asp:Label ID="Label6" runat="server"></asp:Label>
<asp:Label ID="Label7" runat="server"></asp:Label>
<asp:Panel ID="LeftPanel" runat="server" columnNo="0"><div ID="drop_cue_left" runat="server" class="dragDropCue"></div></asp:Panel>
<galdevia:CustomDragDropExtender ID="CustomDragDropExtenderLeft" runat="server" TargetControlID="LeftPanel" DragItemClass="dragDropWidget" DragItemHandleClass="dragDropWidget_header" DropCueID="drop_cue_left" OnClientDrop="onDrop"></galdevia:CustomDragDropExtender>
<asp:Image ID="ImageArrow" runat="server"></asp:Image>
<asp:Panel ID="RightPanel" runat="server" columnNo="1"><div ID="drop_cue_right" runat="server" class="dragDropCue"></div></asp:Panel>
<galdevia:CustomDragDropExtender ID="CustomDragDropExtenderRight" runat="server" TargetControlID="RightPanel" DragItemClass="dragDropWidget" DragItemHandleClass="dragDropWidget_header" DropCueID="drop_cue_right" OnClientDrop="onDrop"></galdevia:CustomDragDropExtender>
<asp:Image ID="ImageArrow2" runat="server"></asp:Image>
<asp:Label ID="LabelOptional5" runat="server"></asp:Label>
<asp:Label ID="Label8" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownGroupingField" runat="server" onchange="onGroupChange(this);"></asp:DropDownList>
<asp:CheckBox ID="CheckBoxGroupExpand" runat="server"></asp:CheckBox>
<asp:Image ID="ImageSortOrder1" runat="server"></asp:Image>
<asp:Label ID="LabelSortField1" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownSortField1" runat="server" onchange="onSort1Change(this);"></asp:DropDownList>
<asp:DropDownList ID="DropDownSortDirection1" runat="server"></asp:DropDownList>
<asp:Label ID="LabelOptional6" runat="server"></asp:Label>
<asp:Label ID="Label9" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownFilterField" runat="server"></asp:DropDownList>
<asp:Label ID="LabelOptional3" runat="server"></asp:Label>
<asp:Image ID="ImageSortOrder2" runat="server"></asp:Image>
<asp:Label ID="LabelSortField2" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownSortField2" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DropDownSortDirection2" runat="server"></asp:DropDownList></asp:WizardStep>
<asp:WizardStep ID="StepChartFields" runat="server"><asp:Label ID="Label10" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonChartType" runat="server"><asp:ListItem Selected="True">VerticalBar</asp:ListItem><asp:ListItem>HorizontalBar</asp:ListItem><asp:ListItem>Pie</asp:ListItem><asp:ListItem>Line</asp:ListItem><asp:ListItem>Area</asp:ListItem><asp:ListItem>SmoothLine</asp:ListItem><asp:ListItem>SmoothArea</asp:ListItem><asp:ListItem>LineMarkers</asp:ListItem><asp:ListItem>SmoothLineMarkers</asp:ListItem><asp:ListItem>AreaMarkers</asp:ListItem><asp:ListItem>SmoothAreaMarkers</asp:ListItem><asp:ListItem>ExplodedPie</asp:ListItem><asp:ListItem>Funnel</asp:ListItem><asp:ListItem>Pyramid</asp:ListItem><asp:ListItem>Doughnut</asp:ListItem><asp:ListItem>ExplodedDoughnut</asp:ListItem></asp:RadioButtonList>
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
<asp:DropDownList ID="DropDownChartFunction" runat="server"></asp:DropDownList></asp:WizardStep>
<asp:WizardStep ID="StepMatrixFields" runat="server"><asp:Label ID="Label16" runat="server"></asp:Label>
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
<asp:DropDownList ID="DropDownMatrixFilterField2" runat="server"></asp:DropDownList></asp:WizardStep>
<asp:WizardStep ID="StepTableSummary" runat="server"><asp:Label ID="LabelGridSummaryEmpty" runat="server"></asp:Label>
<asp:GridView ID="GridSummary" runat="server" AutoGenerateColumns="false" AllowPaging="true" AllowSorting="true" DataKeyNames="DataKey" OnRowUpdated="GridSummary_RowUpdated" OnRowCommand="GridSummary_RowCommand" OnSelectedIndexChanged="GridSummary_SelectedIndexChanged" OnDataBound="GridSummary_DataBound" OnRowCreated="GridSummary_RowCreated" OnRowDataBound="GridSummary_RowDataBound" OnPageIndexChanging="GridSummary_PageIndexChanging" OnSorting="GridSummary_Sorting" OnRowEditing="GridSummary_RowEditing" OnRowUpdating="GridSummary_RowUpdating" OnRowCancelingEdit="GridSummary_RowCancelingEdit" OnRowDeleting="GridSummary_RowDeleting"><Columns>
<asp:TemplateField></asp:TemplateField>
<asp:TemplateField SortExpression="LabelCaption"><ItemTemplate><asp:Label ID="LabelCaption" runat="server"></asp:Label></ItemTemplate><EditItemTemplate><asp:TextBox ID="TextBoxCaption" runat="server"></asp:TextBox>
<ajaxToolkit:TextBoxWatermarkExtender ID="WatermarkCaption" runat="server" TargetControlID="TextBoxCaption"></ajaxToolkit:TextBoxWatermarkExtender></EditItemTemplate></asp:TemplateField>
<asp:TemplateField SortExpression="DropDownField"><ItemTemplate><asp:DropDownList ID="DropDownField" runat="server"></asp:DropDownList></ItemTemplate></asp:TemplateField>
<asp:TemplateField SortExpression="DropDownFunction"><ItemTemplate><asp:DropDownList ID="DropDownFunction" runat="server"></asp:DropDownList></ItemTemplate></asp:TemplateField>
<asp:TemplateField SortExpression="RadioButtonLocation"><ItemTemplate><asp:RadioButtonList ID="RadioButtonLocation" runat="server"></asp:RadioButtonList></ItemTemplate></asp:TemplateField>
<asp:TemplateField><ItemTemplate><asp:Panel ID="PanelMenu" runat="server"><asp:LinkButton ID="LinkEdit" runat="server" CommandName="Edit"></asp:LinkButton>
<asp:LinkButton ID="LinkDelete" runat="server" CommandName="Delete"></asp:LinkButton></asp:Panel>
<ajaxToolkit:HoverMenuExtender ID="HoverMenu" runat="server" PopupControlID="PanelMenu"></ajaxToolkit:HoverMenuExtender></ItemTemplate><EditItemTemplate><asp:Panel ID="PanelMenu" runat="server"><asp:LinkButton ID="LinkUpdate" runat="server" CommandName="Update"></asp:LinkButton>
<asp:LinkButton ID="LinkCancel" runat="server" CommandName="Cancel"></asp:LinkButton></asp:Panel>
<ajaxToolkit:HoverMenuExtender ID="HoverMenu" runat="server" PopupControlID="PanelMenu"></ajaxToolkit:HoverMenuExtender></EditItemTemplate></asp:TemplateField></Columns>
<PagerTemplate><asp:PlaceHolder ID="PlaceHolderPager" runat="server"><asp:Label ID="LabelPageGroups" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownPageGroups" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownPageGroups_SelectedIndexChanged"></asp:DropDownList>
<asp:LinkButton ID="lnkFirstPage" runat="server" CommandName="Page" CommandArgument="First"><asp:Image ID="ImageFirstPage" runat="server"></asp:Image></asp:LinkButton>
<asp:ImageButton ID="imgPrevPage" runat="server" CommandName="Page" CommandArgument="Prev"></asp:ImageButton>
<asp:TextBox ID="TextBoxPageCurrent" runat="server" AutoPostBack="true" OnTextChanged="TextBoxPageCurrent_Changed"></asp:TextBox>
<asp:ImageButton ID="imgNextPage" runat="server" CommandName="Page" CommandArgument="Next"></asp:ImageButton>
<asp:LinkButton ID="lnkLastPage" runat="server" CommandName="Page" CommandArgument="Last"><asp:Image ID="ImageLastPage" runat="server"></asp:Image></asp:LinkButton></asp:PlaceHolder></PagerTemplate></asp:GridView>
<asp:Button ID="ButtonInsert" runat="server" OnClick="ButtonInsert_Click"></asp:Button>
<asp:Label ID="Label24" runat="server"></asp:Label>
<asp:DropDownList ID="DropDownPageSize" runat="server" OnSelectedIndexChanged="DropDownPageSize_SelectedIndexChanged" AutoPostBack="true"><asp:ListItem Selected="True">5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>50</asp:ListItem></asp:DropDownList>
<asp:CheckBox ID="CheckBoxSummaryRowCount" runat="server"></asp:CheckBox>
<asp:Label ID="LabelHidden" runat="server" style="display:none"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtenderDelete" runat="server" TargetControlID="LabelHidden" PopupControlID="PanelDelete"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelDelete" runat="server"><asp:Label ID="Label26" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteItem" runat="server"></asp:Label>
<asp:Label ID="Label29" runat="server"></asp:Label>
<asp:Button ID="ButtonDeleteOK" runat="server" OnClick="ButtonDeleteOK_Click"></asp:Button>
<asp:Button ID="ButtonDeleteCancel" runat="server"></asp:Button></asp:Panel></asp:WizardStep>
<asp:WizardStep ID="StepStyling" runat="server"><asp:Panel ID="PanelTableStyling" runat="server">
<asp:CheckBox ID="CheckBoxCheckerboard" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxRowNumbers" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxSummaryOnly" runat="server"></asp:CheckBox>
<asp:Label ID="LabelTableColour1" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable1" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable1" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable1" runat="server" OnSelectedColorChanged="PickerColorTable1_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable1" runat="server" TargetControlID="ImageColorTable1" PopupControlID="PickerColorTable1"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelTableColour2" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable2" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable2" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable2" runat="server" OnSelectedColorChanged="PickerColorTable2_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable2" runat="server" TargetControlID="ImageColorTable2" PopupControlID="PickerColorTable2"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelTableColour3" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable3" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable3" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable3" runat="server" OnSelectedColorChanged="PickerColorTable3_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable3" runat="server" TargetControlID="ImageColorTable3" PopupControlID="PickerColorTable3"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelTableColour4" runat="server"></asp:Label>
<asp:Image ID="ImageColorTable4" runat="server"></asp:Image>
<asp:Label ID="PanelColorTable4" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorTable4" runat="server" OnSelectedColorChanged="PickerColorTable4_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorTable4" runat="server" TargetControlID="ImageColorTable4" PopupControlID="PickerColorTable4"></ajaxToolkit:PopupControlExtender></asp:Panel>
<asp:Panel ID="PanelChartStyling" runat="server">
<asp:CheckBox ID="CheckBoxChart3D" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxShowValues" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxShowLegend" runat="server"></asp:CheckBox>
<asp:Label ID="LabelChartColour1" runat="server"></asp:Label>
<asp:Image ID="ImageColorChart1" runat="server"></asp:Image>
<asp:Label ID="PanelColorChart1" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorChart1" runat="server" OnSelectedColorChanged="PickerColorChart1_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorChart1" runat="server" TargetControlID="ImageColorChart1" PopupControlID="PickerColorChart1"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelChartColour2" runat="server"></asp:Label>
<asp:Image ID="ImageColorChart2" runat="server"></asp:Image>
<asp:Label ID="PanelColorChart2" runat="server"></asp:Label>
<galdevia:ColorPickerControl ID="PickerColorChart2" runat="server" OnSelectedColorChanged="PickerColorChart2_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColorChart2" runat="server" TargetControlID="ImageColorChart2" PopupControlID="PickerColorChart2"></ajaxToolkit:PopupControlExtender>
<asp:Label ID="LabelChartColour" runat="server"></asp:Label>
<asp:RadioButtonList ID="RadioButtonChartColour" runat="server"><asp:ListItem Selected="True">Generic</asp:ListItem><asp:ListItem>Corporate</asp:ListItem><asp:ListItem>Slate</asp:ListItem><asp:ListItem>Forest</asp:ListItem><asp:ListItem>Mahogany</asp:ListItem><asp:ListItem>Ocean</asp:ListItem></asp:RadioButtonList></asp:Panel></asp:WizardStep>
<asp:WizardStep ID="StepObjectAfter1" runat="server"></asp:WizardStep>
<asp:WizardStep ID="StepObjectAfter2" runat="server"></asp:WizardStep>
<asp:WizardStep ID="StepObjectAfter3" runat="server"></asp:WizardStep>
<asp:WizardStep ID="StepSummary" runat="server" StepType="Finish"><asp:Label ID="LabelFinish" runat="server"></asp:Label>
<asp:Label ID="Label28" runat="server"></asp:Label>
<asp:Label ID="LabelResultTitle" runat="server"></asp:Label>
<asp:Label ID="Label25" runat="server"></asp:Label>
<asp:Label ID="LabelResultSize" runat="server"></asp:Label>
<asp:Label ID="Label27" runat="server"></asp:Label>
<asp:Label ID="LabelResultLanguage" runat="server"></asp:Label>
<fieldset ID="FieldSet_0" runat="server"><legend ID="FieldSetLegend_0" runat="server"></legend>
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
<asp:Label ID="LabelSummaryFields_0" runat="server"></asp:Label></fieldset>
<fieldset ID="FieldSet_1" runat="server"><legend ID="FieldSetLegend_1" runat="server"></legend>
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
<asp:Label ID="LabelSummaryFields_1" runat="server"></asp:Label></fieldset>
<fieldset ID="FieldSet_2" runat="server"><legend ID="FieldSetLegend_2" runat="server"></legend>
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
<asp:Label ID="LabelSummaryFields_2" runat="server"></asp:Label></fieldset>
<fieldset ID="FieldSet_3" runat="server"><legend ID="FieldSetLegend_3" runat="server"></legend>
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
<asp:Label ID="LabelSummaryFields_3" runat="server"></asp:Label></fieldset></asp:WizardStep></WizardSteps></galdevia:WizardControl>
<asp:TextBox ID="TextBoxMoveKey" runat="server" style="display:none"></asp:TextBox>
<ajaxToolkit:UpdatePanelAnimationExtender ID="upae" runat="server" TargetControlID="UpdatePanel1"></ajaxToolkit:UpdatePanelAnimationExtender>
</asp:Content>
