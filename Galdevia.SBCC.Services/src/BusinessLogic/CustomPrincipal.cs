using System.Security.Principal;

namespace Galdevia.SBCC.Services.BusinessLogic
{
    /// <summary>
    /// The principal of a management service call: the user's licensed roles and user id.
    /// </summary>
    public class CustomPrincipal : GenericPrincipal
    {
        private readonly int m_userId;

        public CustomPrincipal(IIdentity identity, string[] roles, int userId)
            : base(identity, roles)
        {
            m_userId = userId;
        }

        public int UserId
        {
            get { return m_userId; }
        }
    }
}
