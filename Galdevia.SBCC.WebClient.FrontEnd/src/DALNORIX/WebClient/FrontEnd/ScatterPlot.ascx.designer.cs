namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ScatterPlot
    {
        /// <summary>
        /// UpdatePanelMain control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

        /// <summary>
        /// ImageChart control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image ImageChart;

        /// <summary>
        /// TimerChart control.
        /// </summary>
        protected global::System.Web.UI.Timer TimerChart;
    }
}
