// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Controls.RadDatePicker and the controls'
// SelectionChangedEventArgs (Telerik.Windows.Controls.Input). Plain: the selected date raises SelectionChanged with the
// added and removed dates; nothing is drawn.
using System;
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Setting SelectedDate to a different value raises SelectionChanged with the old date in
    /// RemovedItems and the new one in AddedItems. A null side gives an empty list, and an equal
    /// value raises nothing.
    /// </summary>
    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        public SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList AddedItems { get; private set; }
        public IList RemovedItems { get; private set; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class RadDatePicker : Control
    {
        private DateTime? m_selectedDate;

        public CultureInfo Culture { get; set; }

        public DateTime? SelectedDate
        {
            get { return m_selectedDate; }
            set
            {
                if (m_selectedDate == value)
                {
                    return;
                }
                ArrayList removed = new ArrayList();
                ArrayList added = new ArrayList();
                if (m_selectedDate.HasValue)
                {
                    removed.Add(m_selectedDate.Value);
                }
                if (value.HasValue)
                {
                    added.Add(value.Value);
                }
                m_selectedDate = value;
                SelectionChangedEventHandler handler = SelectionChanged;
                if (handler != null)
                {
                    handler(this, new SelectionChangedEventArgs(removed, added));
                }
            }
        }

        public event SelectionChangedEventHandler SelectionChanged;
    }
}
