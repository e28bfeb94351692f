/*
 * Authenticates WSE 3 username tokens by passing the trimmed token user name to
 * AuthenticationBusinessObject.Authenticate and returning its string, which the
 * UsernameTokenManager base uses to validate the token. Any failure is logged as an error before
 * it propagates.
 */
using System;
using System.Xml;
using Galdevia.SBCC.Diagnostics;
using Microsoft.Web.Services3.Security.Tokens;
using Galdevia.SBCC.Services.BusinessLogic;
using System.Security.Permissions;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]  
    public class WSEUsernameTokenManager : UsernameTokenManager
    {
        public WSEUsernameTokenManager()
        {}

        public WSEUsernameTokenManager(XmlNodeList nodes)
            : base(nodes)
        {}

        protected override string AuthenticateToken(UsernameToken token)
        {
            try
            {
                var authBo = new AuthenticationBusinessObject();
                return authBo.Authenticate(token.Username.Trim(), true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                // A bare throw rethrows the original exception with its stack trace, so the WSE
                // pipeline still rejects the token after the failure is logged.
                throw;
            }
        }  
    }
}
