using Telerik.Windows.Controls.Map;
using System;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// Static class to handle checking location coordinates to see
    /// if they are within proximity to each other
    /// </summary>
    public static class ProximityDetector
    {

        #region public constants

        /// <summary>
        /// Default level of precision used when rounding latitude and longitude
        /// coordinates
        /// </summary>
        public const int DEFAULT_DECIMAL_PLACES = 1;

        #endregion

        /// <summary>
        /// Check to see if to Locations are proximate given a level
        /// of precision
        /// </summary>
        /// <param name="location1">The first location to check</param>
        /// <param name="location2">The second location to check</param>
        /// <param name="decimalPlaces">The level of precision to use when rounding
        /// the latitude and longitude values</param>
        public static bool IsProximate(Location location1, 
                                       Location location2, 
                                       int decimalPlaces)
        {
            // decimalPlaces must be 0 to 15, or Math.Round throws ArgumentOutOfRangeException.
            bool result = false;

            // round up/down latitude and longitude values based on the
            // decimalPlaces value
            double location1Latitude 
                = Math.Round(location1.Latitude, decimalPlaces);
            double location1Longitude
                = Math.Round(location1.Longitude, decimalPlaces);
            double location2Latitude
                = Math.Round(location2.Latitude, decimalPlaces);
            double location2Longitude
                = Math.Round(location2.Longitude, decimalPlaces);

            // Both coordinates must round to the same value. With one decimal place, 51.24 and
            // 51.16 both give 51.2 and match. 51.24 and 51.26 give 51.2 and 51.3 and do not match,
            // although they are closer.
            if (location1Latitude.Equals(location2Latitude)
                && location1Longitude.Equals(location2Longitude))
            {
                result = true;
            }

            return result;
        }
    }
}
