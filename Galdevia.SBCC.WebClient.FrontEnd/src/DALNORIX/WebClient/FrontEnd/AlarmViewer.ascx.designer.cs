namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class AlarmViewer
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanelViewer;

        protected global::System.Web.UI.WebControls.Panel PanelAlarms;

        protected global::System.Web.UI.WebControls.Panel PanelAlarmsHeader;

        protected global::System.Web.UI.WebControls.Label LabelTitle;

        protected global::System.Web.UI.WebControls.LinkButton ButtonDeleteViewer;

        protected global::System.Web.UI.WebControls.Image Image2;

        protected global::System.Web.UI.WebControls.Panel PanelAlarmsContent;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
