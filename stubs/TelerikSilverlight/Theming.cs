// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.Theme, ThemeManager and StyleManager (the
// application-wide theme of the controls). Plain: a theme is its name; no theme resources are here, so nothing changes
// how the stand-in controls look.
namespace Telerik.Windows.Controls
{
    public class Theme
    {
        public Theme(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public static class ThemeManager
    {
        /// <summary>The theme of the given name (null for none).</summary>
        public static Theme FromName(string name)
        {
            return string.IsNullOrEmpty(name) ? null : new Theme(name);
        }
    }

    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }
}
