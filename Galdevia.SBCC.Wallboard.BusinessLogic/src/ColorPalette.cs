/*
 * Builds a new collection of 20 colours on each call, mixing explicit ARGB values with named
 * Colors entries. Callers may add, remove or reorder entries without affecting other callers, and
 * an entry's position is fixed by the order of the Add calls.
 */
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class ColorPalette
    {
        public static Collection<Color> GetAdditionalStandardColours()
        {
            Collection<Color> colorList = new Collection<Color>();

            // The arguments are alpha, red, green and blue; an alpha of 255 makes every explicit
            // colour fully opaque, like the named Colors entries.
            colorList.Add(Color.FromArgb(255, 192, 0, 0));
            colorList.Add(Color.FromArgb(255, 128, 0, 0));
            colorList.Add(Color.FromArgb(255, 224, 0, 0));

            colorList.Add(Colors.Brown);
            
            colorList.Add(Color.FromArgb(255, 255, 192, 0));
            colorList.Add(Colors.Orange);
            colorList.Add(Color.FromArgb(255, 224, 224, 0));
            colorList.Add(Color.FromArgb(255, 128, 128, 0));
            
            colorList.Add(Color.FromArgb(255, 146, 208, 80));
            colorList.Add(Colors.Green);
            colorList.Add(Color.FromArgb(255, 0, 176, 80));
            colorList.Add(Color.FromArgb(255, 0, 255, 0));
            
            colorList.Add(Color.FromArgb(255, 0, 176, 240));
            colorList.Add(Color.FromArgb(255, 0, 0, 128));
            colorList.Add(Color.FromArgb(255, 0, 112, 192));
            colorList.Add(Colors.Blue);
            colorList.Add(Color.FromArgb(255, 0, 32, 96));

            colorList.Add(Color.FromArgb(255, 128, 0, 128));
            colorList.Add(Color.FromArgb(255, 112, 48, 160));
            colorList.Add(Colors.Magenta);

            return colorList;
        }
    }
}
