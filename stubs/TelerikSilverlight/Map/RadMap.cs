// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadMap (the map control).
// A plain class, not a WPF control: Mono has no PresentationFramework, and the map's data types
// (LocationRect.MapControl) must load without it. It keeps its settings, centre, zoom level and provider; the
// renderer is not rebuilt (ActualWidth/ActualHeight are the size the page gives it).
using System;
using System.Windows;
using Telerik.Windows.Controls.Map;

namespace Telerik.Windows.Controls
{
    public class RadMap : IDisposable
    {
        private const double TILE_SIZE_PIXELS = 256.0;

        public RadMap()
        {
            MinZoomLevel = 1;
            MaxZoomLevel = 20;
            ZoomLevel = 1;
        }

        public MapProviderBase Provider { get; set; }
        public Location Center { get; set; }
        public int ZoomLevel { get; set; }
        public int MinZoomLevel { get; set; }
        public int MaxZoomLevel { get; set; }
        public double ActualWidth { get; set; }
        public double ActualHeight { get; set; }
        public bool UseSpringAnimations { get; set; }
        public MouseDragBehavior MouseDragMode { get; set; }
        public MouseBehavior MouseDoubleClickMode { get; set; }
        public MouseBehavior MouseClickMode { get; set; }
        public MouseWheelBehavior MouseWheelMode { get; set; }
        public System.Windows.Markup.XmlLanguage Language { get; set; }
        public DistanceUnit DistanceUnit { get; set; }
        public Visibility MouseLocationIndicatorVisibility { get; set; }
        public bool IsMiniMapExpanded { get; set; }
        public double MiniMapHeight { get; set; }
        public double MiniMapWidth { get; set; }
        public Visibility MiniMapExpanderVisibility { get; set; }

        public ISpatialReference SpatialReference
        {
            get { return Provider != null ? Provider.SpatialReference : new MercatorProjection(); }
        }

        /// <summary>The pixel position of location on the visible area (the centre sits in the middle).</summary>
        public Point LocationToPoint(Location location)
        {
            double worldPixels = TILE_SIZE_PIXELS * Math.Pow(2.0, ZoomLevel);
            Point centre = SpatialReference.GeographicToLogical(Center);
            Point point = SpatialReference.GeographicToLogical(location);
            return new Point((point.X - centre.X) * worldPixels + ActualWidth / 2, (point.Y - centre.Y) * worldPixels + ActualHeight / 2);
        }

        /// <summary>The location under the given pixel position of the visible area.</summary>
        public Location PointToLocation(Point point)
        {
            double worldPixels = TILE_SIZE_PIXELS * Math.Pow(2.0, ZoomLevel);
            Point centre = SpatialReference.GeographicToLogical(Center);
            return SpatialReference.LogicalToGeographic(new Point(centre.X + (point.X - ActualWidth / 2) / worldPixels, centre.Y + (point.Y - ActualHeight / 2) / worldPixels));
        }

        public void Dispose()
        {
            Provider = null;
        }
    }
}
