using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    public static class UserRoleHelper
    {
        /// <summary>
        /// Converts a UserRole enum value to a list of the names of all the roles that are set
        /// so they can then be displayed as wanted.
        /// </summary>
        /// <param name="userroles">UserRole enum object</param>
        public static List<string> ToStringArray(UserRole userroles)
        {
            List<string> roles = new List<string>();

            // Names come back in the enum's value order. None is skipped by its name, not by its
            // value.
            foreach (string roleName in Enum.GetNames(typeof(UserRole)))
            {
                //ignore the None role item
                if (roleName.ToLower() != "none")
                {
                    UserRole currentValue = (UserRole)Enum.Parse(typeof(UserRole), roleName);
                    // A role counts only when all its bits are set in userroles. A combined enum
                    // member is therefore listed as well whenever all of its bits are present.
                    if (currentValue == (userroles & currentValue))
                        roles.Add(roleName);
                }

            }

            return roles;
        }
    }
}
