/*
 * Holds hunt group states keyed by StateId, filled from a sequence or empty. It offers a lookup
 * that returns null when an id is absent, a list sorted by StateName in either direction and a
 * deep copy made through the serializer, in the same way as ActivityCollection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Windows;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class HuntGroupStateCollection : Dictionary<Int32, HuntGroupState>, ICloneable
    {
        public HuntGroupStateCollection(IEnumerable<HuntGroupState> parameters)
        {
            foreach (HuntGroupState param in parameters)
            {
                // A StateId seen again is ignored, so the first state with that id wins.
                if (!ContainsKey(param.StateId))
                {
                    Add(param.StateId, param);
                }
            }
        }

        public HuntGroupStateCollection()
        {
        }

        public HuntGroupState Find(Int32 id)
        {
            if (ContainsKey(id))
            {
                return this[id];
            }
            else
            {
                return null;
            }
        }

        public List<HuntGroupState> GetSorted(SortDirection direction)
        {
            List<HuntGroupState> list = new List<HuntGroupState>(Values);

            // Exchanging the arguments when Descending is requested inverts string.Compare, so one
            // comparison serves both directions; null names sort before non-null ones.
            list.Sort(delegate(HuntGroupState one, HuntGroupState two)
            {
                if (SortDirection.Descending == direction)
                {
                    HuntGroupState temp = one;
                    one = two;
                    two = temp;
                }

                return string.Compare(one.StateName, two.StateName);
            });

            return list;
        }

        #region ICloneable Members

        public object Clone()
        {
            HuntGroupStateCollection collection = new HuntGroupStateCollection();

            foreach (HuntGroupState value in Values)
            {
                // A null copy from the serializer raises ApplicationException, so a partly filled
                // copy is never returned.
                HuntGroupState clone = Core.ObjectContractSerializer<HuntGroupState>.DeepClone(value);

                if (clone != null)
                {
                    collection.Add(clone.StateId, clone);
                }
                else
                {
                    throw new ApplicationException("Unable to deep clone");
                }
            }

            return collection;
        }

        #endregion

        #region Helpers
        /// <summary>
        /// A typed wrapper over Clone that saves callers the cast from object.
        /// </summary>
        public HuntGroupStateCollection DeepClone()
        {
            return (HuntGroupStateCollection)this.Clone();
        }
        #endregion
    }
}
