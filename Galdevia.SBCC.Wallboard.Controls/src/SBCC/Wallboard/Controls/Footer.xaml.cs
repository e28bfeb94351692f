/*
 * A footer bar for a Silverlight wallboard page that shows the product name with the running
 * assembly's version, plus buttons for full screen, saving, help, bookmarking, logging off and
 * animation settings. The host calls Setup once with the definition manager and the URLs. Setup
 * localizes the text, styles the text and buttons from the definition's background and footer
 * settings, and shows only the buttons whose URL or id was supplied. SetupBackground, SetupSave
 * and EnableLogoff then adjust the buttons later, and Close detaches the relay that passes the
 * animation window's interval changes out through UpdateIntervalChanged.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using System.Reflection;
using Telerik.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class Footer : UserControl
    {
        #region Constants
        /// <summary>
        /// Fallback target for Logoff_Click when Setup was given no logoff URL.
        /// </summary>
        private const string DEFAULT_LOGOFF_URL = "http://localhost/CCRWebClient/Authenticated/Logoff.aspx";
        /// <summary>
        /// Fallback target for Help_Click when Setup was given no help URL.
        /// </summary>
        private const string DEFAULT_HELP_URL = "http://localhost/CCRWebClient/Help/en-US/help.htm?2012";
        private const string GALDEVIA_LOGO_URL = "http://www.vendor.example";
        #endregion

        #region Private Fields
        /// <summary>
        /// The FullScreen button's template as it was when Setup began, kept so SetupBackground can
        /// put the normal look back after the clear template has been applied.
        /// </summary>
        private ControlTemplate m_standardButtonTemplate;
        /// <summary>
        /// One settings window for the footer's whole life. Animation_Click opens it, and its
        /// interval event is relayed through UpdateIntervalChanged.
        /// </summary>
        private readonly AnimationSettings m_animationSettings1 = new AnimationSettings();
        private WallboardDefinitionManager m_definitionMgr;
        private string m_logoffUrl;
        private string m_helpUrl;
        private string m_uniqueID;
        /// <summary>
        /// Prefix joined directly with m_uniqueID to form the bookmarked address.
        /// </summary>
        private string m_bookmarkUrl;
        private string m_wallboardName;
        #endregion

        #region Event Definitions
        /// <summary>
        /// Raised with this footer as sender whenever the animation settings window reports a
        /// changed update interval.
        /// </summary>
        public event EventHandler UpdateIntervalChanged;
        #endregion

        #region Constructor
        public Footer()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods

        public void Setup(WallboardDefinitionManager definitionMgr, string wallboardName, string logoffUrl, string helpUrl, string uniqueID, string bookmarkUrl)
        {
            // Initial setup
            SetupLocalizedUI();

            // SetupBackground and the click handlers read these fields, so Setup must run before
            // them.
            m_definitionMgr = definitionMgr;
            m_logoffUrl = logoffUrl;
            m_helpUrl = helpUrl;
            m_uniqueID = uniqueID;
            m_bookmarkUrl = bookmarkUrl;
            m_wallboardName = wallboardName;

            // Set the style from App.xaml in resources for GaldeviaCCR and WallboardName
            this.GaldeviaCCR.Style = Application.Current.Resources["TextStyleProductName"] as Style;
            this.WallboardName.Style = this.GaldeviaCCR.Style;

            // Add a Drop Shadow Effect to the GaldeviaCCR and WallboardName text box from App.xaml in resources
            GaldeviaCCR.Effect = Application.Current.Resources["DropShadowSmall"] as Effect;
            WallboardName.Effect = Application.Current.Resources["DropShadowSmall"] as Effect;

            // Wallboard Name
            if (!String.IsNullOrEmpty(wallboardName))
                WallboardName.Text = wallboardName;
            else
                WallboardName.Visibility = Visibility.Collapsed;

            // Change the style of the buttons according to background
            m_standardButtonTemplate = FullScreen.Template;
            // The clear button template is used only when the background has an image URL or image
            // name and the definition has no footer bar of its own; otherwise the buttons keep
            // their standard template.
            if (m_definitionMgr.Definition.Background != null)
            {
                if ((!String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageURL)) || (!String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageName)))
                {
                    if (m_definitionMgr.Definition.FooterBar == null)
                    {
                        FullScreen.Template = Application.Current.Resources["ClearButtonControlTemplate1"] as ControlTemplate;
                        Save.Template = FullScreen.Template;
                        Help.Template = FullScreen.Template;
                        Bookmark.Template = FullScreen.Template;
                        Logoff.Template = FullScreen.Template;
                        Animation.Template = FullScreen.Template;
                    }
                }
            }

            // Set the Galdevia Logo button's template to the  Clear Template
            GaldeviaLogo.Template = Application.Current.Resources["ClearButtonControlTemplate1"] as ControlTemplate;

            // Footer bar background color
            if (m_definitionMgr.Definition.FooterBar != null)
                LayoutRoot.Background = new SolidColorBrush(m_definitionMgr.Definition.FooterBar.BackgroundColor);

            // Appends the running assembly's version to the product name that SetupLocalizedUI
            // just set, which is why the localization call comes first.
            string assem = Assembly.GetExecutingAssembly().FullName;
            if (!String.IsNullOrEmpty(assem))
            {
                AssemblyName assemName = new AssemblyName(assem);

                int ctr = 1;
                string[] strArr = assemName.Version.ToString().Split('.');
                string strVersion = string.Empty;
                foreach (String str in strArr)
                {
                    if (str.Trim() != "")
                    {
                        // The last part is found by position, so ctr advances for every part,
                        // including blank ones.
                        if (strArr.Length == ctr) // this is the last iteration
                        {
                            strVersion = strVersion + ".0";
                            strVersion = strVersion + " " + LocalizationHelper.GetStringResource("BUILD") + " " + str;
                        }
                        else
                        {
                            if (strVersion == string.Empty)
                                strVersion = str;
                            else
                                strVersion = strVersion + "." + str;
                        }
                    }
                    ctr++;
                }

                this.GaldeviaCCR.Text += " " + strVersion;
            }

            if (!String.IsNullOrEmpty(m_logoffUrl))
                Logoff.Visibility = Visibility.Visible;

            if (!String.IsNullOrEmpty(m_helpUrl))
                Help.Visibility = Visibility.Visible;

            if (!String.IsNullOrEmpty(m_uniqueID))
            {
                Bookmark.Visibility = Visibility.Visible;

                // bookmark is available only on IE and Firefox
                string browser = HtmlPage.BrowserInformation.UserAgent.ToLower();
                // The user agent is lower-cased, so the checks match regardless of case.
                if (browser.Contains("msie") || browser.Contains("firefox"))
                    Bookmark.IsEnabled = true;
                else
                    Bookmark.IsEnabled = false;
            }
            // Removing before adding keeps a single subscription if Setup is called more than
            // once.
            m_animationSettings1.UpdateIntervalChanged -= AnimationSettings_UpdateIntervalChanged;
            m_animationSettings1.UpdateIntervalChanged += AnimationSettings_UpdateIntervalChanged;
        }

        /// <summary>
        /// Needs Setup to have run first, because it reads m_definitionMgr and
        /// m_standardButtonTemplate from Setup instead of using its argument. It returns early
        /// after applying the clear template; in every other case it restores the standard
        /// template.
        /// </summary>
        public void SetupBackground(WallboardDefinitionManager definitionMgr)
        {
            if (m_definitionMgr.Definition.Background != null)
            {
                if ((!String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageURL)) || (!String.IsNullOrEmpty(m_definitionMgr.Definition.Background.ImageName)))
                {
                    if (m_definitionMgr.Definition.FooterBar == null)
                    {
                        FullScreen.Template = Application.Current.Resources["ClearButtonControlTemplate1"] as ControlTemplate;
                        Save.Template = FullScreen.Template;
                        Help.Template = FullScreen.Template;
                        Bookmark.Template = FullScreen.Template;
                        Logoff.Template = FullScreen.Template;
                        Animation.Template = FullScreen.Template;
                        return;
                    }
                }
            }
            FullScreen.Template = m_standardButtonTemplate;
            Save.Template = m_standardButtonTemplate;
            Help.Template = m_standardButtonTemplate;
            Bookmark.Template = m_standardButtonTemplate;
            Logoff.Template = m_standardButtonTemplate;
            Animation.Template = m_standardButtonTemplate;
        }

        public void SetupSave(bool enabled)
        {
            Save.IsEnabled = enabled;
        }

        /// <summary>
        /// Logoff, Help and Bookmark are switched together. Bookmark becomes enabled only when
        /// enabled is true and the browser is Internet Explorer or Firefox.
        /// </summary>
        public void EnableLogoff(bool enabled)
        {
            Logoff.IsEnabled = enabled;
            Help.IsEnabled = enabled;
            if (enabled)
            {
                // bookmark is available only on IE and Firefox
                string browser = HtmlPage.BrowserInformation.UserAgent.ToLower();
                if (browser.Contains("msie") || browser.Contains("firefox"))
                    Bookmark.IsEnabled = true;
                else
                    Bookmark.IsEnabled = false;
            }
            else
                Bookmark.IsEnabled = false;
        }

        public void Close()
        {
            // Undoes the subscription made in Setup, so the footer stops raising
            // UpdateIntervalChanged.
            m_animationSettings1.UpdateIntervalChanged -= AnimationSettings_UpdateIntervalChanged;
        }

        #endregion

        #region Button Events
        private void FullScreen_Click(object sender, RoutedEventArgs e)
        {
            // Silverlight only allows entering full screen from a user-initiated event such as
            // this click.
            ToggleFullScreen();
        }

        private void Animation_Click(object sender, RoutedEventArgs e)
        {
            m_animationSettings1.ShowWindow();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Closes every open Telerik window, including the animation settings window, before
            // saving.
            RadWindowManager.Current.CloseAllWindows();
            KeepAliveManager.Save();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Help opens in a new window, while logoff replaces the current page.
            if (!String.IsNullOrEmpty(m_helpUrl))
                HtmlPage.Window.Navigate(new Uri(m_helpUrl, UriKind.Absolute), "_blank");
            else
                HtmlPage.Window.Navigate(new Uri(DEFAULT_HELP_URL, UriKind.Absolute), "_blank");
        }

        private void Bookmark_Click(object sender, RoutedEventArgs e)
        {
            string msg = LocalizationHelper.GetStringResource("WARNING_MESSAGE_30");

            // Each value put into the script passes through EscapeScriptString so that quotes or
            // line breaks cannot end the JavaScript string literals. The script tries
            // window.sidebar.addPanel, then window.external.AddFavorite when document.all exists,
            // and otherwise shows the localized warning.
            string script = @"
                                        var bookmarkurl='" + EscapeScriptString(m_bookmarkUrl + m_uniqueID) + @"';
                                        var bookmarktitle='" + EscapeScriptString(LocalizationHelper.GetStringResource("WALLBOARD_BOOKMARK_1")) + @" - " + EscapeScriptString(m_wallboardName) + @"';  
                                        if (window.sidebar)
                                            window.sidebar.addPanel(bookmarktitle, bookmarkurl, '');
                                        else if (document.all)
                                            window.external.AddFavorite(bookmarkurl,bookmarktitle);
                                        else
                                            alert('" + EscapeScriptString(msg) + @"');                                        
                                    ";
                                    
            // First make sure the page isn't just loaded.
            if (!String.IsNullOrEmpty(m_uniqueID))
                HtmlPage.Window.Eval(script);
        }

        private void GaldeviaLogo_Click(object sender, RoutedEventArgs e)
        {
            // When the browser blocks pop-ups, the click does nothing.
            if (HtmlPage.IsPopupWindowAllowed)
                HtmlPage.PopupWindow(new Uri(GALDEVIA_LOGO_URL, UriKind.Absolute), "_blank", null);
        }

        private void Logoff_Click(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(m_logoffUrl))
                HtmlPage.Window.Navigate(new Uri(m_logoffUrl, UriKind.Absolute), "_self");
            else
                HtmlPage.Window.Navigate(new Uri(DEFAULT_LOGOFF_URL, UriKind.Absolute), "_self");
        }
        #endregion

        #region Auto Update

        /// <summary>
        /// Relays the settings window's event instead of exposing that window to the host.
        /// </summary>
        private void AnimationSettings_UpdateIntervalChanged(object sender, EventArgs e)
        {
            RaiseUpdateIntervalChanged();
        }

        #endregion

        #region Private Methods

        private void RaiseUpdateIntervalChanged()
        {
            // The null check skips raising the event when no handler is attached.
            if (UpdateIntervalChanged != null)
                UpdateIntervalChanged(this, EventArgs.Empty);
        }

        private static void ToggleFullScreen()
        {
            // Flips the plug-in between full screen and windowed mode, so each click reverses the
            // previous one.
            Application.Current.Host.Content.IsFullScreen = !Application.Current.Host.Content.IsFullScreen;
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted JavaScript string literal, returning an
        /// empty string for null or empty input.
        /// </summary>
        private static string EscapeScriptString(string value)
        {
            if (String.IsNullOrEmpty(value))
                return string.Empty;

            // Backslashes are doubled first so that the backslashes added by the later
            // replacements are not doubled again. The angle brackets become \x3C and \x3E so the
            // value cannot form HTML tags.
            return value.Replace("\\", "\\\\")
                        .Replace("'", "\\'")
                        .Replace("\"", "\\\"")
                        .Replace("\r", "\\r")
                        .Replace("\n", "\\n")
                        .Replace("<", "\\x3C")
                        .Replace(">", "\\x3E");
        }

        private void SetupLocalizedUI()
        {
            this.Tooltip2.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_2");
            this.Tooltip3.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_3");
            this.Tooltip4.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_4");
            this.Tooltip1.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_12");            
            this.Tooltip5.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_13");
            this.Tooltip6.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_14");
            this.Tooltip7.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_15");
            // Resets the product name text, so Setup appends the version string to a fresh value
            // each time it runs.
            this.GaldeviaCCR.Text = LocalizationHelper.GetStringResource("PRODUCT_NAME");
        }
                
        #endregion
    }
}
