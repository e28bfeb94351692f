// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadMap
// (the map control; a plain WPF control holding the members the call-mapping code sets and reads).
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadMap : Control
    {
    }
}
