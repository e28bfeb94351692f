/*
 * Wraps GenericPrincipal so the web client can attach an identity and role names through its own
 * principal type.
 */
using System.Web;
using System.Security.Principal;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class CustomPrincipal : GenericPrincipal
    {
        ///<summary>
        /// Constructor for the CustomPrincipal
        ///</summary>
        public CustomPrincipal(IIdentity identity, string[] roles)
		: base(identity, roles)
		{ }
    }
}
