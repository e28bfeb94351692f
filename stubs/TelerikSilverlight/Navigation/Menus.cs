// Stand-in for Telerik RadControls for Silverlight (Telerik.Windows.Controls.Navigation): RadContextMenu (attached to
// an element), RadMenuItem, RadPanelBar/RadPanelBarItem, RadExpander, RadWrapPanel, RadHtmlPlaceholder and
// RadWindowManager. Plain controls over WPF's (items, headers, expansion, the attached menu are kept; nothing is drawn).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    public class RadContextMenu : ItemsControl
    {
        public static readonly DependencyProperty ContextMenuProperty =
            DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(null));

        public static RadContextMenu GetContextMenu(DependencyObject element)
        {
            return (RadContextMenu)element.GetValue(ContextMenuProperty);
        }

        public static void SetContextMenu(DependencyObject element, RadContextMenu value)
        {
            element.SetValue(ContextMenuProperty, value);
        }

        /// <summary>
        /// IsOpen is a plain property in this stub, so setting it shows no menu, unlike Telerik,
        /// where setting it to true opens the menu.
        /// </summary>
        public bool IsOpen { get; set; }

        /// <summary>
        /// Opened, Closed and ItemClick are never raised in this stub; Telerik raises them when the
        /// menu opens, closes and an item is clicked.
        /// </summary>
        public event RoutedEventHandler Opened;
        public event RoutedEventHandler Closed;
        public event RoutedEventHandler ItemClick;
    }

    public class RadMenuItem : HeaderedItemsControl
    {
        public bool IsCheckable { get; set; }
        public bool IsChecked { get; set; }
        public object Icon { get; set; }

        public event RoutedEventHandler Click;
    }

    public class RadPanelBar : ItemsControl
    {
    }

    public class RadPanelBarItem : HeaderedItemsControl
    {
        public bool IsExpanded { get; set; }
        public bool IsSelected { get; set; }
    }

    public class RadExpander : HeaderedContentControl
    {
        public bool IsExpanded { get; set; }
        public ExpandDirection ExpandDirection { get; set; }
    }

    public class RadWrapPanel : WrapPanel
    {
    }

    /// <summary>An HTML page shown inside the application (the browser's frame; no page is rendered here).</summary>
    public class RadHtmlPlaceholder : Control
    {
        public Uri SourceUrl { get; set; }
        public string HtmlSource { get; set; }
    }

    public class RadWindowManager
    {
        private static readonly RadWindowManager s_current = new RadWindowManager();
        private readonly List<RadWindow> m_windows = new List<RadWindow>();

        public static RadWindowManager Current
        {
            get { return s_current; }
        }

        /// <summary>
        /// Nothing here ever adds to this list, so it stays empty and CloseAllWindows closes
        /// nothing, unlike Telerik, which returns the open windows.
        /// </summary>
        public IList<RadWindow> GetWindows()
        {
            return m_windows;
        }

        public void CloseAllWindows()
        {
            foreach (RadWindow window in m_windows.ToArray())
            {
                window.Close();
            }
        }
    }
}

namespace Telerik.Windows.Controls.Navigation
{
    /// <summary>The Navigation assembly's own namespace (its controls live in Telerik.Windows.Controls).</summary>
    public static class NavigationAssembly
    {
    }
}
