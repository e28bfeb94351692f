namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DiagnosticDetails
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkSummary;
        protected global::System.Web.UI.WebControls.Panel traceHeaderPanel;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Panel traceDetailPanel;
        protected global::System.Web.UI.WebControls.FormView TraceDetailView;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExtender1;
        protected global::System.Web.UI.WebControls.Panel traceStackHeader;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Panel traceStackPanel;
        protected global::System.Web.UI.WebControls.FormView TraceStackView;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExtender2;
        protected global::System.Web.UI.WebControls.Panel traceExtendedHeaderPanel;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Panel traceExtendedDetailPanel;
        protected global::System.Web.UI.WebControls.Panel PanelExtendedProperties;
        protected global::System.Web.UI.WebControls.Table exPropertiesTable;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender PanelExtender1;
        protected global::System.Web.UI.WebControls.ObjectDataSource TraceDetailDataSource;
    }
}
