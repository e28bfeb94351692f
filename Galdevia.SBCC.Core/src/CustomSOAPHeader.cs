using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines the object that defines the custom SOAP header used by the system.
    /// </summary>
    [XmlRoot(Namespace = @"http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class CustomSOAPHeader : SoapHeader
    {
        #region Contant Definitions
        /// <summary>
        /// The custom header name text ("BrowserSessionId=").
        /// </summary>
        public const string CustomHeaderName = @"BrowserSessionId=";
        #endregion
        #region Private Member Variables

        /// <summary>
        /// The browser session id associated with this web service call.
        /// </summary>
        private string m_browserSessionId;
        #endregion

        #region Public Constructors
        
        /// <summary>
        /// Creates an instance of the CustomSOAPHeader class.
        /// </summary>
        public CustomSOAPHeader()
        {
        }

        /// <summary>
        /// Creates an instance of the CustomSOAPHeader class
        /// using the specified session id.
        /// </summary>
        /// <param name="browserSessionId">The specified session id to initialize values with.</param>
        public CustomSOAPHeader(string browserSessionId)
        {
            //Initialize values with those specified during construction
            m_browserSessionId = browserSessionId;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets the session id associated with this web service call.
        /// </summary>
        public string BrowserSessionId
        {
            // The value stays null until set. The parameterless constructor leaves it that way,
            // and XmlSerializer relies on that constructor when it reads the header from a SOAP
            // message.
            get { return m_browserSessionId; }
            // No validation is done, so null or empty is accepted and serialized as given.
            set { m_browserSessionId = value; }
        }
        #endregion
    }
}
