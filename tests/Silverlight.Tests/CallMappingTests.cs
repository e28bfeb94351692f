/*
 * Tests of the call-mapping CLI decoder, the geolocator and the map-definition serializer. The
 * constructor first moves the working directory to the assembly's base directory, so the decoder
 * finds its code tables through relative paths. Each decode test builds a decoder from
 * UkParameters: international prefix 00, trunk prefix 0, home country 44 and home area 20. The
 * test then checks how a dialled number splits into country, area, local code and subscriber
 * digits. One test runs a local HTTP listener to answer the decoder's web-proxy lookups and
 * switches the decoder's static internet flag back off afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using Telerik.Windows.Controls.Map;
using Xunit;

namespace Silverlight.Tests
{
    /// <summary>
    /// The call-mapping application's CLI decoding (003), reading the code tables in data/ from the working directory
    /// as the application reads its Country_Codes.xml / Area_Codes_*.xml / Local_Codes_*.xml.
    /// </summary>
    public class CallMappingTests
    {
        public CallMappingTests()
        {
            // A test runner may start in another directory, and relative table paths resolve
            // against the current one; setting it here pins it before every test.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        private static CLIDecoder.CLIDecodingParameters UkParameters()
        {
            // A fresh parameter object is built on each call, so a test that edits it, as the web
            // proxy test does with AreaCodeMaxLength, affects only its own decoder.
            return new CLIDecoder.CLIDecodingParameters
            {
                InternationalPrefix = "00",
                TrunkPrefix = "0",
                HomeCountryCode = "44",
                HomeAreaCode = "20",
                CountryCodeMaxLength = 3,
                AreaCodeMaxLength = 4,
                LocalCodeMaxLength = 4,
                AllowSpecialDecode = true
            };
        }

        [Fact]
        public void InternationalNumberIsSplitIntoCountryAreaLocalAndSubscriber()
        {
            // With these parameters, 00442079460000 loses its 00 prefix and matches country 44,
            // area 20 and local code 7946, which leaves 0000 as the subscriber number.
            CLI cli = new CLIDecoder(UkParameters()).Decode("00442079460000", false, false);

            Assert.Equal(CLI.CLIType.International, cli.Type);
            Assert.Equal("44", cli.CountryCode);
            Assert.Equal("20", cli.AreaCode);
            Assert.Equal("London", cli.AreaCodeName);
            Assert.Equal("7946", cli.LocalCode);
            Assert.Equal("Westminster", cli.LocalCodeName);
            Assert.Equal("0000", cli.Number);
            Assert.Equal(CLI.TrunkNationalCLIType.Geographic, cli.TrunkNationalType);
            Assert.True(cli.HasLocation);
            // The call's Location and its AreaLocation are expected to differ, at 51.49 and 51.5
            // latitude.
            Assert.Equal(51.49, cli.Location.Latitude);
            Assert.Equal(51.5, cli.AreaLocation.Latitude);
        }

        [Fact]
        public void DecodedCallIsPlacedOnTheMapAtItsLocalCodesLocation()
        {
            CLI cli = new CLIDecoder(UkParameters()).Decode("00442079460000", false, false);
            GeoLocator.LocationResponse placed = null;
            // This test needs GetLocationCompleted to have fired by the time GetLocation returns,
            // because placed is read straight afterwards.
            GeoLocator locator = new GeoLocator(GeoLocatorProvider.None, null);
            locator.GetLocationCompleted += (sender, e) => placed = e.LocationResponse;

            Assert.True(locator.GetLocation(cli, true, false, false, null, CultureInfo.InvariantCulture));

            Assert.Equal(GeoLocator.LocationResponseType.Single, placed.Type);
            Assert.Equal("Westminster, London, United Kingdom", placed.Query);
            Assert.Equal(51.49, placed.Location.Latitude);
            Assert.Equal(-0.14, placed.Location.Longitude);
        }

        [Fact]
        public void TrunkCallToAMobileNetworkHasNoGeographicArea()
        {
            // 07700900123 starts with the trunk prefix 0, so it decodes as a national number
            // classed as mobile, with no area code.
            CLI cli = new CLIDecoder(UkParameters()).Decode("07700900123", false, false);

            Assert.Equal(CLI.CLIType.TrunkNational, cli.Type);
            Assert.Equal(CLI.TrunkNationalCLIType.Mobile, cli.TrunkNationalType);
            Assert.False(cli.HasAreaCode);
            Assert.Equal("United Kingdom", cli.CountryCodeName);
        }

        [Fact]
        public void NationalNumberDialledWithoutTheTrunkPrefixKeepsItsLocalCodeAndNumber()
        {
            // The home country's code table allows a missing trunk prefix from ten digits on.
            CLI cli = new CLIDecoder(UkParameters()).Decode("2079460000", false, false);

            // Without the trunk prefix, the ten digits 2079460000 still split into area 20, local
            // code 7946 and number 0000, and the call is classed as Local.
            Assert.Equal(CLI.CLIType.Local, cli.Type);
            Assert.Equal("20", cli.AreaCode);
            Assert.Equal("7946", cli.LocalCode);
            Assert.Equal("0000", cli.Number);
        }

        [Fact]
        public void UnknownCountryCodeIsRefused()
        {
            // Assert.Throws needs exactly System.Exception here, so a more specific exception type
            // would fail the test.
            Assert.Throws<Exception>(() => new CLIDecoder(UkParameters()).Decode("00999123", false, false));
        }

        [Fact]
        public void NanpAreaIsDecodedByTheCountrysSpecialDecoderThroughTheWebProxy()
        {
            List<string> queries = new List<string>();
            // A local HttpListener plays the web proxy. It answers a lookup for area 201 with an
            // HTML table row and every other request with a WEBPROXY_FAILURE text.
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:9950/");
            listener.Start();
            Thread server = new Thread(() =>
            {
                try
                {
                    // Requests are served until listener.Stop makes GetContext throw, and the
                    // catch below turns that into the thread's exit.
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        string query = context.Request.Url.Query;
                        // Queries are recorded under a lock because the test thread reads the same
                        // list in its assertion.
                        lock (queries) queries.Add(query);
                        // The escaped equals sign is accepted in either hex case.
                        string body = query.Contains("nasNpaId%3d201") || query.Contains("nasNpaId%3D201")
                            ? "<table><tr><td width=\"35%\">Hackensack</td><td>x</td><td>NJ</td></tr></table>"
                            : "WEBPROXY_FAILURE: no such area";
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // listener stopped
                }
            });
            // A background thread means a GetContext still blocked cannot keep the test process
            // alive.
            server.IsBackground = true;
            server.Start();
            try
            {
                // These settings are static on CLIDecoder and shared by every decoder in the
                // process. The finally block turns internet access back off so later decodes do
                // not reach for the proxy.
                CLIDecoder.WebProxyURL = "http://127.0.0.1:9950/WebProxy.aspx";
                CLIDecoder.WebProxyInternetAvailable = true;
                CLIDecoder.DecodingSchemesEnabled = new[] { "1" };
                CLIDecoder.CLIDecodingParameters parameters = UkParameters();
                // With area codes capped at 3 digits, 0012015550100 yields country 1 and area 201,
                // which is the lookup the listener answers.
                parameters.AreaCodeMaxLength = 3;

                CLI cli = new CLIDecoder(parameters).Decode("0012015550100", true, false);

                Assert.Equal("1", cli.CountryCode);
                Assert.True(cli.HasAreaCode);
                Assert.Equal("201", cli.AreaCode);
                Assert.Equal("Hackensack, NJ", cli.AreaCodeName);
                // The area name came through the proxy only if a recorded query starts with the
                // url parameter for that lookup.
                lock (queries) Assert.Contains(queries, q => q.StartsWith("?url=http://www.nanpa.com/"));
            }
            finally
            {
                CLIDecoder.WebProxyInternetAvailable = false;
                listener.Stop();
            }
        }

        [Fact]
        public void SavedMapDefinitionRoundTripsThroughXml()
        {
            CallMappingDefinition definition = new CallMappingDefinition
            {
                PinCount = 2,
                BestView = new LocationRect(new Location(51.6, 0.1), new Location(51.4, -0.3)),
                Points = new List<CallMappingDefinition.CallMapPoint>
                {
                    new CallMappingDefinition.CallMapPoint { AreaCallCount = 3, Location = new Location(51.5, -0.12), Tooltip = "London" }
                }
            };

            // The definition goes through Serialize and then Deserialize. The checks cover the pin
            // count, both corners of the best view and a point's tooltip and longitude.
            CallMappingDefinition read = CallMappingDefinitionManager.Deserialize(CallMappingDefinitionManager.Serialize(definition));

            Assert.Equal(2, read.PinCount);
            Assert.Equal(51.6, read.BestView.North);
            // North is expected from the first corner's latitude, 51.6, and West from the second
            // corner's longitude, -0.3.
            Assert.Equal(-0.3, read.BestView.West);
            Assert.Equal("London", read.Points[0].Tooltip);
            Assert.Equal(-0.12, read.Points[0].Location.Longitude);
        }
    }
}
