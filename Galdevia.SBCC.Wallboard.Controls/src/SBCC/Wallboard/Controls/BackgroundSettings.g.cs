// The generated part of BackgroundSettings.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class BackgroundSettings : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::Liquid.FieldSet BackgroundFields;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxBackground;
        
        internal global::System.Windows.Controls.TextBlock Label11;
        
        internal global::System.Windows.Controls.TextBlock BackImageFile;
        
        internal global::System.Windows.Controls.Button BackImageSelect;
        
        internal global::System.Windows.Controls.TextBlock Label1;
        
        internal global::System.Windows.Controls.TextBlock Label2;
        
        internal global::Telerik.Windows.Controls.RadSlider BackSlider;
        
        internal global::System.Windows.Controls.TextBlock BackOpacity;
        
        internal global::System.Windows.Controls.TextBlock Label3;
        
        internal global::Telerik.Windows.Controls.RadComboBox ImageResizeComboBox;
        
        internal global::System.Windows.Controls.TextBlock Label4;
        
        internal global::Telerik.Windows.Controls.RadNumericUpDown TileWidthUpDown;
        
        internal global::System.Windows.Controls.TextBlock Label5;
        
        internal global::Telerik.Windows.Controls.RadNumericUpDown TileHeightUpDown;
        
        internal global::Liquid.FieldSet ModeFields;
        
        internal global::System.Windows.Controls.TextBlock Label14;
        
        internal global::System.Windows.Controls.CheckBox ManualModeCheckBox;
        
        internal global::System.Windows.Controls.TextBlock Label10;
        
        internal global::Telerik.Windows.Controls.RadNumericUpDown ManualModeFontSizeUpDown;
        
        internal global::System.Windows.Controls.Button ButtonResetManualFontSize;
        
        internal global::System.Windows.Controls.TextBlock Label17;
        
        internal global::Liquid.FieldSet ContentFields;
        
        internal global::System.Windows.Controls.TextBlock Label6;
        
        internal global::Telerik.Windows.Controls.RadSlider ContentSlider;
        
        internal global::System.Windows.Controls.TextBlock ContentOpacity;
        
        internal global::System.Windows.Controls.TextBlock Label7;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerFore;
        
        internal global::System.Windows.Controls.TextBlock Label8;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerBack;
        
        internal global::System.Windows.Controls.TextBlock Label15;
        
        internal global::System.Windows.Controls.CheckBox CellColoursCheckBox;
        
        internal global::System.Windows.Controls.Button ButtonResetColours;
        
        internal global::System.Windows.Controls.TextBlock Label18;
        
        internal global::System.Windows.Controls.TextBlock Label9;
        
        internal global::Telerik.Windows.Controls.RadComboBox FontFamilyComboBox;
        
        internal global::System.Windows.Controls.TextBlock Label12;
        
        internal global::Telerik.Windows.Controls.RadComboBox AnimationEffectComboBox;
        
        internal global::System.Windows.Controls.TextBlock Label13;
        
        internal global::Telerik.Windows.Controls.RadComboBox AspectRatioComboBox;
        
        internal global::System.Windows.Controls.Canvas UploadRoot;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/BackgroundSettings.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.BackgroundFields = ((global::Liquid.FieldSet)(this.FindName("BackgroundFields")));
            this.CheckBoxBackground = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxBackground")));
            this.Label11 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label11")));
            this.BackImageFile = ((global::System.Windows.Controls.TextBlock)(this.FindName("BackImageFile")));
            this.BackImageSelect = ((global::System.Windows.Controls.Button)(this.FindName("BackImageSelect")));
            this.Label1 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label1")));
            this.Label2 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label2")));
            this.BackSlider = ((global::Telerik.Windows.Controls.RadSlider)(this.FindName("BackSlider")));
            this.BackOpacity = ((global::System.Windows.Controls.TextBlock)(this.FindName("BackOpacity")));
            this.Label3 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label3")));
            this.ImageResizeComboBox = ((global::Telerik.Windows.Controls.RadComboBox)(this.FindName("ImageResizeComboBox")));
            this.Label4 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label4")));
            this.TileWidthUpDown = ((global::Telerik.Windows.Controls.RadNumericUpDown)(this.FindName("TileWidthUpDown")));
            this.Label5 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label5")));
            this.TileHeightUpDown = ((global::Telerik.Windows.Controls.RadNumericUpDown)(this.FindName("TileHeightUpDown")));
            this.ModeFields = ((global::Liquid.FieldSet)(this.FindName("ModeFields")));
            this.Label14 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label14")));
            this.ManualModeCheckBox = ((global::System.Windows.Controls.CheckBox)(this.FindName("ManualModeCheckBox")));
            this.Label10 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label10")));
            this.ManualModeFontSizeUpDown = ((global::Telerik.Windows.Controls.RadNumericUpDown)(this.FindName("ManualModeFontSizeUpDown")));
            this.ButtonResetManualFontSize = ((global::System.Windows.Controls.Button)(this.FindName("ButtonResetManualFontSize")));
            this.Label17 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label17")));
            this.ContentFields = ((global::Liquid.FieldSet)(this.FindName("ContentFields")));
            this.Label6 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label6")));
            this.ContentSlider = ((global::Telerik.Windows.Controls.RadSlider)(this.FindName("ContentSlider")));
            this.ContentOpacity = ((global::System.Windows.Controls.TextBlock)(this.FindName("ContentOpacity")));
            this.Label7 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label7")));
            this.RadColorPickerFore = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerFore")));
            this.Label8 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label8")));
            this.RadColorPickerBack = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerBack")));
            this.Label15 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label15")));
            this.CellColoursCheckBox = ((global::System.Windows.Controls.CheckBox)(this.FindName("CellColoursCheckBox")));
            this.ButtonResetColours = ((global::System.Windows.Controls.Button)(this.FindName("ButtonResetColours")));
            this.Label18 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label18")));
            this.Label9 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label9")));
            this.FontFamilyComboBox = ((global::Telerik.Windows.Controls.RadComboBox)(this.FindName("FontFamilyComboBox")));
            this.Label12 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label12")));
            this.AnimationEffectComboBox = ((global::Telerik.Windows.Controls.RadComboBox)(this.FindName("AnimationEffectComboBox")));
            this.Label13 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label13")));
            this.AspectRatioComboBox = ((global::Telerik.Windows.Controls.RadComboBox)(this.FindName("AspectRatioComboBox")));
            this.UploadRoot = ((global::System.Windows.Controls.Canvas)(this.FindName("UploadRoot")));
        }
    }
}
