/*
 * Runs the CSTA integration site and a CSTA device process once for the test class, then checks
 * that the web client's agent jobs change the agent's state on the device. The fixture starts the
 * device first and waits for its first output line before it starts the site, and it tears them
 * down in the opposite order. The test drives the site through a single Browser session. AskDevice
 * reads the result straight from the device in an application session of its own, so the check
 * never relies on the site's view of the agent.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Xml;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>The CSTA integration site (9813) and the CSTA device stand-in behind it (9840).</summary>
    public sealed class CstaSite : IDisposable
    {
        internal const int SitePort = 9813, DevicePort = 9840;
        private readonly Process m_device;

        public CstaSite()
        {
            // The port and the credentials go on the device's command line. AskDevice and the
            // test's initialize job must use the same user and password, or the device refuses
            // their sessions.
            m_device = Process.Start(new ProcessStartInfo("mono", "stubs/CstaStandIn/bin/CstaStandIn.exe " + DevicePort + " cstauser cstapw")
            {
                WorkingDirectory = Services.Root, UseShellExecute = false, RedirectStandardOutput = true
            });
            // Blocks until the device writes its first line, so the site is only started once the
            // device process has come up.
            m_device.StandardOutput.ReadLine();
            // The identity function leaves the site's web.config as it is.
            Services.StartSite("Galdevia.SBCC.Services.CSTAIntegrationService/web", SitePort, config => config);
        }

        public void Dispose()
        {
            // The site is stopped before the device, so the site never runs while the device is
            // gone.
            Services.StopSite(SitePort);
            m_device.Kill();
            m_device.Dispose();
        }

        /// <summary>Asks the device over its own CSTA interface, in a session of its own; returns the named answer field.</summary>
        internal static string AskDevice(string request, string field)
        {
            // The device expects the password as Base64 of its SHA-256 hash over the UTF-8 bytes.
            // This must hash the same password that the constructor passes to the device.
            string hash = Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("cstapw")));
            // Opening the session needs no SOAP header, so an empty header is passed; the
            // sessionID element of the reply is the id used for the real request.
            string session = Post("<StartApplicationSession xmlns=\"http://www.ecma-international.org/standards/ecma-354/appl_session\"><userID>cstauser</userID><password>"
                + hash + "</password><requestedSessionDuration>60</requestedSessionDuration></StartApplicationSession>", string.Empty, "sessionID");
            // The request always targets device 201, the extension the test logs on, and carries
            // the session id in the SOAP header.
            return Post("<" + request + " xmlns=\"http://www.ecma-international.org/standards/ecma-323/csta/ed4\"><device>201</device></" + request + ">",
                "<soap:Header><sessionID xmlns=\"http://www.ecma-international.org/standards/ecma-354/appl_session\">" + session + "</sessionID></soap:Header>", field);
        }

        /// <summary>
        /// Wraps the body, and the header when one is given, in a SOAP 1.1 envelope and posts it to
        /// the device. It returns the text of the first reply element whose local name equals
        /// field, in any namespace. A reply without such an element makes SelectSingleNode return
        /// null, so the call throws.
        /// </summary>
        private static string Post(string body, string header, string field)
        {
            using (System.Net.WebClient web = new System.Net.WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                XmlDocument reply = new XmlDocument();
                reply.LoadXml(web.UploadString("http://127.0.0.1:" + DevicePort + "/inkaba/logicaldevicefeatures",
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\">" + header + "<soap:Body>" + body + "</soap:Body></soap:Envelope>"));
                return reply.SelectSingleNode("//*[local-name()='" + field + "']").InnerText;
            }
        }
    }

    /// <summary>
    /// The agent control of the real-time views (WebController.InitializeCSTA, LoginAgent, SetDoNotDisturbAgent):
    /// through CSTAIntegrationServiceManager's agent in an ASP.NET request, to the CSTA integration site and the device.
    /// </summary>
    [Collection("services")]
    public class CSTAIntegrationServiceManagerTests : IClassFixture<CstaSite>
    {
        [Fact]
        public void AgentIsLoggedInAndSetToDoNotDisturbOnTheDevice()
        {
            // One Browser keeps one cookie container, so the CSTA settings stored by the
            // initialize job stay in the ASP.NET session for the agent jobs that follow.
            Browser browser = new Browser();
            Assert.Equal("initialized", browser.Run("cstainitialize", "host", "127.0.0.1:" + CstaSite.DevicePort, "user", "cstauser", "password", "cstapw"));

            // Turning "on" to true must both log the agent on and set do-not-disturb, and each is
            // checked on the device separately.
            Assert.Equal("done", browser.Run("cstaagent", "extension", "201", "on", "true"));
            Assert.Equal("true", CstaSite.AskDevice("GetAgentState", "loggedOnState"));
            Assert.Equal("true", CstaSite.AskDevice("GetDoNotDisturb", "doNotDisturbOn"));

            // Turning "on" to false in the same session must reverse both device states.
            Assert.Equal("done", browser.Run("cstaagent", "extension", "201", "on", "false"));
            Assert.Equal("false", CstaSite.AskDevice("GetAgentState", "loggedOnState"));
            Assert.Equal("false", CstaSite.AskDevice("GetDoNotDisturb", "doNotDisturbOn"));
        }
    }
}
