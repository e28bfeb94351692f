/*
 * Builds a WS-Addressing Action SOAP header whose body is only the stored action text. The request
 * channel creates one per outgoing message through FromSOAPAction and adds it to the message
 * headers.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace Galdevia.SBCC.Security
{
    public class AddressingActionHeader : MessageHeader
    {
        private const String NameValue = "Action";

        public String SOAPAction { get; private set; }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteString(SOAPAction);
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
        /// SOAPAction has a private setter, so this factory method is where its value is fixed for
        /// the header's lifetime.
        /// </summary>
        internal static AddressingActionHeader FromSOAPAction(String soapAction)
        {
            AddressingActionHeader result = new AddressingActionHeader();
            result.SOAPAction = soapAction;
            return result;
        }
    }
}
