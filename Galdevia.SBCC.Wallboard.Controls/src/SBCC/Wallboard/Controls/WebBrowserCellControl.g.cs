// The generated part of WebBrowserCellControl.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class WebBrowserCellControl : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.TextBlock LabelAddress;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox URL;
        
        internal global::System.Windows.Controls.Button ButtonGo;
        
        internal global::System.Windows.Controls.TextBlock LabelGo;
        
        internal global::Telerik.Windows.Controls.RadHtmlPlaceholder Browser1;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/WebBrowserCellControl.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.LabelAddress = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelAddress")));
            this.URL = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox)(this.FindName("URL")));
            this.ButtonGo = ((global::System.Windows.Controls.Button)(this.FindName("ButtonGo")));
            this.LabelGo = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelGo")));
            this.Browser1 = ((global::Telerik.Windows.Controls.RadHtmlPlaceholder)(this.FindName("Browser1")));
        }
    }
}
