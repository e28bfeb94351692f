/*
 * Looks up a geographic location for an IP address by querying the geoplugin XML web service and
 * turning its reply into a Location value. GetLocation makes the blocking request, reads and
 * parses the XML, and maps the status, coordinates and place names. Every failure is logged and
 * reported only through a false Success. GetLocationAsync runs GetLocation on a new background
 * thread and passes the result, together with the caller's service status and switch objects, to a
 * handler.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Switch = Galdevia.SBCC.WebClient.ServiceAgents.managementService.Switch;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class IPAddressLocator
    {
        #region Private Static Variables
        private const int READ_BUFFER_SIZE = 8192;
        private const int TIMEOUT_MS = 10000;
        private const string GEO_PLUGIN_XML_API = @"http://www.geoplugin.net/xml.gp?ip=";
        #endregion Private Static Variables

        #region Public Types
        /// <summary>
        /// Success means a reply was parsed, and Public means it also held coordinates. Success
        /// true with Public false therefore stands for an address the service did not locate, with
        /// Latitude and Longitude left at 0.
        /// </summary>
        public struct Location
        {
            public bool Success { get; set; }
            public bool Public { get; set; }
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public string Description { get; set; }
        }

        public class LocationEventArgs : EventArgs
        {
            /// <summary>
            /// The service status and switch are carried through unchanged so the handler can tie
            /// the result to the context of the request.
            /// </summary>
            public LocationEventArgs(string ipAddress, Location location, ServiceStatusCollection serviceStatus, Switch switchDevice)
            {
                this.IPAddress = ipAddress;
                this.LocationResult = location;
                this.ServiceStatus = serviceStatus;
                this.SwitchDevice = switchDevice;
            }
            public Location LocationResult { get; set; }
            public string IPAddress { get; set; }
            public ServiceStatusCollection ServiceStatus { get; set; }
            public Switch SwitchDevice { get; set; }
        }
        public delegate void LocationEventHandler(LocationEventArgs e);
        #endregion Public Types

        #region Public Static Methods

        public static void GetLocationAsync(string ipAddress, LocationEventHandler eventHandler, ServiceStatusCollection serviceStatus, Switch switchDevice)
        {
            // The handler runs on the new thread, not the caller's, so code touching thread-bound
            // state must switch threads itself; with a null handler the lookup still runs and its
            // result is dropped.
            ThreadStart threadStart = delegate
            {
                Location location = GetLocation(ipAddress);
                if(eventHandler != null)
                {
                    eventHandler(new LocationEventArgs(ipAddress, location, serviceStatus, switchDevice));
                }
            };

            // IsBackground lets the process exit without waiting for a pending lookup.
            Thread thread = new Thread(threadStart) { Name = "IPAddressLocatorGetLocationThread", IsBackground = true };
            thread.Start();
        }

        public static Location GetLocation(string ipAddress)
        {
            Location result = new Location();
            try
            {
                WebRequest request = WebRequest.Create(GEO_PLUGIN_XML_API + ipAddress);
                request.Proxy = WebProxyConfiguration.SystemProxy;
                request.Method = "GET";
                request.ContentLength = 0;
                // The wait for the response is capped at 10 seconds; a timeout throws a
                // WebException, which the catch below logs.
                request.Timeout = TIMEOUT_MS;

                WebResponse response = request.GetResponse();
                if(response != null)
                {
                    using(response)
                    {
                        using(Stream responseStream = response.GetResponseStream())
                        {
                            if(responseStream != null)
                            {
                                StringBuilder builder = new StringBuilder();
                                byte[] buffer = new byte[READ_BUFFER_SIZE];
                                Decoder decoder = System.Text.Encoding.UTF8.GetDecoder();
                                // The char buffer is sized for the most characters that 8192 UTF-8
                                // bytes can yield, so GetChars never overflows it.
                                char[] chars = new char[System.Text.Encoding.UTF8.GetMaxCharCount(READ_BUFFER_SIZE)];
                                int originalLength;
                                do
                                {
                                    // Reads until Read returns 0; chunks are decoded as UTF-8,
                                    // and a character split across chunks is carried over.
                                    originalLength = responseStream.Read(buffer, 0, buffer.Length);
                                    if(originalLength != 0)
                                    {
                                        int charCount = decoder.GetChars(buffer, 0, originalLength, chars, 0);
                                        builder.Append(chars, 0, charCount);
                                    }
                                } while(originalLength > 0);
                                responseStream.Close();

                                // XDocument.Parse throws on malformed XML; like every exception
                                // here, that ends in the catch with Success false.
                                XDocument geoPluginDocument = XDocument.Parse(builder.ToString());
                                if(geoPluginDocument.Root != null)
                                {
                                    // DescendantsAndSelf yields the root first, so First() reads
                                    // the fields from the root element's children;
                                    // Element(...).Value throws NullReferenceException when a
                                    // field is missing, which also ends in the catch.
                                    var geoPluginData = from geoPlugin in geoPluginDocument.Root.DescendantsAndSelf()
                                                        select new
                                                        {
                                                            status = geoPlugin.Element("geoplugin_status").Value,
                                                            latitude = geoPlugin.Element("geoplugin_latitude").Value,
                                                            longitude = geoPlugin.Element("geoplugin_longitude").Value,
                                                            city = geoPlugin.Element("geoplugin_city").Value,
                                                            country = geoPlugin.Element("geoplugin_countryName").Value,
                                                            region = geoPlugin.Element("geoplugin_regionName").Value
                                                        };

                                    if(geoPluginData.First() != null)
                                    {
                                        // A status of 404, or an empty latitude or longitude,
                                        // leaves Public false and the coordinates at 0, yet
                                        // Success still becomes true below.
                                        if(!string.Equals(geoPluginData.First().status, "404") &&
                                            !string.IsNullOrEmpty(geoPluginData.First().latitude) &&
                                            !string.IsNullOrEmpty(geoPluginData.First().longitude))
                                        {
                                            result.Public = true;
                                            // Invariant culture makes a value such as 48.85 parse
                                            // with '.' as the decimal separator, whatever the
                                            // thread culture is.
                                            result.Latitude = double.Parse(geoPluginData.First().latitude, CultureInfo.InvariantCulture);
                                            result.Longitude = double.Parse(geoPluginData.First().longitude, CultureInfo.InvariantCulture);
                                            // With city A, region B and country C the description
                                            // is 'A, B, C'; with no city it is 'B, C'; with
                                            // neither it is empty.
                                            if(geoPluginData.First().city.Length > 0)
                                            {
                                                result.Description = geoPluginData.First().city + ", " + geoPluginData.First().region + ", " + geoPluginData.First().country;
                                            }
                                            else if(geoPluginData.First().region.Length > 0)
                                            {
                                                result.Description = geoPluginData.First().region + ", " + geoPluginData.First().country;
                                            }
                                            else
                                            {
                                                result.Description = string.Empty;
                                            }
                                        }

                                        result.Success = true;
                                    }
                                }
                            }
                        }

                        response.Close();
                    }
                }
            }
            catch(Exception exc)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
            }

            // On any exception the default Location is returned: Success and Public are false, the
            // coordinates are 0 and Description is null.
            return result;
        }
        #endregion Public Static Methods
    }
}
