/*
 * Describes an image by URL and name, whether to resize it, and which WPF Stretch mode applies.
 */
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class LogoImage
    {
        public string ImageURL { get; set; }
        public string ImageName { get; set; }
        public bool Resize { get; set; }
        public Stretch StretchMode { get; set; }
    }
}
