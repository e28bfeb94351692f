namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class RealtimeWallboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Panel PanelWallHeader;
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell CellLogoff;
        protected global::System.Web.UI.WebControls.LinkButton ButtonLogoff;
        protected global::System.Web.UI.WebControls.Image ImageLogoff;
        protected global::System.Web.UI.WebControls.Label LabelLogoffText;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell CellHelp;
        protected global::System.Web.UI.WebControls.LinkButton ButtonHelp;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label LabelHelpText;
        protected global::System.Web.UI.WebControls.Label LabelFailure;
        protected global::System.Web.UI.WebControls.Panel PanelWallboardContent;
    }
}
