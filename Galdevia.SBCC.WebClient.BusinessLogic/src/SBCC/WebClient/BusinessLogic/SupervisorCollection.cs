using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class designed to support In-Place Deep Cloning on List Type
    /// </summary>
    public class SupervisorCollection : List<Supervisor>, ICloneable
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="parameters"></param>
        public SupervisorCollection(IEnumerable<Supervisor> parameters)
        {
            // Items are added by reference, so the collection shares the same Supervisor objects
            // as the source; a null source throws ArgumentNullException.
            this.AddRange(parameters);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public SupervisorCollection() : base() { }

        /// <summary>
        /// Find a supervisor
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public Supervisor Find(string username)
        {
            // Returns the first match in list order, or null when no username matches.
            return this.Find(delegate(Supervisor current)
            {
                // Compares case-insensitively by lowering both sides; a null Username on any item
                // or a null username argument throws NullReferenceException.
                return current.Username.ToLower() == (username.ToLower());
            });
        }

        /// <summary>
        /// Sorts the supervisors by username
        /// </summary>
        public void Sort()
        {
            // Uses natural ordering, so a numeric run is meant to sort by value rather than
            // character by character.
            NaturalSortComparer comparer = new NaturalSortComparer();
            // List.Sort is not stable, so supervisors with equal usernames may change their
            // relative order.
            this.Sort(delegate(Supervisor one, Supervisor two) { return comparer.Compare(one.Username, two.Username); });
        }

        /// <summary>
        /// Allow for Cloning of a List
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Each item goes through a serializer round trip, so the copy shares no objects with
            // this list.
            SupervisorCollection deepClone = new SupervisorCollection();
            Supervisor tmp;
            // for each item in the list
            foreach (Supervisor item in this)
            {
                // clone the individual Supervisor item
                tmp = ObjectContractSerializer<Supervisor>.DeepClone(item);
                // Ensure the Supervisor item cloned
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
            // Return fully initialized SupervisorCollection Clone
            return deepClone;
        }

        /// <summary>
        /// Enable Natural Casting when Deep Clone of a SupervisorCollection is Needed
        /// </summary>
        /// <returns>SupervisorCollection</returns>
        public SupervisorCollection DeepClone()
        {
            // The cast cannot fail because Clone always builds a SupervisorCollection.
            return (SupervisorCollection)this.Clone();
        }
    }
}
