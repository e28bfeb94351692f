using System.Windows;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Used for manual layout
    /// </summary>
    public class EntityManualLayout
    {
        /// <summary>
        /// Gets or sets the point.
        /// </summary>
        /// <value>The point.</value>
        public Point Point { get; set; }
        /// <summary>
        /// Size of the entity when it is placed freely instead of snapping to a grid row and
        /// column.
        /// </summary>
        public Size Size { get; set; }
        /// <summary>
        /// Stacking order among freely positioned entities.
        /// </summary>
        public int ZIndex { get; set; }
    }
}
