namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ControlAgentFunctions
    {
        protected global::System.Web.UI.WebControls.Panel PanelMain;

        protected global::System.Web.UI.WebControls.Panel PanelControl;

        protected global::System.Web.UI.WebControls.Label LabelAgentInstructions;

        protected global::System.Web.UI.WebControls.Label LabelAgentName;

        protected global::System.Web.UI.WebControls.RadioButtonList AgentControlsList;

        protected global::System.Web.UI.WebControls.ListItem AgentControl1;

        protected global::System.Web.UI.WebControls.ListItem AgentControl2;

        protected global::System.Web.UI.WebControls.ListItem AgentControl3;

        protected global::System.Web.UI.WebControls.ListItem AgentControl4;

        protected global::System.Web.UI.WebControls.ListItem AgentControl5;

        protected global::System.Web.UI.WebControls.ListItem AgentControl6;

        protected global::System.Web.UI.WebControls.ListItem AgentControl7;

        protected global::System.Web.UI.WebControls.Label LabelFailure;

        protected global::System.Web.UI.WebControls.Button ButtonOK;

        protected global::System.Web.UI.WebControls.Button ButtonCancel;
    }
}
