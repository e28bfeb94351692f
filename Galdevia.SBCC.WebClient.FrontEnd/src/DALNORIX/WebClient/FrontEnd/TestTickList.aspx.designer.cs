namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class TestTickList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;
        protected global::Galdevia.SBCC.WebClient.Controls.TickListControl TL1;
        protected global::Galdevia.SBCC.WebClient.Controls.TickListControl TL2;
    }
}
