<%@ Page Language="C#" AutoEventWireup="false" Inherits="Galdevia.SBCC.WebClient.FrontEnd.Schedule" MasterPageFile="~/WebMaster.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="mainContent" runat="server">
<asp:ScriptManagerProxy ID="ScriptManager1" runat="server"></asp:ScriptManagerProxy>
<asp:UpdatePanel ID="UpdatePanelMain" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Panel ID="PanelScheduledReportsHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelEx1" runat="server"></asp:Label>
<asp:Image ID="ImageEx1" runat="server"></asp:Image>
<asp:Panel ID="PanelScheduledReports" runat="server"></asp:Panel>
<asp:Label ID="lblEmpty3" runat="server"></asp:Label>
<asp:Label ID="LabelFilter" runat="server"></asp:Label>
<asp:DropDownList ID="DDLFilterTasks" runat="server" OnSelectedIndexChanged="DDLFilterTasks_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:GridView ID="GridViewScheduledTasks" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" AllowPaging="true" PageSize="10" AllowSorting="true" OnSelectedIndexChanged="GridViewScheduledTasks_SelectedIndexChanged" OnPageIndexChanging="GridViewScheduledTasks_PageIndexChanging" OnRowDataBound="GridViewScheduledTasks_RowDataBound" OnRowCommand="GridViewScheduledTasks_OnRowCommand" OnSorting="GridViewScheduledTasks_Sorting" OnRowCreated="GridViewScheduledTasks_RowCreated" OnRowDeleting="GridViewScheduledTasks_RowDeleting"></asp:GridView>
<asp:Button ID="btnAddMessagingTask" runat="server" OnClick="btnAddMessagingTask_OnClick"></asp:Button>
<asp:Button ID="btnAddTask" runat="server" OnClick="btnAddTask_OnClick"></asp:Button>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender1" runat="server" TargetControlID="PanelScheduledReports"></ajaxToolkit:CollapsiblePanelExtender>
<asp:Panel ID="PanelDeleteConfirm" runat="server"></asp:Panel>
<asp:Panel ID="PanelDeleteConfirmHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelConfirmDelete" runat="server"></asp:Label>
<asp:Panel ID="PanelDeleteConfirmContents" runat="server"></asp:Panel>
<asp:Image ID="Image2" runat="server"></asp:Image>
<asp:Label ID="LabelDeleteTask1" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteTaskName" runat="server"></asp:Label>
<asp:Label ID="LabelDeleteTask2" runat="server"></asp:Label>
<asp:Button ID="ButtonConfirmOK" runat="server" OnClick="ButtonConfirmOK_Click"></asp:Button>
<asp:Button ID="ButtonConfirmCancel" runat="server"></asp:Button>
<asp:Label ID="LabelHidden" runat="server"></asp:Label>
<ajaxToolkit:ModalPopupExtender ID="PopUpConfirmDelete" runat="server" TargetControlID="PanelDeleteConfirmContents" PopupControlID="PanelDeleteConfirmContents"></ajaxToolkit:ModalPopupExtender>
<asp:Panel ID="PanelScheduledPropertiesHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelEx4" runat="server"></asp:Label>
<asp:Image ID="ImageEx4" runat="server"></asp:Image>
<asp:Panel ID="PanelScheduledPropertiesContent" runat="server"></asp:Panel>
<asp:Panel ID="PanelScheduledProperties" runat="server">
<asp:Panel ID="PanelScheduledSettings" runat="server">
<asp:DropDownList ID="DDLSchedule" runat="server" OnSelectedIndexChanged="DDLSchedule_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="DDLTaskType" runat="server"></asp:DropDownList>
</asp:Panel>
<asp:Panel ID="PanelMessagingSettings" runat="server">
<asp:Label ID="lblMessageSettingsLabel1" runat="server"></asp:Label>
<asp:Label ID="lblMessageSettingsLabel2" runat="server"></asp:Label>
<asp:Label ID="lblMessageSettingsLabel3" runat="server"></asp:Label>
<asp:Label ID="lblMessageSettingsLabel4" runat="server"></asp:Label>
<asp:Image ID="ImageColor" runat="server"></asp:Image>
<asp:Panel ID="PanelColor" runat="server"></asp:Panel>
<galdevia:ColorPickerControl ID="PickerColor" runat="server" OnSelectedColorChanged="PickerColor_SelectedColorChanged"></galdevia:ColorPickerControl>
<ajaxToolkit:PopupControlExtender ID="PopupColor" runat="server" TargetControlID="PanelColor" PopupControlID="PanelColor"></ajaxToolkit:PopupControlExtender>
<asp:DropDownList ID="DDLMessagingSchedule" runat="server" OnSelectedIndexChanged="DDLMessagingSchedule_SelectedIndexChanged" AutoPostBack="true"></asp:DropDownList>
<asp:DropDownList ID="DDLWallboard" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtMessageName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtMessageNameEnc" runat="server"></asp:TextBox>
<asp:TextBox ID="txtMessage" runat="server"></asp:TextBox>
<asp:TextBox ID="txtMessageEnc" runat="server"></asp:TextBox>
<asp:Panel ID="PanelEndTime" runat="server">
<asp:Label ID="lblEndTime" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxEndTime" runat="server"></asp:TextBox>
<ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="TextBoxEndTime" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorEndTime" runat="server" ControlToValidate="TextBoxEndTime" ControlExtender="MaskedEditWorkingHoursEnd"></ajaxToolkit:MaskedEditValidator>
</asp:Panel>
<asp:Label ID="lblExpiryDate" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxExpiryDate" runat="server"></asp:TextBox>
<asp:Label ID="LabelStar1" runat="server"></asp:Label>
<galdevia:MandatoryFieldValidator ID="reqExpiryDate" runat="server" ControlToValidate="TextBoxExpiryDate"></galdevia:MandatoryFieldValidator>
<asp:CompareValidator ID="CompareValidatorExpiryDateType" runat="server" ControlToValidate="TextBoxExpiryDate" Operator="DataTypeCheck" Type="Date"></asp:CompareValidator>
<asp:CompareValidator ID="CompareValidatorExpiryDateValue" runat="server" ControlToValidate="TextBoxExpiryDate" Operator="GreaterThan" Type="Date"></asp:CompareValidator>
<ajaxToolkit:CalendarExtender ID="ceExpiryDate" runat="server" TargetControlID="TextBoxExpiryDate"></ajaxToolkit:CalendarExtender>
</asp:Panel>
<asp:Panel ID="PanelDaily" runat="server">
<asp:Label ID="lblDailyStartTime" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxDailyStartTime" runat="server"></asp:TextBox>
<ajaxToolkit:MaskedEditExtender ID="MaskedEditWorkingHoursEnd" runat="server" TargetControlID="TextBoxDailyStartTime" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorDailyStartTime" runat="server" IsValidEmpty="false" ControlToValidate="TextBoxDailyStartTime" ControlExtender="MaskedEditWorkingHoursEnd"></ajaxToolkit:MaskedEditValidator>
<asp:CheckBox ID="CheckBoxDailyWeekend" runat="server"></asp:CheckBox>
</asp:Panel>
<asp:Panel ID="PanelWeekly" runat="server">
<asp:Label ID="lblWeeklyStartTime" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxWeeklyStartTime" runat="server"></asp:TextBox>
<ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="TextBoxWeeklyStartTime" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorWeeklyStartTime" runat="server" IsValidEmpty="false" ControlToValidate="TextBoxWeeklyStartTime" ControlExtender="MaskedEditWorkingHoursEnd"></ajaxToolkit:MaskedEditValidator>
<asp:Label ID="lblWeeklyDayOfWeek" runat="server"></asp:Label>
<asp:DropDownList ID="drWeeklyDayOfWeek" runat="server"></asp:DropDownList>
</asp:Panel>
<asp:Panel ID="PanelMonthly" runat="server">
<asp:Label ID="lblMonthlyStartTime" runat="server"></asp:Label>
<asp:TextBox ID="TextBoxMonthlyStartTime" runat="server"></asp:TextBox>
<ajaxToolkit:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="TextBoxMonthlyStartTime" Mask="99:99" MaskType="Time"></ajaxToolkit:MaskedEditExtender>
<ajaxToolkit:MaskedEditValidator ID="MaskedEditValidatorMonthlyStartTime" runat="server" IsValidEmpty="false" ControlToValidate="TextBoxMonthlyStartTime" ControlExtender="MaskedEditWorkingHoursEnd"></ajaxToolkit:MaskedEditValidator>
<asp:RadioButton ID="rbMonthlyThisDay" runat="server" OnCheckedChanged="rbMonthlyThisDay_CheckedChanged" AutoPostBack="true"></asp:RadioButton>
<asp:Label ID="lblMonthlyThisDay" runat="server"></asp:Label>
<asp:DropDownList ID="drMonthlyThisDay" runat="server"></asp:DropDownList>
<asp:RadioButton ID="rbMonthlyTheDayofWeek" runat="server" OnCheckedChanged="rbMonthlyTheDayofWeek_CheckedChanged" AutoPostBack="true"></asp:RadioButton>
<asp:Label ID="lblMonthlyTheDayofWeek" runat="server"></asp:Label>
<asp:DropDownList ID="drMonthlyTheDayofWeek" runat="server"></asp:DropDownList>
<asp:DropDownList ID="drMonthlyDayofWeek" runat="server"></asp:DropDownList>
</asp:Panel>
<asp:Panel ID="PanelUnscheduled" runat="server">
<asp:Label ID="lblEmpty" runat="server"></asp:Label>
</asp:Panel>
<asp:ValidationSummary ID="Summary" runat="server"></asp:ValidationSummary>
<asp:Label ID="LabelFailure" runat="server"></asp:Label>
<asp:Button ID="btnUpdateScheduleProperty" runat="server" OnClick="btnUpdateScheduleProperty_OnClick"></asp:Button>
<asp:Button ID="btnCancelScheduleProperty" runat="server" OnClick="btnCancelScheduleProperty_OnClick"></asp:Button>
</asp:Panel>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtenderScheduledProperties" runat="server" TargetControlID="PanelScheduledProperties"></ajaxToolkit:CollapsiblePanelExtender>
<flan:UpdateProgressOverlayExtender ID="UpdateProgressOverlayExtender1" runat="server" TargetControlID="UpdateProgress1"></flan:UpdateProgressOverlayExtender>
<asp:UpdateProgress ID="UpdateProgress1" runat="server"><ProgressTemplate>...</ProgressTemplate></asp:UpdateProgress>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
<asp:Timer ID="TimerLastRun" runat="server" OnTick="TimerLastRun_Tick" Interval="60000" Enabled="false"></asp:Timer>
<asp:Panel ID="PanelLastRunReportsHeader" runat="server"></asp:Panel>
<asp:Label ID="LabelEx5" runat="server"></asp:Label>
<asp:Image ID="ImageEx5" runat="server"></asp:Image>
<asp:Panel ID="PanelLastRunReports" runat="server"></asp:Panel>
<asp:Label ID="lblEmpty2" runat="server"></asp:Label>
<asp:GridView ID="GridViewLastRunReports" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" AllowSorting="true" OnPageIndexChanging="GridViewLastRunReports_PageIndexChanging" OnRowDataBound="GridViewLastRunReports_RowDataBound" OnSorting="GridViewLastRunReports_Sorting" OnRowCreated="GridViewLastRunReports_RowCreated"></asp:GridView>
<ajaxToolkit:CollapsiblePanelExtender ID="CollapsiblePanelExtender5" runat="server" TargetControlID="PanelLastRunReports"></ajaxToolkit:CollapsiblePanelExtender>
</asp:Content>
