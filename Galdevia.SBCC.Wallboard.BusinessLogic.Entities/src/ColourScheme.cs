/*
 * Pairs a foreground and a background colour that statistic cells and message bars carry as their
 * scheme.
 */
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class ColourScheme
    {
        public Color ForegroundColor { get; set; }
        public Color BackgroundColor { get; set; }
    }
}
