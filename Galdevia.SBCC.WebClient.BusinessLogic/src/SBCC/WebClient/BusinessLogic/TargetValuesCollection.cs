using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class designed to support In-Place Deep Cloning on List Type
    /// </summary>
    public class TargetValuesCollection : List<MultiValueParameter>, ICloneable
    {
        #region Constructor(s)

        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="targetValues"></param>
        public TargetValuesCollection(IEnumerable<MultiValueParameter> targetValues) : base()
        {
            // Items are added by reference, not cloned; use DeepClone for independent copies.
            this.AddRange(targetValues);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public TargetValuesCollection() : base() { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sorts the parameters by Target Value
        /// </summary>
        public void Sort()
        {
            // Natural ordering is used so that target values holding numbers sort by numeric
            // value.
            NaturalSortComparer comparer = new NaturalSortComparer();
            // The sort happens in place and is not stable for equal TargetValue entries.
            this.Sort(delegate(MultiValueParameter one, MultiValueParameter two) { return comparer.Compare(one.TargetValue, two.TargetValue); });
        }

        /// <summary>
        /// Allow for Cloning of a List
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A single item that fails to clone aborts the whole copy with an exception rather
            // than returning a partial list.
            TargetValuesCollection deepClone = new TargetValuesCollection();
            MultiValueParameter tmp;
            // for each item in the list
            foreach (MultiValueParameter item in this)
            {
                // clone the individual MultiValueParameter item
                tmp = ObjectContractSerializer<MultiValueParameter>.DeepClone(item);
                // Ensure the MultiValueParameter item cloned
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
            // Return fully initialized TargetValuesCollection Clone
            return deepClone;
        }

        /// <summary>
        /// Enable Natural Casting when Deep Clone of a TargetValuesCollection is Needed
        /// </summary>
        /// <returns>TargetValuesCollection</returns>
        public TargetValuesCollection DeepClone()
        {
            // The cast is safe because Clone only ever returns a TargetValuesCollection.
            return (TargetValuesCollection)this.Clone();
        }

        #endregion
    }
}
