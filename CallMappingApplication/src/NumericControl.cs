/*
 * Creates a left-aligned Telerik numeric up/down box for whole numbers between min and max, shows
 * the given unit label, and returns it for the caller to place in a layout.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;


namespace CallMappingApplication
{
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
            // Typed entry into the box is turned off.
            box.IsEditable = false;
            box.Minimum = min;
            box.Maximum = max;
            box.ValueFormat = Telerik.Windows.Controls.ValueFormat.Numeric;
            box.IsInteger = true;

            return box;
        }
    }
}
