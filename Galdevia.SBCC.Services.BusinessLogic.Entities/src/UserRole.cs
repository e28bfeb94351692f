using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage User Role functions.
    /// </summary>
    [Flags]
    public enum UserRole
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,
        /// <summary>
        /// CSR-Customer Service Representative.
        /// </summary>
        CSR = 1,
        /// <summary>
        /// Supervisor.
        /// </summary>
        Supervisor = 2,
        /// <summary>
        /// SuperAdmin. - Call Centre Administrator.
        /// </summary>
        SuperAdmin = 4,
        /// <summary>
        /// Wallboard.
        /// </summary>
        Wallboard = 8
    };

}
