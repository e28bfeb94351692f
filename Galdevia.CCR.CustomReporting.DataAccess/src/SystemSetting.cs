namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// This class holds a system setting.
    /// </summary>
    public sealed class SystemSetting
    {
        #region Private Fields

        /// <summary>
        /// Both fields start as null until they are assigned.
        /// </summary>
        private string settingName;
        private string settingValue;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the setting.
        /// </summary>
        /// <value>The name of the setting.</value>
        public string SettingName
        {
            // This is a plain accessor with no validation. Empty or null names are stored exactly
            // as they are given.
            get
            {
                return settingName;
            }

            set
            {
                settingName = value;
            }
        }

        /// <summary>
        /// Gets or sets the setting value.
        /// </summary>
        /// <value>The setting value.</value>
        public string SettingValue
        {
            get
            {
                return settingValue;
            }

            set
            {
                settingValue = value;
            }
        }

        #endregion
    }
}
