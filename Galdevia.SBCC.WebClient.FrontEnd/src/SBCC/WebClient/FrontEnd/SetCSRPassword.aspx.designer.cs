namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class SetCSRPassword
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.ChangePassword ChangePassword1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    }
}
