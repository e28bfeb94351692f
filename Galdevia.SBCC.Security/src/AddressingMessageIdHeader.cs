/*
 * Builds a WS-Addressing MessageID SOAP header that carries an identifier as its text content.
 * Name and Namespace fix the header's qualified element name, and FromID sets the value.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace Galdevia.SBCC.Security
{
    public class AddressingMessageIdHeader : MessageHeader
    {
        private const String NameValue = "MessageID";

        public String Id { get; private set; }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteString(Id);
        }
        public override string Name
        {
            get { return NameValue; }
        }

        public override string Namespace
        {
            get { return "http://schemas.xmlsoap.org/ws/2004/08/addressing"; }
        }

        /// <summary>
        /// Id has a private setter, so the value is assigned here once and code outside the class
        /// cannot change it afterwards.
        /// </summary>
        internal static AddressingMessageIdHeader FromID(String id)
        {
            AddressingMessageIdHeader result = new AddressingMessageIdHeader();
            result.Id = id;
            return result;
        }
    }
}
