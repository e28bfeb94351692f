using Telerik.Windows.Controls;
using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// The showing and hiding that the written settings windows (StatisticSettings, RankedAgentsSettings) share, as
    /// the other settings windows of the wallboard do it: one dialog open at a time.
    /// </summary>
    public class SettingsWindow : RadWindow
    {
        public void ShowWindow()
        {
            // Only one dialog shows at a time.
            if (!DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = true;
                Show();
                Closed -= Window_Hidden;
                Closed += Window_Hidden;
            }
        }

        public void Hide()
        {
            if (IsOpen)
            {
                Close();
            }
        }

        public void CloseWindow()
        {
        }

        private void Window_Hidden(object sender, WindowClosedEventArgs e)
        {
            Closed -= Window_Hidden;
            DialogWindow.DialogOpen = false;
        }
    }
}
