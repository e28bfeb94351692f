/*
 * Holds the threshold settings of one supervisor view: the ASA, lost-call and talk-time limits,
 * plus per-state thresholds for agents and for queues kept as lists of ViewSettingsStateThreshold.
 * Each new SupervisorView creates one of these. No checks are made, so nothing keeps MinTalkTime
 * at or below MaxTalkTime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Supervisor view settings object
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ViewSettings
    {
        #region Properties
        private int viewId;
        public int ViewId
        {
            get { return viewId; }
            set { viewId = value; }
        }

        /// <summary>
        /// All four limits are ints that default to 0, and this class does not fix their units.
        /// </summary>
        private int asaThreshold;
        public int ASAThreshold
        {
            get { return asaThreshold; }
            set { asaThreshold = value; }
        }

        private int lostCallThreshold;
        public int LostCallThreshold
        {
            get { return lostCallThreshold; }
            set { lostCallThreshold = value; }
        }

        private int minTalkTime;
        public int MinTalkTime
        {
            get { return minTalkTime; }
            set { minTalkTime = value; }
        }

        private int maxTalkTime;
        public int MaxTalkTime
        {
            get { return maxTalkTime; }
            set { maxTalkTime = value; }
        }

        /// <summary>
        /// Both state threshold lists are null until assigned, even on the instance a
        /// SupervisorView creates, so readers must test for null. Duplicate StateId entries are not
        /// prevented.
        /// </summary>
        private List<ViewSettingsStateThreshold> agentStateThresholds;
        public List<ViewSettingsStateThreshold> AgentStateThresholds
        {
            get { return agentStateThresholds; }
            set { agentStateThresholds = value; }
        }
        private List<ViewSettingsStateThreshold> queueStateThresholds;
        public List<ViewSettingsStateThreshold> QueueStateThresholds
        {
            get { return queueStateThresholds; }
            set { queueStateThresholds = value; }
        }

        #endregion
    }
}
