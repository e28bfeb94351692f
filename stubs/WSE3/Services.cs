// Stand-in for WSE 3.0's Microsoft.Web.Services3 namespace (PolicyAttribute, RequestSoapContext, SoapContext,
// WebServicesClientProtocol, AsynchronousOperationException) and its configuration section handler.
// Service side: PolicyExtension, a SoapExtension the site registers in <webServices><soapExtensionTypes>, reads
// the wsse:Security UsernameToken header of each request, checks it through the configured UsernameTokenManager
// and puts it in RequestSoapContext.Current.IdentityToken; a service class whose [Policy] is
// "usernameTokenPolicy" refuses a request without a valid token (SoapHeaderException "...SecurityFault..."), unless
// the site's config says <microsoft.web.services3><policy tokenOptional="true" />: then a request without a token goes
// on with no identity (the service's own code decides) and only a token that is sent must be valid.
// "anonymousPolicy" and other names require nothing. Client side: the token set with SetClientCredential
// goes into the request's SOAP header; soap.tcp://host:port/path is called as http://host:port/path.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Services.Protocols;
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;

namespace Microsoft.Web.Services3
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class PolicyAttribute : Attribute
    {
        public PolicyAttribute(string policyName)
        {
            PolicyName = policyName;
        }

        public string PolicyName { get; private set; }
    }

    public class SoapContext
    {
        public SecurityToken IdentityToken { get; internal set; }
    }

    public static class RequestSoapContext
    {
        private const string ItemKey = "Microsoft.Web.Services3.RequestSoapContext";
        [ThreadStatic] private static SoapContext t_context;

        /// <summary>The context of the request being served (per HTTP request, else per thread).</summary>
        public static SoapContext Current
        {
            get
            {
                HttpContext http = HttpContext.Current;
                if (http == null) return t_context ?? (t_context = new SoapContext());
                SoapContext context = http.Items[ItemKey] as SoapContext;
                if (context == null) http.Items[ItemKey] = context = new SoapContext();
                return context;
            }
        }
    }

    [Serializable]
    public class AsynchronousOperationException : Exception
    {
        public AsynchronousOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>The service-side check (see the top of this file).</summary>
    public class PolicyExtension : SoapExtension
    {
        public const string UsernameTokenPolicy = "usernameTokenPolicy";

        public override object GetInitializer(Type serviceType) { return null; }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) { return null; }

        public override void Initialize(object initializer) { }

        /// <summary>The site's &lt;microsoft.web.services3&gt;&lt;policy tokenOptional="true" /&gt;: a request without a token
        /// goes on with no identity and the service's own code decides (a token that is sent must still authenticate).</summary>
        private static bool TokenOptional
        {
            get
            {
                XmlNode section = ConfigurationManager.GetSection("microsoft.web.services3") as XmlNode;
                XmlAttribute optional = section == null ? null : section.SelectSingleNode("policy/@tokenOptional") as XmlAttribute;
                return optional != null && bool.Parse(optional.Value);
            }
        }

        public override void ProcessMessage(SoapMessage message)
        {
            SoapServerMessage server = message as SoapServerMessage;
            if (server == null || message.Stage != SoapMessageStage.AfterDeserialize) return;

            UsernameToken token = null;
            foreach (SoapHeader header in message.Headers)
            {
                SoapUnknownHeader unknown = header as SoapUnknownHeader;
                if (unknown != null && unknown.Element != null && unknown.Element.LocalName == "Security" && unknown.Element.NamespaceURI == UsernameToken.WsseNamespace)
                {
                    unknown.DidUnderstand = true;
                    token = UsernameToken.FromXml(unknown.Element);
                }
            }

            // WSE 3.0 looks the policy name up in the policy file and enforces that policy's
            // assertions; this stub compares only the name in [Policy] with "usernameTokenPolicy".
            PolicyAttribute policy = (PolicyAttribute)Attribute.GetCustomAttribute(message.MethodInfo.DeclaringType, typeof(PolicyAttribute), true);
            bool required = policy != null && string.Equals(policy.PolicyName, UsernameTokenPolicy, StringComparison.OrdinalIgnoreCase)
                && !TokenOptional;
            if (token != null || required)
            {
                if (token == null || !UsernameTokenManager.Configured.Verify(token))
                    throw new SoapHeaderException("Microsoft.Web.Services3.Security.SecurityFault: The security token could not be authenticated or authorized",
                        new XmlQualifiedName("FailedAuthentication", UsernameToken.WsseNamespace));
                token.Identity = new GenericIdentity(token.Username);
                RequestSoapContext.Current.IdentityToken = token;
            }
        }
    }

    public class WebServicesClientProtocol : SoapHttpClientProtocol
    {
        private SecurityToken m_token;

        public string PolicyName { get; private set; }

        /// <summary>
        /// In this stub SetPolicy only records the name and nothing reads it, unlike WSE 3.0, where
        /// the name selects a policy from the policy file and that policy's assertions are applied
        /// to each call.
        /// </summary>
        public void SetPolicy(string policyName)
        {
            PolicyName = policyName;
        }

        public void SetClientCredential<TSecurityToken>(TSecurityToken token) where TSecurityToken : SecurityToken
        {
            m_token = token;
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            // WSE 3.0 carries soap.tcp messages over its own TCP transport; this stub sends them
            // to the same host and port over HTTP instead.
            if (uri.Scheme == "soap.tcp")
                uri = new UriBuilder(uri) { Scheme = Uri.UriSchemeHttp }.Uri;
            WebRequest request = base.GetWebRequest(uri);
            UsernameToken token = m_token as UsernameToken;
            return token == null ? request : new SecuredRequest(request, token);
        }

        /// <summary>A transport failure (no reply at all) is reported as WSE reported it.</summary>
        protected override WebResponse GetWebResponse(WebRequest request)
        {
            try
            {
                return base.GetWebResponse(request);
            }
            catch (WebException ex) when (ex.Response == null)
            {
                Exception inner = ex;
                while (inner.InnerException != null && !(inner is SocketException)) inner = inner.InnerException;
                throw new AsynchronousOperationException(ex.Message, inner is SocketException ? inner : ex);
            }
        }

        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            try
            {
                return base.GetWebResponse(request, result);
            }
            catch (WebException ex) when (ex.Response == null)
            {
                throw new AsynchronousOperationException(ex.Message, ex.InnerException is SocketException ? ex.InnerException : ex);
            }
        }

        /// <summary>
        /// Buffers the SOAP request, adds the token's wsse:Security header to it and sends it through the
        /// HTTP request underneath.
        /// </summary>
        private sealed class SecuredRequest : WebRequest
        {
            private readonly WebRequest m_inner;
            private readonly UsernameToken m_token;
            private readonly MemoryStream m_body = new MemoryStream();

            public SecuredRequest(WebRequest inner, UsernameToken token)
            {
                m_inner = inner;
                m_token = token;
            }

            public override string Method { get { return m_inner.Method; } set { m_inner.Method = value; } }
            public override string ContentType { get { return m_inner.ContentType; } set { m_inner.ContentType = value; } }
            public override WebHeaderCollection Headers { get { return m_inner.Headers; } set { m_inner.Headers = value; } }
            public override long ContentLength { get { return m_body.Length; } set { } }
            public override int Timeout { get { return m_inner.Timeout; } set { m_inner.Timeout = value; } }
            public override Uri RequestUri { get { return m_inner.RequestUri; } }
            public override ICredentials Credentials { get { return m_inner.Credentials; } set { m_inner.Credentials = value; } }
            public override bool PreAuthenticate { get { return m_inner.PreAuthenticate; } set { m_inner.PreAuthenticate = value; } }
            public override IWebProxy Proxy { get { return m_inner.Proxy; } set { m_inner.Proxy = value; } }
            public override string ConnectionGroupName { get { return m_inner.ConnectionGroupName; } set { m_inner.ConnectionGroupName = value; } }
            public override bool UseDefaultCredentials { get { return m_inner.UseDefaultCredentials; } set { m_inner.UseDefaultCredentials = value; } }

            public override Stream GetRequestStream()
            {
                return m_body;
            }

            public override WebResponse GetResponse()
            {
                byte[] body = AddHeader(m_body.ToArray());
                m_inner.ContentLength = body.Length;
                using (Stream stream = m_inner.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                return m_inner.GetResponse();
            }

            public override IAsyncResult BeginGetRequestStream(AsyncCallback callback, object state)
            {
                return Run(() => (object)m_body, callback, state);
            }

            public override Stream EndGetRequestStream(IAsyncResult asyncResult)
            {
                return (Stream)((Task<object>)asyncResult).Result;
            }

            public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
            {
                return Run(() => (object)GetResponse(), callback, state);
            }

            public override WebResponse EndGetResponse(IAsyncResult asyncResult)
            {
                try
                {
                    return (WebResponse)((Task<object>)asyncResult).Result;
                }
                catch (AggregateException ex)
                {
                    throw ex.InnerException;
                }
            }

            public override void Abort()
            {
                m_inner.Abort();
            }

            private static IAsyncResult Run(Func<object> work, AsyncCallback callback, object state)
            {
                Task<object> task = Task.Factory.StartNew(s => work(), state);
                if (callback != null) task.ContinueWith(t => callback(t));
                return task;
            }

            private byte[] AddHeader(byte[] soap)
            {
                XmlDocument document = new XmlDocument();
                document.PreserveWhitespace = true;
                document.Load(new MemoryStream(soap));
                XmlElement envelope = document.DocumentElement;
                XmlElement header = envelope["Header", envelope.NamespaceURI];
                if (header == null)
                {
                    header = document.CreateElement(envelope.Prefix, "Header", envelope.NamespaceURI);
                    envelope.InsertBefore(header, envelope["Body", envelope.NamespaceURI]);
                }
                header.AppendChild(m_token.GetXml(document));
                MemoryStream output = new MemoryStream();
                using (XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    document.Save(writer);
                }
                return output.ToArray();
            }
        }
    }
}

namespace Microsoft.Web.Services3.Configuration
{
    /// <summary>Handler of the &lt;microsoft.web.services3&gt; config section: the section's XML as it stands.</summary>
    public class WebServicesConfiguration : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
