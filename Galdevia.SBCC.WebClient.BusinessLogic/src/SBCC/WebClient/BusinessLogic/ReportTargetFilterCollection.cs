using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.Core;
using System;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class designed to support customized Find methods on List Type
    /// </summary>
    public class ReportTargetFilterCollection : List<ReportTargetFilter>
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="targetFilterValues"></param>
        public ReportTargetFilterCollection(IEnumerable<ReportTargetFilter> targetFilterValues)
        {
            // Filters are added by reference from the source sequence.
            this.AddRange(targetFilterValues);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public ReportTargetFilterCollection() : base() { }

        /// <summary>
        /// Find a list of target filters for a given target
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public List<ReportTargetFilter> Find(ReportTargets target)
        {
            // Returns a new list, which is empty rather than null when no filter matches the
            // target.
            return this.FindAll(delegate(ReportTargetFilter current)
            {
                return current.Target == target;
            });
        }

        /// <summary>
        /// Find a specific target filter
        /// </summary>
        /// <param name="target"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public ReportTargetFilter Find(ReportTargets target, ReportFilters filter)
        {
            // Matches on both Target and Filter; only the first such entry is returned, or null.
            return this.Find(delegate(ReportTargetFilter current)
            {
                return current.Target == target && current.Filter == filter;
            });
        }

        /// <summary>
        /// Determines whether an filter is in the list
        /// </summary>
        /// <param name="agent"></param>
        /// <returns></returns>
        public bool Contains(ReportTargetFilter agent)
        {
            // A null argument counts as absent rather than throwing.
            if (agent == null)
            {
                return false;
            }
            // Membership is by Target and Filter values, not by reference, so a different object
            // with the same pair counts as present.
            return !(null == this.Find(agent.Target, agent.Filter));
        }

        /// <summary>
        /// Allow for Cloning of a List
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This class does not declare ICloneable, so Clone and DeepClone are reachable only
            // through the concrete type.
            ReportTargetFilterCollection deepClone = new ReportTargetFilterCollection();
            ReportTargetFilter tmp;
            // for each item in the list
            foreach (ReportTargetFilter item in this)
            {
                // clone the individual ReportTargetFilter item
                tmp = ObjectContractSerializer<ReportTargetFilter>.DeepClone(item);
                // Ensure the ReportTargetFilter item cloned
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
            // Return fully initialized ReportTargetFilterCollection Clone
            return deepClone;
        }

        /// <summary>
        /// Enable Natural Casting when Deep Clone of a ReportTargetFilterCollection is Needed
        /// </summary>
        /// <returns>ReportTargetFilterCollection</returns>
        public ReportTargetFilterCollection DeepClone()
        {
            // The cast matches the type that Clone creates.
            return (ReportTargetFilterCollection)this.Clone();
        }
    }
}
