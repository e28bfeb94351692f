// The generated part of DecodeCLI.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace CallMappingApplication {
    
    public partial class DecodeCLI : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::Liquid.FieldSet DecodeSingleCLI;
        
        internal global::System.Windows.Controls.RadioButton RadioCLI;
        
        internal global::System.Windows.Controls.TextBlock LabelCLI;
        
        internal global::System.Windows.Controls.TextBox CLINumber;
        
        internal global::System.Windows.Controls.RadioButton RadioLocation;
        
        internal global::System.Windows.Controls.TextBlock LabelLocation;
        
        internal global::System.Windows.Controls.TextBox LocationText;
        
        internal global::System.Windows.Controls.Button ButtonOK;
        
        internal global::System.Windows.Controls.TextBlock LabelOK;
        
        internal global::System.Windows.Controls.Button ButtonCancel;
        
        internal global::System.Windows.Controls.TextBlock LabelCancel;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/CallMappingApplication;component/DecodeCLI.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.DecodeSingleCLI = ((global::Liquid.FieldSet)(this.FindName("DecodeSingleCLI")));
            this.RadioCLI = ((global::System.Windows.Controls.RadioButton)(this.FindName("RadioCLI")));
            this.LabelCLI = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelCLI")));
            this.CLINumber = ((global::System.Windows.Controls.TextBox)(this.FindName("CLINumber")));
            this.RadioLocation = ((global::System.Windows.Controls.RadioButton)(this.FindName("RadioLocation")));
            this.LabelLocation = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelLocation")));
            this.LocationText = ((global::System.Windows.Controls.TextBox)(this.FindName("LocationText")));
            this.ButtonOK = ((global::System.Windows.Controls.Button)(this.FindName("ButtonOK")));
            this.LabelOK = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelOK")));
            this.ButtonCancel = ((global::System.Windows.Controls.Button)(this.FindName("ButtonCancel")));
            this.LabelCancel = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelCancel")));
        }
    }
}
