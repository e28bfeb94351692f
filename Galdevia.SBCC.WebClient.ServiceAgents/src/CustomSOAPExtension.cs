using System;
using System.Diagnostics;
using System.Web;
using System.Web.Services.Protocols;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// This attribute can be applied to Web method when the method requires special
    /// SOAP message processing.
    /// </summary>
    [AttributeUsage( AttributeTargets.Method )]
    public sealed class CustomSOAPExtensionAttribute : SoapExtensionAttribute 
    {
        /// <summary>
        /// This defaults to 0 when the attribute sets no Priority.
        /// </summary>
        private int m_priority;

        /// <summary>
        /// The type of SOAP extension that will be executed.
        /// </summary>
        public override Type ExtensionType
        {
            get 
            {
                return typeof(CustomSOAPExtension);
            }
        }

        /// <summary>
        /// Priority level at which the SOAP extension is executed.
        /// </summary>
        public override int Priority
        {
            get 
            {
                return m_priority;
            }
            set 
            {
                m_priority = value;
            }
        }
    }

    /// <summary>
    /// This class can be used for SOAP message processing.
    /// </summary>
    public sealed class CustomSOAPExtension : SoapExtension 
    {
        private const string sessionIdQueryParameter = "sessionId";
        /// <summary>
        /// Being static, one generated value is shared by every message in the application domain
        /// that has no session id in its URL and no ASP.NET session.
        /// </summary>
        static private string m_browserSessionId;

        /// <summary>
        /// When overridden in a derived class, returns the initializer object to be used in BeforeSerialize, after serialization, before deserialization, after deserialization, or when writing default SOAP extension configuration.
        /// </summary>
        /// <param name="methodInfo">The MethodInfo that identifies the method to provide the initializer for.</param>
        /// <param name="attribute">The SoapExtensionAttribute that identifies the method to provide the initializer for.</param>
        /// <returns>Always null.</returns>
        public override object GetInitializer( System.Web.Services.Protocols.LogicalMethodInfo methodInfo, System.Web.Services.Protocols.SoapExtensionAttribute attribute )
        {
            // A null initializer means Initialize receives nothing and no per-method state is
            // kept.
            return null;
        }

        /// <summary>
        /// GetInitializer is not used.
        /// </summary>
        /// <param name="webServiceType">Type of a Web service object.</param>
        /// <returns>Always null.</returns>
        public override object GetInitializer( Type webServiceType )
        {
            return null;
        }

        /// <summary>
        /// Initialize is not used.
        /// </summary>
        /// <param name="initializer">Information passed to GetInitializer(Type webServiceType).</param>
        public override void Initialize( object initializer )
        {
        }

        /// <summary>
        /// Adds the custom header to the SOAP message before it is serialized.
        /// </summary>
        /// <param name="message">A SoapMessage object that is created when the attribute is executed.</param>
        public override void ProcessMessage( System.Web.Services.Protocols.SoapMessage message )
        {
            // Any failure here is logged and swallowed, so the call goes ahead, possibly without
            // the header.
            try
            {
                // This throws into the catch below, so a null message is only logged.
                if ( null == message )
                {
                    throw new ArgumentNullException( "message", "SOAP message cannot be null" );
                }

                switch ( message.Stage )
                {
                    // Headers must be added before serialization to be written into the outgoing
                    // envelope. Other stages are ignored.
                    case SoapMessageStage.BeforeSerialize:
                        {
                            // Add custom header.
                            AddCustomHeader( message );
                            break;
                        }
                }
            }
            catch ( Exception ex )
            {
                // Add to the log.
                LoggingManager.Instance.AddEntry( TraceEventType.Critical, ex.ToString() );
            }
        }

        /// <summary>
        /// This method adds custom header to the SOAP message..
        /// </summary>
        /// <param name="message">A SoapMessage object.</param>
        private static void AddCustomHeader( System.Web.Services.Protocols.SoapMessage message )
        {
            // Set session ID in Soap header.
            string sessionId = null;
            Uri uri = new Uri( message.Url );
            string query = uri.Query;

            if ( !string.IsNullOrEmpty( query ) )
            {
                int pos = query.IndexOf( sessionIdQueryParameter + "=" );

                if ( -1 != pos )
                {
                    // This takes the rest of the query after "sessionId=", so "?sessionId=abc"
                    // gives "abc".
                    sessionId = query.Substring( pos + sessionIdQueryParameter.Length + 1 );
                }
            }

            // A missing or empty id falls back to the current user's ASP.NET session id, or to a
            // GUID that is created on first need and reused while no session is available.
            if ( String.IsNullOrEmpty( sessionId ) )
            {
                HttpContext context = HttpContext.Current;
                if ( null != context && null != context.Session )
                {
                    sessionId = context.Session.SessionID;
                }
                else
                {
                    if ( String.IsNullOrEmpty( m_browserSessionId ) )
                    {
                        m_browserSessionId = Guid.NewGuid().ToString();
                    }

                    sessionId = m_browserSessionId;
                }
            }

            // The header value has the form BrowserSessionId=<id>.
            message.Headers.Add( new CustomSOAPHeader( "BrowserSessionId=" + sessionId ) );
        }
    }
}
