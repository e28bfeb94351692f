/*
 * Places DragDockPanels by hand rather than through a Grid. AddPanel and ResetLayout only
 * invalidate the layout; the framework then calls MeasureOverride, which offers every child the
 * whole available size, and then ArrangeOverride, which picks one of three layouts on each pass.
 * The layout properties are plain CLR properties that start no layout pass themselves, so after
 * changing MaxRows, MaxColumns, DockPanelsMode, MinimizedPosition or MinimizedColumnWidth the
 * caller must call ResetLayout.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.Controls.DragDockPanels
{
    /// <summary>
    /// Lays its DragDockPanels out in a grid of MaxRows x MaxColumns equal cells, each panel over its Row/Column and
    /// spans. A maximized panel fills the area but a strip (MinimizedColumnWidth) at MinimizedPosition, where the other
    /// panels are stacked. In DockPanelsMode the panels keep their cells; otherwise they are laid out in order.
    /// </summary>
    public class DockPanelContainer : Panel
    {
        /// <summary>
        /// The defaults give a single cell, fixed cells and a strip on the right.
        /// MinimizedColumnWidth stays 0, so until it is set a maximized panel covers the whole area
        /// and the minimized panels get zero width.
        /// </summary>
        public DockPanelContainer()
        {
            MaxRows = 1;
            MaxColumns = 1;
            DockPanelsMode = true;
            MinimizedPosition = MinimizedPosition.Right;
        }

        public delegate void DebugMessageEventHandler(object sender, DebugMessageEventArgs e);

        /// <summary>Layout diagnostics for the page's debug window.</summary>
        public event DebugMessageEventHandler DebugMessage;

        /// <summary>The highest z-index given to a panel (manual layout).</summary>
        public int CurrentZIndex { get; set; }

        public int MaxRows { get; set; }
        public int MaxColumns { get; set; }
        public bool DockPanelsMode { get; set; }
        public bool FullAnimationMode { get; set; }
        public TimeSpan AnimationDuration { get; set; }
        public MinimizedPosition MinimizedPosition { get; set; }
        public double MinimizedColumnWidth { get; set; }

        public void AddPanel(DragDockPanel panel)
        {
            Children.Add(panel);
            InvalidateMeasure();
        }

        /// <summary>Lays the panels out again (after their cells or the grid changed).</summary>
        public void ResetLayout()
        {
            InvalidateMeasure();
            InvalidateArrange();
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in Children)
            {
                child.Measure(availableSize);
            }
            // A panel may not report an infinite desired size, so an infinite dimension (as inside
            // a StackPanel or ScrollViewer) is turned into 0 and any finite one is claimed in
            // full.
            return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // The handler is copied to a local so that a handler removed between the null check
            // and the call cannot cause a call through null.
            DebugMessageEventHandler debug = DebugMessage;
            if (debug != null)
            {
                debug(this, new DebugMessageEventArgs(String.Format("arrange {0} panels in {1}x{2} cells over {3}", Children.Count, MaxRows, MaxColumns, finalSize)));
            }
            // All children are scanned before any is placed. If several are Maximized, the last
            // one in Children order wins and the others are laid out as minimized.
            DragDockPanel maximized = null;
            foreach (UIElement child in Children)
            {
                DragDockPanel panel = child as DragDockPanel;
                if (panel != null && panel.PanelState == PanelState.Maximized)
                {
                    maximized = panel;
                }
            }

            // Math.Max keeps a zero count from dividing by zero. For example, 900x600 with 3
            // columns and 2 rows gives 300x300 cells.
            double cellWidth = finalSize.Width / Math.Max(1, MaxColumns);
            double cellHeight = finalSize.Height / Math.Max(1, MaxRows);
            int index = 0;
            int minimizedIndex = 0;
            // The strip is shared by every child except the maximized one, including children that
            // are not DragDockPanels, in Children order.
            int minimizedCount = Children.Count - 1;
            foreach (UIElement child in Children)
            {
                DragDockPanel panel = child as DragDockPanel;
                Rect rect;
                if (maximized != null)
                {
                    rect = maximized == panel ? MaximizedRect(finalSize) : MinimizedRect(finalSize, minimizedIndex++, minimizedCount);
                }
                else if (panel != null && DockPanelsMode)
                {
                    // The rect comes straight from the panel's Row, Column and spans. Column 1,
                    // Row 0, ColumnSpan 2 and RowSpan 1 in the 300x300 grid give Rect(300, 0, 600,
                    // 300).
                    rect = new Rect(panel.Column * cellWidth, panel.Row * cellHeight, panel.ColumnSpan * cellWidth, panel.RowSpan * cellHeight);
                }
                else
                {
                    // Children fill the grid row by row. index counts every child, so with 3
                    // columns the fifth child (index 4) lands in column 1, row 1, which is (300,
                    // 300) in the example grid.
                    rect = new Rect((index % Math.Max(1, MaxColumns)) * cellWidth, (index / Math.Max(1, MaxColumns)) * cellHeight, cellWidth, cellHeight);
                }
                child.Arrange(rect);
                index++;
            }
            return finalSize;
        }

        /// <summary>
        /// Leaves a band MinimizedColumnWidth wide on the MinimizedPosition side. Math.Max keeps
        /// the size at 0 when the band is wider than the area. Right is the default branch, so any
        /// unlisted value also lands there.
        /// </summary>
        private Rect MaximizedRect(Size size)
        {
            switch (MinimizedPosition)
            {
                case MinimizedPosition.Left:
                    return new Rect(MinimizedColumnWidth, 0, Math.Max(0, size.Width - MinimizedColumnWidth), size.Height);
                case MinimizedPosition.Top:
                    return new Rect(0, MinimizedColumnWidth, size.Width, Math.Max(0, size.Height - MinimizedColumnWidth));
                case MinimizedPosition.Bottom:
                    return new Rect(0, 0, size.Width, Math.Max(0, size.Height - MinimizedColumnWidth));
                default:
                    return new Rect(0, 0, Math.Max(0, size.Width - MinimizedColumnWidth), size.Height);
            }
        }

        /// <summary>
        /// Splits the band's length evenly among count panels, with count raised to at least 1. For
        /// Top and Bottom, MinimizedColumnWidth is the band's height. For example, Right with
        /// 900x600, width 100, count 3 and index 1 gives Rect(800, 200, 100, 200).
        /// </summary>
        private Rect MinimizedRect(Size size, int index, int count)
        {
            count = Math.Max(1, count);
            switch (MinimizedPosition)
            {
                case MinimizedPosition.Left:
                    return new Rect(0, index * size.Height / count, MinimizedColumnWidth, size.Height / count);
                case MinimizedPosition.Top:
                    return new Rect(index * size.Width / count, 0, size.Width / count, MinimizedColumnWidth);
                case MinimizedPosition.Bottom:
                    return new Rect(index * size.Width / count, size.Height - MinimizedColumnWidth, size.Width / count, MinimizedColumnWidth);
                default:
                    return new Rect(size.Width - MinimizedColumnWidth, index * size.Height / count, MinimizedColumnWidth, size.Height / count);
            }
        }
    }
}
