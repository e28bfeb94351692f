/*
 * Role values are distinct powers of two, so several roles combine into one bit mask, e.g.
 * supervisor plus wallboard gives 10.
 */
using System.Security.Principal;

using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Management;

namespace LicenceTest
{
    /* It is usual for the role to use a bit map - example
     * 
     * agent = 1,
     * supervisor = 2,
     * adminstrator = 4,
     * wallboard = 8
     * 
     */


    public enum roles
    {
        agent = 1,
        supervisor = 2,
        administrator = 4,
        wallboard = 8
    };
}
