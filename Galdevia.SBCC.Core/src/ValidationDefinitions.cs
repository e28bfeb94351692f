namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines constants and static definitions used by input validation functionality.
    /// </summary>
    public static class ValidationDefinitions
    {
        /// <summary>
        /// The setting name used to store the regular expression used to validate email addresses.
        /// </summary>
        public static string EmailValidationRegularExpressionSettingName = @"EmailValidationRegularExpression";

        /// <summary>
        /// The setting name used to store the regular expression used to validate ip addresses.
        /// </summary>
        public static string IPAddressValidationRegularExpressionSettingName = @"IPAddressValidationRegularExpression";
    }
}
