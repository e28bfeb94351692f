// The generated part of HistoricalSettings.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace CallMappingApplication {
    
    public partial class HistoricalSettings : global::Telerik.Windows.Controls.RadWindow {
        
        internal global::Telerik.Windows.Controls.RadWindow window;
        
        internal global::Liquid.FieldSet DateTimeFrame;
        
        internal global::System.Windows.Controls.TextBlock LabelStartDate;
        
        internal global::Telerik.Windows.Controls.RadDatePicker StartDate;
        
        internal global::System.Windows.Controls.TextBlock LabelStartTime;
        
        internal global::System.Windows.Controls.TimePicker TimePickerStart;
        
        internal global::System.Windows.Controls.ListTimePickerPopup ListStartTime;
        
        internal global::System.Windows.Controls.TextBlock LabelEndDate;
        
        internal global::Telerik.Windows.Controls.RadDatePicker EndDate;
        
        internal global::System.Windows.Controls.TextBlock LabelEndTime;
        
        internal global::System.Windows.Controls.TimePicker TimePickerEnd;
        
        internal global::System.Windows.Controls.ListTimePickerPopup ListEndTime;
        
        internal global::System.Windows.Controls.TextBlock LabelIgnoreDuplicates;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxIgnoreDuplicates;
        
        internal global::Liquid.FieldSet PinSettingsFrame;
        
        internal global::System.Windows.Controls.TextBlock LabelClearPins;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxClearPins;
        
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
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/CallMappingApplication;component/HistoricalSettings.xaml", global::System.UriKind.Relative));
            this.window = ((global::Telerik.Windows.Controls.RadWindow)(this.FindName("window")));
            this.DateTimeFrame = ((global::Liquid.FieldSet)(this.FindName("DateTimeFrame")));
            this.LabelStartDate = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelStartDate")));
            this.StartDate = ((global::Telerik.Windows.Controls.RadDatePicker)(this.FindName("StartDate")));
            this.LabelStartTime = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelStartTime")));
            this.TimePickerStart = ((global::System.Windows.Controls.TimePicker)(this.FindName("TimePickerStart")));
            this.ListStartTime = ((global::System.Windows.Controls.ListTimePickerPopup)(this.FindName("ListStartTime")));
            this.LabelEndDate = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelEndDate")));
            this.EndDate = ((global::Telerik.Windows.Controls.RadDatePicker)(this.FindName("EndDate")));
            this.LabelEndTime = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelEndTime")));
            this.TimePickerEnd = ((global::System.Windows.Controls.TimePicker)(this.FindName("TimePickerEnd")));
            this.ListEndTime = ((global::System.Windows.Controls.ListTimePickerPopup)(this.FindName("ListEndTime")));
            this.LabelIgnoreDuplicates = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelIgnoreDuplicates")));
            this.CheckBoxIgnoreDuplicates = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxIgnoreDuplicates")));
            this.PinSettingsFrame = ((global::Liquid.FieldSet)(this.FindName("PinSettingsFrame")));
            this.LabelClearPins = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelClearPins")));
            this.CheckBoxClearPins = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxClearPins")));
            this.ButtonOK = ((global::System.Windows.Controls.Button)(this.FindName("ButtonOK")));
            this.LabelOK = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelOK")));
            this.ButtonCancel = ((global::System.Windows.Controls.Button)(this.FindName("ButtonCancel")));
            this.LabelCancel = ((global::System.Windows.Controls.TextBlock)(this.FindName("LabelCancel")));
        }
    }
}
