namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class RealtimeGraph
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.Panel PanelGraphSettings;

        protected global::System.Web.UI.WebControls.Label lblHuntGroup;

        protected global::System.Web.UI.WebControls.DropDownList drpHuntgroup;

        protected global::System.Web.UI.WebControls.Label LabelStar1;

        protected global::Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator valHuntgroup;

        protected global::System.Web.UI.WebControls.Label lblAgent;

        protected global::System.Web.UI.WebControls.DropDownList drpAgent;

        protected global::System.Web.UI.WebControls.Label lblStatistic;

        protected global::System.Web.UI.WebControls.DropDownList drpStatistic;

        protected global::System.Web.UI.WebControls.Label LabelStar2;

        protected global::Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator valStats;

        protected global::System.Web.UI.WebControls.Label lblScope;

        protected global::System.Web.UI.WebControls.CheckBox chkInternal;

        protected global::System.Web.UI.WebControls.CheckBox chkExternal;

        protected global::System.Web.UI.WebControls.Label lblTimeFrame;

        protected global::System.Web.UI.WebControls.DropDownList drpTimeFrame;

        protected global::System.Web.UI.WebControls.Label lblType;

        protected global::System.Web.UI.WebControls.DropDownList drpType;

        protected global::System.Web.UI.WebControls.Button btnSubmit;

        protected global::System.Web.UI.WebControls.Button btnStop;

        protected global::System.Web.UI.WebControls.ValidationSummary Summary;

        protected global::System.Web.UI.WebControls.Label LabelFailure;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Image imgRealtimeGraph;

        protected global::System.Web.UI.Timer tmrRealtimeGraph;
    }
}
