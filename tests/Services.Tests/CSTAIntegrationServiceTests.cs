/*
 * Drives the CSTA integration web service over SOAP against a separate device process. It then
 * reads the device's agent state and do-not-disturb state back over the device's own CSTA SOAP
 * interface, to confirm that each service call took effect. xUnit creates a new instance for each
 * test, so every test starts its own device process on port 9520, its own service site on 9513 and
 * a fresh service user. Dispose tears these down in that order. AskDevice opens a device session
 * of its own for every query, separate from the session the service holds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// The CSTA integration service against the CSTA stand-in (stubs/CstaStandIn), whose state the tests read back
    /// over its own CSTA interface.
    /// </summary>
    public class CSTAIntegrationServiceTests : IDisposable
    {
        private const int DevicePort = 9520;
        private readonly Process m_device;
        private readonly ServiceSite m_site = new ServiceSite("Galdevia.SBCC.Services.CSTAIntegrationService/web", 9513);
        private readonly CSTAIntegrationClient m_client;

        public CSTAIntegrationServiceTests()
        {
            // The arguments are the port and the device's user name and password; Initialize and
            // AskDevice must use the same values.
            m_device = Process.Start(new ProcessStartInfo("mono", "stubs/CstaStandIn/bin/CstaStandIn.exe " + DevicePort + " cstauser cstapw")
            {
                WorkingDirectory = ServiceSite.Root, UseShellExecute = false, RedirectStandardOutput = true
            });
            // Blocks until the device prints its first line, which is taken as the sign that it is
            // ready before the service connects to it.
            m_device.StandardOutput.ReadLine();
            string username = TestDatabase.Unique("svt-csta-");
            // Role 4 is the value ManagementServiceTests passes as SuperAdmin.
            TestDatabase.CreateUser(username, "secret", 4);
            m_client = new CSTAIntegrationClient(m_site.Url("CSTAIntegrationService.asmx"), username, "secret");
        }

        public void Dispose()
        {
            m_site.Dispose();
            m_device.Kill();
            m_device.WaitForExit(); // the next test's device takes the same port
            m_device.Dispose();
            TestDatabase.DestroyUsers();
        }

        /// <summary>Asks the device directly, in a session of its own.</summary>
        private static XmlDocument AskDevice(string body)
        {
            // The device expects the password as the Base64 text of its SHA-256 hash over the
            // UTF-8 bytes, not as plain text. The requested session duration is 60.
            XmlDocument session = Post("<StartApplicationSession xmlns=\"http://www.ecma-international.org/standards/ecma-354/appl_session\"><userID>cstauser</userID><password>"
                + Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("cstapw")))
                + "</password><requestedSessionDuration>60</requestedSessionDuration></StartApplicationSession>", null);
            // The session id is found by local name so that the lookup ignores the reply's
            // namespaces. It is then sent as a SOAP header with the actual request.
            return Post(body, session.SelectSingleNode("//*[local-name()='sessionID']").InnerText);
        }

        private static XmlDocument Post(string body, string sessionId)
        {
            // With a null session id no header is sent; the StartApplicationSession request goes
            // out this way.
            string header = sessionId == null ? "" : "<soap:Header><sessionID xmlns=\"http://www.ecma-international.org/standards/ecma-354/appl_session\">" + sessionId + "</sessionID></soap:Header>";
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                XmlDocument reply = new XmlDocument();
                // UploadString posts the envelope and returns the reply body. An HTTP error status
                // surfaces as a WebException rather than as parsed XML.
                reply.LoadXml(web.UploadString("http://127.0.0.1:" + DevicePort + "/inkaba/logicaldevicefeatures",
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" + header + "<soap:Body>" + body + "</soap:Body></soap:Envelope>"));
                return reply;
            }
        }

        [Fact]
        public void AgentIsLoggedInToItsHuntGroupAndSetToDoNotDisturb()
        {
            // Initialize returns whether the service connected to the device and logged on; every
            // call after it depends on that connection.
            Assert.True(m_client.Initialize("127.0.0.1:" + DevicePort, "cstauser", "cstapw"));
            m_client.LoginAgent("201", true);
            m_client.HuntGroupEnableAgent("201", "Sales", true);
            m_client.SetDoNotDisturbAgent("201", true);

            const string Csta = "xmlns=\"http://www.ecma-international.org/standards/ecma-323/csta/ed4\"";
            XmlDocument state = AskDevice("<GetAgentState " + Csta + "><device>201</device></GetAgentState>");
            Assert.Equal("true", state.SelectSingleNode("//*[local-name()='loggedOnState']").InnerText);
            Assert.Equal("Sales", state.SelectSingleNode("//*[local-name()='group']").InnerText);
            Assert.Equal("true", AskDevice("<GetDoNotDisturb " + Csta + "><device>201</device></GetDoNotDisturb>").SelectSingleNode("//*[local-name()='doNotDisturbOn']").InnerText);

            // Logging the agent out and clearing do-not-disturb are checked as well, so a service
            // that only ever sets these to true fails here.
            m_client.LoginAgent("201", false);
            m_client.SetDoNotDisturbAgent("201", false);
            Assert.Equal("false", AskDevice("<GetAgentState " + Csta + "><device>201</device></GetAgentState>").SelectSingleNode("//*[local-name()='loggedOnState']").InnerText);
            Assert.Equal("false", AskDevice("<GetDoNotDisturb " + Csta + "><device>201</device></GetDoNotDisturb>").SelectSingleNode("//*[local-name()='doNotDisturbOn']").InnerText);
        }

        [Fact]
        public void WrongDevicePasswordLeavesTheServiceUnconnected()
        {
            // With the wrong password Initialize returns false. The service then answers every
            // agent call with a SOAP fault instead of reaching the device.
            Assert.False(m_client.Initialize("127.0.0.1:" + DevicePort, "cstauser", "wrong"));
            SoapException refused = Assert.Throws<SoapException>(() => m_client.LoginAgent("201", true));
            Assert.Contains("Not connected to the CSTA provider", refused.Message);
        }
    }
}
