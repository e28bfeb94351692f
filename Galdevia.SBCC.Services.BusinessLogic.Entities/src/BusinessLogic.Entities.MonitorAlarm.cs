/*
 * Sealed alarm record: an id, a creation time, a capacity percentage as a double, and archived and
 * monitored flags, each a plain property over a private field.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class MonitorAlarm
    {
        #region Private variables

        private int alarmId;
        private System.DateTime createDate;
        /// <summary>
        /// No range is enforced, so negative values, values past any maximum, and NaN are stored as
        /// given.
        /// </summary>
        private double capacityPercentage;
        private bool archived;
        private bool monitored;

        #endregion

        #region Public properties

        public int AlarmId { get { return this.alarmId; } set { this.alarmId = value; } }

        public System.DateTime CreateDate { get { return this.createDate; } set { this.createDate = value; } }

        public double CapacityPercentage { get { return this.capacityPercentage; } set { this.capacityPercentage = value; } }

        public bool Archived { get { return this.archived; } set { this.archived = value; } }

        public bool Monitored { get { return this.monitored; } set { this.monitored = value; } }

        #endregion
    }
}
