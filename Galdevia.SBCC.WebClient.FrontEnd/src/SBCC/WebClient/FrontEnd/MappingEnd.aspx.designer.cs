namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class MappingEnd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
