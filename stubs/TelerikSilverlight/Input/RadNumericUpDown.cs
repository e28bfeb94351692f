// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadNumericUpDown (the spin box of
// Telerik.Windows.Controls.Input). Plain: the value is kept inside Minimum..Maximum and ValueChanged is raised.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Value is clamped into Minimum..Maximum, which is 0..100 by default, so 150 becomes 100.
    /// ValueChanged fires only when the stored value changes, and null is stored without clamping.
    /// </summary>
    public enum ValueFormat
    {
        Numeric,
        Currency,
        Percentage
    }

    public class RadRangeBaseValueChangedEventArgs : RoutedEventArgs
    {
        public RadRangeBaseValueChangedEventArgs(double? oldValue, double? newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public double? OldValue { get; private set; }
        public double? NewValue { get; private set; }
    }

    public class RadNumericUpDown : Control
    {
        private double? m_value;

        public RadNumericUpDown()
        {
            Maximum = 100;
        }

        public string CustomUnit { get; set; }
        public bool IsEditable { get; set; }
        public bool IsInteger { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }
        public ValueFormat ValueFormat { get; set; }

        public double? Value
        {
            get { return m_value; }
            set
            {
                double? old = m_value;
                m_value = value.HasValue ? Math.Max(Minimum, Math.Min(Maximum, value.Value)) : value;
                EventHandler<RadRangeBaseValueChangedEventArgs> handler = ValueChanged;
                if (handler != null && old != m_value)
                {
                    handler(this, new RadRangeBaseValueChangedEventArgs(old, m_value));
                }
            }
        }

        public event EventHandler<RadRangeBaseValueChangedEventArgs> ValueChanged;
    }
}
