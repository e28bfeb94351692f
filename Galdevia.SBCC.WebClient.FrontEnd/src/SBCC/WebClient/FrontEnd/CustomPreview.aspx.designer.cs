namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomPreview
    {
        /// <summary>
        /// form1 control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// LabelFailure control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabelFailure;

        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        /// <summary>
        /// ReportViewer1 control.
        /// </summary>
        protected global::Galdevia.SBCC.WebClient.FrontEnd.CustomReportViewer ReportViewer1;
    }
}
