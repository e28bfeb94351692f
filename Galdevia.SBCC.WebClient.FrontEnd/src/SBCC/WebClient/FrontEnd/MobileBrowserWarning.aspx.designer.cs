namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class MobileBrowserWarning
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManagerMasterPage;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Label ProductName;
        protected global::System.Web.UI.WebControls.Image ImageStatus;
        protected global::System.Web.UI.WebControls.Label LabelStatus;
        protected global::System.Web.UI.WebControls.Label LabelSeparator;
        protected global::System.Web.UI.WebControls.Panel PanelWarning;
        protected global::System.Web.UI.WebControls.Label LabelWarning;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Panel PanelDynamic;
    }
}
