/*
 * Edits one queue statistic graph cell in a dialog: its time frame, its sample rate, the plot
 * point count derived from them, its call scope and, optionally, its own colours. Setup must run
 * before ShowWindow, because it stores the definition manager and the cell, loads the pickers from
 * seconds and applies the range rules in SetValidTimeRanges. The commit, focus and mouse-wheel
 * handlers apply those rules again after each change. Time and scope values are reported only when
 * the window closes, through GraphCellSettingsChanged. Colour edits are written straight into the
 * cell under the manager's lock and raise ColorSchemeChanged at once.
 */
namespace Galdevia.SBCC.Wallboard.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;
    using Galdevia.SBCC.Wallboard.BusinessLogic;
    using Telerik.Windows.Controls.ColorPicker;
    using System.Windows.Browser;
    using Galdevia.SBCC.Foundation;
    using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
    using System.Globalization;
    using System.Windows.Input;

    public partial class GraphCellSettings : RadWindow
    {
        /// <summary>
        /// Payload of GraphCellSettingsChanged; every value is fixed at construction, and the times
        /// are whole seconds.
        /// </summary>
        public class GraphCellSettingsEventsArg : EventArgs
        {
            readonly int m_plotPoints;
            readonly int m_sampleRate;
            readonly int m_timeFrame;
            readonly bool m_internalScope;
            readonly bool m_externalScope;

            /// <summary>
            /// The parameter order is time frame, sample rate, plot points, which differs from the
            /// field order; window_Hidden passes its arguments in this order.
            /// </summary>
            public GraphCellSettingsEventsArg(int timeFrame, int sampleRate, int plotPoints, bool internalScope, bool externalScope)
            {
                m_timeFrame = timeFrame;
                m_sampleRate = sampleRate;
                m_plotPoints = plotPoints;
                m_internalScope = internalScope;
                m_externalScope = externalScope;
            }
            public int TimeFrame { get { return m_timeFrame; } }
            public int SampleRate { get { return m_sampleRate; } }
            public int PlotPoints { get { return m_plotPoints; } }
            public bool InternalScope { get { return m_internalScope; } }
            public bool ExternalScope { get { return m_externalScope; } }
        }
        public delegate void GraphCellSettingsEventHandler(object sender, GraphCellSettingsEventsArg e);
        /// <summary>
        /// Raised only from window_Hidden, after the close, and only with values that passed the
        /// sample-rate check.
        /// </summary>
        public event GraphCellSettingsEventHandler GraphCellSettingsChanged;
        /// <summary>
        /// Raised at once on every colour pick or reset, with no payload; listeners read the cell's
        /// ColourScheme themselves.
        /// </summary>
        public event EventHandler ColorSchemeChanged;

        private const int SECONDS_IN_MINUTE = 60; // convenient to have here for clarity purposes!
        private WallboardDefinitionManager m_definitionMgr;
        private QueueStatisticCell m_graphCell;
        /// <summary>
        /// Cap on plot points; SetValidTimeRanges uses it to bound the time frame from above and
        /// the sample rate from below.
        /// </summary>
        private int m_maximumPoints;

        public GraphCellSettings()
        {
            InitializeComponent();
            // Both section headers share the same application style resource.
            Scope.Style = Application.Current.Resources["ConfigurationItem"] as Style;
            TimeFrame.Style = Scope.Style;
        }

        /// <summary>
        /// timeFrame and sampleRate arrive in seconds; statistic is kept, and the colour handlers
        /// later edit it in place.
        /// </summary>
        public void Setup(WallboardDefinitionManager definitionMgr, double timeFrame, double sampleRate, int maximumPoints, Galdevia.SBCC.Wallboard.BusinessLogic.Entities.QueueStatisticCell statistic, CultureInfo culture)
        {
            m_definitionMgr = definitionMgr;
            m_graphCell = statistic;

            // build up title text
            window.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_6") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            // The queue title is used only when it is set and both ids are valid; otherwise the
            // header is built as queue name, " / ", statistic name from the ids.
            if (!string.IsNullOrEmpty(statistic.QueueTitle) &&
                statistic.QueueId > -1 &&
                statistic.StatisticId > 0)
            {
                window.Header += Queue.GetName(statistic.QueueTitle);
            }
            else
            {
                window.Header += Queue.GetName(statistic.QueueId, string.Empty) + " / " + Statistic.GetName(statistic.StatisticId, string.Empty);
            }

            // A specific culture is cut at its first hyphen to give a neutral one, e.g. a culture
            // named "en-GB" becomes "en".
            if (!culture.IsNeutralCulture)
            {
                string cultureString = culture.Name.Substring(0, culture.Name.IndexOf("-"));
                culture = new CultureInfo(cultureString);
            }
            TimePickerTimeFrame.Culture = culture;
            TimePickerSampleRate.Culture = culture;
            TimePickerTimeFrame.Format = new CustomTimeFormat("HH:mm:ss");
            TimePickerSampleRate.Format = new CustomTimeFormat("HH:mm:ss");

            // Each duration is held as a DateTime whose ticks equal the span, so 900 seconds
            // becomes 00:15:00 on the first day; reading TimeOfDay later gives the span back, but
            // only for spans under 24 hours.
            TimeSpan totalSeconds = TimeSpan.FromSeconds(timeFrame);
            TimeSpan samplePoints = TimeSpan.FromSeconds(sampleRate);
            TimePickerTimeFrame.Value = new DateTime(totalSeconds.Ticks);
            TimePickerSampleRate.Value = new DateTime(samplePoints.Ticks);

            // Must be set before SetValidTimeRanges runs, which multiplies and divides by it.
            m_maximumPoints = maximumPoints;
            // The sample rate picker steps by the statistic update interval; the same value later
            // serves as the smallest sample rate and as the rounding step.
            TimePickerSampleRate.PopupSecondsInterval = StatisticUpdateManager.UpdateIntervalSeconds;

            // Clamping runs first, so the plot count shown matches the adjusted values; e.g. 600 s
            // over 30 s shows 20.
            SetValidTimeRanges();
            int plotPoints = (int)Math.Round(TimePickerTimeFrame.Value.Value.TimeOfDay.TotalSeconds / TimePickerSampleRate.Value.Value.TimeOfDay.TotalSeconds);
            PlotPoints.Text = plotPoints.ToString("F0");

            // The scope checkboxes are visible only for statistics with scope, yet they are still
            // filled below in either case.
            if (Statistic.HasScope(statistic.StatisticId))
            {
                Scope.Visibility = Visibility.Visible;
            }
            else
            {
                Scope.Visibility = Visibility.Collapsed;
            }

            // UNKNOWN leaves both boxes clear and ALL ticks both; any other value throws
            // WallboardException and ends Setup before the colours are set up.
            switch (statistic.CallScope)
            {
                case CallScope.UNKNOWN:
                    CheckBoxInternal.IsChecked = false;
                    CheckBoxExternal.IsChecked = false;
                    break;
                case CallScope.INTERNAL:
                    CheckBoxInternal.IsChecked = true;
                    CheckBoxExternal.IsChecked = false;
                    break;
                case CallScope.EXTERNAL:
                    CheckBoxInternal.IsChecked = false;
                    CheckBoxExternal.IsChecked = true;
                    break;
                case CallScope.ALL:
                    CheckBoxInternal.IsChecked = true;
                    CheckBoxExternal.IsChecked = true;
                    break;
                default:
                    throw new WallboardException("Invalid call scope specified");
            }

            //////////////
            // setup colors
            /////////////
            if (definitionMgr.Definition.PerCellColorScheme == true)
            {
                // The colour section appears only when the definition allows per-cell colours;
                // otherwise the pickers keep no handlers from here.
                ManualColorScheme.Visibility = Visibility.Visible;

                // The handler is detached while the start colour is loaded, so that preloading
                // neither creates a ColourScheme on the cell nor raises ColorSchemeChanged; it is
                // attached again below.
                RadColorPickerFore.SelectedColorChanged -= RadColorPickerFore_SelectedColorChanged;
                if (m_graphCell.ColourScheme != null)
                {
                    RadColorPickerFore.SelectedColor = m_graphCell.ColourScheme.ForegroundColor;
                }
                else
                {
                    // With no cell scheme, the picker shows the definition's foreground, the same
                    // value ButtonClearColor restores.
                    RadColorPickerFore.SelectedColor = m_definitionMgr.Definition.ForegroundColor;
                }
                RadColorPickerFore.NoColorVisibility = Visibility.Collapsed;
                RadColorPickerFore.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7");
                RadColorPickerFore.StandardPaletteHeaderText = string.Empty; //remove "standard colours" header
                RadColorPickerFore.StandardPaletteItemsSource = Galdevia.SBCC.Wallboard.BusinessLogic.ColorPalette.GetAdditionalStandardColours();
                RadColorPickerFore.SelectedColorChanged += RadColorPickerFore_SelectedColorChanged;

                RadColorPickerBack.SelectedColorChanged -= RadColorPickerBack_SelectedColorChanged;
                if (m_graphCell.ColourScheme != null)
                {
                    RadColorPickerBack.SelectedColor = m_graphCell.ColourScheme.BackgroundColor;
                }
                else
                {
                    // The background default is the start colour of the definition's background
                    // range, matching what the reset writes back.
                    RadColorPickerBack.SelectedColor = m_definitionMgr.Definition.BackgroundColorRange.StartColor;
                }
                RadColorPickerBack.NoColorVisibility = Visibility.Collapsed;
                RadColorPickerBack.MainPaletteHeaderText = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_8");
                RadColorPickerBack.StandardPaletteHeaderText = string.Empty; //remove "standard colours" header
                RadColorPickerBack.StandardPaletteItemsSource = Galdevia.SBCC.Wallboard.BusinessLogic.ColorPalette.GetAdditionalStandardColours();
                RadColorPickerBack.SelectedColorChanged += RadColorPickerBack_SelectedColorChanged;

                // Reset is available only while the cell holds its own scheme.
                ButtonClearColor.IsEnabled = m_graphCell.ColourScheme != null ? true : false;
            }
            else
            {
                ManualColorScheme.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Does nothing while DialogWindow.DialogOpen is set. The Closed handler is removed before
        /// it is added, so repeated calls leave at most one subscription.
        /// </summary>
        public void ShowWindow()
        {
            if (false == DialogWindow.DialogOpen)
            {
                SetupLocalizedUI();
                DialogWindow.DialogOpen = true;
                window.Show();
                window.Closed -= window_Hidden;
                window.Closed += window_Hidden;
            }
        }

        /// <summary>
        /// Closing fires window_Hidden, which is where the settings get reported; an already closed
        /// window is left alone.
        /// </summary>
        public void Hide()
        {
            if (true == window.IsOpen)
            {
                window.Close();
            }
        }

        public void CloseWindow()
        {
            
        }

        /// <summary>
        /// Unsubscribes, clears the shared open flag, then validates and raises
        /// GraphCellSettingsChanged. If any value is missing or fails the check, nothing is raised
        /// and the time and scope edits are dropped.
        /// </summary>
        void window_Hidden(object sender, WindowClosedEventArgs e)
        {
            window.Closed -= window_Hidden;

            if (DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = false;
            }

            if (TimePickerTimeFrame.Value.HasValue && TimePickerSampleRate.Value.HasValue &&
                CheckBoxInternal.IsChecked.HasValue && CheckBoxExternal.IsChecked.HasValue)
            {
                TimeSpan timePeriod = TimePickerTimeFrame.Value.Value.TimeOfDay;
                TimeSpan sampleRate = TimePickerSampleRate.Value.Value.TimeOfDay;

                // Same rule as the commit handlers: the sample rate may be at most time frame /
                // UpdateIntervalSeconds, e.g. 600 s with a 5 s interval allows up to 120 s.
                if (timePeriod.TotalSeconds > 0 && sampleRate.TotalSeconds > 0 &&
                    sampleRate.TotalSeconds <= (timePeriod.TotalSeconds / StatisticUpdateManager.UpdateIntervalSeconds))
                {
                    // Seconds are floored and the plot count is rounded: 600 / 45 = 13.33 gives
                    // 13.
                    GraphCellSettingsEventsArg eventArgs = new GraphCellSettingsEventsArg(
                        (int)Math.Floor(timePeriod.TotalSeconds),
                        (int)Math.Floor(sampleRate.TotalSeconds),
                        (int)Math.Round(timePeriod.TotalSeconds / sampleRate.TotalSeconds),
                        CheckBoxInternal.IsChecked.Value,
                        CheckBoxExternal.IsChecked.Value);
                    RaiseGraphCellSettingsEvents(eventArgs);
                }
            }
        }

        /// <summary>
        /// Clamps both pickers, then refreshes the plot count; it is blanked when either time is
        /// zero or the sample rate breaks the rule. TimePickerSampleRate_Commit repeats this logic,
        /// so the two must change together.
        /// </summary>
        private void TimePickerTimeFrame_Commit(object sender, RoutedEventArgs e)
        {
            SetValidTimeRanges();

            if (TimePickerTimeFrame.Value.HasValue && TimePickerSampleRate.Value.HasValue)
            {
                TimeSpan timePeriodSeconds = TimePickerTimeFrame.Value.Value.TimeOfDay;
                TimeSpan sampleRateSeconds = TimePickerSampleRate.Value.Value.TimeOfDay;
                if (timePeriodSeconds.TotalSeconds > 0 && sampleRateSeconds.TotalSeconds > 0)
                {
                    if (sampleRateSeconds.TotalSeconds <= (timePeriodSeconds.TotalSeconds / StatisticUpdateManager.UpdateIntervalSeconds))
                    {
                        int plotPoints = (int)Math.Round(timePeriodSeconds.TotalSeconds / sampleRateSeconds.TotalSeconds);
                        PlotPoints.Text = plotPoints.ToString("F0");
                    }
                    else
                    {
                        PlotPoints.Text = "";
                    }
                }
                else
                {
                    PlotPoints.Text = "";
                }
            }
        }

        /// <summary>
        /// Mirror of TimePickerTimeFrame_Commit; the mouse-wheel handler also calls it directly.
        /// </summary>
        private void TimePickerSampleRate_Commit(object sender, RoutedEventArgs e)
        {
            SetValidTimeRanges();

            if (TimePickerTimeFrame.Value.HasValue && TimePickerSampleRate.Value.HasValue)
            {
                TimeSpan timePeriodSeconds = TimePickerTimeFrame.Value.Value.TimeOfDay;
                TimeSpan sampleRateSeconds = TimePickerSampleRate.Value.Value.TimeOfDay;
                if (timePeriodSeconds.TotalSeconds > 0 && sampleRateSeconds.TotalSeconds > 0)
                {
                    if (sampleRateSeconds.TotalSeconds <= (timePeriodSeconds.TotalSeconds / StatisticUpdateManager.UpdateIntervalSeconds))
                    {
                        int plotPoints = (int)Math.Round(timePeriodSeconds.TotalSeconds / sampleRateSeconds.TotalSeconds);
                        PlotPoints.Text = plotPoints.ToString("F0");
                    }
                    else
                    {
                        PlotPoints.Text = "";
                    }
                }
                else
                {
                    PlotPoints.Text = "";
                }
            }
        }

        /// <summary>
        /// Applies the ranges again on focus, so Minimum and Maximum reflect the other picker's
        /// current value before editing.
        /// </summary>
        private void TimePickerTimeFrame_GotFocus(object sender, RoutedEventArgs e)
        {
            SetValidTimeRanges();
        }

        private void TimePickerSampleRate_GotFocus(object sender, RoutedEventArgs e)
        {
            SetValidTimeRanges();
        }

        /// <summary>
        /// Each notch moves the sample rate by PopupSecondsInterval. If that step crosses into
        /// another minute, PopupMinutesInterval − 1 further minutes are added in the same
        /// direction. With 5 s and 2 min intervals, 00:01:55 up becomes 00:02:00 and then 00:03:00.
        /// </summary>
        private void TimePickerSampleRate_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Any exception, such as the ArgumentOutOfRangeException that DateTime throws when a
            // step goes below its minimum, is swallowed, so that notch is ignored.
            try
            {
                if (TimePickerSampleRate.Value.HasValue)
                {
                    DateTime sampleRate;
                    if (e.Delta > 0)
                    {
                        sampleRate = TimePickerSampleRate.Value.Value.AddSeconds(TimePickerSampleRate.PopupSecondsInterval);
                    }
                    else
                    {
                        sampleRate = TimePickerSampleRate.Value.Value.AddSeconds(-TimePickerSampleRate.PopupSecondsInterval);
                    }
                    if (sampleRate.Minute > TimePickerSampleRate.Value.Value.Minute)
                        sampleRate = sampleRate.AddMinutes(TimePickerSampleRate.PopupMinutesInterval - 1);
                    else if (sampleRate.Minute < TimePickerSampleRate.Value.Value.Minute)
                        sampleRate = sampleRate.AddMinutes(-(TimePickerSampleRate.PopupMinutesInterval - 1));

                    TimePickerSampleRate.Value = sampleRate;
                    // Calls the commit handler directly with null arguments to clamp and refresh
                    // the count; the handler never reads them.
                    TimePickerSampleRate_Commit(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each notch moves the time frame by whole PopupMinutesInterval minutes, the same
        /// granularity SetValidTimeRanges enforces.
        /// </summary>
        private void TimePickerTimeFrame_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            try
            {
                if (TimePickerTimeFrame.Value.HasValue)
                {
                   if (e.Delta > 0)
                    {
                        TimePickerTimeFrame.Value = TimePickerTimeFrame.Value.Value.AddMinutes(TimePickerTimeFrame.PopupMinutesInterval);
                    }
                    else
                    {
                        TimePickerTimeFrame.Value = TimePickerTimeFrame.Value.Value.AddMinutes(-TimePickerTimeFrame.PopupMinutesInterval);
                    }
                    TimePickerTimeFrame_Commit(null, null);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On the first edit a ColourScheme is created, with its background seeded from the
        /// definition so the cell keeps its look. The change is made between Lock and Unlock;
        /// movable entries are then marked dirty and reset is enabled.
        /// </summary>
        private void RadColorPickerFore_SelectedColorChanged(object sender, EventArgs e)
        {
            m_definitionMgr.Lock();
            if (m_graphCell.ColourScheme == null)
            {
                m_graphCell.ColourScheme = new ColourScheme();
                m_graphCell.ColourScheme.BackgroundColor = m_definitionMgr.Definition.BackgroundColorRange.StartColor;
            }
            // update screen
            m_graphCell.ColourScheme.ForegroundColor = RadColorPickerFore.SelectedColor;
            m_definitionMgr.Unlock();

            m_definitionMgr.SetMovableEntriesDirty();
            ButtonClearColor.IsEnabled = true;

            RaiseColorSchemeChanged();
        }

        /// <summary>
        /// Mirror of the foreground handler: a new scheme takes the definition's foreground, and
        /// only the background comes from the picker.
        /// </summary>
        private void RadColorPickerBack_SelectedColorChanged(object sender, EventArgs e)
        {
            m_definitionMgr.Lock();
            if (m_graphCell.ColourScheme == null)
            {
                m_graphCell.ColourScheme = new ColourScheme();
                m_graphCell.ColourScheme.ForegroundColor = m_definitionMgr.Definition.ForegroundColor;
            }
            // update screen
            m_graphCell.ColourScheme.BackgroundColor = RadColorPickerBack.SelectedColor;
            m_definitionMgr.Unlock();

            m_definitionMgr.SetMovableEntriesDirty();
            ButtonClearColor.IsEnabled = true;

            RaiseColorSchemeChanged();
        }

        /// <summary>
        /// Setting the scheme to null makes the cell follow the definition colours. The pickers are
        /// reset with their handlers detached, so the reset does not create a new scheme. Nothing
        /// happens if the cell had no scheme.
        /// </summary>
        private void ButtonClearColor_Click(object sender, EventArgs e)
        {
            if (m_graphCell.ColourScheme != null)
            {
                m_definitionMgr.Lock();
                // clear user defined colours so we can flow back to the default scheme
                m_graphCell.ColourScheme = null;

                m_definitionMgr.Unlock();

                m_definitionMgr.SetMovableEntriesDirty();

                RadColorPickerFore.SelectedColorChanged -= RadColorPickerFore_SelectedColorChanged;
                RadColorPickerFore.SelectedColor = m_definitionMgr.Definition.ForegroundColor;
                RadColorPickerFore.SelectedColorChanged += RadColorPickerFore_SelectedColorChanged;
                RadColorPickerBack.SelectedColorChanged -= RadColorPickerBack_SelectedColorChanged;
                RadColorPickerBack.SelectedColor = m_definitionMgr.Definition.BackgroundColorRange.StartColor;
                RadColorPickerBack.SelectedColorChanged += RadColorPickerBack_SelectedColorChanged;
                ButtonClearColor.IsEnabled = false;

                RaiseColorSchemeChanged();
            }
        }

        /// <summary>
        /// Skips raising when there are no subscribers.
        /// </summary>
        private void RaiseGraphCellSettingsEvents(GraphCellSettingsEventsArg e)
        {
            if (GraphCellSettingsChanged != null)
                GraphCellSettingsChanged(this, e);
        }

        private void RaiseColorSchemeChanged()
        {
            if (ColorSchemeChanged != null)
                ColorSchemeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// This method will ensure the entered values are within the permitted range.
        /// </summary>
        private void SetValidTimeRanges()
        {
            // We need both time frame and sample rate times to ensure correct operation
            if (TimePickerSampleRate.Value.HasValue == false || TimePickerTimeFrame.Value.HasValue == false)
            {
                // Both pickers need values; if either is empty, nothing is changed.
                return;
            }

            TimeSpan sampleRate = TimePickerSampleRate.Value.Value.TimeOfDay;
            TimeSpan timeFrame = TimePickerTimeFrame.Value.Value.TimeOfDay;

            if (sampleRate.TotalSeconds > 0)
            {
                // ensure the time frame is sufficient only to allow no more than the maximum number of points
                //    Minimum is the original value any way, so leave it.
                //    Total time = maximum points * sampleRate
                double adjustedTimeFrame = m_maximumPoints * sampleRate.TotalSeconds;
                // Then it needs to be rounded to the nearest whole minute to be convenient, and choosable
                adjustedTimeFrame = (Math.Floor(adjustedTimeFrame / 60.0 / TimePickerTimeFrame.PopupMinutesInterval) * 60.0 * TimePickerTimeFrame.PopupMinutesInterval);
                // Maximum time frame = maximum points × sample rate, floored to a multiple of
                // PopupMinutesInterval minutes: 100 × 20 s = 2000 s ≈ 33.3 min gives 30 min with a
                // 5 min interval.
                TimePickerTimeFrame.Maximum = new DateTime(TimeSpan.FromSeconds(adjustedTimeFrame).Ticks);
                // The minimum time frame is one minute interval.
                TimePickerTimeFrame.Minimum = new DateTime(TimeSpan.FromMinutes(TimePickerTimeFrame.PopupMinutesInterval).Ticks);
                // The current value is floored to the interval, so 17 min gives 15 min and
                // anything under one interval gives zero; the local timeFrame is updated, so the
                // next block uses the adjusted value.
                double actualTimeFrame = Math.Floor(timeFrame.TotalMinutes / TimePickerTimeFrame.PopupMinutesInterval) * TimePickerTimeFrame.PopupMinutesInterval;
                timeFrame = TimeSpan.FromMinutes(actualTimeFrame);
                TimePickerTimeFrame.Value = new DateTime(timeFrame.Ticks);
            }

            if (timeFrame.TotalSeconds > 0)
            {
                // The Sample rate should not be less than the minimum required to only plot the maximum number of points
                double minimumSampleRate = Math.Ceiling(timeFrame.TotalSeconds / m_maximumPoints);
                // Minimum sample rate = ceiling(time frame / maximum points), raised to at least
                // PopupSecondsInterval: 900 s / 100 gives 9 s, while 300 s / 100 = 3 s is raised
                // to 5 s with a 5 s interval.
                if (minimumSampleRate < TimePickerSampleRate.PopupSecondsInterval)
                    minimumSampleRate = TimePickerSampleRate.PopupSecondsInterval; //Enforce the minimum sample rate
                // The maximum is time frame / UpdateIntervalSeconds, the same bound window_Hidden
                // checks: 900 s / 5 gives 180 s.
                TimePickerSampleRate.Minimum = new DateTime(TimeSpan.FromSeconds(minimumSampleRate).Ticks);
                // nor should it be greater than the time frame setting divided by the stat collection period
                TimePickerSampleRate.Maximum = new DateTime(TimeSpan.FromSeconds(timeFrame.TotalSeconds / StatisticUpdateManager.UpdateIntervalSeconds).Ticks);

                //Enforce the range on the existing TimePickerSampleRate value.  Set to the Max and Min if in violation.
                if (sampleRate.Ticks > TimePickerSampleRate.Maximum.Value.Ticks)
                {
                    //using ticks and back avoids two conversions from double to long.
                    DateTime maxTimePeriod = TimePickerSampleRate.Maximum.Value;
                    // An out-of-range value is moved to the bound it crosses, and the local
                    // sampleRate follows so the rounding below uses it.
                    sampleRate = TimeSpan.FromTicks(maxTimePeriod.Ticks);
                    TimePickerSampleRate.Value = new DateTime(sampleRate.Ticks);
                }
                else if (sampleRate.Ticks < TimePickerSampleRate.Minimum.Value.Ticks)
                {
                    sampleRate = TimeSpan.FromTicks(TimePickerSampleRate.Minimum.Value.Ticks);
                    TimePickerSampleRate.Value = new DateTime(sampleRate.Ticks);
                }

                //limit the actual value to match the current increment rate
                double roundedSampleRate = Math.Ceiling(sampleRate.TotalSeconds / (TimePickerSampleRate.PopupSecondsInterval)) * TimePickerSampleRate.PopupSecondsInterval;
                sampleRate = TimeSpan.FromSeconds(roundedSampleRate);
                TimePickerSampleRate.Value = new DateTime(sampleRate.Ticks);
                return;
            }
        }

        /// <summary>
        /// ShowWindow calls this before every show, so the labels use the current localized
        /// strings; the header itself is set in Setup.
        /// </summary>
        private void SetupLocalizedUI()
        {
            TimeFrame.Text = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_6");
            ManualColorScheme.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_52");
            LabelTimeFrame.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_31") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR");
            LabelSampleRate.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_32") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR");
            LabelPlotPoints.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_33") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR");
            Label16.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_16") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label17.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_17") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Scope.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_1");

            LabelClearColor.Text = LocalizationHelper.GetStringResource("RESET");
            Label9.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_7") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            Label8.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_8") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
        }
    }
}
