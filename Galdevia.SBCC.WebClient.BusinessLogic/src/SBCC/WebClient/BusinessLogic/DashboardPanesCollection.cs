using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class designed to support customized Find methods on List Type
    /// </summary>
    public class DashboardPanesCollection : List<DashboardPane>, ICloneable
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="panes"></param>
        public DashboardPanesCollection(IEnumerable<DashboardPane> panes)
        {
            // Panes are added by reference from the source sequence.
            this.AddRange(panes);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public DashboardPanesCollection() : base() { }

        /// <summary>
        /// Find a specific pane by its position
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public DashboardPane Find(PaneLocation location)
        {
            // Assumes one pane per location; only the first pane at a location is returned, or
            // null.
            return this.Find(delegate(DashboardPane current)
            {
                return current.Location == location;
            });
        }

        /// <summary>
        /// Find Index of a pane using the location
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public int FindIndex(PaneLocation location)
        {
            // Returns -1 when no pane has this location, which lets a caller decide between adding
            // a pane and replacing one.
            return this.FindIndex(delegate(DashboardPane current)
            {
                return current.Location == location;
            });
        }

        /// <summary>
        /// Allow for Cloning of a List
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A failed item clone throws, so callers never receive a partial copy.
            DashboardPanesCollection deepClone = new DashboardPanesCollection();
            DashboardPane tmp;
            // for each item in the list
            foreach (DashboardPane item in this)
            {
                // clone the individual DashboardPane item
                tmp = ObjectContractSerializer<DashboardPane>.DeepClone(item);
                // Ensure the DashboardPane item cloned
                if (tmp != null)
                {
                    // If deep clone successfull, add to list
                    deepClone.Add(tmp);
                }
                else
                {
                    // Unable to deep clone
                    throw new System.ApplicationException("Unable to deep clone");
                }
            }
            // Return fully initialized DashboardPanesCollection Clone
            return deepClone;
        }

        /// <summary>
        /// Enable Natural Casting when Deep Clone of a DashboardPanesCollection is Needed
        /// </summary>
        /// <returns>DashboardPanesCollection</returns>
        public DashboardPanesCollection DeepClone()
        {
            // The cast cannot fail because Clone constructs this type.
            return (DashboardPanesCollection)this.Clone();
        }
    }
}
