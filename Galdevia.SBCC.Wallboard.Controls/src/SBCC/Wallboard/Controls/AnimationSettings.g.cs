// The generated part of AnimationSettings.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class AnimationSettings : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::Liquid.FieldSet Animation;
        
        internal global::System.Windows.Controls.TextBlock LabelMaxFrameRate;
        
        internal global::System.Windows.Controls.Canvas MaxFrameRateUpDown;
        
        internal global::System.Windows.Controls.TextBlock LabelEnableHardware;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxEnableHardware;
        
        internal global::Liquid.FieldSet UpdateInterval;
        
        internal global::System.Windows.Controls.TextBlock LabelUpdateInterval;
        
        internal global::System.Windows.Controls.Canvas UpdateIntervalUpDown;
        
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
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/AnimationSettings.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.Animation = ((global::Liquid.FieldSet)(this.FindName("Animation")));
            this.LabelMaxFrameRate = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelMaxFrameRate")));
            this.MaxFrameRateUpDown = ((global::System.Windows.Controls.Canvas)(this.FindName("MaxFrameRateUpDown")));
            this.LabelEnableHardware = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelEnableHardware")));
            this.CheckBoxEnableHardware = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxEnableHardware")));
            this.UpdateInterval = ((global::Liquid.FieldSet)(this.FindName("UpdateInterval")));
            this.LabelUpdateInterval = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelUpdateInterval")));
            this.UpdateIntervalUpDown = ((global::System.Windows.Controls.Canvas)(this.FindName("UpdateIntervalUpDown")));
            this.ButtonOK = ((global::System.Windows.Controls.Button)(this.FindName("ButtonOK")));
            this.LabelOK = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelOK")));
            this.ButtonCancel = ((global::System.Windows.Controls.Button)(this.FindName("ButtonCancel")));
            this.LabelCancel = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelCancel")));
        }
    }
}
