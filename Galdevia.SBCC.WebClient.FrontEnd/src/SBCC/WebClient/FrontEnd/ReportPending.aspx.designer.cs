namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ReportPending
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl content;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel PanelMain;

        protected global::System.Web.UI.WebControls.Label LabelPending;

        protected global::System.Web.UI.WebControls.Label LabelRecall;

        protected global::System.Web.UI.WebControls.Label LabelCancelled;

        protected global::System.Web.UI.WebControls.LinkButton LinkCancel;

        protected global::System.Web.UI.WebControls.Image ImageSpinner;

        protected global::System.Web.UI.WebControls.LinkButton LinkViewer;
    }
}
