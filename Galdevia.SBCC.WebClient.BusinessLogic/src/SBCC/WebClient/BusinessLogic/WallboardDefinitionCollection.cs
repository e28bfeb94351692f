using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Custom Class designed to support customized Find methods on List Type
    /// </summary>
    public class WallboardDefinitionCollection : List<WallboardDefinition>, ICloneable
    {
        /// <summary>
        /// Constructor specifying a list
        /// </summary>
        /// <param name="wallboards"></param>
        public WallboardDefinitionCollection(IEnumerable<WallboardDefinition> wallboards)
        {
            this.AddRange(wallboards);
        }

        /// <summary>
        /// Empty Contructor to enable Deep Cloning
        /// </summary>
        public WallboardDefinitionCollection() : base() { }

        /// <summary>
        /// Makes a copy of the current list without the wallboards that have no name
        /// </summary>
        /// <returns></returns>
        public WallboardDefinitionCollection RemoveEmpty()
        {
            // Builds a new list that keeps the same definition objects; this list is not modified.
            WallboardDefinitionCollection nonemptiesonly = new WallboardDefinitionCollection();

            foreach (WallboardDefinition definition in this)
            {
                // A definition with a null or empty name is dropped, but a name made only of
                // whitespace is kept.
                if (!string.IsNullOrEmpty(definition.WallboardName))
                {
                    nonemptiesonly.Add(definition);
                }
            }

            // The result is a shallow copy; an empty list is returned when every name is empty.
            return nonemptiesonly;
        }

        /// <summary>
        /// Find a wallboard definition
        /// </summary>
        /// <param name="wallboardName"></param>
        /// <returns></returns>
        public WallboardDefinition Find(string wallboardName)
        {
            // string.Equals is ordinal and case-sensitive, and it accepts a null on either side,
            // so a null argument finds the first unnamed definition.
            return this.Find(delegate(WallboardDefinition definition)
            {
                return string.Equals(definition.WallboardName, wallboardName);
            });
        }

        /// <summary>
        /// Find a wallboard using its owner/user Id
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public WallboardDefinition Find(int userId)
        {
            // Returns only the first wallboard owned by the user, even when the user owns several.
            return this.Find(delegate(WallboardDefinition definition)
            {
                return definition.UserId.Equals(userId);
            });
        }

        /// <summary>
        /// Find a definition using its wallboard Id
        /// </summary>
        /// <param name="wallboardID"></param>
        /// <param name="useWallboardID"></param>
        /// <returns></returns>
        public WallboardDefinition Find(int wallboardID, bool useWallboardID)
        {
            // The bool argument only separates this overload from Find(int userId); its value is
            // never read.
            return this.Find(delegate(WallboardDefinition definition)
            {
                return definition.WallboardId.Equals(wallboardID);
            });
        }

        /// <summary>
        /// Find the index of a item in the list using its ID
        /// </summary>
        /// <param name="wallboardId"></param>
        /// <returns></returns>
        public int FindIndex(int wallboardId)
        {
            // Returns -1 when the ID is absent.
            return this.FindIndex(delegate(WallboardDefinition definition)
            {
                return definition.WallboardId.Equals(wallboardId);
            });
        }

        /// <summary>
        /// Sorts the Definitions by wallboard name
        /// </summary>
        public void Sort()
        {
            NaturalSortComparer comparer = new NaturalSortComparer();
            // Natural ordering by name is used; the sort is in place and not stable for equal
            // names.
            this.Sort(delegate(WallboardDefinition one, WallboardDefinition two) { return comparer.Compare(one.WallboardName, two.WallboardName); });
        }

        /// <summary>
        /// Allow for Cloning of a List
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Each definition is copied through the serializer, so edits to the clone leave this
            // list unchanged.
            WallboardDefinitionCollection deepClone = new WallboardDefinitionCollection();
            WallboardDefinition tmp;
            // for each item in the list
            foreach (WallboardDefinition item in this)
            {
                // clone the individual WallboardDefinition item
                tmp = ObjectContractSerializer<WallboardDefinition>.DeepClone(item);
                // Ensure the WallboardDefinition item cloned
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
            // Return fully initialized WallboardDefinitionCollection Clone
            return deepClone;
        }

        /// <summary>
        /// Enable Natural Casting when Deep Clone of a WallboardDefinitionCollection is Needed
        /// </summary>
        /// <returns>WallboardDefinitionCollection</returns>
        public WallboardDefinitionCollection DeepClone()
        {
            // The cast is safe because Clone returns this type.
            return (WallboardDefinitionCollection)this.Clone();
        }
    }
}
