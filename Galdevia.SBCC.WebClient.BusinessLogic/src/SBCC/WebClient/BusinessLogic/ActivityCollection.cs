/*
 * Holds activities keyed by ActivityId, built from a sequence or empty, with a lookup that returns
 * null when an id is absent, a copy of the values sorted by name and a deep copy made by
 * serializing each activity. The collection is itself a Dictionary, so all of its members are open
 * to callers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Windows;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
   // contains a dictionary of activities and enumerating them...

    public class ActivityCollection : Dictionary<Int32, Activity>, ICloneable
    {
        public ActivityCollection(IEnumerable<Activity> parameters)
        {
            // Iterating a null sequence throws. When two activities share an ActivityId, the first
            // one seen is kept and later ones are skipped.
            foreach (Activity param in parameters)
            {
                if (!ContainsKey(param.ActivityId))
                {
                    Add(param.ActivityId, param);
                }
            }    
        }

        public ActivityCollection()
        {
        }

        /// <summary>
        /// Returns null instead of throwing KeyNotFoundException when the id is absent.
        /// </summary>
        public Activity Find(Int32 id)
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

        public List<Activity> GetSorted(SortDirection direction)
        {
            List<Activity> list = new List<Activity>(Values);

            // Swapping the two arguments reverses the comparison, so names "A" and "B" come out A,
            // B ascending and B, A descending.
            list.Sort(delegate(Activity one, Activity two)
            {
                if (SortDirection.Descending == direction)
                {
                    Activity temp = one;
                    one = two;
                    two = temp;
                }

                return string.Compare(one.ActivityName, two.ActivityName);
            });

            return list;
        }

        #region ICloneable Members

        public object Clone()
        {
            ActivityCollection collection = new ActivityCollection();

            foreach (Activity value in Values)
            {
                // Each value is copied through serialization, so edits to the copy do not reach
                // this collection; a null copy aborts the whole clone with an exception.
                Activity clone = Core.ObjectContractSerializer<Activity>.DeepClone(value);

                if (clone != null)
                {
                    collection.Add(clone.ActivityId, clone);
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
        public ActivityCollection DeepClone()
        {
            return (ActivityCollection)this.Clone();
        }
        #endregion
    }
}
