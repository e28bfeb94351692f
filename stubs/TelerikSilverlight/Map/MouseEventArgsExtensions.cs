// Stand-in for Telerik RadControls for Silverlight: the mouse position relative to a RadMap (the stand-in RadMap is not
// an element, as Mono has no PresentationFramework; it fills its page, so the position is taken in its window).
using System.Windows;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public static class MouseEventArgsExtensions
    {
        public static Point GetPosition(this MouseEventArgs e, RadMap map)
        {
            return e.GetPosition(null);
        }
    }
}
