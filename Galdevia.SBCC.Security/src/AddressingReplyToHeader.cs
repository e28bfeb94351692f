/*
 * Builds a WS-Addressing ReplyTo SOAP header whose body is a nested Address element in the
 * addressing namespace.
 */
using System;
using System.ServiceModel.Channels;
using System.Xml;

namespace Galdevia.SBCC.Security
{
    public class AddressingReplyToHeader : MessageHeader
    {
        private const String NameValue = "ReplyTo";

        public String ReplyToAddress { get; private set; }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // Writes a child Address element whose text is the anonymous-role URI. The output does
            // not depend on ReplyToAddress, so changing the written address means changing this
            // line.
            writer.WriteElementString("Address", "http://schemas.xmlsoap.org/ws/2004/08/addressing", "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous");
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
        /// ReplyToAddress has a private setter, so the value is fixed here.
        /// </summary>
        internal static AddressingReplyToHeader FromReplyToAddress(String replyToAddress)
        {
            AddressingReplyToHeader result = new AddressingReplyToHeader();
            result.ReplyToAddress = replyToAddress;
            return result;
        }
    }
}
