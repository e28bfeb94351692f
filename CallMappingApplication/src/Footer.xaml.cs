/*
 * Builds the map page's footer bar and turns its button clicks into notifications for whoever
 * hosts it. Setup must run once after construction: it styles the buttons, disables the
 * map-dependent ones, writes the product name and build number, and subscribes to the
 * historical-settings and decode dialogs. Button handlers either open one of the three dialogs
 * this control owns, navigate the browser, toggle full screen, or call a matching Raise method.
 * Each Raise method invokes its delegate only when something is attached. The host drives button
 * state through the Enable methods and SetStatus, and should call Close to detach from the
 * dialogs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using System.Reflection;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using System.Windows.Media.Imaging;

namespace CallMappingApplication
{
    public partial class Footer : UserControl
    {
        #region Public

        /// <summary>
        /// Builds the visual tree only; styling, button state and the dialog subscriptions wait for
        /// Setup.
        /// </summary>
        public Footer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These nine are public delegate fields rather than events, so outside code can also
        /// invoke them or replace every subscriber with a plain assignment; += still adds a handler
        /// as usual.
        /// </summary>
        public EventHandler ClearMap;
        public EventHandler LoadMap;
        public EventHandler SaveMap;
        public EventHandler BestViewMap;
        public EventHandler ChangeScale;
        public EventHandler ShowHidePosition;
        public EventHandler ChangeProvider;
        public EventHandler ChangeOverlay;
        public EventHandler CancelHistoricalSettings;

        /// <summary>
        /// Re-raises the historical dialog's completion with this footer as sender and the dialog's
        /// own argument object passed through unchanged.
        /// </summary>
        public delegate void HistoricalSettingsEventHandler(object sender, HistoricalSettings.HistoricalSettingsEventsArg e);
        public event HistoricalSettingsEventHandler HistoricalSettingsCompleted;
        
        public delegate void PausedEventHandler(object sender, PausedEventsArgs e);
        public event PausedEventHandler PauseMap;

        /// <summary>
        /// Re-raises a request from the decode dialog in the same pass-through way.
        /// </summary>
        public delegate void DecodeCLIEventHandler(object sender, DecodeCLI.DecodeCLIEventsArg e);
        public event DecodeCLIEventHandler DecodeSingleCLIRequest;

        /// <summary>
        /// Either URL may be null or empty: the Logoff or Help button is then left with its default
        /// visibility, and its click handler falls back to a built-in default address.
        /// </summary>
        public void Setup(string exitUrl, string helpUrl)
        {
            #region Initialization of Visual Tree
            m_exitUrl = exitUrl;
            m_helpUrl = helpUrl;
            // Runs before the version text is appended further down, because it replaces
            // GaldeviaCCR.Text with the product name.
            SetupLocalizedUI();
            // All plain buttons share one template read from FullScreen, so FullScreen's template
            // must be assigned before the other buttons copy it; Pause alone uses the second
            // template.
            GaldeviaCCR.Style = Application.Current.Resources["TextStyleProductName"] as Style;
            GaldeviaCCR.Effect = Application.Current.Resources["DropShadowSmall"] as System.Windows.Media.Effects.Effect;
            Status.Style = Application.Current.Resources["TextStyleProductName"] as Style;
            Status.Effect = Application.Current.Resources["DropShadowSmall"] as System.Windows.Media.Effects.Effect;
            FullScreen.Template = Application.Current.Resources["ClearButtonControlTemplate1"] as ControlTemplate;
            Animation.Template = FullScreen.Template;
            Clear.Template = FullScreen.Template;
            Load.Template = FullScreen.Template;
            Help.Template = FullScreen.Template;
            Save.Template = FullScreen.Template;
            BestView.Template = FullScreen.Template;
            Historical.Template = FullScreen.Template;
            GaldeviaLogo.Template = FullScreen.Template;
            CancelHistorical.Template = FullScreen.Template;
            Map.Template = FullScreen.Template;
            Scale.Template = FullScreen.Template;
            Position.Template = FullScreen.Template;
            DecodeSingleCLI.Template = FullScreen.Template;
            Logoff.Template = FullScreen.Template;
            Overlay.Template = FullScreen.Template;
            Pause.Template = Application.Current.Resources["ClearButtonControlTemplate2"] as ControlTemplate;

            // Disable buttons
            CancelHistorical.IsEnabled = false;
            // Clear, Save and BestView start disabled until the host calls EnableClear(true).
            Clear.IsEnabled = false;
            BestView.IsEnabled = false;
            Save.IsEnabled = false;

            // Access assembly details to display build information
            string assemblyFullName = Assembly.GetExecutingAssembly().FullName;
            if (!string.IsNullOrEmpty(assemblyFullName))
            {
                // The version comes from parsing the assembly's full display name rather than from
                // the assembly object directly.
                AssemblyName assemblyName = new AssemblyName(assemblyFullName);
                // i is the 1-based position of the current part and is incremented even for blank
                // parts, so the strArray.Length == i test always picks the final component.
                int i = 1;
                string[] strArray = assemblyName.Version.ToString().Split('.');
                string build = string.Empty;
                foreach (string part in strArray)
                {
                    if (part.Trim() != "")
                    {
                        if (strArray.Length == i)
                        {
                            build += ".0";
                            build = build + " " + LocalizationHelper.GetStringResource("BUILD") + " " + part;
                        }
                        else if (build == string.Empty)
                        {
                            build = part;
                        }
                        else
                        {
                            build = build + "." + part;
                        }
                    }
                    i++;
                }
                // Appends to the localized product name that SetupLocalizedUI has just written.
                GaldeviaCCR.Text = GaldeviaCCR.Text + " " + build;
            }
            //Add events for historical settings and decode singleCLI uses
            m_historicalSettings1.HistoricalSettingsCompleted += new HistoricalSettings.HistoricalSettingsEventHandler(HistoricalSettings_HistoricalSettingsCompleted);
            // Handlers are attached here rather than in the constructor, so nothing is forwarded
            // from either dialog until Setup has run.
            m_decodeCLI1.DecodeSingleCLIRequest += new DecodeCLI.DecodeCLIEventHandler(DecodeCLI_DecodeSingleCLIRequest);
            //set visibility of logoff button
            if (!string.IsNullOrEmpty(m_exitUrl))
            {
                Logoff.Visibility = System.Windows.Visibility.Visible;
            }
            //set visibility of help button
            if (!string.IsNullOrEmpty(m_helpUrl))
            {
                Help.Visibility = System.Windows.Visibility.Visible;
            }
            #endregion

        }

        /// <summary>
        /// Cancel and start of a historical run are kept mutually exclusive, so only one of the two
        /// buttons is usable at a time.
        /// </summary>
        public void EnableCancelHistorical(bool enabled)
        {
            CancelHistorical.IsEnabled = enabled;
            // EnableProcessing also writes Historical.IsEnabled, so whichever of the two is called
            // last decides that button's state.
            Historical.IsEnabled = !enabled;
        }

        /// <summary>
        /// These three buttons change together; Setup disables them all at start.
        /// </summary>
        public void EnableClear(bool enabled)
        {
            Clear.IsEnabled = enabled;
            BestView.IsEnabled = enabled; 
            Save.IsEnabled = enabled;
        }

        /// <summary>
        /// Help is tied to Logoff, so disabling logoff also blocks opening help.
        /// </summary>
        public void EnableLogoff(bool enabled)
        {
            Logoff.IsEnabled = enabled;
            Help.IsEnabled = enabled;
        }

        public void EnableProcessing(bool enabled)
        {
            Pause.IsEnabled = enabled;
            Historical.IsEnabled = enabled;
        }

        public void SetStatus(string text)
        {
            Status.Text = text;
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal when target
        /// and method match. Calling this without a prior Setup removes nothing and does not fail.
        /// </summary>
        public void Close()
        {
            m_historicalSettings1.HistoricalSettingsCompleted -= new HistoricalSettings.HistoricalSettingsEventHandler(HistoricalSettings_HistoricalSettingsCompleted);
            m_decodeCLI1.DecodeSingleCLIRequest -= new DecodeCLI.DecodeCLIEventHandler(DecodeCLI_DecodeSingleCLIRequest);
        }

        /// <summary>
        /// Carries the Pause button's checked state at click time to PauseMap subscribers.
        /// </summary>
        public class PausedEventsArgs : EventArgs
        {
            public PausedEventsArgs(bool paused)
            {
                m_paused = paused;
            }

            public bool Paused
            {
                get
                {
                    return m_paused;
                }
            }

            private readonly bool m_paused;
        }

        #endregion

        #region Private
        #region Event Handling Operation

        private void FullScreen_Click(object sender, RoutedEventArgs e)
        {
            ToggleFullScreen();
        }

        /// <summary>
        /// Animation settings stay inside this footer: nothing is raised to the host.
        /// </summary>
        private void Animation_Click(object sender, RoutedEventArgs e)
        {
            m_animationSettings1.ShowWindow();
        }

        private void GaldeviaLogo_Click(object sender, RoutedEventArgs e)
        {
            // When the browser does not allow pop-ups the click does nothing, with no message
            // shown.
            if (HtmlPage.IsPopupWindowAllowed)
            {
                System.Uri logoUri = new System.Uri(GALDEVIA_LOGO_URL);
                HtmlPage.PopupWindow(logoUri, "_blank", null);
            }
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            RaiseClearMap();
        }


        private void Load_Click(object sender, RoutedEventArgs e)
        {
            RaiseLoadMap();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            RaiseSaveMap();
        }

        /// <summary>
        /// Help opens in a new browser window ("_blank"), so the page running the map stays loaded.
        /// </summary>
        private void Help_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(m_helpUrl))
            {
                HtmlPage.Window.Navigate(new System.Uri(m_helpUrl), "_blank");
            }
            else
            {
                HtmlPage.Window.Navigate(new System.Uri(DEFAULT_HELP_URL), "_blank");
            }
        }

        private void Historical_Click(object sender, RoutedEventArgs e)
        {
            // Passes the application's culture to the dialog; the result arrives later through
            // HistoricalSettings_HistoricalSettingsCompleted.
            m_historicalSettings1.ShowWindow(App.Culture);
        }

        private void BestView_Click(object sender, RoutedEventArgs e)
        {
            RaiseBestViewMap();
        }

        /// <summary>
        /// "_self" replaces the page hosting the application, ending the session in this window.
        /// The handler falls back to the default address even though Setup only shows the button
        /// when an exit URL was supplied.
        /// </summary>
        private void Logoff_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(m_exitUrl))
            {
                HtmlPage.Window.Navigate(new System.Uri(m_exitUrl), "_self");
            }
            else
            {
                HtmlPage.Window.Navigate(new System.Uri(DEFAULT_EXIT_URL), "_self");
            }
        }

        private void Scale_Click(object sender, RoutedEventArgs e)
        {
            RaiseChangeScale();
        }

        private void Position_Click(object sender, RoutedEventArgs e)
        {
            RaiseShowHidePosition();
        }

        private void Pause_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool; a null (indeterminate) state raises nothing and leaves
            // the icon unchanged.
            if (Pause.IsChecked != null)
            {
                // Subscribers are notified before the icon is swapped, so a subscriber that throws
                // leaves the old icon showing.
                RaisePauseMap(Pause.IsChecked.Value);

                // The icon is swapped only when the button's content is an Image. A checked
                // (paused) button shows Pause.png and an unchecked one shows Play.png, loaded by a
                // relative URI from the application package.
                var image = Pause.Content as Image;
                if (image != null)
                {
                    var bitmapImage = new BitmapImage();
                    if (Pause.IsChecked.Value)
                        bitmapImage.UriSource = new System.Uri("Images/Pause.png", UriKind.Relative);
                    else
                        bitmapImage.UriSource = new System.Uri("Images/Play.png", UriKind.Relative);
                    image.Source = bitmapImage;
                }
            }
        }

        private void CancelHistorical_Click(object sender, RoutedEventArgs e)
        {
            RaiseCancelHistorical();
        }

        private void Map_Click(object sender, RoutedEventArgs e)
        {
            RaiseChangeProvider();
        }

        private void Overlay_Click(object sender, RoutedEventArgs e)
        {
            RaiseChangeOverlay();
        }

        private void DecodeSingleCLI_Click(object sender, RoutedEventArgs e)
        {
            // The entered request reaches the host only through DecodeCLI_DecodeSingleCLIRequest.
            m_decodeCLI1.ShowWindow();
        }

        /// <summary>
        /// Replaces the dialog as sender with this footer, so the host subscribes only to the
        /// footer and never to the dialog.
        /// </summary>
        private void HistoricalSettings_HistoricalSettingsCompleted(object sender, HistoricalSettings.HistoricalSettingsEventsArg e)
        {
            RaiseHistoricalSettingsCompletedEvent(e);
        }

        private void DecodeCLI_DecodeSingleCLIRequest(Object sender, DecodeCLI.DecodeCLIEventsArg e)
        {
            RaiseDecodeSingleCLIRequestEvent(e);
        }

        #endregion
        
        #region Event Raising

        /// <summary>
        /// Every Raise method below follows the same pattern: it checks the delegate for null and
        /// then invokes it with this footer as sender, so a click with no subscriber does nothing.
        /// </summary>
        private void RaiseClearMap()
        {
            if (ClearMap != null)
                ClearMap(this, EventArgs.Empty);
        }

        private void RaiseLoadMap()
        {
            if (LoadMap != null)
                LoadMap(this, EventArgs.Empty);
        }

        private void RaiseSaveMap()
        {
            if (SaveMap != null)
                SaveMap(this, EventArgs.Empty);
        }

        private void RaiseBestViewMap()
        {
            if (BestViewMap != null)
                BestViewMap(this, EventArgs.Empty);
        }

        private void RaiseChangeProvider()
        {
            if (ChangeProvider != null)
                ChangeProvider(this, EventArgs.Empty);
        }

        private void RaiseCancelHistorical()
        {
            if (CancelHistoricalSettings != null)
                CancelHistoricalSettings(this, EventArgs.Empty);
        }

        private void RaiseChangeScale()
        {
            if (ChangeScale != null)
                ChangeScale(this, EventArgs.Empty);
        }

        private void RaiseShowHidePosition()
        {
            if (ShowHidePosition != null)
                ShowHidePosition(this, EventArgs.Empty);
        }

        /// <summary>
        /// The argument object is created only when PauseMap has subscribers.
        /// </summary>
        private void RaisePauseMap(bool paused)
        {
            if (PauseMap != null)
            {
                PausedEventsArgs args = new PausedEventsArgs(paused);
                PauseMap(this, args);
            }
        }

        private void RaiseChangeOverlay()
        {
            if (ChangeOverlay != null)
                ChangeOverlay(this, EventArgs.Empty);
        }

        private void RaiseHistoricalSettingsCompletedEvent(HistoricalSettings.HistoricalSettingsEventsArg e)
        {
            if (HistoricalSettingsCompleted != null)
            {
                HistoricalSettingsCompleted(this, e);
            }
        }

        private void RaiseDecodeSingleCLIRequestEvent(DecodeCLI.DecodeCLIEventsArg e)
        {
            if (DecodeSingleCLIRequest != null)
            {
                DecodeSingleCLIRequest(this, e);
            }

        }

        #endregion

        /// <summary>
        /// Flips the plug-in's full-screen flag. It is reached only from a button click, because
        /// the plug-in accepts full-screen changes only from user-initiated input.
        /// </summary>
        private static void ToggleFullScreen()
        {
            Application.Current.Host.Content.IsFullScreen = !Application.Current.Host.Content.IsFullScreen;
        }

        /// <summary>
        /// Maps sixteen tooltip controls to resource keys whose numbering does not follow the
        /// controls' order, for example Tooltip10 uses CALLMAPPING_TOOLTIP_1. When reordering, keep
        /// each key paired with its button's tooltip rather than renumbering them.
        /// </summary>
        private void SetupLocalizedUI() 
        {
            Tooltip1.Content               = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_4");
            Tooltip2.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_3");
            Tooltip3.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_4");
            Tooltip4.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_2");
            Tooltip5.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_5");
            Tooltip6.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_6");
            Tooltip7.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_7");
            Tooltip8.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_8");
            Tooltip9.Content               = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_9");
            Tooltip10.Content              = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_1");
            Tooltip11.Content              = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_10");
            Tooltip12.Content              = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_11");
            Tooltip13.Content              = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_12");            
            Tooltip14.Content              = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_3");            
            Tooltip15.Content              = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_12");
            Tooltip16.Content              = LocalizationHelper.GetStringResource("CALLMAPPING_TOOLTIP_13");
            GaldeviaCCR.Text                  = LocalizationHelper.GetStringResource("PRODUCT_NAME");
        }

        /// <summary>
        /// The three dialogs are created together with the footer and reused for every click; the
        /// footer holds the only reference to each of them shown here.
        /// </summary>
        private readonly HistoricalSettings m_historicalSettings1 = new HistoricalSettings();
        private readonly DecodeCLI m_decodeCLI1 = new DecodeCLI();
        /// <summary>
        /// These two are set in Setup and read at click time, so an empty value falls back to the
        /// matching default constant.
        /// </summary>
        private string m_exitUrl;
        private string m_helpUrl;
        private readonly AnimationSettings m_animationSettings1 = new AnimationSettings();
        private const string GALDEVIA_LOGO_URL = "http://www.vendor.example";
        private const string DEFAULT_EXIT_URL = "http://localhost/CCRWebClient/Default.aspx";
        private const string DEFAULT_HELP_URL = "http://localhost/CCRWebClient/Help/en-US/help.htm?2011";

        #endregion
    }
}
