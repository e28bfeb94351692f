// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.DragDrop (DragDropManager and its event data).
// Handlers are routed events on the elements (AddHandler/RemoveHandler); no mouse drives a drag here, so nothing
// raises them but the code that calls RaiseEvent.
using System;
using System.Windows;

namespace Telerik.Windows.DragDrop
{
    /// <summary>
    /// Routed drag event data plus a static manager. The Add/Remove helpers cast the element to
    /// UIElement and attach or detach handlers for three bubbling events: DragInitialize, DragOver
    /// and Drop. AllowDrag is an attached bool that defaults to false. Handlers run only when code
    /// raises these events with RaiseEvent, and the minimum drag distances are stored but never
    /// read here.
    /// </summary>
    public class DragEventArgs : RoutedEventArgs
    {
        private readonly Point m_position;

        public DragEventArgs(RoutedEvent routedEvent, object data, Point position) : base(routedEvent)
        {
            Data = data;
            m_position = position;
        }

        public object Data { get; private set; }
        public DragDropEffects Effects { get; set; }
        public DragDropEffects AllowedEffects { get; set; }

        /// <summary>The drop position (relative to the element the drag is over; the stand-in keeps one point).</summary>
        public Point GetPosition(UIElement relativeTo)
        {
            return m_position;
        }
    }

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public class DragInitializeEventArgs : RoutedEventArgs
    {
        public DragInitializeEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }

        public object Data { get; set; }
        public object DragVisual { get; set; }
        public DragDropEffects AllowedEffects { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public static class DragDropManager
    {
        public static readonly RoutedEvent DragInitializeEvent = EventManager.RegisterRoutedEvent(
            "DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));
        public static readonly RoutedEvent DragOverEvent = EventManager.RegisterRoutedEvent(
            "DragOver", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));
        public static readonly RoutedEvent DropEvent = EventManager.RegisterRoutedEvent(
            "Drop", RoutingStrategy.Bubble, typeof(DragEventHandler), typeof(DragDropManager));
        public static readonly DependencyProperty AllowDragProperty = DependencyProperty.RegisterAttached(
            "AllowDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false));

        public static double MinimumHorizontalDragDistance { get; set; }
        public static double MinimumVerticalDragDistance { get; set; }

        public static void SetAllowDrag(DependencyObject element, bool value)
        {
            element.SetValue(AllowDragProperty, value);
        }

        public static bool GetAllowDrag(DependencyObject element)
        {
            return (bool)element.GetValue(AllowDragProperty);
        }

        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler)
        {
            ((UIElement)element).AddHandler(DragInitializeEvent, handler);
        }

        public static void RemoveDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler)
        {
            ((UIElement)element).RemoveHandler(DragInitializeEvent, handler);
        }

        public static void AddDragOverHandler(DependencyObject element, DragEventHandler handler)
        {
            ((UIElement)element).AddHandler(DragOverEvent, handler);
        }

        public static void RemoveDragOverHandler(DependencyObject element, DragEventHandler handler)
        {
            ((UIElement)element).RemoveHandler(DragOverEvent, handler);
        }

        public static void AddDropHandler(DependencyObject element, DragEventHandler handler)
        {
            ((UIElement)element).AddHandler(DropEvent, handler);
        }

        public static void RemoveDropHandler(DependencyObject element, DragEventHandler handler)
        {
            ((UIElement)element).RemoveHandler(DropEvent, handler);
        }
    }
}

namespace Telerik.Windows.DragDrop.DragVisuals
{
    /// <summary>The drag visuals' namespace (the dragged element's image; none is drawn here).</summary>
    public static class DragVisualsAssembly
    {
    }
}
