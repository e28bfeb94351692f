using System.Configuration;

namespace Galdevia.Sbcc.DataAnalyser.Properties
{
    /// <summary>
    /// The DataAnalyser's application settings (exe.config, applicationSettings section).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return defaultInstance; } }

        /// <summary>Runs the whole process on the first processor.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool SingleProcessor { get { return (bool)this["SingleProcessor"]; } }
    }
}
