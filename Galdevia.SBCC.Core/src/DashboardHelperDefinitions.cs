namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines constants and static definitions used by the dashboard helper.
    /// </summary>
    public class DashboardHelperDefinitions
    {
        /// <summary>
        /// These are static fields, not const, so any code can reassign them at run time.
        /// </summary>
        public static string HTTPBindingAddressSettingName = @"HTTPBindingAddress";
        public static string HTTPBindingPortNumberSettingName = @"HTTPBindingPortNumber";
    }
}
