namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class RealtimePie
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

        protected global::System.Web.UI.WebControls.Label LabelZeroValue;

        protected global::System.Web.UI.WebControls.ImageButton ImagePie;

        protected global::System.Web.UI.Timer TimerPie;
    }
}
