// The generated part of HeaderSettings.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class HeaderSettings : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::Liquid.FieldSet Font;
        
        internal global::System.Windows.Controls.TextBlock Label9;
        
        internal global::Telerik.Windows.Controls.RadComboBox FontFamilyComboBox;
        
        internal global::System.Windows.Controls.TextBlock Label10;
        
        internal global::Telerik.Windows.Controls.RadNumericUpDown FontSizeUpDown;
        
        internal global::System.Windows.Controls.TextBlock Label7;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerFore;
        
        internal global::Liquid.FieldSet Logo;
        
        internal global::System.Windows.Controls.TextBlock Label11;
        
        internal global::System.Windows.Controls.TextBlock LogoImageFile;
        
        internal global::System.Windows.Controls.Button LogoImageSelect;
        
        internal global::System.Windows.Controls.TextBlock Label3;
        
        internal global::Telerik.Windows.Controls.RadComboBox ImageResizeComboBox;
        
        internal global::System.Windows.Controls.TextBlock Label1;
        
        internal global::System.Windows.Controls.Canvas UploadRoot;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/HeaderSettings.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.Font = ((global::Liquid.FieldSet)(this.FindName("Font")));
            this.Label9 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label9")));
            this.FontFamilyComboBox = ((global::Telerik.Windows.Controls.RadComboBox)(this.FindName("FontFamilyComboBox")));
            this.Label10 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label10")));
            this.FontSizeUpDown = ((global::Telerik.Windows.Controls.RadNumericUpDown)(this.FindName("FontSizeUpDown")));
            this.Label7 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label7")));
            this.RadColorPickerFore = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerFore")));
            this.Logo = ((global::Liquid.FieldSet)(this.FindName("Logo")));
            this.Label11 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label11")));
            this.LogoImageFile = ((global::System.Windows.Controls.TextBlock)(this.FindName("LogoImageFile")));
            this.LogoImageSelect = ((global::System.Windows.Controls.Button)(this.FindName("LogoImageSelect")));
            this.Label3 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label3")));
            this.ImageResizeComboBox = ((global::Telerik.Windows.Controls.RadComboBox)(this.FindName("ImageResizeComboBox")));
            this.Label1 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label1")));
            this.UploadRoot = ((global::System.Windows.Controls.Canvas)(this.FindName("UploadRoot")));
        }
    }
}
