/*
 * Root of the user hierarchy, holding login credentials and a login expiry time; UserBase, CSR,
 * Supervisor and GenericUser all inherit it.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class LoginBase
    {
        #region Private variables
        
        private string username;
        private string password;

        /// <summary>
        /// NonSerialized keeps this field out of binary serialization, and XmlIgnore on the
        /// property keeps it out of XML. After either round trip SecurePassword is null, while the
        /// plain Password string is still carried.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]   
        private System.Security.SecureString securePassword;

        private DateTime loginTTL;

        #endregion

        #region Public properties

        public string Username
        {
            get { return this.username; }
            set { this.username = value; }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; }
        }

        [XmlIgnore()]
        public System.Security.SecureString SecurePassword
        {
            get { return this.securePassword; }
            set { this.securePassword = value; }
        }

        public System.DateTime LoginTTL
        {
            get { return this.loginTTL; }
            set { this.loginTTL = value; }
        }

        #endregion
    }
}
