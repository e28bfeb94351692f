using System;
using System.Windows;
using System.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.Controls.DragDockPanels
{
    /// <summary>
    /// A draggable panel docked in a DockPanelContainer's grid at Row/Column over RowSpan x ColumnSpan cells; it can be
    /// maximized (the others are minimized to one side), restored and closed.
    /// </summary>
    public class DragDockPanel : DraggablePanel
    {
        private PanelState m_panelState = PanelState.Normal;

        public DragDockPanel()
        {
            RowSpan = 1;
            ColumnSpan = 1;
            Maximizable = true;
        }

        public int Row { get; set; }
        public int Column { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
        public bool Maximizable { get; set; }
        public bool Closable { get; set; }
        public bool ResizeEnabled { get; set; }

        public event EventHandler PanelMaximized;
        public event EventHandler PanelMinimized;
        public event EventHandler PanelRestored;
        public event EventHandler PanelClosed;

        public PanelState PanelState
        {
            get { return m_panelState; }
            set
            {
                if (m_panelState == value)
                {
                    return;
                }
                m_panelState = value;
                switch (value)
                {
                    case PanelState.Maximized:
                        Raise(PanelMaximized);
                        break;
                    case PanelState.Minimized:
                        Raise(PanelMinimized);
                        break;
                    default:
                        Raise(PanelRestored);
                        break;
                }
            }
        }

        /// <summary>Closes the panel: it leaves its container and PanelClosed is raised.</summary>
        public void Close()
        {
            Panel container = Parent as Panel;
            if (container != null)
            {
                container.Children.Remove(this);
            }
            Raise(PanelClosed);
        }

        /// <summary>Sets the panel's size (the container's animation is not rebuilt: the size is set at once).</summary>
        public void AnimateSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        /// <summary>Moves the panel to the given position within its container.</summary>
        public void AnimatePosition(double x, double y)
        {
            Canvas.SetLeft(this, x);
            Canvas.SetTop(this, y);
        }
    }
}
