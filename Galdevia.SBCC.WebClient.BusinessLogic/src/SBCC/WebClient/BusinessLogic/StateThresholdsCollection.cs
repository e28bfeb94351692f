using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class contain state thresholds
    /// </summary>
    public class StateThresholdsCollection : List<ViewSettingsStateThreshold>
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="thresholds"></param>
        public StateThresholdsCollection(IEnumerable<ViewSettingsStateThreshold> thresholds)
        {
            // Thresholds are added by reference; changes to an item show in both lists.
            this.AddRange(thresholds);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public StateThresholdsCollection() : base() { }

        /// <summary>
        /// Find a state threshold
        /// </summary>
        /// <param name="stateId"></param>
        /// <returns></returns>
        public ViewSettingsStateThreshold Find(int stateId)
        {
            // Returns the first threshold for the state, or null; later duplicates for the same
            // StateId are never returned.
            return this.Find(delegate(ViewSettingsStateThreshold current)
            {
                return current.StateId == stateId;
            });
        }
    }
}
