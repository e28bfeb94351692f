// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.Map.LocationRect
// (a latitude/longitude rectangle given by two opposite corners; only the members the call-mapping code calls).
using System;

namespace Telerik.Windows.Controls.Map
{
    public class LocationRect
    {
        public LocationRect()
        {
        }

        public LocationRect(Location corner1, Location corner2)
        {
            North = Math.Max(corner1.Latitude, corner2.Latitude);
            South = Math.Min(corner1.Latitude, corner2.Latitude);
            East = Math.Max(corner1.Longitude, corner2.Longitude);
            West = Math.Min(corner1.Longitude, corner2.Longitude);
        }

        /// <summary>The rectangle whose north-west corner is (north, west), width and height in degrees.</summary>
        public LocationRect(double north, double west, double width, double height)
        {
            North = north;
            West = west;
            East = west + width;
            South = north - height;
        }

        public double Width { get { return East - West; } }
        public double Height { get { return North - South; } }

        public double North { get; set; }
        public double South { get; set; }
        public double East { get; set; }
        public double West { get; set; }

        public Location Northeast { get { return new Location(North, East); } }
        public Location Southwest { get { return new Location(South, West); } }
        public Location Northwest { get { return new Location(North, West); } }
        public Location Southeast { get { return new Location(South, East); } }
        public Location Center { get { return new Location((North + South) / 2, (East + West) / 2); } }

        public bool IsEmpty { get { return North == South && East == West; } }

        /// <summary>The map the rectangle belongs to (callers leave it out of XML).</summary>
        public RadMap MapControl { get; set; }

        public bool Contains(Location location)
        {
            return location.Latitude <= North && location.Latitude >= South
                && location.Longitude <= East && location.Longitude >= West;
        }
    }
}
