using System.Windows;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Background
    /// </summary>
    public class Background : LogoImage
    {
        /// <summary>
        /// Gets or sets the opacity.
        /// </summary>
        /// <value>The opacity.</value>
        public double Opacity { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Background"/> is tiled.
        /// </summary>
        /// <value><c>true</c> if tiled; otherwise, <c>false</c>.</value>
        public bool Tiled { get; set; }

        /// <summary>
        /// Gets or sets the size of the tile.
        /// </summary>
        /// <value>The size of the tile.</value>
        public Size TileSize { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Background"/> class.
        /// </summary>
        public Background()
        {
        }
    }
}
