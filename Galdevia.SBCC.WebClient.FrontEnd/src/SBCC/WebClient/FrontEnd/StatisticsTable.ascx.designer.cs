namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class StatisticsTable
    {
        /// <summary>
        /// UpdatePanelMain control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;

        /// <summary>
        /// LabelRefresh control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabelRefresh;

        /// <summary>
        /// LabelPollFailure control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabelPollFailure;

        /// <summary>
        /// LinkViewToggle control.
        /// </summary>
        protected global::System.Web.UI.WebControls.LinkButton LinkViewToggle;

        /// <summary>
        /// PanelTableContent control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel PanelTableContent;
    }
}
