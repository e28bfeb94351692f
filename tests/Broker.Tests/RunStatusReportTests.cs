/*
 * Starts the historical reporting site and a copy of the broker site whose config sends its
 * run-status reports there. One test has the broker deliver an instant message, then reads the
 * recorded run back through the site's SOAP service. The other test checks that the reporting
 * agent names a timeout when the service takes the connection but never replies. The historical
 * site is a collection fixture, so both tests share one instance of it. Each test object notes the
 * newest run id when it is created and deletes every later run in Dispose, so runs don't carry
 * over into other tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess.historicalReportingService;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Xunit;

namespace Broker.Tests
{
    /// <summary>
    /// The historical reporting site (Galdevia.SBCC.Services.HistoricalReportingService/web) on port 9731, where the maintenance tasks
    /// and the broker report the run status of their tasks. They log on with their service accounts, which the
    /// installation creates (database/schema/030_service_accounts.sql). The tests read the recorded runs back with
    /// GetAllLastRunTasks as a user of their own.
    /// </summary>
    public sealed class HistoricalReportingSite : IDisposable
    {
        internal const int Port = 9731;
        internal static readonly string Url = "http://127.0.0.1:" + Port + "/HistoricalReportingService.asmx";
        /// <summary>
        /// The "brt-" prefix plus 12 hex characters of a new GUID gives each fixture its own user,
        /// so a row left by an earlier run cannot clash with the insert below.
        /// </summary>
        private readonly string m_username = "brt-" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public HistoricalReportingSite()
        {
            // Run throws if the script exits with a nonzero code or takes longer than 120 seconds,
            // so a site that fails to start fails the fixture.
            TestHost.Run("bash", "scripts/site.sh Galdevia.SBCC.Services.HistoricalReportingService/web " + Port, "MONO_EVENTLOG_TYPE=local:" + TestHost.EventLogDir, 120000);
            // The password 'pw' must match the one AllLastRunTasks sends in its UsernameToken.
            TestHost.Scalar("INSERT INTO tblUser (Username, Password, Roles, FullName) VALUES (@p0, 'pw', 0, @p0)", m_username);
        }

        public void Dispose()
        {
            // The test user is deleted before the site is stopped.
            TestHost.Scalar("DELETE FROM tblUser WHERE Username = @p0", m_username);
            TestHost.Run("bash", "scripts/site.sh Galdevia.SBCC.Services.HistoricalReportingService/web " + Port + " stop", null, 30000);
        }

        /// <summary>The id of the last run recorded so far.</summary>
        internal static int LastRunId()
        {
            // coalesce turns an empty table's null max into 0, so RunsSince(0) then counts every
            // run.
            return Convert.ToInt32(TestHost.Scalar("SELECT coalesce(max(RunReportID), 0) FROM tblLatestReport"));
        }

        internal static long RunsSince(int runId)
        {
            // count(*) is a bigint in PostgreSQL, and Npgsql returns it as a long, so the cast
            // unboxes it directly.
            return (long)TestHost.Scalar("SELECT count(*) FROM tblLatestReport WHERE RunReportID > @p0", runId);
        }

        internal static void DeleteRunsSince(int runId)
        {
            TestHost.Scalar("DELETE FROM tblLatestReport WHERE RunReportID > @p0", runId);
        }

        /// <summary>The service's GetAllLastRunTasks, newest first, each LastRunReport element as its XML.</summary>
        internal string[] AllLastRunTasks()
        {
            const string contract = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10";
            // A hand-built SOAP 1.1 envelope with a WS-Security UsernameToken that carries the
            // test user's password as plain text.
            string request = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" "
                + "xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\"><soap:Header><wsse:Security>"
                + "<wsse:UsernameToken><wsse:Username>" + m_username + "</wsse:Username><wsse:Password>pw</wsse:Password></wsse:UsernameToken>"
                + "</wsse:Security></soap:Header><soap:Body><GetAllLastRunTasks xmlns=\"" + contract + "\" /></soap:Body></soap:Envelope>";
            using (WebClient client = new WebClient())
            {
                client.Headers["Content-Type"] = "text/xml; charset=utf-8";
                client.Headers["SOAPAction"] = "\"" + contract + "/GetAllLastRunTasks\"";
                string response = Encoding.UTF8.GetString(client.UploadData(Url, Encoding.UTF8.GetBytes(request)));
                // Each element is written without formatting and its default xmlns attribute is
                // removed, so callers can match plain substrings such as
                // "<ReportName>name</ReportName>".
                return XDocument.Parse(response).Descendants(XName.Get("LastRunReport", contract))
                    .Select(e => e.ToString(SaveOptions.DisableFormatting).Replace(" xmlns=\"" + contract + "\"", string.Empty)).ToArray();
            }
        }
    }

    /// <summary>
    /// This name must match the [Collection] attribute on the test class; xUnit then creates one
    /// HistoricalReportingSite for the whole collection and passes it to each test's constructor.
    /// </summary>
    [CollectionDefinition("historical reporting site")]
    public class HistoricalReportingSiteCollection : ICollectionFixture<HistoricalReportingSite>
    {
    }

    /// <summary>
    /// The broker site served from a copy of Galdevia.SBCC.WallboardMessageBroker.BusinessLogic/web on port 9703 whose web.config points its run-status
    /// reports at the historical reporting site of the tests.
    /// </summary>
    public sealed class ReportingBrokerSite : IDisposable
    {
        internal const int Port = 9703;
        internal static readonly string Url = "http://127.0.0.1:" + Port;
        /// <summary>
        /// The folder name depends only on the port, so the constructor deletes any copy left by an
        /// earlier run before copying again.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "broker-tests-site-" + Port);

        public ReportingBrokerSite()
        {
            if (Directory.Exists(m_folder)) Directory.Delete(m_folder, true);
            string source = Path.Combine(TestHost.Root, "Galdevia.SBCC.WallboardMessageBroker.BusinessLogic", "web");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Cutting off the source path and its separator gives the relative path; for
                // example, source ".../web" and file ".../web/bin/a.dll" give "bin/a.dll" under
                // m_folder.
                string target = Path.Combine(m_folder, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string config = Path.Combine(m_folder, "web.config");
            // Replaces the historical reporting address in the copied web.config with the test
            // site's URL, so this broker reports to port 9731.
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8111/HistoricalReportingService.asmx", HistoricalReportingSite.Url));
            TestHost.Run("bash", "scripts/site.sh \"" + m_folder + "\" " + Port, "MONO_EVENTLOG_TYPE=local:" + TestHost.EventLogDir, 120000);
            // Requests the service page once and ignores a WebException, so an error status or a
            // refused connection here does not stop the fixture.
            try { new WebClient().DownloadString(Url + "/MessageService.svc"); }
            catch (WebException) { }
        }

        public void Dispose()
        {
            TestHost.Run("bash", "scripts/site.sh \"" + m_folder + "\" " + Port + " stop", null, 30000);
        }
    }

    [Collection("historical reporting site")]
    public class BrokerRunStatusTests : IClassFixture<ReportingBrokerSite>, IDisposable
    {
        private readonly HistoricalReportingSite m_historical;
        /// <summary>
        /// xUnit creates a new test object for each test, so this field holds the newest run id as
        /// it was just before that test ran.
        /// </summary>
        private readonly int m_lastRun = HistoricalReportingSite.LastRunId();
        /// <summary>
        /// Only the delivery test sets this field; in the timeout test it stays 0 when Dispose
        /// runs.
        /// </summary>
        private int m_wallboardId;

        public BrokerRunStatusTests(HistoricalReportingSite historical)
        {
            m_historical = historical;
        }

        public void Dispose()
        {
            // Removes every run recorded after m_lastRun, whichever test produced it.
            HistoricalReportingSite.DeleteRunsSince(m_lastRun);
            TestHost.Scalar("DELETE FROM tblWallboardDefinition WHERE WallboardID = @p0", m_wallboardId);
        }

        [Fact]
        public void InstantMessageDeliveryIsRecordedAndListed()
        {
            // The unique name lets Single below find exactly this test's run among all the listed
            // runs.
            string name = "BrokerRunStatus-" + Guid.NewGuid().ToString("N");
            m_wallboardId = Convert.ToInt32(TestHost.Scalar(
                "INSERT INTO tblWallboardDefinition (WallboardName, UserID, ViewID, WallboardDefinition) VALUES (@p0, 0, 0, '') RETURNING WallboardID", name));
            using (Wallboard wallboard = new Wallboard(ReportingBrokerSite.Url))
            {
                // Waiting for the MessageList before sending ensures the wallboard is connected
                // when the instant message arrives.
                wallboard.Broker.SendToService(new ConnectMessage { WallboardId = m_wallboardId });
                Assert.NotNull(wallboard.Next<MessageList>(40000));

                // An unsecured WSHttpBinding channel to the broker's MessageExchange endpoint. The
                // message names the wallboard created above, so the broker forwards it to this
                // wallboard, which the next assertion checks.
                new System.ServiceModel.ChannelFactory<IMessageExchange>(new System.ServiceModel.WSHttpBinding(System.ServiceModel.SecurityMode.None),
                    new System.ServiceModel.EndpointAddress(ReportingBrokerSite.Url + "/MessageExchange.svc")).CreateChannel()
                    .SendInstantMessage(new WallboardMessage { WallboardDefinitionId = m_wallboardId, WallboardMessageText = "recorded", WallboardName = name });
                Assert.NotNull(wallboard.Next<InstantMessage>(40000));
            }

            // WaitFor polls every 200 ms for up to 30 seconds, because the broker reports the run
            // after the message has already been delivered.
            Assert.True(TestHost.WaitFor(() => HistoricalReportingSite.RunsSince(m_lastRun) > 0, 30000), "no run status recorded");
            // Single throws when no listed run, or more than one, has this report name.
            string run = m_historical.AllLastRunTasks().Single(r => r.Contains("<ReportName>" + name + "</ReportName>"));
            // the broker's TaskSuccess travels as the contract's Success
            Assert.Contains("<SuccessCode>Success</SuccessCode>", run);
        }

        [Fact]
        public void ReportOutlastingTheOperationTimeoutIsATimeout()
        {
            // the broker's agent, in a domain whose settings send it to a listener that takes the call and never answers
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // below. No connection is ever accepted from the listener.
            listener.Start();
            string config = Path.Combine(Path.GetTempPath(), "broker-tests-timeout-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, TestHost.ConfigXml(TestHost.Setting("HistoricalReportingWebServiceAddress",
                "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/HistoricalReportingService.asmx")));
            // ConfigurationManager reads the configuration file of the domain it runs in, so the
            // agent is given the listener's address by running it in a new domain that uses this
            // config file.
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = config;
            AppDomain domain = AppDomain.CreateDomain("run status agent", null, setup);
            try
            {
                // TimeoutCaller derives from MarshalByRefObject, so this returns a proxy and
                // AddLastRunReport runs inside the new domain.
                TimeoutCaller caller = (TimeoutCaller)domain.CreateInstanceAndUnwrap(typeof(TimeoutCaller).Assembly.FullName, typeof(TimeoutCaller).FullName);
                Assert.Equal(ServiceException.ServiceExceptionType.TimeoutOnOperation.ToString(), caller.AddLastRunReport());
            }
            finally
            {
                // Runs even when the assertion fails, so the domain, the listener and the
                // temporary config do not outlive the test.
                AppDomain.Unload(domain);
                listener.Stop();
                File.Delete(config);
            }
        }

        public sealed class TimeoutCaller : MarshalByRefObject
        {
            /// <summary>Reports a run with a 2 second timeout; returns the ServiceException's type, or the other exception's name.</summary>
            public string AddLastRunReport()
            {
                try
                {
                    // The fourth argument is 2000, the 2 second timeout named in the summary; the
                    // listener never replies, so the call must end by timing out.
                    using (HistoricalReportingServiceAgent agent = new HistoricalReportingServiceAgent("wallboard", SecurityCommon.CreateSecureString("pw"), 2000, true))
                    {
                        agent.AddLastRunReport(new LastRunReport());
                        return "no exception";
                    }
                }
                catch (ServiceException e)
                {
                    // Returning a string instead of throwing lets the result cross back to the
                    // test's domain, and the assertion then shows what came in place of the
                    // timeout.
                    return e.Type.ToString();
                }
                catch (Exception e)
                {
                    return e.GetType().FullName;
                }
            }
        }
    }
}
