<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.CustomReports" MasterPageFile="~/WebMaster.master" %>
<%@ Register TagPrefix="uc" TagName="CustomReportViewer" Src="~/Supervisor/HistoricalReports/CustomReportViewer.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManager1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelSideBar" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanelAccordion" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<ajaxToolkit:Accordion ID="AccordionMenu" runat="server"><Panes><ajaxToolkit:AccordionPane ID="AccordionPaneSavedReports" runat="server"><Header></Header><Content><galdevia:RolloverImage ID="ImageSavedReports" runat="server"></galdevia:RolloverImage>
<asp:Label ID="LabelAccordionHeaderSavedReports" runat="server"></asp:Label>
<asp:DataList ID="DataListSavedReports" runat="server" OnItemCommand="DataListReports_ItemCommand"><ItemTemplate>
<asp:LinkButton ID="SelectButtonSaved" runat="server" CommandName="Select"></asp:LinkButton>
<asp:Panel ID="PanelSavedReport" runat="server"><asp:Label ID="LabelSavedReports" runat="server" Text='<%# Eval("SavedReportName") %>'></asp:Label></asp:Panel>
</ItemTemplate></asp:DataList></Content></ajaxToolkit:AccordionPane><ajaxToolkit:AccordionPane ID="AccordionPaneRecentReports" runat="server"><Header></Header><Content><galdevia:RolloverImage ID="ImageRecentReports" runat="server"></galdevia:RolloverImage>
<asp:Label ID="LabelAccordionHeaderRecentReports" runat="server"></asp:Label>
<asp:DataList ID="DataListRecentReports" runat="server" OnItemCommand="DataListReports_ItemCommand"><ItemTemplate>
<asp:LinkButton ID="SelectButtonRecent" runat="server" CommandName="Select"></asp:LinkButton>
<asp:Panel ID="PanelRecentReport" runat="server"><asp:Label ID="LabelRecentReports" runat="server" Text='<%# Eval("Title") %>'></asp:Label></asp:Panel>
</ItemTemplate></asp:DataList>
<galdevia:RolloverImageButton ID="ButtonNewTemplate" runat="server" OnClick="ButtonNewTemplate_Click"></galdevia:RolloverImageButton>
<galdevia:RolloverImageButton ID="ButtonDeleteSelected" runat="server" OnClick="ButtonDeleteSelected_Click"></galdevia:RolloverImageButton>
<galdevia:RolloverImageButton ID="ButtonCopySelected" runat="server" OnClick="ButtonCopySelected_Click"></galdevia:RolloverImageButton>
<asp:Panel ID="PanelViewer" runat="server"></asp:Panel>
<asp:Panel ID="PanelReportViewer" runat="server"></asp:Panel>
<asp:Label ID="LabelPanelDragText" runat="server"></asp:Label>
<asp:Panel ID="PanelCustom" runat="server"></asp:Panel>
<asp:HyperLink ID="LinkBuilder" runat="server"></asp:HyperLink>
<asp:HyperLink ID="LinkBookmark" runat="server"></asp:HyperLink>
<asp:Label ID="LabelBuilder" runat="server" Visible="false"></asp:Label>
<asp:HyperLink ID="LinkBaseReport" runat="server"></asp:HyperLink>
<asp:HyperLink ID="LinkAssembly" runat="server"></asp:HyperLink>
<asp:Label ID="LabelCustomPanelDragText" runat="server"></asp:Label>
<asp:DataList ID="DataListCustomReports" runat="server" OnItemCommand="DataListCustomReports_ItemCommand"><ItemTemplate>
<asp:LinkButton ID="SelectButtonCustom" runat="server" CommandName="Select"></asp:LinkButton><asp:LinkButton ID="ManageButtonCustom" runat="server" CommandName="Manage"></asp:LinkButton><asp:LinkButton ID="WizardButtonCustom" runat="server" CommandName="Wizard"></asp:LinkButton><asp:LinkButton ID="DeleteButtonCustom" runat="server" CommandName="Delete"></asp:LinkButton><asp:LinkButton ID="DownloadButtonCustom" runat="server" CommandName="Download"></asp:LinkButton>
<asp:Panel ID="PanelCustomReport" runat="server">
<galdevia:RolloverImage ID="ImageDeleteCustom" runat="server"></galdevia:RolloverImage>
<galdevia:RolloverImage ID="ImageDownloadCustom" runat="server"></galdevia:RolloverImage>
<galdevia:RolloverImage ID="ImageWizardCustom" runat="server"></galdevia:RolloverImage>
<asp:Image ID="ImageCustom" runat="server"></asp:Image>
<asp:Label ID="LabelCustomReports" runat="server" Text='<%# Eval("Title") %>'></asp:Label>
<galdevia:RolloverImage ID="ImageManageCustom" runat="server"></galdevia:RolloverImage>
</asp:Panel>
</ItemTemplate></asp:DataList>
<asp:Button ID="ButtonUpload" runat="server" OnClick="ButtonUpload_Click"></asp:Button>
<asp:Button ID="ButtonWizard" runat="server" OnClick="ButtonWizard_Click"></asp:Button>
<div ID="IFrameDownload" runat="server"></div>
<asp:Label ID="LabelCustom" runat="server"></asp:Label>
<asp:Label ID="LabelCustomMessage" runat="server"></asp:Label>
<asp:Panel ID="PanelUpload" runat="server"></asp:Panel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Label ID="LabelCustomReportName" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxCustomName" runat="server"></asp:TextBox>
<asp:Label ID="LabelSelectFile" runat="server"></asp:Label>
<asp:FileUpload ID="FileCustom" runat="server"></asp:FileUpload>
<asp:Label ID="LabelFileSize" runat="server"></asp:Label>
<asp:Button ID="ButtonUploadOK" runat="server" OnClick="ButtonUploadOK_Click"></asp:Button>
<asp:Button ID="ButtonUploadCancel" runat="server" OnClick="ButtonUploadCancel_Click"></asp:Button>
<asp:LinkButton ID="LinkView" runat="server" OnClick="LinkView_Click"></asp:LinkButton>
<uc:CustomReportViewer ID="ReportViewer1" runat="server"></uc:CustomReportViewer>
<asp:Panel ID="PanelReportConfiguration" runat="server"></asp:Panel>
<asp:Panel ID="PanelReportInformation" runat="server"></asp:Panel>
<asp:Label ID="LabelReportType" runat="server"></asp:Label>
<asp:Label ID="LabelLastModified" runat="server"></asp:Label>
<asp:Label ID="LabelLastRun" runat="server"></asp:Label>
<asp:Label ID="LabelNextRun" runat="server"></asp:Label>
<asp:Label ID="LabelReportTypeName" runat="server"></asp:Label>
<asp:Label ID="LabelLastModifiedValue" runat="server"></asp:Label>
<asp:Label ID="LabelLastRunValue" runat="server"></asp:Label>
<asp:Label ID="LabelNextRunValue" runat="server"></asp:Label>
<asp:Label ID="LabelReportName" runat="server"></asp:Label>
<asp:Label ID="LabelReportLanguage" runat="server"></asp:Label>
<asp:TextBox ID="TextboxReportName" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextboxReportName"></galdevia:MandatoryFieldValidator>
<asp:DropDownList ID="DDLReportLanguage" runat="server"></asp:DropDownList>
<asp:Panel ID="PanelReportTargets" runat="server"></asp:Panel>
<table><tr><td ID="TDASAThreshold1" runat="server"></td></tr></table>
<asp:Label ID="LabelASAThreshold" runat="server"></asp:Label>
<table><tr><td ID="TDLostCallsThreshold1" runat="server"></td></tr></table>
<asp:Label ID="LabelLostCallsThreshold" runat="server"></asp:Label>
<table><tr><td ID="TDMinTalkTime1" runat="server"></td></tr></table>
<asp:Label ID="LabelMinTalkTime" runat="server"></asp:Label>
<table><tr><td ID="TDMaxTalkTime1" runat="server"></td></tr></table>
<asp:Label ID="LabelMaxTalkTime" runat="server"></asp:Label>
<table><tr><td ID="TDASAThreshold2" runat="server"></td></tr></table>
<asp:DropDownList ID="DDLASAThreshold" runat="server"></asp:DropDownList>
<table><tr><td ID="TDLostCallsThreshold2" runat="server"></td></tr></table>
<asp:DropDownList ID="DDLLostCallsThreshold" runat="server"></asp:DropDownList>
<table><tr><td ID="TDMinTalkTime" runat="server"></td></tr></table>
<asp:DropDownList ID="DDLMinTalkTime" runat="server"></asp:DropDownList>
<table><tr><td ID="TDMaxTalkTime" runat="server"></td></tr></table>
<asp:DropDownList ID="DDLMaxTalkTime" runat="server"></asp:DropDownList>
<asp:CompareValidator ID="CompareValidatorMinMaxTalkTime" runat="server" ControlToValidate="TextboxReportName" Operator="DataTypeCheck" Type="Date"></asp:CompareValidator>
<asp:TextBox ID="TextBoxTarget" runat="server"></asp:TextBox>
<table><tr ID="TDFiltering20" runat="server"><td></td></tr></table>
<asp:Panel ID="PanelReportFiltering" runat="server"></asp:Panel>
<table><tr><td ID="TDFiltering5" runat="server"></td></tr></table>
<asp:Label ID="LabelWorkingHours" runat="server"></asp:Label>
<table><tr><td ID="TDFiltering6" runat="server"></td></tr></table>
<table><tr><td ID="TDFiltering7" runat="server"></td></tr></table>
<asp:CheckBox ID="CheckBoxIncludeSaturdays" runat="server"></asp:CheckBox>
<table><tr><td ID="TDFiltering12" runat="server"></td></tr></table>
<asp:TextBox ID="TextBoxWorkingHoursStart" runat="server"></asp:TextBox>
<ajaxToolkit:MaskedEditExtender ID="MaskedEditWorkingHoursStart" runat="server" TargetControlID="TextBoxWorkingHoursStart" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorWorkingHoursStart" runat="server" ControlToValidate="TextBoxWorkingHoursStart" ControlExtender="MaskedEditWorkingHoursStart"></ajaxToolkit:MaskedEditValidator>
<asp:Label ID="LabelWorkingHoursText" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxWorkingHoursEnd" runat="server"></asp:TextBox>
<ajaxToolkit:MaskedEditExtender ID="MaskedEditWorkingHoursEnd" runat="server" TargetControlID="TextBoxWorkingHoursEnd" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorWorkingHoursEnd" runat="server" ControlToValidate="TextBoxWorkingHoursEnd" ControlExtender="MaskedEditWorkingHoursEnd"></ajaxToolkit:MaskedEditValidator>
<table><tr><td ID="TDFiltering13" runat="server"></td></tr></table>
<table><tr><td ID="TDFiltering14" runat="server"></td></tr></table>
<asp:CheckBox ID="CheckBoxIncludeSundays" runat="server"></asp:CheckBox>
<table><tr><td ID="TDFiltering15" runat="server"></td></tr></table>
<table><tr><td ID="TDIncludeInternal" runat="server"></td></tr></table>
<asp:CheckBox ID="CheckBoxIncludeInternal" runat="server"></asp:CheckBox>
<asp:Panel ID="PanelReportScheduling" runat="server"></asp:Panel>
<asp:Label ID="LabelScheduled" runat="server"></asp:Label>
<asp:Label ID="LabelReportPeriod" runat="server"></asp:Label>
<asp:DropDownList ID="DDLScheduled" runat="server" OnSelectedIndexChanged="DDLScheduled_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<table><tr><td ID="TRAutoSched5" runat="server"></td></tr></table>
<asp:DropDownList ID="DDLReportTimeFactor" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DDLReportTimeLength" runat="server"></asp:DropDownList>
<asp:CheckBox ID="CheckBoxCurrentDay" runat="server"></asp:CheckBox>
<asp:CheckBox ID="CheckBoxNewWindow" runat="server"></asp:CheckBox>
<table><tr ID="TRAutoSched1" runat="server"><td></td></tr></table>
<table><tr ID="TRAutoSched2" runat="server"><td></td></tr></table>
<asp:Label ID="LabelReportFormat" runat="server"></asp:Label>
<asp:Label ID="LabelPrinter" runat="server"></asp:Label>
<asp:Label ID="LabelPrintCopies" runat="server"></asp:Label>
<asp:Label ID="LabelEmailAddress" runat="server"></asp:Label>
<table><tr ID="TRAutoSched3" runat="server"><td></td></tr></table>
<asp:DropDownList ID="DDLReportFormat" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DDLPrinter" runat="server"></asp:DropDownList>
<asp:DropDownList ID="DDLPrintCopies" runat="server"></asp:DropDownList>
<asp:TextBox ID="TextBoxEmailAddress" runat="server"></asp:TextBox>
<galdevia:CustomValidationSummary ID="Summary" runat="server"></galdevia:CustomValidationSummary>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Panel ID="PanelSelector" runat="server"></asp:Panel>
<asp:Panel ID="PanelSelectorHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelSelectTargets" runat="server"></asp:Label>
<galdevia:RolloverImageButton ID="ButtonCloseSelector" runat="server"></galdevia:RolloverImageButton>
<asp:Panel ID="PanelSelectorContent" runat="server"></asp:Panel>
<asp:Panel ID="PanelTargetList" runat="server"></asp:Panel>
<asp:CheckBoxList ID="CBLTargets" runat="server"></asp:CheckBoxList>
<asp:Label ID="LabelNoTargets" runat="server"></asp:Label>
<asp:Button ID="ButtonDone" runat="server"></asp:Button>
<asp:Button ID="ButtonCopyCancel" runat="server" Visible="false"></asp:Button>
<asp:Panel ID="PanelConfirmDeleteCustom" runat="server"></asp:Panel>
<asp:Panel ID="PanelConfirmDeleteCustomHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmDeleteCustomHeader" runat="server"></asp:Label>
<asp:Panel ID="PanelConfirmDeleteCustomContents" runat="server"></asp:Panel>
<asp:Image ID="Image4" runat="server"></asp:Image>
<asp:Label ID="LabelConfirmDeleteCustom1" runat="server"></asp:Label>
<asp:Label ID="LabelConfirmDeleteCustomName" runat="server"></asp:Label>
<asp:Label ID="LabelConfirmDeleteCustom2" runat="server"></asp:Label>
<asp:Button ID="ButtonDeleteCustomOk" runat="server" OnClick="ButtonDeleteCustomOk_Click"></asp:Button>
<asp:Button ID="ButtonDeleteCustomNo" runat="server"></asp:Button>
<asp:Panel ID="PanelConfirmDeleteReport" runat="server"></asp:Panel>
<asp:Panel ID="PanelConfirmDeleteReportHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmDeleteReportHeader" runat="server"></asp:Label>
<asp:Panel ID="PanelConfirmDeleteReportConents" runat="server"></asp:Panel>
<asp:Image ID="Image3" runat="server"></asp:Image>
<asp:Label ID="LabelConfirmDeleteReport1" runat="server"></asp:Label>
<asp:Label ID="LabelConfirmDeleteReportName" runat="server"></asp:Label>
<asp:Label ID="LabelConfirmDeleteReport2" runat="server"></asp:Label>
<asp:Button ID="ButtonDeleteOk" runat="server" OnClick="ButtonDeleteOk_Click"></asp:Button>
<asp:Button ID="ButtonDeleteNo" runat="server"></asp:Button>
<asp:Panel ID="PanelSaveError" runat="server"></asp:Panel>
<asp:Panel ID="PanelSaveErrorHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelSaveHeaderError" runat="server"></asp:Label>
<asp:Panel ID="PanelSaveErrorContents" runat="server"></asp:Panel>
<asp:Image ID="Image1" runat="server"></asp:Image>
<asp:Label ID="LblUnableToSave1" runat="server"></asp:Label>
<asp:Button ID="ButtonSaveErrorYes" runat="server"></asp:Button>
<asp:Button ID="ButtonSaveErrorNo" runat="server"></asp:Button>
<asp:Panel ID="PanelSaveOk" runat="server"></asp:Panel>
<asp:Panel ID="PanelSaveOKHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelSaveOKHeader" runat="server"></asp:Label>
<asp:Panel ID="PanelSaveOKContents" runat="server"></asp:Panel>
<asp:Image ID="Image2" runat="server"></asp:Image>
<asp:Label ID="LblSaveOk" runat="server"></asp:Label>
<asp:Button ID="ButtonSaveOk" runat="server"></asp:Button>
<asp:Panel ID="PanelCopyOk" runat="server"></asp:Panel>
<asp:Panel ID="PanelCopyOkHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelCopyOKHeader" runat="server"></asp:Label>
<asp:Panel ID="PanelCopyOKContents" runat="server"></asp:Panel>
<asp:Image ID="Image5" runat="server"></asp:Image>
<asp:Label ID="LblCopyOk" runat="server"></asp:Label>
<asp:Button ID="ButtonCopyOk" runat="server" OnClick="ButtonCopyOk_OnClick"></asp:Button>
<asp:Label ID="LabelHidden" runat="server"></asp:Label>
<asp:Label ID="LabelHidden2" runat="server"></asp:Label>
<asp:Label ID="LabelHidden3" runat="server"></asp:Label>
<asp:Label ID="LabelHidden4" runat="server"></asp:Label>
<asp:Label ID="LabelHidden5" runat="server"></asp:Label>
<asp:Label ID="LabelHidden6" runat="server"></asp:Label>
<asp:Label ID="LabelHidden7" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpReportCopyOk" runat="server" TargetControlID="PanelCopyOk" PopupControlID="PanelCopyOk"></ajaxToolkit:ModalPopupExtender>
<ajaxToolkit:ModalPopupExtender ID="PopUpPanelSelector" runat="server" TargetControlID="PanelSelector" PopupControlID="PanelSelector"></ajaxToolkit:ModalPopupExtender>
<ajaxToolkit:ModalPopupExtender ID="PopUpPanelSupervisors" runat="server" TargetControlID="PanelCopyOKContents" PopupControlID="PanelCopyOKContents"></ajaxToolkit:ModalPopupExtender>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmDeleteCustom" runat="server" TargetControlID="PanelConfirmDeleteCustom" PopupControlID="PanelConfirmDeleteCustom"></ajaxToolkit:ModalPopupExtender>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmDeleteReport" runat="server" TargetControlID="PanelConfirmDeleteReport" PopupControlID="PanelConfirmDeleteReport"></ajaxToolkit:ModalPopupExtender>
<ajaxToolkit:ModalPopupExtender ID="PopUpReportNameAlreadyExists" runat="server" TargetControlID="PanelCopyOKContents" PopupControlID="PanelCopyOKContents"></ajaxToolkit:ModalPopupExtender>
<ajaxToolkit:ModalPopupExtender ID="PopUpReportSavedOk" runat="server" TargetControlID="PanelCopyOKContents" PopupControlID="PanelCopyOKContents"></ajaxToolkit:ModalPopupExtender>
<asp:TextBox ID="TextBoxDropItem" runat="server"></asp:TextBox>
<asp:LinkButton ID="LinkDragDrop" runat="server" OnClick="LinkDragDrop_Click"></asp:LinkButton>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress></Content></ajaxToolkit:AccordionPane></Panes></ajaxToolkit:Accordion>
</asp:Content>
