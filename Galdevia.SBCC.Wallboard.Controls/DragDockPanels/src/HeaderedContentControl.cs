using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.Controls.DragDockPanels
{
    /// <summary>A content control with a header (the base of the draggable panels).</summary>
    public class HeaderedContentControl : ContentControl
    {
        public virtual object Header { get; set; }
        public Brush HeaderForeground { get; set; }
    }

    /// <summary>A line of the container's diagnostics for the page's debug window.</summary>
    public class DebugMessageEventArgs : EventArgs
    {
        public DebugMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
