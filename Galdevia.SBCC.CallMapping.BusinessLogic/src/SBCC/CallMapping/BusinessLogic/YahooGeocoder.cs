/*
 * Geocodes free-text queries by calling an external geocoding service through a web proxy, and
 * reports each outcome through the GeocodeProviderCompleted event. GeocodeAsync builds a proxy URL
 * that carries the doubly encoded service URL plus a timeout parameter. It then starts an
 * asynchronous GET, with a WebRequestState holding the request and the caller's state.
 * BeginGetResponseCallback reads the whole reply, checks it for the proxy's failure marker, and
 * turns each XML Result element into a GeocodeResult; any failure along the way becomes a failed
 * GeocodeResponse instead. Success and failure both go through RaiseGeocodeCompletedEvent, which
 * hands the event to the UI dispatcher together with the caller's original state object.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml.Linq;
using System.Windows.Browser;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using System.Globalization;

using Galdevia.SBCC.WebClient.BusinessLogic;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// The only instance field is the read-only application key, and per-request data travels in
    /// WebRequestState, so one instance can have several requests in flight, each matched to its
    /// result by UserState.
    /// </summary>
    public class YahooGeocoder : IGeocoder
    {
        #region Constants

        /// <summary>
        /// The timeout is enforced by the proxy, not by the WebRequest, because it is sent as a
        /// proxy query parameter.
        /// </summary>
        private const int PROVIDER_TIMEOUT_MS = 10000;
        /// <summary>
        /// Joins the proxy address to the target URL under the proxy's "url" key.
        /// </summary>
        private const string PROVIDER_BASE_URL_QUERY_START = "?url=";
        /// <summary>
        /// {0} takes the application key; {1} takes the query text, which has already been
        /// URL-encoded.
        /// </summary>
        private const string PROVIDER_BASE_URL = "http://where.yahooapis.com/geocode?appid={0}&location={1}";
        /// <summary>
        /// This is built at run time from ToString, so it cannot be const; it yields
        /// "&amp;timeoutMs=10000".
        /// </summary>
        private static readonly string PROVIDER_BASE_URL_QUERY_END = 
            "&" + WebProxyDefinitions.PROXY_TIMEOUT_MS + "=" + PROVIDER_TIMEOUT_MS.ToString();

        #endregion

        #region Members

        /// <summary>
        /// Inserted as the appid value of every service URL this instance builds.
        /// </summary>
        private readonly string m_appKey;

        #endregion

        #region Properties

        /// <summary>
        /// All geocode completed events where this provider was used.
        /// </summary>
        public event GeocodeProviderCompletedEventHandler GeocodeProviderCompleted;

        #endregion

        #region Constructor

        public YahooGeocoder(string appKey)
        {
            m_appKey = appKey;
        }

        #endregion

        #region IGeocoder Methods

        /// <summary>
        /// requestData is never inspected; it is returned untouched as UserState in the completion
        /// event, whether the request succeeds or fails.
        /// </summary>
        public void GeocodeAsync(GeocodeRequest request, object requestData, RadMap mapControl, CultureInfo culture)
        {
            // Failures while building or starting the request become a BadRequest completion event
            // rather than an exception. Because that event is queued on the dispatcher, a caller
            // on the UI thread sees it only after GeocodeAsync has returned.
            try
            {
                // A null request or an empty query fails at once with BadRequest, and no network
                // call is made.
                if ((request != null) && !string.IsNullOrEmpty(request.Query))
                {
                    // Yahoo requires a web proxy to get the geocode data so build that request
                    string processURL = string.Empty;
                    // The query is encoded once inside the service URL, and then the whole service
                    // URL is encoded again. A "&" in the query becomes "%26" and then "%2526", and
                    // the service URL's own "&location=" is hidden from the proxy. After the proxy
                    // decodes its url parameter once, the service still receives an encoded query.
                    // The timeout suffix is appended unencoded, so the proxy reads it as one of
                    // its own parameters.
                    if (!string.IsNullOrEmpty(CLIDecoder.WebProxyURL))
                    {
                        // The query text is encoded into the provider URL, and then encoded again
                        // as part of the whole provider URL.
                        processURL = CLIDecoder.WebProxyURL + PROVIDER_BASE_URL_QUERY_START +
                            HttpUtility.UrlEncode(string.Format(PROVIDER_BASE_URL, m_appKey, HttpUtility.UrlEncode(request.Query))) + PROVIDER_BASE_URL_QUERY_END;
                    }
                    else
                    {
                        // Used only when no proxy URL is configured in CLIDecoder.
                        processURL = "http://localhost/CallMappingApplication.Web/WebProxy.aspx" + PROVIDER_BASE_URL_QUERY_START +
                            HttpUtility.UrlEncode(string.Format(PROVIDER_BASE_URL, m_appKey, HttpUtility.UrlEncode(request.Query))) + PROVIDER_BASE_URL_QUERY_END;
                    }

                    WebRequest webRequest = WebRequest.Create(processURL);
                    webRequest.Method = "GET";

                    // The callback needs the request object in order to call EndGetResponse, and
                    // the caller's state in order to return it; both travel as the async state.
                    WebRequestState requestState = new WebRequestState();
                    requestState.UserState = requestData;
                    requestState.WebRequest = webRequest;

                    // The callback runs off the UI thread, which is why events are marshalled
                    // through the dispatcher.
                    webRequest.BeginGetResponse(new AsyncCallback(BeginGetResponseCallback), requestState);
                }
                else
                {
                    RaiseFailedEvent(ResponseStatusCode.BadRequest, "Request must be non-null and contain query text", requestData);
                }
            }
            catch (Exception exception)
            {
                RaiseFailedEvent(ResponseStatusCode.BadRequest, "Request generation failure: " + exception.ToString(), requestData);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every path through this callback, including exceptions, ends in exactly one call to
        /// RaiseGeocodeCompletedEvent, either directly or through RaiseFailedEvent.
        /// </summary>
        private void BeginGetResponseCallback(IAsyncResult asynchronousResult)
        {
            // Standard event raising paradigm for response deserialization
            try
            {
                // This is the WebRequestState that GeocodeAsync passed to BeginGetResponse; if it
                // cannot be recovered, the failure event carries a null user state.
                WebRequestState webRequestState = asynchronousResult.AsyncState as WebRequestState;
                if (webRequestState != null)
                {
                    if (webRequestState.WebRequest != null)
                    {
                        // EndGetResponse throws WebException for transport and HTTP errors, and
                        // the catch block below formats that into the fault reason.
                        using (WebResponse webResponse = webRequestState.WebRequest.EndGetResponse(asynchronousResult))
                        {
                            using (Stream responseStream = webResponse.GetResponseStream())
                            {
                                // The buffer is sized to the reported stream length and filled by
                                // a single Read; if fewer bytes arrive, the reply is reported as
                                // unreadable instead of being parsed.
                                byte[] buffer = new byte[responseStream.Length];
                                int bytesRead = responseStream.Read(buffer, 0, buffer.Length);

                                // Close out the readers
                                responseStream.Close();
                                webResponse.Close();

                                // If the geodata was received then process it, otherwise fail
                                if (bytesRead == buffer.Length)
                                {
                                    // Create the result instance and populate the status information
                                    GeocodeResponse result = new GeocodeResponse();
                                    // The status is set to Success before parsing; failure paths
                                    // build a separate response through RaiseFailedEvent instead
                                    // of changing this one.
                                    result.ResponseSummary = new ResponseSummary();
                                    result.ResponseSummary.StatusCode = ResponseStatusCode.Success;
                                    result.ResponseSummary.FaultReason = string.Empty;

                                    // Read the stream contents
                                    string content = Encoding.UTF8.GetString(buffer, 0, buffer.Length);

                                    // Determine if the web proxy failed to get the response
                                    if (!content.StartsWith(WebProxyDefinitions.FAILED_RESPONSE))
                                    {
                                        // Good response so process the XML content
                                        XDocument response = XDocument.Parse(content);

                                        // XDocument.Parse throws on malformed XML, so such content
                                        // ends in the catch block as a "Response processing
                                        // failure".
                                        if (response.Root != null)
                                        {
                                            // Use LINQ to read out the match information
                                            var dataSetCollection = 
                                                from yahooResult in response.Root.Descendants("Result")
                                                select new
                                                {
                                                    // Descendants finds Result elements at any depth. A
                                                    // reply with none still raises a Success event, with
                                                    // an empty Results collection.
                                                    latitudeValue = yahooResult.Elements("latitude"),
                                                    longitudeValue = yahooResult.Elements("longitude"),
                                                    cityValue = yahooResult.Elements("city"),
                                                    countryValue = yahooResult.Elements("country"),
                                                    warningValue = yahooResult.Attributes("warning")
                                                };

                                            // Iterate the collection of results and put them into the response details
                                            foreach (var dataSet in dataSetCollection)
                                            {
                                                // Create the descriptor for one of the locations identified
                                                GeocodeResult loc = new GeocodeResult();

                                                // Create a single location element
                                                Location coords = new Location();

                                                // Populate the location co-ordinates 
                                                coords.Longitude = double.Parse(dataSet.longitudeValue.First().Value, CultureInfo.InvariantCulture);
                                                // Invariant culture makes "51.5" parse the same
                                                // regardless of the device culture. A Result that
                                                // lacks any of the four child elements makes First()
                                                // throw, so the whole reply is reported as a
                                                // processing failure.
                                                coords.Latitude = double.Parse(dataSet.latitudeValue.First().Value, CultureInfo.InvariantCulture);

                                                // The only way to set the display name is via City and Country therefore construct one from here
                                                // otherwise this will just contain the city (site) or possibly nothing
                                                loc.DisplayName = dataSet.cityValue.First().Value + ", " + dataSet.countryValue.First().Value;

                                                // Set whether is was an exact match
                                                if (dataSet.warningValue.Count() == 0)
                                                {
                                                    // A Result with no warning attribute counts as an
                                                    // exact match; any warning attribute at all marks it
                                                    // "Ambiguous".
                                                    loc.MatchCodes.Add("Good");
                                                }
                                                else
                                                {
                                                    loc.MatchCodes.Add("Ambiguous");
                                                }

                                                // Add this location to the result
                                                loc.Locations.Add(coords);

                                                // Add the location to the result container
                                                result.Results.Add(loc);
                                            }

                                            // Create the event info instance
                                            GeocodeProviderCompletedEventArgs args = new GeocodeProviderCompletedEventArgs();
                                            args.Response = result;
                                            // This returns the caller's requestData so the handler
                                            // can tell which query this result answers.
                                            args.UserState = webRequestState.UserState;

                                            // Raise the completed event
                                            RaiseGeocodeCompletedEvent(args);
                                        }
                                        else
                                        {
                                            RaiseFailedEvent(ResponseStatusCode.ServerError, "Response was not correctly formatted", webRequestState.UserState);
                                        }
                                    }
                                    else
                                    {
                                        // Strips the marker so that only the proxy's message
                                        // remains, e.g. "WEBPROXY_FAILURE: Invalid Parameters"
                                        // becomes "Invalid Parameters".
                                        string failedResponse = content.Substring(WebProxyDefinitions.FAILED_RESPONSE.Length);
                                        RaiseFailedEvent(ResponseStatusCode.ServerError, "Proxy failure on response: " + failedResponse, webRequestState.UserState);
                                    }
                                }
                                else
                                {
                                    RaiseFailedEvent(ResponseStatusCode.ServerError, "Response could not be read", webRequestState.UserState);
                                }
                            }
                        }
                    }
                    else
                    {
                        RaiseFailedEvent(ResponseStatusCode.ServerError, "Response data was null", webRequestState.UserState);
                    }
                }
                else
                {
                    RaiseFailedEvent(ResponseStatusCode.ServerError, "Response was null", null);
                }
            }
            catch (Exception error)
            {
                // Generate error message from the exception type and message when request failed
                if (error is WebException)
                {
                    // When an HTTP response is attached, the status reads like "ProtocolError -
                    // 404, Not Found"; otherwise only the WebException status name is used.
                    WebException exception = error as WebException;
                    HttpWebResponse httpResponse = exception.Response as HttpWebResponse;

                    string status = string.Empty;
                    if(httpResponse != null)
                    {
                        status = exception.Status.ToString() + " - " + 
                            ((int)httpResponse.StatusCode).ToString() + ", " + 
                            httpResponse.StatusDescription;
                    }
                    else
                    {
                        status = exception.Status.ToString();
                    }

                    // The state is fetched again because the variable from the try block is out of
                    // scope here; this still gets the caller's state back to the handler.
                    WebRequestState webRequestState = asynchronousResult.AsyncState as WebRequestState;
                    if (webRequestState != null)
                    {
                        RaiseFailedEvent(ResponseStatusCode.ServerError, status, webRequestState.UserState);
                    }
                    else
                    {
                        RaiseFailedEvent(ResponseStatusCode.ServerError, status, null);
                    }
                }
                else
                {
                    WebRequestState webRequestState = asynchronousResult.AsyncState as WebRequestState;
                    if (webRequestState != null)
                    {
                        RaiseFailedEvent(ResponseStatusCode.ServerError, "Response processing failure: " + error.ToString(), webRequestState.UserState);
                    }
                    else
                    {
                        RaiseFailedEvent(ResponseStatusCode.ServerError, "Response processing failure: " + error.ToString(), null);
                    }
                }
            }
        }

        /// <summary>
        /// A failed response carries only the status code and the fault reason, with no results,
        /// and goes through the same dispatcher path as a success.
        /// </summary>
        private void RaiseFailedEvent(ResponseStatusCode code, string failureDescription, object requestData)
        {
            // Process failure response - create the response instance
            GeocodeResponse failedResponse = new GeocodeResponse();
            failedResponse.ResponseSummary = new ResponseSummary();
            failedResponse.ResponseSummary.StatusCode = code;
            failedResponse.ResponseSummary.FaultReason = failureDescription;

            // Raise the failure event
            GeocodeProviderCompletedEventArgs args = new GeocodeProviderCompletedEventArgs();
            args.Response = failedResponse;
            args.UserState = requestData;
            RaiseGeocodeCompletedEvent(args);
        }

        /// <summary>
        /// With no subscribers, nothing is queued and the result is dropped.
        /// </summary>
        private void RaiseGeocodeCompletedEvent(GeocodeProviderCompletedEventArgs e)
        {
            if (GeocodeProviderCompleted != null)
            {
                // Raise the event using the main GUI thread
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    // The handler field is read when the queued delegate runs on the UI thread,
                    // not when it was queued.
                    GeocodeProviderCompleted(this, e);
                });
            }
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Web request state object.
        /// </summary>
        internal class WebRequestState
        {
            /// <summary>
            /// Pairs one WebRequest with the caller's state for the duration of a single
            /// asynchronous call.
            /// </summary>
            public WebRequestState()
            {
            }

            /// <summary>
            /// Web request delegate.
            /// </summary>
            internal WebRequest WebRequest
            {
                get;
                set;
            }

            /// <summary>
            /// User defined object for each web request.
            /// </summary>
            internal object UserState
            {
                get;
                set;
            }
        }

        #endregion
    }
}
