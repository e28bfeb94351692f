namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class MultiPlot
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

        protected global::System.Web.UI.WebControls.ImageButton ImageChart;

        protected global::System.Web.UI.Timer TimerChart;
    }
}
