using System.Windows;
using Telerik.Windows.Controls;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Builds whole-number spin boxes shown with a unit label (as the call-mapping application's NumericControl);
    /// values stay inside min and max.
    /// </summary>
    public static class NumericControl
    {
        public static RadNumericUpDown Create(string name, int width, int height, string units, int min, int max)
        {
            RadNumericUpDown box = new RadNumericUpDown();
            box.Name = name;
            box.Width = width;
            box.Height = height;
            box.HorizontalAlignment = HorizontalAlignment.Left;
            box.CustomUnit = units;
            box.IsEditable = false;
            box.Minimum = min;
            box.Maximum = max;
            box.ValueFormat = ValueFormat.Numeric;
            box.IsInteger = true;
            return box;
        }
    }
}
