/*
 * Gives interactive runs a small tray window that lists timestamped diagnostic messages and shows
 * an uptime value. The window hides itself on load and whenever it is minimized, and it reappears
 * when the tray icon is double-clicked. It refuses to close until AllowClosure is set. Its public
 * update methods can be called from worker threads, because they marshal themselves onto the UI
 * thread. Once AllowClosure is true, these methods do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SBCCRealtimeAlarmKeepAlive
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Both delegates let an update method call itself again on the UI thread with the same
        /// argument.
        /// </summary>
        delegate void SimpleMessageDelegate(string message);
        delegate void SetCursorDelegate(Cursor cursor);

        private bool m_allowClosure;
        private System.ComponentModel.IContainer components;

        public FormMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the window caption into the tray tooltip and hides the window, so after Show only
        /// the tray icon stays visible.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                notifyIcon.Text = Text;
                notifyIcon.Visible = true;

                Hide();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Every close, including one started by the user, is cancelled until the owner
                // sets AllowClosure, so the form cannot go away while the service still writes to
                // it.
                if (!m_allowClosure)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    Hide();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                ListBoxMain.Items.Clear();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// The service sets this to true before closing the form; it allows the close and also
        /// turns SetUptime, AddOutput and SetCursor into no-ops.
        /// </summary>
        public bool AllowClosure { get { return m_allowClosure; } set { m_allowClosure = value; } }

        /// <summary>
        /// Set the uptime
        /// </summary>
        public void SetUptime(string uptime)
        {
            try
            {
                if (!m_allowClosure)
                {
                    // Invoke is synchronous, so a worker thread that calls this waits until the UI
                    // thread has applied the text.
                    if (TextBoxUptime.InvokeRequired)
                    {
                        SimpleMessageDelegate deleg = new SimpleMessageDelegate(SetUptime);
                        Invoke(deleg, new object[] { uptime });
                    }
                    else
                    {
                        TextBoxUptime.Text = uptime;
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Add output to the listbox
        /// </summary>
        public void AddOutput(string message)
        {
            try
            {
                if (!m_allowClosure)
                {
                    if (ListBoxMain.InvokeRequired)
                    {
                        SimpleMessageDelegate deleg = new SimpleMessageDelegate(AddOutput);
                        Invoke(deleg, new object[] { message });
                    }
                    else
                    {
                        // Each entry reads short date, space, short time, a period and a space,
                        // then the message, with the date and time in the current culture's
                        // format.
                        ListBoxMain.Items.Add(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + ". " + message);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        public void SetCursor(Cursor cursor)
        {
            try
            {
                if (!m_allowClosure)
                {
                    // Tests the form itself rather than a child control, because the cursor
                    // belongs to the form.
                    if (InvokeRequired)
                    {
                        SetCursorDelegate deleg = new SetCursorDelegate(SetCursor);
                        Invoke(deleg, new object[] { cursor });
                    }
                    else
                    {
                        Cursor = cursor;
                    }
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Shows a modal error box with the form title as its caption, and blocks the calling
        /// thread until the box is dismissed.
        /// </summary>
        private void HandleError(Exception ex)
        {
            MessageBox.Show("Exception = " + ex.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
