/*
 * Pairs a start colour with an end colour, used for the wallboard's background range.
 */
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class ColorRange
    {
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
    }
}
