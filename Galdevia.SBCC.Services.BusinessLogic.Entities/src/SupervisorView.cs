/*
 * Describes one supervisor view: the supervisor it belongs to, its display name, alarm and total
 * flags, the alarm viewer types for top and bottom, the hunt groups it covers, and a ViewSettings
 * record of thresholds. Every member is plain storage with no checks. The two public fields are
 * created empty with each new instance, so callers can add to them without a null test. The other
 * fields default to 0, false or null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Supervisor view object
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class SupervisorView
    {
        #region Properties
        /// <summary>
        /// ViewSettings also carries a ViewId, and nothing here keeps ViewSetting.ViewId equal to
        /// this value, so callers have to set both.
        /// </summary>
        private int viewId;
        public int ViewId
        {
            get { return viewId; }
            set { viewId = value; }
        }

        private int supervisorId;
        public int SupervisorId
        {
            get { return supervisorId; }
            set { supervisorId = value; }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private bool enableAlarms;
        public bool EnableAlarms
        {
            get { return enableAlarms; }
            set { enableAlarms = value; }
        }

        private bool hasSubTotal;
        public bool HasSubTotal
        {
            get { return hasSubTotal; }
            set { hasSubTotal = value; }
        }

        private bool hasTotal;
        public bool HasTotal
        {
            get { return hasTotal; }
            set { hasTotal = value; }
        }

        private AlarmViewerType topAlarmViewerType;
        public AlarmViewerType TopAlarmViewerType
        {
            get { return topAlarmViewerType; }
            set { topAlarmViewerType = value; }
        }

        private AlarmViewerType bottomAlarmViewerType;
        public AlarmViewerType BottomAlarmViewerType
        {
            get { return bottomAlarmViewerType; }
            set { bottomAlarmViewerType = value; }
        }

        private bool isDefault;
        /// <summary>
        /// All users that only have one view set to default will use that view
        /// when logging in
        /// </summary>
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// These are public fields rather than properties, and XmlSerializer still writes them out.
        /// Any caller can replace the list or the settings object, including with null.
        /// </summary>
        public List<HuntGroup> HuntGroups = new List<HuntGroup>();

        /// <summary>
        /// Starts as a new ViewSettings whose two state threshold lists are still null until
        /// assigned.
        /// </summary>
        public ViewSettings ViewSetting = new ViewSettings();

        #endregion
    }
}
