using System;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Represents a collection of Agent objects.
    /// </summary>
    public class AgentCollection : List<CSR>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the AgentCollection.
        /// </summary>
        #region AgentCollection()
        public AgentCollection(IEnumerable<CSR> agents)
        {
            // Items are added as given, so duplicates and null entries are kept; a null sequence
            // makes AddRange throw.
            AddRange(agents);
        }
        /// <summary>
        /// Creates an instance of the AgentCollection.
        /// </summary>
        public AgentCollection()
        {
        }
        #endregion
        #endregion

        #region Public Methods

        #region Find(int id)
        /// <summary>
        /// Finds a Agent object with the specified ID.
        /// </summary>
        /// <param name="id">Agent ID</param>
        /// <returns>Returns a matching Agent, returns NULL if no match found.</returns>
        public CSR Find(int id)
        {
            return Find(current => current.UserId == id);
        }
        #endregion

        #region Find(int id, string name)
        /// <summary>
        /// Finds a Agent object with the specified ID.
        /// </summary>
        /// <param name="id">Agent ID</param>
        /// <param name="name">Agent name</param>
        /// <returns>Returns a matching Agent, returns NULL if no match found.</returns>
        public CSR Find(int id, string name)
        {
            // This matches Username, while Sort uses AgentUserName, so the name passed must be
            // the Username for Contains(id, name) to be true.
            return Find(current => (current.UserId == id && current.Username.Equals(name)));
        }
        #endregion

        #region Find(string name)
        /// <summary>
        /// Finds a Agent object with the specified agent user name.
        /// </summary>
        /// <param name="name">Agent user name</param>
        /// <returns>Returns a matching Agent, returns NULL if no match found.</returns>
        public CSR Find(string name)
        {
            // The compare is case-sensitive and throws if any agent visited before a match has a
            // null AgentUserName.
            return Find(current => current.AgentUserName.Equals(name));
        }
        #endregion

        #region Contains(Agent agent)
        /// <summary>
        /// Determines whether the collection contains the specified Agent.
        /// </summary>
        /// <param name="agent">Agent to find.</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public new bool Contains(CSR agent)
        {
            // A null argument yields false instead of throwing on the id read below.
            if (agent == null)
            {
                return false;
            }
            // Membership is decided by UserId alone.
            return (null != Find(agent.UserId));
        }
        #endregion

        #region Contains(int agentId, string agentName)
        /// <summary>
        /// Determines whether the collection contains the specified Agent.
        /// </summary>
        /// <param name="agentId">Agent ID</param>
        /// <param name="agentName">Agent Name</param>
        /// <returns>Returns True if sucessful otherwise False.</returns>
        public bool Contains(int agentId, string agentName)
        {
            return (null != Find(agentId, agentName));
        }
        #endregion

        #region void Sort()
        /// <summary>
        /// Sort the collection by agent user name.
        /// </summary>
        public new void Sort()
        {
            var sortComparer = new NaturalSortComparer();
            // Natural ordering puts "agent2" before "agent10"; List.Sort is not stable for equal
            // names.
            Sort((one, two) => sortComparer.Compare(one.AgentUserName, two.AgentUserName));
        }
        #endregion

        #region void RemoveNonAgent()
        /// <summary>
        /// Removes the place holder AGT
        /// </summary>
        public void RemoveNonAgent()
        {
            // Only the first agent named "Non Agent" is removed; any further ones remain.
            var agent = Find(agentHideName);
            if (agent != null)
            {
                Remove(agent);
            }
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
            var testObj = testObjs as AgentCollection;
            if (testObj != null)
            {
                if (testObj.Count.Equals(Count))
                {
                    foreach (var objCheck in testObj)
                    {
                        // This passes Username, which the Find used here compares it to.
                        if (!Contains(objCheck.UserId, objCheck.Username))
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

        #region DeepClone

        #region Clone()
        public object Clone()
        {
            var collection = new AgentCollection();
            // Each agent is copied through serialization, so changes to the copy never reach the
            // original objects.
            foreach (var skill in this)
            {
                var clonedSkill = ObjectContractSerializer<CSR>.DeepClone(skill);
                if (clonedSkill != null)
                {
                    collection.Add(clonedSkill);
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
        public AgentCollection DeepClone()
        {
            return (AgentCollection)Clone();
        }
        #endregion

        #endregion
        #endregion
        #region Private Members
        private const string agentHideName = "Non Agent";
        #endregion

    }
}
