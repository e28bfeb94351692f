// The generated part of StatisticsSettings.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class StatisticsSettings : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::System.Windows.Controls.TextBlock LabelNoSettings;
        
        internal global::Liquid.FieldSet ManualFontSize;
        
        internal global::System.Windows.Controls.TextBlock Label10;
        
        internal global::Telerik.Windows.Controls.RadNumericUpDown ManualModeFontSizeUpDown;
        
        internal global::Liquid.FieldSet ManualColorScheme;
        
        internal global::System.Windows.Controls.TextBlock Label9;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerFore;
        
        internal global::System.Windows.Controls.TextBlock Label8;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerBack;
        
        internal global::System.Windows.Controls.Button ButtonClearColor;
        
        internal global::System.Windows.Controls.TextBlock LabelClearColor;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/DALNORIX/Wallboard/Controls/StatisticsSettings.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.LabelNoSettings = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelNoSettings")));
            this.ManualFontSize = ((global::Liquid.FieldSet)(this.FindName("ManualFontSize")));
            this.Label10 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label10")));
            this.ManualModeFontSizeUpDown = ((global::Telerik.Windows.Controls.RadNumericUpDown)(this.FindName("ManualModeFontSizeUpDown")));
            this.ManualColorScheme = ((global::Liquid.FieldSet)(this.FindName("ManualColorScheme")));
            this.Label9 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label9")));
            this.RadColorPickerFore = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerFore")));
            this.Label8 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label8")));
            this.RadColorPickerBack = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerBack")));
            this.ButtonClearColor = ((global::System.Windows.Controls.Button)(this.FindName("ButtonClearColor")));
            this.LabelClearColor = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelClearColor")));
        }
    }
}
