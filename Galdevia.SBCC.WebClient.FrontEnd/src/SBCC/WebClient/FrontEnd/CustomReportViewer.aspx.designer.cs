namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomReportViewerPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label LabelFailure;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::Galdevia.SBCC.WebClient.FrontEnd.CustomReportViewer ReportViewer1;
    }
}
