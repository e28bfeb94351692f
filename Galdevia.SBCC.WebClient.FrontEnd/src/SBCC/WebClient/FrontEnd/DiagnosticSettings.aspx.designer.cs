namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DiagnosticSettings
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkSummary;
        protected global::System.Web.UI.WebControls.Label LabelWarning;
        protected global::System.Web.UI.WebControls.Panel PanelAppDiagnostics;
        protected global::System.Web.UI.WebControls.Label LabelType;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxDiagnosticsEnabled;
        protected global::System.Web.UI.WebControls.DropDownList DropDownDiagnosticCategory;
        protected global::System.Web.UI.WebControls.Panel PanelOtherAppDiagnostics;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxRTCEEnabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxDAEnabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxDebugPageEnabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxDebugPageRemoteEnabled;
        protected global::System.Web.UI.WebControls.Panel PanelRealtimeDiagnostics;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxDebugResponse;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxRealtimeFileEnabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxRealtimeUpdateOnly;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxSnapshotEnabled;
        protected global::System.Web.UI.WebControls.Label LabelRealtimeFilePath;
        protected global::System.Web.UI.WebControls.TextBox TextBoxRealtimeFilePath;
        protected global::Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator RequiredFieldValidator2;
        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxRealtimePerformanceDiagnosticsEnabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxSupervisorViewPerformanceDiagnosticsEnabled;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxSystemStatusPerformanceDiagnosticsEnabled;
        protected global::System.Web.UI.WebControls.Panel PanelDiagnosticReporting;
        protected global::System.Web.UI.WebControls.Label LabelClient;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxReportRichError;
        protected global::System.Web.UI.WebControls.DropDownList DropDownReportClientScript;
        protected global::System.Web.UI.WebControls.ValidationSummary Summary;
        protected global::System.Web.UI.WebControls.Button ButtonUpdatePreferences;
    }
}
