// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.Map.BingGeocodeProvider, the
// client of the Bing Maps geocode web service. That service (keyed, outside) can't be had here: every request
// completes with an error response, as a request the service refuses does.
using System;

namespace Telerik.Windows.Controls.Map
{
    public class BingGeocodeProvider
    {
        public BingGeocodeProvider(string applicationId)
        {
            ApplicationId = applicationId;
        }

        public string ApplicationId { get; private set; }
        public RadMap MapControl { get; set; }

        public event EventHandler<GeocodeCompletedEventArgs> GeocodeCompleted;

        public void GeocodeAsync(GeocodeRequest request)
        {
            GeocodeResponse response = new GeocodeResponse();
            response.ResponseSummary.StatusCode = ResponseStatusCode.ServerError;
            response.ResponseSummary.FaultReason = "The Bing Maps geocode service is not available";
            response.Error = new NotSupportedException(response.ResponseSummary.FaultReason);
            response.RequestUserData = request.UserData;
            EventHandler<GeocodeCompletedEventArgs> handler = GeocodeCompleted;
            if (handler != null)
            {
                handler(this, new GeocodeCompletedEventArgs(response));
            }
        }
    }
}
