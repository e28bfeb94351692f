/*
 * Holds a start and an end color as a plain pair, with no checks between them.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Windows.Media;

    public class ColorRange
    {
        public Color StartColor
        {
            get;
            set;
        }

        public Color EndColor
        {
            get;
            set;
        }

        /// <summary>
        /// Sets nothing, so both colors keep their default values until assigned.
        /// </summary>
        public ColorRange()
        {
        }
    }
}
