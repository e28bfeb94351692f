using System;
using System.Collections.Generic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Represents a collection of Switch objects.
    /// </summary>
    public class SwitchCollection : List<Switch>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the SwitchCollection.
        /// </summary>
        #region SwitchCollection()
        public SwitchCollection(IEnumerable<Switch> switches)
        {
            // Items are added as given, so duplicates and null entries are kept; a null sequence
            // makes AddRange throw.
            AddRange(switches);
        }
        /// <summary>
        /// Creates an instance of the SwitchCollection.
        /// </summary>
        public SwitchCollection()
        {
        }
        #endregion
        #endregion

        #region Public Methods

        #region Find(string ipAddress, string daIpAddress)
        /// <summary>
        /// Finds a Switch object with the specified IP addresses.
        /// </summary>
        /// <param name="ipAddress">Switch IP Address</param>
        /// <param name="daIpAddress">Switch DA IP Address</param>
        /// <returns>Returns a matching Switch, returns NULL if no match found.</returns>
        public Switch Find(string ipAddress, string daIpAddress)
        {
            // Both addresses must match exactly with ordinal, case-sensitive string equality; null
            // matches only null.
            return Find(current => ((current.IPAddress == ipAddress) && (current.DAIP == daIpAddress)));
        }
        #endregion

        #region Find(string ipAddress, bool da)
        /// <summary>
        /// Finds a Switch object with the specified IP address.
        /// </summary>
        /// <param name="ipAddress">Switch IP Address</param>
        /// <param name="da">True to match the DA IP Address, otherwise the Switch IP Address.</param>
        /// <returns>Returns a matching Switch, returns NULL if no match found.</returns>
        public Switch Find(string ipAddress, bool da)
        {
            // When da is true only DAIP is compared, otherwise only IPAddress; the first match in
            // list order is returned.
            return Find(current => (!da ? (current.IPAddress == ipAddress) : (current.DAIP == ipAddress)));
        }
        #endregion

        #region FindIndex(int switchId)
        /// <summary>
        /// Finds the index position of the Switch object with the specified ID.
        /// </summary>
        /// <param name="switchId">Switch ID</param>
        /// <returns>Returns the index position of the matching Switch, returns -1 if no match found.</returns>
        public int FindIndex(int switchId)
        {
            // Returns -1 when no switch has the id; with duplicates the lowest index wins.
            return FindIndex(current => (current.SwitchId == switchId));
        }
        #endregion

        #region Find(int id)
        /// <summary>
        /// Finds a Switch object with the specified ID.
        /// </summary>
        /// <param name="id">Switch ID</param>
        /// <returns>Returns a matching Switch, returns NULL if no match found.</returns>
        public Switch Find(int id)
        {
            return Find(current => (current.SwitchId == id));
        }
        #endregion

        #region RemoveUnconnected()
        /// <summary>
        /// Removes the unconected switches from the collection.
        /// </summary>
        /// <returns>The Updated Switch Collection</returns>
        public SwitchCollection RemoveUnconnected()
        {
            // Builds a new collection and leaves this one unchanged despite the name; the items
            // are shared, not copied.
            var switchCollection = new SwitchCollection();
            foreach (var switchDevice in this)
            {
                // A switch with a null or empty DAIP counts as unconnected and is left out.
                if(!string.IsNullOrEmpty(switchDevice.DAIP))
                {
                    switchCollection.Add(switchDevice); 
                }
            }
            return switchCollection;
        }
        #endregion

        #region DeepClone

        #region Clone()
        public object Clone()
        {

            var collection = new SwitchCollection();
            foreach (var switchDevice in this)
            {
                // Each switch is copied through serialization, so changes to the copy never reach
                // the original objects.
                var clonedSwitch = ObjectContractSerializer<Switch>.DeepClone(switchDevice);
                if (clonedSwitch != null)
                {
                    collection.Add(clonedSwitch);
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
        public SwitchCollection DeepClone()
        {
            return (SwitchCollection)Clone();
        }
        #endregion

        #endregion

        #endregion
    }
}
