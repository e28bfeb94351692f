// The generated part of GraphCellSettings.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class GraphCellSettings : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::Liquid.FieldSet ManualColorScheme;
        
        internal global::System.Windows.Controls.TextBlock Label9;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerFore;
        
        internal global::System.Windows.Controls.TextBlock Label8;
        
        internal global::Telerik.Windows.Controls.RadColorPicker RadColorPickerBack;
        
        internal global::System.Windows.Controls.Button ButtonClearColor;
        
        internal global::System.Windows.Controls.TextBlock LabelClearColor;
        
        internal global::Liquid.FieldSet Scope;
        
        internal global::System.Windows.Controls.TextBlock Label16;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxInternal;
        
        internal global::System.Windows.Controls.TextBlock Label17;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxExternal;
        
        internal global::Liquid.FieldSet TimeFrame;
        
        internal global::System.Windows.Controls.TextBlock LabelTimeFrame;
        
        internal global::System.Windows.Controls.TimePicker TimePickerTimeFrame;
        
        internal global::System.Windows.Controls.RangeTimePickerPopup RangePickerTimeFrame;
        
        internal global::System.Windows.Controls.TextBlock LabelSampleRate;
        
        internal global::System.Windows.Controls.TimePicker TimePickerSampleRate;
        
        internal global::System.Windows.Controls.RangeTimePickerPopup RangePickerSampleRate;
        
        internal global::System.Windows.Controls.TextBlock LabelPlotPoints;
        
        internal global::System.Windows.Controls.TextBlock PlotPoints;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/DALNORIX/Wallboard/Controls/GraphCellSettings.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.ManualColorScheme = ((global::Liquid.FieldSet)(this.FindName("ManualColorScheme")));
            this.Label9 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label9")));
            this.RadColorPickerFore = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerFore")));
            this.Label8 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label8")));
            this.RadColorPickerBack = ((global::Telerik.Windows.Controls.RadColorPicker)(this.FindName("RadColorPickerBack")));
            this.ButtonClearColor = ((global::System.Windows.Controls.Button)(this.FindName("ButtonClearColor")));
            this.LabelClearColor = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelClearColor")));
            this.Scope = ((global::Liquid.FieldSet)(this.FindName("Scope")));
            this.Label16 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label16")));
            this.CheckBoxInternal = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxInternal")));
            this.Label17 = ((global::System.Windows.Controls.TextBlock)(this.FindName("Label17")));
            this.CheckBoxExternal = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxExternal")));
            this.TimeFrame = ((global::Liquid.FieldSet)(this.FindName("TimeFrame")));
            this.LabelTimeFrame = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelTimeFrame")));
            this.TimePickerTimeFrame = ((global::System.Windows.Controls.TimePicker)(this.FindName("TimePickerTimeFrame")));
            this.RangePickerTimeFrame = ((global::System.Windows.Controls.RangeTimePickerPopup)(this.FindName("RangePickerTimeFrame")));
            this.LabelSampleRate = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelSampleRate")));
            this.TimePickerSampleRate = ((global::System.Windows.Controls.TimePicker)(this.FindName("TimePickerSampleRate")));
            this.RangePickerSampleRate = ((global::System.Windows.Controls.RangeTimePickerPopup)(this.FindName("RangePickerSampleRate")));
            this.LabelPlotPoints = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelPlotPoints")));
            this.PlotPoints = ((global::System.Windows.Controls.TextBlock)(this.FindName("PlotPoints")));
        }
    }
}
