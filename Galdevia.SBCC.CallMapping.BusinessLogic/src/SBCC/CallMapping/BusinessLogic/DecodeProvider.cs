using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    #region Enumerated Types

    /// <summary>
    /// Supported Geolocator providers.
    /// </summary>
    public enum GeoLocatorProvider
    {
        /// <summary>
        /// Order matters if these values are stored or compared numerically.
        /// </summary>
        Bing,
        Yahoo,
        Open,
        None,
        Microsoft = Bing,
        Empty = None
    }

    #endregion

    #region Delegates

    /// <summary>
    /// Geocode complete event definition.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    public delegate void GeocodeProviderCompletedEventHandler(object sender, GeocodeProviderCompletedEventArgs e);

    #endregion

    #region Interfaces

    /// <summary>
    /// Geocode interface.
    /// </summary>
    public interface IGeocoder
    {
        // Events
        event GeocodeProviderCompletedEventHandler GeocodeProviderCompleted;

        // Methods
        void GeocodeAsync(GeocodeRequest request, object userState, RadMap mapControl, System.Globalization.CultureInfo culture);
    }

    /// <summary>
    /// Special decoding user control interface.
    /// </summary>
    public interface ISpecialDecoder
    {
        // Methods
        string Decode(string areaCode, bool useSpecialCache);

        /// <summary>
        /// Persists whatever Decode has cached when it was called with useSpecialCache.
        /// </summary>
        void SaveCache();
    }

    #endregion
}
