/*
 * Builds a WS-Addressing To SOAP header with the destination address as its text. The request
 * channel fills it from the remote endpoint URI, so the header repeats where the message is
 * actually being sent.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace Galdevia.SBCC.Security
{
    public class AddressingToHeader : MessageHeader
    {
        private const String NameValue = "To";

        public String ToAddress { get; private set; }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            writer.WriteString(ToAddress);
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
        /// ToAddress has a private setter, so this factory method is where the destination is
        /// fixed.
        /// </summary>
        internal static AddressingToHeader FromToAddress(String toAddress)
        {
            AddressingToHeader result = new AddressingToHeader();
            result.ToAddress = toAddress;
            return result;
        }
    }
}
