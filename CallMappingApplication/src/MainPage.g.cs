// The generated part of MainPage.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace CallMappingApplication {
    
    public partial class MainPage : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.Grid DeveloperModePanel1;
        
        internal global::System.Windows.Controls.TextBox Number;
        
        internal global::System.Windows.Controls.TextBox NameCount;
        
        internal global::System.Windows.Controls.TextBox PlotCount;
        
        internal global::System.Windows.Controls.TextBox PinCount;
        
        internal global::System.Windows.Controls.RadioButton OpenProvider;
        
        internal global::System.Windows.Controls.RadioButton YahooProvider;
        
        internal global::System.Windows.Controls.RadioButton MSProvider;
        
        internal global::System.Windows.Controls.RadioButton OutlineProvider;
        
        internal global::System.Windows.Controls.Button ButtonResults;
        
        internal global::System.Windows.Controls.Button ButtonSaveSnapshot;
        
        internal global::System.Windows.Controls.Button ButtonLoadSnapshot;
        
        internal global::System.Windows.Controls.Grid DeveloperModePanel2;
        
        internal global::System.Windows.Controls.RadioButton OpenGeoProvider;
        
        internal global::System.Windows.Controls.RadioButton YahooGeoProvider;
        
        internal global::System.Windows.Controls.RadioButton MSGeoProvider;
        
        internal global::System.Windows.Controls.RadioButton EmptyGeoProvider;
        
        internal global::System.Windows.Controls.TextBox Location;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxUseSpecialDecoders;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxInternetAvailable;
        
        internal global::System.Windows.Controls.Grid DeveloperModePanel3;
        
        internal global::System.Windows.Controls.TextBox Country;
        
        internal global::System.Windows.Controls.TextBox Area;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxUseLocations;
        
        internal global::System.Windows.Controls.CheckBox CheckBoxUseLocalCache;
        
        internal global::Telerik.Windows.Controls.RadMap RadMapMain;
        
        internal global::Telerik.Windows.Controls.DynamicLayer DynamicLayer;
        
        internal global::Telerik.Windows.Controls.InformationLayer DefaultLayer;
        
        internal global::Telerik.Windows.Controls.InformationLayer OutlineLayer;
        
        internal global::CallMappingApplication.Footer Footer1;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/CallMappingApplication;component/MainPage.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.DeveloperModePanel1 = ((global::System.Windows.Controls.Grid)(this.FindName("DeveloperModePanel1")));
            this.Number = ((global::System.Windows.Controls.TextBox)(this.FindName("Number")));
            this.NameCount = ((global::System.Windows.Controls.TextBox)(this.FindName("NameCount")));
            this.PlotCount = ((global::System.Windows.Controls.TextBox)(this.FindName("PlotCount")));
            this.PinCount = ((global::System.Windows.Controls.TextBox)(this.FindName("PinCount")));
            this.OpenProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("OpenProvider")));
            this.YahooProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("YahooProvider")));
            this.MSProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("MSProvider")));
            this.OutlineProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("OutlineProvider")));
            this.ButtonResults = ((global::System.Windows.Controls.Button)(this.FindName("ButtonResults")));
            this.ButtonSaveSnapshot = ((global::System.Windows.Controls.Button)(this.FindName("ButtonSaveSnapshot")));
            this.ButtonLoadSnapshot = ((global::System.Windows.Controls.Button)(this.FindName("ButtonLoadSnapshot")));
            this.DeveloperModePanel2 = ((global::System.Windows.Controls.Grid)(this.FindName("DeveloperModePanel2")));
            this.OpenGeoProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("OpenGeoProvider")));
            this.YahooGeoProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("YahooGeoProvider")));
            this.MSGeoProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("MSGeoProvider")));
            this.EmptyGeoProvider = ((global::System.Windows.Controls.RadioButton)(this.FindName("EmptyGeoProvider")));
            this.Location = ((global::System.Windows.Controls.TextBox)(this.FindName("Location")));
            this.CheckBoxUseSpecialDecoders = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxUseSpecialDecoders")));
            this.CheckBoxInternetAvailable = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxInternetAvailable")));
            this.DeveloperModePanel3 = ((global::System.Windows.Controls.Grid)(this.FindName("DeveloperModePanel3")));
            this.Country = ((global::System.Windows.Controls.TextBox)(this.FindName("Country")));
            this.Area = ((global::System.Windows.Controls.TextBox)(this.FindName("Area")));
            this.CheckBoxUseLocations = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxUseLocations")));
            this.CheckBoxUseLocalCache = ((global::System.Windows.Controls.CheckBox)(this.FindName("CheckBoxUseLocalCache")));
            this.RadMapMain = ((global::Telerik.Windows.Controls.RadMap)(this.FindName("RadMapMain")));
            this.DynamicLayer = ((global::Telerik.Windows.Controls.DynamicLayer)(this.FindName("DynamicLayer")));
            this.DefaultLayer = ((global::Telerik.Windows.Controls.InformationLayer)(this.FindName("DefaultLayer")));
            this.OutlineLayer = ((global::Telerik.Windows.Controls.InformationLayer)(this.FindName("OutlineLayer")));
            this.Footer1 = ((global::CallMappingApplication.Footer)(this.FindName("Footer1")));
        }
    }
}
