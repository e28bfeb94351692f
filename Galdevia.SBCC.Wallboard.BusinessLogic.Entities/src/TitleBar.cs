/*
 * Adds a caption and a foreground colour to the title bar's font settings.
 */
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class TitleBar : FontStyle
    {
        public string Caption { get; set; }
        public Color ForegroundColor { get; set; }
    }
}
