using System;
using System.Windows;
using System.Windows.Controls;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using System.Text;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Web browser cell
    /// </summary>
    public partial class WebBrowserCellControl : UserControl, IMovableEntityCell
    {
        private const string DEFAULT_URL = "http://www.vendor.example";
        private const string RESOURCE_PATH_INVALID_URL = "/Galdevia.SBCC.Wallboard.Controls;component/html/invalidurl.htm";
        private const string INVALID_URL_TOKEN = "<#INVALID_URL_MESSAGE#>";   // do NOT localise, matches the token in the html resource above

        private readonly WallboardDefinitionManager m_definitionMgr;
        private readonly WebBrowserCell m_webBrowser;

        /// <summary>
        /// Initializes a new instance of the <see cref="WebBrowserCellControl"/> class.
        /// </summary>
        public WebBrowserCellControl(WallboardDefinitionManager definitionMgr, WebBrowserCell webBrowser)
        {
            m_webBrowser = webBrowser;
            m_definitionMgr = definitionMgr;

            // The entity and manager are assigned before InitializeComponent, and Render runs
            // after it, because Render reads the entity and uses the named XAML elements.
            InitializeComponent();

            SetupLocalizedUI();

            Render();

            // The watermark and style come from application resources; if a key is missing the
            // "as" cast gives null instead of throwing.
            URL.WatermarkTemplate = Application.Current.Resources["TextWatermark"] as DataTemplate;
            URL.Watermark = LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_4");
            URL.Style = Application.Current.Resources["TextStyleWebBrowserURL"] as Style;
        }

        #region IMovable Members

        /// <summary>
        /// the web browser cell entity shown by this control
        /// </summary>
        public WebBrowserCell WebBrowser
        {
            get { return m_webBrowser; }
        }

        #endregion

        #region IDragResizePanelItem Members

        /// <summary>
        /// number of rows this cell covers
        /// </summary>
        public int RowSpan
        {
            // A web browser cell always takes exactly one grid slot.
            get { return 1; }
        }

        /// <summary>
        /// number of columns this cell covers
        /// </summary>
        public int ColumnSpan
        {
            get { return 1; }
        }
        #endregion

        #region ICell Members

        /// <summary>
        /// returning null !
        /// </summary>
        public QueueStatisticCell Statistic
        {
            // This cell has no queue statistic, so callers must handle a null statistic.
            get { return null; }
        }

        /// <summary>
        /// <see cref="IMovableEntityCell.Highlighted"/>
        /// </summary>
        public bool Highlighted
        {
            get { return false; }
        }

        /// <summary>
        /// Update the statistic on the cell
        /// </summary>
        /// <param name="value">The value to update with</param>
        /// <param name="updated"></param>
        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
            // this method is not relevant for the web browser cell because the wwebbrowser cell doesn't 
            // contain a statistic
        }

        /// <summary>
        /// Refreshes the cell's look & feel based on page update interval and custom interval
        /// or alarm thresholds change.
        /// This is only to maintain back compatibility with the supervisor view.
        /// </summary>
        public void RefreshSupervisorViewSettings()
        {
            // do nothing			
        }

        /// <summary>
        /// refreshes the cell's look & feel based on the alarm settings
        /// </summary>
        public void RefreshAlarmSettings()
        {
            // not relevant to web browser cells
        }

        /// <summary>
        /// Refreshes the cell's look & feel based on the updated interval
        /// </summary>
        public void RefreshUpdateInterval()
        {
            // not relevant to web browser cells
        }

        /// <summary>
        /// Refreshes the cell's look & feel based on the per cell colours
        /// </summary>
        public void RefreshPerCellColours()
        {
            // not relevant to web browser cells
        }

        /// <summary>
        /// reset the manual override font size, both storage & UI
        /// </summary>
        public void ResetManualFontSize()
        {
            // do nothing
        }

        /// <summary>
        /// sets the manual override font size based on cell size
        /// </summary>
        public void SetManualFontSize()
        {
            // do nothing
        }

        public void NotifyResizing(bool resizing)
        {
            //nothing to do
        }

        public void NotifySuspend(bool suspend)
        {
            //nothing to do
        }

        /// <summary>
        /// resize the window
        /// </summary>
        /// <param name="size"></param>
        public void Resize(Size size)
        {
            //nothing to do
        }

        /// <summary>
        /// set the font family of the cell
        /// </summary>
        /// <param name="fontFamily"></param>
        public void SetFontFamily(System.Windows.Media.FontFamily fontFamily)
        {
            // do nothing
        }

        /// <summary>
        /// Minimise the cell (to show a hidden overlay).  The rect contains the overall
        /// area available for the cell.
        /// </summary>
        /// <param name="size"></param>
        public void Minimize(Size size)
        {
            // do nothing
        }

        /// <summary>
        /// Maximise the cell (to hide an overlay).  The rect contains the overall
        /// area available for the cell.
        /// </summary>
        /// <param name="size"></param>
        public void Maximize(Size size)
        {
            // do nothing
        }

        /// <summary>
        /// Restore the cell (to resume the cell when a maximised cell is closed).  The 
        /// rect contains the overall area available for the cell.
        /// </summary>
        /// <param name="size"></param>
        public void Restore(Size size)
        {
            // do nothing
        }

        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            // Every drop is accepted with no message, since the cell has nothing to validate.
            failureMessage = null;
            return true;
        }

        /// <summary>
        /// Before close (so it can ask before destroying something).
        /// </summary>
        /// <returns>The error message (or null if no message)</returns>
        public string BeforeClose()
        {
            // An empty string rather than null; nothing needs confirming before this cell closes.
            return string.Empty;
        }

        /// <summary>
        /// Called when closing, so can tidy up any event handlers
        /// </summary>
        public void Close(CloseReason reason)
        {
            // Lets the watermarked text box release its own handlers when the cell is closed.
            URL.Close();
        }

        #endregion

        #region IColoredElement Members

        /// <summary>
        /// Set the background and foreground to a specific brush set.
        /// </summary>
        /// <param name="brushSet"></param>
        public void SetColor(BrushSet brushSet)
        {
            // do nothing
        }
        #endregion


        private void URL_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter in the address box acts the same as the Go button.
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                SetURL();
            }
        }

        private void ButtonGo_Click(object sender, RoutedEventArgs e)
        {
            SetURL();
        }

        private void Render()
        {
            // A stored address is used only if it parses as a well-formed absolute URI; a missing,
            // empty or relative address falls back to the default page, so the browser always gets
            // an absolute Uri.
            if (m_webBrowser != null && !string.IsNullOrEmpty(m_webBrowser.URL) && Uri.IsWellFormedUriString(m_webBrowser.URL, UriKind.Absolute))
            {
                Browser1.SourceUrl = new Uri(m_webBrowser.URL, UriKind.Absolute);
                // The text box mirrors the address actually loaded, so a later Go or Enter
                // re-applies the same address.
                URL.Text = m_webBrowser.URL;
            }
            else
            {
                // default
                Browser1.SourceUrl = new Uri(DEFAULT_URL, UriKind.Absolute);
                URL.Text = DEFAULT_URL;
            }
        }

        private void SetURL()
        {
            // Empty text and a malformed address both lead to the same localized error page.
            if (!string.IsNullOrEmpty(URL.Text))
            {
                // Only absolute addresses are accepted, because a relative Uri would be resolved
                // against the application rather than the web.
                if (Uri.IsWellFormedUriString(URL.Text, UriKind.Absolute))
                {
                    // Clear any error page HTML before setting SourceUrl, so the placeholder shows
                    // the new address instead of the last invalid-address message.
                    Browser1.HtmlSource = string.Empty;
                    Browser1.SourceUrl = new Uri(URL.Text, UriKind.Absolute);
                    // The cell entity belongs to the wallboard definition, so the new address is
                    // written only while the manager's lock is held.
                    m_definitionMgr.Lock();
                    m_webBrowser.URL = URL.Text;
                    m_definitionMgr.Unlock();
                    // Marks the layout as changed so the new address is saved with the wallboard;
                    // this only happens for a well-formed absolute address, so a bad entry never
                    // replaces the stored one.
                    m_definitionMgr.SetMovableEntriesDirty();
                }
                else
                {
                    // invalid URL
                    ShowInvalidURLPage();
                }
            }
            else
            {
                // invalid URL
                ShowInvalidURLPage();
            }
        }

        private void ShowInvalidURLPage()
        {
            var resource = new Uri(RESOURCE_PATH_INVALID_URL, UriKind.Relative);
            var stream = Application.GetResourceStream(resource);
            // If the error page resource cannot be found, nothing changes and the browser keeps
            // showing whatever it last loaded.
            if (stream != null && stream.Stream != null)
            {
                var buffer = new byte[stream.Stream.Length];
                // A single Read is not guaranteed to fill the buffer; the length check below skips
                // the error page instead of showing a truncated one.
                int read = stream.Stream.Read(buffer, 0, buffer.Length);

                if (read == buffer.Length)
                {
                    // The resource is decoded as UTF-8, and the token is replaced with the
                    // localized message at display time, so the HTML file stays language neutral.
                    var html = Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                    html = html.Replace(INVALID_URL_TOKEN, LocalizationHelper.GetStringResource("WALLBOARD_ERROR_8"));

                    // SourceUrl is cleared first so the placeholder renders the HTML string below
                    // instead of the last loaded page.
                    Browser1.SourceUrl = null;
                    Browser1.HtmlSource = html;
                }
            }
        }
        /// <summary>
        /// Set all the UI elements to show the localized strings
        /// </summary>
        private void SetupLocalizedUI()
        {
            // The separator and trailing space are appended here so the label reads as "label,
            // separator, space" before the address box.
            this.LabelAddress.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_35") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            this.LabelGo.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_36");
        }
    }
}
