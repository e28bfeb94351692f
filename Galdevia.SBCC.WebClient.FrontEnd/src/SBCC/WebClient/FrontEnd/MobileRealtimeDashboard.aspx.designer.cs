namespace Galdevia.SBCC.WebClient.FrontEnd
{
   public partial class MobileRealtimeDashboard
   {
      protected global::System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;
      protected global::System.Web.UI.UpdatePanel UpdatePanelGoal;
      protected global::System.Web.UI.WebControls.Panel PanelGoal;
      protected global::System.Web.UI.WebControls.Image ImageGoalQueue;
      protected global::System.Web.UI.WebControls.Label LabelGoalQueue;
      protected global::System.Web.UI.WebControls.Image ImageGoalStatistic;
      protected global::System.Web.UI.WebControls.Label LabelGoalStatistic;
      protected global::System.Web.UI.WebControls.Label LabelGoalValue;
      protected global::System.Web.UI.WebControls.Image ImageGoalAlarm;
      protected global::System.Web.UI.WebControls.Label LabelGoalAlarm;
      protected global::System.Web.UI.WebControls.Panel PanelDynamicGoal;
      protected global::System.Web.UI.WebControls.Panel PanelAlarmGoal;
      protected global::System.Web.UI.WebControls.TextBox AlarmSliderValue;
      protected global::AjaxControlToolkit.SliderExtender SliderAlarmValue;
      protected global::System.Web.UI.WebControls.TextBox AlarmValue;
      protected global::System.Web.UI.UpdatePanel UpdatePanel3;
      protected global::System.Web.UI.WebControls.Panel PanelAlarmsContent;
      protected global::System.Web.UI.WebControls.Image ImageAlarmQueue;
      protected global::System.Web.UI.WebControls.Image ImageAlarmStatistic;
      protected global::System.Web.UI.WebControls.Label LabelFailure;
      protected global::System.Web.UI.WebControls.Panel Panel2;
      protected global::System.Web.UI.UpdatePanel UpdatePanel1;
      protected global::System.Web.UI.WebControls.Panel PanelSmallPaneTopHeader;
      protected global::System.Web.UI.WebControls.Panel PanelSmallPaneTop;
   }
}
