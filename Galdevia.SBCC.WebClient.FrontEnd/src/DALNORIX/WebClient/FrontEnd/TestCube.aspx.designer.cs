namespace Galdevia.SBCC.WebClient.FrontEnd
{
	public partial class TestCube
	{
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;

		protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;

		protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

		protected global::System.Web.UI.WebControls.Image imgCube;

		protected global::System.Web.UI.Timer tmrCube;
	}
}
