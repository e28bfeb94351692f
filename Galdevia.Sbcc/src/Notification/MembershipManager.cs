using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Configuration;

namespace Galdevia.Sbcc.Notification
{
	/// <summary>
	/// Manages the membership of agents in hunt groups
	/// </summary>
	public class MembershipManager
	{
		// membership is connectin hunt groups and agents together
		// we need a key to manage this, and that required
		// generating unique and specific keys.
		// so hunt groups have names, and so do agents
		// the key is the agent name followed by the hunt group name
		// we should collect all the relationships between
		// agents and hunt groups for a given switch
		Dictionary<string, MembershipData> _huntGroupMemberships = new Dictionary<string, MembershipData>();
		/// <summary>
		/// Guards _huntGroupMemberships, keyed by GenerateKeyValue(agentName, huntGroupName).
		/// </summary>
		object membershipsLock = new object();

		// we need to search memberships by name for hunt groups, and by name for agents,
		// so basically we have to have two lists. yech!
		// this is because we don't get all hunt group or all agent on the switch at once,
		// so we need to have two complimentary dictionaries
		Dictionary<string, Collection<string>> _agentMembership = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// Guards _agentMembership. It maps an agent name to the names of the hunt groups that
		/// agent belongs to.
		/// </summary>
		object agentLock = new object();
		/// <summary>
		/// This is the reverse of _agentMembership: a hunt group name maps to its agent names. Both
		/// must be kept in step when a membership is added or removed.
		/// </summary>
		Dictionary<string, Collection<string>> _huntGroupMembership = new Dictionary<string, Collection<string>>();
		/// <summary>
		/// Guards _huntGroupMembership. AddAgent also holds it while writing _huntGroupAllAgent,
		/// and IsAgentHuntGroup holds it while reading that cache.
		/// </summary>
		object huntGroupLock = new object();

		/// <summary>
		/// Cached agent/non-agent state per hunt group name. Once a group has an entry here,
		/// IsAgentHuntGroup returns it instead of scanning members.
		/// </summary>
		Dictionary<string,AgentHuntGroupState> _huntGroupAllAgent = new Dictionary<string,AgentHuntGroupState>();
		
		// it is Important to note that hunt group membership
		// is asynchronous with agent membership, so an agent 
		// or a hunt group (dis)appearing is not enough to indicate
		// that a member (dis)appears.
		// We must rely on creation of membership entries to initially
		// populate our data structures, but then we need to keep things fresh.
		// after we have don our initial records, we only update
		// the availability status.
		// we need to know:
		//   1) who is in a given hunt group
		//   2) what hunt groups are associated with a given agent
		// so we keep two collections -- one per hunt group -- and one per agent
		// 
		// people can belongs to more than 1 hunt group, so
		// for each agent name, we have a collection of hunt groups they belong to
		// so our KEY is their name, and then we have a collection

		// A CORE part of this system is that the SWITCH owns all state/core information
		// Session Manager learns this information, but it never changes ANY of it
		// so hunt group membership and presence information is 1 way
		// router -> swich... or switch-> router:
		// in this learning case: switch -> router:
		// but we need to store it and this is a good class to manage it


		private IConfigurationSettings _settings = null;
		/// <summary>
		/// Settings may be null. UpdateHuntGroupIsAgentStatus then always takes the caller's group
		/// state as given.
		/// </summary>
		public MembershipManager(IConfigurationSettings settings)
		{
			_settings = settings;
		}
		/// <summary>
		/// Add new Agent or update an existing one
		/// </summary>
		/// <param name="switchIdentifier">Switch id from which message came</param>
		/// <param name="agentName">Agent name</param>
		/// <param name="agentId">Agent id</param>
		/// <param name="isAgent">Indicates if user is an agent or supervisor</param>
		/// <param name="huntGroupName">Hunt group name</param>
		/// <param name="huntGroupId">Hunt group id</param>
		public AddResult AddAgent(int switchIdentifier, string agentName, int agentId, bool isAgent, string huntGroupName, int huntGroupId, AgentHuntGroupState huntgroupState)
		{
			// Defaults availability to Unknown. For an existing membership, Unknown never
			// overwrites the stored availability.
			return AddAgent(switchIdentifier, agentName, agentId, isAgent, huntGroupName, huntGroupId, huntgroupState, Availability.Unknown);
		}
		/// <summary>
		/// Removes agent from system. return NoChange if the agent wasn't resident in the first place.
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="agentId"></param>
		public AddResult RemoveAgent(string agentName, string agentId)
		{
			// Returns Removed only if the agent listed at least one hunt group. An agent entry
			// with an empty list is still dropped, but the result is NoChange.
			AddResult huntGroupStatus = AddResult.NoChange;
			Collection<string> huntGroups, agents;
			// The other two locks are taken inside agentLock here. Any code nesting these locks
			// needs the same order, agentLock outermost, to avoid deadlock.
			lock (agentLock)
			{
				if (_agentMembership.ContainsKey(agentName))
				{
					huntGroups = null;
					if (_agentMembership.TryGetValue(agentName, out huntGroups))
					{
						foreach (string huntGroup in huntGroups)
						{
							// remove the hunt group from group list
							lock (huntGroupLock)
							{
								if (_huntGroupMembership.ContainsKey(huntGroup))
								{
									agents = null;
									if (_huntGroupMembership.TryGetValue(huntGroup, out agents))
									{
										if (agents.Contains(agentName))
										{
											agents.Remove(agentName);
										}
									}
								}
							}
							// remove the membership for that hungroup
							lock (membershipsLock)
							{
								if (_huntGroupMemberships.ContainsKey(GenerateKeyValue(agentName, huntGroup)))
								{
									_huntGroupMemberships.Remove(GenerateKeyValue(agentName, huntGroup));
								}
							}
							huntGroupStatus = AddResult.Removed;
						}
						// final cleanup of top level collection
						_agentMembership.Remove(agentName);
					}
				}
			}

			return huntGroupStatus;
		}

		public AddResult RemoveAgent(string agentName, int agentId, string huntGroupName, int huntGroupId)
		{
			// Existence is judged by the composite key alone. The two name lists are cleaned only
			// where they happen to hold the names.
			if (AgentMembershipExists(agentName, huntGroupName))
			{
				Collection<string> tmp;
				lock (agentLock)
				{
					// remove the hunt group from group list
					if (_agentMembership.ContainsKey(agentName))
					{
						tmp = null;
						if (_agentMembership.TryGetValue(agentName, out tmp))
						{
							if (tmp.Contains(huntGroupName))
							{
								tmp.Remove(huntGroupName);
							}
						}
					}
				}
				
				lock (huntGroupLock)
				{
					// update the huntgroup list
					if (_huntGroupMembership.ContainsKey(huntGroupName))
					{
						tmp = null;
						if (_huntGroupMembership.TryGetValue(huntGroupName, out tmp))
						{
							if (tmp.Contains(agentName))
							{
								tmp.Remove(agentName);
							}
						}
					}
				}
				lock (huntGroupLock)
				{
					if (_huntGroupAllAgent.ContainsKey(huntGroupName))
					{
						_huntGroupAllAgent[huntGroupName] = IsAgentHuntGroup(huntGroupName);
					}
				}
				lock (membershipsLock)
				{
					// remove the membership for that hungroup
					if (_huntGroupMemberships.ContainsKey(GenerateKeyValue(agentName, huntGroupName)))
					{
						_huntGroupMemberships.Remove(GenerateKeyValue(agentName, huntGroupName));
					}
				}
				// Removed is returned once the composite key existed, even if neither name list
				// held the other name.
				return AddResult.Removed;
			}

			return AddResult.NoChange;
		}


		/// <summary>
		/// Add new Agent or update an existing one
		/// </summary>
		/// <param name="agentName">Agent name</param>
		/// <param name="agentId">Agent id</param>
		/// <param name="isAgent">Indicates if user is an agent or supervisor</param>
		/// <param name="available">Availability state of user on hunt group</param>
		/// <param name="huntGroupName">Hunt group name</param>
		/// <param name="huntGroupId">Hunt group id</param>
		public AddResult AddAgent(int switchIdentifier, string agentName, int agentId, bool isAgent, string huntGroupName, int huntGroupId, AgentHuntGroupState huntgroupState, Availability available)
		{
			// An existing membership goes down the update path. That path returns NoChange,
			// Updated or Failure, never Created.
			if (AgentMembershipExists(agentName, huntGroupName))
			{
				return UpdateAgentAvailabilty(agentName,isAgent, huntGroupName, huntgroupState, available);
			}

			// else create a new ones

			MembershipData membership = new MembershipData();

			membership.SwitchIdentifier = switchIdentifier;
			membership.IsAgent = isAgent;
			membership.Available = available;
			membership.AgentId = agentId;
			membership.HuntGroupId = huntGroupId;

			// Marks the entry as seen in the current discovery cycle, so a following
			// ClearMembershipDiscoveredThisTime round can tell it apart from stale ones.
			membership.DiscoveredThisTime = true;

			// store the agent with its group
			Collection<string> tmp;
			lock (agentLock)
			{
				if (_agentMembership.ContainsKey(agentName))
				{
					tmp = null;
					if (_agentMembership.TryGetValue(agentName, out tmp))
					{
						// Duplicate names are never added to either list.
						if (!tmp.Contains(huntGroupName))
						{
							tmp.Add(huntGroupName);
						}
					}
				}
				else
				{
					tmp = new Collection<string>();
					tmp.Add(huntGroupName);
					_agentMembership.Add(agentName, tmp);
				}
			}

			// store the hunt group by adding item to collection
			lock (huntGroupLock)
			{
				if (_huntGroupMembership.ContainsKey(huntGroupName))
				{
					tmp = null;
					if (_huntGroupMembership.TryGetValue(huntGroupName, out tmp))
					{
						if (!tmp.Contains(agentName))
						{
							tmp.Add(agentName);
						}
					}
				}
				else
				{
					tmp = new Collection<string>();
					tmp.Add(agentName);
					_huntGroupMembership.Add(huntGroupName, tmp);
				}
				// Runs while huntGroupLock is held, so the cached group state changes together
				// with the group's name list.
				UpdateHuntGroupIsAgentStatus(isAgent, huntGroupName, huntgroupState);
			}

			// Identify the relationship
			lock (membershipsLock)
			{
				// If another caller added the same key since the check at the top, the existing
				// entry is kept and this one is dropped.
				if (!_huntGroupMemberships.ContainsKey(GenerateKeyValue(agentName, huntGroupName)))
				{
					_huntGroupMemberships.Add(GenerateKeyValue(agentName, huntGroupName), membership);
				}
			}

			return AddResult.Created;
		}

		/// <summary>
		/// Rules: a group seen for the first time stores huntgroupState as given. With no settings,
		/// or with UseSwitchAgentHuntGroupInformation set, the caller's state replaces the cached
		/// one. Otherwise the cached state can only move to the matching Partial state, keeping its
		/// Directory or Membership origin. Partial, Empty and Unknown states are left alone.
		/// </summary>
		void UpdateHuntGroupIsAgentStatus(bool isAgent, string huntGroupName, AgentHuntGroupState huntgroupState)
		{
			if (_huntGroupAllAgent.ContainsKey(huntGroupName))
			{
				if (_settings != null)
				{

					if (isAgent)
					{
						// For example, NonAgentGroupSetByDirectory plus an agent member becomes
						// PartialAgentHuntGroupSetByDirectory.
						if (!_settings.BusinessRules.UseSwitchAgentHuntGroupInformation)
						{
							if (_huntGroupAllAgent[huntGroupName] == AgentHuntGroupState.NonAgentGroupSetByDirectory)
							{
								_huntGroupAllAgent[huntGroupName] = AgentHuntGroupState.PartialAgentHuntGroupSetByDirectory;
							}
							else if (_huntGroupAllAgent[huntGroupName] == AgentHuntGroupState.NonAgentGroupSetByMembership)
							{
								_huntGroupAllAgent[huntGroupName] = AgentHuntGroupState.PartialAgentHuntGroupSetByMembership;
							}

						}
						else
						{
							if (_huntGroupAllAgent[huntGroupName] != huntgroupState)
							{
								_huntGroupAllAgent[huntGroupName] = huntgroupState;
							}
						}
					}
					else
					{

						if (!_settings.BusinessRules.UseSwitchAgentHuntGroupInformation)
						{
							// For example, AgentHuntGroupSetByMembership plus a non-agent member
							// becomes PartialAgentHuntGroupSetByMembership.
							if (_huntGroupAllAgent[huntGroupName] == AgentHuntGroupState.AgentHuntGroupSetByDirectory)
							{
								_huntGroupAllAgent[huntGroupName] = AgentHuntGroupState.PartialAgentHuntGroupSetByDirectory;
							}
							else if (_huntGroupAllAgent[huntGroupName] == AgentHuntGroupState.AgentHuntGroupSetByMembership)
							{
								_huntGroupAllAgent[huntGroupName] = AgentHuntGroupState.PartialAgentHuntGroupSetByMembership;
							}

						}
						else
						{
							if (_huntGroupAllAgent[huntGroupName] != huntgroupState)
							{
								_huntGroupAllAgent[huntGroupName] = huntgroupState;
							}
						}
					}
				}
				else
				{
					if (_huntGroupAllAgent[huntGroupName] != huntgroupState)
					{
						_huntGroupAllAgent[huntGroupName] = huntgroupState;
					}
				}
			}
			else
			{
				_huntGroupAllAgent.Add(huntGroupName, huntgroupState);
			}
		}

		/// <summary>
		/// Update agent availability
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="huntGroupName"></param>
		/// <param name="available"></param>
		public AddResult UpdateAgentAvailabilty(string agentName, bool isAgent, string huntGroupName, AgentHuntGroupState huntgroupState, Availability available)
		{
			if (AgentMembershipExists(agentName, huntGroupName))
			{
				MembershipData val = null;
				bool found;
				lock (membershipsLock)
				{
					found = _huntGroupMemberships.TryGetValue(GenerateKeyValue(agentName, huntGroupName), out val);
				}
				if (found)
				{
					// These updates happen even when availability is unchanged. A repeated report
					// still marks the entry discovered and refreshes IsAgent and the group state.
					val.DiscoveredThisTime = true;
					val.IsAgent = isAgent;
					lock (huntGroupLock)
					{
						UpdateHuntGroupIsAgentStatus(isAgent, huntGroupName, huntgroupState);
					}
					if (val.Available == available)
					{
						return AddResult.NoChange;
					}
					// The equality test runs first, so Unknown over Unknown is also NoChange.
					// Unknown never replaces Available or Unavailable.
					if (available == Availability.Unknown) return AddResult.NoChange; // ignore setting state to unknown
					val.Available = available;
					return AddResult.Updated;
				}
			}
			return AddResult.Failure;
		}
		/// <summary>
		/// Update more than one agent membership, the argument hold wherhter it is a positive action or a ngative one
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="huntGroupName"></param>
		/// <param name="available"></param>
		/// <returns></returns>
		public bool SetAgentMemberShipActivity(string agentName, bool isAgent, string huntGroupName, AgentHuntGroupState huntgroupState, bool available)
		{
			// Only NoChange maps to false. Updated and Failure for an unknown membership both give
			// true.
			if (available)
			{

				return UpdateAgentAvailabilty(agentName, isAgent, huntGroupName, huntgroupState, Availability.Available) != AddResult.NoChange;
			}
			else
			{
				return UpdateAgentAvailabilty(agentName, isAgent, huntGroupName, huntgroupState, Availability.Unavailable) != AddResult.NoChange;
			}
		}
		/// <summary>
		/// delete the agent associatuons with given hungroup
		/// this method is used when we update the agent list from the actual agents
		/// on system, and this hungroup isn't one of them
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="huntGroupName"></param>
		/// <returns></returns>
		public bool DeleteAgent(string agentName, string huntGroupName)
		{
			if (AgentMembershipExists(agentName, huntGroupName))
			{
				// remove the hunt group from group list
				Collection<string> hungroup;
				// The hunt group's own list is updated only when the agent has an entry in
				// _agentMembership.
				lock (agentLock)
				{
					if (_agentMembership.ContainsKey(agentName))
					{
						hungroup = null;
						if (_agentMembership.TryGetValue(agentName, out hungroup))
						{
							if (hungroup.Contains(huntGroupName))
							{
								hungroup.Remove(huntGroupName);
							}
						}

						// update the huntgroup list
						lock (huntGroupLock)
						{
							if (_huntGroupMembership.TryGetValue(huntGroupName, out hungroup))
							{
								if (hungroup.Contains(agentName))
								{
									hungroup.Remove(agentName);
								}
							}
						}
					}
				}
				bool retVal = false;
				lock (membershipsLock)
				{
					// remove the membership for that hungroup
					retVal = _huntGroupMemberships.Remove(GenerateKeyValue(agentName, huntGroupName));
				}

				return retVal;
			}

			return false;
		}

		/// <summary>
		/// The names are joined with no separator. For example, agent "ann" in group "sales" gives
		/// the key "annsales".
		/// </summary>
		private static string GenerateKeyValue(string agentName, string huntGroupName)
		{
			return agentName + huntGroupName;
		}

		/// <summary>
		/// Specific Hunt Group and agent membership
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="huntGroupName"></param>
		/// <returns></returns>
		public bool AgentMembershipExists(string agentName, string huntGroupName)
		{
			// look up the membership for this agent and hunt group
			lock (membershipsLock)
			{
				if (_huntGroupMemberships.ContainsKey(GenerateKeyValue(agentName, huntGroupName)))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Specific Hunt Group and agent activity
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="huntGroupName"></param>
		/// <returns></returns>
		public bool AgentMembershipActive(string agentName, string huntGroupName)
		{
			if (AgentMembershipExists(agentName, huntGroupName))
			{
				// well, we found one, but is it available
				MembershipData val = null;
				lock (membershipsLock)
				{
					_huntGroupMemberships.TryGetValue(GenerateKeyValue(agentName, huntGroupName), out val);
				}
				// Both Unknown and Unavailable count as not active.
				return (val != null && val.Available == Availability.Available);
			}
			return false;
		}
		/// <summary>
		/// Specific Hunt Group and agent activity
		/// </summary>
		/// <param name="agentName"></param>
		/// <param name="huntGroupName"></param>
		/// <param name="activity">true to test for available, false to test for unavailable</param>
		/// <returns></returns>
		public bool AgentMembershipActive(string agentName, string huntGroupName, bool activity)
		{
			if (AgentMembershipExists(agentName, huntGroupName))
			{
				// well, we found one, but is it the desired activity type
				MembershipData val = null;
				lock (membershipsLock)
				{
					_huntGroupMemberships.TryGetValue(GenerateKeyValue(agentName, huntGroupName), out val);
				}
				// With activity false, only Unavailable matches. An Unknown membership gives false
				// whichever is tested.
				if (activity)
				{
					return (val != null && val.Available == Availability.Available);
				}
				else
				{
					return (val != null && val.Available == Availability.Unavailable);
				}
			}
			return false;
		}

		/// <summary>
		/// Returns an empty collection for an unknown agent. Group names without a membership entry
		/// are skipped.
		/// </summary>
		public Collection<MembershipData> GetHuntGroupList(string agentName)
		{
			Collection<MembershipData> huntgroupList = new Collection<MembershipData>();

			Collection<string> huntGroups = null;
			string[] copyList = null;
			// get the list of hunt groups
			lock (agentLock)
			{
				if (_agentMembership.TryGetValue(agentName, out huntGroups))
				{
					if (huntGroups.Count > 0)
					{
						// The names are copied under the lock, so the lookups below do not iterate
						// a list that another thread may change.
						copyList = new string[huntGroups.Count];
						huntGroups.CopyTo(copyList, 0);
					}
				}
			}

			if (copyList != null)
			{
				// for each hunt groupe, ferret out the membership object
				foreach (string item in copyList)
				{
					MembershipData val = null;
					if (_huntGroupMemberships.TryGetValue(GenerateKeyValue(agentName, item), out val))
					{
						huntgroupList.Add(val);
					}
				}
			}

			return huntgroupList;
		}
		/// <summary>
		/// How this hunt group combination is constructed
		/// </summary>
		/// <param name="huntGroupName">Your huntgroup</param>
		/// <returns></returns>
		public AgentHuntGroupState IsAgentHuntGroup(string huntGroupName)
		{
			// A cached state wins. The scan below runs only for groups with no cache entry, and
			// its result is not stored.
			lock (huntGroupLock)
			{
				if (_huntGroupAllAgent.ContainsKey(huntGroupName))
				{
					return _huntGroupAllAgent[huntGroupName];
				}
			}
			// this has to be calculated
			// must calculate it by identifying the agents in the group
			// and if they are all agents, its an AgentOnly Group or Vice Versa
			// fetching up our collection
			Collection<MembershipData> usersList = new Collection<MembershipData>();
			Collection<string> users = null;
			string[] copyList = null;
			// get the list of details
			lock (huntGroupLock)
			{
				if (_huntGroupMembership.TryGetValue(huntGroupName, out users))
				{
					if (users.Count > 0)
					{
						// An existing but empty list leaves copyList null, so it reports
						// EmptyHuntGroup just like a missing group.
						copyList = new string[users.Count];
						users.CopyTo(copyList, 0);
					}
				}
			}
			// we needed to copy because we iterate the copy list
			// and fetch out the memberships -- because we must prevent
			// the list from changes while we do this aggrogate work
			if (copyList != null)
			{
				bool foundAgent = false, foundNonAgent = false;
				foreach (string item in copyList)
				{
					MembershipData val = null;
					if (_huntGroupMemberships.TryGetValue(GenerateKeyValue(item, huntGroupName), out val))
					{
						if (val.IsAgent)
						{
							foundAgent = true;
						}
						else
						{
							foundNonAgent = true;
						}
					}
				}
				// scan is over
				if (foundAgent)
				{
					if (!foundNonAgent)
						return AgentHuntGroupState.AgentHuntGroupSetByDirectory;
					else return AgentHuntGroupState.PartialAgentHuntGroupSetByMembership; // this partial group
				}
				else
				{
					if (foundNonAgent)
						return AgentHuntGroupState.NonAgentGroupSetByMembership;// na =false means non-agent group
				}

			}
			else
			{ // we could not find any agent list
				return AgentHuntGroupState.EmptyHuntGroup;
			}

			return AgentHuntGroupState.Unknown;
		}

		/// <summary>
		/// Memberships of all agents in the given hunt group
		/// </summary>
		/// <param name="huntGroupName"></param>
		/// <returns></returns>
		public Collection<MembershipData> GetAgentList(string huntGroupName)
		{
			Collection<MembershipData> agentList = new Collection<MembershipData>();

			Collection<string> agents = null;
			string[] copyList = null;
			// get the list of agents
			lock (huntGroupLock)
			{
				if (_huntGroupMembership.TryGetValue(huntGroupName, out agents))
				{
					if (agents.Count > 0)
					{
						copyList = new string[agents.Count];
						agents.CopyTo(copyList, 0);
					}
				}
			}

			if (copyList != null)
			{
				// for each agent, ferret out the membership object
				foreach (string item in copyList)
				{
					MembershipData val = null;
					if (_huntGroupMemberships.TryGetValue(GenerateKeyValue(item, huntGroupName), out val))
					{
						agentList.Add(val);
					}
				}
			}

			return agentList;
		}

		/// <summary>
		/// When we refresh our hunt groups, we wish to remove all discarded memberships which did not get refreshed
		/// we must assume that if they could not be discovered, that they have left us in their own cycle
		/// we cannot use IAwsysList.Update() because it leaves discarded items in to be discovered again. This approachs 
		/// the reverse and says they atr all discarded, and the new ones will come it and say they are really here
		/// also, we are totally detached from Agent information collection, and only interested in the membership database
		/// in this case, so we are not interested in the active count from the Agent list at all. -- thats decoupling at play
		/// 
		/// to the extent that we dont have to worry about the Hunt Group/Agent Membership relationships and
		/// clean them up, we need to supply someone else with our Membership Informtaion and let them decide this later
		/// </summary>
		/// <param name="switchIdentifier"></param>
		public bool ClearMembershipDiscoveredThisTime(int switchIdentifier)
		{
			// Only entries of the given switch are reset, and none are removed. Entries that
			// AddAgent or UpdateAgentAvailabilty reach again are set back to true. The result is
			// always true.
			lock (membershipsLock)
			{
				foreach (KeyValuePair<string, MembershipData> pair in _huntGroupMemberships)
				{
					if (pair.Value != null)
					{
						if (pair.Value.SwitchIdentifier == switchIdentifier)
						{
							pair.Value.DiscoveredThisTime = false;
						}
					}
				}
			}
			return true;
		}

		public void ClearMemberShipForHuntGroup(HuntGroupNotification hgItem)
		{
			if (hgItem != null)
			{
				string name = hgItem.Name;

				// Dropping the cached state lets IsAgentHuntGroup recompute it from members if the
				// group reappears.
				lock (huntGroupLock) { if (_huntGroupAllAgent != null && _huntGroupAllAgent.ContainsKey(name))  _huntGroupAllAgent.Remove(name); }
				
				// first fetch all
				Collection<string> agents = null;
				lock (huntGroupLock)
				{
					if (_huntGroupMembership != null)
					{
						_huntGroupMembership.TryGetValue(name, out agents);
						if (agents != null) agents = new Collection<string>(new List<string>(agents));
					}
				}

				// Agent names are read first, because the group's list is needed to build the
				// composite keys before it is removed below. Agent-side lists still name this
				// group afterwards; GetHuntGroupList skips names whose key is gone.
				lock (membershipsLock)
				{
					if (agents != null && _huntGroupMemberships != null)
					{
						foreach (string agent in agents)
						{
							string key = GenerateKeyValue(agent, name);

							if (_huntGroupMemberships.ContainsKey(key)) _huntGroupMemberships.Remove(key);
						}
					}
				}

				lock (huntGroupLock)
				{
					if (_huntGroupMembership != null)
					{
						if (_huntGroupMembership.ContainsKey(name)) _huntGroupMembership.Remove(name);
					}
				}
			}
		}

		public void CleanMemberShipForAgent(UserNotification agentItem)
		{
			if (agentItem != null)
			{
				string name = agentItem.Name;

				// first fetch allhunt groups
				Collection<string> huntGroups = null;
				lock (agentLock)
				{
					if (_agentMembership != null)
					{
						_agentMembership.TryGetValue(name, out huntGroups);
						if (huntGroups != null) huntGroups = new Collection<string>(new List<string>(huntGroups));
					}
				}

				// The composite keys are removed before the agent's list, which supplies the group
				// names for those keys. Group-side lists still name this agent; GetAgentList skips
				// names whose key is gone.
				lock (membershipsLock)
				{
					if (huntGroups != null && _huntGroupMemberships != null)
					{
						foreach (string hg in huntGroups)
						{
							string key = GenerateKeyValue(name, hg);

							if (_huntGroupMemberships.ContainsKey(key)) _huntGroupMemberships.Remove(key);
						}
					}
				}

				lock (agentLock)
				{
					if (_agentMembership != null)
					{
						if (_agentMembership.ContainsKey(name)) _agentMembership.Remove(name);
					}
				}
			}
		}
	}

}
