// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadMap (the map control).
// A plain class, not a WPF control: Mono has no PresentationFramework, and the map's data types
// (LocationRect.MapControl) must load without it.
namespace Telerik.Windows.Controls
{
    public class RadMap
    {
    }
}
