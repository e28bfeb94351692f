/*
 * Talks to a CSTA provider over SOAP, posting hand-built XML strings with HttpWebRequest. Connect
 * must run first: it starts an application session and keeps its id, which Send puts in the header
 * of every later request and which is also copied to the static UserSessionID. Each agent,
 * do-not-disturb and call method builds one body and passes it to Send. Send returns the body's
 * first element, and faults, refusals and transport failures all surface as CSTAException.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    /// <summary>
    /// The connection of the CSTA integration service to the switch's CSTA provider (ECMA-348 SOAP over HTTP):
    /// an application session (ECMA-354) that carries the agent, do-not-disturb and call requests (ECMA-323).
    /// </summary>
    public sealed class CSTAManager : IDisposable
    {
        public const string CstaNamespace = "http://www.ecma-international.org/standards/ecma-323/csta/ed4";
        public const string SessionNamespace = "http://www.ecma-international.org/standards/ecma-354/appl_session";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// The provider's service addresses.
        /// </summary>
        public class EndpointAddresses
        {
            /// <summary>
            /// Session start and stop post to the first address, agent state and do-not-disturb to
            /// the logical device address, and snapshots and connection clears to their own
            /// addresses.
            /// </summary>
            public string ApplicationSessionEndpointAddress { get; set; }
            public string EventSubscriptionEndpointAddress { get; set; }
            public string SubscriptionManagementEndpointAddress { get; set; }
            public string CallControlFeaturesEndpointAddress { get; set; }
            public string LogicalDeviceFeaturesEndpointAddress { get; set; }
            public string SnapshotServicesEndpointAddress { get; set; }
        }

        private readonly EndpointAddresses m_addresses;
        private readonly string m_localIP;
        private readonly int m_virtualDirectoryPort;
        private readonly string m_virtualDirectoryName;
        private readonly int m_operationTimeoutMs;
        private readonly int m_snapshotTimeoutMs;
        private readonly bool m_translateWSTransfer;
        /// <summary>
        /// The only mutable instance state: null means no session. Its value decides both
        /// IsConnected and whether Send adds a session header.
        /// </summary>
        private string m_sessionId;

        /// <summary>
        /// The local address, port and virtual directory are where the provider reaches this service.
        /// </summary>
        public CSTAManager(EndpointAddresses addresses, string localIP, int virtualDirectoryPort, string virtualDirectoryName,
            int operationTimeoutMs, int snapshotTimeoutMs, bool translateWSTransfer)
        {
            m_addresses = addresses;
            m_localIP = localIP;
            m_virtualDirectoryPort = virtualDirectoryPort;
            m_virtualDirectoryName = virtualDirectoryName;
            m_operationTimeoutMs = operationTimeoutMs;
            m_snapshotTimeoutMs = snapshotTimeoutMs;
            m_translateWSTransfer = translateWSTransfer;
        }

        /// <summary>
        /// The id of the application session last started, which the session tracking extension puts in the
        /// messages this service answers to the provider.
        /// </summary>
        public static string UserSessionID { get; private set; }

        public bool IsConnected
        {
            // Only local state is checked; no request is sent.
            get { return m_sessionId != null; }
        }

        /// <summary>
        /// Starts the application session; the provider refuses a wrong user name or password hash.
        /// </summary>
        public void Connect(string username, string passwordHash, string applicationName, int requestedSessionDurationSecs)
        {
            string body = "<StartApplicationSession xmlns=\"" + SessionNamespace + "\"><applicationInfo><applicationID>" + Escape(applicationName)
                + "</applicationID><applicationSpecificInfo><notifyTo>http://" + m_localIP + ":" + m_virtualDirectoryPort + "/" + Escape(m_virtualDirectoryName)
                + "</notifyTo></applicationSpecificInfo></applicationInfo><requestedProtocolVersions><protocolVersion>" + CstaNamespace
                + "</protocolVersion></requestedProtocolVersions><userID>" + Escape(username) + "</userID><password>" + Escape(passwordHash)
                + "</password><requestedSessionDuration>" + requestedSessionDurationSecs + "</requestedSessionDuration></StartApplicationSession>";
            // No session exists yet, so Send posts this request without a session header.
            XmlElement response = Send(m_addresses.ApplicationSessionEndpointAddress, "StartApplicationSession", body, m_operationTimeoutMs);
            XmlNode sessionId = response.SelectSingleNode("//*[local-name()='sessionID']");
            // A reply with another element name, or one lacking sessionID, counts as a refusal.
            // The session id then stays null, so IsConnected remains false.
            if (response.LocalName != "StartApplicationSessionPosResponse" || sessionId == null)
            {
                throw new CSTAException("Application session refused", response.InnerText);
            }
            m_sessionId = sessionId.InnerText;
            UserSessionID = m_sessionId;
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "CSTA application session started", "SessionId", m_sessionId);
        }

        public void Disconnect(string reason)
        {
            if (m_sessionId != null)
            {
                string body = "<StopApplicationSession xmlns=\"" + SessionNamespace + "\"><sessionID>" + Escape(m_sessionId)
                    + "</sessionID><sessionEndReason><appEndReason>" + Escape(reason) + "</appEndReason></sessionEndReason></StopApplicationSession>";
                // The id is cleared before sending, so the stop request carries no session header,
                // only the id in its body. The manager is therefore disconnected even if Send then
                // throws.
                m_sessionId = null;
                UserSessionID = null;
                Send(m_addresses.ApplicationSessionEndpointAddress, "StopApplicationSession", body, m_operationTimeoutMs);
            }
        }

        /// <summary>
        /// Logs the agent at the device on or off, for all its groups or for the named one.
        /// </summary>
        public void SetAgentState(string device, bool loggedOn, string group)
        {
            // The state is the literal loggedOn or loggedOff. For example, group "5" adds
            // <group>5</group>, while a null or empty group adds nothing.
            string body = "<SetAgentState xmlns=\"" + CstaNamespace + "\"><device>" + Escape(device) + "</device><requestedAgentState>"
                + (loggedOn ? "loggedOn" : "loggedOff") + "</requestedAgentState>"
                + (String.IsNullOrEmpty(group) ? String.Empty : "<group>" + Escape(group) + "</group>") + "</SetAgentState>";
            Send(m_addresses.LogicalDeviceFeaturesEndpointAddress, "SetAgentState", body, m_operationTimeoutMs);
        }

        public void SetDoNotDisturb(string device, bool doNotDisturbOn)
        {
            string body = "<SetDoNotDisturb xmlns=\"" + CstaNamespace + "\"><device>" + Escape(device) + "</device><doNotDisturbOn>"
                + (doNotDisturbOn ? "true" : "false") + "</doNotDisturbOn></SetDoNotDisturb>";
            Send(m_addresses.LogicalDeviceFeaturesEndpointAddress, "SetDoNotDisturb", body, m_operationTimeoutMs);
        }

        /// <summary>
        /// Clears every connection the device has, as its snapshot lists them.
        /// </summary>
        public void DropCall(string device)
        {
            string snapshot = "<SnapshotDevice xmlns=\"" + CstaNamespace + "\"><snapshotObject>" + Escape(device) + "</snapshotObject></SnapshotDevice>";
            XmlElement response = Send(m_addresses.SnapshotServicesEndpointAddress, "SnapshotDevice", snapshot, m_snapshotTimeoutMs);
            // Every connectionIdentifier in the snapshot, at any depth and in any namespace, is
            // cleared by its own request in turn. An empty snapshot sends nothing, and a failure
            // stops the loop with the remaining connections left up.
            foreach (XmlNode connection in response.SelectNodes("//*[local-name()='connectionIdentifier']"))
            {
                // InnerXml copies the identifier's child markup as received, so it is not escaped
                // again.
                string clear = "<ClearConnection xmlns=\"" + CstaNamespace + "\"><connectionToBeCleared>" + connection.InnerXml
                    + "</connectionToBeCleared></ClearConnection>";
                Send(m_addresses.CallControlFeaturesEndpointAddress, "ClearConnection", clear, m_operationTimeoutMs);
            }
        }

        public void Dispose()
        {
            // Only forgets the session locally; no StopApplicationSession is sent, so Disconnect
            // ends it at the provider.
            m_sessionId = null;
        }

        private static string Escape(string value)
        {
            // Null becomes empty text, then &, <, >, " and ' are replaced by entities; for
            // example, A&B becomes A&amp;B.
            return System.Security.SecurityElement.Escape(value ?? String.Empty);
        }

        /// <summary>
        /// Posts one request (with the session id in the header once there is a session) and returns the body's
        /// response element; a SOAP fault becomes a CSTAException.
        /// </summary>
        private XmlElement Send(string address, string operation, string body, int timeoutMs)
        {
            // The header is added only while a session id is held, which is why the start and stop
            // session requests go without it.
            string header = m_sessionId == null ? String.Empty
                : "<soap:Header><sessionID xmlns=\"" + SessionNamespace + "\">" + Escape(m_sessionId) + "</sessionID></soap:Header>";
            byte[] request = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\">"
                + header + "<soap:Body>" + body + "</soap:Body></soap:Envelope>");
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(address);
            webRequest.Method = "POST";
            webRequest.ContentType = "text/xml; charset=utf-8";
            // Operations ending in ApplicationSession take the session namespace. For example,
            // StartApplicationSession gives the session namespace plus /StartApplicationSession,
            // and SetAgentState gives the CSTA namespace plus /SetAgentState, each in double
            // quotes.
            webRequest.Headers.Add("SOAPAction", "\"" + (operation.EndsWith("ApplicationSession") ? SessionNamespace : CstaNamespace) + "/" + operation + "\"");
            webRequest.Timeout = timeoutMs;
            using (Stream stream = webRequest.GetRequestStream())
            {
                stream.Write(request, 0, request.Length);
            }
            HttpWebResponse webResponse;
            try
            {
                webResponse = (HttpWebResponse)webRequest.GetResponse();
            }
            catch (WebException ex)
            {
                // A WebException that still carries a response, such as an HTTP error status with
                // a SOAP fault body, is parsed like a success so the fault text gets reported.
                // Only failures with no response at all, such as a timeout, throw here.
                webResponse = ex.Response as HttpWebResponse;
                if (webResponse == null)
                {
                    throw new CSTAException(operation + " failed", ex);
                }
            }
            XmlDocument document = new XmlDocument();
            using (webResponse)
            using (Stream stream = webResponse.GetResponseStream())
            {
                document.Load(stream);
            }
            XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("soap", SoapNamespace);
            XmlNode fault = document.SelectSingleNode("/soap:Envelope/soap:Body/soap:Fault", namespaces);
            if (fault != null)
            {
                // faultstring is looked up as an unqualified child of Fault; when it is absent,
                // the whole fault text is used instead.
                XmlNode reason = fault.SelectSingleNode("faultstring");
                throw new CSTAException(operation + " failed: " + (reason == null ? fault.InnerText : reason.InnerText), fault.InnerXml);
            }
            // The first element under Body is returned whatever its name, so callers check the
            // name themselves, as Connect does.
            XmlElement response = document.SelectSingleNode("/soap:Envelope/soap:Body/*", namespaces) as XmlElement;
            if (response == null)
            {
                throw new CSTAException(operation + " returned no response");
            }
            return response;
        }
    }
}
