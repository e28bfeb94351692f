// The generated part of ResultsWindow.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace CallMappingApplication {
    
    public partial class ResultsWindow : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::System.Windows.Controls.TextBox Results;
        
        internal global::System.Windows.Controls.Button ButtonOK;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/CallMappingApplication;component/ResultsWindow.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.Results = ((global::System.Windows.Controls.TextBox)(this.FindName("Results")));
            this.ButtonOK = ((global::System.Windows.Controls.Button)(this.FindName("ButtonOK")));
        }
    }
}
