namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class LogonWallboard
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
