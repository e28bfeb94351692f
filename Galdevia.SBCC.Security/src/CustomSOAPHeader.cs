/*
 * Builds a service-specific SOAP header that carries browser session text. The request channel
 * creates it with the prefixed session id and adds it after the addressing headers.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace Galdevia.SBCC.Security
{
    public class CustomSOAPHeader : MessageHeader
    {
        private const String NameValue = "CustomSOAPHeader";

        public String SessionID { get; private set; }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // The whole value, prefix included, is written as the header's text content.
            writer.WriteString(SessionID);
        }
        public override string Name
        {
            get { return NameValue; }
        }

        public override string Namespace
        {
            get { return "http://Galdevia.SBCC.Services.ServiceContracts/2007/10"; }
        }

        /// <summary>
        /// SessionID has a private setter, so the value is fixed here.
        /// </summary>
        internal static CustomSOAPHeader FromSessionID(String sessionID)
        {
            CustomSOAPHeader result = new CustomSOAPHeader();
            result.SessionID = sessionID;
            return result;
        }
    }
}
