/*
 * Describes a message bar: font from FontStyle, plus speed, direction, maximum size, a highlight
 * flag and a colour scheme.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class MessageBarCell : FontStyle
    {
        public int Speed { get; set; }
        public MessageBarDirection Direction { get; set; }
        public int MaximumSize { get; set; }
        public bool Highlighted { get; set; }
        public ColourScheme ColourScheme { get; set; }
    }
}
