namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class EnterWallboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form2;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label LabelFailure;
        protected global::System.Web.UI.SilverlightControls.Silverlight Xaml1;
    }
}
