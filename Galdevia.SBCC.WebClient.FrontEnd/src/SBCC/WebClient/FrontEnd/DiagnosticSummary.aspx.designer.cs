namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DiagnosticSummary
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAdvanced;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonBasic;
        protected global::System.Web.UI.WebControls.Label LabelInstructionsHeader;
        protected global::System.Web.UI.WebControls.TextBox TextBoxInformation;
        protected global::System.Web.UI.WebControls.Panel PanelDiagnosticTraceConfiguration;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.CheckBox critCheckBox;
        protected global::System.Web.UI.WebControls.CheckBox errCheckBox;
        protected global::System.Web.UI.WebControls.CheckBox warCheckBox;
        protected global::System.Web.UI.WebControls.CheckBox infoCheckBox;
        protected global::System.Web.UI.WebControls.CheckBox verbCheckBox;
        protected global::System.Web.UI.WebControls.Label LabelSourceName;
        protected global::System.Web.UI.WebControls.Label LabelQuantity;
        protected global::System.Web.UI.WebControls.DropDownList traceSourceList;
        protected global::System.Web.UI.WebControls.ObjectDataSource TraceSourceODS;
        protected global::System.Web.UI.WebControls.TextBox TextBoxQuantity;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender1;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender2;
        protected global::AjaxControlToolkit.NumericUpDownExtender UpDownPriority;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow AdvancedScreenDivider;
        protected global::System.Web.UI.WebControls.Panel PanelAdvanced;
        protected global::System.Web.UI.WebControls.Label LabelMachine;
        protected global::System.Web.UI.WebControls.Label LabelActivityName;
        protected global::System.Web.UI.WebControls.Label LabelSearch;
        protected global::System.Web.UI.WebControls.DropDownList machineNameList;
        protected global::System.Web.UI.WebControls.ObjectDataSource TraceMachineNameODS;
        protected global::System.Web.UI.WebControls.DropDownList activityNameList;
        protected global::System.Web.UI.WebControls.ObjectDataSource TraceActivityNameODS;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::System.Web.UI.WebControls.Button UpdateButton;
        protected global::System.Web.UI.WebControls.Panel PanelDiagnosticTraceEntries;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.GridView SimpleTraceGrid;
        protected global::System.Web.UI.WebControls.ObjectDataSource TraceViewDataSource;
        protected global::System.Web.UI.WebControls.Button ButtonExport;
        protected global::System.Web.UI.WebControls.Button ButtonExportXML;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
