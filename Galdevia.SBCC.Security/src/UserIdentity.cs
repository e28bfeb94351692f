/*
 * Identity holding a user name and password for the outgoing username token. Name and UserName
 * return the same field. IsAuthenticated is only set to false, in the constructor, and has a
 * private setter, so it always reports false.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace Galdevia.SBCC.Security
{
    public class UserIdentity : IIdentity
    {
        private const String AuthenticationTypeName = "UsernamePassword";

        private readonly String userName;
        private readonly String password;

        public IList<String> Roles { get; private set; }

        public UserIdentity(String userName, String password)
        {
            this.userName = userName;
            this.password = password;
            this.IsAuthenticated = false;
            // Starts with an empty role list. Roles returns the list itself, so callers can add
            // roles even though the property cannot be reassigned.
            this.Roles = new List<String>();
        }

        public String AuthenticationType
        {
            get { return AuthenticationTypeName; }
        }
        
        public Boolean IsAuthenticated { get; private set; }

        public String Name
        {
            get { return this.userName; }
        }

        public String UserName
        {
            get { return this.userName; }
        }

        public String Password
        {
            get { return this.password; }
        }
    }
}
