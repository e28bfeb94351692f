namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class RealtimeViewer
    {
        protected global::System.Web.UI.ScriptManagerProxy ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanelMain;
        protected global::System.Web.UI.WebControls.Panel PanelToolbar;
        protected global::System.Web.UI.HtmlControls.HtmlTable TableToolbar;
        protected global::System.Web.UI.WebControls.LinkButton LinkPreviousView;
        protected global::System.Web.UI.WebControls.Label LabelDivider3;
        protected global::System.Web.UI.WebControls.LinkButton LinkNextView;
        protected global::System.Web.UI.WebControls.Panel PanelSideBar;
        protected global::AjaxControlToolkit.Accordion AccordionMenu;
        protected global::AjaxControlToolkit.AccordionPane AccordionPane2;
        protected global::System.Web.UI.WebControls.Label LabelAccordionQueues;
        protected global::System.Web.UI.WebControls.Panel PanelHuntGroups;
        protected global::System.Web.UI.WebControls.DataList DataListHuntGroups;
        protected global::System.Web.UI.WebControls.Label LabelSubTotal;
        protected global::System.Web.UI.WebControls.Label LabelTotal;
        protected global::AjaxControlToolkit.AccordionPane AccordionPane3;
        protected global::System.Web.UI.WebControls.Label LabelAccordionQueueStatistics;
        protected global::System.Web.UI.WebControls.Panel PanelHuntGroupStatistics;
        protected global::System.Web.UI.WebControls.DataList DataListHuntGroupStatistics;
        protected global::AjaxControlToolkit.AccordionPane AccordionPane6;
        protected global::System.Web.UI.WebControls.Label LabelAgentStatistics;
        protected global::System.Web.UI.WebControls.Panel PanelAgentStatistics;
        protected global::System.Web.UI.WebControls.DataList DataListAgentStatistics;
        protected global::AjaxControlToolkit.AccordionPane AccordionPaneAlarms;
        protected global::System.Web.UI.WebControls.Label LabelAlarms;
        protected global::System.Web.UI.WebControls.Label LabelAlarm0;
        protected global::System.Web.UI.WebControls.Label LabelAlarm1;
        protected global::System.Web.UI.WebControls.Label LabelAlarm2;
        protected global::System.Web.UI.WebControls.Label LabelAlarm3;
        protected global::System.Web.UI.WebControls.Panel PanelIcon;
        protected global::System.Web.UI.WebControls.ImageButton ImageToggleMenu;
        protected global::System.Web.UI.WebControls.Panel PanelViewer;
        protected global::System.Web.UI.WebControls.Label LabelFailure;
        protected global::System.Web.UI.WebControls.Label LabelRefresh;
        protected global::System.Web.UI.WebControls.Label LabelPollFailure;
        protected global::System.Web.UI.WebControls.Panel PanelViewerContent;
        protected global::System.Web.UI.UpdatePanel UpdatePanelDragDrop;
        protected global::System.Web.UI.WebControls.LinkButton LinkDragDrop;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDragDropItem;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDragDropLocation;
        protected global::System.Web.UI.WebControls.Panel PanelDynamicAudio;
    }
}
