using System;
using System.Globalization;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
  /// <summary>
  /// Class <c>MSGeocoder</c> implements the IGeocoder interface, and uses Microsoft/Telerik Bing services.
  /// </summary>
  public class MSGeocoder : IGeocoder
  {
    /// <summary>
    /// Bing Application Key
    /// </summary>
    private readonly string m_appKey;

    /// <summary>
    /// Constructor minimally requires the Bing Application Key
    /// </summary>
    /// <param name="appKey">Application Key</param>
    public MSGeocoder(string appKey)
    {
      m_appKey = appKey;
    }

    /// <summary>
    /// GeocodeProviderCompleted is the event that goes out when the provider producer has a response
    /// to a <see cref="GeocodeAsync" /> request and the user has been informed.
    /// </summary>
    public event GeocodeProviderCompletedEventHandler GeocodeProviderCompleted;

    /// <summary>
    /// GeocodeAsync requests the provider to look up a location for a particular request and return
    /// the results to the requestor. The requestor is decoupled from the provider so the results
    /// are returned by a callback which the requestor should not interpret as the completion of its
    /// request.
    /// </summary>
    /// <param name="request">The request maintains the information about the query to identify a particular location.</param>
    /// <param name="requestData">Data provided by the requestor in the request, usually a reference to the Request data</param>
    /// <param name="mapControl">Control for the map.</param>
    /// <param name="culture">The user culture</param>
    public void GeocodeAsync(GeocodeRequest request, object requestData, RadMap mapControl, CultureInfo culture)
    {
      try
      {
        // A null request or empty query never reaches the service. The listener still receives a
        // completion event, carrying requestData.
        if (request != null && !string.IsNullOrEmpty(request.Query))
        {
          BingGeocodeProvider locationProvider;
          // A new provider is created for every request, so concurrent requests never share a
          // provider or its handler.
          locationProvider = new BingGeocodeProvider(m_appKey);
          locationProvider.MapControl = mapControl;
          locationProvider.GeocodeCompleted += new EventHandler<GeocodeCompletedEventArgs>(GetLocation_GeocodeCompleted);
          GeocodeRequest geo = new GeocodeRequest();
          geo.Query = request.Query;
          // Only the single best match is asked for.
          geo.Options.Count = 1;
          // The requestor's data is the user data, so the completion handler gets it back through
          // RequestUserData.
          geo.UserData = requestData;
          geo.Culture = culture;
          locationProvider.GeocodeAsync(geo);
        }
        else
        {
          RaiseFailedEvent(ResponseStatusCode.BadRequest, "Request must be non-null and contain query text", requestData);
        }
      }
      catch (Exception ex)
      {
        RaiseFailedEvent(ResponseStatusCode.BadRequest, "Request generation failure: " + ex.ToString(), requestData);
      }
    }

    /// <summary>
    /// GeocodeCompleted processes the specific results for the geocoder we're using.
    /// </summary>
    /// <param name="sender">the request</param>
    /// <param name="e">vendor results</param>
    void GetLocation_GeocodeCompleted(object sender, GeocodeCompletedEventArgs e)
    {
      // Unsubscribing first lets each per-request provider be released after it answers. An
      // unexpected sender throws before the try below, so the listener gets no event in that case.
      if (null != (sender as BingGeocodeProvider))
      {
        (sender as BingGeocodeProvider).GeocodeCompleted -= new EventHandler<GeocodeCompletedEventArgs>(GetLocation_GeocodeCompleted);
      }
      else
      {
        throw new Exception("Invalid geocoder object");
      }

      try
      {
        if (null == e.Response.Error)
        {
          // Vendor results are copied field by field into new objects, so listeners never hold the
          // provider's response instances.
          GeocodeResponse resp = new GeocodeResponse();
          resp.ResponseSummary = new ResponseSummary();
          resp.ResponseSummary.Copyright = e.Response.ResponseSummary.Copyright;
          resp.ResponseSummary.FaultReason = e.Response.ResponseSummary.FaultReason;
          // Every status other than BadRequest and ServerError is reported as Success.
          switch (e.Response.ResponseSummary.StatusCode)
          {
            case ResponseStatusCode.BadRequest: resp.ResponseSummary.StatusCode = ResponseStatusCode.BadRequest; break;
            case ResponseStatusCode.ServerError: resp.ResponseSummary.StatusCode = ResponseStatusCode.ServerError; break;
            default: resp.ResponseSummary.StatusCode = ResponseStatusCode.Success; break;
          }
          foreach (GeocodeResult r in e.Response.Results)
          {
            GeocodeResult gc = new GeocodeResult();
            gc.DisplayName = r.DisplayName;
            gc.EntityType = r.EntityType;
            gc.BestView = new LocationRect(new Location(r.BestView.Northeast.Latitude, r.BestView.Northeast.Longitude),
                                           new Location(r.BestView.Southwest.Latitude, r.BestView.Southwest.Longitude));
            // A confidence outside these three leaves the result's default value.
            switch (r.Confidence)
            {
              case Confidence.High: gc.Confidence = Confidence.High; break;
              case Confidence.Low: gc.Confidence = Confidence.Low; break;
              case Confidence.Medium: gc.Confidence = Confidence.Medium; break;
            }
            foreach (string s in r.MatchCodes)
            {
              gc.MatchCodes.Add(s);
            }
            foreach (Location rl in r.Locations)
            {
              Location l = new Location(rl.Latitude, rl.Longitude);
              l.CalculationMethod = rl.CalculationMethod;
              gc.Locations.Add(l);
            }
            resp.Results.Add(gc);
          }
          GeocodeProviderCompletedEventArgs gr = new GeocodeProviderCompletedEventArgs();
          gr.Response = resp;
          // UserState here is what the provider returned as RequestUserData, which is the requestData
          // set in GeocodeAsync.
          gr.UserState = e.Response.RequestUserData;

          RaiseGeocodeCompletedEvent(gr);
        }
        else
        {
          RaiseFailedEvent(ResponseStatusCode.BadRequest, "Response web failure: " + e.Response.Error.Message, e.Response.RequestUserData);
        }
      }
      catch (Exception ex)
      {
        RaiseFailedEvent(ResponseStatusCode.BadRequest, "Response processing failure: " + ex.ToString(), e.Response.RequestUserData);
      }
    }

    /// <summary>
    /// RaiseFailedEvent raises a failure event for requests.
    /// </summary>
    /// <param name="code">ResponseStatusCode for failure</param>
    /// <param name="failureDescription">textual description of failure for debugging</param>
    /// <param name="requestData">opaque requestor data</param>
    private void RaiseFailedEvent(ResponseStatusCode code, string failureDescription, object requestData)
    {
      GeocodeResponse gr = new GeocodeResponse();
      gr.ResponseSummary = new ResponseSummary();
      gr.ResponseSummary.StatusCode = code;
      gr.ResponseSummary.FaultReason = failureDescription;
      GeocodeProviderCompletedEventArgs geocodeArgs = new GeocodeProviderCompletedEventArgs();
      geocodeArgs.Response = gr;
      geocodeArgs.UserState = requestData;

      RaiseGeocodeCompletedEvent(geocodeArgs);
    }

    /// <summary>
    /// RaiseGeocodeCompletedEvent raises the response event
    /// </summary>
    /// <param name="e">parameters for the response</param>
    private void RaiseGeocodeCompletedEvent(GeocodeProviderCompletedEventArgs e)
    {
      // With no subscribers the result is dropped.
      if (null != GeocodeProviderCompleted)
      {
        // Handlers always run later on the UI dispatcher, even when the event is raised
        // synchronously from inside GeocodeAsync.
        System.Windows.Threading.Dispatcher dispatcher = System.Windows.Deployment.Current.Dispatcher;
        dispatcher.BeginInvoke(() =>
        {
          GeocodeProviderCompleted(this, e);
        });
      }
    }
  }
}
