/*
 * Lets the user set a maximum frame rate and whether the root visual uses a BitmapCache, and
 * stores both in isolated storage for each wallboard. The static WallboardID picks the entries, so
 * a key is "FrameRate_" or "Acceleration_" plus the ID; for example, ID 7 gives "FrameRate_7".
 * SetFrameRate applies the stored values without opening the window. ShowWindow loads both
 * dictionaries into fields and builds the frame rate control, and ButtonOK_Click depends on both,
 * so ShowWindow must run first. DialogWindow.DialogOpen is set when the window is shown and
 * cleared when it closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using Telerik.Windows.Controls;

namespace CallMappingApplication
{
    public partial class AnimationSettings : RadWindow
    {
        /// <summary>
        /// Static and shared by every instance, so it must be set before SetFrameRate or
        /// ShowWindow; if it is never assigned it stays 0 and keys end in "_0".
        /// </summary>
        public static int WallboardID;

        /// <summary>
        /// These bounds are passed to NumericControl.Create to limit the frame rate the user can
        /// enter.
        /// </summary>
        public const int MAX_FRAME_RATE = 100;
        public const int MIN_FRAME_RATE = 1;

        /// <summary>
        /// Null until ShowWindow loads or creates it; ButtonOK_Click updates it and writes it back
        /// whole, so entries for other wallboards are kept.
        /// </summary>
        SerializableDictionary<string, int> m_frameRates;

        /// <summary>
        /// Loaded in ShowWindow next to the frame rates and saved in ButtonOK_Click; it holds one
        /// flag per wallboard key.
        /// </summary>
        SerializableDictionary<string, bool> m_acceleration;

        public AnimationSettings()
        {
            InitializeComponent();
            this.Animation.Style = Application.Current.Resources["ConfigurationItem"] as System.Windows.Style; 
        }


        /// <summary>
        /// To disable the GPU for the silverlight app,
        /// set CacheMode according to isolated storage setting at the startup
        /// </summary>
        public static void SetFrameRate()
        { 
            // The prefix and file names match those in ShowWindow and ButtonOK_Click, so all three
            // read and write the same stored data.
            IsolatedStoragePersister persister = new IsolatedStoragePersister("CCRCallMappingApplication_");

            SerializableDictionary<string, int> framerates = persister.LoadXML("AnimationSettings.xml", typeof(SerializableDictionary<string, int>)) as SerializableDictionary<string, int>;

            // If the file or the key is missing, the host's current MaxFrameRate stays as it is.
            if (framerates != null && framerates.ContainsKey("FrameRate_" + WallboardID))
            {
                Application.Current.Host.Settings.MaxFrameRate = framerates["FrameRate_" + WallboardID];
            }

            SerializableDictionary<string, bool> acceleration = persister.LoadXML("AccelerationSettings.xml", typeof(SerializableDictionary<string, bool>)) as SerializableDictionary<string, bool>;
            
            // A missing entry leaves CacheMode as it is; a BitmapCache on the root visual is what
            // this window treats as acceleration being on.
            if (acceleration != null && acceleration.ContainsKey("Acceleration_" + WallboardID))
            {
                if (acceleration["Acceleration_" + WallboardID])
                {
                    Application.Current.RootVisual.CacheMode = new System.Windows.Media.BitmapCache();
                }
                else
                {
                    Application.Current.RootVisual.CacheMode = null;
                }
            }      
        }

        /// <summary>
        /// To restore the frame rate and graphics acceleration settings
        /// </summary>
        public void ShowWindow()
        {
            window.Header = LocalizationHelper.GetStringResource("CALLMAPPING_WINDOW_5");

            SetupLocalizedUI();

            // The checkbox is only enabled when the host allows GPU acceleration; otherwise it is
            // unchecked, and ButtonOK_Click then does not change CacheMode.
            if (Application.Current.Host.Settings.EnableGPUAcceleration == true)
            {
                this.CheckBoxEnableHardware.IsEnabled = true;

                if (Application.Current.RootVisual.CacheMode is BitmapCache)
                {
                    this.CheckBoxEnableHardware.IsChecked = true;
                }
                else
                {
                    this.CheckBoxEnableHardware.IsChecked = false;
                }
            }
            else
            {
                this.CheckBoxEnableHardware.IsEnabled = false;
                this.CheckBoxEnableHardware.IsChecked = false;
            }

            // The window is only shown while no other dialog is open, but the control setup below
            // runs in either case.
            if (!DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = true;
                window.Show();
                // Removing the handler before adding it keeps a single subscription when
                // ShowWindow is called more than once.
                window.Closed -= new EventHandler<Telerik.Windows.Controls.WindowClosedEventArgs>(window_Hidden);
                window.Closed += new EventHandler<Telerik.Windows.Controls.WindowClosedEventArgs>(window_Hidden);

            }

            // A new control is built on each call; its name is what ButtonOK_Click passes to
            // FindName to get it back.
            Telerik.Windows.Controls.RadNumericUpDown maxFrameRateUpDown = NumericControl.Create("maxFrameRateUpDown",
                165, 25, LocalizationHelper.GetStringResource("WALLBOARD_UNIT_3"), MIN_FRAME_RATE, MAX_FRAME_RATE);

            Telerik.Windows.Controls.RadNumericUpDown numeric = maxFrameRateUpDown as Telerik.Windows.Controls.RadNumericUpDown;

            // It starts at the host's current rate, and the stored value for this wallboard
            // replaces it if one exists.
            numeric.Value = Application.Current.Host.Settings.MaxFrameRate;

            //Read the frame rates from the isolated storage
            IsolatedStoragePersister persister = new IsolatedStoragePersister("CCRCallMappingApplication_");
            m_frameRates = persister.LoadXML("AnimationSettings.xml", typeof(SerializableDictionary<string, int>)) as SerializableDictionary<string, int>;

            if (m_frameRates == null)
            {
                m_frameRates = new SerializableDictionary<string, int>();
            }
            else
            {
                if (m_frameRates.ContainsKey("FrameRate_" + WallboardID))
                {
                    numeric.Value = m_frameRates["FrameRate_" + WallboardID];
                }
            }
            // Clearing first leaves only the new control in the panel, so no earlier control stays
            // there.
            MaxFrameRateUpDown.Children.Clear();
            MaxFrameRateUpDown.Children.Add(maxFrameRateUpDown);

            //Read the graphics acceleration settings from the isolated storage
            m_acceleration = persister.LoadXML("AccelerationSettings.xml", typeof(SerializableDictionary<string, bool>)) as SerializableDictionary<string, bool>;

            if (m_acceleration == null)
            {
                m_acceleration = new SerializableDictionary<string, bool>();
            }
            else
            {
                // The stored flag is applied to the root visual after the checkbox has already
                // been set from the earlier CacheMode.
                if (m_acceleration.ContainsKey("Acceleration_" + WallboardID))
                {
                    if (m_acceleration["Acceleration_" + WallboardID])
                    {
                        Application.Current.RootVisual.CacheMode = new System.Windows.Media.BitmapCache();
                    }
                    else
                    {
                        Application.Current.RootVisual.CacheMode = null;
                    }
                }
            }
        }

        /// <summary>
        /// Window terminating completed.  Mark the dialog as closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void window_Hidden(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            // The handler removes itself, so the next ShowWindow call has to subscribe it again.
            window.Closed -= window_Hidden;
            if (DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = false;
            }
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // If the control is missing or its value is cleared, MaxFrameRate is not changed, and
            // the rate saved below is the one already in effect.
            object numericObject = MaxFrameRateUpDown.FindName("maxFrameRateUpDown");
            Telerik.Windows.Controls.RadNumericUpDown numeric = (numericObject is Telerik.Windows.Controls.RadNumericUpDown) ? (numericObject as Telerik.Windows.Controls.RadNumericUpDown) : null;

            if (numeric != null && numeric.Value != null)
            {
                // The value is a double, and the cast drops the fraction, so 29.7 becomes 29.
                Application.Current.Host.Settings.MaxFrameRate = (int)numeric.Value.Value;
            }

            // When the checkbox is disabled, CacheMode keeps whatever it had, including anything
            // ShowWindow applied from storage.
            if (this.CheckBoxEnableHardware.IsEnabled)
            {
                if (this.CheckBoxEnableHardware.IsChecked == true)
                {
                    if (!(Application.Current.RootVisual.CacheMode is BitmapCache))
                    {
                        Application.Current.RootVisual.CacheMode = new System.Windows.Media.BitmapCache();
                    }
                }
                else
                {
                    if (this.CheckBoxEnableHardware.IsChecked == false)
                    {
                        if (Application.Current.RootVisual.CacheMode is BitmapCache)
                        {
                            Application.Current.RootVisual.CacheMode = null;
                        }
                    }
                }
            }

            //Save the animation frame rate per wallboard 
            IsolatedStoragePersister persister = new IsolatedStoragePersister("CCRCallMappingApplication_");
            
            // The saved value is read back from the host settings, so it records the rate actually
            // in effect and not the raw control value.
            if (!m_frameRates.ContainsKey("FrameRate_" + WallboardID))
            {
                m_frameRates.Add("FrameRate_" + WallboardID, Application.Current.Host.Settings.MaxFrameRate);
            }
            else
            {
                m_frameRates["FrameRate_" + WallboardID] = Application.Current.Host.Settings.MaxFrameRate;
            }

            persister.SaveXML("AnimationSettings.xml", typeof(SerializableDictionary<string, int>), m_frameRates);


            //Save the graphics acceleration settings per wallboard
            bool accelerate = (Application.Current.RootVisual.CacheMode != null);

            if (!m_acceleration.ContainsKey("Acceleration_" + WallboardID))
            {
                m_acceleration.Add("Acceleration_" + WallboardID, accelerate); 
            }
            else
            {
                m_acceleration["Acceleration_" + WallboardID] = accelerate;
            }

            persister.SaveXML("AccelerationSettings.xml", typeof(SerializableDictionary<string, bool>), m_acceleration);

            // Closing raises Closed, which runs window_Hidden and clears DialogWindow.DialogOpen.
            window.Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            
            // Cancel closes without saving, but any acceleration setting that ShowWindow applied
            // from storage stays applied.
            window.Close();
        }

        /// <summary>
        /// It runs on every ShowWindow call, so the labels are filled again from the localized
        /// resources each time the window opens.
        /// </summary>
        private void SetupLocalizedUI()
        {
            this.Animation.Text = LocalizationHelper.GetStringResource("CALLMAPPING_HEADER_3");
            this.LabelMaxFrameRate.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_9");
            this.LabelEnableHardware.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_10");
            this.LabelOK.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_1");
            this.LabelCancel.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_2");
        }
    }
}
