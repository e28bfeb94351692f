/*
 * Holds only the footer bar's background colour for the wallboard definition.
 */
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class FooterBar
    {
        public Color BackgroundColor { get; set; }        
    }
}
