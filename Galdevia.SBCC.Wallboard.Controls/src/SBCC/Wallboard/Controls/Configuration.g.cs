// The generated part of Configuration.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class Configuration : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::Telerik.Windows.Controls.RadExpander radExpander;
        
        internal global::System.Windows.Controls.ToolTip Tooltip1;
        
        internal global::Telerik.Windows.Controls.RadWrapPanel imageContainer;
        
        internal global::System.Windows.Controls.Border Border1;
        
        internal global::Telerik.Windows.Controls.RadPanelBar radPanelBar;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Queues;
        
        internal global::System.Windows.Controls.TextBlock PanelBar1;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Queue_10001;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Queue_10002;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Queue_10003;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Queue_10004;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistics;
        
        internal global::System.Windows.Controls.TextBlock PanelBar2;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_101;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_102;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_103;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_104;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_105;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_106;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem QueueStatistic_107;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem AgentStatistics;
        
        internal global::System.Windows.Controls.TextBlock PanelBar7;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem AgentStatistic_101;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem AgentStatistic_102;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem AgentStatistic_103;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem AgentStatistic_104;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem LeagueTableStatistics;
        
        internal global::System.Windows.Controls.TextBlock PanelBar5;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Graphs;
        
        internal global::System.Windows.Controls.TextBlock PanelBar3;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Graph1;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Graph2;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Graph3;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Extras;
        
        internal global::System.Windows.Controls.TextBlock PanelBar4;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Extra1;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Extra3;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Extra4;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Extra6;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Extra7;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Browsers;
        
        internal global::System.Windows.Controls.TextBlock PanelBar6;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Browser1;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Browser2;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Browser3;
        
        internal global::Telerik.Windows.Controls.RadPanelBarItem Browser4;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/Configuration.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.radExpander = ((global::Telerik.Windows.Controls.RadExpander)(this.FindName("radExpander")));
            this.Tooltip1 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip1")));
            this.imageContainer = ((global::Telerik.Windows.Controls.RadWrapPanel)(this.FindName("imageContainer")));
            this.Border1 = ((global::System.Windows.Controls.Border)(this.FindName("Border1")));
            this.radPanelBar = ((global::Telerik.Windows.Controls.RadPanelBar)(this.FindName("radPanelBar")));
            this.Queues = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Queues")));
            this.PanelBar1 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar1")));
            this.Queue_10001 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Queue_10001")));
            this.Queue_10002 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Queue_10002")));
            this.Queue_10003 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Queue_10003")));
            this.Queue_10004 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Queue_10004")));
            this.QueueStatistics = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistics")));
            this.PanelBar2 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar2")));
            this.QueueStatistic_101 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_101")));
            this.QueueStatistic_102 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_102")));
            this.QueueStatistic_103 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_103")));
            this.QueueStatistic_104 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_104")));
            this.QueueStatistic_105 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_105")));
            this.QueueStatistic_106 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_106")));
            this.QueueStatistic_107 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("QueueStatistic_107")));
            this.AgentStatistics = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("AgentStatistics")));
            this.PanelBar7 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar7")));
            this.AgentStatistic_101 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("AgentStatistic_101")));
            this.AgentStatistic_102 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("AgentStatistic_102")));
            this.AgentStatistic_103 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("AgentStatistic_103")));
            this.AgentStatistic_104 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("AgentStatistic_104")));
            this.LeagueTableStatistics = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("LeagueTableStatistics")));
            this.PanelBar5 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar5")));
            this.Graphs = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Graphs")));
            this.PanelBar3 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar3")));
            this.Graph1 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Graph1")));
            this.Graph2 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Graph2")));
            this.Graph3 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Graph3")));
            this.Extras = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Extras")));
            this.PanelBar4 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar4")));
            this.Extra1 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Extra1")));
            this.Extra3 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Extra3")));
            this.Extra4 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Extra4")));
            this.Extra6 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Extra6")));
            this.Extra7 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Extra7")));
            this.Browsers = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Browsers")));
            this.PanelBar6 = ((global::System.Windows.Controls.TextBlock)(this.FindName("PanelBar6")));
            this.Browser1 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Browser1")));
            this.Browser2 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Browser2")));
            this.Browser3 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Browser3")));
            this.Browser4 = ((global::Telerik.Windows.Controls.RadPanelBarItem)(this.FindName("Browser4")));
        }
    }
}
