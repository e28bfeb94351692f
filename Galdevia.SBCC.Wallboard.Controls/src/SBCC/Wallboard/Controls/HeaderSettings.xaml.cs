/*
 * Edits the header settings of a wallboard: the title-bar font family, size and foreground color,
 * and a logo image with its resize mode. Setup copies the current values from the definition
 * manager into the controls, with their change handlers detached while it does so. Each handler
 * then writes its change back into the shared definition between Lock and Unlock, marks the
 * entities dirty, and raises SettingsChanged. Choosing a logo either uploads it through a new
 * RadUpload control, with busy notifications around the upload, or in disconnected demo mode reads
 * a local file and hands its stream to listeners. ShowWindow and window_Hidden set and clear the
 * shared DialogWindow.DialogOpen flag, and SettingsCompleted is raised when the dialog is hidden.
 */
namespace Galdevia.SBCC.Wallboard.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Galdevia.SBCC.Foundation;
    using Galdevia.SBCC.Wallboard.BusinessLogic;
    using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
    using Galdevia.SBCC.WebClient.BusinessLogic;
    using LocalizationHelper = Galdevia.SBCC.Wallboard.BusinessLogic.LocalizationHelper;
    using Telerik.Windows.Controls;
    using SelectionChangedEventArgs = Telerik.Windows.Controls.SelectionChangedEventArgs;
    public partial class HeaderSettings : RadWindow
    {
        // Primary data
        private WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// Upload handler address and wallboard id are passed unchanged to ImageUploader.Upload;
        /// only Setup sets them.
        /// </summary>
        private String m_imageUploadHandlerURL;
        private Int32 m_wallboardID;

        #region Public Types

        public delegate void SettingsChangedEventHandler(Object sender, SettingsChangedEventArgs e);

        public delegate void ColorChangedEventHandler(Object sender, ColorChangedEventArgs e);

        public delegate void BusyStatusChangedEventHandler(Object sender, BusyStatusChangedEventArgs e);

        /// <summary>
        /// Pairs a localized label with a stored value for the resize combo box. The box shows
        /// Name, and the handler reads Value: an empty string means no resize, and any other value
        /// is a Stretch member name.
        /// </summary>
        public class DropDownItem
        {
            /// <summary>
            /// Used as a binding path string, so it must keep matching the Name property's name.
            /// </summary>
            public const String NAME_MEMBER = "Name";
            private readonly String name;
            private readonly String value;

            public DropDownItem(String name, String value)
            {
                this.name = name;
                this.value = value;
            }

            public String Name
            {
                get
                {
                    return name;
                }
            }

            public String Value
            {
                get
                {
                    return value;
                }
            }
        }

        /// <summary>
        /// Each constructor sets only one member, so a handler sees either a stream (local file in
        /// disconnected mode) or a relative URL (after an upload), and the other is null. For plain
        /// property edits the event is raised with null args instead.
        /// </summary>
        public class SettingsChangedEventArgs : EventArgs
        {
            private readonly Stream m_logoImageStream;
            private readonly Uri m_logoImageURL;

            public SettingsChangedEventArgs(Stream logoImageStream)
            {
                m_logoImageStream = logoImageStream;
            }

            public SettingsChangedEventArgs(Uri logoImageURL)
            {
                m_logoImageURL = logoImageURL;
            }

            public Stream LogoImageStream
            {
                get
                {
                    return m_logoImageStream;
                }
            }

            public Uri LogoImageURL
            {
                get
                {
                    return m_logoImageURL;
                }
            }
        }

        /// <summary>
        /// Carries the picker's selected color as read at the moment the event is raised.
        /// </summary>
        public class ColorChangedEventArgs : EventArgs
        {
            private readonly Color m_foregroundColor;

            public ColorChangedEventArgs(Color foregroundStartColor)
            {
                m_foregroundColor = foregroundStartColor;
            }

            public Color ForegroundColor
            {
                get
                {
                    return m_foregroundColor;
                }
            }
        }

        /// <summary>
        /// True is sent before an upload starts; false is sent from the completion handler whether
        /// or not the upload succeeded.
        /// </summary>
        public class BusyStatusChangedEventArgs : EventArgs
        {
            private readonly Boolean m_busy;

            public BusyStatusChangedEventArgs(Boolean busy)
            {
                m_busy = busy;
            }

            public Boolean Busy
            {
                get
                {
                    return m_busy;
                }
            }
        }
        #endregion

        #region Event Wireups
        public event SettingsChangedEventHandler SettingsChanged;

        /// <summary>
        /// Raised from window_Hidden, once per opening, when the shared dialog-open flag is still
        /// set.
        /// </summary>
        public event EventHandler SettingsCompleted;

        public event ColorChangedEventHandler ColorChanged;

        public event BusyStatusChangedEventHandler BusyStatusChanged;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Both group boxes share the ConfigurationItem style from the application resources; the
        /// as-cast gives null if that resource is not a Style.
        /// </summary>
        public HeaderSettings()
        {
            // Required to initialize variables
            InitializeComponent();

            // Hide groupbox borders
            Font.Style = Application.Current.Resources["ConfigurationItem"] as Style;
            Logo.Style = Font.Style;
        }
        #endregion

        /// <summary>
        /// Must run before the dialog is used: the selection and upload handlers dereference
        /// m_definitionMgr without checking it. Each group is shown only when its part of the
        /// definition exists, and its controls are filled from that data.
        /// </summary>
        public void Setup(WallboardDefinitionManager definitionMgr, String imageUploadHandlerURL, Int32 wallboardID)
        {
            // Get a reference to our data
            m_definitionMgr = definitionMgr;
            m_imageUploadHandlerURL = imageUploadHandlerURL;
            m_wallboardID = wallboardID;
            // Localize any text on the ui
            SetupLocalizedUI();

            ToolTipService.SetToolTip(LogoImageSelect, LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_9"));
            
            // Get the wallboard definition
            WallboardDefinition wallboardDef = m_definitionMgr.Definition;

            // Need to wire up all view controls and set data into them from the data model
            if (wallboardDef.TitleBar != null)
            {
                Font.Visibility = Visibility.Visible;

                // Remove event handler while we update
                FontFamilyComboBox.SelectionChanged -= FontFamilyComboBox_SelectionChanged;

                // Generate drop down items
                FontFamilyComboBox.Items.Clear();
                foreach (String singleItem in GraphicsStyleManager.FontFamilies)
                {
                    FontFamilyComboBox.Items.Add(singleItem);
                }

                // Set selection to family name
                Int32 index = 0;
                // Linear search for the stored family name, e.g. items [Arial, Verdana] with
                // FamilyName "Verdana" selects index 1; if no item matches, no selection is made
                // here.
                foreach (String singleItem in FontFamilyComboBox.Items)
                {
                    if (singleItem.Equals(wallboardDef.TitleBar.FamilyName))
                    {
                        FontFamilyComboBox.SelectedIndex = index;
                        break;
                    }
                    index++;
                }

                // Re-attach event handler
                FontFamilyComboBox.SelectionChanged += FontFamilyComboBox_SelectionChanged;

                // Update control value
                FontSizeUpDown.Value = wallboardDef.TitleBar.Size;

                // Remove event handler while we update
                FontSizeUpDown.ValueChanged -= FontSizeUpDown_ValueChanged;
                // Removing the handler before adding it stops repeated Setup calls from attaching
                // it more than once.
                FontSizeUpDown.ValueChanged += FontSizeUpDown_ValueChanged;

                // Set color picker values
                RadColorPickerFore.SelectedColorChanged -= RadColorPickerFore_SelectedColorChanged;
                // Set while detached, so loading the stored color does not raise ColorChanged.
                RadColorPickerFore.SelectedColor = wallboardDef.TitleBar.ForegroundColor;
                RadColorPickerFore.SelectedColorChanged += RadColorPickerFore_SelectedColorChanged;
            }
            else
            {
                Font.Visibility = Visibility.Collapsed;
            }

            // Need to wire up all view controls and set data into them from the data model
            if (wallboardDef.LogoImage != null)
            {
                Logo.Visibility = Visibility.Visible;

                // Update control value
                if (!String.IsNullOrEmpty(wallboardDef.LogoImage.ImageName))
                {
                    // The stored name is HTML-decoded for display, e.g. "a&amp;b.png" shows as
                    // "a&b.png"; an empty name leaves the text box as it was.
                    LogoImageFile.Text = HttpUtility.HtmlDecode(wallboardDef.LogoImage.ImageName);
                }

                // Generate drop down items
                if (ImageResizeComboBox.Items.Count == 0)
                {
                    ObservableCollection<DropDownItem> dropDownItems = new ObservableCollection<DropDownItem>();
                    dropDownItems.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_5"), String.Empty));
                    dropDownItems.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_1"), Stretch.None.ToString()));
                    dropDownItems.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_2"), Stretch.Fill.ToString()));
                    dropDownItems.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_3"), Stretch.Uniform.ToString()));
                    ImageResizeComboBox.DisplayMemberPath = DropDownItem.NAME_MEMBER;
                    ImageResizeComboBox.ItemsSource = dropDownItems;
                }

                // Set selection to resize mode
                if (!wallboardDef.LogoImage.Resize)
                {
                    ImageResizeComboBox.SelectedIndex = 0;
                }
                else
                {
                    // Matches StretchMode.ToString() against the item values, e.g. Stretch.Uniform
                    // gives "Uniform" and selects index 3; a mode not in the list, such as
                    // UniformToFill, leaves the selection unchanged.
                    Int32 index = 0;
                    foreach (DropDownItem singleItem in ImageResizeComboBox.Items)
                    {
                        if (singleItem.Value.Equals(wallboardDef.LogoImage.StretchMode.ToString()))
                        {
                            ImageResizeComboBox.SelectedIndex = index;
                            break;
                        }
                        index++;
                    }
                }

                // Remove event handler while we update
                ImageResizeComboBox.SelectionChanged -= ImageResizeComboBox_SelectionChanged;
                ImageResizeComboBox.SelectionChanged += ImageResizeComboBox_SelectionChanged;
            }
            else
            {
                Logo.Visibility = Visibility.Collapsed;
            }

            // Foreground color
            RadColorPickerFore.NoColorVisibility = Visibility.Collapsed;
            RadColorPickerFore.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7");
            RadColorPickerFore.StandardPaletteHeaderText = String.Empty;
            RadColorPickerFore.StandardPaletteItemsSource = ColorPalette.GetAdditionalStandardColours();
        }

        /// <summary>
        /// Can be called after Setup to collapse a group even when its data exists.
        /// </summary>
        public void HideTitleBar()
        {
            Font.Visibility = Visibility.Collapsed;
        }

        public void HideLogoImage()
        {
            Logo.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The shared flag blocks a second dialog while one is open; if it is already set, the call
        /// does nothing. Removing before adding keeps a single Closed handler across repeated
        /// shows.
        /// </summary>
        public void ShowWindow()
        {
            if (!DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = true;
                window.Show();

                window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
                window.Closed += new EventHandler<WindowClosedEventArgs>(window_Hidden);
            }
        }

        /// <summary>
        /// Detaches the font family, font size and resize handlers so later control changes no
        /// longer write into the definition; it does not hide the window or change DialogOpen.
        /// </summary>
        public void CloseWindow()
        {
            FontFamilyComboBox.SelectionChanged -= FontFamilyComboBox_SelectionChanged;
            FontSizeUpDown.ValueChanged -= FontSizeUpDown_ValueChanged;
            ImageResizeComboBox.SelectionChanged -= ImageResizeComboBox_SelectionChanged;
        }

        /// <summary>
        /// Labels are built by joining a label resource, the separator resource and a trailing
        /// space; Label1 instead gets a leading space and the post-dialog suffix.
        /// </summary>
        private void SetupLocalizedUI()
        {
            // Setup window localized strings
            window.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_3");

            // Setup groupboxes
            Font.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_7");
            Logo.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_8");

            // Setup lables
            Label1.Text = " " + LocalizationHelper.GetStringResource("WALLBOARD_LABEL_1") + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
            Label3.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_3") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label7.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label9.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_9") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label10.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_10") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label11.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_11") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";

            // Setup incidental text
            FontSizeUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_2");
        }

        /// <summary>
        /// Unlike the other handlers, this one does not write to the definition or mark it dirty;
        /// it only forwards the picker's color through ColorChanged.
        /// </summary>
        private void RadColorPickerFore_SelectedColorChanged(Object sender, EventArgs e)
        {
            RaiseColorChanged();
        }

        /// <summary>
        /// Closes every RadUpload held in UploadRoot and then clears it, so the per-upload controls
        /// added by LogoImageSelect_Click do not accumulate. If the sender is not an ImageUploader
        /// or UploadRoot is empty, it throws before the not-busy notification is sent.
        /// </summary>
        private void ImageUploader_UploadCompletedEvent(Object sender, ImageUploader.CompletedEventArgs e)
        {
            ImageUploader imageUploader = sender as ImageUploader;
            if (imageUploader != null && UploadRoot.Children.Count > 0)
            {
                foreach (Control control in UploadRoot.Children)
                {
                    imageUploader.Close(control as RadUpload);
                }
            }
            else
            {
                throw new WallboardException("Invalid image upload control");
            }

            UploadRoot.Children.Clear();

            // We do a 'standard' set intentionally because our Data behind should never notify when the raw URL
            // changes from what is persisted, only when the properties change (namely the filename)
            if (e.Success)
            {
                // Re-raise the data setting from upload, without the image data
                LogoImageFile.Text = e.Filename;
                // e.URL is parsed as a relative URI; an absolute URL string would make this
                // constructor throw.
                SettingsChangedEventArgs settingsArgs = new SettingsChangedEventArgs(new Uri(e.URL, UriKind.Relative));
                RaiseSettingsChanged(settingsArgs);

                // Directly update the image name and url in our data so we don't get raise new property changes
                m_definitionMgr.Lock();
                m_definitionMgr.Definition.LogoImage.ImageURL = e.URL;
                m_definitionMgr.Definition.LogoImage.ImageName = e.Filename;
                m_definitionMgr.Unlock();

                // Flag our entities as dirty as we have changed the logo URL
                m_definitionMgr.SetEntitiesDirty();
            }

            // Send a 'not busy' notification
            BusyStatusChangedEventArgs busyArgs = new BusyStatusChangedEventArgs(false);
            RaiseBusyStatusChanged(busyArgs);
        }

        /// <summary>
        /// Writes the selected family name into the title bar and then raises SettingsChanged with
        /// null args. A null selection throws a WallboardException instead.
        /// </summary>
        private void FontFamilyComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Ensure valid selection
            if (FontFamilyComboBox.SelectedValue != null)
            {
                // Set data
                m_definitionMgr.Lock();
                m_definitionMgr.Definition.TitleBar.FamilyName = FontFamilyComboBox.SelectedValue.ToString();
                m_definitionMgr.Unlock();

                // Flag our whole data set as dirty to ensure it is saved if needed
                m_definitionMgr.SetEntitiesDirty();

                RaiseSettingsChanged(null);
            }
            else
            {
                throw new WallboardException("Invalid drop down selected value");
            }
        }

        /// <summary>
        /// An empty Value sets Resize to false and leaves StretchMode as it was. Otherwise Resize
        /// is set to true and StretchMode is parsed from the name, e.g. "Fill" gives Stretch.Fill.
        /// </summary>
        private void ImageResizeComboBox_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            // Ensure valid selection
            if (ImageResizeComboBox.SelectedValue != null)
            {
                // Set data
                DropDownItem singleItem = ImageResizeComboBox.SelectedValue as DropDownItem;
                // The cast fails if the box holds something other than DropDownItem, for example
                // when Items were filled directly rather than through ItemsSource.
                if (singleItem != null)
                {
                    m_definitionMgr.Lock();
                    if (singleItem.Value.Equals(String.Empty))
                    {
                        m_definitionMgr.Definition.LogoImage.Resize = false;
                    }
                    else
                    {
                        m_definitionMgr.Definition.LogoImage.Resize = true;
                        m_definitionMgr.Definition.LogoImage.StretchMode = ParseEnum.Parse<Stretch>(singleItem.Value);
                    }
                    m_definitionMgr.Unlock();

                    // Flag our whole data set as dirty to ensure it is saved if needed
                    m_definitionMgr.SetEntitiesDirty();

                    RaiseSettingsChanged(null);
                }
                else
                {
                    throw new WallboardException("Invalid drop down selected item");
                }
            }
            else
            {
                throw new WallboardException("Invalid drop down selected value");
            }
        }

        /// <summary>
        /// Connected mode uploads to the server, and the definition is updated when the upload
        /// completes. Disconnected demo mode only reads a local file and passes its stream to
        /// listeners, leaving the definition untouched.
        /// </summary>
        private void LogoImageSelect_Click(Object sender, RoutedEventArgs e)
        {
            // Upload the image
            if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                // Send a 'busy' notification
                BusyStatusChangedEventArgs busyArgs = new BusyStatusChangedEventArgs(true);
                RaiseBusyStatusChanged(busyArgs);

                // Each upload we must establish its own control on the page, otherwise event won't fire
                ImageUploader imageUploader = new ImageUploader();
                imageUploader.UploadCompleted += ImageUploader_UploadCompletedEvent;

                RadUpload uploadControl = new RadUpload();
                // The generated name gives each new upload control its own Name within the visual
                // tree.
                uploadControl.Name = VisualControlTreeUtility.GetRandomName<RadUpload>();
                UploadRoot.Children.Add(uploadControl);

                // Completion arrives asynchronously in ImageUploader_UploadCompletedEvent, which
                // clears the busy state.
                imageUploader.Upload(uploadControl, WallboardImageUploadDefinitions.ImageType.CompanyLogo, m_imageUploadHandlerURL, m_wallboardID);
            }
            else
            {
                // Create our open image dialog, constrain to only the valid image types
                OpenFileDialog openImageDialog = new OpenFileDialog();
                openImageDialog.Filter = "Image Files (*.jpg, *.jpeg, *.png)|*.jpg; *.jpeg; *.png";
                openImageDialog.FilterIndex = 1;
                openImageDialog.Multiselect = false;

                // Dialog may return null if the user cancels, in this case do not show the settings dialog
                Nullable<Boolean> result = openImageDialog.ShowDialog();
                // ShowDialog gives null or false when the user cancels; the method then returns
                // without raising any event.
                if (result == null || !result.Value)
                {
                    return;
                }

                // Get the file information
                FileInfo openFileInfo = openImageDialog.File;
                if (openFileInfo != null)
                {
                    FileStream fileStream = openFileInfo.OpenRead();

                    // Verify valid length
                    if (fileStream.Length > 0)
                    {
                        // The stream is disposed as soon as RaiseSettingsChanged returns, so
                        // handlers must read it synchronously.
                        using (fileStream)
                        {
                            // Just copy in the filename, the actual value for the image name
                            // gets set via a round trip to the server
                            LogoImageFile.Text = openImageDialog.File.Name;
                            SettingsChangedEventArgs settings = new SettingsChangedEventArgs(fileStream);
                            RaiseSettingsChanged(settings);
                        }
                    }
                    else
                    {
                        throw new WallboardException("File stream length was zero");
                    }
                }
                else
                {
                    throw new WallboardException("Invalid file stream information");
                }
            }
        }

        /// <summary>
        /// The null checks make the handler do nothing if it fires before Setup or before the
        /// control exists.
        /// </summary>
        private void FontSizeUpDown_ValueChanged(Object sender, RadRangeBaseValueChangedEventArgs e)
        {
            if (m_definitionMgr != null && FontSizeUpDown != null)
            {
                if (FontSizeUpDown.Value != null)
                {
                    m_definitionMgr.Lock();
                    // The numeric value is truncated to an integer, e.g. 12.7 is stored as 12.
                    m_definitionMgr.Definition.TitleBar.Size = (Int32)FontSizeUpDown.Value.Value;
                    m_definitionMgr.Unlock();

                    // Flag our whole data set as dirty to ensure it is saved if needed
                    m_definitionMgr.SetEntitiesDirty();

                    RaiseSettingsChanged(null);

                    FontSizeUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_2");
                }
                else
                {
                    // Restore previous value
                    FontSizeUpDown.Value = e.OldValue;
                    FontSizeUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_2");
                }
            }
        }

        /// <summary>
        /// Detaches itself on each close, and ShowWindow reattaches it. SettingsCompleted is raised
        /// only while the shared flag is still set, so it is reported once per opening.
        /// </summary>
        private void window_Hidden(Object sender, WindowClosedEventArgs e)
        {
            window.Closed -= window_Hidden;
            if (DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = false;
                RaiseSettingsCompleted();
            }
        }

        #region Event Wireups
        /// <summary>
        /// Skipped when nothing is subscribed; the args are passed through as given and may be
        /// null.
        /// </summary>
        private void RaiseSettingsChanged(SettingsChangedEventArgs e)
        {
            if (SettingsChanged != null)
            {
                SettingsChanged(this, e);
            }
        }

        private void RaiseSettingsCompleted()
        {
            if (SettingsCompleted != null)
            {
                SettingsCompleted(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The color is read from the picker when the event is raised, not taken from the original
        /// change notification.
        /// </summary>
        private void RaiseColorChanged()
        {
            if (ColorChanged != null)
            {
                ColorChangedEventArgs args = new ColorChangedEventArgs(RadColorPickerFore.SelectedColor);
                ColorChanged(this, args);
            }
        }

        private void RaiseBusyStatusChanged(BusyStatusChangedEventArgs e)
        {
            if (BusyStatusChanged != null)
            {
                BusyStatusChanged(this, e);
            }
        }
        #endregion
    }
}
