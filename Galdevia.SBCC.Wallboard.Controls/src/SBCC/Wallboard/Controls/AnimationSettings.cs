/*
 * A per-wallboard animation and refresh settings dialog, stored in isolated storage as three XML
 * dictionaries whose keys join a prefix with WallboardID. SetFrameRate applies the stored frame
 * rate, bitmap caching and statistic update interval without opening the window. ShowWindow loads
 * the same three files into the dictionary fields, rebuilds the two numeric controls and shows the
 * window. ButtonOK_Click reads those controls back, applies the values, writes the dictionaries
 * back and raises UpdateIntervalChanged when the interval changed. ButtonOK_Click relies on
 * ShowWindow having filled the dictionary fields first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

using Telerik.Windows.Controls;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Foundation;
using Liquid;
using Galdevia.SBCC.Foundation.ServiceAgents;
using NumericControl = CallMappingApplication.NumericControl;

namespace Galdevia.SBCC.Wallboard.Controls
{
    public partial class AnimationSettings : RadWindow
    {
        /// <summary>
        /// Frame rate limits passed to NumericControl.Create as the minimum and maximum of the
        /// frame rate control.
        /// </summary>
        public const int MAX_FRAME_RATE = 100;
        public const int MIN_FRAME_RATE = 1;
        /// <summary>
        /// Update interval range in seconds, from 2 to 60, used the same way for the interval
        /// control.
        /// </summary>
        public const int MAX_UPDATE_SECONDS = 60;
        public const int MIN_UPDATE_SECONDS = 2; 
        
        public event EventHandler UpdateIntervalChanged;

        /// <summary>
        /// Used to build every storage key; for example, WallboardID 7 gives "FrameRate_7",
        /// "Acceleration_7" and "UpdateInterval_7". It must be set before SetFrameRate or
        /// ShowWindow.
        /// </summary>
        public static int WallboardID;

        /// <summary>
        /// Each file's dictionary can hold entries for several wallboards, so the whole dictionary
        /// is saved back and other wallboards' entries are kept.
        /// </summary>
        SerializableDictionary<string, int> m_frameRates;
        SerializableDictionary<string, bool> m_acceleration;
        SerializableDictionary<string, int> m_updateIntervals;

        public AnimationSettings()
        {
            InitializeComponent();

            Animation.Style = Application.Current.Resources["ConfigurationItem"] as Style;
        }

        /// <summary>
        /// Applies all three stored settings, not only the frame rate. A null load result or a
        /// missing key leaves that setting as it is.
        /// </summary>
        public static void SetFrameRate()
        {
            IsolatedStoragePersister isp = new IsolatedStoragePersister("CCRWallboardApplication_");

            SerializableDictionary<string, int> frameRates = isp.LoadXML("AnimationSettings.xml", typeof(SerializableDictionary<string, int>)) as SerializableDictionary<string, int>;
            if (frameRates != null && frameRates.ContainsKey("FrameRate_" + AnimationSettings.WallboardID))
            {
                Application.Current.Host.Settings.MaxFrameRate = frameRates["FrameRate_" + AnimationSettings.WallboardID];
            }

            SerializableDictionary<string, bool> acceleration = isp.LoadXML("AccelerationSettings.xml", typeof(SerializableDictionary<string, bool>)) as SerializableDictionary<string, bool>;
            if (acceleration != null && acceleration.ContainsKey("Acceleration_" + AnimationSettings.WallboardID))
            {
                // True puts a BitmapCache on the root visual and false removes it; this is the
                // same rule ShowWindow applies.
                if (acceleration["Acceleration_" + AnimationSettings.WallboardID])
                {
                    // Enable: Need this for enabling hardware acceleration
                    Application.Current.RootVisual.CacheMode = new BitmapCache();
                }
                else
                {
                    // Disable
                    Application.Current.RootVisual.CacheMode = null;
                }
            }

            SerializableDictionary<string, int> updateIntervals = isp.LoadXML("UpdateIntervalSettings.xml", typeof(SerializableDictionary<string, int>)) as SerializableDictionary<string, int>;
            if (updateIntervals != null && updateIntervals.ContainsKey("UpdateInterval_" + AnimationSettings.WallboardID))
            {
                // The stored value is assigned as read, without checking it against
                // MIN_UPDATE_SECONDS or MAX_UPDATE_SECONDS.
                StatisticUpdateManager.UpdateIntervalSeconds = updateIntervals["UpdateInterval_" + AnimationSettings.WallboardID];
            }
        }

        /// <summary>
        /// Refreshes the texts and the checkbox, shows the window if no other dialog is open, then
        /// rebuilds both numeric controls from the stored values.
        /// </summary>
        public void ShowWindow()
        {
            window.Header = LocalizationHelper.GetStringResource("CALLMAPPING_WINDOW_5");

            SetupLocalizedUI();

            // When the host has GPU acceleration turned off, the checkbox is disabled and
            // unchecked, so ButtonOK_Click leaves the cache mode alone.
            if (Application.Current.Host.Settings.EnableGPUAcceleration)
            {
                CheckBoxEnableHardware.IsEnabled = true;

                if (Application.Current.RootVisual.CacheMode is BitmapCache)
                {
                    CheckBoxEnableHardware.IsChecked = true;
                }
                else
                {
                    CheckBoxEnableHardware.IsChecked = false;
                }
            }
            else
            {
                CheckBoxEnableHardware.IsEnabled = false;
                CheckBoxEnableHardware.IsChecked = false;
            }

            // DialogOpen is a shared guard. If it is already set, the window is not shown, but the
            // controls below are still rebuilt.
            if (!DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = true;

                window.Show();

                // Removing the handler before adding it keeps repeated calls from attaching
                // window_Hidden twice.
                window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
                window.Closed += new EventHandler<WindowClosedEventArgs>(window_Hidden);
            }


            // A new control is built on each call. It starts at the host's current MaxFrameRate
            // and is overridden by the stored value for this wallboard if there is one.
            RadNumericUpDown UpDownMaxFrameRate = NumericControl.Create("maxFrameRateUpDown", 165, 25, LocalizationHelper.GetStringResource("WALLBOARD_UNIT_3"), MIN_FRAME_RATE, MAX_FRAME_RATE);
            UpDownMaxFrameRate.Value = Application.Current.Host.Settings.MaxFrameRate;

            IsolatedStoragePersister isp = new IsolatedStoragePersister("CCRWallboardApplication_");
            m_frameRates = isp.LoadXML("AnimationSettings.xml", typeof(SerializableDictionary<string, int>)) as SerializableDictionary<string, int>;
            // A null load becomes an empty dictionary so that ButtonOK_Click can add this
            // wallboard's key.
            if (m_frameRates == null)
            {
                m_frameRates = new SerializableDictionary<string, int>();
            }
            else if (m_frameRates.ContainsKey("FrameRate_" + AnimationSettings.WallboardID))
            {
                UpDownMaxFrameRate.Value = m_frameRates["FrameRate_" + AnimationSettings.WallboardID];
            }

            // The panel is cleared first so it never holds two controls. ButtonOK_Click finds the
            // control by the name "maxFrameRateUpDown".
            MaxFrameRateUpDown.Children.Clear();
            MaxFrameRateUpDown.Children.Add(UpDownMaxFrameRate);

            // enable or disable HA depending on CacheMode setting
            m_acceleration = isp.LoadXML("AccelerationSettings.xml", typeof(SerializableDictionary<string, bool>)) as SerializableDictionary<string, bool>;
            // As in SetFrameRate, the stored flag is applied to the root visual here. The checkbox
            // was set above from the cache mode as it stood before this step.
            if (m_acceleration == null)
            {
                m_acceleration = new SerializableDictionary<string, bool>();
            }
            else if (m_acceleration.ContainsKey("Acceleration_" + AnimationSettings.WallboardID))
            {
                if (m_acceleration["Acceleration_" + AnimationSettings.WallboardID])
                {
                    // Enable: Need this for enabling hardware acceleration
                    Application.Current.RootVisual.CacheMode = new BitmapCache();
                }
                else
                {
                    // Disable
                    Application.Current.RootVisual.CacheMode = null;
                }
            }

            // update interval settings
            RadNumericUpDown UpDownUpdateIntervals = NumericControl.Create("updateIntervalUpDown", 250, 25, LocalizationHelper.GetStringResource("WALLBOARD_LABEL_41"), MIN_UPDATE_SECONDS, MAX_UPDATE_SECONDS);
            // Starts from the interval currently in use, then takes the stored per-wallboard value
            // if present.
            UpDownUpdateIntervals.Value = StatisticUpdateManager.UpdateIntervalSeconds;
            m_updateIntervals = isp.LoadXML("UpdateIntervalSettings.xml", typeof(SerializableDictionary<string, int>)) as SerializableDictionary<string, int>;
            if (m_updateIntervals == null)
            {
                m_updateIntervals = new SerializableDictionary<string, int>();
            }
            else if (m_updateIntervals.ContainsKey("UpdateInterval_" + AnimationSettings.WallboardID))
            {
                UpDownUpdateIntervals.Value = m_updateIntervals["UpdateInterval_" + AnimationSettings.WallboardID];
            }

            UpdateIntervalUpDown.Children.Clear();
            UpdateIntervalUpDown.Children.Add(UpDownUpdateIntervals);
        }

        /// <summary>
        /// Runs when the window closes by either button. It unhooks itself, releases the shared
        /// dialog guard and empties both panels so the next ShowWindow starts clean.
        /// </summary>
        void window_Hidden(object sender, WindowClosedEventArgs e)
        {
            window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);

            if (DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = false;
            }
            MaxFrameRateUpDown.Children.Clear();
            UpdateIntervalUpDown.Children.Clear();
        }

        private void ButtonOK_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            // max frame rate
            RadNumericUpDown UpDownMaxFrameRate = MaxFrameRateUpDown.FindName("maxFrameRateUpDown") as RadNumericUpDown;
            if (UpDownMaxFrameRate != null)
            {             
                if (UpDownMaxFrameRate.Value != null)
                {
                    // Value is a nullable double, and the cast drops the fraction; for example,
                    // 30.7 becomes 30.
                    Application.Current.Host.Settings.MaxFrameRate = (int)UpDownMaxFrameRate.Value.Value;
                }
            }

            // hardware
            if (CheckBoxEnableHardware.IsEnabled)
            {
                // The cache mode is changed only when the checkbox disagrees with the current
                // state.
                if (CheckBoxEnableHardware.IsChecked == true && !(Application.Current.RootVisual.CacheMode is BitmapCache))
                {
                    Application.Current.RootVisual.CacheMode = new BitmapCache();
                }
                else if (CheckBoxEnableHardware.IsChecked == false && Application.Current.RootVisual.CacheMode is BitmapCache)
                {
                    Application.Current.RootVisual.CacheMode = null;
                }
            }

            IsolatedStoragePersister isp = new IsolatedStoragePersister("CCRWallboardApplication_");
            
            // Stores the frame rate read back from the host settings, so it matches what was
            // applied.
            if (!m_frameRates.ContainsKey("FrameRate_" + AnimationSettings.WallboardID))
            {
                m_frameRates.Add("FrameRate_" + AnimationSettings.WallboardID, Application.Current.Host.Settings.MaxFrameRate);
            }
            else
            {
                m_frameRates["FrameRate_" + AnimationSettings.WallboardID] = Application.Current.Host.Settings.MaxFrameRate;
            }

            // Save animation settings in Isolated Storage
            isp.SaveXML("AnimationSettings.xml", typeof(SerializableDictionary<string, int>), m_frameRates);

            // Taken from the cache mode rather than from the checkbox. With the checkbox disabled,
            // the stored flag records whatever caching is in effect.
            bool enableAcceleration = Application.Current.RootVisual.CacheMode != null;
            if (!m_acceleration.ContainsKey("Acceleration_" + AnimationSettings.WallboardID))
            {
                m_acceleration.Add("Acceleration_" + AnimationSettings.WallboardID, enableAcceleration);
            }
            else
            {
                m_acceleration["Acceleration_" + AnimationSettings.WallboardID] = enableAcceleration;
            }

            isp.SaveXML("AccelerationSettings.xml", typeof(SerializableDictionary<string, bool>), m_acceleration);

            // update interval
            RadNumericUpDown UpDownUpdateInterval = UpdateIntervalUpDown.FindName("updateIntervalUpDown") as RadNumericUpDown;
            if (UpDownUpdateInterval != null)
            {
                if (UpDownUpdateInterval.Value != null)
                {
                    int updateInterval = (int)UpDownUpdateInterval.Value.Value;

                    // The event fires only on a real change, but the value is saved below either
                    // way.
                    if (updateInterval != StatisticUpdateManager.UpdateIntervalSeconds)
                    {
                        StatisticUpdateManager.UpdateIntervalSeconds = updateInterval;
                        RaiseUpdateIntervalChanged();
                    }

                    if (!m_updateIntervals.ContainsKey("UpdateInterval_" + AnimationSettings.WallboardID))
                    {
                        m_updateIntervals.Add("UpdateInterval_" + AnimationSettings.WallboardID, updateInterval);
                    }
                    else
                    {
                        m_updateIntervals["UpdateInterval_" + AnimationSettings.WallboardID] = updateInterval;
                    }

                    // Save updateInterval settings in Isolated Storage
                    isp.SaveXML("UpdateIntervalSettings.xml", typeof(SerializableDictionary<string, int>), m_updateIntervals);
                }
            }

            // Closing raises Closed, which runs window_Hidden to clean up.
            window.Close();
        }

        /// <summary>
        /// Nothing is saved here. Any caching change ShowWindow already made from storage stays in
        /// place.
        /// </summary>
        private void ButtonCancel_Click(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            window.Close();
        }

        private void RaiseUpdateIntervalChanged()
        {
            // Raised only when a subscriber is attached; otherwise the call does nothing.
            if (UpdateIntervalChanged != null)
            {
                UpdateIntervalChanged(this, EventArgs.Empty);
            }
        }

        private void SetupLocalizedUI()
        {
            Animation.Text = LocalizationHelper.GetStringResource("CALLMAPPING_HEADER_3");
            UpdateInterval.Text = LocalizationHelper.GetStringResource("WALLBOARD_HEADER_11");

            LabelMaxFrameRate.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_9");
            // The label is built from three parts: the label text, the separator resource and a
            // trailing space.
            LabelUpdateInterval.Text = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_43") + LocalizationHelper.GetStringResource("WALLBOARD_SEPARATOR") + " ";
            LabelEnableHardware.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_10");

            LabelOK.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_1");
            LabelCancel.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_2");
        }
    }
}
