using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Represents a collection of TrunkGroup objects.
    /// </summary>
    public class TrunkGroupCollection : List<TrunkGroup>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the TrunkGroupCollection.
        /// </summary>
        #region TrunkGroupCollection()
        public TrunkGroupCollection(IEnumerable<TrunkGroup> trunkGroups)
        {
            // Items are added as given, so duplicates and null entries are kept; a null sequence
            // makes AddRange throw.
            AddRange(trunkGroups);
        }
        /// <summary>
        /// Creates an instance of the TrunkGroupCollection.
        /// </summary>
        public TrunkGroupCollection()
        {
        }
        #endregion
        #endregion

        #region Public Methods

        #region Find(int id)
        /// <summary>
        /// Finds a TrunkGroup object with the specified ID.
        /// </summary>
        /// <param name="id">TrunkGroup ID</param>
        /// <returns>Returns a matching TrunkGroup, returns NULL if no match found.</returns>
        public TrunkGroup Find(int id)
        {
            // Returns the first match in list order, so with duplicate ids later entries are never
            // returned.
            return Find(current => current.TrunkGroupId == id);
        }
        #endregion

        #region Contains(TrunkGroup trunkGroup)
        /// <summary>
        /// Determines whether the collection contains the specified TrunkGroup.
        /// </summary>
        /// <param name="trunkGroup">TrunkGroup to find.</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public new bool Contains(TrunkGroup trunkGroup)
        {
            if (trunkGroup == null)
            {
                return false;
            }
            // Membership is decided by TrunkGroupId alone; a null argument yields false.
            return (null != Find(trunkGroup.TrunkGroupId));
        }
        #endregion

        #region TrunkGroupCollection Find(List<int> ids)
        /// <summary>
        /// Gets the specified list of TrunkGroups
        /// </summary>
        /// <param name="ids">Trunk Group Ids to find.</param>
        /// <returns>Returns a trunk group collection of TrunkGroups.</returns>
        public TrunkGroupCollection Find(List<int> ids)
        {
            // The result keeps this list's order and shares its item objects, not copies; ids not
            // present are skipped, and a null list throws only when this collection has items.
            return new TrunkGroupCollection(FindAll(current => ids.Contains(current.TrunkGroupId)));
        }
        #endregion

        #region DeepClone

        #region Clone()
        public object Clone()
        {
            var collection = new TrunkGroupCollection();
            foreach (var trunkGroup in this)
            {
                // Each item is copied through serialization, so changes to the copy never reach
                // the original objects.
                var clonedHunt = ObjectContractSerializer<TrunkGroup>.DeepClone(trunkGroup);
                if (clonedHunt != null)
                {
                    collection.Add(clonedHunt);
                }
                else
                {
                    // One failed item aborts the whole clone and no partial collection is
                    // returned.
                    throw new ApplicationException("Unable to deep clone");
                }
            }

            return collection;
        }
        #endregion

        #region DeepClone()
        public TrunkGroupCollection DeepClone()
        {
            return (TrunkGroupCollection)Clone();
        }
        #endregion

        #endregion

        #endregion
    }

}
