// Stand-in for Telerik RadControls for Silverlight: the geocode request/response types of
// Telerik.Windows.Controls.Map (the map's geocoding service data; only the members the call-mapping code calls).
using System;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Telerik.Windows.Controls.Map
{
    /// <summary>
    /// Geocode data types: a request carrying Query, Culture, Options and UserData, and a response
    /// whose summary, results and Error report the outcome, delivered through
    /// GeocodeCompletedEventArgs. The request and response constructors create their nested
    /// objects, so those start non-null.
    /// </summary>
    public enum ResponseStatusCode
    {
        Success,
        RequestSuccessful = Success,
        BadRequest,
        ServerError,
        RequestFailed,
        ProviderFault
    }

    public class ResponseSummary
    {
        public ResponseStatusCode StatusCode { get; set; }
        public string FaultReason { get; set; }
        public string Copyright { get; set; }
    }

    public enum Confidence
    {
        High,
        Medium,
        Low
    }

    public class GeocodeOptions
    {
        /// <summary>Most results wanted.</summary>
        public int Count { get; set; }
    }

    public class GeocodeRequest
    {
        public GeocodeRequest()
        {
            Options = new GeocodeOptions();
        }

        public string Query { get; set; }
        public CultureInfo Culture { get; set; }
        public GeocodeOptions Options { get; set; }
        public object UserData { get; set; }
    }

    /// <summary>The locations and match codes of a geocode result.</summary>
    public class LocationData
    {
        public LocationData()
        {
            Locations = new ObservableCollection<Location>();
            MatchCodes = new ObservableCollection<string>();
        }

        public ObservableCollection<Location> Locations { get; set; }
        public ObservableCollection<string> MatchCodes { get; set; }
    }

    public class GeocodeResult : LocationData
    {
        public LocationRect BestView { get; set; }
        public Confidence Confidence { get; set; }
        public string DisplayName { get; set; }
        public string EntityType { get; set; }
    }

    public class GeocodeResponse
    {
        public GeocodeResponse()
        {
            ResponseSummary = new ResponseSummary();
            Results = new ObservableCollection<GeocodeResult>();
        }

        public ResponseSummary ResponseSummary { get; set; }
        public ObservableCollection<GeocodeResult> Results { get; set; }
        /// <summary>The UserData of the request answered.</summary>
        public object RequestUserData { get; set; }
        /// <summary>Set when the request failed.</summary>
        public Exception Error { get; set; }
    }

    public class GeocodeCompletedEventArgs : EventArgs
    {
        public GeocodeCompletedEventArgs(GeocodeResponse response)
        {
            Response = response;
        }

        public GeocodeResponse Response { get; private set; }
    }
}
