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

        public override string ToString()
        {
            return Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture);
        }
    }
}
