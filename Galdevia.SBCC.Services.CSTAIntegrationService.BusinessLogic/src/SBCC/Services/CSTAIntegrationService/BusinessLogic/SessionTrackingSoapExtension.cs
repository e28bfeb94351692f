/*
 * Rewrites SOAP messages as an ASP.NET SOAP extension, working on the raw XML streams rather than
 * on deserialized objects. ChainStream swaps the framework's stream for an in-memory buffer.
 * Before deserialization, ProcessMessage copies the incoming XML into that buffer; after
 * serialization, it copies the outgoing XML from the buffer back to the framework's stream.
 * Outgoing messages gain a session-ID header taken from CSTAManager.UserSessionID. When
 * WS-Transfer translation is enabled and GetInitializer registered an address for the web method,
 * requests lose an AnyXmlOptionalType body wrapper, and responses gain a ResourceCreated header
 * and an AnyXmlType body wrapper.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    public class SessionTrackingSoapExtension : SoapExtension, IDisposable
    {
        /// <summary>
        /// Namespaces for the elements this class creates: WS-Transfer for ResourceCreated and
        /// AnyXmlType, WS-Addressing for Address, and the SOAP 1.1 envelope for a newly built
        /// Header.
        /// </summary>
        const string NAMESPACE_WS_TRANSFER = "http://schemas.xmlsoap.org/ws/2004/09/transfer";
        const string NAMESPACE_WS_ADDRESSING = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        const string NAMESPACE_SOAP11_ENVELOPE = "http://schemas.xmlsoap.org/soap/envelope/";

        const bool DEFAULT_TRANSLATE_WS_TRANSFER = true;

        /// <summary>
        /// The stream handed to ChainStream. During BeforeDeserialize it holds the request bytes;
        /// during AfterSerialize it is where the response must be written.
        /// </summary>
        private Stream m_outputStream;
        /// <summary>
        /// Buffer returned from ChainStream. The framework reads the request from it and writes the
        /// response into it.
        /// </summary>
        private MemoryStream m_newStream;
        private TextWriter m_newStreamWriter;
        private bool m_disposed = false;

        /// <summary>
        /// Maps "Namespace.Type.Method" to the WS-Transfer address. Because it is static, it is
        /// shared by every extension instance.
        /// </summary>
        private static readonly Dictionary<string, string> m_mapWSTransferResourceCreated =
            new Dictionary<string, string>();

        /// <summary>
        /// Read once per process. It stays true unless the app setting parses to false, and a false
        /// value turns off both request unwrapping and response wrapping.
        /// </summary>
        private static readonly bool m_translateWSTransfer;

        static SessionTrackingSoapExtension()
        {
            m_translateWSTransfer = DEFAULT_TRANSLATE_WS_TRANSFER;

            try
            {
                string strTranslateWSTransfer = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTATranslateIntoWSTransferKeyName];
                if (strTranslateWSTransfer != null)
                {
                    // bool.Parse ignores case and surrounding whitespace. A value such as "yes"
                    // throws, and the catch then restores the default.
                    m_translateWSTransfer = bool.Parse(strTranslateWSTransfer);
                }
            }

            catch
            {
                m_translateWSTransfer = DEFAULT_TRANSLATE_WS_TRANSFER;
            }
        }

        ~SessionTrackingSoapExtension()
        {
            Dispose(false);
        }

        /// <summary>
        /// After this call the framework deserializes from m_newStream and serializes into it. The
        /// two Update methods must therefore move content between the streams, or the message is
        /// lost.
        /// </summary>
        public override Stream ChainStream(Stream stream)
        {
            m_outputStream = stream;
            m_newStream = new MemoryStream();
            return m_newStream;
        }

        /// <summary>
        /// Returns null: no per-type state is kept; registration happens only in the method-level
        /// overload below.
        /// </summary>
        public override object GetInitializer(Type serviceType)
        {
            return null;
        }

        /// <summary>
        /// Runs once per web method. The map is static and shared by all instances, keyed by
        /// declaring type and method name, and accessed under a lock.
        /// </summary>
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            var sessionTrackingSoapExtensionAttribute =
                attribute as SessionTrackingSoapExtensionAttribute;
            // Methods without the attribute, or with an empty address, are never registered.
            // TryGetResourceCreated then returns false for them and no WS-Transfer rewriting
            // happens.
            if (sessionTrackingSoapExtensionAttribute != null &&
                !string.IsNullOrEmpty(sessionTrackingSoapExtensionAttribute.WSTransferResourceCreated))
            {
                lock (m_mapWSTransferResourceCreated)
                {
                    // The indexer overwrites an existing key, so initializing the same method
                    // twice does not throw.
                    m_mapWSTransferResourceCreated[GetMapKey(methodInfo)] =
                        sessionTrackingSoapExtensionAttribute.WSTransferResourceCreated;
                }
            }

            return null;
        }

        /// <summary>
        /// Example: method Create on type Ns.Svc gives the key "Ns.Svc.Create".
        /// </summary>
        private static string GetMapKey(LogicalMethodInfo methodInfo)
        {
            return methodInfo.DeclaringType.FullName + "." + methodInfo.Name;
        }

        private static bool TryGetResourceCreated(LogicalMethodInfo methodInfo, out string address)
        {
            lock (m_mapWSTransferResourceCreated)
            {
                return m_mapWSTransferResourceCreated.TryGetValue(GetMapKey(methodInfo), out address);
            }
        }

        public override void ProcessMessage(SoapMessage message)
        {
            if (message != null)
            {
                // Only the raw-stream stages need work. At BeforeSerialize and AfterDeserialize
                // the message exists as objects, so nothing is done.
                switch (message.Stage)
                {
                    case SoapMessageStage.BeforeSerialize:
                    case SoapMessageStage.AfterDeserialize:
                        break;
                    case SoapMessageStage.BeforeDeserialize:
                        UpdateInputMessage(message);
                        break;
                    case SoapMessageStage.AfterSerialize:
                        UpdateOutputMessage(message);
                        break;
                }
            }
        }

        /// <summary>
        /// Nothing to initialize, because both GetInitializer overloads return null.
        /// </summary>
        public override void Initialize(object initializer)
        {
        }

        private void UpdateInputMessage(SoapMessage message)
        {
            var streamReader = new StreamReader(m_outputStream);
            try
            {
                var content = streamReader.ReadToEnd();

                var xmlDocument = new XmlDocument();
                // Prevents external resources referenced by the incoming document from being
                // fetched while it is parsed.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(content);

                if (xmlDocument.DocumentElement == null)
                {
                    throw new CSTAException("Invalid SOAP message document");
                }

                //We want to translate the wrapped WS-Transfer document to separate
                //the incoming message from our application from the SOAP wrapper
                if (m_translateWSTransfer)
                {
                    string resourceAddress;
                    if (TryGetResourceCreated(message.MethodInfo, out resourceAddress))
                    {
                        var processed = false;
                        // Children are matched by local name only, so any namespace prefix on Body
                        // is accepted; only the first Body is handled.
                        foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
                        {
                            if (childNode.LocalName == "Body")
                            {
                                if (childNode.HasChildNodes)
                                {
                                    var bodyNode = childNode.FirstChild;
                                    // Example:
                                    // <Body><AnyXmlOptionalType><Req/></AnyXmlOptionalType></Body>
                                    // becomes <Body><Req/></Body>. Only the wrapper's first child
                                    // survives, and a Body whose first child has another name is
                                    // left as it is.
                                    if ("AnyXmlOptionalType" == bodyNode.LocalName &&
                                        bodyNode.HasChildNodes)
                                    {
                                        var clonedNode = bodyNode.FirstChild.Clone();
                                        childNode.RemoveChild(childNode.FirstChild);
                                        childNode.AppendChild(clonedNode);
                                    }
                                }
                                // An empty Body still counts as processed. The exception below
                                // fires only when the envelope has no Body at all.
                                processed = true;
                                break;
                            }
                        }

                        if (!processed)
                        {
                            throw new CSTAException("Invalid SOAP message document, body was empty");
                        }
                    }
                }


                // Re-serializes the possibly rewritten envelope into the buffer that the framework
                // will deserialize from.
                var stringBuilder = new StringBuilder();
                var stringWriter = new StringWriter(stringBuilder, CultureInfo.InvariantCulture);
                var xmlWriter = new XmlTextWriter(stringWriter);
                xmlDocument.WriteTo(xmlWriter);
                var newWriter = new StreamWriter(m_newStream);
                newWriter.Write(stringBuilder.ToString());
                newWriter.Flush();
            }

            finally
            {
                streamReader.Dispose();
                // Rewinds in finally so deserialization starts at the beginning of the buffer.
                // This also runs when an exception leaves the buffer empty or only partly written.
                m_newStream.Position = 0;
            }
        }

        private void UpdateOutputMessage(SoapMessage message)
        {
            // The framework has just serialized the response into the buffer, leaving the position
            // at its end.
            m_newStream.Position = 0;
            var newStreamReader = new StreamReader(m_newStream);


            try
            {
                var content = newStreamReader.ReadToEnd();

                XmlNode headerNode = null;
                var xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(content);

                if (xmlDocument.DocumentElement == null)
                {
                    throw new CSTAException("Invalid SOAP message document");
                }

                foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
                {
                    if (childNode.LocalName == "Header")
                    {
                        headerNode = childNode;
                        break;
                    }
                }

                // A missing Header is created detached here; the InsertBefore below attaches it.
                if (headerNode == null)
                {
                    headerNode = xmlDocument.CreateElement("soap", "Header", NAMESPACE_SOAP11_ENVELOPE);
                    var envPerm = new EnvironmentPermission(PermissionState.Unrestricted);
                    envPerm.Demand();
                }

                var sessionId = CSTAManager.UserSessionID;
                // The session element is added only when the ID is non-empty. The value is
                // assigned through InnerXml, so it is parsed as markup.
                if (!string.IsNullOrEmpty(sessionId))
                {
                    var outerChildNode = xmlDocument.CreateElement("applicationSessionID", "com.galdevia.zulu");
                    outerChildNode.InnerXml = sessionId;
                    headerNode.AppendChild(outerChildNode);
                }

                XmlElement resourceCreatedNode;
                XmlElement addressNode;
                string resourceAddress;

                //We want to translate the wrapped WS-Transfer document to separate
                //the incoming message from our application from the SOAP wrapper
                if (m_translateWSTransfer)
                {
                    // Adds <ResourceCreated><Address>registered
                    // address</Address></ResourceCreated> to the header.
                    if (TryGetResourceCreated(message.MethodInfo, out resourceAddress))
                    {
                        resourceCreatedNode = xmlDocument.CreateElement("ResourceCreated", NAMESPACE_WS_TRANSFER);
                        addressNode = xmlDocument.CreateElement("Address", NAMESPACE_WS_ADDRESSING);
                        addressNode.InnerXml = resourceAddress;
                        resourceCreatedNode.AppendChild(addressNode);
                        headerNode.AppendChild(resourceCreatedNode);
                    }
                }

                // Inserts a new Header, or moves an existing one, to the front of the envelope so
                // that it precedes Body.
                xmlDocument.DocumentElement.InsertBefore(headerNode, xmlDocument.DocumentElement.FirstChild);

                if (m_translateWSTransfer)
                {
                    if (TryGetResourceCreated(message.MethodInfo, out resourceAddress))
                    {
                        var processed = false;
                        foreach (XmlNode childNode in xmlDocument.DocumentElement.ChildNodes)
                        {
                            if (childNode.LocalName == "Body")
                            {
                                // Example: <Body><Resp/></Body> becomes
                                // <Body><AnyXmlType><Resp/></AnyXmlType></Body>. Only Body's first
                                // child is moved into the wrapper, and any later children stay
                                // ahead of it.
                                resourceCreatedNode = xmlDocument.CreateElement("AnyXmlType", NAMESPACE_WS_TRANSFER);
                                var clonedNode = childNode.FirstChild.Clone();
                                resourceCreatedNode.AppendChild(clonedNode);
                                childNode.RemoveChild(childNode.FirstChild);
                                childNode.AppendChild(resourceCreatedNode);
                                processed = true;
                                break;
                            }
                        }

                        if (!processed)
                        {
                            throw new CSTAException("Invalid SOAP message document, body was empty");
                        }

                    }
                }

                var stringBuilder = new StringBuilder();
                var stringWriter = new StringWriter(stringBuilder, CultureInfo.InvariantCulture);
                var xmlWriter = new XmlTextWriter(stringWriter);
                xmlDocument.WriteTo(xmlWriter);
                // The response actually leaves through m_outputStream. Disposing this writer also
                // closes that stream.
                var newWriter = new StreamWriter(m_outputStream);
                try
                {
                    newWriter.Write(stringBuilder.ToString());
                    newWriter.Flush();
                }

                finally
                {
                    newWriter.Dispose();
                }
            }

            finally
            {
                newStreamReader.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases the buffer; the finalizer path (disposing false) does
        /// nothing. m_disposed makes repeated calls harmless.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (!m_disposed)
                {
                    m_disposed = true;

                    if (m_newStream != null)
                    {
                        m_newStream.Close();
                        m_newStream = null;
                    }

                    if (m_newStreamWriter != null)
                    {
                        m_newStreamWriter.Close();
                        m_newStreamWriter = null;
                    }

                    m_outputStream = null;
                }
            }
        }
    }
}
