// The generated part of Footer.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace CallMappingApplication {
    
    public partial class Footer : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.Button FullScreen;
        
        internal global::System.Windows.Controls.ToolTip Tooltip1;
        
        internal global::System.Windows.Controls.Button Animation;
        
        internal global::System.Windows.Controls.ToolTip Tooltip15;
        
        internal global::System.Windows.Controls.Button BestView;
        
        internal global::System.Windows.Controls.ToolTip Tooltip2;
        
        internal global::System.Windows.Controls.Primitives.ToggleButton Pause;
        
        internal global::System.Windows.Controls.ToolTip Tooltip3;
        
        internal global::System.Windows.Controls.Button Historical;
        
        internal global::System.Windows.Controls.ToolTip Tooltip4;
        
        internal global::System.Windows.Controls.Button CancelHistorical;
        
        internal global::System.Windows.Controls.ToolTip Tooltip5;
        
        internal global::System.Windows.Controls.Button Map;
        
        internal global::System.Windows.Controls.ToolTip Tooltip6;
        
        internal global::System.Windows.Controls.Button Scale;
        
        internal global::System.Windows.Controls.ToolTip Tooltip7;
        
        internal global::System.Windows.Controls.Button Position;
        
        internal global::System.Windows.Controls.ToolTip Tooltip18;
        
        internal global::System.Windows.Controls.Button Overlay;
        
        internal global::System.Windows.Controls.ToolTip Tooltip8;
        
        internal global::System.Windows.Controls.Button DecodeSingleCLI;
        
        internal global::System.Windows.Controls.ToolTip Tooltip9;
        
        internal global::System.Windows.Controls.Button Clear;
        
        internal global::System.Windows.Controls.ToolTip Tooltip10;
        
        internal global::System.Windows.Controls.Button Load;
        
        internal global::System.Windows.Controls.ToolTip Tooltip11;
        
        internal global::System.Windows.Controls.Button Save;
        
        internal global::System.Windows.Controls.ToolTip Tooltip12;
        
        internal global::System.Windows.Controls.Button Help;
        
        internal global::System.Windows.Controls.ToolTip Tooltip16;
        
        internal global::System.Windows.Controls.Button Logoff;
        
        internal global::System.Windows.Controls.ToolTip Tooltip13;
        
        internal global::System.Windows.Controls.TextBlock Status;
        
        internal global::System.Windows.Controls.TextBlock GaldeviaCCR;
        
        internal global::System.Windows.Controls.Button GaldeviaLogo;
        
        internal global::System.Windows.Controls.ToolTip Tooltip14;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/CallMappingApplication;component/Footer.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.FullScreen = ((global::System.Windows.Controls.Button)(this.FindName("FullScreen")));
            this.Tooltip1 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip1")));
            this.Animation = ((global::System.Windows.Controls.Button)(this.FindName("Animation")));
            this.Tooltip15 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip15")));
            this.BestView = ((global::System.Windows.Controls.Button)(this.FindName("BestView")));
            this.Tooltip2 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip2")));
            this.Pause = ((global::System.Windows.Controls.Primitives.ToggleButton)(this.FindName("Pause")));
            this.Tooltip3 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip3")));
            this.Historical = ((global::System.Windows.Controls.Button)(this.FindName("Historical")));
            this.Tooltip4 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip4")));
            this.CancelHistorical = ((global::System.Windows.Controls.Button)(this.FindName("CancelHistorical")));
            this.Tooltip5 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip5")));
            this.Map = ((global::System.Windows.Controls.Button)(this.FindName("Map")));
            this.Tooltip6 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip6")));
            this.Scale = ((global::System.Windows.Controls.Button)(this.FindName("Scale")));
            this.Tooltip7 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip7")));
            this.Position = ((global::System.Windows.Controls.Button)(this.FindName("Position")));
            this.Tooltip18 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip18")));
            this.Overlay = ((global::System.Windows.Controls.Button)(this.FindName("Overlay")));
            this.Tooltip8 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip8")));
            this.DecodeSingleCLI = ((global::System.Windows.Controls.Button)(this.FindName("DecodeSingleCLI")));
            this.Tooltip9 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip9")));
            this.Clear = ((global::System.Windows.Controls.Button)(this.FindName("Clear")));
            this.Tooltip10 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip10")));
            this.Load = ((global::System.Windows.Controls.Button)(this.FindName("Load")));
            this.Tooltip11 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip11")));
            this.Save = ((global::System.Windows.Controls.Button)(this.FindName("Save")));
            this.Tooltip12 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip12")));
            this.Help = ((global::System.Windows.Controls.Button)(this.FindName("Help")));
            this.Tooltip16 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip16")));
            this.Logoff = ((global::System.Windows.Controls.Button)(this.FindName("Logoff")));
            this.Tooltip13 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip13")));
            this.Status = ((global::System.Windows.Controls.TextBlock)(this.FindName("Status")));
            this.GaldeviaCCR = ((global::System.Windows.Controls.TextBlock)(this.FindName("GaldeviaCCR")));
            this.GaldeviaLogo = ((global::System.Windows.Controls.Button)(this.FindName("GaldeviaLogo")));
            this.Tooltip14 = ((global::System.Windows.Controls.ToolTip)(this.FindName("Tooltip14")));
        }
    }
}
