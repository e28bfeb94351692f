/*
 * Stores a movable entity's manually set position, size and ZIndex value.
 */
using System.Windows;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class EntityManualLayout
    {
        public Point Point { get; set; }

        public Size Size { get; set; }

        public int ZIndex { get; set; }
    }
}
