namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class MobileMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManagerMasterPage;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Label ProductName;

        protected global::System.Web.UI.WebControls.LinkButton LinkLogoffUser;

        protected global::System.Web.UI.WebControls.Label LoginUserName;

        protected global::System.Web.UI.WebControls.Label ProducVersion;

        protected global::System.Web.UI.WebControls.Image ImageStatus;

        protected global::System.Web.UI.WebControls.Label LabelStatus;

        protected global::System.Web.UI.WebControls.Label LabelSeparator;

        protected global::System.Web.UI.WebControls.LinkButton LinkChangePassword;

        protected global::System.Web.UI.WebControls.Image ImageChangePassword;

        protected global::System.Web.UI.WebControls.Label LabelChangePasswordText;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder mainContent;

        protected global::System.Web.UI.WebControls.Label LabelBackToTop;

        protected global::System.Web.UI.WebControls.LinkButton LinkFullSite;

        protected global::System.Web.UI.WebControls.Label LabelFullSite;

        protected global::System.Web.UI.UpdatePanel UpdatePanelInactivityTimer;

        protected global::System.Web.UI.Timer InactivityTimer;

        protected global::System.Web.UI.WebControls.Panel PanelDynamic;
    }
}
