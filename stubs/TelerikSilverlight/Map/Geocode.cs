// Stand-in for Telerik RadControls for Silverlight: the geocode request/response types of
// Telerik.Windows.Controls.Map (the map's geocoding service data; only the members the call-mapping code calls).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.Windows.Controls.Map
{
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

    public class GeocodeRequest
    {
        public GeocodeRequest()
        {
            Options = new List<object>();
        }

        public string Query { get; set; }
        public string Culture { get; set; }
        public List<object> Options { get; set; }
        public object UserData { get; set; }
    }

    public class GeocodeResult
    {
        public GeocodeResult()
        {
            Locations = new ObservableCollection<Location>();
            MatchCodes = new ObservableCollection<string>();
        }

        public LocationRect BestView { get; set; }
        public string Confidence { get; set; }
        public string DisplayName { get; set; }
        public string EntityType { get; set; }
        public ObservableCollection<Location> Locations { get; set; }
        public ObservableCollection<string> MatchCodes { get; set; }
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
    }
}
