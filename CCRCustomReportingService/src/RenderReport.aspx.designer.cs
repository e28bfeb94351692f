namespace CCRCustomReportingService
{
    public partial class RenderReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManagerMain;
        protected global::System.Web.UI.WebControls.Label LabelFailure;
        protected global::System.Web.UI.WebControls.Label LabelMaxRows;
        protected global::Microsoft.Reporting.WebForms.ReportViewer ReportViewerMain;
        protected global::System.Web.UI.UpdatePanel UpdatePanelEmail;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PanelEmailButton;
        protected RolloverImageButton ButtonEmail;
        protected global::System.Web.UI.WebControls.Panel PanelEmail;
        protected global::System.Web.UI.WebControls.Panel PanelEmailHeader;
        protected global::System.Web.UI.WebControls.Label LabelEmailReport;
        protected RolloverImageButton ButtonCloseEmail;
        protected global::System.Web.UI.WebControls.Panel PanelEmailContent;
        protected global::System.Web.UI.WebControls.Panel PanelEmailList;
        protected global::System.Web.UI.WebControls.Label LabelEmailFailure;
        protected global::System.Web.UI.WebControls.ListBox ListEmailAddresses;
        protected global::System.Web.UI.WebControls.Button ButtonEmailAdd;
        protected global::System.Web.UI.WebControls.Button ButtonEmailRemove;
        protected global::System.Web.UI.WebControls.Label LabelEmailAddress;
        protected global::System.Web.UI.WebControls.TextBox TextBoxEmailAddress;
        protected global::System.Web.UI.WebControls.Label LabelEmailFormat;
        protected global::System.Web.UI.WebControls.DropDownList DropDownListEmailFormat;
        protected global::System.Web.UI.WebControls.TextBox TextBoxEmailAddresses;
        protected global::System.Web.UI.WebControls.Button ButtonEmailDone;
        protected global::System.Web.UI.WebControls.Label LabelHidden;
        protected global::AjaxControlToolkit.ModalPopupExtender PopUpPanelEmail;
    }
}
