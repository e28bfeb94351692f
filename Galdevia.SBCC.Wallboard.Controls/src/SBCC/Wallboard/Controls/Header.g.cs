// The generated part of Header.xaml (as the designer writes it): the named elements of the markup and
// InitializeComponent, which loads the markup into this instance.
namespace Galdevia.SBCC.Wallboard.Controls {
    
    public partial class Header : global::System.Windows.Controls.UserControl {
        
        internal global::System.Windows.Controls.Grid LayoutRoot;
        
        internal global::System.Windows.Controls.ColumnDefinition LogoColumn;
        
        internal global::System.Windows.Controls.ColumnDefinition CloseLogoColumn;
        
        internal global::System.Windows.Controls.ColumnDefinition TitleColumn;
        
        internal global::System.Windows.Controls.ColumnDefinition CloseTitleColumn;
        
        internal global::Telerik.Windows.Controls.RadContextMenu ContextMenu;
        
        internal global::Telerik.Windows.Controls.RadMenuItem SettingsMenuItem;
        
        internal global::System.Windows.Shapes.Rectangle Rectangle1;
        
        internal global::System.Windows.Controls.Image LogoImage1;
        
        internal global::System.Windows.Controls.Button CloseLogoButton;
        
        internal global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox Title;
        
        internal global::System.Windows.Controls.Button CloseTitleButton;
        
        private bool _contentLoaded;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            global::System.Windows.Application.LoadComponent(this, new global::System.Uri("/Galdevia.SBCC.Wallboard.Controls;component/SBCC/Wallboard/Controls/Header.xaml", global::System.UriKind.Relative));
            this.LayoutRoot = ((global::System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.LogoColumn = ((global::System.Windows.Controls.ColumnDefinition)(this.FindName("LogoColumn")));
            this.CloseLogoColumn = ((global::System.Windows.Controls.ColumnDefinition)(this.FindName("CloseLogoColumn")));
            this.TitleColumn = ((global::System.Windows.Controls.ColumnDefinition)(this.FindName("TitleColumn")));
            this.CloseTitleColumn = ((global::System.Windows.Controls.ColumnDefinition)(this.FindName("CloseTitleColumn")));
            this.ContextMenu = ((global::Telerik.Windows.Controls.RadContextMenu)(this.FindName("ContextMenu")));
            this.SettingsMenuItem = ((global::Telerik.Windows.Controls.RadMenuItem)(this.FindName("SettingsMenuItem")));
            this.Rectangle1 = ((global::System.Windows.Shapes.Rectangle)(this.FindName("Rectangle1")));
            this.LogoImage1 = ((global::System.Windows.Controls.Image)(this.FindName("LogoImage1")));
            this.CloseLogoButton = ((global::System.Windows.Controls.Button)(this.FindName("CloseLogoButton")));
            this.Title = ((global::Galdevia.SBCC.Wallboard.Controls.DragDockPanels.WatermarkedTextBox)(this.FindName("Title")));
            this.CloseTitleButton = ((global::System.Windows.Controls.Button)(this.FindName("CloseTitleButton")));
        }
    }
}
