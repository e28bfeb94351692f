namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class GraphViewer
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.Panel PanelGraphHeader;

        protected global::System.Web.UI.WebControls.LinkButton LinkHelp;

        protected global::System.Web.UI.WebControls.Label LabelHelpText;

        protected global::Galdevia.SBCC.WebClient.FrontEnd.RealtimeGraph RealtimeGraph1;
    }
}
