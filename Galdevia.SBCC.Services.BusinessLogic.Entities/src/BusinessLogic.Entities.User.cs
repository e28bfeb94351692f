/*
 * Adds identity, role and session data to LoginBase: a user id, email, full name, four UserRole
 * values, a string of denied-role licenses, a session id and a timeout. CSR builds on it, so every
 * CSR, Supervisor and GenericUser carries these members.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class UserBase : LoginBase
    {
        #region Private variables

        private int userId;
        private string email;
        /// <summary>
        /// The four role fields are independent. Nothing here keeps CurrentRole consistent with
        /// UserRole, LicensedUserRole or DeniedRole, and each holds its type's default until it is
        /// assigned.
        /// </summary>
        private UserRole userRole;
        private UserRole licensedUserRole;
        private UserRole deniedRole;
        /// <summary>
        /// A single string rather than a list, stored exactly as set without parsing.
        /// </summary>
        private string deniedRoleLicenses;
        private UserRole currentRole;
        private string sessionId;
        /// <summary>
        /// Defaults to DateTime.MinValue when never set.
        /// </summary>
        private System.DateTime timeOut;
        private string fullName;

        #endregion

        #region Public properties

        public int UserId
        {
            get { return this.userId; }
            set { this.userId = value; }
        }

        public string Email
        {
            get { return this.email; }
            set { this.email = value; }
        }

        public UserRole UserRole
        {
            get { return this.userRole; }
            set { this.userRole = value; }
        }

        public UserRole LicensedUserRole
        {
            get { return this.licensedUserRole; }
            set { this.licensedUserRole = value; }
        }

        public UserRole DeniedRole
        {
            get { return this.deniedRole; }
            set { this.deniedRole = value; }
        }

        public string DeniedRoleLicenses
        {
            get { return this.deniedRoleLicenses; }
            set { this.deniedRoleLicenses = value; }
        }

        public UserRole CurrentRole
        {
            get { return this.currentRole; }
            set { this.currentRole = value; }
        }

        public string SessionId
        {
            get { return this.sessionId; }
            set { this.sessionId = value; }
        }

        public System.DateTime TimeOut
        {
            get { return this.timeOut; }
            set { this.timeOut = value; }
        }

        public string FullName
        {
            get { return this.fullName; }
            set { this.fullName = value; }
        }

        #endregion
    }
}
