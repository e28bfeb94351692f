/*
 * Serializable set of a supervisor's views keyed by view id, together with the supervisor's id,
 * name and full name. AddView creates the dictionary on first use and adds a SupervisorViewItem
 * only when the id is new, so a repeated id keeps the first name and alarm flag. The Views getter
 * never creates the dictionary, so it returns null until AddView runs or a caller assigns one.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class SupervisorViews
    {
        [DataMember]
        Dictionary<int, SupervisorViewItem> views;

        public Dictionary<int, SupervisorViewItem> Views
        {
            get { return views; }
            set { views = value; }
        }


        [DataMember]
        int supervisorId;

        public int SupervisorId
        {
            get { return supervisorId; }
            set { supervisorId = value; }
        }
       
        [DataMember]
        string supervisorName;

        public string SupervisorName
        {
            get { return supervisorName; }
            set { supervisorName = value; }
        }
      
        [DataMember]
        string supervisorFullName;

        public string SupervisorFullName
        {
            get { return supervisorFullName; }
            set { supervisorFullName = value; }
        }

        public void AddView(int viewId, string name, bool alarmEnabled)
        {                        
            // This check also covers a deserialized instance whose message had no views, since
            // deserialization runs no constructor.
            if(views == null)
            {
                views = new Dictionary<int, SupervisorViewItem>();
            }
            // Dictionary.Add would throw on a duplicate key; checking first turns a repeat into a
            // silent no-op.
            if (!views.ContainsKey(viewId))
            {
                SupervisorViewItem item = new SupervisorViewItem();
                item.ViewId = viewId;
                item.ViewName = name;
                item.AlarmEnabled = alarmEnabled;
                views.Add(viewId, item);
            }
        }
    }



    /// <summary>
    /// One view entry as AddView builds it: id, display name and whether alarms are on for it.
    /// </summary>
    [DataContract]
    public class SupervisorViewItem
    {

        [DataMember]
        int viewId;
        public int ViewId
        {
            get { return viewId; }
            set { viewId = value; }
        }

        [DataMember]
        string viewName;
        public string ViewName
        {
            get { return viewName; }
            set { viewName = value; }
        }

        [DataMember]
        bool alarmEnabled;
        public bool AlarmEnabled
        {
            get { return alarmEnabled; }
            set { alarmEnabled = value; }
        }
    }
}
