using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Statistics Group functions.
    /// </summary>
    [Flags]
    public enum StatGroup
    {
        /// <summary>
        /// Sets the None.
        /// </summary>
        None = 0,
        /// <summary>
        /// Sets the CSR.
        /// </summary>
        CSR = 1,
        /// <summary>
        /// Sets the Hunt Group.
        /// </summary>
        HuntGroup = 2,
        /// <summary>
        /// Sets the Call Category.
        /// </summary>
        CallCategory = 4,
        /// <summary>
        /// Sets the Trunk.
        /// </summary>
        Trunk = 8,
        /// <summary>
        /// Sets the Trunk-Channel.
        /// </summary>
        TrunkChannel = 16,
        /// <summary>
        /// Sets the View.
        /// </summary>
        View = 32,
        /// <summary>
        /// Sets the System.
        /// </summary>
        System = 64
    };
}
