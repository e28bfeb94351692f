// Stand-in for Telerik RadControls for Silverlight: the map's layers, zoom ranges and grids, mouse behaviours and mouse
// event data of Telerik.Windows.Controls(.Map). Plain (the map renderer is not rebuilt): a layer holds its items; the
// dynamic layer asks its source for the items of the whole world on Refresh.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Telerik.Windows.Controls.Map
{
    /// <summary>The zoom levels from Min to Max.</summary>
    public struct ZoomRange
    {
        public static readonly ZoomRange Empty = new ZoomRange();

        public ZoomRange(double min, double max) : this()
        {
            Min = min;
            Max = max;
        }

        public double Min { get; private set; }
        public double Max { get; private set; }

        public bool Contains(double zoomLevel)
        {
            return zoomLevel >= Min && zoomLevel <= Max;
        }
    }

    /// <summary>The cells a dynamic layer splits the world into at a zoom level.</summary>
    public class ZoomGrid
    {
        public ZoomGrid(int latitudesCount, int longitudesCount, int minZoom)
        {
            LatitudesCount = latitudesCount;
            LongitudesCount = longitudesCount;
            MinZoom = minZoom;
        }

        public int LatitudesCount { get; private set; }
        public int LongitudesCount { get; private set; }
        public int MinZoom { get; private set; }
    }

    public enum MouseBehavior
    {
        None,
        Center,
        ZoomToPoint
    }

    public enum MouseWheelBehavior
    {
        None,
        ZoomToPoint
    }

    public enum MouseDragBehavior
    {
        None,
        Drag,
        Select
    }

    public enum DistanceUnit
    {
        Kilometer,
        Mile
    }

    public class MapMouseRoutedEventArgs : RoutedEventArgs
    {
        public MapMouseRoutedEventArgs(Location location)
        {
            Location = location;
        }

        /// <summary>The geographic location under the mouse.</summary>
        public Location Location { get; private set; }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>A map layer of elements placed by their MapLayer.Location.</summary>
    public class InformationLayer : ItemsControl
    {
    }

    /// <summary>A layer whose items come from an IMapDynamicSource, per zoom grid.</summary>
    public class DynamicLayer : InformationLayer
    {
        private readonly List<ZoomGrid> m_zoomGrids = new List<ZoomGrid>();

        public List<ZoomGrid> ZoomGridList
        {
            get { return m_zoomGrids; }
        }

        public IMapDynamicSource DynamicSource { get; set; }

        /// <summary>Asks the source again for its items (over the whole world) and shows them.</summary>
        public void Refresh()
        {
            Items.Clear();
            if (DynamicSource == null)
            {
                return;
            }
            ItemsRequestEventArgs request = new ItemsRequestEventArgs(new Location(90, -180), new Location(-90, 180));
            DynamicSource.ItemsRequest(this, request);
            foreach (object item in request.Items)
            {
                Items.Add(item);
            }
        }
    }
}
