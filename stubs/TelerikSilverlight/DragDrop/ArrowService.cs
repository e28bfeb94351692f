// Stand-in for Telerik RadControls for Silverlight's drag arrow service (an arrow drawn from the drag source to the
// pointer while dragging). Plain: it keeps its settings and the element it serves; no arrow is drawn.
using System.Windows;

namespace Telerik.Windows.Controls
{
    public static class ArrowService
    {
        public static bool DisplayDragArrow { get; set; }
        public static double ArrowVisibilityMinimumThreshold { get; set; }
        public static UIElement Root { get; private set; }

        public static void Initialize(UIElement root)
        {
            Root = root;
        }

        public static void Terminate()
        {
            Root = null;
            DisplayDragArrow = false;
        }
    }
}
