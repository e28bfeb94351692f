namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class DiagnosticArchive
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.LinkButton LinkSummary;

        protected global::System.Web.UI.WebControls.Panel PanelArchive;

        protected global::System.Web.UI.WebControls.Label LabelNoOfDays;

        protected global::System.Web.UI.WebControls.TextBox TextBoxDaysRetain;

        protected global::System.Web.UI.WebControls.Label LabelStar1;

        protected global::Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator RequiredFieldValidator1;

        protected global::AjaxControlToolkit.TextBoxWatermarkExtender TextBoxWatermarkExtender1;

        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender2;

        protected global::AjaxControlToolkit.NumericUpDownExtender UpDownPriority;

        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;

        protected global::System.Web.UI.WebControls.ValidationSummary Summary;

        protected global::System.Web.UI.WebControls.Label LabelArchiveStatus;

        protected global::System.Web.UI.WebControls.Button ButtonArchive;

        protected global::System.Web.UI.WebControls.Panel PanelRealtimePurge;

        protected global::System.Web.UI.WebControls.Label LabelRealtimePurgeStatus;

        protected global::System.Web.UI.WebControls.Button ButtonRealtimePurge;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
