// The generated part of RankedAgentsCellControl.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class RankedAgentsCellControl : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Canvas LayoutRoot;
        
        internal global::Telerik.Windows.Controls.RadContextMenu ContextMenu;
        
        internal global::Telerik.Windows.Controls.RadMenuItem SettingsMenuItem;
        
        internal global::Telerik.Windows.Controls.RadMenuItem HighlightMenuItem;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox Title;
        
        internal global::System.Windows.Controls.Canvas LeagueRoot;
        
        internal global::System.Windows.Shapes.Rectangle Rectangle1;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/RankedAgentsCellControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Canvas)(this.FindName("LayoutRoot")));
            this.ContextMenu = ((global::Telerik.Windows.Controls.RadContextMenu)(this.FindName("ContextMenu")));
            this.SettingsMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("SettingsMenuItem")));
            this.HighlightMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("HighlightMenuItem")));
            this.Title = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox)(this.FindName("Title")));
            this.LeagueRoot = ((global::System.Windows.Controls.Canvas)(this.FindName("LeagueRoot")));
            this.Rectangle1 = ((global::System.Windows.Shapes.Rectangle)(this.FindName("Rectangle1")));
        }
    }
}
