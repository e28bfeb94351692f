namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Empty
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder mainContent;
    }
}
