namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class Logon
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl content;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanelPageContainer;
        protected global::System.Web.UI.WebControls.Image ImageStatus;
        protected global::System.Web.UI.WebControls.Label LabelStatus;
        protected global::System.Web.UI.WebControls.LinkButton LinkForgotPassword;
        protected global::System.Web.UI.WebControls.Image ImageForgotPassword;
        protected global::System.Web.UI.WebControls.Label LabelForgotPassword;
        protected global::System.Web.UI.WebControls.LinkButton LinkHelp;
        protected global::System.Web.UI.WebControls.Image ImageHelp;
        protected global::System.Web.UI.WebControls.Label LabelHelpText;
        protected global::System.Web.UI.WebControls.Label LabelVersion;
        protected global::System.Web.UI.WebControls.Label LabelVersionNumber;
        protected global::System.Web.UI.WebControls.LoginView LoginViewControl;
        protected global::System.Web.UI.WebControls.Label LabelCopyRight;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Panel PanelDynamic;
        protected global::System.Web.UI.WebControls.LinkButton LinkMobileSite;
        protected global::System.Web.UI.WebControls.Label LabelMobileSite;
    }
}
