/*
 * Geocodes free-text place queries by sending an HTTP GET to the GeoNames search service through a
 * web proxy, then turning the XML reply into a Telerik GeocodeResponse. GeocodeAsync builds the
 * proxy URL and starts the request, passing a WebRequestState that carries the caller's user state
 * into BeginGetResponseCallback. The callback reads and parses the reply and reports the outcome.
 * Every failure, whether while building the request, on the network or while parsing, goes through
 * RaiseFailedEvent instead of being thrown. RaiseGeocodeCompletedEvent then delivers both
 * successes and failures through GeocodeProviderCompleted on the UI dispatcher.
 */
using System;
using System.Net;
using System.Xml.Linq;
using System.Linq;
using System.Globalization;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    using Telerik.Windows.Controls.Map;
    using Telerik.Windows.Controls;
    using System.Windows.Browser;
    using System.Windows.Threading;
    using System.Windows;
    
    public class OpenGeocoder : IGeocoder
    {
        /// <summary>
        /// Passed to the proxy as its timeoutMs parameter, giving 10000 milliseconds.
        /// </summary>
        private const int PROVIDER_TIMEOUT_MS = 10000;
        /// <summary>
        /// Fills the maxRows slot, so the service is asked for at most one match even though the
        /// parsing loop accepts any number.
        /// </summary>
        private const int PROVIDER_MAX_RESULTS = 1;
        /// <summary>
        /// The provider URL is sent to the proxy as the value of its url parameter; this is the
        /// text that joins the proxy address to that value.
        /// </summary>
        private const string PROVIDER_BASE_URL_QUERY_START = "?url=";
        /// <summary>
        /// Slot {0} takes the URL-encoded query and {1} takes PROVIDER_MAX_RESULTS.
        /// </summary>
        private const string PROVIDER_BASE_URL = "http://api.geonames.org/search?q={0}&maxRows={1}&username=YOUR_GEONAMES_USERNAME";
        /// <summary>
        /// Appended after the encoded provider URL, so timeoutMs=10000 becomes a parameter of the
        /// proxy request and not of the provider URL.
        /// </summary>
        private static readonly string PROVIDER_BASE_URL_QUERY_END = "&timeoutMs=" + PROVIDER_TIMEOUT_MS.ToString();

        /// <summary>
        /// The only channel for results: successes and failures both arrive here, with UserState
        /// set to the requestData the caller passed in.
        /// </summary>
        public event GeocodeProviderCompletedEventHandler GeocodeProviderCompleted;

        /// <summary>
        /// Returns at once, and the outcome arrives later through GeocodeProviderCompleted;
        /// mapControl and culture are accepted but not read.
        /// </summary>
        public void GeocodeAsync( GeocodeRequest request,
                                       object requestData,
                                       RadMap mapControl,
                                       CultureInfo culture )
        {
            try
            {
                // A null request, or one with empty query text, is reported as a ProviderFault
                // through the event and no web request is made.
                if ( request != null && !string.IsNullOrEmpty( request.Query ) )
                {
                    String url;
                    
                    // The query is encoded twice. First, ", " is collapsed to "," and the query is
                    // encoded into the provider URL, so "Paris, France" becomes Paris,France with
                    // its comma escaped. Then the whole provider URL is encoded again so it
                    // travels as a single value of the proxy's url parameter. Decoding that
                    // parameter once gives back the provider URL with its query still escaped.
                    if (!string.IsNullOrEmpty(CLIDecoder.WebProxyURL))
                    {
                        url = CLIDecoder.WebProxyURL 
                               + PROVIDER_BASE_URL_QUERY_START
                               + HttpUtility.UrlEncode(string.Format(PROVIDER_BASE_URL,
                                    HttpUtility.UrlEncode(request.Query.Replace(", ", ",")),
                                    PROVIDER_MAX_RESULTS))
                               + PROVIDER_BASE_URL_QUERY_END;
                    }
                    else
                    {
                        // Used when CLIDecoder.WebProxyURL is null or empty; apart from the proxy
                        // address, the URL is built the same way as above.
                        url = "http://localhost/CallMappingApplication.Web/WebProxy.aspx"
                               + PROVIDER_BASE_URL_QUERY_START
                               + HttpUtility.UrlEncode(string.Format(PROVIDER_BASE_URL,
                                    HttpUtility.UrlEncode(request.Query.Replace(", ", ",")),
                                    PROVIDER_MAX_RESULTS))
                               + PROVIDER_BASE_URL_QUERY_END;
                    }

                    WebRequest webRequest = WebRequest.Create( url );
                    webRequest.Method = "GET";

                    // EndGetResponse has to be called on the same WebRequest that began the call,
                    // so the request travels with the user state to the callback.
                    WebRequestState requestState = new WebRequestState();
                    requestState.UserState = requestData;
                    requestState.WebRequest = webRequest;

                    webRequest.BeginGetResponse( BeginGetResponseCallback, requestState );
                }
                else
                {
                    RaiseFailedEvent( ResponseStatusCode.ProviderFault,
                                      "Request must be non-null and contain query text",
                                      requestData );
                }
            }
            catch ( Exception e )
            {
                // Any exception raised while building or starting the request is turned into a
                // ProviderFault event whose reason holds the exception text.
                RaiseFailedEvent( ResponseStatusCode.ProviderFault,
                                  "Request generation failure: " + e.ToString(),
                                  requestData );
            }
        }

        /// <summary>
        /// Runs when the response arrives, off the UI thread. Exactly one of the success or failure
        /// paths below raises the completion event. Exceptions from EndGetResponse, reading or XML
        /// parsing are caught at the end and reported as RequestFailed.
        /// </summary>
        private void BeginGetResponseCallback( IAsyncResult asynchronousResult )
        {
            try
            {
                WebRequestState requestState = asynchronousResult.AsyncState as WebRequestState;
                if (requestState != null)
                {
                    if (requestState.WebRequest != null)
                    {
                        using (WebResponse response = requestState.WebRequest.EndGetResponse(asynchronousResult))
                        {
                            using (System.IO.Stream stream = response.GetResponseStream())
                            {
                                // The buffer is sized from stream.Length and filled with a single
                                // Read. If that Read returns fewer bytes than the length, the
                                // reply is reported as "Response could not be read" and is not
                                // parsed.
                                byte[] streamContent = new byte[stream.Length];
                                int bytesRead = stream.Read(streamContent, 0, streamContent.Length);

                                stream.Close();
                                response.Close();

                                if (bytesRead == streamContent.Length)
                                {
                                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                                    // The whole buffer is decoded as UTF-8 before it is checked
                                    // for the proxy failure marker or parsed as XML.
                                    string responseContent = encoding.GetString(streamContent, 0, streamContent.Length);

                                    GeocodeResponse geocodeResponse
                                        = new GeocodeResponse();
                                    geocodeResponse.ResponseSummary = new ResponseSummary();
                                    geocodeResponse.ResponseSummary.StatusCode = ResponseStatusCode.RequestSuccessful;
                                    geocodeResponse.ResponseSummary.FaultReason = string.Empty;

                                    // A reply starting with "WEBPROXY_FAILURE: " is an error
                                    // message from the proxy and not XML; the text after the
                                    // marker becomes the fault reason.
                                    if (!responseContent.StartsWith("WEBPROXY_FAILURE: "))
                                    {
                                        XDocument doc = XDocument.Parse(responseContent);
                                        if (doc.Root != null)
                                        {                                            
                                            // Each geoname element gives one result. A reply with
                                            // no geoname elements still succeeds, but with an
                                            // empty Results list.
                                            var results = from yahooResult in doc.Root.Descendants("geoname")
                                                          select new
                                                          {
                                                              latitudeValue = yahooResult.Elements("lat"),
                                                              longitudeValue = yahooResult.Elements("lng"),
                                                              cityValue = yahooResult.Elements("name"),
                                                              countryValue = yahooResult.Elements("countryName")
                                                          };

                                            foreach (var result in results)
                                            {
                                                GeocodeResult geocodeResult = new GeocodeResult();
                                                Location location = new Location();

                                                // Coordinates are parsed with the invariant culture,
                                                // so "48.85" reads as 48.85 whatever the user's
                                                // locale. First() throws if lat, lng, name or
                                                // countryName is missing, and the catch below then
                                                // reports a processing failure.
                                                location.Longitude = double.Parse(result.longitudeValue.First().Value, CultureInfo.InvariantCulture);
                                                location.Latitude = double.Parse(result.latitudeValue.First().Value, CultureInfo.InvariantCulture);
                                                // The display name joins the two texts with a comma,
                                                // so name Paris and countryName France give "Paris,
                                                // France".
                                                geocodeResult.DisplayName = result.cityValue.First().Value + ", " + result.countryValue.First().Value;
                                                // Every parsed result gets the same "Good" match
                                                // code; the reply is not used to pick it.
                                                geocodeResult.MatchCodes.Add("Good");

                                                geocodeResult.Locations.Add(location);
                                                geocodeResponse.Results.Add(geocodeResult);
                                            }

                                            // The success event is raised only after every geoname
                                            // has been added, so handlers see the complete list.
                                            GeocodeProviderCompletedEventArgs args =
                                                new GeocodeProviderCompletedEventArgs();
                                            args.Response = geocodeResponse;
                                            args.UserState = requestState.UserState;

                                            RaiseGeocodeCompletedEvent(args);
                                        }
                                        else
                                        {
                                            RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                                "Response was not correctly formatted",
                                                requestState.UserState);
                                        }
                                    }
                                    else
                                    {
                                        string message 
                                            = responseContent.Substring("WEBPROXY_FAILURE: ".Length);
                                        RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                                         "Proxy failure on response: " + message,
                                                          requestState.UserState);
                                    }
                                }
                                else
                                {
                                    RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                        "Response could not be read",
                                        requestState.UserState);
                                }
                            }
                        }
                    }
                    else
                    {
                        RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                    "Response data was null",
                                    requestState.UserState);
                    }
                }
                else
                {
                    RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                    "Response was null",
                                    null);
                }
            }
            catch (Exception ex)
            {
                // For an HTTP error the reason combines the web status, the numeric code and the
                // description, so a 404 gives "ProtocolError - 404, Not Found". Without an HTTP
                // response, only the status name is used.
                if (ex is WebException)
                {
                    WebException we = ex as WebException;
                    string faultReason;
                    if (we.Response is HttpWebResponse)
                    {
                        HttpWebResponse r = we.Response as HttpWebResponse;

                        faultReason = we.Status.ToString() + " - " + ((int) (r.StatusCode)).ToString()
                                           + ", " + r.StatusDescription;
                                           
                    }
                    else
                    {
                        faultReason = we.Status.ToString();
                    }

                    // The user state is looked up again because the requestState from the try
                    // block is out of scope here; if it cannot be recovered, the event carries a
                    // null UserState.
                    WebRequestState requestState = asynchronousResult.AsyncState as WebRequestState;
                    if (requestState != null)
                    {
                        RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                            faultReason,
                            requestState.UserState);
                    }
                    else
                    {
                        RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                            faultReason,
                            null);
                    }
                }
                else
                {
                    WebRequestState requestState = asynchronousResult.AsyncState as WebRequestState;
                    if (requestState != null)
                    {
                        RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                        "Response processing failure: " + ex.ToString(),
                                        requestState.UserState);
                    }
                    else
                    {
                        RaiseFailedEvent(ResponseStatusCode.RequestFailed,
                                        "Response processing failure: " + ex.ToString(),
                                        null);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a response with no results, holding only the status code and the reason text, so
        /// handlers tell failure from success by StatusCode.
        /// </summary>
        private void RaiseFailedEvent( ResponseStatusCode code,
                                       string             failureDescription,
                                       object             requestData )
        {
            GeocodeResponse response = new GeocodeResponse();
            response.ResponseSummary = new ResponseSummary();
            response.ResponseSummary.StatusCode = code;
            response.ResponseSummary.FaultReason = failureDescription;

            GeocodeProviderCompletedEventArgs eventArgs = new GeocodeProviderCompletedEventArgs();
            eventArgs.Response = response;
            eventArgs.UserState = requestData;

            RaiseGeocodeCompletedEvent(eventArgs);
        }

        /// <summary>
        /// If nothing is subscribed, the result is dropped. Otherwise the handler call is posted to
        /// the deployment's dispatcher, because the web callback runs on a worker thread and map
        /// handlers usually touch UI objects.
        /// </summary>
        private void RaiseGeocodeCompletedEvent(GeocodeProviderCompletedEventArgs e)
        {
            if (GeocodeProviderCompleted != null)
            {
                Dispatcher dispatcher = Deployment.Current.Dispatcher;

                dispatcher.BeginInvoke(
                 () =>
                     {
                         GeocodeProviderCompleted(this, e);
                     });
            }
        }

        /// <summary>
        /// Pairs the pending WebRequest with the caller's user state, handed through
        /// BeginGetResponse as its AsyncState.
        /// </summary>
        internal class WebRequestState
        {
            internal object UserState { get; set; }
            internal WebRequest WebRequest { get; set; }
        }
    }
}
