namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomReportViewer
    {
        protected global::System.Web.UI.WebControls.Panel PanelMain;

        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IFrameViewer;

        protected global::System.Web.UI.WebControls.Label LabelFailure;
    }
}
