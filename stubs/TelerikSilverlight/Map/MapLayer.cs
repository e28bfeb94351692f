// Stand-in for Telerik RadControls for Silverlight: the map layer's attached properties, pin points and dynamic
// item sources of Telerik.Windows.Controls.Map (values are kept on the element; nothing is drawn).
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    public enum HotSpotUnit
    {
        Pixels,
        Fraction,
        InsetPixels
    }

    /// <summary>The point of an element that sits on its location.</summary>
    public class HotSpot
    {
        public double X { get; set; }
        public double Y { get; set; }
        public HotSpotUnit XUnits { get; set; }
        public HotSpotUnit YUnits { get; set; }
    }

    public static class MapLayer
    {
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.RegisterAttached("Location", typeof(Location), typeof(MapLayer), new PropertyMetadata(new Location()));

        public static readonly DependencyProperty HotSpotProperty =
            DependencyProperty.RegisterAttached("HotSpot", typeof(HotSpot), typeof(MapLayer), new PropertyMetadata(null));

        public static readonly DependencyProperty ZoomRangeProperty =
            DependencyProperty.RegisterAttached("ZoomRange", typeof(ZoomRange), typeof(MapLayer), new PropertyMetadata(ZoomRange.Empty));

        /// <summary>The zoom levels at which the element shows.</summary>
        public static ZoomRange GetZoomRange(DependencyObject element)
        {
            return (ZoomRange)element.GetValue(ZoomRangeProperty);
        }

        public static void SetZoomRange(DependencyObject element, ZoomRange value)
        {
            element.SetValue(ZoomRangeProperty, value);
        }

        public static Location GetLocation(DependencyObject element)
        {
            return (Location)element.GetValue(LocationProperty);
        }

        public static void SetLocation(DependencyObject element, Location value)
        {
            element.SetValue(LocationProperty, value);
        }

        public static HotSpot GetHotSpot(DependencyObject element)
        {
            return (HotSpot)element.GetValue(HotSpotProperty);
        }

        public static void SetHotSpot(DependencyObject element, HotSpot value)
        {
            element.SetValue(HotSpotProperty, value);
        }
    }

    /// <summary>A pin on the map: an image and/or a text.</summary>
    public class MapPinPoint : Control
    {
        public string Text { get; set; }
        public ImageSource ImageSource { get; set; }
    }

    public class ItemsRequestEventArgs : System.EventArgs
    {
        private readonly List<object> m_items = new List<object>();

        public ItemsRequestEventArgs(Location upperLeft, Location lowerRight)
        {
            UpperLeft = upperLeft;
            LowerRight = lowerRight;
        }

        public Location UpperLeft { get; private set; }
        public Location LowerRight { get; private set; }

        /// <summary>The items the source gave for the visible range.</summary>
        public IList<object> Items
        {
            get { return m_items; }
        }

        public void CompleteItemsRequest(IEnumerable<object> items)
        {
            m_items.Clear();
            m_items.AddRange(items);
        }
    }

    /// <summary>A source of the items to show in the visible range of a map layer.</summary>
    public interface IMapDynamicSource
    {
        void ItemsRequest(object sender, ItemsRequestEventArgs e);
    }
}
