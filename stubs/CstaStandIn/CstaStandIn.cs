// Stand-in for the switch's CSTA provider (the device the CSTA integration service talks to): SOAP 1.1 over HTTP
// on 127.0.0.1, answering the requests CSTAManager (019) sends: StartApplicationSession/StopApplicationSession
// (ECMA-354; user name and Base64(SHA-256) password hash checked), SetAgentState, SetDoNotDisturb,
// GetAgentState, GetDoNotDisturb, SnapshotDevice and ClearConnection (ECMA-323), every path alike. It keeps the
// agents' log-on state per group, do-not-disturb and calls per device in memory; it makes no calls itself.
//   mono stubs/CstaStandIn/bin/CstaStandIn.exe [port (8080)] [user] [password]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace CstaStandIn
{
    public static class Program
    {
        private const string Csta = "http://www.ecma-international.org/standards/ecma-323/csta/ed4";
        private const string Session = "http://www.ecma-international.org/standards/ecma-354/appl_session";
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        private class Device
        {
            public bool LoggedOn;
            public readonly HashSet<string> Groups = new HashSet<string>();
            public bool DoNotDisturb;
            public readonly List<string> Calls = new List<string>();
        }

        private static readonly Dictionary<string, DateTime> m_sessions = new Dictionary<string, DateTime>();
        private static readonly Dictionary<string, Device> m_devices = new Dictionary<string, Device>();
        private static string m_username;
        private static string m_passwordHash;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            m_username = args.Length > 1 ? args[1] : "csta";
            string password = args.Length > 2 ? args[2] : "csta";
            using (SHA256 sha = SHA256.Create())
            {
                m_passwordHash = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("CSTA stand-in at http://127.0.0.1:" + port + "/ (user " + m_username + ")");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string reply;
                int status = 200;
                try
                {
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    lock (m_devices)
                    {
                        reply = Handle(request);
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, an unknown or lapsed session included, comes back as a SOAP
                    // fault whose faultstring is the error name, not as the CSTA error-code
                    // element a real provider answers with.
                    status = 500;
                    reply = "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
                }
                byte[] body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body>" + reply + "</soap:Body></soap:Envelope>");
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Value(XmlElement element, string name)
        {
            XmlNode node = element.SelectSingleNode(".//*[local-name()='" + name + "']");
            return node == null ? null : node.InnerText;
        }

        private static Device DeviceOf(XmlElement request, string name)
        {
            string id = Value(request, name);
            if (String.IsNullOrEmpty(id))
            {
                throw new InvalidOperationException("invalidDeviceID");
            }
            Device device;
            // Any non-empty device ID is accepted and gets fresh state on first use, whereas a
            // real switch answers only for devices it has configured.
            if (!m_devices.TryGetValue(id, out device))
            {
                device = new Device();
                m_devices.Add(id, device);
            }
            return device;
        }

        private static string Handle(XmlDocument document)
        {
            XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("soap", Soap);
            XmlElement request = (XmlElement)document.SelectSingleNode("/soap:Envelope/soap:Body/*", namespaces);
            if (request.LocalName == "StartApplicationSession")
            {
                if (Value(request, "userID") != m_username || Value(request, "password") != m_passwordHash)
                {
                    return "<StartApplicationSessionNegResponse xmlns=\"" + Session + "\"><errorCode><definedError>invalidUserIDOrPassword</definedError></errorCode></StartApplicationSessionNegResponse>";
                }
                int duration = int.Parse(Value(request, "requestedSessionDuration") ?? "3600");
                string sessionId = Guid.NewGuid().ToString("N");
                m_sessions[sessionId] = DateTime.UtcNow.AddSeconds(duration);
                return "<StartApplicationSessionPosResponse xmlns=\"" + Session + "\"><sessionID>" + sessionId + "</sessionID><actualProtocolVersion>"
                    + Csta + "</actualProtocolVersion><actualSessionDuration>" + duration + "</actualSessionDuration></StartApplicationSessionPosResponse>";
            }
            string session = request.LocalName == "StopApplicationSession" ? Value(request, "sessionID") : Value(document.DocumentElement, "sessionID");
            DateTime expiry;
            if (session == null || !m_sessions.TryGetValue(session, out expiry) || expiry < DateTime.UtcNow)
            {
                throw new InvalidOperationException("invalidSessionID");
            }
            switch (request.LocalName)
            {
                case "StopApplicationSession":
                    m_sessions.Remove(session);
                    return "<StopApplicationSessionPosResponse xmlns=\"" + Session + "\" />";
                case "SetAgentState":
                    {
                        Device device = DeviceOf(request, "device");
                        string state = Value(request, "requestedAgentState");
                        string group = Value(request, "group");
                        if (state != "loggedOn" && state != "loggedOff")
                        {
                            throw new InvalidOperationException("invalidAgentState");
                        }
                        if (group == null)
                        {
                            device.LoggedOn = state == "loggedOn";
                        }
                        else if (state == "loggedOn")
                        {
                            device.Groups.Add(group);
                        }
                        else
                        {
                            device.Groups.Remove(group);
                        }
                        return "<SetAgentStateResponse xmlns=\"" + Csta + "\" />";
                    }
                case "SetDoNotDisturb":
                    DeviceOf(request, "device").DoNotDisturb = bool.Parse(Value(request, "doNotDisturbOn"));
                    return "<SetDoNotDisturbResponse xmlns=\"" + Csta + "\" />";
                case "GetAgentState":
                    {
                        Device device = DeviceOf(request, "device");
                        StringBuilder entries = new StringBuilder();
                        foreach (string group in device.Groups)
                        {
                            entries.Append("<agentStateEntry><group>" + SecurityElement.Escape(group) + "</group><loggedOnState>true</loggedOnState></agentStateEntry>");
                        }
                        return "<GetAgentStateResponse xmlns=\"" + Csta + "\"><agentStateList><agentStateEntry><loggedOnState>"
                            + (device.LoggedOn ? "true" : "false") + "</loggedOnState></agentStateEntry>" + entries + "</agentStateList></GetAgentStateResponse>";
                    }
                case "GetDoNotDisturb":
                    return "<GetDoNotDisturbResponse xmlns=\"" + Csta + "\"><doNotDisturbOn>" + (DeviceOf(request, "device").DoNotDisturb ? "true" : "false")
                        + "</doNotDisturbOn></GetDoNotDisturbResponse>";
                case "SnapshotDevice":
                    {
                        string id = Value(request, "snapshotObject");
                        StringBuilder infos = new StringBuilder();
                        foreach (string call in DeviceOf(request, "snapshotObject").Calls)
                        {
                            infos.Append("<snapshotDeviceResponseInfo><connectionIdentifier><callID>" + call + "</callID><deviceID>" + SecurityElement.Escape(id)
                                + "</deviceID></connectionIdentifier><localCallState><compoundCallState><localConnectionState>connected</localConnectionState></compoundCallState></localCallState></snapshotDeviceResponseInfo>");
                        }
                        return "<SnapshotDeviceResponse xmlns=\"" + Csta + "\"><crossRefIDorSnapshotData><snapshotData>" + infos + "</snapshotData></crossRefIDorSnapshotData></SnapshotDeviceResponse>";
                    }
                case "ClearConnection":
                    // For the same reason ClearConnection here always ends in the
                    // invalidConnectionID fault instead of clearing a call.
                    if (!DeviceOf(request, "deviceID").Calls.Remove(Value(request, "callID")))
                    {
                        throw new InvalidOperationException("invalidConnectionID");
                    }
                    return "<ClearConnectionResponse xmlns=\"" + Csta + "\" />";
                default:
                    // Every other service is refused here, ECMA-354's ResetApplicationSessionTimer
                    // included, so a session is never extended and lapses once its requested
                    // duration has passed.
                    throw new InvalidOperationException("requestIncompatibleWithObject: " + request.LocalName);
            }
        }
    }
}
