namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ReportViewerPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label LabelFailure;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected ReportViewer ReportViewer1;
    }
}
