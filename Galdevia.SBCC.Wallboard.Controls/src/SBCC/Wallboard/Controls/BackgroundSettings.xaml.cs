/*
 * Edits the display settings of one wallboard definition: background image and its sizing or
 * tiling, background and content opacity, foreground and background colours, font family,
 * animation type, aspect ratio, manual layout font size and per-cell colours. Setup must run
 * before ShowWindow. It stores the WallboardDefinitionManager, the upload handler URL and the
 * wallboard ID, then fills each control from the definition while that control's change handler is
 * detached, so filling the controls writes nothing back. After that, each handler copies its
 * control's value into the definition between Lock and Unlock, calls SetEntitiesDirty and raises
 * one of the public events so a listener can redraw. Colour picker changes are only reported
 * through ColorChanged and are not written to the definition here.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using Liquid;

using System.IO;

using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using System.Windows.Media;
using System.Windows.Browser;

using System.Collections.ObjectModel;

using Telerik.Windows.Controls.GridView;

using Galdevia.SBCC.Foundation;
using System.Windows.Controls.Primitives;

using Galdevia.SBCC.WebClient.BusinessLogic;
using LocalizationHelper = Galdevia.SBCC.Wallboard.BusinessLogic.LocalizationHelper;

using SelectionChangedEventHandler = Telerik.Windows.Controls.SelectionChangedEventHandler;
using SelectionChangedEventArgs = Telerik.Windows.Controls.SelectionChangedEventArgs;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class BackgroundSettings : RadWindow
    {
        // Constants
        private const int PERCENTAGE_WHOLE = 100;
        /// <summary>
        /// Used for the manual layout font size box when the definition has no manual layout or it
        /// is off, and written as ResetFontSize each time manual mode is toggled.
        /// </summary>
        private const int DEFAULT_BASE_FONT_SIZE = 25;

        // Events
        public event ColorChangedEventHandler ColorChanged;
        /// <summary>
        /// Raised with null arguments after plain property edits, with a Uri after an upload, with
        /// a Stream in demo mode, and with an argument object holding neither when the image is
        /// cleared. Listeners must therefore accept a null argument object.
        /// </summary>
        public event SettingsChangedEventHandler SettingsChanged;
        /// <summary>
        /// Raised with true just before an upload starts, and with false when the upload completion
        /// handler finishes, whether or not the upload succeeded.
        /// </summary>
        public event BusyStatusChangedEventHandler BusyStatusChanged;
        /// <summary>
        /// Raised after the aspect ratio picked in the combo box has been written to the
        /// definition.
        /// </summary>
        public event EventHandler AspectRatioChanged;
        /// <summary>
        /// Raised after the animation type picked in the combo box has been written to the
        /// definition.
        /// </summary>
        public event EventHandler AnimationTypeChanged;
        /// <summary>
        /// Raised after each toggle of the manual mode checkbox, once the definition's
        /// ManualLayoutMode has been replaced.
        /// </summary>
        public event EventHandler ManualLayoutChanged;
        /// <summary>
        /// Raised by the reset font size button whenever the font size box has a value, even if the
        /// stored size did not change.
        /// </summary>
        public event EventHandler ManualFontSizeReset;
        /// <summary>
        /// Raised after PerCellColorScheme has been written from the checkbox.
        /// </summary>
        public event EventHandler PerCellColoursChanged;

        // For reasons of (lack of) simplicity, this class contains a number of nested classes that provide required functionality.

        // Definition of a DropDownItem
        public class DropDownItem
        {
            // This is required due to a bug in Telerik's RadComboBox memberpath processing
            public const string NAME_MEMBER = "Name";

            /// <summary>
            /// Name is what the combo box shows; value is what the handlers read back and compare.
            /// </summary>
            private readonly string name;
            private readonly string value;
            /// <summary>
            /// Value holds a Stretch member name, or an empty string for the tile entry; the
            /// handlers compare it with String.Empty to choose between stretching and tiling.
            /// </summary>
            public DropDownItem(string name, string value)
            {
                this.name = name;
                this.value = value;
            }

            // so we can set the displaymeberpath
            public string Name { get { return name; } }

            // determines the stored value
            public string Value { get { return value; } }
        }

        // Definition of a ColorChangedEventArgs
        public class ColorChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Holds the colours of the two pickers at the moment the event is raised.
            /// </summary>
            private readonly Color m_foregroundStartColor;
            private readonly Color m_backgroundStartColor;
            /// <summary>
            /// Argument order is foreground, then background, the same order RaiseColorChanged
            /// passes them in.
            /// </summary>
            public ColorChangedEventArgs(Color foregroundStartColor, Color backgroundStartColor)
            {
                m_foregroundStartColor = foregroundStartColor;
                m_backgroundStartColor = backgroundStartColor;
            }

            public Color ForegroundStartColor { get { return m_foregroundStartColor; } }
            public Color BackgroundStartColor { get { return m_backgroundStartColor; } }
        }

        // Delegate definiton for ColorChangedEvents
        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs e);

        // Definition of a SettingsChangedEventArgs
        public class SettingsChangedEventArgs : EventArgs
        {
            /// <summary>
            /// Set only by the Uri constructor; the other constructors leave it null.
            /// </summary>
            private readonly Uri m_bachgroundImageURL;
            private readonly Stream m_backgroundImageStream;
            /// <summary>
            /// Demo mode path: the stream is opened inside a using block, so it is disposed when
            /// the event returns, and listeners must read it during the event.
            /// </summary>
            public SettingsChangedEventArgs(Stream backgroundImageStream)
            {
                m_backgroundImageStream = backgroundImageStream;
            }
            /// <summary>
            /// Upload path: carries the absolute URL the server returned for the uploaded image.
            /// </summary>
            public SettingsChangedEventArgs(Uri bachgroundImageURL)
            {
                m_bachgroundImageURL = bachgroundImageURL;
            }
            /// <summary>
            /// No stream and no URL: used when the background image is cleared, which sets it apart
            /// from the null arguments sent for plain edits.
            /// </summary>
            public SettingsChangedEventArgs()
            {
            }

            public Stream BackgroundImageStream { get { return m_backgroundImageStream; } }
            public Uri BackgroundImageURL { get { return m_bachgroundImageURL; } }
        }

        // Delegate definiton for BackgroundSettingsChangedEvents
        public delegate void SettingsChangedEventHandler(object sender, SettingsChangedEventArgs e);

        

        // Definition of a BusyStatusChangedEventArgs
        public class BusyStatusChangedEventArgs : EventArgs
        {
            /// <summary>
            /// True while an upload is running, false once its completion handler has run.
            /// </summary>
            private readonly bool m_busy;
            public BusyStatusChangedEventArgs(bool busy)
            {
                m_busy = busy;
            }

            public bool Busy { get { return m_busy; } }
        }

        // Delegate definiton for BusyStatusChangedEvents
        public delegate void BusyStatusChangedEventHandler(object sender, BusyStatusChangedEventArgs e);


        // Contains the wallboard definition. Data is valid only as long as this control is opened
        WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// Passed unchanged to ImageUploader.Upload together with m_wallboardID each time an image
        /// is uploaded.
        /// </summary>
        private string m_imageUploadHandlerURL;
        private int m_wallboardID;

        /// <summary>
        /// Class constructor
        /// </summary>
        public BackgroundSettings()
        {
            // Must run first, because the named elements styled below exist only after it.
            InitializeComponent();

            // set plain styles for everything
            BackgroundFields.Style = Application.Current.Resources["ConfigurationItem"] as Style;
            // The three section headers all take the ConfigurationItem style from application
            // resources.
            ContentFields.Style = BackgroundFields.Style;
            ModeFields.Style = BackgroundFields.Style;
        }

        /// <summary>
        /// Class setup wrapper
        /// </summary>
        public void Setup(WallboardDefinitionManager definitionMgr, string imageUploadHandlerURL, int wallboardID)
        {
            // store reference to managed definition
            m_definitionMgr = definitionMgr;

            // Store upload URL
            m_imageUploadHandlerURL = imageUploadHandlerURL;

            // Store wallboard ID
            m_wallboardID = wallboardID;

            // remove all eventhandlers while we populate controls
            this.CheckBoxBackground.Checked -= new RoutedEventHandler(this.CheckBoxBackground_Checked);
            // Checked and Unchecked share one handler, which branches on IsChecked. Detaching both
            // keeps the IsChecked assignments below from clearing or replacing the stored image
            // name.
            this.CheckBoxBackground.Unchecked -= new RoutedEventHandler(this.CheckBoxBackground_Checked);

            // Update textblock elements for additional localization
            SetupLocalizedUI();

            // Update element tooltips
            ToolTipService.SetToolTip(this.CheckBoxBackground, LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_7"));
            // Tooltips come from localized string resources, like the labels set in
            // SetupLocalizedUI.
            ToolTipService.SetToolTip(this.BackImageSelect, LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_8"));

            // Get local definition
            WallboardDefinition localDefiniton = definitionMgr.Definition;

            // Populate background
            if (localDefiniton.Background != null)
            {

                // Background is cast to LogoImage here and in every handler that sets the image,
                // so a Background of any other type throws InvalidCastException. A non-empty
                // ImageName counts as an image being set, and the name is HTML-decoded before it
                // is shown.
                if (!String.IsNullOrEmpty(((LogoImage)localDefiniton.Background).ImageName))
                {
                    // Set checked state
                    this.CheckBoxBackground.IsChecked = true;

                    // Set filename
                    this.BackImageFile.Text = HttpUtility.HtmlDecode(((LogoImage)localDefiniton.Background).ImageName);
                }
                else
                {
                    // Set unchecked state
                    this.CheckBoxBackground.IsChecked = false;

                    // Set filename
                    this.BackImageFile.Text = String.Empty;
                }

                // deactivate eventhandler to prevent unwanted updates
                this.ImageResizeComboBox.SelectionChanged -= new SelectionChangedEventHandler(this.ImageResizeComboBox_SelectionChanged);

                // Build the image drop down
                ObservableCollection<DropDownItem> items = new ObservableCollection<DropDownItem>();
                // The four entries are fixed, with the tile entry last and holding an empty Value.
                // The Tiled branch below relies on the tile entry being the last item.
                items.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_1"), Stretch.Fill.ToString()));
                items.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_2"), Stretch.Uniform.ToString()));
                items.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_3"), Stretch.UniformToFill.ToString()));
                items.Add(new DropDownItem(LocalizationHelper.GetStringResource("WALLBOARD_IMAGESIZE_4"), String.Empty));
                // DisplayMemberPath comes from the constant, so the combo box shows each item's
                // Name property.
                this.ImageResizeComboBox.DisplayMemberPath = DropDownItem.NAME_MEMBER;
                this.ImageResizeComboBox.ItemsSource = items;

                // select the desired item
                if (localDefiniton.Background.Tiled)
                {
                    // A tiled background selects the last item, index 3, the tile entry, whatever
                    // StretchMode holds.
                    this.ImageResizeComboBox.SelectedIndex = this.ImageResizeComboBox.Items.Count - 1;
                }
                else
                {
                    // Linear search matching StretchMode.ToString() against each Value. For
                    // example, Uniform matches "Uniform" at index 1. A mode with no entry leaves
                    // SelectedIndex unset, and the empty tile Value never matches an enum name.
                    int counter = 0;
                    foreach (DropDownItem drop in this.ImageResizeComboBox.Items)
                    {
                        if (drop.Value.Equals(((LogoImage)localDefiniton.Background).StretchMode.ToString()))
                        {
                            this.ImageResizeComboBox.SelectedIndex = counter;
                            break;
                        }

                        counter++;
                    }

                    // disable tile fields
                    this.TileWidthUpDown.IsEnabled = false;
                    this.TileHeightUpDown.IsEnabled = false;
                }

                // reactivate eventhandler
                this.ImageResizeComboBox.SelectionChanged += new SelectionChangedEventHandler(this.ImageResizeComboBox_SelectionChanged);

                // remove eventhandler while we update controls
                this.TileWidthUpDown.ValueChanged -= this.TileWidthUpDown_ValueChanged;
                this.TileHeightUpDown.ValueChanged -= this.TileHeightUpDown_ValueChanged;

                // Assigned while both ValueChanged handlers are detached, so TileSize is not
                // written back to the definition.
                this.TileWidthUpDown.Value = localDefiniton.Background.TileSize.Width;
                this.TileHeightUpDown.Value = localDefiniton.Background.TileSize.Height;

                // reactivate eventhandler
                this.TileWidthUpDown.ValueChanged += this.TileWidthUpDown_ValueChanged;
                this.TileHeightUpDown.ValueChanged += this.TileHeightUpDown_ValueChanged;

                // remove eventhandler while we update controls
                this.BackSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(BackSlider_ValueChanged);

                // set slider value and opacity text
                this.BackSlider.Value = localDefiniton.Background.Opacity * PERCENTAGE_WHOLE;
                // Opacity is stored as a fraction and shown as a percentage. For example, 0.356
                // sets the slider to 35.6, and "F0" rounds the label to "36%".
                this.BackOpacity.Text = this.BackSlider.Value.ToString("F0") + "%";

                // reactivate eventhandler
                this.BackSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(BackSlider_ValueChanged);
            }
            else
            {
                // hide fields that cannot be changed
                this.BackgroundFields.Visibility = Visibility.Collapsed;

                // net background, so set the checkbox totally unchecked
                this.CheckBoxBackground.IsChecked = false;
            }

            // reactivate eventhandlers
            this.CheckBoxBackground.Checked += new RoutedEventHandler(this.CheckBoxBackground_Checked);
            // The background checkbox handler is reattached only after both branches have set
            // IsChecked.
            this.CheckBoxBackground.Unchecked += new RoutedEventHandler(this.CheckBoxBackground_Checked);

            // remove eventhandler while we update controls
            this.ContentSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(ContentSlider_ValueChanged);

            // set slider value and opacity text
            this.ContentSlider.Value = localDefiniton.ContentOpacity * PERCENTAGE_WHOLE;
            // Same scaling as the background slider: a ContentOpacity of 0.8 shows as 80 and
            // "80%".
            this.ContentOpacity.Text = this.ContentSlider.Value.ToString("F0") + "%";

            // reactivate eventhandler
            this.ContentSlider.ValueChanged += new RoutedPropertyChangedEventHandler<double>(ContentSlider_ValueChanged);

            // The handler is detached so that loading the stored colour raises no ColorChanged
            // event.
            this.RadColorPickerFore.SelectedColorChanged -= new EventHandler(RadColorPickerFore_SelectedColorChanged);
            // The foreground picker starts from the definition's ForegroundColor.
            this.RadColorPickerFore.SelectedColor = localDefiniton.ForegroundColor;

            // localize the picker
            this.RadColorPickerFore.NoColorVisibility = System.Windows.Visibility.Collapsed;
            this.RadColorPickerFore.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7");
            this.RadColorPickerFore.StandardPaletteHeaderText = string.Empty;
            // Each picker is given its own list from GetAdditionalStandardColours, with the header
            // text blanked and the no-colour option hidden.
            this.RadColorPickerFore.StandardPaletteItemsSource = ColorPalette.GetAdditionalStandardColours();
            this.RadColorPickerFore.SelectedColorChanged += new EventHandler(RadColorPickerFore_SelectedColorChanged);

            this.RadColorPickerBack.SelectedColorChanged -= new EventHandler(RadColorPickerBack_SelectedColorChanged);
            // The background picker shows only the start colour of the background colour range.
            this.RadColorPickerBack.SelectedColor = localDefiniton.BackgroundColorRange.StartColor;

            // localize the picker
            this.RadColorPickerBack.NoColorVisibility = System.Windows.Visibility.Collapsed;
            this.RadColorPickerBack.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_8");
            this.RadColorPickerBack.StandardPaletteHeaderText = string.Empty;
            this.RadColorPickerBack.StandardPaletteItemsSource = ColorPalette.GetAdditionalStandardColours();
            this.RadColorPickerBack.SelectedColorChanged += new EventHandler(RadColorPickerBack_SelectedColorChanged);

            // The reset colours button is enabled only while at least one picker differs from the
            // GraphicsStyleManager defaults, the same rule both colour handlers apply.
            if ((RadColorPickerBack.SelectedColor == GraphicsStyleManager.DEFAULT_BACKGROUND_COLOUR) &&
                (RadColorPickerFore.SelectedColor == GraphicsStyleManager.DEFAULT_FOREGROUND_COLOUR))
            {
                // disable focus
                this.ButtonResetColours.IsEnabled = false;
            }
            else
            {
                // enable focus
                this.ButtonResetColours.IsEnabled = true;
            }


            // remove eventhandler while we update controls
            this.FontFamilyComboBox.SelectionChanged -= new SelectionChangedEventHandler(FontFamilyComboBox_SelectionChanged);


            // Update the font family list globally
            this.FontFamilyComboBox.Items.Clear();
            // The list is cleared and rebuilt from GraphicsStyleManager.FontFamilies on each
            // Setup, so calling Setup again does not duplicate entries.
            foreach (String fontName in GraphicsStyleManager.FontFamilies)
            {
                this.FontFamilyComboBox.Items.Add(fontName);
            }

            // Select the correct font
            int counter2 = 0;
            // Case-sensitive exact match against FontFamilyName. If no name matches, this loop
            // sets no index.
            foreach (String fontName in this.FontFamilyComboBox.Items)
            {
                // Do we have a match?
                if (fontName.Equals(localDefiniton.FontFamilyName))
                {
                    this.FontFamilyComboBox.SelectedIndex = counter2;
                    break;
                }

                counter2++;
            }

            // reactivate eventhandler
            this.FontFamilyComboBox.SelectionChanged += new SelectionChangedEventHandler(FontFamilyComboBox_SelectionChanged);

            // remove eventhandler while we update controls
            this.AnimationEffectComboBox.SelectionChanged -= new SelectionChangedEventHandler(AnimationEffectComboBox_SelectionChanged);

            // Update the animation type list globally
            this.AnimationEffectComboBox.Items.Clear();
            // One localized entry per AnimationType name, keyed by index, for example
            // "WALLBOARD_ANIMATION_TYPE_" + 0. Selecting by (int)AnimationType below, and casting
            // SelectedIndex back in the handler, both rely on the enum values running 0 to n-1 in
            // list order.
            for (int i = 0; i < ParseEnum.GetNameList(typeof(global::Galdevia.SBCC.Wallboard.BusinessLogic.Entities.AnimationType)).Count; i++)
            {
                this.AnimationEffectComboBox.Items.Add(global::Galdevia.SBCC.Wallboard.BusinessLogic.LocalizationHelper.GetStringResource("WALLBOARD_ANIMATION_TYPE_" + i.ToString()));
            }

            // Select the correct animation type
            this.AnimationEffectComboBox.SelectedIndex = (int)localDefiniton.AnimationType;

            // reactivate eventhandler
            this.AnimationEffectComboBox.SelectionChanged += new SelectionChangedEventHandler(AnimationEffectComboBox_SelectionChanged);


            // remove eventhandler while we update controls
            this.AspectRatioComboBox.SelectionChanged -= new SelectionChangedEventHandler(AspectRatioComboBox_SelectionChanged);

            // Update the aspect ratio list globally
            this.AspectRatioComboBox.Items.Clear();
            // Built the same way as the animation list, so list position and AspectRatio enum
            // value must correspond one to one.
            for (int i = 0; i < ParseEnum.GetNameList(typeof(global::Galdevia.SBCC.Wallboard.BusinessLogic.Entities.AspectRatio)).Count; i++)
            {
                this.AspectRatioComboBox.Items.Add(global::Galdevia.SBCC.Wallboard.BusinessLogic.LocalizationHelper.GetStringResource("WALLBOARD_ASPECT_RATIO_" + i.ToString()));
            }

            // Select the correct aspect ratio
            this.AspectRatioComboBox.SelectedIndex = (int)localDefiniton.AspectRatio;

            // reactivate eventhandler
            this.AspectRatioComboBox.SelectionChanged += new SelectionChangedEventHandler(AspectRatioComboBox_SelectionChanged);

            // All three manual mode handlers are detached, so setting IsChecked and Value below
            // does not replace ManualLayoutMode or overwrite ResetFontSize.
            this.ManualModeCheckBox.Checked -= new RoutedEventHandler(this.ManualModeCheckBox_Checked);
            this.ManualModeCheckBox.Unchecked -= new RoutedEventHandler(this.ManualModeCheckBox_Checked);
            this.ManualModeFontSizeUpDown.ValueChanged -= new EventHandler<RadRangeBaseValueChangedEventArgs>(this.ManualModeFontSizeUpDown_ValueChanged);

            // A null ManualLayoutMode is handled like a disabled one, except that the definition
            // is left null.
            if (localDefiniton.ManualLayoutMode != null)
            {
                // set state
                this.ManualModeCheckBox.IsChecked = localDefiniton.ManualLayoutMode.Enabled;

                // IsChecked is a bool?, so only an explicit true counts. Manual mode enables the
                // font size box and its reset button and disables the aspect ratio picker; the UI
                // keeps these two settings mutually exclusive.
                if (this.ManualModeCheckBox.IsChecked == true)
                {
                    // set the reset font size
                    this.ManualModeFontSizeUpDown.Value = localDefiniton.ManualLayoutMode.ResetFontSize;

                    // activate numeric up and down and focus button
                    this.ManualModeFontSizeUpDown.IsEnabled = true;
                    // The font size box is enabled only on this path, where ManualLayoutMode is
                    // not null. This lets ManualModeFontSizeUpDown_ValueChanged dereference it
                    // without a null check.
                    this.ButtonResetManualFontSize.IsEnabled = true;

                    // deactivate aspect ratio control
                    this.AspectRatioComboBox.IsEnabled = false;
                }
                else
                {
                    // set the reset font size
                    this.ManualModeFontSizeUpDown.Value = DEFAULT_BASE_FONT_SIZE;

                    // deactivate numeric up and down and focus button
                    this.ManualModeFontSizeUpDown.IsEnabled = false;
                    // Outside manual mode the box shows the default of 25 and cannot be edited.
                    this.ButtonResetManualFontSize.IsEnabled = false;

                    // activate aspect ratio control
                    this.AspectRatioComboBox.IsEnabled = true;
                }
            }
            else
            {
                // There is no manual layout in the definition, so the checkbox starts unchecked
                // and the definition is not touched.
                this.ManualModeCheckBox.IsChecked = false;

                // set the reset font size
                this.ManualModeFontSizeUpDown.Value = DEFAULT_BASE_FONT_SIZE;

                // deactivate numeric up and down and focus button
                this.ManualModeFontSizeUpDown.IsEnabled = false;
                // Disabled for the same reason as on the disabled-mode path: no ManualLayoutMode
                // exists for these controls to write into.
                this.ButtonResetManualFontSize.IsEnabled = false;

                // activate aspect ratio control
                this.AspectRatioComboBox.IsEnabled = true;
            }

            this.ManualModeCheckBox.Checked += new RoutedEventHandler(this.ManualModeCheckBox_Checked);
            this.ManualModeCheckBox.Unchecked += new RoutedEventHandler(this.ManualModeCheckBox_Checked);
            // All three are reattached only after state, value and enabled flags have been set.
            this.ManualModeFontSizeUpDown.ValueChanged += new EventHandler<RadRangeBaseValueChangedEventArgs>(this.ManualModeFontSizeUpDown_ValueChanged);

            // remove eventhandler while we update controls
            this.CellColoursCheckBox.Checked -= new RoutedEventHandler(this.CellColoursCheckBox_Checked);
            // Detached so that loading PerCellColorScheme does not write it back or raise
            // PerCellColoursChanged.
            this.CellColoursCheckBox.Unchecked -= new RoutedEventHandler(this.CellColoursCheckBox_Checked);

            // set button checked state
            this.CellColoursCheckBox.IsChecked = localDefiniton.PerCellColorScheme;

            // reactivate eventhandler
            this.CellColoursCheckBox.Checked += new RoutedEventHandler(this.CellColoursCheckBox_Checked);
            // Both events are reattached to the shared handler, which reads IsChecked itself.
            this.CellColoursCheckBox.Unchecked += new RoutedEventHandler(this.CellColoursCheckBox_Checked);
        }

        /// <summary>
        /// Show window wrapper
        /// </summary>
        public void ShowWindow()
        {
            // While DialogWindow.DialogOpen is already true, ShowWindow does nothing; otherwise it
            // sets the flag before showing.
            if (DialogWindow.DialogOpen == false)
            {
                DialogWindow.DialogOpen = true;
                // window is the RadWindow element declared in this control's markup.
                this.window.Show();

                // Clean up upon window exit
                this.window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
                // Detaching before attaching keeps repeated ShowWindow calls from stacking Closed
                // handlers. window_Hidden clears the DialogOpen flag.
                this.window.Closed += new EventHandler<WindowClosedEventArgs>(window_Hidden);
            }
        }

        /// <summary>
        /// Close window wrapper
        /// </summary>
        public void CloseWindow()
        {

            // remove all eventhandlers
            this.ImageResizeComboBox.SelectionChanged -= new SelectionChangedEventHandler(this.ImageResizeComboBox_SelectionChanged);
            // Detaches the value-editing handlers so later changes to these controls no longer
            // write to the definition. Setup reattaches them through its own detach-then-attach
            // pairs.
            this.TileWidthUpDown.ValueChanged -= this.TileWidthUpDown_ValueChanged;
            this.TileHeightUpDown.ValueChanged -= this.TileHeightUpDown_ValueChanged;
            this.TileWidthUpDown.ValueChanged -= this.TileWidthUpDown_ValueChanged;
            this.TileHeightUpDown.ValueChanged -= this.TileHeightUpDown_ValueChanged;
            this.BackSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(BackSlider_ValueChanged);
            this.ContentSlider.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(ContentSlider_ValueChanged);
            this.FontFamilyComboBox.SelectionChanged -= new SelectionChangedEventHandler(FontFamilyComboBox_SelectionChanged);
            this.AnimationEffectComboBox.SelectionChanged -= new SelectionChangedEventHandler(AnimationEffectComboBox_SelectionChanged);
            this.AspectRatioComboBox.SelectionChanged -= new SelectionChangedEventHandler(AspectRatioComboBox_SelectionChanged);
            this.ManualModeCheckBox.Checked -= new RoutedEventHandler(this.ManualModeCheckBox_Checked);
            this.ManualModeCheckBox.Unchecked -= new RoutedEventHandler(this.ManualModeCheckBox_Checked);
            this.ManualModeFontSizeUpDown.ValueChanged -= new EventHandler<RadRangeBaseValueChangedEventArgs>(this.ManualModeFontSizeUpDown_ValueChanged);
            this.CellColoursCheckBox.Checked -= new RoutedEventHandler(this.CellColoursCheckBox_Checked);
            this.CellColoursCheckBox.Unchecked -= new RoutedEventHandler(this.CellColoursCheckBox_Checked);
        }

        /// <summary>
        /// Upload completed handler
        /// </summary>
        private void ImageUploader_UploadCompletedEvent(object sender, ImageUploader.CompletedEventArgs e)
        {
            // remove uploader
            ImageUploader uploader = sender as ImageUploader;

            // Get upload control
            if (uploader != null && UploadRoot.Children.Count > 0)
            {
                // Each child of UploadRoot is passed to uploader.Close as a RadUpload; a child of
                // another type arrives as null from the as cast.
                foreach (Control c in UploadRoot.Children)
                {
                    // Safely release references
                    uploader.Close(c as RadUpload);
                }
            }
            else
            {
                // A sender that is not an ImageUploader, or an empty UploadRoot, throws before
                // BusyStatusChanged(false) is raised.
                throw new WallboardException("Invalid image upload control");
            }

            // Clear objects
            UploadRoot.Children.Clear();

            // Upload successfull?
            if (e.Success)
            {
                // Set filename
                this.BackImageFile.Text = e.Filename;

                // e.URL must be an absolute URI, or the Uri constructor throws UriFormatException.
                // Listeners are notified before the definition's ImageURL and ImageName are
                // updated below, so they should take the image from BackgroundImageURL.
                SettingsChangedEventArgs args = new SettingsChangedEventArgs(new Uri(e.URL, UriKind.Absolute));

                // Notify listeners
                RaiseSettingsChanged(args);

                // Set checked
                this.CheckBoxBackground.IsChecked = true;

                // Activate controls
                this.ImageResizeComboBox.IsEnabled = true;
                // Setting IsChecked just above, with CheckBoxBackground_Checked attached, runs
                // that handler if the box was unchecked. The definition writes below come after
                // it, so the uploaded URL and name are the values the definition keeps.
                this.BackSlider.IsEnabled = true;

                // Update tile boxes
                DropDownItem item = this.ImageResizeComboBox.SelectedValue as DropDownItem;
                // The tile size boxes are enabled only when the current resize entry is the tile
                // entry, identified by its empty Value.
                if (item != null && item.Value.Equals(String.Empty))
                {
                    this.TileHeightUpDown.IsEnabled = true;
                    this.TileWidthUpDown.IsEnabled = true;
                }

                // Lock entity
                m_definitionMgr.Lock();

                // update definiton
                ((LogoImage)m_definitionMgr.Definition.Background).ImageURL = e.URL;
                ((LogoImage)m_definitionMgr.Definition.Background).ImageName = e.Filename;

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();
            }

            // Notify listeners
            BusyStatusChangedEventArgs b = new BusyStatusChangedEventArgs(false);
            // Raised on success and on failure alike, ending the busy state set in
            // BackImageSelect_Click.
            RaiseBusyStatusChanged(b);
        }

        /// <summary>
        /// Clean up upon child dialog exit
        /// </summary>
        private void window_Hidden(object sender, WindowClosedEventArgs e)
        {
            // Remove the closed event handler now that the dialog is closed
            this.window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);

            // Allow click over ride
            if (DialogWindow.DialogOpen)
                DialogWindow.DialogOpen = false;
        }

        /// <summary>
        /// Background opacity slider value changed
        /// </summary>
        private void BackSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Skips the update when either control reference is null. m_definitionMgr is not
            // checked here, so Setup must have run before the slider can change.
            if (this.BackSlider != null && this.BackOpacity != null)
            {
                // Slider percent is converted back to a fraction: 40 gives "40%" and an Opacity of
                // 0.4.
                this.BackOpacity.Text = this.BackSlider.Value.ToString("F0") + "%";

                // Lock entity
                m_definitionMgr.Lock();

                // update definiton
                m_definitionMgr.Definition.Background.Opacity = this.BackSlider.Value / PERCENTAGE_WHOLE;

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // notify target element
                RaiseSettingsChanged(null);
            }
        }

        /// <summary>
        /// Content opacity slider value changed
        /// </summary>
        private void ContentSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Mirrors BackSlider_ValueChanged and also depends on Setup having stored
            // m_definitionMgr.
            if (this.ContentSlider != null && this.ContentOpacity != null)
            {
                // A slider value of 75 gives "75%" and a ContentOpacity of 0.75, followed by
                // SettingsChanged with null arguments.
                this.ContentOpacity.Text = this.ContentSlider.Value.ToString("F0") + "%";

                // Lock entity
                m_definitionMgr.Lock();

                // update definiton
                m_definitionMgr.Definition.ContentOpacity = this.ContentSlider.Value / PERCENTAGE_WHOLE;

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // notify target element
                RaiseSettingsChanged(null);
            }
        }

        /// <summary>
        /// ImageResizeComboBox selection changed
        /// </summary>
        private void ImageResizeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Throws when nothing is selected. Setup replaces ItemsSource only while this handler
            // is detached, so that change does not get here.
            if (this.ImageResizeComboBox.SelectedValue != null)
            {
                // The selected value is used as the DropDownItem itself; anything else throws
                // below.
                var item = this.ImageResizeComboBox.SelectedValue as DropDownItem;
                if (item != null)
                {
                    // Lock entity
                    m_definitionMgr.Lock();

                    // Update definiton
                    if (item.Value.Equals(String.Empty))
                    {
                        // Choosing the tile entry only sets Tiled and enables the tile size boxes;
                        // StretchMode keeps its previous value.
                        m_definitionMgr.Definition.Background.Tiled = true;
                        this.TileWidthUpDown.IsEnabled = true;
                        this.TileHeightUpDown.IsEnabled = true;
                    }
                    else
                    {
                        m_definitionMgr.Definition.Background.Tiled = false;

                        // Any other entry turns tiling off and disables the tile size boxes.
                        this.TileWidthUpDown.IsEnabled = false;
                        this.TileHeightUpDown.IsEnabled = false;

                        ((LogoImage)m_definitionMgr.Definition.Background).StretchMode = ParseEnum.Parse<Stretch>(item.Value);
                    }

                    // Unlock entity
                    m_definitionMgr.Unlock();

                    // set dirty
                    m_definitionMgr.SetEntitiesDirty();

                    // notify target element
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
        /// TileWidthUpDown value changed
        /// </summary>
        private void TileWidthUpDown_ValueChanged(object sender, RadRangeBaseValueChangedEventArgs e)
        {
            // Writes the width only after Setup has stored the manager.
            if (m_definitionMgr != null && this.TileWidthUpDown != null)
            {
                // Value is a double?. The cast truncates, so 120.7 is stored as 120, and the
                // existing tile height is kept in the new Size.
                if (this.TileWidthUpDown.Value != null)
                {
                    // Lock entity
                    m_definitionMgr.Lock();

                    // Update definiton
                    m_definitionMgr.Definition.Background.TileSize = new Size((int)this.TileWidthUpDown.Value.Value, m_definitionMgr.Definition.Background.TileSize.Height);

                    // Unlock entity
                    m_definitionMgr.Unlock();

                    // set dirty
                    m_definitionMgr.SetEntitiesDirty();

                    // notify target element
                    RaiseSettingsChanged(null);
                }
                else
                {
                    // A cleared box is given back its previous value instead of writing an empty
                    // width.
                    this.TileWidthUpDown.Value = e.OldValue;
                }
            }
        }

        /// <summary>
        /// TileHeightUpDown value changed
        /// </summary>
        private void TileHeightUpDown_ValueChanged(object sender, RadRangeBaseValueChangedEventArgs e)
        {
            // Mirrors the width handler: a new Size keeps the stored width and takes the truncated
            // height.
            if (m_definitionMgr != null && this.TileHeightUpDown != null)
            {
                if (this.TileHeightUpDown.Value != null)
                {
                    // Lock entity
                    m_definitionMgr.Lock();

                    // Update definiton
                    m_definitionMgr.Definition.Background.TileSize = new Size(m_definitionMgr.Definition.Background.TileSize.Width, (int)this.TileHeightUpDown.Value.Value);

                    // Unlock entity
                    m_definitionMgr.Unlock();

                    // set dirty
                    m_definitionMgr.SetEntitiesDirty();

                    // notify target element
                    RaiseSettingsChanged(null);
                }
                else
                {
                    // A cleared box is given back its previous value, as for the width.
                    this.TileHeightUpDown.Value = e.OldValue;
                }
            }
        }

        /// <summary>
        /// BackImageSelect click callback
        /// </summary>
        private void BackImageSelect_Click(object sender, RoutedEventArgs e)
        {
            // Upload file?
            if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                // Notify listeners
                BusyStatusChangedEventArgs args = new BusyStatusChangedEventArgs(true);
                // Tells listeners an upload is in progress; ImageUploader_UploadCompletedEvent
                // later raises false.
                RaiseBusyStatusChanged(args);

                // Upload image to server
                ImageUploader uploader = new ImageUploader();
                // A new uploader is created per click, each with its own completion handler
                // subscription.
                uploader.UploadCompleted += new ImageUploader.CompletedEventHandler(ImageUploader_UploadCompletedEvent);

                // Create new upload control
                var upload = new RadUpload();
                // The upload control gets a generated name before it is placed in UploadRoot.
                upload.Name = VisualControlTreeUtility.GetRandomName<RadUpload>();
                // Adding it to UploadRoot lets the completion handler find it, close it and clear
                // the root.
                UploadRoot.Children.Add(upload);

                // Upload
                uploader.Upload(upload, WallboardImageUploadDefinitions.ImageType.Background, m_imageUploadHandlerURL, m_wallboardID);
            }
            else
            {
                // Disconnected demo mode: the image is read from a local file instead of being
                // uploaded.
                var dlg = new OpenFileDialog();
                dlg.Filter = "Image Files (*.jpg, *.jpeg, *.png)|*.jpg; *.jpeg; *.png";
                // FilterIndex is 1-based, so it selects the only filter, which lists jpg, jpeg and
                // png.
                dlg.FilterIndex = 1;
                dlg.Multiselect = false;

                // ShowDialog returns bool?, so both false and null count as cancel and leave
                // everything unchanged.
                bool? userClickedOK = dlg.ShowDialog();
                if (userClickedOK == false || userClickedOK == null)
                    return;

                var fi = dlg.File;
                if (fi != null)
                {
                    // The stream lives only inside this using block, so SettingsChanged listeners
                    // must consume it before they return.
                    using (var ms = fi.OpenRead())
                    {
                        // An empty file throws before the definition, checkbox or controls are
                        // touched.
                        if (ms.Length > 0)
                        {
                            // Store filename
                            this.BackImageFile.Text = dlg.File.Name;

                            // Lock entity
                            m_definitionMgr.Lock();

                            // Update definiton
                            ((LogoImage)m_definitionMgr.Definition.Background).ImageURL = this.BackImageFile.Text;
                            ((LogoImage)m_definitionMgr.Definition.Background).ImageName = this.BackImageFile.Text;

                            // Unlock entity
                            m_definitionMgr.Unlock();

                            // set dirty
                            m_definitionMgr.SetEntitiesDirty();

                            // Notify listeners
                            SettingsChangedEventArgs args = new SettingsChangedEventArgs(ms);
                            // SettingsChanged carries the open stream, not a URL.
                            this.RaiseSettingsChanged(args);
                        }
                        else
                        {
                            throw new WallboardException("File stream length was zero");
                        }
                    }

                    // CheckBoxBackground_Checked is detached while IsChecked is set, so the name
                    // and URL just stored are kept.
                    this.CheckBoxBackground.Checked -= new RoutedEventHandler(this.CheckBoxBackground_Checked);
                    this.CheckBoxBackground.IsChecked = true;
                    this.CheckBoxBackground.Checked += new RoutedEventHandler(this.CheckBoxBackground_Checked);

                    // Enables the same controls as the upload completion path once the image is
                    // set.
                    this.ImageResizeComboBox.IsEnabled = true;
                    this.BackSlider.IsEnabled = true;

                    var item = this.ImageResizeComboBox.SelectedValue as DropDownItem;
                    // The tile size boxes follow the current resize choice, as in the other
                    // image-setting paths.
                    if (item != null && item.Value.Equals(String.Empty))
                    {
                        this.TileHeightUpDown.IsEnabled = true;
                        this.TileWidthUpDown.IsEnabled = true;
                    }
                }
                else
                {
                    // Reached when the dialog reports OK but returns no file.
                    throw new WallboardException("Invalid file stream information");
                }
            }
        }

        /// <summary>
        /// FontFamilyComboBox selection changed
        /// </summary>
        private void FontFamilyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setup clears this list only while the handler is detached, so a null selection here
            // throws.
            if (this.FontFamilyComboBox.SelectedValue != null)
            {
                // Lock entity
                m_definitionMgr.Lock();

                // Update definiton
                m_definitionMgr.Definition.FontFamilyName = (this.FontFamilyComboBox.SelectedValue).ToString();

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // notify target element
                RaiseSettingsChanged(null);
            }
            else
            {
                throw new WallboardException("Invalid drop down selected value");
            }
        }

        /// <summary>
        /// AnimationEffectComboBox selection changed
        /// </summary>
        private void AnimationEffectComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against a missing manager or control, then stores the selection.
            if (m_definitionMgr != null && this.AnimationEffectComboBox != null)
            {
                // Lock entity
                m_definitionMgr.Lock();

                // Update definiton
                m_definitionMgr.Definition.AnimationType = (global::Galdevia.SBCC.Wallboard.BusinessLogic.Entities.AnimationType)this.AnimationEffectComboBox.SelectedIndex;

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // notify target element
                RaiseAnimationTypeChanged();
            }
        }

        /// <summary>
        /// AspectRatioComboBox selection changed
        /// </summary>
        private void AspectRatioComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern as the animation handler: list index cast to AspectRatio, then
            // AspectRatioChanged.
            if (m_definitionMgr != null && this.AspectRatioComboBox != null)
            {
                // Lock entity
                m_definitionMgr.Lock();

                // Update definiton
                m_definitionMgr.Definition.AspectRatio = (global::Galdevia.SBCC.Wallboard.BusinessLogic.Entities.AspectRatio)this.AspectRatioComboBox.SelectedIndex;

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // notify target element
                RaiseAspectRatioChanged();
            }
        }

        /// <summary>
        /// ManualModeCheckBox checked changed
        /// </summary>
        private void ManualModeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Handles both Checked and Unchecked.
            if (m_definitionMgr != null && this.ManualModeCheckBox != null)
            {
                // ManualModeCheckBox checked?
                if (this.ManualModeCheckBox.IsChecked != null)
                {
                    // Update local controls
                    this.ManualModeFontSizeUpDown.IsEnabled = this.ManualModeCheckBox.IsChecked.Value;
                    this.ButtonResetManualFontSize.IsEnabled = this.ManualModeCheckBox.IsChecked.Value;
                    // The aspect ratio picker is usable only while manual mode is off.
                    this.AspectRatioComboBox.IsEnabled = !this.ManualModeCheckBox.IsChecked.Value;

                    // Lock entity
                    m_definitionMgr.Lock();

                    // Update definiton
                    m_definitionMgr.Definition.ManualLayoutMode = new global::Galdevia.SBCC.Wallboard.BusinessLogic.Entities.ManualLayout();
                    // A new ManualLayout replaces the previous one on every toggle, so
                    // ResetFontSize returns to 25 whatever the font size box shows.
                    m_definitionMgr.Definition.ManualLayoutMode.Enabled = this.ManualModeCheckBox.IsChecked.Value;
                    m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize = DEFAULT_BASE_FONT_SIZE;

                    // Unlock entity
                    m_definitionMgr.Unlock();

                    // set dirty
                    m_definitionMgr.SetEntitiesDirty();

                    // notify target element
                    RaiseManualLayoutChanged();
                }
            }
        }

        /// <summary>
        /// ManualModeFontSizeUpDown value changed
        /// </summary>
        private void ManualModeFontSizeUpDown_ValueChanged(object sender, RadRangeBaseValueChangedEventArgs e)
        {
            // No event is raised. Listeners learn of the size only through ManualFontSizeReset,
            // and reaching this handler requires an enabled box, which requires an existing
            // ManualLayoutMode.
            if (m_definitionMgr != null && this.ManualModeFontSizeUpDown != null)
            {
                if (this.ManualModeFontSizeUpDown.Value != null)
                {
                    // Lock entity
                    m_definitionMgr.Lock();

                    // Update definition
                    m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize = (int)this.ManualModeFontSizeUpDown.Value.Value;

                    // Unlock entity
                    m_definitionMgr.Unlock();

                    // set dirty
                    m_definitionMgr.SetEntitiesDirty();
                }
            }
        }

        /// <summary>
        /// ButtonResetManualFontSize click callback
        /// </summary>
        private void ButtonResetManualFontSize_Click(object sender, RoutedEventArgs e)
        {
            // Compares the truncated box value with the stored size. For example, 25 stored and 30
            // shown writes 30 and marks the definition dirty; equal values skip the write, but the
            // event is still raised.
            if (m_definitionMgr != null && this.ManualModeFontSizeUpDown != null)
            {
                // Font size set?
                if (this.ManualModeFontSizeUpDown.Value != null)
                {
                    // Font size changed?
                    if (m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize != (int)this.ManualModeFontSizeUpDown.Value.Value)
                    {
                        // Lock entity
                        m_definitionMgr.Lock();

                        // update definition
                        m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize = (int)this.ManualModeFontSizeUpDown.Value.Value;

                        // Unlock entity
                        m_definitionMgr.Unlock();

                        // set dirty
                        m_definitionMgr.SetEntitiesDirty();
                    }

                    // notify target element
                    RaiseManualFontSizeReset();
                }
            }
        }

        /// <summary>
        /// CellColoursCheckBox checked changed
        /// </summary>
        private void CellColoursCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Handles both Checked and Unchecked, and ignores the indeterminate state.
            if (m_definitionMgr != null && this.CellColoursCheckBox != null)
            {
                // CellColoursCheckBox state known?
                if (this.CellColoursCheckBox.IsChecked != null)
                {
                    // Lock entity
                    m_definitionMgr.Lock();

                    // Update definiton
                    m_definitionMgr.Definition.PerCellColorScheme = this.CellColoursCheckBox.IsChecked.Value;

                    // Unlock entity
                    m_definitionMgr.Unlock();

                    // set dirty
                    m_definitionMgr.SetEntitiesDirty();

                    // notify target element
                    RaisePerCellColoursChanged();
                }
            }
        }

        /// <summary>
        /// ButtonResetColours click callback
        /// </summary>
        private void ButtonResetColours_Click(object sender, RoutedEventArgs e)
        {
            // removed handlers
            this.RadColorPickerBack.SelectedColorChanged -= new EventHandler(RadColorPickerBack_SelectedColorChanged);
            // Both handlers are detached, so resetting the two colours raises a single
            // ColorChanged at the end instead of one per picker.
            this.RadColorPickerFore.SelectedColorChanged -= new EventHandler(RadColorPickerFore_SelectedColorChanged);

            // set colours to defaults
            this.RadColorPickerBack.SelectedColor = GraphicsStyleManager.DEFAULT_BACKGROUND_COLOUR;
            // Both pickers return to the GraphicsStyleManager defaults, which matches the disabled
            // state the button is given below.
            this.RadColorPickerFore.SelectedColor = GraphicsStyleManager.DEFAULT_FOREGROUND_COLOUR;

            // reactivate event handler
            this.RadColorPickerBack.SelectedColorChanged += new EventHandler(RadColorPickerBack_SelectedColorChanged);
            // Reattached before the event is raised, so later user picks are reported again.
            this.RadColorPickerFore.SelectedColorChanged += new EventHandler(RadColorPickerFore_SelectedColorChanged);

            // disable focus
            this.ButtonResetColours.IsEnabled = false;

            // Notify listeners
            RaiseColorChanged();
        }

        #region Checked changed handlers

        /// <summary>
        /// CheckBoxBackground checked changed callback
        /// </summary>
        private void CheckBoxBackground_Checked(object sender, RoutedEventArgs e)
        {
            // Unchecked?
            if (this.CheckBoxBackground.IsChecked == false)
            {
                // Clear filename
                this.BackImageFile.Text = string.Empty;

                // Clear settings
                m_definitionMgr.Lock();

                // Update definiton
                ((LogoImage)m_definitionMgr.Definition.Background).ImageURL = string.Empty;
                ((LogoImage)m_definitionMgr.Definition.Background).ImageName = string.Empty;

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // Notify listeners
                SettingsChangedEventArgs args = new SettingsChangedEventArgs();
                // Arguments holding neither a Stream nor a URL tell listeners that the image was
                // removed.
                this.RaiseSettingsChanged(args);

                // Disable controls
                this.ImageResizeComboBox.IsEnabled = false;
                this.BackSlider.IsEnabled = false;
                this.TileHeightUpDown.IsEnabled = false;
                // With no image, the resize, opacity and tile controls are disabled until the box
                // is checked again.
                this.TileWidthUpDown.IsEnabled = false;
            }

            // Checked?
            else
            {
                // Display filename
                string filename = "Images/GreyBackground.png";
                // Only the file name is displayed: LastIndexOf('/') returns 6 here, and
                // Substring(7) leaves "GreyBackground.png".
                int imageFoldersIndex = filename.LastIndexOf('/');
                if (-1 != imageFoldersIndex)
                {
                    filename = filename.Substring(imageFoldersIndex + 1);
                }
                // The text shows the short name, while the definition below stores the full
                // relative path as ImageName and an empty ImageURL.
                this.BackImageFile.Text = filename;

                // Update definition settings
                m_definitionMgr.Lock();

                // Update definiton
                ((LogoImage)m_definitionMgr.Definition.Background).ImageURL = string.Empty;
                ((LogoImage)m_definitionMgr.Definition.Background).ImageName = "Images/GreyBackground.png";

                // Unlock entity
                m_definitionMgr.Unlock();

                // set dirty
                m_definitionMgr.SetEntitiesDirty();

                // Notify listeners
                this.RaiseSettingsChanged(null);

                // Activate controls
                this.ImageResizeComboBox.IsEnabled = true;
                // Re-enables the controls that the unchecked branch disabled.
                this.BackSlider.IsEnabled = true;

                // Update tile boxes
                var item = this.ImageResizeComboBox.SelectedValue as DropDownItem;
                // The tile size boxes are re-enabled only when the tile entry is selected.
                if (item != null && item.Value.Equals(String.Empty))
                {
                    this.TileHeightUpDown.IsEnabled = true;
                    this.TileWidthUpDown.IsEnabled = true;
                }
            }
        }
        #endregion

        #region Color changed handlers

        /// <summary>
        /// RadColorPickerFore selectedcolor changed callback
        /// </summary>
        private void RadColorPickerFore_SelectedColorChanged(object sender, EventArgs e)
        {

            // Any colour changes?
            if ((RadColorPickerBack.SelectedColor != GraphicsStyleManager.DEFAULT_BACKGROUND_COLOUR) ||
            (RadColorPickerFore.SelectedColor != GraphicsStyleManager.DEFAULT_FOREGROUND_COLOUR))
            {
                // Enable focus
                this.ButtonResetColours.IsEnabled = true;
            }
            else
            {
                // disable focus
                this.ButtonResetColours.IsEnabled = false;
            }

            // Notify listeners
            RaiseColorChanged();
        }

        /// <summary>
        /// RadColorPickerBack selectedcolor changed callback
        /// </summary>
        private void RadColorPickerBack_SelectedColorChanged(object sender, EventArgs e)
        {
            // Any colour changes?
            if ((RadColorPickerBack.SelectedColor != GraphicsStyleManager.DEFAULT_BACKGROUND_COLOUR) ||
            (RadColorPickerFore.SelectedColor != GraphicsStyleManager.DEFAULT_FOREGROUND_COLOUR))
            {
                // Enable focus
                this.ButtonResetColours.IsEnabled = true;
            }
            else
            {
                // disable focus
                this.ButtonResetColours.IsEnabled = false;
            }

            // Notify listeners
            RaiseColorChanged();
        }
        #endregion

        /// <summary>
        /// UI setup
        /// </summary>
        private void SetupLocalizedUI()
        {
            // Called from Setup; sets the window header and section titles from localized
            // resources.
            this.window.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_2");
            BackgroundFields.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_5");
            ContentFields.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_6");
            ModeFields.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_12");
            // Label1 gets a leading space and the POSTDIALOG suffix; most other labels get the
            // separator resource and a trailing space.
            Label1.Text = " " + LocalizationHelper.GetStringResource("WALLBOARD_LABEL_1") + LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
            Label2.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_2") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label3.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_3") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label4.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_4") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label5.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_5") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label6.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_6") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label7.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label8.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_8") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label9.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_9") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label11.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_11") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            // Label numbers do not follow their resource keys: Label12 reads WALLBOARD_LABEL_37,
            // and Label10 reads WALLBOARD_LABEL_45.
            Label12.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_37") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label13.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_38") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label14.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_44") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label10.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_45") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            // Label17 and Label18 take their text without a separator.
            Label17.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_46");
            Label15.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_51") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label18.Text = LocalizationHelper.GetStringResource("RESET");

            // setup units
            this.ManualModeFontSizeUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_2");
            // Both tile size boxes share WALLBOARD_UNIT_1, while the font size box uses
            // WALLBOARD_UNIT_2.
            this.TileWidthUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_1");
            this.TileHeightUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_1");

        }

        /// <summary>
        /// Raise colour changed event wrapper
        /// </summary>
        private void RaiseColorChanged()
        {
            // The arguments are built from the pickers' current colours, and only when the event
            // has subscribers.
            if (ColorChanged != null)
            {
                ColorChangedEventArgs args = new ColorChangedEventArgs(RadColorPickerFore.SelectedColor, RadColorPickerBack.SelectedColor);

                ColorChanged(this, args);
            }
        }


        /// <summary>
        /// Raise settings changed event wrapper
        /// </summary>
        private void RaiseSettingsChanged(SettingsChangedEventArgs e)
        {
            // Passes e through unchanged, including null for plain property edits.
            if (SettingsChanged != null)
            {
                SettingsChanged(this, e);
            }
        }

        /// <summary>
        /// Raise manual layout changed event wrapper
        /// </summary>
        private void RaiseManualLayoutChanged()
        {
            // Like the other wrappers, raises only when there are subscribers, so an unsubscribed
            // event causes no NullReferenceException.
            if (ManualLayoutChanged != null)
            {
                ManualLayoutChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raise manual font size reset event wrapper
        /// </summary>
        private void RaiseManualFontSizeReset()
        {
            if (ManualFontSizeReset != null)
            {
                // Sends EventArgs.Empty; listeners read the new size from the definition.
                ManualFontSizeReset(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raise per cell colours changed event wrapper
        /// </summary>
        private void RaisePerCellColoursChanged()
        {
            if (PerCellColoursChanged != null)
            {
                // Sends EventArgs.Empty; the new flag is already in the definition's
                // PerCellColorScheme.
                PerCellColoursChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raise busy status changed event wrapper
        /// </summary>
        private void RaiseBusyStatusChanged(BusyStatusChangedEventArgs e)
        {
            if (BusyStatusChanged != null)
            {
                // Forwards the busy flag built by the caller.
                BusyStatusChanged(this, e);
            }
        }

        /// <summary>
        /// Raise aspect ratio changed event wrapper
        /// </summary>
        private void RaiseAspectRatioChanged()
        {
            if (AspectRatioChanged != null)
            {
                // Sends EventArgs.Empty; listeners read AspectRatio from the definition.
                AspectRatioChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raise animation type changed event wrapper
        /// </summary>
        private void RaiseAnimationTypeChanged()
        {
            if (AnimationTypeChanged != null)
            {
                // Sends EventArgs.Empty; listeners read AnimationType from the definition.
                AnimationTypeChanged(this, EventArgs.Empty);
            }
        }
    }
}
