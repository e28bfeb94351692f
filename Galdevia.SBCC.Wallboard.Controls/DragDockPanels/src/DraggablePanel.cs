using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.Controls.DragDockPanels
{
    /// <summary>The state of a panel in its container.</summary>
    public enum PanelState
    {
        Normal,
        Maximized,
        Minimized
    }

    /// <summary>Where the container puts the other panels while one is maximized.</summary>
    public enum MinimizedPosition
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public delegate void DragEventHander(object sender, EventArgs e);

    /// <summary>The text of a panel's header box when it loses or gets the focus.</summary>
    public class HeaderTextBoxLostGotFocusEventArgs : EventArgs
    {
        public HeaderTextBoxLostGotFocusEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>
    /// A panel with a header that the user can drag (and resize by a border anchor); it raises its drag,
    /// resize and header events for its container and owner.
    /// </summary>
    public class DraggablePanel : HeaderedContentControl
    {
        public enum ResizeAnchor
        {
            None,
            Left,
            Top,
            Right,
            Bottom
        }

        public class ResizeAnchorChangedEventArgs : EventArgs
        {
            public ResizeAnchorChangedEventArgs(ResizeAnchor anchor)
            {
                Anchor = anchor;
            }

            public ResizeAnchor Anchor { get; private set; }
        }

        public delegate void ResizeAnchorEventHandler(object sender, ResizeAnchorChangedEventArgs e);
        public delegate void HeaderTextBoxLostGotFocusEventHandler(object sender, HeaderTextBoxLostGotFocusEventArgs e);

        private ResizeAnchor m_resizeAnchor = ResizeAnchor.None;

        public DraggablePanel()
        {
            Draggable = true;
            DraggingEnabled = true;
        }

        private object m_header;

        /// <summary>The panel's header; a text box there reports its focus changes (HeaderTextBoxGotFocus/LostFocus).</summary>
        public override object Header
        {
            get { return m_header; }
            set
            {
                TextBox old = m_header as TextBox;
                if (old != null)
                {
                    old.GotFocus -= HeaderTextBox_GotFocus;
                    old.LostFocus -= HeaderTextBox_LostFocus;
                }
                m_header = value;
                TextBox box = value as TextBox;
                if (box != null)
                {
                    box.GotFocus += HeaderTextBox_GotFocus;
                    box.LostFocus += HeaderTextBox_LostFocus;
                }
            }
        }
        public double HeaderFontSize { get; set; }
        public FontFamily HeaderFontFamily { get; set; }
        public bool Draggable { get; set; }
        public bool DraggingEnabled { get; set; }

        public event DragEventHander DragStarted;
        public event DragEventHander DragFinished;
        public event EventHandler ResizeFinished;

        /// <summary>The height of the panel's grip bar (its header row).</summary>
        public GridLength GripBarHeight { get; set; }

        /// <summary>The panel's 3-D projection (Silverlight's UIElement.Projection, which WPF lacks); null when flat.</summary>
        public DependencyObject Projection { get; set; }
        public event EventHandler PanelFocused;
        public event ResizeAnchorEventHandler ResizeAnchorChanged;
        public event HeaderTextBoxLostGotFocusEventHandler HeaderTextBoxLostFocus;
        public event HeaderTextBoxLostGotFocusEventHandler HeaderTextBoxGotFocus;

        private const double RESIZE_BORDER_PIXELS = 4.0;

        /// <summary>The border under the mouse, by which the panel is resized (None away from the borders).</summary>
        protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point position = e.GetPosition(this);
            ResizeAnchor anchor = ResizeAnchor.None;
            if (position.X <= RESIZE_BORDER_PIXELS)
            {
                anchor = ResizeAnchor.Left;
            }
            else if (position.X >= ActualWidth - RESIZE_BORDER_PIXELS)
            {
                anchor = ResizeAnchor.Right;
            }
            else if (position.Y <= RESIZE_BORDER_PIXELS)
            {
                anchor = ResizeAnchor.Top;
            }
            else if (position.Y >= ActualHeight - RESIZE_BORDER_PIXELS)
            {
                anchor = ResizeAnchor.Bottom;
            }
            if (m_resizeAnchor != anchor)
            {
                m_resizeAnchor = anchor;
                ResizeAnchorEventHandler handler = ResizeAnchorChanged;
                if (handler != null)
                {
                    handler(this, new ResizeAnchorChangedEventArgs(anchor));
                }
            }
        }

        /// <summary>Brings the panel to the front of its siblings.</summary>
        public void UpdateZIndex()
        {
            Panel.SetZIndex(this, Int16.MaxValue);
        }

        /// <summary>Puts the panel at the given z-index (a manual layout's saved order).</summary>
        public void UpdateZIndex(int zIndex)
        {
            Panel.SetZIndex(this, zIndex);
        }

        public int GetZIndex()
        {
            return Panel.GetZIndex(this);
        }

        /// <summary>The panel's position within its container (manual layout).</summary>
        public Point GetPosition()
        {
            double left = Canvas.GetLeft(this);
            double top = Canvas.GetTop(this);
            return new Point(double.IsNaN(left) ? 0 : left, double.IsNaN(top) ? 0 : top);
        }

        public Size GetSize()
        {
            return new Size(double.IsNaN(Width) ? ActualWidth : Width, double.IsNaN(Height) ? ActualHeight : Height);
        }

        /// <summary>Pressing the mouse on the panel starts a drag (when dragging is enabled) and focuses the panel.</summary>
        protected override void OnMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Raise(PanelFocused);
            if (Draggable && DraggingEnabled && CaptureMouse() && DragStarted != null)
            {
                DragStarted(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (IsMouseCaptured)
            {
                ReleaseMouseCapture();
                if (m_resizeAnchor != ResizeAnchor.None)
                {
                    Raise(ResizeFinished);
                }
                else if (DragFinished != null)
                {
                    DragFinished(this, EventArgs.Empty);
                }
            }
        }

        private void HeaderTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            RaiseHeaderFocus(HeaderTextBoxGotFocus, (TextBox)sender);
        }

        private void HeaderTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            RaiseHeaderFocus(HeaderTextBoxLostFocus, (TextBox)sender);
        }

        private void RaiseHeaderFocus(HeaderTextBoxLostGotFocusEventHandler handler, TextBox box)
        {
            if (handler != null)
            {
                handler(this, new HeaderTextBoxLostGotFocusEventArgs(box.Text));
            }
        }

        protected void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
