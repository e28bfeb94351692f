using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// The window a service shows when it runs as an application (/app): it names the service and
    /// stops it when Stop is pressed.
    /// </summary>
    internal class FormServiceApplication : Form
    {
        private readonly ServiceExecutable _service;

        public FormServiceApplication(ServiceExecutable service)
        {
            _service = service;
            Text = service.ServiceName;
            ClientSize = new Size(360, 80);
            Label label = new Label();
            label.Text = service.ServiceName + " is running.";
            label.SetBounds(12, 12, 336, 20);
            Button stop = new Button();
            stop.Text = "Stop";
            stop.SetBounds(273, 45, 75, 23);
            stop.DialogResult = DialogResult.OK;
            stop.Click += delegate { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(label);
            Controls.Add(stop);
            AcceptButton = stop;
        }
    }
}
