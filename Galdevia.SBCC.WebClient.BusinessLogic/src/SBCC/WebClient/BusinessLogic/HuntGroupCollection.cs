using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Represents a collection of HuntGroup objects.
    /// </summary>
    public class HuntGroupCollection : List<HuntGroup>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the HuntGroupCollection.
        /// </summary>
        #region HuntGroupCollection()
        public HuntGroupCollection(IEnumerable<HuntGroup> huntGroups)
        {
            // Items are added as given, so duplicates and null entries are kept; a null sequence
            // makes AddRange throw.
            AddRange(huntGroups);
        }
        /// <summary>
        /// Creates an instance of the HuntGroupCollection.
        /// </summary>
        public HuntGroupCollection()
        {
        }
        #endregion
        #endregion

        #region Public Methods

        #region Find(int id)
        /// <summary>
        /// Finds a HuntGroup object with the specified ID.
        /// </summary>
        /// <param name="id">HuntGroup ID</param>
        /// <returns>Returns a matching HuntGroup, returns NULL if no match found.</returns>
        public HuntGroup Find(int id)
        {
            // Returns the first match in list order, so with duplicate ids later entries are never
            // returned.
            return Find(current => current.HuntGroupId == id);
        }
        #endregion

        #region Find(int id, string name)
        /// <summary>
        /// Finds a HuntGroup object with the specified ID.
        /// </summary>
        /// <param name="id">HuntGroup ID</param>
        /// <param name="name">HuntGroup name</param>
        /// <returns>Returns a matching HuntGroup, returns NULL if no match found.</returns>
        public HuntGroup Find(int id, string name)
        {
            // Both id and name must match; the name test is case-sensitive and throws if an
            // element's Name is null.
            return Find(current => (current.HuntGroupId == id && current.Name.Equals(name)));
        }
        #endregion

        #region int FindIndex(int id)
        /// <summary>
        /// Finds the index position of the HuntGroup object with the specified id.
        /// </summary>
        /// <param name="id">HuntGroup ID</param>
        /// <returns>Returns the index position of the matching HuntGroup, returns -1 if no match found.</returns>
        public int FindIndex(int id)
        {
            return FindIndex(current => current.HuntGroupId == id);
        }
        #endregion

        #region Contains(HuntGroup huntGroup)
        /// <summary>
        /// Determines whether the collection contains the specified HuntGroup.
        /// </summary>
        /// <param name="huntGroup">HuntGroup to find.</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public new bool Contains(HuntGroup huntGroup)
        {
            // A null argument yields false instead of throwing on the id read below.
            if (huntGroup == null)
            {
                return false;
            }
            // Membership is decided by id alone, so a different group that shares an id counts as
            // present.
            return (null != Find(huntGroup.HuntGroupId));
        }
        #endregion

        #region Contains(int huntGroupId, string huntGroupName)
        /// <summary>
        /// Determines whether the collection contains the specified HuntGroup.
        /// </summary>
        /// <param name="huntGroupId">HuntGroup ID</param>
        /// <param name="huntGroupName">HuntGroup Name</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public bool Contains(int huntGroupId, string huntGroupName)
        {
            return (null != Find(huntGroupId, huntGroupName));
        }
        #endregion

        #region Equals(object testObjs)
        /// <summary>
        /// Check to see if the collections are the same
        /// </summary>
        /// <param name="testObjs"></param>
        /// <returns></returns>
        public bool Equals(object testObjs)
        {
            // This hides object.Equals rather than overriding it, and GetHashCode is unchanged.
            bool ret = true;
            var testObj = testObjs as HuntGroupCollection;
            if (testObj != null)
            {
                // Counts must match first, because the loop below only checks that each of the
                // other's items is found here.
                if (testObj.Count.Equals(Count))
                {
                    foreach (var objCheck in testObj)
                    {
                        // With duplicates this is not symmetric: {A, A} and {A, B} have equal
                        // counts and every item of {A, A} is in {A, B}.
                        if (!Contains(objCheck.HuntGroupId, objCheck.Name))
                        {
                            ret = false;
                            break;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region void Sort()
        /// <summary>
        /// Sort the collection by Name.
        /// </summary>
        public new void Sort()
        {
            // Natural ordering puts "Queue 2" before "Queue 10", which a plain string compare
            // would not.
            var sortComparer = new NaturalSortComparer();
            // List.Sort is not stable, so groups with equal names may come out in any order.
            Sort((one, two) => sortComparer.Compare(one.Name, two.Name));
        }
        #endregion

        #region void RestrictToFirst(int size)
        /// <summary>
        /// Ensures the collection is only n long
        /// </summary>
        /// <param name="size"></param>
        public void RestrictToFirst(int size)
        {
            // A size at or above Count leaves the list unchanged; a negative size makes
            // RemoveRange throw.
            if (Count > size)
            {
                RemoveRange(size, Count - size);
            }
        }
        #endregion

        #region DeepClone

        #region Clone()
        public object Clone()
        {
            var collection = new HuntGroupCollection();
            foreach(var hunt in this)
            {
                // Each item is copied through serialization, so changes to the copy never reach
                // the original objects.
                var clonedHunt = ObjectContractSerializer<HuntGroup>.DeepClone(hunt);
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
        public HuntGroupCollection DeepClone()
        {
            return (HuntGroupCollection) Clone();
        }
        #endregion

        #endregion
        #region AddSystemQueue()
        /// <summary>
        /// Appends rather than inserts, so the system entry sits last until Sort is called; calling
        /// twice adds it twice.
        /// </summary>
        public HuntGroupCollection AddSystemQueue()
        {
            var systemHuntGroup = new HuntGroup();
            // Id 0 is used for this entry, so Find(0) and Contains with id 0 will match it.
            systemHuntGroup.HuntGroupId = m_systemQueueId;
            // The name is localized, so lookups by name depend on the current culture's resource.
            systemHuntGroup.Name = LocalizationHelper.GetStringResource("SYSTEM");
            Add(systemHuntGroup);

            return this;
        }
        #endregion

        #endregion

        #region Private Members
        const int m_systemQueueId = 0;
        #endregion

    }
}
