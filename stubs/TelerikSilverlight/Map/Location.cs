// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.Map.Location
// (a geographic point; only the members the call-mapping code calls).
using System.Globalization;

namespace Telerik.Windows.Controls.Map
{
    public struct Location
    {
        public Location(double latitude, double longitude) : this()
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
        /// <summary>How a geocoder arrived at the location.</summary>
        public string CalculationMethod { get; set; }

        /// <summary>The pixel position of this location on the given map's visible area (Mercator tiles of 256 pixels).</summary>
        public System.Windows.Point GetPoint(RadMap map)
        {
            return map.LocationToPoint(this);
        }

        /// <summary>The location under the given pixel position of the map's visible area.</summary>
        public static Location GetCoordinates(RadMap map, System.Windows.Point point)
        {
            return map.PointToLocation(point);
        }

        public override string ToString()
        {
            return Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture);
        }
    }
}
