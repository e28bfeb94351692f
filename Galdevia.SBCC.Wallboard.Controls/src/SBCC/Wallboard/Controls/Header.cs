/*
 * Runs the wallboard header: a title text box and a logo image laid out in two grid columns, both
 * driven by the TitleBar and LogoImage parts of the shared wallboard definition. Setup reads the
 * definition once, loads the logo and wires a HeaderSettings dialog whose change, color and busy
 * events feed back into the visible controls. Most user actions, such as the close buttons, the
 * Show methods or a color change, alter the definition between the manager's Lock and Unlock, and
 * each action that alters it then marks it dirty, so the definition and the screen stay in step.
 * After layout changes the header copies its own size into Rectangle1 and raises ElementUpdated so
 * listeners can react to the new bounds.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class Header : UserControl
    {
        /// <summary>
        /// Pointer height, measured from the top of the application root, above which the close
        /// buttons appear; LayoutRoot_MouseMove compares e.GetPosition(null).Y to it, so Y = 30
        /// shows them and Y = 60 hides them.
        /// </summary>
        private const int CLOSE_BUTTON_Y_POSITION = 50;
        /// <summary>
        /// Length of the title color animation started by HeaderSettings_ColorChanged.
        /// </summary>
        private const int COLOR_CHANGE_DURATION_MS = 1000;
        /// <summary>
        /// Delay before the scheduled UpdateHeaderLayout runs after a close button click or a title
        /// edit.
        /// </summary>
        private const int SIZE_CHANGE_DELAY_MS = 1000;
        /// <summary>
        /// Length of the font size animation used when the settings dialog changes the title size.
        /// </summary>
        private const int RESIZE_TEXT_DURATION_MS = 500;
        
        /// <summary>
        /// Assigned only in Setup, so Setup must run before any Show, click or settings handler
        /// uses the definition.
        /// </summary>
        private WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// Kept so HeaderSettings_ColorChanged can animate the brush that is already painting the
        /// title; it is replaced each time the title settings are reapplied.
        /// </summary>
        private SolidColorBrush m_titleBrush;
        private string m_imageUploadHandlerURL;
        private int m_wallboardID;

        /// <summary>
        /// Settings dialog owned by this header for its whole lifetime; it is set up again whenever
        /// the title or logo part of the definition is created or reset.
        /// </summary>
        private readonly HeaderSettings m_headerSettings1 = new HeaderSettings();

        /// <summary>
        /// Raised only by UpdateHeaderLayout when its argument is true.
        /// </summary>
        public event EventHandler ElementUpdated;

        /// <summary>
        /// Both close buttons share the one ControlTemplate taken from application resources.
        /// </summary>
        public Header()
        {
            this.InitializeComponent();

            CloseLogoButton.Template = Application.Current.Resources["CloseButtonControlTemplate1"] as ControlTemplate;
            CloseTitleButton.Template = CloseLogoButton.Template;

            Title.WatermarkTemplate = Application.Current.Resources["TextWatermark"] as DataTemplate;
        }

        /// <summary>
        /// Returns whatever is in the text box now, which may differ from the definition's caption
        /// until Title_LostFocus writes the text back.
        /// </summary>
        public string TitleCaption
        {
            get { return Title.Text; }
        }

        /// <summary>
        /// Reads the definition once to fill the title and logo, then prepares the settings dialog
        /// and the localized menu text.
        /// </summary>
        public void Setup(WallboardDefinitionManager definitionMgr, BrushSet brushSet, string imageUploadHandlerURL, int wallboardID)
        {
            m_definitionMgr = definitionMgr;
            m_imageUploadHandlerURL = imageUploadHandlerURL;
            m_wallboardID = wallboardID;

            // Setup Header title
            // -------------------------
            this.Title.Style = Application.Current.Resources["TextStyleTitle"] as Style;
            this.Title.Effect = Application.Current.Resources["DropShadowLarge"] as Effect;
            this.Title.TextWrapping = TextWrapping.Wrap;

            // Setup Header close buttons
            // --------------------------
            ToolTipService.SetToolTip(CloseLogoButton, LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_10"));
            ToolTipService.SetToolTip(CloseTitleButton, LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_11"));

            // Setup title bar display
            // -------------------------
            this.Title.Watermark = LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_1");
            
            WallboardDefinition definition = definitionMgr.Definition;
            // A missing title bar collapses the text box; HeaderSettings_SettingsChanged skips a
            // collapsed title, so it stays hidden until ShowTitle runs.
            if (definition.TitleBar != null)
            {
                this.m_titleBrush = new SolidColorBrush(definition.TitleBar.ForegroundColor);
 
                // The caption is kept HTML-encoded in the definition and decoded for display, so
                // "&amp;" shows as "&".
                this.Title.Text = System.Windows.Browser.HttpUtility.HtmlDecode(definition.TitleBar.Caption);
                this.Title.FontSize = definition.TitleBar.Size;
                this.Title.FontFamily = new FontFamily(definition.TitleBar.FamilyName);
                this.Title.Foreground = this.m_titleBrush;
            }
            else
            {
                this.Title.Visibility = Visibility.Collapsed;
            }

            // Setup company logo display
            // --------------------------
            if ( (definition.LogoImage != null) && (!String.IsNullOrEmpty(definition.LogoImage.ImageURL) || !String.IsNullOrEmpty(definition.LogoImage.ImageName)) )
            {
                BitmapImage logoBitmap = new BitmapImage();
                LogoImage1.ImageFailed += new EventHandler<ExceptionRoutedEventArgs>(LogoImage1_ImageFailed);
                SetupLogo( definition, logoBitmap );
                LogoImage1.ImageFailed -= new EventHandler<ExceptionRoutedEventArgs>(LogoImage1_ImageFailed);
            }
            else
            {
                this.LogoImage1.Visibility = Visibility.Collapsed;
            }

            // Setup the settings dialog members
            //
            this.m_headerSettings1.SettingsChanged -= new HeaderSettings.SettingsChangedEventHandler(HeaderSettings_SettingsChanged);
            this.m_headerSettings1.SettingsCompleted -= new EventHandler(HeaderSettings_SettingsCompleted);
            this.m_headerSettings1.BusyStatusChanged -= new HeaderSettings.BusyStatusChangedEventHandler(HeaderSettings_BusyStatusChanged);
            this.m_headerSettings1.ColorChanged -= new HeaderSettings.ColorChangedEventHandler(HeaderSettings_ColorChanged);

            this.m_headerSettings1.Setup(definitionMgr, this.m_imageUploadHandlerURL, this.m_wallboardID);
            
            // Removing the handlers above and adding them here keeps one subscription per handler
            // even if Setup is called again; removing a handler that was never attached does
            // nothing.
            this.m_headerSettings1.SettingsChanged += new HeaderSettings.SettingsChangedEventHandler(HeaderSettings_SettingsChanged);
            this.m_headerSettings1.SettingsCompleted += new EventHandler(HeaderSettings_SettingsCompleted);
            this.m_headerSettings1.BusyStatusChanged += new HeaderSettings.BusyStatusChangedEventHandler(HeaderSettings_BusyStatusChanged);
            this.m_headerSettings1.ColorChanged += new HeaderSettings.ColorChangedEventHandler(HeaderSettings_ColorChanged);

            SetupLocalizedUI();
        }

        public void SetColor(BrushSet brushSet)
        {
        }

        /// <summary>
        /// Acts only when the definition has no title bar: it creates one with default caption,
        /// size 64, font and black color, mirrors it into the text box, refreshes the dialog and
        /// updates the layout.
        /// </summary>
        public void ShowTitle()
        {
            WallboardDefinition definition = this.m_definitionMgr.Definition;
            if (definition.TitleBar == null)
            {
                // The new TitleBar is built while the manager is locked and marked dirty only
                // after Unlock.
                m_definitionMgr.Lock();
                
                definition.TitleBar = new TitleBar();
                definition.TitleBar.Caption = "IP Office Customer Call Reporter";
                definition.TitleBar.Size = 64;
                definition.TitleBar.FamilyName = "Verdana";
                definition.TitleBar.ForegroundColor = System.Windows.Media.Colors.Black;

                m_definitionMgr.Unlock();
                m_definitionMgr.SetEntitiesDirty();

                this.m_titleBrush = new SolidColorBrush(definition.TitleBar.ForegroundColor);
                this.Title.Visibility = Visibility.Visible;
                this.Title.Text = definition.TitleBar.Caption;
                this.Title.FontSize = definition.TitleBar.Size;
                this.Title.FontFamily = new FontFamily(definition.TitleBar.FamilyName);
                this.Title.Foreground = this.m_titleBrush;

                // The dialog is set up again so it sees the TitleBar that now exists.
                this.m_headerSettings1.Setup(m_definitionMgr, this.m_imageUploadHandlerURL, this.m_wallboardID);
                UpdateHeaderLayout(true);
            }
        }

        /// <summary>
        /// Acts only when there is no logo: it creates a resizable, uniformly stretched logo entry
        /// pointing at the bundled default image and shows that image.
        /// </summary>
        public void ShowCompanyLogo()
        {
            WallboardDefinition definition = this.m_definitionMgr.Definition;
            if (definition.LogoImage == null)
            {
                m_definitionMgr.Lock();
                
                definition.LogoImage = new LogoImage();
                definition.LogoImage.Resize = true;
                definition.LogoImage.StretchMode = Stretch.Uniform;
                definition.LogoImage.ImageName = "Images/GaldeviaLogo.png"; // Default image

                m_definitionMgr.Unlock();
                m_definitionMgr.SetEntitiesDirty();

                this.LogoImage1.Visibility = Visibility.Visible;
                BitmapImage logoBitmap = new BitmapImage();
                logoBitmap.UriSource = new Uri("Images/GaldeviaLogo.png", UriKind.Relative);
                this.LogoImage1.Source = logoBitmap;
                this.LogoImage1.Stretch = definition.LogoImage.StretchMode;
                
                // Star sizes 1 and 3 split the width a quarter to three quarters; an 800 pixel
                // header gives the logo 200 and the title 600.
                this.LogoColumn.Width = new GridLength(1, GridUnitType.Star);
                this.TitleColumn.Width = new GridLength(3, GridUnitType.Star);

                this.m_headerSettings1.Setup(m_definitionMgr, this.m_imageUploadHandlerURL, this.m_wallboardID);
                UpdateHeaderLayout(true);
            }
        }

        /// <summary>
        /// Closes the title box, detaches every dialog handler and closes the dialog window; the
        /// header is not meant to be used afterwards.
        /// </summary>
        public void Close()
        {
            this.Title.Close();

            this.m_headerSettings1.SettingsChanged -= new HeaderSettings.SettingsChangedEventHandler(HeaderSettings_SettingsChanged);
            this.m_headerSettings1.SettingsCompleted -= new EventHandler(HeaderSettings_SettingsCompleted);
            this.m_headerSettings1.BusyStatusChanged -= new HeaderSettings.BusyStatusChangedEventHandler(HeaderSettings_BusyStatusChanged);
            this.m_headerSettings1.ColorChanged -= new HeaderSettings.ColorChangedEventHandler(HeaderSettings_ColorChanged);
            this.m_headerSettings1.CloseWindow();
        }

        #region Event members
        /// <summary>
        /// The null check covers the case where nobody has subscribed.
        /// </summary>
        private void RaiseElementUpdated()
        {
            if (ElementUpdated != null)
            {
                ElementUpdated(this, EventArgs.Empty);
            }
        }
        #endregion Event members

        #region Unexposed members
        /// <summary>
        /// Resets the definition to the bundled default logo, marks it dirty, redraws the logo from
        /// it and refreshes the dialog with the reset values.
        /// </summary>
        private void LogoImage1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // Use a default values for the image. This will help
            // the administration dialog to populate with proper
            // values in the event of an unexpected image load
            // failure.
            m_definitionMgr.Lock();
                
            m_definitionMgr.Definition.LogoImage = new LogoImage();
            m_definitionMgr.Definition.LogoImage.Resize = true;
            m_definitionMgr.Definition.LogoImage.StretchMode = Stretch.Uniform;
            m_definitionMgr.Definition.LogoImage.ImageName = "Images/GaldeviaLogo.png"; // Default image

            m_definitionMgr.Unlock();
            m_definitionMgr.SetEntitiesDirty();

            SetupLogo( this.m_definitionMgr.Definition, new BitmapImage() );

            this.m_headerSettings1.Setup(m_definitionMgr, this.m_imageUploadHandlerURL, this.m_wallboardID);
        }

        /// <summary>
        /// Opens the settings dialog from the context menu.
        /// </summary>
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            this.m_headerSettings1.ShowWindow();
        }

        /// <summary>
        /// Runs on both opening and closing of the menu, so the Settings item follows
        /// DialogWindow.DialogOpen each time.
        /// </summary>
        private void ContextMenu_OpenedClosed(object sender, RoutedEventArgs e)
        {
            // If the Settings Dialog is already open then don't show it again...
            this.SettingsMenuItem.IsEnabled = ( DialogWindow.DialogOpen == false );
        }

        /// <summary>
        /// Shows the wait cursor over the header while the dialog reports it is busy.
        /// </summary>
        private void HeaderSettings_BusyStatusChanged(object sender, HeaderSettings.BusyStatusChangedEventArgs e)
        {
            if (e.Busy)
            {
                this.Cursor = Cursors.Wait;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Reapplies the title and logo from the definition after the dialog changes them; parts
        /// that are missing or already collapsed are collapsed, and e may be null, in which case
        /// the logo source is left alone.
        /// </summary>
        private void HeaderSettings_SettingsChanged(object sender, HeaderSettings.SettingsChangedEventArgs e)
        {
            WallboardDefinition definition = this.m_definitionMgr.Definition;

            // Title
            if (definition.TitleBar != null && this.Title.Visibility != Visibility.Collapsed)
            {
                this.m_titleBrush = new SolidColorBrush(definition.TitleBar.ForegroundColor);

                this.Title.Text = System.Windows.Browser.HttpUtility.HtmlDecode(definition.TitleBar.Caption);

                this.Title.FontFamily = new FontFamily(definition.TitleBar.FamilyName);
                this.Title.Foreground = this.m_titleBrush;

                // Font size is animated to the new value instead of set, so a change from 64 to 40
                // shrinks over RESIZE_TEXT_DURATION_MS.
                StoryboardCreator.AnimateSimpleDoubleProperty(Title, Control.FontSizeProperty,
                            "(Control.FontSize)", definition.TitleBar.Size, RESIZE_TEXT_DURATION_MS);
            }
            else
            {
                // Reached when the title bar is gone or the title is already collapsed; clearing
                // the text keeps TitleCaption empty.
                this.Title.Text = string.Empty;
                this.Title.Visibility = Visibility.Collapsed;
            }
 
            // Logo
            if (definition.LogoImage != null && this.LogoImage1.Visibility != Visibility.Collapsed)
            {
                // Resize true gives the 1:3 star split with the configured stretch; false sizes
                // the logo column to the image and draws it at natural size.
                if (definition.LogoImage.Resize)
                {
                    this.LogoColumn.Width = new GridLength(1, GridUnitType.Star);
                    this.TitleColumn.Width = new GridLength(3, GridUnitType.Star);
                    this.LogoImage1.Stretch = definition.LogoImage.StretchMode;
                }
                else
                {
                    this.LogoColumn.Width = GridLength.Auto;
                    this.TitleColumn.Width = new GridLength(1, GridUnitType.Star);
                    this.LogoImage1.Stretch = Stretch.None;
                }
            }
            else
            {
                this.LogoImage1.Visibility = Visibility.Collapsed;
            }
 
            // Handle new logo URI (logoURL or logoImageStream)
            if (e != null && null != e.LogoImageURL && this.LogoImage1.Visibility != Visibility.Collapsed)
            {
                BitmapImage logoBitmap = new BitmapImage();
                logoBitmap.UriSource = e.LogoImageURL;

                this.LogoImage1.Source = logoBitmap;
            }
            else if (e != null && null != e.LogoImageStream && this.LogoImage1.Visibility != Visibility.Collapsed)
            {
                BitmapImage logoBitmap = new BitmapImage();
                logoBitmap.SetSource(e.LogoImageStream);
                this.LogoImage1.Source = logoBitmap;
            }
        }
        
        /// <summary>
        /// Called when the dialog finishes, so ElementUpdated is raised with the header's final
        /// size.
        /// </summary>
        private void HeaderSettings_SettingsCompleted(object sender, EventArgs e)
        {
            // Wait until the new layout is computed and update the new reference
            // rectangle (used to coerce the settings window positions)
            UpdateHeaderLayout(true);
        }
        
        /// <summary>
        /// Hides the logo, gives its column zero width and centers the title, then removes the logo
        /// from the dialog and the definition before scheduling a layout update.
        /// </summary>
        private void CloseLogoButton_Click(object sender, RoutedEventArgs e)
        {
            this.LogoImage1.Visibility = Visibility.Collapsed;
            this.CloseLogoButton.Visibility = Visibility.Collapsed;
            this.LogoColumn.Width = new GridLength(0.0);
            this.Title.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            
            this.m_headerSettings1.HideLogoImage();

            this.m_definitionMgr.Lock();
            this.m_definitionMgr.Definition.LogoImage = null;
            this.m_definitionMgr.Unlock();
            this.m_definitionMgr.SetEntitiesDirty();

            // Wait until the new layout is computed and update the new reference
            // rectangle (used to coerce the settings window positions)
            this.Rectangle1.Width = 0;
            this.Rectangle1.Height = 0;

            // Rectangle1 was zeroed above, so if the delayed update cannot verify the size the
            // rectangle stays empty instead of keeping the old bounds; true makes it raise
            // ElementUpdated.
            ThreadingUtility.UIFunction uiFunction = UpdateHeaderLayout;
            ThreadingUtility.ExecuteUIFunction(this, uiFunction, true, SIZE_CHANGE_DELAY_MS);
        }
        
        /// <summary>
        /// Same sequence as CloseLogoButton_Click, applied to the title bar.
        /// </summary>
        private void CloseTitleButton_Click( object sender, RoutedEventArgs e )
        {
            this.Title.Text = string.Empty;
            this.Title.Visibility = Visibility.Collapsed;
            this.CloseTitleButton.Visibility = Visibility.Collapsed;
            
            this.m_headerSettings1.HideTitleBar();

            this.m_definitionMgr.Lock();
            this.m_definitionMgr.Definition.TitleBar = null;
            this.m_definitionMgr.Unlock();
            this.m_definitionMgr.SetEntitiesDirty();

            // Wait until the new layout is computed and update the new reference
            // rectangle (used to coerce the settings window positions)
            this.Rectangle1.Width = 0;
            this.Rectangle1.Height = 0;

            ThreadingUtility.UIFunction uiFunction = UpdateHeaderLayout;
            ThreadingUtility.ExecuteUIFunction(this, uiFunction, true, SIZE_CHANGE_DELAY_MS);
        }

        /// <summary>
        /// Shows each close button only while the pointer is near the top and its part is visible,
        /// and refreshes Rectangle1 on every move.
        /// </summary>
        private void LayoutRoot_MouseMove(object sender, MouseEventArgs e)
        {
            Point point = e.GetPosition(null);

            // Now just position the close button inside the parent area
            if (point.Y < CLOSE_BUTTON_Y_POSITION)
            {
                if (this.LogoImage1.Visibility != Visibility.Collapsed)
                {
                    this.CloseLogoButton.Visibility = Visibility.Visible;
                }

                if (this.Title.Visibility != Visibility.Collapsed)
                {
                    this.CloseTitleButton.Visibility = Visibility.Visible;
                }
            }
            else
            {
                this.CloseLogoButton.Visibility = Visibility.Collapsed;
                this.CloseTitleButton.Visibility = Visibility.Collapsed;
            }

            // Include the case when the user is DRAGGING the splitter and I should change
            // the couple of primitives used to compute the actual position of the header
            UpdateHeaderLayout(false);
        }

        /// <summary>
        /// Writes the edited text back as the caption when a title bar exists and marks the
        /// definition dirty, then schedules a layout update because wrapped text may change the
        /// height.
        /// </summary>
        private void Title_LostFocus(object sender, RoutedEventArgs e)
        {
            if (this.m_definitionMgr.Definition.TitleBar != null)
            {
                this.m_definitionMgr.Definition.TitleBar.Caption = this.Title.Text;
                this.m_definitionMgr.SetEntitiesDirty();
            }

            // Wait until the new layout is computed and update the new reference
            // rectangle (used to coerce the settings window positions)
            this.Rectangle1.Width = 0;
            this.Rectangle1.Height = 0;

            ThreadingUtility.UIFunction uiFunction = UpdateHeaderLayout;
            ThreadingUtility.ExecuteUIFunction(this, uiFunction, true, SIZE_CHANGE_DELAY_MS);
        }

        /// <summary>
        /// Leaving full screen here keeps the edited title visible.
        /// </summary>
        private void Title_GotFocus(object sender, RoutedEventArgs e)
        {
            // Exit full screen mode if you are in inside full screen, because
            // the update edit-boxes in the header becomes invisible due to the Z-Order change...
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// Animates the existing title brush to the new color over COLOR_CHANGE_DURATION_MS, then
        /// stores the color in the definition when a title bar exists.
        /// </summary>
        private void HeaderSettings_ColorChanged(object sender, HeaderSettings.ColorChangedEventArgs e)
        {
            StoryboardCreator.AnimateSolidBrushStartColor(this.m_titleBrush, e.ForegroundColor, COLOR_CHANGE_DURATION_MS);

            // I should do this even when resizing the window because the resize changes this value too...
            if (this.m_definitionMgr.Definition.TitleBar != null)
            {
                this.m_definitionMgr.Lock();
                this.m_definitionMgr.Definition.TitleBar.ForegroundColor = e.ForegroundColor;
                this.m_definitionMgr.Unlock();
                this.m_definitionMgr.SetEntitiesDirty();
            }
        }

        /// <summary>
        /// Chooses the image source in order: absolute ImageURL, then a bundled resource named
        /// ImageName, then the default bundled image; it applies the stretch mode and, only when
        /// Resize is set, the 1:3 column split, leaving the columns unchanged otherwise.
        /// </summary>
        private void SetupLogo( WallboardDefinition definition, BitmapImage bmp )
        {
            // try loading from liquid
            if (!String.IsNullOrEmpty(definition.LogoImage.ImageURL))
            {
                // ImageURL must be absolute; a relative string makes this Uri constructor throw.
                Uri fileUri = new Uri(definition.LogoImage.ImageURL, UriKind.Absolute);
                bmp.UriSource = fileUri;
            }
            else // try loading from bundled resource file
            {
                Uri relativeUri = new Uri(definition.LogoImage.ImageName, UriKind.Relative);
                // A null result means no resource has that name, which sends the load to the
                // default image.
                StreamResourceInfo imageInfo = Application.GetResourceStream(relativeUri);
                if (imageInfo != null)
                {
                    bmp.SetSource(imageInfo.Stream);
                }
                else // use default
                {
                    bmp.UriSource = new Uri("Images/GaldeviaLogo.png", UriKind.Relative);
                }
            }
                
            this.LogoImage1.Source = bmp;

            this.LogoImage1.Stretch = definition.LogoImage.StretchMode;

            if (definition.LogoImage.Resize)
            {
                this.LogoColumn.Width = new System.Windows.GridLength(1, GridUnitType.Star);
                this.TitleColumn.Width = new System.Windows.GridLength(3, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Takes an object so it fits ThreadingUtility.UIFunction; the argument must be a boxed
        /// bool. Rectangle1 copies the header size only when both dimensions pass
        /// VerifyActualPosition, otherwise it keeps its previous size.
        /// </summary>
        private void UpdateHeaderLayout(object param)
        {
            if (GraphicsStyleManager.VerifyActualPosition(this.ActualWidth) && GraphicsStyleManager.VerifyActualPosition(this.ActualHeight))
            {
                this.Rectangle1.Width = this.ActualWidth;
                this.Rectangle1.Height = this.ActualHeight;
            }

            // MouseMove passes false to refresh the rectangle without notifying listeners; the
            // other callers pass true.
            if ((bool)param)
                RaiseElementUpdated();
        }

        /// <summary>
        /// The menu item text is the two resource strings joined with no separator.
        /// </summary>
        private void SetupLocalizedUI()
        {
            // Setup context menu
            SettingsMenuItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_1") + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
        }
        #endregion Unexposed members
    }
}
