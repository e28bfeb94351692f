namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
