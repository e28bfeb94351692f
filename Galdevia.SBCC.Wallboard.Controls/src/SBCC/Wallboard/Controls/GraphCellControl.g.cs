// The generated part of GraphCellControl.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class GraphCellControl : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::Telerik.Windows.Controls.RadContextMenu ContextMenu;
        
        internal global::Telerik.Windows.Controls.RadMenuItem SettingsMenuItem;
        
        internal global::Telerik.Windows.Controls.RadMenuItem ResetGraphMenuItem;
        
        internal global::Telerik.Windows.Controls.RadMenuItem PointMarksMenuItem;
        
        internal global::Telerik.Windows.Controls.RadMenuItem HighlightMenuItem;
        
        internal global::Telerik.Windows.Controls.RadChart RadChart1;
        
        internal global::System.Windows.Controls.TextBlock IntervalSettings;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/GraphCellControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.ContextMenu = ((global::Telerik.Windows.Controls.RadContextMenu)(this.FindName("ContextMenu")));
            this.SettingsMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("SettingsMenuItem")));
            this.ResetGraphMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("ResetGraphMenuItem")));
            this.PointMarksMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("PointMarksMenuItem")));
            this.HighlightMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("HighlightMenuItem")));
            this.RadChart1 = ((global::Telerik.Windows.Controls.RadChart)(this.FindName("RadChart1")));
            this.IntervalSettings = ((global::System.Windows.Controls.TextBlock)(this.FindName("IntervalSettings")));
        }
    }
}
