// Stand-in for the Silverlight Toolkit (System.Windows.Controls.Input.Toolkit): TimePicker, its list and range popups
// and RoutedPropertyChangingEventArgs. Plain: a value that listeners may refuse before it changes; nothing is drawn.
using System;
using System.Globalization;

namespace System.Windows.Controls
{
    public class RoutedPropertyChangingEventArgs<T> : RoutedEventArgs
    {
        public RoutedPropertyChangingEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; private set; }
        public T NewValue { get; private set; }
        public bool Cancel { get; set; }
    }

    public delegate void RoutedPropertyChangingEventHandler<T>(object sender, RoutedPropertyChangingEventArgs<T> e);

    /// <summary>A time value that raises ValueChanging (which may cancel the change) and ValueChanged.</summary>
    public class TimeInput : Control
    {
        private DateTime? m_value;

        /// <summary>
        /// Value is a plain property here, not the dependency property the Toolkit declares, so it
        /// cannot be the target of a binding or animation.
        /// </summary>
        public DateTime? Value
        {
            get { return m_value; }
            set
            {
                if (m_value == value)
                {
                    return;
                }
                RoutedPropertyChangingEventArgs<DateTime?> changing = new RoutedPropertyChangingEventArgs<DateTime?>(m_value, value);
                RoutedPropertyChangingEventHandler<DateTime?> handler = ValueChanging;
                if (handler != null)
                {
                    handler(this, changing);
                }
                if (changing.Cancel)
                {
                    return;
                }
                DateTime? old = m_value;
                m_value = value;
                RoutedPropertyChangedEventHandler<DateTime?> changed = ValueChanged;
                if (changed != null)
                {
                    changed(this, new RoutedPropertyChangedEventArgs<DateTime?>(old, value));
                }
            }
        }

        public CultureInfo Culture { get; set; }

        public event RoutedPropertyChangingEventHandler<DateTime?> ValueChanging;
        public event RoutedPropertyChangedEventHandler<DateTime?> ValueChanged;
    }

    /// <summary>How a time picker shows its time (a DateTime format string).</summary>
    public class CustomTimeFormat
    {
        public CustomTimeFormat(string format)
        {
            Format = format;
        }

        public string Format { get; private set; }
    }

    public class TimePicker : TimeInput
    {
        public TimePicker()
        {
            PopupMinutesInterval = 30;
            PopupSecondsInterval = 0;
        }

        public int PopupMinutesInterval { get; set; }
        public int PopupSecondsInterval { get; set; }
        public DateTime? Minimum { get; set; }
        public DateTime? Maximum { get; set; }
        public CustomTimeFormat Format { get; set; }
    }

    public class ListTimePickerPopup : TimeInput
    {
    }

    public class RangeTimePickerPopup : TimeInput
    {
    }
}
