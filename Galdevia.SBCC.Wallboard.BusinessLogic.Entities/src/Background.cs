/*
 * Extends the logo image settings with an opacity and optional tiling at a given tile size.
 */
using System.Windows;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class Background : LogoImage
    {
        public double Opacity { get; set; }
        public bool Tiled { get; set; }
        public Size TileSize { get; set; }
    }
}
