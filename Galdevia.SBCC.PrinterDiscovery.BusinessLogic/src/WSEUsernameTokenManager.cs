/*
 * Authenticates WSE username tokens. AuthenticateToken returns the stored password when the
 * token's username matches the stored username and null for any other username, which leaves the
 * base UsernameTokenManager to compare that password with the one in the token.
 */
using System.Xml;
using Microsoft.Web.Services3.Security.Tokens;
using System.Security.Permissions;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    /// <summary>
    /// Callers of this class must hold unmanaged-code permission.
    /// </summary>
    [SecurityPermissionAttribute(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public class WSEUsernameTokenManager : UsernameTokenManager
    {
        private const string m_serviceUsername = @"SERVICE_USERNAME_PLACEHOLDER";
        private const string m_servicePassword = @"SERVICE_PASSWORD_PLACEHOLDER"; 
        
        public WSEUsernameTokenManager() : 
            base()
        {
        }

        public WSEUsernameTokenManager(XmlNodeList nodes) :
            base(nodes)
        {
        }
        
        protected override string AuthenticateToken(UsernameToken token)
        {
            return token.Username.Equals(m_serviceUsername) ? m_servicePassword : null;
        }
    }
}
