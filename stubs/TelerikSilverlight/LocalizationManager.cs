// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.LocalizationManager (the controls'
// string lookup; the application overrides GetStringOverride, and Manager holds the one in use).
namespace Telerik.Windows.Controls
{
    public class LocalizationManager
    {
        private static LocalizationManager s_manager = new LocalizationManager();

        public static LocalizationManager Manager
        {
            get { return s_manager; }
            set { s_manager = value ?? new LocalizationManager(); }
        }

        /// <summary>The text of key; the controls' own texts are not shipped, so the key itself.</summary>
        public virtual string GetStringOverride(string key)
        {
            return key;
        }

        public static string GetString(string key)
        {
            return s_manager.GetStringOverride(key);
        }
    }
}
