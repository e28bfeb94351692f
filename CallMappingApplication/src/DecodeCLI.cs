namespace CallMappingApplication
{
    using System;
    using System.Windows;
    using Application = global::Application;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using Telerik.Windows.Controls;
    using Liquid;
    using System.Windows.Input;
    using System.Windows.Media.Effects;
    using Galdevia.SBCC.Foundation;
    using Galdevia.SBCC.CallMapping.BusinessLogic;

    public partial class DecodeCLI : RadWindow
    {

        /// <summary>
        /// Delegate which handles the decode request.  Takes the search values.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CallMappingApplication.DecodeCLI.DecodeCLIEventsArg"/> instance containing the event data.</param>
        public delegate void DecodeCLIEventHandler(Object sender, DecodeCLIEventsArg e);

        #region Event Connection
        /// <summary>
        /// The custom event handler reference for the DecodeCLIRequest event
        /// </summary>
        private DecodeCLIEventHandler m_decodeSingleCLIEventHandler;
        #endregion

        /// <summary>
        /// Immutable: the value and its type are fixed at construction, so every listener sees the
        /// same data.
        /// </summary>
        public class DecodeCLIEventsArg : EventArgs
        {
            private readonly string m_number;
            private readonly bool m_isCLI;

            public DecodeCLIEventsArg(string number, bool isCLI)
            {
                m_number = number;
                m_isCLI = isCLI;
            }

            public string Number { get { return m_number; } }
            public bool IsCLI { get { return m_isCLI; } }
        }

        public DecodeCLI()
        {
            // Required to initialize variables
            InitializeComponent();
            // The style comes from the application resources by key; if the key is absent, the
            // cast gives null and the field set keeps its default look.
            DecodeSingleCLI.Style = Application.Current.Resources["ConfigurationItem"] as Style; // To set header attachemed proper to fieldset
        }


        /// <summary>
        /// Show the DecodeCLI window.
        /// </summary>
        ///
        public void ShowWindow()
        {
            // Assign the static text and header text to the for from the translation file
            window.Header = LocalizationHelper.GetStringResource("CALLMAPPING_WINDOW_2");
            // Labels are loaded on every call rather than in the constructor, so each show picks
            // up the current translation.
            SetupLocalizedUI();

            // DialogOpen is shared through DialogWindow, so only one such dialog shows at a time;
            // if one is already open this call shows nothing, though the header and labels above
            // are still set.
            if (!DialogWindow.DialogOpen)
            {
                //Set the window state
                DialogWindow.DialogOpen = true;
                //Show the window
                window.Show();
                //Attach an event handler for when the window is hidden/closed so we can reenable the parent window
                window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
                // The removal just before this keeps repeated ShowWindow calls from attaching
                // window_Hidden more than once, which would run the handler several times per
                // close.
                window.Closed += new EventHandler<WindowClosedEventArgs>(window_Hidden);
            }
        }

        /// <summary>
        /// Occurs when the decode form has been closed.  Unlocks the parent window
        /// so users can work in it.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void window_Hidden(Object sender, WindowClosedEventArgs e)
        {
            // Detaching here lets the next ShowWindow attach exactly one handler again.
            window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
            if (DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = false;
            }
        }

        /// <summary>
        /// What happens when the OK Button is Pressed on the form.  Fires a DecodeCLIRequest event and closes the form.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            DecodeCLIEventsArg args;

            // IsChecked is a nullable bool, so an indeterminate or null state falls through to the
            // location branch.
            if (RadioCLI.IsChecked == true)
            {
                
                // IsCLI = true tells listeners that Number holds the caller number rather than a
                // location.
                args = new DecodeCLIEventsArg(CLINumber.Text, true);
            }
            else
            {
                // Text is sent exactly as typed; nothing here trims or checks it.
                args = new DecodeCLIEventsArg(LocationText.Text, false);
            }


            // Listeners run before Close, so they still see the dialog open and the shared
            // DialogOpen flag still true; Close then fires window_Hidden, which clears the flag.
            RaiseDecodeSingleCLIRequestEvent(args);
            window.Close();
        }

        /// <summary>
        /// What hapens when the Cancel button is pressed on the form.  Closes the form.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            window.Close();
        }

        /// <summary>
        /// Event to handle when the CLINumber text field gets focus.  We need this to set the browser focus to the plugin.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void CLINumber_GotFocus(object sender, RoutedEventArgs e)
        {
            // Silverlight limits keyboard input in full-screen mode, so full screen is left before
            // the user types.
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// Event to handle when the Location text field gets focus.  We need this to set the browser focus to the plugin.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void Location_GotFocus(object sender, RoutedEventArgs e)
        {
            // Leaves full screen for the same keyboard-input reason as the CLI field.
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// Event to handle a key up when inside the CLI Number text field.  
        /// Checks the length of the CLI Number and enables the OK button if there is a length.
        /// Otherwise, it disables the OK button.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void CLINumber_KeyUp(object sender, KeyEventArgs e)
        {
            // Typing in a field selects its radio button, so OK sends the field the user is
            // editing.
            RadioCLI.IsChecked = true;
            if (CLINumber.Text.Length == 0)
            {
                ButtonOK.IsEnabled = false;
            }
            else
            {
                ButtonOK.IsEnabled = true;
            }
        }

        /// <summary>
        /// Event to handle a key up when inside the Location text field.  
        /// Checks the length of the Location and enables the OK button if there is a length.
        /// Otherwise, it disables the OK button.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void Location_KeyUp(object sender, KeyEventArgs e)
        {
            // Typing here selects the location radio, so OK sends the location text with IsCLI
            // false.
            RadioLocation.IsChecked = true;
            if (LocationText.Text.Length == 0)
            {
                ButtonOK.IsEnabled = false;
            }
            else
            {
                ButtonOK.IsEnabled = true;
            }
        }

        /// <summary>
        /// Event to handle the radio button clicky for the CLI field.  Switches OK button according
        /// to the text field state.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void RadioCLI_Click(object sender, EventArgs e)
        {
            // OK follows the length of the field tied to this radio only; text in the other field
            // is ignored.
            if (CLINumber.Text.Length == 0)
            {
                ButtonOK.IsEnabled = false;
            }
            else
            {
                ButtonOK.IsEnabled = true;
            }
        }

        /// <summary>
        /// Event to handle the radio button clicky for the Location field.  Switches OK button according
        /// to the text field state.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">Cached event arguments.</param>
        private void RadioLocation_Click(object sender, EventArgs e)
        {
            // Same rule for the location radio: an empty location disables OK even if the CLI
            // field has text.
            if (LocationText.Text.Length == 0)
            {
                ButtonOK.IsEnabled = false;
            }
            else
            {
                ButtonOK.IsEnabled = true;
            }
        }

        /// <summary>
        /// Event which gets fired when the OK button is clicked on the form.
        /// </summary>
        public event DecodeCLIEventHandler DecodeSingleCLIRequest
        {
            add
            {
                DecodeCLIEventHandler DecodeCLIHandler;

                do
                {
                    // Lock-free add: read the current delegate, then swap in the combined one only
                    // if the field still holds what was read; if another thread changed it in
                    // between, the loop reads again and retries.
                    DecodeCLIHandler = m_decodeSingleCLIEventHandler;
                } while (!object.ReferenceEquals(DecodeCLIHandler, System.Threading.Interlocked.CompareExchange(ref m_decodeSingleCLIEventHandler, (DecodeCLIEventHandler)Delegate.Combine(DecodeCLIHandler, value), DecodeCLIHandler)));
            }
            remove
            {
                DecodeCLIEventHandler DecodeCLIHandler;

                do
                {
                    // Same compare-and-swap retry as in add, using Delegate.Remove; removing a
                    // handler that was never added leaves the list unchanged.
                    DecodeCLIHandler = m_decodeSingleCLIEventHandler;
                } while (!object.ReferenceEquals(DecodeCLIHandler, System.Threading.Interlocked.CompareExchange(ref m_decodeSingleCLIEventHandler, (DecodeCLIEventHandler)Delegate.Remove(DecodeCLIHandler, value), DecodeCLIHandler)));
            }
        }

        /// <summary>
        /// Common method to raise a DecodeCLIRequest event
        /// </summary>
        /// <param name="e">Event data for the decode request</param>
        private void RaiseDecodeSingleCLIRequestEvent(DecodeCLIEventsArg e)
        {
            // With no subscribers, OK only closes the window and the entered value is dropped.
            if (m_decodeSingleCLIEventHandler != null)
            {
                m_decodeSingleCLIEventHandler(this, e);
            }
        }
        /// <summary>
        /// Localized content of the UI.
        /// </summary>
        private void SetupLocalizedUI()
        {
            DecodeSingleCLI.Text = LocalizationHelper.GetStringResource("CALLMAPPING_HEADER_1");
            LabelCLI.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_3");
            LabelLocation.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_4");
            LabelOK.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_1");
            LabelCancel.Text = LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_2");
        }
    }
}
