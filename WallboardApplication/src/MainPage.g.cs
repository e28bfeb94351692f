// The generated part of MainPage.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace WallboardApplication {
    
    public partial class MainPage : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Media.ImageBrush BackgroundImage1;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.ImageRepeater TiledBackgroundImage1;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.Header Header1;
        
        internal global::System.Windows.Controls.RowDefinition DockPanelRow;
        
        internal global::System.Windows.Controls.ColumnDefinition DockPanelColumn;
        
        internal global::System.Windows.Shapes.Rectangle RectangleDragDockPanel;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.DockPanelContainer DragDockPanelHost1;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.Configuration Configuration1;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.Footer Footer1;
        
        internal global::Telerik.Windows.Controls.RadMenuItem MainSettingsMenuItem;
        
        internal global::System.Windows.Controls.Border DebugViewer;
        
        internal global::System.Windows.Controls.TextBox DebugOutput;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/WallboardApplication;component/MainPage.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.BackgroundImage1 = ((global::System.Windows.Media.ImageBrush)(this.FindName("BackgroundImage1")));
            this.TiledBackgroundImage1 = ((global::Galdevia.SBCC.Wallboard.Controls.ImageRepeater)(this.FindName("TiledBackgroundImage1")));
            this.Header1 = ((global::Galdevia.SBCC.Wallboard.Controls.Header)(this.FindName("Header1")));
            this.DockPanelRow = ((global::System.Windows.Controls.RowDefinition)(this.FindName("DockPanelRow")));
            this.DockPanelColumn = ((global::System.Windows.Controls.ColumnDefinition)(this.FindName("DockPanelColumn")));
            this.RectangleDragDockPanel = ((global::System.Windows.Shapes.Rectangle)(this.FindName("RectangleDragDockPanel")));
            this.DragDockPanelHost1 = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.DockPanelContainer)(this.FindName("DragDockPanelHost1")));
            this.Configuration1 = ((global::Galdevia.SBCC.Wallboard.Controls.Configuration)(this.FindName("Configuration1")));
            this.Footer1 = ((global::Galdevia.SBCC.Wallboard.Controls.Footer)(this.FindName("Footer1")));
            this.MainSettingsMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("MainSettingsMenuItem")));
            this.DebugViewer = ((global::System.Windows.Controls.Border)(this.FindName("DebugViewer")));
            this.DebugOutput = ((global::System.Windows.Controls.TextBox)(this.FindName("DebugOutput")));
        }
    }
}
