// The generated part of QueueStatisticsCellControl.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class QueueStatisticsCellControl : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::Telerik.Windows.Controls.RadContextMenu ContextMenu;
        
        internal global::Telerik.Windows.Controls.RadMenuItem SettingsMenuItem;
        
        internal global::System.Windows.Controls.Border Border1;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.DockPanelContainer DragDockPanelHost1;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/DALNORIX/Wallboard/Controls/QueueStatisticsCellControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.ContextMenu = ((global::Telerik.Windows.Controls.RadContextMenu)(this.FindName("ContextMenu")));
            this.SettingsMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("SettingsMenuItem")));
            this.Border1 = ((global::System.Windows.Controls.Border)(this.FindName("Border1")));
            this.DragDockPanelHost1 = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.DockPanelContainer)(this.FindName("DragDockPanelHost1")));
        }
    }
}
