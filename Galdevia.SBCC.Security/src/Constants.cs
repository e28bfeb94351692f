/*
 * Groups string constants into nested classes: WS-Security names and prefixes, username token
 * element and attribute names, WS-Addressing values, and service-specific values. For example, the
 * session header prepends HeaderValuePrefix to the session id, so id "abc" becomes
 * "BrowserSessionId=abc".
 */
using System;

namespace Galdevia.SBCC.Security
{
    internal class Constants
    {
        internal class Oasis
        {
            //http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd
            public const String WsseNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
            /// <summary>
            /// Namespace of the security utility schema, paired with the "u" prefix below.
            /// </summary>
            public const String WsseUtilityNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
            /// <summary>
            /// Ends in the PasswordDigest fragment, so it names a password type rather than a plain
            /// namespace.
            /// </summary>
            public const String WsseUserNameTokenNamespace = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";
            /// <summary>
            /// Prefixes pair with the namespaces above: "o" for the secext namespace and "u" for
            /// the utility namespace.
            /// </summary>
            public const String WsseNamespacePrefix = "o";
            public const String WsseUtilityNamespacePrefix = "u";
        }

        internal class UserNameToken
        {
            public const String UserNameTokenElementName = "UsernameToken";
            public const String UserNameElementName = "Username";
            public const String PasswordElementName = "Password";
            
            public const String IdAttributeName = "Id";
            public const String TypeAttributeName = "Type";
            public const String NonceAttributeName = "Nonce";
            public const String CreatedAttributeName = "Created";
            public const String ExpiresAttributeName = "Expires";
        }

        internal class Xml
        {
            public const String WsUtilityPrefix = "wsu";
            /// <summary>
            /// A separate utility namespace with its own "wsu" prefix, distinct from the OASIS
            /// utility namespace above.
            /// </summary>
            public const String WsUtilityNamespace = "http://schemas.xmlsoap.org/ws/2003/06/utility";
            public const String UserNameTokenType = "http://schemas.microsoft.com/ws/2006/05/identitymodel/tokens/UserName";

            public const String WsAddressingNamespace = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
            /// <summary>
            /// The ReplyTo header writes this same URI as a literal rather than through this
            /// constant.
            /// </summary>
            public const String WsAddressingAnonymous = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";
            public const String WsAddress = "Address";
        }

        internal class SBCC
        {
            /// <summary>
            /// Same string that CustomSOAPHeader returns as its Namespace.
            /// </summary>
            public const String Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10";
            /// <summary>
            /// Includes the equals sign, so the request channel's header text reads
            /// "BrowserSessionId=" followed by the id.
            /// </summary>
            public const String HeaderValuePrefix = "BrowserSessionId=";
        }

        internal class Serialization
        {
            public const String TokenIdAttributeName = "Id";
        }
    }
}
