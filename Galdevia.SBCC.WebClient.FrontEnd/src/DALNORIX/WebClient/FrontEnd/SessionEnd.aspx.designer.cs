namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class SessionEnd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
