/*
 * Builds the WS-Security Security header for an outgoing message, holding a UsernameToken with a
 * password digest. FromUserNamePassword computes all four values once: a random nonce, the UTC
 * creation time and the digest over them. When the message is serialized, OnWriteStartHeader and
 * then OnWriteHeaderContents write those values out. Writing the same header twice therefore
 * repeats the nonce and the timestamp, while the token's Id attribute gets a new GUID on every
 * write.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// WS-Security header carrying a UsernameToken with a password digest (UsernameToken profile 1.0):
    /// Password = Base64(SHA-1(nonce + created + password)), sent with its Nonce and Created values.
    /// </summary>
    public class UserNameSecurityTokenHeader : MessageHeader
    {
        private const String NameValue = "Security";

        public String UserName { get; private set; }

        public String Nonce { get; private set; }

        public String Created { get; private set; }

        public String PasswordDigest { get; private set; }

        public override string Name
        {
            get { return NameValue; }
        }

        public override string Namespace
        {
            get { return Constants.Oasis.WsseNamespace; }
        }

        protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            // Writes the Security start element in the wsse namespace, followed by the standard
            // header attributes for this message version.
            writer.WriteStartElement(Constants.Oasis.WsseNamespacePrefix, NameValue, Constants.Oasis.WsseNamespace);
            WriteHeaderAttributes(writer, messageVersion);
        }

        protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
        {
            String wsse = Constants.Oasis.WsseNamespace;
            writer.WriteStartElement(Constants.Oasis.WsseNamespacePrefix, Constants.UserNameToken.UserNameTokenElementName, wsse);
            // Sets the UsernameToken's utility-namespace Id to a new GUID prefixed with "uuid-",
            // built each time this method runs.
            writer.WriteAttributeString(Constants.Oasis.WsseUtilityNamespacePrefix, Constants.UserNameToken.IdAttributeName,
                Constants.Oasis.WsseUtilityNamespace, "uuid-" + Guid.NewGuid().ToString());
            writer.WriteElementString(Constants.Oasis.WsseNamespacePrefix, Constants.UserNameToken.UserNameElementName, wsse, UserName);
            writer.WriteStartElement(Constants.Oasis.WsseNamespacePrefix, Constants.UserNameToken.PasswordElementName, wsse);
            writer.WriteAttributeString(Constants.UserNameToken.TypeAttributeName, Constants.Oasis.WsseUserNameTokenNamespace);
            writer.WriteString(PasswordDigest);
            writer.WriteEndElement();
            // The nonce is written as an element holding the Base64 text, while the digest was
            // computed over the raw nonce bytes behind that text.
            writer.WriteElementString(Constants.Oasis.WsseNamespacePrefix, Constants.UserNameToken.NonceAttributeName, wsse, Nonce);
            writer.WriteElementString(Constants.Oasis.WsseUtilityNamespacePrefix, Constants.UserNameToken.CreatedAttributeName,
                Constants.Oasis.WsseUtilityNamespace, Created);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Builds the header for one message, with a fresh nonce and the current UTC time.
        /// </summary>
        internal static UserNameSecurityTokenHeader FromUserNamePassword(String userName, String password)
        {
            // Uses 16 random bytes, which Base64 turns into 24 characters, from a cryptographic
            // generator that is disposed as soon as the bytes are filled.
            byte[] nonce = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(nonce);
            }

            UserNameSecurityTokenHeader result = new UserNameSecurityTokenHeader();
            result.UserName = userName;
            result.Nonce = Convert.ToBase64String(nonce);
            // The invariant culture keeps the ':' separators fixed. T and Z are literal
            // characters, so the result is always 24 ASCII characters, for example
            // 2000-01-02T03:04:05.678Z.
            result.Created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);
            // The digest is taken over the exact Created string stored above, so the value sent
            // and the value hashed are identical.
            result.PasswordDigest = ComputeDigest(nonce, result.Created, password);
            return result;
        }

        private static String ComputeDigest(byte[] nonce, String created, String password)
        {
            byte[] createdBytes = Encoding.UTF8.GetBytes(created);
            // A null password is hashed as an empty one instead of throwing.
            byte[] passwordBytes = Encoding.UTF8.GetBytes(password ?? String.Empty);
            // Concatenates nonce bytes, Created bytes and password bytes in that order. With a
            // 16-byte nonce, a 24-byte timestamp and the password "abc", the input is 16+24+3 = 43
            // bytes.
            byte[] input = new byte[nonce.Length + createdBytes.Length + passwordBytes.Length];
            nonce.CopyTo(input, 0);
            createdBytes.CopyTo(input, nonce.Length);
            passwordBytes.CopyTo(input, nonce.Length + createdBytes.Length);
            using (SHA1 sha1 = SHA1.Create())
            {
                // SHA-1 always yields 20 bytes, so the digest string is always 28 Base64
                // characters.
                return Convert.ToBase64String(sha1.ComputeHash(input));
            }
        }
    }
}
