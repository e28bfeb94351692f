namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DisplayError
    {
        protected global::System.Web.UI.WebControls.Label LabelRichError;

        protected global::System.Web.UI.WebControls.Label LabelHandledRichError;

        protected global::System.Web.UI.WebControls.Label LabelErrorLogged;

        protected global::System.Web.UI.WebControls.Panel errorMessagePanel;

        protected global::System.Web.UI.WebControls.Label LabelReportError;

        protected global::System.Web.UI.WebControls.Button ButtonContinue;
    }
}
