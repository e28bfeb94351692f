namespace Galdevia.SBCC.WebClient.FrontEnd
{
   public partial class Debug
   {
      protected global::System.Web.UI.HtmlControls.HtmlForm form1;
      protected global::System.Web.UI.WebControls.Panel PanelError;
      protected global::System.Web.UI.WebControls.Label LabelFailure;
      protected global::System.Web.UI.WebControls.Panel PanelDebug;
      protected global::System.Web.UI.WebControls.Panel RSMPanel;
      protected global::System.Web.UI.WebControls.Panel RVPanel;
      protected global::System.Web.UI.WebControls.Panel DPPanel;
      protected global::System.Web.UI.WebControls.Panel RAMPanel;
      protected global::System.Web.UI.WebControls.Panel SVMPanel;
      protected global::System.Web.UI.WebControls.Panel VSPanel;
      protected global::System.Web.UI.WebControls.Panel SSMPanel;
      protected global::System.Web.UI.WebControls.Panel SSMSPanel;
      protected global::System.Web.UI.WebControls.Panel PPanel;
      protected global::System.Web.UI.WebControls.Button ButtonCollect;
      protected global::System.Web.UI.WebControls.Panel ATPPanel;
      protected global::System.Web.UI.WebControls.Panel RSMTPanel;
      protected global::System.Web.UI.WebControls.Panel RSMBPanel;
      protected global::System.Web.UI.WebControls.Button ButtonClearRegistrations;
      protected global::System.Web.UI.WebControls.Panel HRPanel;
      protected global::System.Web.UI.WebControls.Button ButtonDeleteScheduledTasks;
      protected global::System.Web.UI.WebControls.Panel ERPanel;
      protected global::System.Web.UI.WebControls.Panel BCKPanel;
      protected global::System.Web.UI.WebControls.Panel ProxyPanel;
      protected global::System.Web.UI.WebControls.Panel CPanel;
      protected global::System.Web.UI.WebControls.Button ButtonClearCache;
      protected global::System.Web.UI.WebControls.Panel SPanel;
   }
}
