// The generated part of QueueStatisticCellControl.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class QueueStatisticCellControl : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Canvas CanvasRoot;
        
        internal global::Telerik.Windows.Controls.RadContextMenu ContextMenu;
        
        internal global::Telerik.Windows.Controls.RadMenuItem SettingsMenuItem;
        
        internal global::Telerik.Windows.Controls.RadMenuItem HighlightMenuItem;
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Shapes.Rectangle Rectangle1;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox QueueName;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox StatisticName;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.AnimatedValue StatisticValue;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/QueueStatisticCellControl.xaml", global::System.UriKind.Relative));
            this.CanvasRoot = ((global::System.Windows.Controls.Canvas)(this.FindName("CanvasRoot")));
            this.ContextMenu = ((global::Telerik.Windows.Controls.RadContextMenu)(this.FindName("ContextMenu")));
            this.SettingsMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("SettingsMenuItem")));
            this.HighlightMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("HighlightMenuItem")));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.Rectangle1 = ((global::System.Windows.Shapes.Rectangle)(this.FindName("Rectangle1")));
            this.QueueName = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox)(this.FindName("QueueName")));
            this.StatisticName = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox)(this.FindName("StatisticName")));
            this.StatisticValue = ((global::Galdevia.SBCC.Wallboard.Controls.AnimatedValue)(this.FindName("StatisticValue")));
        }
    }
}
