namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class RealtimeCacheSetup
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label LabelResult;
    }
}
