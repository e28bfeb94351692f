/*
 * Runs the custom reporting site through a bash script and talks to it over HTTP.
 * CustomReportingSite starts the site once for every class in the "042 site" collection and stops
 * it when they are done. The tests register a report over SOAP and open the rendering pages with
 * the key they get back. They then read tblLatestReport in PostgreSQL to check the code the page
 * stored for the run. Templates are built with ReportGenerationTests' helpers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>Starts the 042 site (scripts/site.sh) on this area's port and stops it afterwards.</summary>
    public sealed class CustomReportingSite : IDisposable
    {
        /// <summary>
        /// The port the script serves the site on, and the one the tests address.
        /// </summary>
        public const int Port = 9620;
        public readonly string Root;

        public CustomReportingSite()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up parent folders until one holds Galdevia.sln; the script runs from that
            // folder.
            while (!File.Exists(Path.Combine(dir, "Galdevia.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            Root = dir;
            // Starting means running the script with no extra argument; Dispose passes stop.
            Site(string.Empty);
        }

        public void Dispose()
        {
            Site(" stop");
        }

        private void Site(string stop)
        {
            // The site folder and the port are script arguments; " stop", with its leading space,
            // becomes a third argument.
            var start = new ProcessStartInfo("bash", "scripts/site.sh CCRCustomReportingService/web " + Port + stop)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(start))
            {
                // All output is read before waiting, so a full pipe cannot stall the script, and
                // the call returns only after the script has finished.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }
    }

    /// <summary>The test classes that call the 042 site share one start of it.</summary>
    [CollectionDefinition("042 site")]
    public class CustomReportingSiteCollection : ICollectionFixture<CustomReportingSite>
    {
    }

    /// <summary>042: the CustomReporting service over SOAP and the rendering page that picks up a registration.</summary>
    [Collection("042 site")]
    public class CustomReportingServiceTests
    {
        /// <summary>
        /// Used both in the SOAPAction header and as the namespace of the operation element.
        /// </summary>
        private const string Ns = "http://Galdevia.CCR.Services.ServiceContracts/2011/02";
        private static readonly string Url = "http://127.0.0.1:" + CustomReportingSite.Port + "/";

        /// <summary>
        /// Wraps the body in a SOAP 1.1 envelope, inside an element named after the operation, and
        /// returns the raw response text. The body is inserted as it is, so callers must pass
        /// well-formed XML. An error status makes GetResponse throw.
        /// </summary>
        private static string Soap(string operation, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(Url + "CustomReporting.asmx");
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers.Add("SOAPAction", "\"" + Ns + "/" + operation + "\"");
            request.Timeout = 120000;
            byte[] envelope = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                "<" + operation + " xmlns=\"" + Ns + "\">" + body + "</" + operation + "></soap:Body></soap:Envelope>");
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(envelope, 0, envelope.Length);
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        internal static string Get(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(Url + path);
            request.Timeout = 120000;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Registers an agents report (RegisterReportDataForRendering) and returns its key.</summary>
        private static string Register(string title, int supervisor)
        {
            // The template file goes into reportData as base64 and is deleted once it has been
            // sent.
            string template = ReportGenerationTests.WriteTemplate();
            ReportGenerationTests.AddAgentTable(template, "Agent Name");
            string registered = Soap("RegisterReportDataForRendering",
                "<reportData>" + Convert.ToBase64String(File.ReadAllBytes(template)) + "</reportData>" +
                "<standardParameters><StartDate>2026-01-01T00:00:00</StartDate><EndDate>2026-01-31T00:00:00</EndDate><StartHours>08:00</StartHours><EndHours>18:00</EndHours>" +
                "<IncludeSaturdays>true</IncludeSaturdays><IncludeSundays>true</IncludeSundays><IncludeInternalCalls>true</IncludeInternalCalls><AnswerThreshold>20</AnswerThreshold>" +
                "<LostThreshold>10</LostThreshold><MinTalkThreshold>0</MinTalkThreshold><MaxTalkThreshold>0</MaxTalkThreshold><PreviewOnly>true</PreviewOnly></standardParameters>" +
                "<statisticGroups>AgentBasic</statisticGroups><exportedPath /><supervisorID>" + supervisor + "</supervisorID><reportTitle>" + title + "</reportTitle>" +
                "<baseReportTitle>Agents</baseReportTitle><autoSizeView>false</autoSizeView>");
            File.Delete(template);
            // The key is the 36-character GUID text inside the result element; when nothing
            // matches, the group is empty and an empty string is returned.
            return Regex.Match(registered, "<RegisterReportDataForRenderingResult>([0-9a-f-]{36})<").Groups[1].Value;
        }

        [Fact]
        public void DefinitionAndRegistrationAnswerOverSoapAndTheRenderPageTakesTheRegistration()
        {
            string agent = Soap("GetAgentDefinition", string.Empty);
            Assert.Contains("<GetAgentDefinitionResult>", agent);
            Assert.Contains("<i3>0</i3>", agent);

            string title = "reporting-tests-" + Guid.NewGuid();
            // A random supervisor id from 800000 to 899998 keeps this run's row apart from others
            // in tblLatestReport.
            int supervisor = 800000 + new Random().Next(99999);
            string key = Register(title, supervisor);
            Assert.NotEmpty(key);

            // The page renders the registration; its report data queries need SQL Server (the hard-coded
            // SqlConnection), so the run ends as a generation failure, recorded as the page records it.
            string page = Get("RenderReport.aspx?ReportKey=" + key);
            Assert.Contains(title, page);
            // Looks up the stored code for the run with this title and supervisor.
            Assert.Equal((short)8, SuccessCode(title, supervisor));
        }

        /// <summary>RenderPending's Cancel: its page method, posted as the page's script posts it, cancels the rendering.</summary>
        [Fact]
        public void RenderPendingsCancelViewerCancelsTheRendering()
        {
            int supervisor = 800000 + new Random().Next(99999);
            string key = Register("reporting-tests-" + Guid.NewGuid(), supervisor);
            // The pending page must carry the script proxy for its CancelViewer method before the
            // method is called.
            Assert.Contains("CancelViewer:function(guid,random,", Get("RenderPending.aspx?ReportKey=" + key)); // PageMethods

            var request = (HttpWebRequest)WebRequest.Create(Url + "RenderPending.aspx/CancelViewer");
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            // The JSON body names the method's two parameters: the report key and a random number.
            byte[] json = Encoding.UTF8.GetBytes("{\"guid\":\"" + key + "\",\"random\":" + new Random().Next(100000) + "}");
            using (Stream stream = request.GetRequestStream()) stream.Write(json, 0, json.Length);
            // A void page method answers {"d":null}, which is how ASP.NET AJAX wraps its JSON
            // replies.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream())) Assert.Equal("{\"d\":null}", reader.ReadToEnd());

            // the viewer (RenderPending's postback goes on to it) stops before rendering and records the cancelled run
            Assert.Contains("was cancelled", Get("RenderReport.aspx?ReportKey=" + key));
            // The cancelled run is looked up with an empty report name and this supervisor.
            Assert.Equal((short)16, SuccessCode(string.Empty, supervisor));
        }

        /// <summary>
        /// Returns the SuccessCode of the matching row, or null when there is none. The asserts
        /// compare it with a boxed short, so the column must come back as a 16-bit integer for them
        /// to pass.
        /// </summary>
        private static object SuccessCode(string title, int supervisor)
        {
            using (var connection = new NpgsqlConnection("Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc"))
            using (var command = new NpgsqlCommand("SELECT SuccessCode FROM tblLatestReport WHERE ReportName = @name AND UserID = @user", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("name", title);
                command.Parameters.AddWithValue("user", supervisor);
                return command.ExecuteScalar();
            }
        }
    }
}
