// Stand-in for WSE 3.0's Microsoft.Web.Services3.Security.Tokens (SecurityToken, UsernameToken, PasswordOption,
// UsernameTokenManager): the token of the WS-Security UsernameToken profile 1.0 and its check on the service.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Xml;

namespace Microsoft.Web.Services3.Security.Tokens
{
    public enum PasswordOption
    {
        SendNone,
        SendHashed,
        SendPlainText
    }

    public abstract class SecurityToken
    {
        /// <summary>The identity the token stands for once the service has authenticated it.</summary>
        public virtual IIdentity Identity { get; internal set; }
    }

    public class UsernameToken : SecurityToken
    {
        public const string WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string WsuNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        private const string PasswordDigestType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
        private const string PasswordTextType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText";

        public UsernameToken(string username, string password, PasswordOption passwordOption)
        {
            Username = username;
            Password = password;
            PasswordOption = passwordOption;
        }

        public string Username { get; private set; }

        /// <summary>The password; on the service, for a hashed token, the digest that came with it.</summary>
        public string Password { get; private set; }

        public PasswordOption PasswordOption { get; private set; }

        internal byte[] Nonce { get; private set; }

        internal string Created { get; private set; }

        /// <summary>The wsse:Security header element carrying this token, with a fresh nonce and creation time.</summary>
        internal XmlElement GetXml(XmlDocument document)
        {
            byte[] nonce = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create()) random.GetBytes(nonce);
            string created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", System.Globalization.CultureInfo.InvariantCulture);

            XmlElement security = document.CreateElement("wsse", "Security", WsseNamespace);
            XmlElement token = document.CreateElement("wsse", "UsernameToken", WsseNamespace);
            token.SetAttribute("Id", WsuNamespace, "SecurityToken-" + Guid.NewGuid());
            security.AppendChild(token);
            Append(token, "wsse", "Username", WsseNamespace, Username);
            if (PasswordOption != PasswordOption.SendNone)
            {
                bool hashed = PasswordOption == PasswordOption.SendHashed;
                XmlElement password = Append(token, "wsse", "Password", WsseNamespace, hashed ? Digest(nonce, created, Password) : Password);
                password.SetAttribute("Type", hashed ? PasswordDigestType : PasswordTextType);
            }
            Append(token, "wsse", "Nonce", WsseNamespace, Convert.ToBase64String(nonce));
            Append(token, "wsu", "Created", WsuNamespace, created);
            return security;
        }

        /// <summary>The UsernameToken in a received wsse:Security header element, or null.</summary>
        internal static UsernameToken FromXml(XmlElement security)
        {
            XmlElement token = security[ "UsernameToken", WsseNamespace];
            if (token == null || token["Username", WsseNamespace] == null) return null;
            XmlElement password = token["Password", WsseNamespace];
            PasswordOption option = password == null ? PasswordOption.SendNone
                : password.GetAttribute("Type") == PasswordDigestType ? PasswordOption.SendHashed : PasswordOption.SendPlainText;
            UsernameToken result = new UsernameToken(token["Username", WsseNamespace].InnerText, password == null ? null : password.InnerText, option);
            XmlElement nonce = token["Nonce", WsseNamespace];
            XmlElement created = token["Created", WsuNamespace];
            result.Nonce = nonce == null ? new byte[0] : Convert.FromBase64String(nonce.InnerText);
            result.Created = created == null ? string.Empty : created.InnerText;
            return result;
        }

        /// <summary>Password digest: Base64(SHA-1(nonce + created + password)).</summary>
        internal static string Digest(byte[] nonce, string created, string password)
        {
            byte[] createdBytes = Encoding.UTF8.GetBytes(created);
            byte[] passwordBytes = Encoding.UTF8.GetBytes(password ?? string.Empty);
            byte[] input = new byte[nonce.Length + createdBytes.Length + passwordBytes.Length];
            nonce.CopyTo(input, 0);
            createdBytes.CopyTo(input, nonce.Length);
            passwordBytes.CopyTo(input, nonce.Length + createdBytes.Length);
            using (SHA1 sha1 = SHA1.Create()) return Convert.ToBase64String(sha1.ComputeHash(input));
        }

        private static XmlElement Append(XmlElement parent, string prefix, string name, string ns, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(prefix, name, ns);
            element.InnerText = text ?? string.Empty;
            parent.AppendChild(element);
            return element;
        }
    }

    /// <summary>
    /// Checks a received UsernameToken: AuthenticateToken gives the password the user should have sent, and the
    /// token's password (or digest) must match it. The service names its manager in its config:
    /// &lt;microsoft.web.services3&gt;&lt;security&gt;&lt;securityTokenManager&gt;&lt;add localName="UsernameToken" type="..." /&gt;.
    /// </summary>
    public class UsernameTokenManager
    {
        private static readonly object s_sync = new object();
        private static UsernameTokenManager s_configured;

        public UsernameTokenManager()
        {
        }

        public UsernameTokenManager(XmlNodeList nodes)
        {
        }

        /// <summary>The password of the token's user, or null when there is none (no Windows accounts here).</summary>
        protected virtual string AuthenticateToken(UsernameToken token)
        {
            // Returning null here makes Verify refuse every token unless a subclass overrides this
            // method, whereas WSE 3.0's default implementation checks the user name and password
            // against Windows accounts.
            return null;
        }

        internal bool Verify(UsernameToken token)
        {
            string password = AuthenticateToken(token);
            if (password == null) return false;
            switch (token.PasswordOption)
            {
                case PasswordOption.SendHashed:
                    return UsernameToken.Digest(token.Nonce, token.Created, password) == token.Password;
                case PasswordOption.SendPlainText:
                    return password == token.Password;
                default:
                    return false;
            }
        }

        internal static UsernameTokenManager Configured
        {
            get
            {
                lock (s_sync)
                {
                    if (s_configured == null)
                    {
                        XmlNode section = ConfigurationManager.GetSection("microsoft.web.services3") as XmlNode;
                        XmlNode add = section == null ? null : section.SelectSingleNode("security/securityTokenManager/add[@localName='UsernameToken']");
                        if (add == null || add.Attributes["type"] == null)
                            throw new ConfigurationErrorsException("No UsernameToken manager is configured in <microsoft.web.services3><security><securityTokenManager>");
                        Type type = Type.GetType(add.Attributes["type"].Value, true);
                        s_configured = (UsernameTokenManager)Activator.CreateInstance(type, new object[] { add.ChildNodes });
                    }
                    return s_configured;
                }
            }
        }
    }
}
