// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadWindow (the floating dialog window
// of Telerik.Windows.Controls.Navigation). Plain: Show/Close set IsOpen and raise Opened/Closed; nothing is drawn.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class WindowClosedEventArgs : EventArgs
    {
        public bool? DialogResult { get; set; }
    }

    /// <summary>What a predefined dialog (Alert) shows.</summary>
    public class DialogParameters
    {
        public object Header { get; set; }
        public object Content { get; set; }
        public object OkButtonContent { get; set; }
        public ContentControl Owner { get; set; }
        public EventHandler<WindowClosedEventArgs> Closed { get; set; }
    }

    public class RadWindow : ContentControl
    {
        /// <summary>Shows a message window with the parameters' header and content.</summary>
        public static void Alert(DialogParameters dialogParameters)
        {
            // DialogParameters.OkButtonContent is never read here, while the real Alert shows it
            // on its OK button.
            RadWindow alert = new RadWindow();
            alert.Header = dialogParameters.Header;
            alert.Content = dialogParameters.Content;
            alert.Owner = dialogParameters.Owner;
            if (dialogParameters.Closed != null)
            {
                alert.Closed += dialogParameters.Closed;
            }
            alert.Show();
        }

        public object Header { get; set; }
        public ContentControl Owner { get; set; }
        public WindowStartupLocation WindowStartupLocation { get; set; }
        public ResizeMode ResizeMode { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public bool IsOpen { get; private set; }
        public bool? DialogResult { get; set; }

        public event EventHandler<WindowClosedEventArgs> Closed;
        public event EventHandler Opened;

        public void Show()
        {
            IsOpen = true;
            EventHandler handler = Opened;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void ShowDialog()
        {
            Show();
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            EventHandler<WindowClosedEventArgs> handler = Closed;
            if (handler != null)
            {
                handler(this, new WindowClosedEventArgs { DialogResult = DialogResult });
            }
        }
    }
}
