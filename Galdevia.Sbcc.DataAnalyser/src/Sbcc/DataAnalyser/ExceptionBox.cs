using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// Shows the text of an exception that reached the application's thread.
    /// </summary>
    internal class ExceptionBox : Form
    {
        public ExceptionBox(string exceptionText)
        {
            Text = "Data Analyser exception";
            ClientSize = new Size(520, 300);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.Text = exceptionText;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }
    }
}
