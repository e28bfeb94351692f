/*
 * Shows collected result text in a Telerik dialog window. Callers clear and append results, and
 * then call ShowWindow. ShowWindow sets the localized header and opens the window only when the
 * shared DialogWindow.DialogOpen flag says no dialog is open. The flag is set when the window
 * opens and cleared when it closes, whether by the OK button or another way.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using Galdevia.SBCC.Foundation;
using Telerik.Windows.Controls;

namespace CallMappingApplication
{
    /// <summary>
    /// Class to define the results dialog window.
    /// </summary>
    public partial class ResultsWindow : RadWindow 
    {

        /// <summary>
        /// Parameterless constructor. 
        /// </summary>
        public ResultsWindow()
        {
            InitializeComponent();
            Results.FontFamily = new FontFamily("Arial");
            Results.FontSize = 12.0;
            Results.AcceptsReturn = true;
        }

        public void ClearResults()
        {
            Results.Text = string.Empty;
        }

        public void AddResult(string result)
        {
            // Each result is followed by two line breaks, which leaves a blank line between
            // entries: adding "A" and then "B" gives A, a blank line, B, and another blank line.
            Results.Text += result;
            Results.Text += Environment.NewLine;
            Results.Text += Environment.NewLine;
        }

        /// <summary>
        /// Displays the results window.
        /// </summary>
        public void ShowWindow()
        {
            window.Header = LocalizationHelper.GetStringResource("CALLMAPPING_WINDOW_3");

            SetupLocalizedUI();

            if (!DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = true;
                this.window.Show();

                // Now register to the hidden event 
                this.window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);
                // Removing the handler before adding it keeps only one handler attached if the
                // window is shown again.
                this.window.Closed += new EventHandler<WindowClosedEventArgs>(window_Hidden);

            }
        }

        private void window_Hidden(object sender, WindowClosedEventArgs e)
        {
            this.window.Closed -= new EventHandler<WindowClosedEventArgs>(window_Hidden);

            if (DialogWindow.DialogOpen)
            {
                DialogWindow.DialogOpen = false;
            }
        }


        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Closing raises Closed, which runs window_Hidden and clears the shared open flag.
            this.window.Close();
        }

        private void SetupLocalizedUI()
        {
        }
    }
}
