/*
 * A Telerik RadWindow dialog that edits the display settings of one queue statistics cell on a
 * wallboard. It offers a manual font size when the definition's manual layout mode is enabled, and
 * its own foreground and background colours when per-cell colour schemes are on. Setup must run
 * before ShowWindow, because it stores the definition manager and cell that every handler reads
 * and writes. Colour edits are written into the cell at once, between the manager's Lock and
 * Unlock, and then mark movable entries dirty and raise ColorSchemeChanged. The font size is
 * written only when the window closes, and then ManualFontSizeChanged is raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;
using Liquid;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class StatisticsSettings : RadWindow
    {
        #region Member Variables
        /// <summary>
        /// Its Lock/Unlock pair wraps every write to the cell, and its Definition supplies the
        /// default colours shown when the cell has no scheme of its own.
        /// </summary>
        private WallboardDefinitionManager m_definitionMgr;
        /// <summary>
        /// The cell being edited; null until Setup runs, so every handler depends on Setup having
        /// been called first.
        /// </summary>
        private QueueStatisticsCell m_statisticCell;

        #endregion


        #region .ctors
        public StatisticsSettings()
        {
            InitializeComponent();

            SetupLocalizedUI();

            ManualFontSize.Style = Application.Current.Resources["ConfigurationItem"] as Style;
        }
        #endregion

        #region StatisticsSettings Members

        /// <summary>
        /// Shows each section only when the definition allows it and fills its controls from the
        /// cell, falling back to definition-wide values where the cell has none.
        /// </summary>
        public void Setup(WallboardDefinitionManager definitionMgr, QueueStatisticsCell statistic, ViewSettings viewSettings)
        {
            m_definitionMgr = definitionMgr;
            m_statisticCell = statistic;

            string queueDisplayName = Queue.GetName(statistic.QueueId, statistic.QueueTitle);

            // The header becomes the localized title, the separator, a space and the queue name,
            // replacing the plain title set in SetupLocalizedUI.
            window.Header =  LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_4") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " " + queueDisplayName;

            if (definitionMgr.Definition.ManualLayoutMode != null && definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                ManualFontSize.Visibility = System.Windows.Visibility.Visible;

                // A stored size of 0 counts as unset, so the up-down keeps whatever value it
                // already has.
                if (m_statisticCell.ManualFontSize != null && m_statisticCell.ManualFontSize.Size != 0)
                    ManualModeFontSizeUpDown.Value = m_statisticCell.ManualFontSize.Size;
            }
            else
            {
                ManualFontSize.Visibility = System.Windows.Visibility.Collapsed;
            }

            if (true == definitionMgr.Definition.PerCellColorScheme)
            {
                ManualColorScheme.Visibility = System.Windows.Visibility.Visible;

                // The handler is detached while SelectedColor is assigned so that loading the
                // current colour is not treated as a user edit, which would create a scheme on the
                // cell and mark it dirty. Removing before adding also keeps a single subscription
                // when Setup runs again.
                this.RadColorPickerFore.SelectedColorChanged -= new EventHandler(RadColorPickerFore_SelectedColorChanged);
                if (null != m_statisticCell.ColourScheme)
                {
                    this.RadColorPickerFore.SelectedColor = m_statisticCell.ColourScheme.ForegroundColor;
                }
                else
                {
                    // Without a cell scheme the picker shows the inherited definition foreground.
                    this.RadColorPickerFore.SelectedColor = m_definitionMgr.Definition.ForegroundColor;
                }
                this.RadColorPickerFore.NoColorVisibility = System.Windows.Visibility.Collapsed;
                this.RadColorPickerFore.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7");
                this.RadColorPickerFore.StandardPaletteHeaderText = string.Empty;
                this.RadColorPickerFore.StandardPaletteItemsSource = ColorPalette.GetAdditionalStandardColours();
                this.RadColorPickerFore.SelectedColorChanged += new EventHandler(RadColorPickerFore_SelectedColorChanged);

                this.RadColorPickerBack.SelectedColorChanged -= new EventHandler(RadColorPickerBack_SelectedColorChanged);
                if (null != m_statisticCell.ColourScheme)
                {
                    this.RadColorPickerBack.SelectedColor = m_statisticCell.ColourScheme.BackgroundColor;
                }
                else
                {
                    // The inherited background is the start colour of the definition's background
                    // range.
                    this.RadColorPickerBack.SelectedColor = m_definitionMgr.Definition.BackgroundColorRange.StartColor;
                }
                this.RadColorPickerBack.NoColorVisibility = System.Windows.Visibility.Collapsed;
                this.RadColorPickerBack.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_8");
                this.RadColorPickerBack.StandardPaletteHeaderText = string.Empty;
                this.RadColorPickerBack.StandardPaletteItemsSource = ColorPalette.GetAdditionalStandardColours();
                this.RadColorPickerBack.SelectedColorChanged += new EventHandler(RadColorPickerBack_SelectedColorChanged);

                // Reset is only enabled when the cell has its own scheme to remove.
                this.ButtonClearColor.IsEnabled = (null != m_statisticCell.ColourScheme);
            }
            else
            {
                ManualColorScheme.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The "no settings" label appears only when both sections are hidden.
            if (ManualFontSize.Visibility == System.Windows.Visibility.Collapsed && ManualColorScheme.Visibility == System.Windows.Visibility.Collapsed)
                this.LabelNoSettings.Visibility = System.Windows.Visibility.Visible;
            else
                this.LabelNoSettings.Visibility = System.Windows.Visibility.Collapsed;
        }


        public void ShowWindow()
        {
            // Nothing happens while the shared DialogOpen flag is already set. This window sets
            // the flag here and clears it in window_Hidden.
            if (!DialogWindow.DialogOpen)
						{
							DialogWindow.DialogOpen = true;
							window.Show();
							// Removing the handler before adding it leaves exactly one
							// subscription across repeated shows.
							window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
							window.Closed += new EventHandler<WindowClosedEventArgs>(window_Hidden);
						}
        }

        public void Hide()
        {
					// Close only when the window is open. Closing raises Closed, so window_Hidden
					// commits any font size change.
					if (window.IsOpen) 
						window.Close();
        }

        public void CloseWindow()
        {
        }
        #endregion

        #region Event Handlers

        public event EventHandler ManualFontSizeChanged;
        public event EventHandler ColorSchemeChanged;

        private void RadColorPickerFore_SelectedColorChanged(object sender, EventArgs e)
        {
            // When the cell has no scheme, a new one is created and its background is seeded from
            // the definition, so only the foreground differs. For example, a first pick of red
            // gives red on the definition's background start colour.
            this.m_definitionMgr.Lock();
            if (null == m_statisticCell.ColourScheme)
            {
                m_statisticCell.ColourScheme = new ColourScheme();
                m_statisticCell.ColourScheme.BackgroundColor = this.m_definitionMgr.Definition.BackgroundColorRange.StartColor;
            }
            m_statisticCell.ColourScheme.ForegroundColor = this.RadColorPickerFore.SelectedColor;
            this.m_definitionMgr.Unlock();

            // The cell is marked dirty after Unlock. Reset becomes available because the cell now
            // has a scheme.
            this.m_definitionMgr.SetMovableEntriesDirty();
            this.ButtonClearColor.IsEnabled = true;

            RaiseColorSchemeChanged();
        }

        /// <summary>
        /// Mirrors the foreground handler, seeding a new scheme's foreground from the definition
        /// before the background colour is stored.
        /// </summary>
        private void RadColorPickerBack_SelectedColorChanged(object sender, EventArgs e)
        {
            this.m_definitionMgr.Lock();
            if (null == m_statisticCell.ColourScheme)
            {
                m_statisticCell.ColourScheme = new ColourScheme();
                m_statisticCell.ColourScheme.ForegroundColor = m_definitionMgr.Definition.ForegroundColor;
            }
            m_statisticCell.ColourScheme.BackgroundColor = this.RadColorPickerBack.SelectedColor;
            this.m_definitionMgr.Unlock();

            this.m_definitionMgr.SetMovableEntriesDirty();
            this.ButtonClearColor.IsEnabled = true;

            RaiseColorSchemeChanged();
        }

        /// <summary>
        /// Drops the cell's scheme so it inherits the definition colours again. It does nothing
        /// when there is no scheme.
        /// </summary>
        private void ButtonClearColor_Click(object sender, EventArgs e)
        {
            if (null != m_statisticCell.ColourScheme)
            {
                this.m_definitionMgr.Lock();
                this.m_statisticCell.ColourScheme = null;
                this.m_definitionMgr.Unlock();

                this.m_definitionMgr.SetMovableEntriesDirty();

                // The pickers are moved back to the definition defaults with their handlers
                // detached; otherwise these assignments would recreate the scheme that was just
                // removed.
                this.RadColorPickerFore.SelectedColorChanged -= new EventHandler(RadColorPickerFore_SelectedColorChanged);
                this.RadColorPickerFore.SelectedColor = m_definitionMgr.Definition.ForegroundColor;
                this.RadColorPickerFore.SelectedColorChanged += new EventHandler(RadColorPickerFore_SelectedColorChanged);

                this.RadColorPickerBack.SelectedColorChanged -= new EventHandler(RadColorPickerBack_SelectedColorChanged);
                this.RadColorPickerBack.SelectedColor = m_definitionMgr.Definition.BackgroundColorRange.StartColor;
                this.RadColorPickerBack.SelectedColorChanged += new EventHandler(RadColorPickerBack_SelectedColorChanged);

                this.ButtonClearColor.IsEnabled = false;

                RaiseColorSchemeChanged();
            }
        }



        /// <summary>
        /// Runs once per show, since the handler detaches itself. It clears the dialog flag and
        /// commits the font size.
        /// </summary>
        private void window_Hidden(object sender, WindowClosedEventArgs e)
        {
            window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);

            if (DialogWindow.DialogOpen)
							DialogWindow.DialogOpen = false;
						
            if (m_definitionMgr.Definition.ManualLayoutMode != null && m_definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                // A size is written only when the up-down has a value and the cell either has no
                // size or a different one. For example, stored 24 and shown 24 writes nothing,
                // while shown 30 writes 30.
                if (ManualModeFontSizeUpDown.Value != null && (this.m_statisticCell.ManualFontSize == null || ManualModeFontSizeUpDown.Value != this.m_statisticCell.ManualFontSize.Size))
                {
                    m_definitionMgr.Lock();
                    // A fresh FontStyle replaces the old one instead of changing the old one in
                    // place.
                    this.m_statisticCell.ManualFontSize = new Galdevia.SBCC.Wallboard.BusinessLogic.Entities.FontStyle();
                    // The cast truncates: a value of 18.7 is stored as 18.
                    this.m_statisticCell.ManualFontSize.Size = (int)(double)(ManualModeFontSizeUpDown.Value);
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();

                    RaiseManualFontSizeChanged();
                }
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the labels and a default header without a queue name; Setup later adds the name to
        /// the header.
        /// </summary>
        private void SetupLocalizedUI()
        {
          window.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_4");
          ManualFontSize.Text  = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_45"); 
          ManualColorScheme.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_52");
          LabelNoSettings.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_34"); 

          // Field labels end with the localized separator and a space, the same pattern as the
          // header.
          Label10.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_45") +  LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
          ManualModeFontSizeUpDown.CustomUnit = LocalizationHelper.GetStringResource("WALLBOARD_UNIT_2");
          LabelClearColor.Text = LocalizationHelper.GetStringResource("RESET");
          Label9.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
          Label8.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_8") +  LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Raised only after the new size is stored and the manager is marked dirty, and never when
        /// the size is unchanged.
        /// </summary>
        private void RaiseManualFontSizeChanged()
        {
            if (null != ManualFontSizeChanged)
                ManualFontSizeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Handlers are invoked synchronously on the calling thread, after the cell change is
        /// already in place.
        /// </summary>
        private void RaiseColorSchemeChanged()
        {
            if (null != ColorSchemeChanged)
                ColorSchemeChanged(this, EventArgs.Empty);
        }

        #endregion
    }
}
