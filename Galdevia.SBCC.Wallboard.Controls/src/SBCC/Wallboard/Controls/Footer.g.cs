// The generated part of Footer.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class Footer : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.Button FullScreen;
        
        internal global::System.Windows.Controls.ToolTip Tooltip4;
        
        internal global::System.Windows.Controls.Button Animation;
        
        internal global::System.Windows.Controls.ToolTip Tooltip1;
        
        internal global::System.Windows.Controls.Button Save;
        
        internal global::System.Windows.Controls.ToolTip Tooltip2;
        
        internal global::System.Windows.Controls.Button Help;
        
        internal global::System.Windows.Controls.ToolTip Tooltip6;
        
        internal global::System.Windows.Controls.Button Bookmark;
        
        internal global::System.Windows.Controls.ToolTip Tooltip7;
        
        internal global::System.Windows.Controls.Button Logoff;
        
        internal global::System.Windows.Controls.ToolTip Tooltip5;
        
        internal global::System.Windows.Controls.TextBlock WallboardName;
        
        internal global::System.Windows.Controls.TextBlock GaldeviaCCR;
        
        internal global::System.Windows.Controls.Button GaldeviaLogo;
        
        internal global::System.Windows.Controls.ToolTip Tooltip3;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/Footer.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.FullScreen = ((global::System.Windows.Controls.Button)(this.FindName("FullScreen")));
            this.Tooltip4 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip4")));
            this.Animation = ((global::System.Windows.Controls.Button)(this.FindName("Animation")));
            this.Tooltip1 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip1")));
            this.Save = ((global::System.Windows.Controls.Button)(this.FindName("Save")));
            this.Tooltip2 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip2")));
            this.Help = ((global::System.Windows.Controls.Button)(this.FindName("Help")));
            this.Tooltip6 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip6")));
            this.Bookmark = ((global::System.Windows.Controls.Button)(this.FindName("Bookmark")));
            this.Tooltip7 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip7")));
            this.Logoff = ((global::System.Windows.Controls.Button)(this.FindName("Logoff")));
            this.Tooltip5 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip5")));
            this.WallboardName = ((global::System.Windows.Controls.TextBlock)(this.FindName("WallboardName")));
            this.GaldeviaCCR = ((global::System.Windows.Controls.TextBlock)(this.FindName("GaldeviaCCR")));
            this.GaldeviaLogo = ((global::System.Windows.Controls.Button)(this.FindName("GaldeviaLogo")));
            this.Tooltip3 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip3")));
        }
    }
}
