// Stand-in for Telerik RadControls for Silverlight: Telerik.Windows.Data.RadObservableCollection<T> (an
// ObservableCollection that can add many items at once).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.Windows.Data
{
    public class RadObservableCollection<T> : ObservableCollection<T>
    {
        public RadObservableCollection()
        {
        }

        public RadObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        private bool m_suspended;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        /// <summary>Holds back change notifications until ResumeNotifications (which reports one reset).</summary>
        public void SuspendNotifications()
        {
            m_suspended = true;
        }

        public void ResumeNotifications()
        {
            m_suspended = false;
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (!m_suspended)
            {
                base.OnCollectionChanged(e);
            }
        }
    }
}
