/*
 * Mutable holder shared by the binding, the factory and the channels. Both properties are optional
 * and are read on every request.
 */
using System;
using System.ServiceModel;

namespace Galdevia.SBCC.Security
{
    public class UserNameSecurityData
    {
        public UserIdentity Identity { get; set; }

        public String BrowserSessionId { get; set; }
    }
}
