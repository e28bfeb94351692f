/*
 * Pairs a state id with a threshold value for that state, and ViewSettings keeps lists of these
 * for agent states and queue states. Both values are ints that default to 0, and nothing checks
 * that the id matches a real state.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Supervisor view state threshold object
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ViewSettingsStateThreshold
    {
        #region Properties
        private int stateId;
        public int StateId
        {
            get { return stateId; }
            set { stateId = value; }
        }

        private int stateThreshold;
        public int StateThreshold
        {
            get { return stateThreshold; }
            set { stateThreshold = value; }
        }
        #endregion
    }
}
