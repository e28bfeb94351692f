using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;

namespace Galdevia.Sbcc.Devices
{
    [CLSCompliant(false)]
	public class UserHandler : BaseHandler, IUserHandler
	{
		public IDeviceHandler CurrentDeviceHandler
		{
			get { return _deviceHandler; }
		}
		/// <summary>
		/// Allow to return the current data pump
		/// </summary>
		public IBaseDataPump CurrentDataPump
		{
			get { return _datapump; }
		}
		#region User object handling
		// Lock of the dictionaries
		private object userlock = new Object();
		// All user/agents - references 
		private Hashtable _usersByName = new Hashtable();
		/// <summary>
		/// Users are kept under "switch.name" and under the numeric identifier the data pump
		/// assigned; both tables hold the same objects.
		/// </summary>
		private Hashtable _usersByIdentifier = new Hashtable();
		/// <summary>
		/// Queues live apart from hunt groups and are not under either lock.
		/// </summary>
		private Dictionary<string, QueueNotification> _queues = new Dictionary<string, QueueNotification>();

		// Hold a reference to the device handler
		private IDeviceHandler _deviceHandler = null;
		#endregion

		#region Hunt Group handling
		// Lock of the dictionaries
		private object _huntgroupLock = new Object();
		// All hunt groups - references 
		private Hashtable _huntgroupsByName = new Hashtable();
		/// <summary>
		/// Hunt groups are kept under three keys: "switch.name", bare name, and numeric identifier.
		/// Add and remove must change all three together.
		/// </summary>
		private Hashtable _huntgroupsByUniqueName = new Hashtable();
		private Hashtable _huntgroupsByIdentifier = new Hashtable();
		// Container which is referance 
		private MembershipManager _agentMemberships = null;
		#endregion

		// Allow the sending of data to the data pump
		private IBaseDataPump _datapump = null;

		// Used to only allow one clear of discovered users
		private bool _allowClearUsersDiscovered = true;
		// Used to only allow one clear of discovered hunt groups
		private bool _allowClearHuntGroupsDiscovered = true;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public UserHandler ()
		{
			// With no device handler there is no data pump, so identifiers come from the local
			// counter.
			_agentMemberships = new MembershipManager(null);
		}

		/// <summary>
		/// Constructor with the component pointer and list of users
		/// </summary>
		public UserHandler (IDeviceHandler deviceHandler) 
		{
			_deviceHandler = deviceHandler;
			if (_deviceHandler != null)
			{
				// The data pump is taken once here; replacing the device handler's pump later is
				// not seen by this object.
				_datapump = _deviceHandler.DataPump;
			}
			_agentMemberships = new MembershipManager(_deviceHandler.CurrentConfiguration);
		}

		/// <summary>
		/// Constructor with the component pointer and list of users
		/// </summary>
		public UserHandler (IDeviceHandler deviceHandler, int switchIdentifier, DateTime eventTime, Collection<CSTASimpleIdentifier> userlist)
		{
			_deviceHandler = deviceHandler;
			if (_deviceHandler != null)
			{
				_datapump = _deviceHandler.DataPump;
			}
			_agentMemberships = new MembershipManager(_deviceHandler.CurrentConfiguration);
			AddUsers (switchIdentifier, eventTime, userlist);
		}
		
		/// <summary>
		/// Number of users in the list
		/// </summary>
		public int Count
		{
			// Counts name entries, which can differ from the identifier table after
			// UpdateAgentStatus or a null-entry removal.
			get { return _usersByName.Count; }
		}
		/// <summary>
		/// Number of hunt groups in the list
		/// </summary>
		public int HuntGroupCount
		{
			// Counts groups by "switch.name"; the bare-name table can hold fewer when names repeat
			// across switches.
			get { return _huntgroupsByUniqueName.Count; }
		}
		/// <summary>
		/// Return the collection of user identifiers (for all users)
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <returns>Collection of galdevia identifiers which can be processed for CPC assignment</returns>
		public Collection<int> ReturnUserIdentifiers (int switchIdentifier)
		{
			Collection<int> returnCollection = new Collection<int>();

			lock (userlock)
			{
				foreach(int identifier in _usersByIdentifier.Keys)
				{
					IUserNotification notification = (IUserNotification)_usersByIdentifier[identifier];
					// Only users on the given switch; ReturnAllUserIdentifiers covers every
					// switch.
					if (notification.SwitchIdentifier == switchIdentifier)
					{
						// add this one to the return list
						returnCollection.Add(identifier);
					}
				}
			}
			return returnCollection;
		}
		/// <summary>
		/// Return the collection of user identifiers (for all users)
		/// </summary>
		/// <returns>Collection of galdevia identifiers which can be processed for CPC assignment</returns>
		public Collection<int> ReturnAllUserIdentifiers ()
		{
			Collection<int> returnCollection = new Collection<int>();

			lock (userlock)
			{
				foreach(int identifier in _usersByIdentifier.Keys)
				{
					returnCollection.Add(identifier);
				}
			}
			return returnCollection;
		}
		/// <summary>
		/// Retrieve a user notification based on the Galdevia identifier
		/// </summary>
		/// <param name="identifier"><paramref name="identifier"/>Galdevia identifier retrieved from a string</param>
		/// <returns><see cref="IUserNotification"/>User notification</returns>
		public IUserNotification GetUserByIdentifier (int identifier)
		{
			lock (userlock)
			{
				if (_usersByIdentifier.ContainsKey(identifier))
				{
					return (IUserNotification)_usersByIdentifier[identifier];
				}
			}
			return null;
		}
		/// <summary>
		/// Return the collection of hunt group identifiers (for all users)
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <returns>Collection of galdevia identifiers which can be processed for CPC assignment</returns>
		public Collection<int> ReturnHuntGroupIdentifiers (int switchIdentifier)
		{
			Collection<int> returnCollection = new Collection<int>();

			lock (_huntgroupLock)
			{
				foreach(int identifier in _huntgroupsByIdentifier.Keys)
				{
					IHuntgroupNotification notification = (IHuntgroupNotification)_huntgroupsByIdentifier[identifier];
					if (notification.SwitchIdentifier == switchIdentifier)
					{
						// add this one to the return list
						returnCollection.Add(identifier);
					}
				}
			}
			return returnCollection;
		}
		/// <summary>
		/// Return the collection of hunt group identifiers (for all users)
		/// </summary>
		/// <returns>Collection of galdevia identifiers which can be processed for CPC assignment</returns>
		public Collection<int> ReturnAllHuntGroupIdentifiers ()
		{
			Collection<int> returnCollection = new Collection<int>();

			lock (_huntgroupLock)
			{
				foreach(int identifier in _huntgroupsByIdentifier.Keys)
				{
					returnCollection.Add(identifier);
				}
			}
			return returnCollection;
		}
		/// <summary>
		/// Return the collection of users in a hunt group
		/// </summary>
		/// <param name="hgName">HuntGroup name</param>
		/// <returns>Collection of galdevia identifiers which are agents in the hunt group</returns>
		public Collection<MembershipData> ReturnHuntGroupMemberIdentifiers (string hgName)
		{
			return _agentMemberships.GetAgentList(hgName);
		}
		/// <summary>
		/// Retrieve a hunt group notification based on the Galdevia identifier
		/// </summary>
		/// <param name="identifier"><paramref name="identifier"/>Galdevia identifier retrieved from a string</param>
		/// <returns><see cref="IHuntgroupNotification"/>Hunt group notification</returns>
		public IHuntgroupNotification GetHuntGroupByIdentifier (int identifier)
		{
			lock (_huntgroupLock)
			{
				if (_huntgroupsByIdentifier.ContainsKey(identifier))
				{
					return (IHuntgroupNotification)_huntgroupsByIdentifier[identifier];
				}
			}
			return null;
		}
		/// <summary>
		/// Convert all users to string (CSV format)
		/// <see cref="string" />String of all users on this switch (comma seperated)
		/// </summary>
		/// <returns>string</returns>
		public override string ToString()
		{
			string textString = string.Empty;
			// Joins the "switch.name" keys, e.g. "3.Bob,3.Ann", in the table's own order, which is
			// not defined.
			foreach (string username in _usersByName.Keys)
			{
				if (textString.Length > 0)
				{
					textString = textString + "," + username;
				}
				else
				{
					textString = username;
				}
			}
			return textString;
		}
		/// <summary>
		/// Check if a user exists in the dictionary
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of user</returns>
		/// <returns>boolean for found</returns>
		public bool UserExists (int switchIdentifier, string name)
		{
            if (!string.IsNullOrEmpty(name))
			{
				// Users are keyed as "switch.name", so switch 3 and name "Bob" give "3.Bob"; the
				// same name on two switches gives two entries.
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_usersByName.ContainsKey(idName))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Check if a hunt group exists in the dictionary
		/// </summary>
        /// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of hunt group</returns>
		/// <returns>boolean for found</returns>
		public bool HuntGroupExists (int switchIdentifier, string name)
		{
			// RetreiveHuntGroupId returns 0 when nothing is found, so a group whose identifier is
			// 0 also counts as missing here.
			if (RetreiveHuntGroupId(switchIdentifier, name) == 0)
				return false;
			else
				return true;
		}
		/// <summary>
		/// Checks if a hungroup exists and returns its unique id.
		/// </summary>
		/// <param name="switchIdentifier"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public int RetreiveHuntGroupId(int switchIdentifier, string name)
		{
			// An empty or null name always yields 0, the "not found" value.
			if (!string.IsNullOrEmpty(name))
			{
				string idName = string.Format("{0}.{1}", switchIdentifier, name);
				if (_huntgroupsByUniqueName.ContainsKey(idName))
				{
					HuntGroupNotification myHuntGroup = (HuntGroupNotification)_huntgroupsByUniqueName[idName];
					return myHuntGroup.GetIdentifier();
				}
				// if we didn't find the hg by the uniquename lets check by name.
				if (_huntgroupsByName.ContainsKey(name))
				{
					HuntGroupNotification myHuntGroup = (HuntGroupNotification)_huntgroupsByName[name];
					return myHuntGroup.GetIdentifier();
				}
			}
			return 0;
		}
		/// <summary>
		/// Add user to internal list and return Galdevia identifier (if add was successful)
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <param name="name">Name of the user <see cref="string" /></param>
		/// <param name="DN">Extension number of the user <see cref="string" /></param>
		/// <param name="agent">Type of user <see cref="UserAgentState" /></param>
		/// <param name="userData">SIP SUBSCRIBE message or MAKE CALL message to the CPC <see cref="Object" /></param>
		/// <param name="force"> Force the addition of the user. Overright any previous values</param>
		/// <returns>The Galdevia identifier (string)</returns>
		public string AddUser (int switchIdentifier, DateTime eventTime, string name, string extension, UserAgentState agent, object userData, bool force)
		{
			// Returns the user's identifier string. It is empty when the user is new and the add
			// fails, or when the user exists but has no identifier.
			string theId = string.Empty;

			bool exists = GetUserId(switchIdentifier, name, out theId);

			if (exists == false)
			{
				// it didn't exist yet... so add it
				UserNotification user = new UserNotification(CurrentDeviceHandler);
				user.SwitchIdentifier = switchIdentifier;
				user.Name = name;
				user.Extension = extension;

				// New users start logged off even when reported logged on; the logon arrives later
				// as a state change. Listed non-agent kinds keep their kind, and anything else
				// becomes a plain USER.
				switch (agent)
				{
					case (UserAgentState.AGENT_LOGGED_ON):
					case (UserAgentState.AGENT_LOGGED_OFF):
					{	
						user.SetAgentState(UserAgentState.AGENT_LOGGED_OFF);
						break;
					}
					case UserAgentState.NONAGENT_EXT_ASSIGN:
					case UserAgentState.NONAGENT:
                    case UserAgentState.RESERVED:
                    case UserAgentState.RTCE_NONAGENT:
                    case UserAgentState.REGULAR_EXTENSION:
					{
						user.SetAgentState(agent);
						break;
					}
					default:
					{
						user.SetAgentState(UserAgentState.USER);
						break;
					}
				}

				user.DiscoveredThisTime = true;

				// DataPump this user ...
				exists = AddUser (switchIdentifier, eventTime, name, extension, user, userData, force);
				// The new object's identifier is returned, not theId, which is still empty for a
				// new user.
				if (exists == true)
				{
					// return the actual IDENTIFIER
					return user.GetIdentifierString();
				}
			}
			else
			{
				// see if we need to force this
				if (force == true)
				{
					// yep they want to force it ....
					int galdeviaId = Int32.Parse(theId);
					// we know it exists .... retrieve it
					UserNotification userNotification = RetrieveUser (switchIdentifier, name);
					// This is the call to the data pump
					AddUser (switchIdentifier, eventTime, name, extension, userNotification, userData, force);
				}
			}
			return theId;
		}

		/// <summary>
		/// Remove this user from the internal list
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="agentId">Id of the handler maintained by the component</param>
		/// <param name="userName">Name of the user <see cref="string" /></param>
		/// <param name="temporary">If true, this is a temp release and the component should not unregister from the DSR</param>
		/// <returns>If the remove was successfull <see cref="boolean" /></returns>
		public bool RemoveUser (int switchIdentifier, int agentId, string userName, bool temporary, RemoveAgentType isAgent, RemoveAgentContext context)
		{
            // see if we can find it via the ID
            lock(userlock)
            {
                // Only the identifier entry is removed here; RemoveByName clears the name entry,
                // the memberships and the data pump.
                string lookupName = string.Empty;

                if(_usersByIdentifier.ContainsKey(agentId))
                {
                    UserNotification notification = (UserNotification)_usersByIdentifier[agentId];

                    // Non-agent-assistance users are kept in the register and the call returns
                    // false, so the default non-agent user stays in place.
                    if(notification != null)
                    {
                        if (!notification.NonAgentAssistance)
                        {
                            lookupName = notification.Name;

                            // remove it
                            _usersByIdentifier.Remove(agentId);

                            return RemoveByName(switchIdentifier, agentId, lookupName, temporary, isAgent, context);
                        }
                        else
                        {
                            return (false);
                        }

                    }
                    else
                    {
                        // A null entry is cleared. The name passed on stays empty, so RemoveByName
                        // looks up the key "switch." with no name.
                        _usersByIdentifier.Remove(agentId);

                        if (!string.IsNullOrEmpty(userName))
                        {
                            return RemoveByName(switchIdentifier, agentId, lookupName, temporary, isAgent, context);
                        }
                    }
                    
                }
                else
                {
                    // nothing found locally via the id, just send it to the dataPump directly
                    lookupName = userName;
                    if (_datapump != null)
                    {
                        _datapump.RemoveAgent(switchIdentifier, agentId, lookupName, temporary, isAgent, context);
                    }
                }
            }
			return false;
		}
		
		/// <summary>
		/// Remove this user from the internal list
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name">Name of the user <see cref="string" /></param>
		/// <returns>Boolean indicating if it was successful or not</returns>
		private bool RemoveByName (int switchIdentifier, int agentId, string name, bool temporary, RemoveAgentType isAgent, RemoveAgentContext context)
		{
			// Removes the name entry, then the agent's group memberships, then the agent itself
			// from the data pump, in that order.
			string idName = string.Format("{0}.{1}",switchIdentifier, name);

			if (_usersByName.ContainsKey(idName))
			{
				// remove it;
				_usersByName.Remove(idName);

			}

			// now go and update any hunt groups ....
			// first get the HGs that this user/agent belongs to
            RemoveHuntGroupContext mappedContext = RemoveHuntGroupContext.AGENT_GONE;

            switch(context)
            {
                case RemoveAgentContext.SHUTDOWN:
                    {
                        mappedContext = RemoveHuntGroupContext.PROCESS_SHUTDOWN;
                        break;
                    }
                case RemoveAgentContext.CPCRESET:
                    {
                        mappedContext = RemoveHuntGroupContext.CPC_RESET;
                        break;
                    }
                case RemoveAgentContext.OUT_OF_SERVICE:
                    {
                        mappedContext = RemoveHuntGroupContext.OUT_OF_SERVICE;
                        break;
                    }
                case RemoveAgentContext.EXTENSION_UNASSIGN:
                    {
                        mappedContext = RemoveHuntGroupContext.EXTENSION_UNASSIGN;
                        break;
                    }
                case RemoveAgentContext.NETWORK_DESTROYED:
                    {
                        mappedContext = RemoveHuntGroupContext.NETWORK_DESTROYED;
                        break;
                    }
                case RemoveAgentContext.BACKUP_COMPLETE:
                    {
                        mappedContext = RemoveHuntGroupContext.BACKUP_COMPLETE;
                        break;
                    }
            }

			// The membership list is read by name before it is changed, so each group the agent
			// was in gets its own member-removal message.
			Collection<MembershipData> hgMembers = _agentMemberships.GetHuntGroupList(name);
			if (hgMembers != null)
			{
				// go through and remove it from them ....
				foreach(MembershipData item in hgMembers)
				{
					// go ahead and remove it from the list
                    DataPumpRemoveHuntGroupMember(switchIdentifier, item.HuntGroupId, agentId, mappedContext);
				}
			}
			// A temporary removal keeps the local memberships, so SendHuntGroupMembership can
			// resend them when the agent returns.
			if (temporary == false)
			{
				// only remove its membership if it is a perm delete
				_agentMemberships.RemoveAgent(name, agentId.ToString());
			}

            // Remove this user completely
            return _datapump.RemoveAgent(switchIdentifier, agentId, name, temporary, isAgent, context);
		}
		/// <summary>
		/// Send out the membership Data for this user ....
		/// </summary>
		/// <param name="agentId">The identifier of the agent we are going to process membership for</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <returns>Boolean of results</returns>
		public bool SendHuntGroupMembership (int switchIdentifier, int agentId, DateTime eventTime, long transactionValue)
		{
			string name = string.Empty;
			if (_usersByIdentifier.ContainsKey(agentId))
			{
				UserNotification user = (UserNotification)_usersByIdentifier[agentId];
				name = user.Name;
				Collection<MembershipData> hgMembers = _agentMemberships.GetHuntGroupList(name);
				if (hgMembers != null)
				{
					// The group lock is held while AddUserToHuntGroup and ToggleUsersInHuntGroup
					// run, and these take the user lock inside it.
					lock(_huntgroupLock)
					{
						// go through and send the membership for each of them ....
						foreach(MembershipData item in hgMembers)
						{
							// first find that hung group ....
							if (_huntgroupsByIdentifier.ContainsKey(item.HuntGroupId))
							{
								// found it, now we can send the DSR
								HuntGroupNotification hgList = (HuntGroupNotification)_huntgroupsByIdentifier[item.HuntGroupId];
								object huntGroupMembershipData = CurrentDataPump.Encoder.GenerateAddHuntGroupMemberMessage(hgList.SwitchIdentifier, hgList.Name, hgList.Extension, user.SwitchIdentifier, user.Name, user.Extension, hgList.AGENT, eventTime);
								// Forced so an existing membership is sent again, not just marked
								// UNAVAILABLE.
								AddUserToHuntGroup(hgList.SwitchIdentifier, hgList.Name, user.SwitchIdentifier, user.Name, eventTime, huntGroupMembershipData, true);
								// Availability is taken from the stored membership before the add.
								// Only AVAILABLE counts as available; every other value resends as
								// not available.
								ToggleUsersInHuntGroup(hgList.SwitchIdentifier, hgList.Name, user.SwitchIdentifier, user.Name, (item.Available == Availability.AVAILABLE), hgList.AGENT, eventTime, transactionValue, false);
							}
						}
					}
				}
				return (true);
			}
			return (false);
		}
		/// <summary>
		/// Add a collection of users to the internal list
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <param name="userlist"><see cref="ArrayList" />Collection of users</param>
		/// <returns>Any Galdevia Identifier</returns>
		public string AddUsers (int switchIdentifier, DateTime eventTime, Collection<CSTASimpleIdentifier> userlist)
		{
			// Returns the identifier of the first user added. An existing user's lookup overwrites
			// this value, so a later existing user's identifier or an empty string can be returned
			// instead. Empty when nothing was added or found.
			string theGaldeviaIdentifier = string.Empty;
			bool ok = false;

			foreach(CSTASimpleIdentifier csi in userlist)
			{
				if (!UserExists(switchIdentifier, csi.Name))
				{
					// ok it doesn't exist ... continue ...
					UserNotification added = new UserNotification(CurrentDeviceHandler);
					added.SwitchIdentifier = switchIdentifier;
					added.Name = csi.Name;
					added.Extension = csi.Extension;
					added.DiscoveredThisTime = true;

					// DataPump this user ...
					ok = AddUser (switchIdentifier, eventTime, csi.Name, csi.Extension, added, null, false);
					if (string.IsNullOrEmpty(theGaldeviaIdentifier))
					{
						theGaldeviaIdentifier = added.Identifier;
					}
				}
				else
				{
					if (GetUserId (switchIdentifier, csi.Name, out theGaldeviaIdentifier))
					{
						ok = true;
					}
				}
			}
			if (ok)
			{
				return theGaldeviaIdentifier;
			}
			else
			{
				return string.Empty;
			}
		}
		/// <summary>
		/// Add a user to the internal list
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <param name="userlist">Object version (for interface)</param>
		/// <returns>Any Galdevia Identifier</returns>
		public string AddUsers (int switchIdentifier, DateTime eventTime, Object userlist)
		{			
			// Any other type of list is ignored and an empty string is returned.
			if (userlist is Collection<CSTASimpleIdentifier>)
			{
				Collection<CSTASimpleIdentifier> usersToAdd = (Collection<CSTASimpleIdentifier>)userlist;
				
				return AddUsers(switchIdentifier, eventTime, usersToAdd);
			}
			return string.Empty;
		}
		/// <summary>
		/// Set the logon status for a given user
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <param name="userName">Name of one of the users <see cref="string" /></param>
		/// <param name="userExtension">Extension of one of the users <see cref="string" /></param>
		/// <param name="logonData">Logon data for this message</param>
		public bool SetUserLogonState (int switchIdentifier, DateTime eventTime, string userName, string userExtension, Object logonData)
		{
			// A null notification makes AddUser build a new user for an unknown name. For a known
			// name nothing is sent, because force is false.
			return (AddUser (switchIdentifier, eventTime, userName, userExtension, null, logonData, false));
		}
		/// <summary>
		/// Make a collection of agents available
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		public bool LogOffAgents (int switchIdentifier)
		{
            // Logs off every agent on the switch that is not already logged off, except
            // non-agent-assistance users. Returns true if at least one state change was accepted.
            TraceLogger.RTCEAgentTrace(string.Format("LogOffAgents {0}", switchIdentifier));
			bool calledSetLogOff = false;
			lock (userlock)
			{
				foreach(UserNotification notification in _usersByIdentifier.Values)
				{
					if (notification != null)
					{
						if (notification.SwitchIdentifier.Equals(switchIdentifier))
						{
							if (notification.Logon != LogonState.LOGGED_OFF && notification.NonAgentAssistance == false)
							{
								// this agent exists on this network
								if (notification.ApplyState(UserState.AGENT_LOGGED_OFF_LOGOFFSP1CPC, _deviceHandler.CurrentConfiguration.CurrentTime, 0, false) == true)
								{
									calledSetLogOff = true;
								}
							}
						}
					}
				}
			}
			return (calledSetLogOff);
		}
		/// <summary>
		/// Set all HG's to out of service
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		public bool SetHuntGroupsOutOfService (int switchIdentifier)
		{
			// Marks each group on the switch out of service and sends that to the data pump.
			// Groups already out of service are skipped, as are groups whose identifier does not
			// parse as a number.
			bool calledSetOutOfService = false;
			lock (_huntgroupLock)
			{
				foreach(HuntGroupNotification notification in _huntgroupsByUniqueName.Values)
				{
					if (notification != null)
					{
						if (notification.SwitchIdentifier.Equals(switchIdentifier))
						{
							if (notification.ServiceMode != HuntgroupServiceMode.OUT_OF_SERVICE)
							{
								int hgId = -1;
								if (int.TryParse(notification.Identifier, out hgId))
								{
									// this HG exists on this network
									object huntGroupData = CurrentDataPump.Encoder.GenerateAddHuntGroupOutOfServiceMessage(hgId, _deviceHandler.CurrentConfiguration.CurrentTime);
									bool thisBooleanIsNotImportant = false;
									// The processed flag from the data pump is ignored; the local
									// mode is set to OUT_OF_SERVICE regardless.
									CurrentDataPump.AddHuntGroupState(huntGroupData, true, ref thisBooleanIsNotImportant);
									notification.ServiceMode = HuntgroupServiceMode.OUT_OF_SERVICE;
									calledSetOutOfService = true;
								}
							}
						}
					}
				}
			}
			return (calledSetOutOfService);
		}
		/// <summary>
		/// Add user to UserHandler
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <param name="name">Name of the user <see cref="string" /></param>
		/// <param name="extension">Extension number of the user <see cref="string" /></param>
		/// <param name="passedNotification"><see cref="UserNotification" />UserNotification, if the notification is null a new object will be created</param>
		/// <param name="userData">SIP SUBSCRIBE message or MAKE CALL message to the CPC <see cref="Object" /></param>
		/// <param name="force"> Force the addition of the user. Overright any previous values</param>
		/// <returns>UserNotification</returns>
		public bool AddUser(int switchIdentifier, DateTime eventTime, string name, string extension, UserNotification passedNotification, object userData, bool force)
		{
			// With a null notification and an existing user, force sends null to DataPumpUser,
			// which then builds its message from that null.
			bool usedOk = false;

			if (name != null)
			{
				// Existence is checked by "switch.name" before any send, so an unforced add of a
				// known user changes nothing and returns false.
				if (UserExists (switchIdentifier, name) == false)
				{
					if (passedNotification != null)
					{
						// A passed notification is always marked discovered, so it survives the
						// next ClearUsersDiscoveredThisTime pass.
						passedNotification.DiscoveredThisTime = true;
						// data pump this use
						DataPumpUser (name, eventTime, passedNotification, userData);
						usedOk = true;
					}
					else
					{
						// create a basic user item
						UserNotification userItem = new UserNotification(CurrentDeviceHandler);
                        userItem.SwitchIdentifier = switchIdentifier;
						userItem.Name = name;
						userItem.Extension = extension;
						userItem.DiscoveredThisTime = true;

						// data pump this use
						DataPumpUser (name, eventTime, userItem, userData);
						usedOk = true;
					}
				}
				else
				{
					// go ahead and use it
					// Check if this is a force set request
					if (force==true)
					{
						DataPumpUser (name, eventTime, passedNotification, userData);
						usedOk = true;
					}
				}
				// all done ...
				return usedOk;
			}
			return (false);
		}
		/// <summary>
		/// Update an agent's status
		/// </summary>
		/// <returns>Whether it was processed successfully</returns>
		public bool UpdateAgentStatus(IUserNotification agentToUpdate)
		{
			// Re-pumps the stored agent and then removes it from the identifier table only. The
			// name table keeps its entry, so name lookups still find it afterwards.
			if (agentToUpdate != null)
			{
				if (agentToUpdate.IsAgent == true)
				{
					int identifier = agentToUpdate.GetIdentifier();
					// The identifier is tried first, and the name on the notification's switch is
					// the fallback.
					UserNotification foundUser = RetrieveUserByIdentifier(identifier);

					if (foundUser == null)
					{
						foundUser = RetrieveUser(agentToUpdate.SwitchIdentifier, agentToUpdate.Name);
					}
					if (foundUser != null)
					{
						// Without a configuration the event time stays DateTime.MinValue.
						DateTime eventTime = DateTime.MinValue;

						if (_deviceHandler != null)
						{
							if (_deviceHandler.CurrentConfiguration != null)
							{
                                eventTime = _deviceHandler.CurrentConfiguration.CurrentTime;
							}
						}

						// ok so it was valid, so we need to convert it back from agent -> user ...
						// this should clean it up all the way
						if (DataPumpUser (agentToUpdate.Name, eventTime, foundUser, null))
						{
							// Remove this user from the list
							if (_usersByIdentifier != null)
							{
								if (_usersByIdentifier.ContainsKey(identifier))
								{
									try
									{
										_usersByIdentifier.Remove(identifier);
									}
									catch (Exception e)
									{
										TraceLogger.LogException(e);
									}
								}
							}
							return (true);
						}
					}
				}
			}
			return (false);
		}
		/// <summary>
		/// Perform the work for datapumping a user message to the IClientSessionManager
		/// </summary>
		private bool DataPumpUser (string username, DateTime eventTime, UserNotification un, Object userData)
		{
			// Adds a user to both tables once it has an identifier. The identifier comes from the
			// data pump, or from a running counter when there is no data pump. Returns true if
			// either table gained an entry.
			if (_usersByName != null)
			{
				if (!string.IsNullOrEmpty(username))
				{
					int galdeviaIdentifier = -1;

					if (_datapump != null)
					{
						// Caller-supplied message data is sent as given. Only when none is passed
						// is an add-agent or add-user message built, chosen by IsAgent.
						if (userData == null)
						{
							if (un.IsAgent == true)
							{
								userData = _datapump.Encoder.GenerateAddAgentMessage(un.SwitchIdentifier, username, "", un.Extension, true, "", eventTime);
							}
							else
							{
								userData = _datapump.Encoder.GenerateAddUserMessage(un.SwitchIdentifier, username, "", un.Extension, true, "", eventTime);
							}
						}
                        bool thisBooleanIsNotImportant = false;
						_datapump.AddAgent(userData, ref thisBooleanIsNotImportant, ref galdeviaIdentifier);
					}
					else
					{
						// With no data pump, identifiers are taken from a counter, so they are
						// unique only within this process.
						galdeviaIdentifier = nodatapumpiterator++;
					}
					// -1 means the data pump assigned no identifier; the user is then put in
					// neither table and the method returns false.
					if (galdeviaIdentifier != -1)
					{
						bool added = false;
						string idName = username;
						lock(userlock)
						{
							// An identifier already in the table is only traced here; the existing
							// entry is kept further down and the new object is not stored under
							// that identifier.
							if (_usersByIdentifier.ContainsKey(galdeviaIdentifier))
							{
								if (added == false)
								{
									TraceLogger.DataConnectorTrace(string.Format("Matching user identifiers {0} - matches identifier ({1})", username, galdeviaIdentifier.ToString()));
									added = true;
								}
							}
						}
						// The identifier is written to the notification even when it is already
						// taken, so two objects can carry the same identifier.
						un.Identifier = galdeviaIdentifier.ToString();

						if (galdeviaIdentifier <= 0)
						{
                            if (TraceLogger.tsAssertionEnabled)
                                Debug.Assert(false);
						}
						// indicate that we have at least attempted one adding to the list
						// This need to go before it can be made null
						un.RealUser = true;

						lock(userlock)
						{
							bool returnValue = false;
							// Each table is added to only if its key is absent. An existing entry
							// is never replaced, so re-pumping an existing user leaves the stored
							// object as it was.
							if (!_usersByIdentifier.ContainsKey(galdeviaIdentifier))
							{
								try
								{
									if (un != null)
									{
										_usersByIdentifier.Add (galdeviaIdentifier, un);
										returnValue = true;
									}
								}
								catch (Exception e)
								{
									TraceLogger.LogException(e);
								}
							}
							// The name key uses the notification's own switch, not a switch
							// argument, so it must match the switch the user was created with.
							string localName = string.Format("{0}.{1}",un.SwitchIdentifier, username);
							if (!_usersByName.ContainsKey(localName))
							{
								try
								{
									if (un != null)
									{
										_usersByName.Add(localName, un);
										returnValue = true;
									}
								}
								catch (Exception e)
								{
									TraceLogger.LogException(e);
								}
							}
							return returnValue;
						}
					}
					else
					{
                        if (TraceLogger.tsAssertionEnabled)
                            Debug.Assert(false);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Perform the work for datapumping a user message to the IClientSessionManager
		/// </summary>
		private string DataPumpHuntGroup (int switchIdentifier, DateTime eventTime, string huntGroupName, string huntGroupExtension, bool distributed, AgentHuntGroupState agentHuntGroup, object huntGroupObject, bool force)
		{
			// Adds a new agent hunt group under three keys: "switch.name", bare name, and
			// identifier. For an existing group it can re-send the add when forced, and returns
			// the stored identifier.
			if (_huntgroupsByUniqueName != null) // This was updated 8/27/07, we will always consult the uniquename first
            {
				if (!string.IsNullOrEmpty(huntGroupName))
				{
					// Existence is tested through the bare-name fallback too, so a same-named
					// group on another switch blocks the add and sends the call to the
					// existing-group branch.
					if (HuntGroupExists(switchIdentifier, huntGroupName) == false)
					{
						// double check this is a agent queue AND NOT a skill set ....
						if (AgentHuntGroupStates.IsAgentHuntGroup(agentHuntGroup))
						{
							TraceLogger.RTCEAgentTrace(huntGroupName + " added, agent hunt group(or partial agent hunt group) " + agentHuntGroup);

							HuntGroupNotification newHG = new HuntGroupNotification(_deviceHandler, _agentMemberships, distributed);
                            newHG.SwitchIdentifier = switchIdentifier;
							newHG.Name = huntGroupName;
							newHG.Extension = huntGroupExtension;
							newHG.DiscoveredThisTime = true;
							if (AgentHuntGroupStates.IsAgentHuntGroup(agentHuntGroup))
							{
								newHG.SetAgentState(agentHuntGroup);
							}
							int galdeviaIdentifier = -1;

							if (_datapump != null)
							{
								if (huntGroupObject == null)
								{
									huntGroupObject = _datapump.Encoder.GenerateAddHuntGroupMessage(switchIdentifier, huntGroupName, huntGroupExtension, agentHuntGroup, eventTime);
								}
								_datapump.AddHuntGroup (huntGroupObject, ref galdeviaIdentifier);
							}
							else
							{
								galdeviaIdentifier = nodatapumpiterator++;
							}

							// -1 (no identifier) and 0 only trigger an assertion when it is
							// enabled; the group is still stored under that identifier.
							if (galdeviaIdentifier == -1)
							{
                                if (TraceLogger.tsAssertionEnabled)
                                    Debug.Assert(false);
							}
							newHG.Identifier = galdeviaIdentifier.ToString();

							if (newHG.GetIdentifier() == 0)
							{
                                if (TraceLogger.tsAssertionEnabled)
                                    Debug.Assert(false);
							}
							// add to our list
							string idName = string.Format("{0}.{1}",switchIdentifier,huntGroupName);
							// Each of the three tables is filled only when its key is free. Two
							// groups with one name on different switches share the bare-name slot,
							// and the first one stored keeps it.
							lock (_huntgroupLock)
							{
								if (!_huntgroupsByUniqueName.ContainsKey(idName))
								{
									try
									{
										// Finally add to our internal HG list
										// ok add both to the list
										_huntgroupsByUniqueName.Add (idName, newHG);
									}
									catch (Exception e)
									{
										TraceLogger.LogException(e);
									}
								}
								if (!_huntgroupsByName.ContainsKey(huntGroupName))
								{
									try
									{
										_huntgroupsByName.Add (huntGroupName, newHG);
									}
									catch (Exception e)
									{
										TraceLogger.LogException(e);
									}
								}
								//also index by identifier.
								if (!_huntgroupsByIdentifier.ContainsKey(galdeviaIdentifier))
								{
									try
									{
										_huntgroupsByIdentifier.Add (galdeviaIdentifier, newHG);
									}
									catch (Exception e)
									{
										TraceLogger.LogException(e);
									}
								}
							}
							// return the actual IDENTIFIER
							return galdeviaIdentifier.ToString();
						}
						else
						{
							TraceLogger.RTCEAgentTrace(huntGroupName + " not added, empty or non agent hunt group");
						}
					}
					else
					{
						// go ahead and use it
						// Check if this is a force set request
						if (force==true)
						{
							// double check this is a agent queue AND NOT a skill set ....
							if (_datapump != null)
							{
								if (AgentHuntGroupStates.IsAgentHuntGroup(agentHuntGroup))
								{
									if (huntGroupObject == null)
									{
										huntGroupObject = _datapump.Encoder.GenerateAddHuntGroupMessage(switchIdentifier, huntGroupName, huntGroupExtension, agentHuntGroup, eventTime);
									}

									int galdeviaIdentifier = -1;
									_datapump.AddHuntGroup (huntGroupObject, ref galdeviaIdentifier);
								}
							}
						}
						// we know it exists .... retrieve it
						string idName = string.Format("{0}.{1}",switchIdentifier,huntGroupName);
						if (_huntgroupsByUniqueName.ContainsKey(idName))
						{
							HuntGroupNotification myHuntGroup = (HuntGroupNotification)_huntgroupsByUniqueName[idName];
							return myHuntGroup.Identifier;
						}						
						// if we didn't find the hg by the uniquename lets check by name.
						if (_huntgroupsByName.ContainsKey(huntGroupName))
						{
							HuntGroupNotification myHuntGroup = (HuntGroupNotification)_huntgroupsByName[huntGroupName];
							return myHuntGroup.Identifier;
						}
					}
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Perform the work for datapumping a user message to the IClientSessionManager
		/// </summary>
		private bool DataPumpHuntGroupState (int switchIdentifier, DateTime eventTime, string huntGroupName, object huntGroupStateData, bool force)
		{
			// Returns the data pump's processed flag. It stays false when the group is unknown,
			// there is no data pump, or no state data was given.
			bool processedOk = false;

			if (_huntgroupsByUniqueName != null) // This was updated 8/27/07, we will always consult the uniquename first
            {
				if (!string.IsNullOrEmpty(huntGroupName))
				{
					HuntGroupNotification foundHuntGroup = RetrieveHuntGroup(switchIdentifier, huntGroupName);
					if (foundHuntGroup != null)
					{
						if (_datapump != null)
						{
							if (huntGroupStateData != null)
							{
								_datapump.AddHuntGroupState(huntGroupStateData, force, ref processedOk);
							}
						}
					}
				}
			}
			return (processedOk);
		}
		/// <summary>
		/// Perform the work for datapumping a user message to the IClientSessionManager
		/// </summary>
		private bool DataPumpHuntGroupMember (int switchIdentifier, DateTime eventTime, string huntGroupName, UserNotification un, Object huntGroupData, bool force)
		{
            // Records an agent's membership in a group and sends it to the data pump. Returns true
            // only when a message was handed to a data pump.
            if (_huntgroupsByUniqueName != null) // This was updated 8/27/07, we will always consult the uniquename first
            {
                if (!string.IsNullOrEmpty(huntGroupName))
                {
                    HuntGroupNotification foundHuntGroup = RetrieveHuntGroup(switchIdentifier, huntGroupName);
                    if (foundHuntGroup != null)
                    {
                        ArrayList arrayList = null;

                        // Non-agents are never made members; this is only traced and false is
                        // returned.
                        if (!un.IsAgent)
                        {
                            TraceLogger.RTCEAgentTrace("Non agent " + un.Name + "<" + un.AGENT + "> not added to " + huntGroupName);
                        }
                        else
                        {
                            // An existing membership is re-added only when forced; the code notes
                            // that QSIG agents can be added twice.
                            if (!_agentMemberships.AgentMembershipExists(un.Name, huntGroupName) || (force == true))
                            {
                                // QSIG agents can get added 2x's
                                _agentMemberships.AddAgent(foundHuntGroup.SwitchIdentifier, un.Name, un.GetIdentifier(), un.IsAgent, huntGroupName, foundHuntGroup.GetIdentifier(), foundHuntGroup.AGENT);

                                // recalcuate if this queue is an agent one or not
                                foundHuntGroup.SetAgentState(_agentMemberships.IsAgentHuntGroup(foundHuntGroup.Name));

                                arrayList = new ArrayList();
                                arrayList.Add(un.GetIdentifierString());
                                if (_datapump != null)
                                {
                                    if (huntGroupData == null)
                                    {
                                        huntGroupData = _datapump.Encoder.GenerateAddAgentToGroupMessage(arrayList, foundHuntGroup.GetIdentifierString(), eventTime);
                                    }
                                    int galdeviaIdentifier = -1;
                                    _datapump.AddHuntGroupMember(huntGroupData, ref galdeviaIdentifier);

                                    return true;
                                }
                            }
                            else
                            {
                                // Toggle agent availablity to unavailable to force state refresh
                                _agentMemberships.UpdateAgentAvailabilty(un.Name, un.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.UNAVAILABLE);
                            }
                        }
                    }
                }
            }
			

			return false;
		}

		/// <summary>
		/// Perform the work for datapumping a user message to the IClientSessionManager
		/// </summary>
		private bool DataPumpRemoveHuntGroupMember (int switchIdentifier, int huntGroupId, int userId, RemoveHuntGroupContext context)
		{
			// NOTE: no lock here, due to a lock order problem, the internal methods will
			// make sure to acquire the lock
			{
                // check for null values before proceding
				if (_huntgroupsByUniqueName != null) // This was updated 8/27/07, we will always consult the uniquename first
				{
					// 0 and -1 both mean "no group" and cause an immediate false.
					if (huntGroupId != -1 && huntGroupId != 0)
					{
						HuntGroupNotification foundHuntGroup = RetrieveHuntgroupByIdentifier(huntGroupId);
						if (foundHuntGroup != null)
						{
							// Both the group and the user must be found by identifier; if either
							// is missing, nothing is sent and false is returned.
							UserNotification foundAgent = RetrieveUserByIdentifier(userId);
							if (foundAgent != null)
							{
								// now remove the user from this HG
								if (_agentMemberships.AgentMembershipExists(foundAgent.Name, foundHuntGroup.Name) == true)
								{

									// Group agent state is recalculated after a member leaves, so
									// it can change once the last agent is gone.
									_agentMemberships.RemoveAgent(foundAgent.Name, userId, foundHuntGroup.Name, huntGroupId);

									// recalcuate if this queue is an agent one or not
									foundHuntGroup.SetAgentState (_agentMemberships.IsAgentHuntGroup(foundHuntGroup.Name));

									// Check for a null data pump first
									if (_datapump != null)
									{
										return _datapump.RemoveHuntGroupMember (switchIdentifier, huntGroupId, userId, context);
									}
								}
								else
								{
									// Check for a null data pump first
									if (_datapump != null)
									{
										return _datapump.RemoveHuntGroupMember (switchIdentifier, huntGroupId, userId, context);
									}
								}
							}
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Update a device with information about the user ....
		/// </summary>
		public bool UpdateDevice(BaseNotification aDevice)
		{
			UserNotification foundUser = RetrieveUser(aDevice.SwitchIdentifier, aDevice.Name);
			if (foundUser != null)
			{
				aDevice.Identifier = foundUser.Identifier;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Retrieve a user from the internal list based on a user's name
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of user</returns>
		/// <returns><see cref="UserNotification" />User object, if failed returns null</returns>
		public UserNotification RetrieveUser(int switchIdentifier, string name)
		{
			UserNotification returnValue = null;
			if (UserExists (switchIdentifier, name) == true)
			{
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_usersByName.ContainsKey(idName))
				{
					returnValue = (UserNotification)_usersByName[idName];
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a user's extension
		/// </summary>
		/// <param name="extension"><paramref name="extension"/>
		/// <see cref="string" />Extension of the user</returns>
		/// <returns><see cref="UserNotification" />UserNotification object, if failed returns null</returns>
		public UserNotification RetrieveUserByExtension (string extension)
		{
			lock (userlock)
			{
				foreach(UserNotification item in _usersByIdentifier.Values)
				{
					if (item.Extension.Equals(extension, StringComparison.InvariantCultureIgnoreCase)) 
					{
						return item;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a user's IP Address, Default Extension / Mod/port
		/// </summary>
		/// <param name="switchIdentifier">The network switch identifier</param>
		/// <param name="defaultExtension">The default extension of the agent</param>
		/// <param name="module">The pri module in the physical IP Office chassis</param>
		/// <param name="port">The QSIG port number</param>
		/// <param name="ipAddress">Galdevia IP Address</param>
		/// <param name="macAddress">Galdevia Mac Address</param>
		/// <param name="logonState">The current state of logon to look for</param>
		/// <param name="allowNoUser">If this is true only process the entry if the logon state is == allowNoUser</param>
		/// <returns><see cref="UserNotification" />UserNotification object, if failed returns null</returns>
		public UserNotification RetrieveUser(int switchIdentifier, int defaultExtension, int module, int port, string ipAddress, string macAddress, LogonState logonState, bool allowNoUser)
		{
			UserNotification returnValue = null;

			bool ipOffice = false;

			// A request is treated as IP Office style when it has a default extension above 0, a
			// module of 0 or more and a port of 1 or more; for example extension 201, module 0,
			// port 1.
			if (defaultExtension > 0 && module >= 0 && port >= 1)
			{
				ipOffice = true;
			}

			// The search path depends on which addresses are given: neither, IP only, MAC only, or
			// both. Each path returns the first match in table order that passes CheckCondition.
			if (string.IsNullOrEmpty(ipAddress) && string.IsNullOrEmpty(macAddress))
			{
				// do it based on a combination default extension / module / port only
				lock (userlock)
				{
					foreach(UserNotification item in _usersByIdentifier.Values)
					{
						if (item != null)
						{
							if (item.SwitchIdentifier.Equals(switchIdentifier) && item.DefaultExtension == defaultExtension)
							{
								// Module and port of -1 both mean "match by switch and default
								// extension only".
								if (module == -1 && port == -1)
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
								else
								{
									if (item.Module == module && item.Port == port)
									{
										UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
										if (returnItem != null)
										{
											return returnItem;
										}
									}
								}
							}
						}
					}
				}
			}
			else if (string.IsNullOrEmpty(macAddress))
			{
				// do it based on a combination of thigs
				lock (userlock)
				{
					foreach(UserNotification item in _usersByIdentifier.Values)
					{
						if (item != null)
						{
							// With IP Office style input, an exact extension, module and port
							// match is tried before the address match for each item.
							if (ipOffice == true)
							{
								if (item.SwitchIdentifier.Equals(switchIdentifier) && item.DefaultExtension == defaultExtension && item.Module == module && item.Port == port)
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
							}
							if (item.SwitchIdentifier.Equals(switchIdentifier) && item.IPAddress.Equals(ipAddress))
							{
								// look for an IP Address of 0 with a port number
								if (((item.IsIPDect || item.IsD100) && item.Port == port) || (!item.IsIPDect && !item.IsD100))
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
							}
						}
					}
				}
			}
			else if (string.IsNullOrEmpty(ipAddress))
			{
				// do it based on a combination of thigs
				lock (userlock)
				{
					foreach(UserNotification item in _usersByIdentifier.Values)
					{
						if (item != null)
						{
							if (ipOffice == true)
							{
								if (item.SwitchIdentifier.Equals(switchIdentifier) && item.DefaultExtension == defaultExtension && item.Module == module && item.Port == port)
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
							}
							if (item.SwitchIdentifier.Equals(switchIdentifier) && item.MacAddress.Equals(macAddress))
							{
								UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
								if (returnItem != null)
                                {
                                    return returnItem;
								}
							}
						}
					}
				}
			}
			else
			{
				// do it based on a combination of thigs
				lock (userlock)
				{
					foreach(UserNotification item in _usersByIdentifier.Values)
					{
						if (item != null)
						{
							if (ipOffice == true)
							{
								if (item.SwitchIdentifier.Equals(switchIdentifier) && item.DefaultExtension == defaultExtension && item.Module == module && item.Port == port)
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
							}

							// SBC-12 4606 search by extnension since it has no MAC address or IP address.
							if ((item.SetType != null) && (item.SetType.CompareTo("4606") == 0))
							{
								if (item.SwitchIdentifier.Equals(switchIdentifier) 
									&& (item.DefaultExtension == defaultExtension)
									&& (item.Port == port))
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
							}
							else
							{
								// SBC-12 4606 may be re-configured with a MAC address after discovery create so we need to 
								// search for them using his default ext, if he can be found go ahead and update his mac and ip address.
								if (item.SwitchIdentifier.Equals(switchIdentifier) 
									&& item.IPAddress.Equals(ipAddress) && item.MacAddress.Equals(macAddress))
								{
									UserNotification returnItem = CheckCondition(allowNoUser, logonState, item);
									if (returnItem != null)
                                    {
                                        return returnItem;
									}
								}
							}
						}
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Check if the item is in the correct state
		/// </summary>
		private static UserNotification CheckCondition(bool allowNoUser, LogonState logonState, UserNotification item)
		{
			// UNKNOWN as the wanted logon state matches any logon. No-user entries qualify only
			// when allowNoUser is true.
			if (item.IsNoUser())
			{
				if (allowNoUser == true)
				{
					if (logonState == LogonState.UNKNOWN)
					{
						return item;
					}
					else if (item.Logon == logonState)
					{
						return item;
					}
				}
			}
			else
			{
				if (logonState == LogonState.UNKNOWN)
				{
					return item;
				}
				else if (item.Logon == logonState)
				{
					return item;
				}
			}
			return null;
		}
		/// <summary>
		/// Retrieve the list of users
		/// </summary>
		/// <param name="switchId">Switch identifier for this set of users</param>
		/// <returns>List of names</returns>
		/// <returns>List of string names / extensions</returns>
		public List<string> GetAgentLoggedOnList (int switchId)
		{
			// Covers logged-on users on every switch in the register.
			List<string> returnValue = new List<string>();
			lock (userlock)
			{
				foreach(UserNotification item in _usersByIdentifier.Values)
				{
					if (item != null)
					{
						if (item.Logon == LogonState.LOGGED_ON)
						{
							returnValue.Add(item.Name);
						}
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Retrieve the list of users
		/// </summary>
		/// <param name="switchId">Switch identifier for this set of users</param>
		/// <returns>List of names</returns>
		/// <returns>List of string names / extensions</returns>
		public List<string> GetAgentLoggedOffList (int switchId)
		{
			// Covers logged-off users on every switch in the register.
			List<string> returnValue = new List<string>();
			lock (userlock)
			{
				foreach(UserNotification item in _usersByIdentifier.Values)
				{
					if (item != null)
					{
						if (item.Logon == LogonState.LOGGED_OFF)
						{
							returnValue.Add(item.Name);
						}
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a user's identifier
		/// </summary>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="string" />Name of the users identifier</returns>
		/// <returns><see cref="UserNotification" />UserNotification object, if failed returns null</returns>
		public UserNotification RetrieveUserByIdentifier (string identifier)
		{
			int idValue = 0;
			// A non-numeric identifier gives null, not an exception.
			if (Int32.TryParse(identifier, out idValue))
			{
				return RetrieveUserByIdentifier(idValue);
			}
			return null;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a user's identifier
		/// </summary>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="string" />Name of the users identifier</returns>
		/// <returns><see cref="UserNotification" />UserNotification object, if failed returns null</returns>
		public UserNotification RetrieveUserByIdentifier (int identifier)
		{
			lock (userlock)
			{
				if (_usersByIdentifier.ContainsKey(identifier))
				{
					return (UserNotification)_usersByIdentifier[identifier];
				}
			}
			return null;
		}
		/// <summary>
		/// Retrieve the defaultNonAgent User Object
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <returns><see cref="UserNotification" />UserNotification object, if failed returns null</returns>
		public UserNotification RetrieveDefaultNonAgentObject(int switchIdentifier)
		{
			// Creates the default non-agent hunt group and user on first use, then returns the
			// same user on later calls for that switch.
			UserNotification foundUser = RetrieveUser(switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonAgent);
			if (foundUser == null)
			{
				// Add the user to the system and hang..hunt group ...
				string id = string.Empty;
				
				DateTime eventTime = _deviceHandler.CurrentConfiguration.CurrentTime;
				
				// The group is added first so the user can be made a member of it. If the group
				// add returns no identifier, nothing else is created and null is returned.
				id = AddHuntGroup(switchIdentifier, eventTime, SBCCNameIdentifiers.SBCCNameStringNonHuntGroup, string.Empty, false, AgentHuntGroupState.GALDEVIA_X_QUEUE, null, false);
				if (!string.IsNullOrEmpty(id))
				{
					string retval = AddUser(switchIdentifier, eventTime, SBCCNameIdentifiers.SBCCNameStringNonAgent, string.Empty, UserAgentState.NONAGENT, null, false);
					AddUserToHuntGroup(switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonHuntGroup, switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonAgent, eventTime, null, true);

					HuntGroupNotification hunt = RetrieveHuntGroup(switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonHuntGroup);
					int huntGroupIdentifier = 0;
					if (hunt != null)
					{
						// Both objects are flagged as non-agent assistance, so RemoveUser and
						// RemoveHuntGroup refuse them and ClearUsersDiscoveredThisTime leaves the
						// user's flag alone.
						hunt.NonAgentAssistance = true;
						huntGroupIdentifier = hunt.GetIdentifier();
					}
					
					foundUser = RetrieveUser(switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonAgent);
					if (foundUser != null)
					{
						foundUser.NonAgentAssistance = true;
						// The states are applied in this order, logged off, then ready, then
						// available, so the user ends up available in the default group.
						foundUser.ApplyState(UserState.AGENT_LOGGED_OFF_RECONCILED, eventTime, huntGroupIdentifier, huntGroupIdentifier, Guid.Empty, string.Empty, 0, false, false);
						foundUser.ApplyState(UserState.AGENT_READY_RECONCILED, eventTime, huntGroupIdentifier, huntGroupIdentifier, Guid.Empty, string.Empty, 0, false, false);
						foundUser.ApplyState(UserState.USER_AVAILABLE, eventTime, huntGroupIdentifier, huntGroupIdentifier, Guid.Empty, string.Empty, 0, false, false);

						return foundUser;
					}
				}
			}
			else
			{
				return foundUser;
			}
			return null;
		}
		/// <summary>
		/// Retrieve the defaultNonHuntGroup Object
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <returns><see cref="UserNotification" />UserNotification object, if failed returns null</returns>
		public HuntGroupNotification RetrieveDefaultNonHuntGroupObject(int switchIdentifier)
		{
			// Calling this also creates the default user and group if they do not exist yet.
			UserNotification agent = RetrieveDefaultNonAgentObject(switchIdentifier);
			if (agent != null)
			{
				return RetrieveHuntGroup(switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonHuntGroup);
			}
			return null;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a hu.t group's name
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of hunt group</returns>
		/// <returns><see cref="HuntGroupNotification" />UserNotification object, if failed returns null</returns>
		public HuntGroupNotification RetrieveHuntGroup (int switchIdentifier, string name)
		{
			// Through HuntGroupExists, a group stored under another switch with the same bare name
			// can be returned.
			if (HuntGroupExists(switchIdentifier, name) == true)
			{
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_huntgroupsByUniqueName.ContainsKey(idName))				
				{
					HuntGroupNotification returnValue = (HuntGroupNotification)_huntgroupsByUniqueName[idName];
					return returnValue;
				}
				// check if the HG was found by name only
				if (_huntgroupsByName.ContainsKey(name))
				{
					HuntGroupNotification returnValue = (HuntGroupNotification)_huntgroupsByName[name];
					return returnValue;
				}
			}
			return null;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a hu.t group's name
		/// </summary>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="string" />Galdevia identifier of this hunt group</returns>
		/// <returns><see cref="HuntGroupNotification" />UserNotification object, if failed returns null</returns>
		public HuntGroupNotification RetrieveHuntgroupByIdentifier(string identifier)
		{
			int idValue = 0;
			if (!string.IsNullOrEmpty(identifier))
			{
				if (Int32.TryParse(identifier, out idValue))
				{
					return RetrieveHuntgroupByIdentifier(idValue);
				}
			}
			return null;
		}
		/// <summary>
		/// Retrieve a user from the internal list based on a hu.t group's name
		/// </summary>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="int" />Galdevia identifier of this hunt group</returns>
		/// <returns><see cref="HuntGroupNotification" />UserNotification object, if failed returns null</returns>
		public HuntGroupNotification RetrieveHuntgroupByIdentifier(int identifier)
		{
			lock (_huntgroupLock)
			{
				if (_huntgroupsByIdentifier.ContainsKey(identifier))
				{
					//if there are multiple ecn switches, afaik this is ok because we don't route ACD calls between ecn switches.
					HuntGroupNotification returnValue = (HuntGroupNotification)_huntgroupsByIdentifier[identifier];
					return returnValue;
				}
			}
			return null;
		}
		/// <summary>
		/// Perform all the client side checking against this request, look to see if this user already exists. If it does update it if necessary and return true
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="eventTime">Time associated with this event</param>
		/// <param name="userName"><paramref name="userName"/>
		/// <see cref="string" />Name of the user</param>
		/// <param name="userExtension"><paramref name="userExtension"/>
		/// <see cref="string" />Extension of the user</param>
		/// <param name="details"><paramref name="details"/>
		/// <see cref="UserNotification" />UserNotification</param>
		/// <returns><see cref="string" />Galdevia id of this entry</returns>
		public bool UpdateUser(int switchIdentifier, DateTime eventTime, string userName, string extension, UserNotification details)
		{
			// Returns true in both branches. A known user is updated in place with Assign, and an
			// unknown one is added without force.
			if (UserExists(switchIdentifier, userName) == true)
			{
				UserNotification foundUser = null;
				string idName = string.Format("{0}.{1}",switchIdentifier, userName);
				if (_usersByName.ContainsKey(idName))
				{
					// udpate it ....
					foundUser = (UserNotification)_usersByName[idName];
					// update any relevant information ....
					foundUser.Assign(details);
				}
				return true;
			}
			else
			{
				AddUser(switchIdentifier, eventTime, userName, extension, details, null, false);
				return true;
			}
		}

		/// <summary>
		///  Retrieve the last activity for this user
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of the user</param>
		/// <param name="value"><paramref name="value"/>
		/// <see cref="int" />Most recent activity</param>
		/// <returns>boolean on results of call</returns>
		public bool GetActivity (int switchIdentifier, string name, out int value)
		{
			value = -1;
			if (UserExists(switchIdentifier, name) == true)
			{
				UserNotification foundUser = null;
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_usersByName.ContainsKey(idName))
				{
					// found it now ....
					foundUser = (UserNotification)_usersByName[idName];
					// -1 means no activity recorded; then false is returned and value stays -1.
					if (foundUser.LastActivityIdentifier != -1)
					{
						value = foundUser.LastActivityIdentifier;
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Set the last activity for this user
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of the user</param>
		/// <param name="value"><paramref name="value"/>
		/// <see cref="int" />Most recent activity</param>
		/// <returns>boolean on results of call</returns>
		public bool SetActivity (int switchIdentifier, string name, int value)
		{
			if (UserExists(switchIdentifier, name) == true)
			{
				UserNotification foundUser = null;
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_usersByName.ContainsKey(idName))
				{
					// found it now ....
					foundUser = (UserNotification)_usersByName[idName];
					// Only an activity already set can be replaced. While it is -1, the call
					// returns false and leaves it unchanged.
					if (foundUser.LastActivityIdentifier != -1)
					{
						foundUser.LastActivityIdentifier = value;
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Get the Galdevia Id for this entry
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of the assigned extension</param>
		/// <param name="value"><paramref name="value"/>
		/// <see cref="string" /></param>
		/// <returns></returns>
		public bool GetUserId (int switchIdentifier, string name, out string value)
		{
			value = string.Empty;
			if (UserExists(switchIdentifier, name) == true)
			{
				UserNotification foundUser = null;
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_usersByName.ContainsKey(idName))
				{
					// found it now ....
					foundUser = (UserNotification)_usersByName[idName];
					// A user without an identifier counts as not found, even though its name entry
					// exists.
					if (!string.IsNullOrEmpty(foundUser.GetIdentifierString()))
					{
						value = foundUser.GetIdentifierString();
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Lookup a user name by the galdevia identifier
		/// </summary>
		/// <param name="userid">The galdevia identifier to look for</param>
		/// <returns></returns>
		public string GetUserNameByIdentifier(string userid)
		{
			int localId = 0;
			if (Int32.TryParse(userid, out localId))
			{
				return GetUserNameByIdentifier(localId);
			}
			return string.Empty;
		}
		/// <summary>
		/// Lookup a user name by the galdevia identifier
		/// </summary>
		/// <param name="userid">The galdevia identifier to look for</param>
		/// <returns></returns>
		public string GetUserNameByIdentifier(int userid)
		{
			// Read without the user lock, unlike the other identifier lookups.
			if (_usersByIdentifier.ContainsKey(userid))
			{
				UserNotification un = (UserNotification)_usersByIdentifier[userid];
				return un.Name;
			}
			return string.Empty;
		}
		/// <summary>
		/// Get the current user logon state
		/// </summary>
		/// <param name="switchIdentifer">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of the assigned extension</param>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="string" />Any galdevia identifier for this entry</param>
		/// <param name="state"><paramref name="state"/>
		/// <see cref="string" />Logon State of this user entry</param>
		/// <returns>Found it or not?true/false</returns>
		public bool GetUserLogonState (int switchIdentifer, string name, out string identifier, out string state)
		{
			identifier = string.Empty;
			state = string.Empty;
			if (UserExists(switchIdentifer, name) == true)
			{
				UserNotification foundUser = null;
				string idName = string.Format("{0}.{1}",switchIdentifer, name);
				if (_usersByName.ContainsKey(idName))
				{
					// found it now ....
					foundUser = (UserNotification)_usersByName[idName];
					if (!string.IsNullOrEmpty(foundUser.Identifier))
					{
						identifier = foundUser.Identifier;
						state = foundUser.Logon.ToString();
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Get the user state for the requested name
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of the assigned extension</param>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="string" />Any galdevia identifier for this entry</param>
		/// <param name="state"><paramref name="state"/>
		/// <see cref="UserState" />State of this user entry</param>
		/// <param name="id"><paramref name="id"/>
		/// <see cref="int" />ID of this user entry</param>
		/// <returns>Found it or not?true/false</returns>
		public bool GetUserState (int switchIdentifier, string name, out string identifier, out UserState state, out int id, out StateCondition condition, out int hgid)
		{
			// Defaults are returned when the user is not found or has no identifier. The condition
			// output is never set from the user and stays UNKNOWN.
			identifier = string.Empty;
			state = UserState.UNKNOWN;
			id = -1;
			hgid = -1;
			condition = StateCondition.UNKNOWN;
			if (UserExists(switchIdentifier, name) == true)
			{
				UserNotification foundUser = null;
				string idName = string.Format("{0}.{1}",switchIdentifier, name);
				if (_usersByName.ContainsKey(idName))
				{
					// found it now ....
					foundUser = (UserNotification)_usersByName[idName];
					if (!string.IsNullOrEmpty(foundUser.Identifier))
					{
						identifier = foundUser.Identifier;
						state = foundUser.State;
						hgid = foundUser.LastHuntGroupId;
						id = foundUser.LastActivityIdentifier;
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Get the HG state
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="name"><paramref name="name"/>
		/// <see cref="string" />Name of the assigned hunt group / queue</param>
		/// <param name="identifier"><paramref name="identifier"/>
		/// <see cref="string" />Any galdevia identifier for this entry</param>
		/// <param name="state"><paramref name="state"/>
		/// <see cref="UserState" />State of this user entry</param>
		/// <param name="id"><paramref name="id"/>
		/// <see cref="int" />ID of this user entry</param>
		/// <returns>Found it or not?true/false</returns>
		public bool GetHuntGroupState (int switchIdentifier, string name, out string identifier, out UserState state, out int id)
		{
			identifier = string.Empty;
			state = UserState.UNKNOWN;
			id = -1;
			if (HuntGroupExists(switchIdentifier, name) == true)
			{
				HuntGroupNotification foundHuntGroup = null;
				foundHuntGroup = RetrieveHuntGroup(switchIdentifier, name);
				if (foundHuntGroup != null)
				{
					identifier = foundHuntGroup.Identifier;
					state = foundHuntGroup.State;
					// Hunt groups carry no activity id, so id is always -1 here.
					id = -1;
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Add a hunt group to the data structure
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="huntGroupName">Name of the hunt group"</param>
		/// <param name="huntGroupExtension">Extension of the hunt group "</param>
		/// <param name="huntGroupData">SIP Subscribe message "</param>
		/// <param name="force">Force a reset of the hunt group</param>
		/// <returns>Resulting Galdevia identifier</returns>
		public string AddHuntGroup (int switchIdentifier, DateTime eventTime, string huntGroupName, string huntGroupExtension, bool distributed, AgentHuntGroupState agentHuntGroup, Object huntGroupData, bool force)
		{
			// A group that is missing by unique key and by bare name is created. An existing one
			// is re-sent only when forced, and its current identifier is returned.
			if (HuntGroupExists(switchIdentifier, huntGroupName) == false)
			{
				// This was updated 8/27/07, we will always consult the uniquename first
				return DataPumpHuntGroup (switchIdentifier, eventTime, huntGroupName, huntGroupExtension, distributed, agentHuntGroup, huntGroupData, force);
			}
			else
			{
				HuntGroupNotification foundHuntGroup = null;
				foundHuntGroup = RetrieveHuntGroup(switchIdentifier, huntGroupName);
				if (force == true)
				{
					// This was updated 8/27/07, we will always consult the uniquename first
					DataPumpHuntGroup (switchIdentifier, eventTime, huntGroupName, huntGroupExtension, distributed, agentHuntGroup, huntGroupData, force);
				}
				if (foundHuntGroup != null)
				{
					return foundHuntGroup.GetIdentifierString();
				}
				else
				{
					return string.Empty;
				}
			}
		}
		/// <summary>
		/// Add a hunt group state to the data structure
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="huntGroupName">Name of the hunt group"</param>
		/// <param name="huntGroupState">Service Mode of the hunt group"</param>
		/// <param name="huntGroupStateData">SIP PUBLISH message "</param>
		/// <param name="force">Force a reset of the hunt group</param>
		/// <returns>True if found, false if not</returns>
		public bool AddHuntGroupState (int switchIdentifier, DateTime eventTime, string huntGroupName, HuntgroupServiceMode huntgroupServiceMode, Object huntGroupStateData, bool force)
		{
			if (HuntGroupExists(switchIdentifier, huntGroupName) == true)
			{
				HuntGroupNotification foundHuntGroup = null;
				foundHuntGroup = RetrieveHuntGroup(switchIdentifier, huntGroupName);
				if (foundHuntGroup != null)
				{
					// Caller-supplied state data is used as given. When none is given, a message
					// for the requested mode is built from the group's agent identifier. Other
					// modes leave the data null, so nothing is sent and false is returned.
					if (huntGroupStateData == null)
					{
						// create the correct message based on state
						switch (huntgroupServiceMode)
						{
							case HuntgroupServiceMode.IN_SERVICE:
								{
									huntGroupStateData = CurrentDataPump.Encoder.GenerateAddHuntGroupInServiceMessage(foundHuntGroup.GetAgentIdentifier(), foundHuntGroup.GetAgentAvailability(), eventTime);
									break;
								}
							case HuntgroupServiceMode.NIGHT_SERVICE:
								{
									huntGroupStateData = CurrentDataPump.Encoder.GenerateAddHuntGroupNightServiceMessage(foundHuntGroup.GetAgentIdentifier(), eventTime);
									break;
								}
							case HuntgroupServiceMode.OUT_OF_SERVICE:
								{
									huntGroupStateData = CurrentDataPump.Encoder.GenerateAddHuntGroupOutOfServiceMessage(foundHuntGroup.GetAgentIdentifier(), eventTime);
									break;
								}
						}
					}
					// The local service mode changes only after the data pump reports the state as
					// processed.
					if (DataPumpHuntGroupState (switchIdentifier, eventTime, huntGroupName, huntGroupStateData, force) == true)
					{
						foundHuntGroup.ServiceMode = huntgroupServiceMode;
						return true;
					}
				}
			}
            return false;
		}
		/// <summary>
		/// Remove a hunt group from the data structure
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="huntgroupId">The id of the huntgroup"</param>
		/// <param name="huntgroupName">The name of the hunt group"</param>
		/// <param name="isHG">Is this the last time this agent is being removed?"</param>
        /// <param name="context">What are we removing the hg for</param>
		/// <returns>True if success, false if failure</returns>
		public bool RemoveHuntGroup (int switchIdentifier, int huntgroupId, string huntgroupName, RemoveHuntGroupType isHG, RemoveHuntGroupContext context)
		{
			// Looked up by identifier; the name argument is used only when the group is not
			// registered here.
			lock (_huntgroupLock)
			{
				HuntGroupNotification foundHuntGroup = null;
				foundHuntGroup = RetrieveHuntgroupByIdentifier(huntgroupId.ToString());
				if (foundHuntGroup != null)
				{
                    // Non-agent-assistance groups are never removed and false is returned.
                    if(!foundHuntGroup.NonAgentAssistance)
                    {
                        // This was updated 08/27/07, we will always consult the uniquename first
                        string uniqueName = string.Format("{0}.{1}", switchIdentifier, foundHuntGroup.Name);
                        if (_huntgroupsByUniqueName.ContainsKey(uniqueName) == true)
                        {
                            _huntgroupsByUniqueName.Remove(uniqueName);
                        }
                        if (_huntgroupsByName.ContainsKey(foundHuntGroup.Name) == true)
                        {
                            _huntgroupsByName.Remove(foundHuntGroup.Name);
                        }
                        if (_huntgroupsByIdentifier.ContainsKey(huntgroupId) == true)
                        {
                            _huntgroupsByIdentifier.Remove(huntgroupId);
                        }
                        return _datapump.RemoveHuntGroup (switchIdentifier, huntgroupId, foundHuntGroup.Name, isHG, context);

                    }
                    
                    return (false);
				}
				else
				{
					return _datapump.RemoveHuntGroup (switchIdentifier, huntgroupId, huntgroupName, isHG, context);
				}
			}
		}
		/// <summary>
		/// Get the identifier for this hunt group
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		/// <param name="huntgroupName">The name of the hunt group"</param>
		/// <param name="allowNonAgent">Allow non agents</param>
		/// <param name="hgid">Galdevia identifier"</param>
		/// <returns>True if success, false if failure</returns>
		public bool GetHuntGroupIdByName(int switchIdentifier, string huntgroupName, bool allowNonAgent, out int hgid)
		{
			hgid = 0;
			// This was updated 8/27/07, we will always consult the uniquename first
			string uniqueName = string.Format("{0}.{1}", switchIdentifier, huntgroupName);
			// On the unique-key path a non-agent-assistance group returns its own identifier even
			// when allowNonAgent is false; other groups return their agent identifier.
			if (_huntgroupsByUniqueName.ContainsKey(uniqueName) == true)
			{
				HuntGroupNotification found = (HuntGroupNotification)_huntgroupsByUniqueName[uniqueName];
				if (found != null)
				{
					if (allowNonAgent == true)
					{
						hgid = found.GetIdentifier();
					}
					else
					{
						if (found.NonAgentAssistance == true)
						{
							hgid = found.GetIdentifier();
						}
						else
						{
							hgid = found.GetAgentIdentifier();
						}
					}
					return true;
				}
			}
			else
			{
				// fall back to the lookup by name only
				if (_huntgroupsByName.ContainsKey(huntgroupName) == true)
				{
					HuntGroupNotification found = (HuntGroupNotification)_huntgroupsByName[huntgroupName];
					if (found != null)
					{
						if (allowNonAgent == true)
						{
							hgid = found.GetIdentifier();
						}
						else
						{
							hgid = found.GetAgentIdentifier();
						}
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Lookup a HG name by the galdevia identifier
		/// </summary>
		/// <param name="hgid">The galdevia identifier to look for</param>
		/// <returns></returns>
		public string GetHuntGroupNameByIdentifier(string hgid)
		{
			if (!string.IsNullOrEmpty(hgid))
			{
				int localId = 0;
				if (Int32.TryParse(hgid, out localId))
				{
					return GetHuntGroupNameByIdentifier(localId);
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Lookup the name of a hunt group by the galdevia identifier
		/// </summary>
		/// <param name="hgid">The galdevia identifier to look for</param>
		/// <returns></returns>
		public string GetHuntGroupNameByIdentifier(int hgid)
		{
			lock (_huntgroupLock)
			{
				if (_huntgroupsByIdentifier.ContainsKey(hgid))
				{
					//if there are multiple ecn switches, afaik this is ok because we don't route ACD calls between ecn switches.
					HuntGroupNotification hgn = (HuntGroupNotification)_huntgroupsByIdentifier[hgid];
					return hgn.Name;
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Lookup the extension of a hunt group by the galdevia identifier
		/// </summary>
		/// <param name="hgid">The hunt group galdevia identifier to look for</param>
		/// <returns></returns>
		public string GetHuntGroupExtensionByIdentifier(string hgid)
		{
			if (!string.IsNullOrEmpty(hgid))
			{
                int localId = 0;
                if (Int32.TryParse(hgid, out localId))
                {
				    lock (_huntgroupLock)
				    {
					    if (_huntgroupsByIdentifier.ContainsKey(localId))
					    {
						    //if there are multiple ecn switches, afaik this is ok because we don't route ACD calls between ecn switches.
						    HuntGroupNotification hgn = (HuntGroupNotification)_huntgroupsByIdentifier[localId];
						    return hgn.Extension;
					    }
				    }
                }
			}
			return string.Empty;
		}

		/// <summary>
		/// Add a specified user to a specified hunt group
		/// </summary>
		/// <param name="huntGroupSwitchIdentifier">Switch identifier for this hungroup</param>
		/// <param name="huntGroupName">The name of the hunt group"</param>
		/// <param name="userSwitchId">Switch identifier for this agent/user</param>
		/// <param name="userName">The name of the user"</param>
		/// <param name="eventTime">Time associated with this event"</param>
		/// <param name="huntGroupMembershipData">The Galdevia membership data object"</param>
		/// <param name="force">Force the addition </param>
		/// <returns>True if found, false if not</returns>
		public bool AddUserToHuntGroup (int huntGroupSwitchIdentifier, string huntGroupName, int userSwitchIdentifier, string userName, DateTime eventTime, Object huntGroupMembershipData, bool force)
		{
			bool processed = false;
			// Needs a non-empty user name, a registered user and group, and an agent; the result
			// comes from DataPumpHuntGroupMember.
			if (!string.IsNullOrEmpty(userName))
			{
				UserNotification foundUser = RetrieveUser(userSwitchIdentifier, userName);
				{
                    if (HuntGroupExists(huntGroupSwitchIdentifier, huntGroupName))
                    {
                        if (foundUser != null)
                        {
                            if (DataPumpHuntGroupMember(huntGroupSwitchIdentifier, eventTime, huntGroupName, foundUser, huntGroupMembershipData, force))
                            {
                                processed = true;
                            }
                        }
                    }
				}
			}
			return processed;
		}
		/// <summary>
		/// Remove  a specified user from a specified hunt group
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this hungroup</param>
		/// <param name="huntGroupName"><paramref name="huntGroupName"/>
		/// The name of the hunt group to remove them from<see cref="string" /></param>
		/// <param name="userName"><paramref name="userName"/>
		/// The name of the hunt group to remove them from<see cref="string" /></param>
		/// <param name="context">Context for removing hunt group</param>
		/// <returns>True if found, false if not</returns>
		public bool RemoveUserFromHuntGroup (int switchIdentifier, string huntGroupName, string userName, RemoveHuntGroupContext context)
		{
			if (!string.IsNullOrEmpty(userName))
			{
				UserNotification foundUser = RetrieveUser(switchIdentifier, userName);
				HuntGroupNotification foundHuntGroup = RetrieveHuntGroup(switchIdentifier, huntGroupName);
				if (foundHuntGroup != null && foundUser != null)
				{
					return DataPumpRemoveHuntGroupMember (switchIdentifier, foundHuntGroup.GetIdentifier(), foundUser.GetIdentifier(),context);
				}
			}
			return false;
		}
		/// <summary>
		/// Remove  a specified user from a specified hunt group
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this hungroup</param>
		/// <param name="huntGroupId"><paramref name="huntGroupId"/>
		/// The id of the hunt group to remove them from<see cref="int" /></param>
		/// <param name="userId"><paramref name="userId"/>
		/// The id of the hunt group to remove them from<see cref="int" /></param>
		/// <param name="context">The context of the removal of this hg</param>
		/// <returns>True if found, false if not</returns>
		public bool RemoveUserFromHuntGroup (int switchIdentifier, int huntGroupId, int userId, RemoveHuntGroupContext context)
		{
			// An unknown user or group identifier is still passed through, but
			// DataPumpRemoveHuntGroupMember needs both to be registered to send anything.
			UserNotification foundUser = RetrieveUserByIdentifier(userId.ToString());
			if (foundUser != null)
			{
				HuntGroupNotification foundHuntGroup = RetrieveHuntgroupByIdentifier(huntGroupId.ToString());
				if (foundHuntGroup != null)
				{
					return DataPumpRemoveHuntGroupMember (switchIdentifier, foundHuntGroup.GetIdentifier(), foundUser.GetIdentifier(),context);
				}
				else
				{
					// this hg doesn't exist anymore ....
					return DataPumpRemoveHuntGroupMember (switchIdentifier, huntGroupId, foundUser.GetIdentifier(),context);
				}
			}
			else
			{
				// Datapump this agent removal
				return DataPumpRemoveHuntGroupMember (switchIdentifier, huntGroupId, userId, context);
			}
		}
		/// <summary>
		/// Remove all hunt group members from this huntgroup
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this hungroup</param>
		/// <param name="huntGroupId"><paramref name="huntGroupId"/>
		/// The id of the hunt group to remove them from<see cref="int" /></param>
		/// <param name="context">The context of the removal of this hg</param>
		/// <returns>True if found, false if not</returns>
		public bool RemoveUsersFromHuntGroup (int switchIdentifier, int huntGroupId, RemoveHuntGroupContext context)
		{
			bool returnValue = false;
			HuntGroupNotification foundHuntGroup = RetrieveHuntgroupByIdentifier(huntGroupId.ToString());
			if (foundHuntGroup != null)
			{
				// now remove the users from this HG
				Collection<MembershipData> hgMembers = _agentMemberships.GetAgentList(foundHuntGroup.Name);
				foreach (MembershipData agentMP in hgMembers)
				{
					UserNotification foundAgent = RetrieveUserByIdentifier(agentMP.AgentId.ToString());
					if (foundAgent != null)
					{
						// The results are ORed, so true means at least one member removal went to
						// the data pump.
						returnValue |= DataPumpRemoveHuntGroupMember (switchIdentifier, foundHuntGroup.GetIdentifier(), foundAgent.GetIdentifier(), context);
					}
					else
					{
						returnValue |= DataPumpRemoveHuntGroupMember (switchIdentifier, foundHuntGroup.GetIdentifier(), agentMP.AgentId, context);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Remove  a specified user from all their hunt group
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this hungroup</param>
		/// <param name="userId"><paramref name="userId"/>
		/// The id of the hunt group to remove them from<see cref="int" /></param>
		/// <param name="context">Context of hunt group removal</param>
		/// <returns>True if found, false if not</returns>
		public bool RemoveUserFromAllHuntGroups (int switchIdentifier, int userId, RemoveHuntGroupContext context)
		{
			bool removed = false;
			
			UserNotification foundAgent = RetrieveUserByIdentifier(userId.ToString());
			if (foundAgent != null)
			{
				// One removal is tried for each of the agent's memberships; true if any reached
				// the data pump.
				Collection<MembershipData> hgMembers = _agentMemberships.GetHuntGroupList(foundAgent.Name);

				foreach(MembershipData membershipItem in hgMembers)
				{
					HuntGroupNotification foundHuntGroup = RetrieveHuntgroupByIdentifier(membershipItem.HuntGroupId.ToString());
					if (foundHuntGroup != null)
					{
						removed |= DataPumpRemoveHuntGroupMember (switchIdentifier, foundHuntGroup.GetIdentifier(), foundAgent.GetIdentifier(),context);
					}
					else
					{
						// this hg doesn't exist anymore ....
						removed |= DataPumpRemoveHuntGroupMember (switchIdentifier, membershipItem.HuntGroupId, foundAgent.GetIdentifier(),context);
					}
				}
			}
			return removed;
		}
		/// <summary>
		/// Determine if an ACD queue exists within the framework
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this queue"</param>
		/// <param name="queueName">The name of the queue"</param>
		/// <returns>True if found, false if not</returns>
		public bool QueueExists(int switchIdentifier, string queueName)
		{
			// Queues use the same "switch.name" key as users and groups, but are not locked.
			string idName = string.Format("{0}.{1}",switchIdentifier,queueName);
			if (_queues.ContainsKey(idName))
			{
				return true;
			}
            return false;
		}
		/// <summary>
		/// Add the specified ACD queue to the internal queue data structure
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this queue"</param>
		/// <param name="queueName">The name of the queue"</param>
		/// <param name="identifier">The ID of the queue requested"</param>
		/// <returns>True if found, false if not</returns>
		public bool AddQueue (int switchIdentifier, string queueName, int identifier)
		{
			// An existing queue is kept, and its identifier is not changed by a second add; true
			// is returned either way.
			if (QueueExists(switchIdentifier, queueName) == false)
			{
				QueueNotification found = new QueueNotification(CurrentDeviceHandler, switchIdentifier, _agentMemberships, queueName);
				found.Identifier = identifier.ToString();

				string idName = string.Format("{0}.{1}",switchIdentifier,queueName);
				_queues.Add(idName, found);
			}
			return true;
		}
		/// <summary>
		/// Retrieve a queue based on the name
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this queue"</param>
		/// <param name="queueName">The name of the queue to retrieve"</param>
		/// <returns>Associated queue notification</returns>
		public QueueNotification RetrieveQueue(int switchIdentifier, string queueName)
		{
			if (QueueExists(switchIdentifier, queueName) == true)
			{
				QueueNotification returnValue = null;
				string idName = string.Format("{0}.{1}",switchIdentifier,queueName);
				if (_queues.TryGetValue(idName, out returnValue))
				{
					return returnValue;
				}
			}
			return null;
		}
		/// <summary>
		/// Attempt to convert a string to devicetime
		/// </summary>
		/// <param name="timeString">the value to translate</param>
		/// <param name="deviceTime">the resulting date time object</param>
		private void GetDeviceTime (string timeString, out DateTime deviceTime)
		{
			// An unparsable time gives DateTime.MinValue.
			if (!DateTime.TryParse(timeString, out deviceTime))
			{
				deviceTime = DateTime.MinValue;
			}
		}
		/// <summary>
		/// Is the user a memember of the hunt group?
		/// </summary>
		/// <returns>True if found, false if not</returns>
		public bool GetUserIsHuntGroupMember(int huntGroupSwitchIdentifier, string huntGroupName, int userSwitchIdentifier, string userName)
		{

			bool returnValue = false;
			// Membership is matched by agent identifier, so a user with no identifier is never a
			// member.
			Collection<MembershipData> members = GetAgentList(huntGroupName);
			string value = string.Empty;
			if (GetUserId(userSwitchIdentifier, userName, out value))
			{
				int userId = 0;
				if (Int32.TryParse(value, out userId))
				{
					foreach(MembershipData mp in members)
					{
						if (mp.AgentId == userId)
						{
							returnValue = true;
							break;
						}
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Is the user a memember of the hunt group?
		/// </summary>
		/// <returns>True if found, false if not</returns>
		public bool GetUserIsHuntGroupMember(int huntGroupIdentifier, int userIdentifier)
		{
			bool returnValue = false;
			Collection<MembershipData> members = GetAgentList(huntGroupIdentifier);
			if (members != null)
			{
				string value = string.Empty;
				foreach(MembershipData mp in members)
				{
					if (mp.AgentId == userIdentifier)
					{
						returnValue = true;
						break;
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Make a user available in a specified hunt group
		/// </summary>
		/// <returns>True if found, false if not</returns>
		public bool ToggleUsersInHuntGroup(int huntGroupSwitchIdentifier, string huntGroupName, int userSwitchIdentifier, string userName, bool availabilty, AgentHuntGroupState agentHuntGroup, DateTime eventTime, long transactionValue, bool force)
		{
			// Sets a member's availability in a group and applies the matching agent state. The
			// return value is always false.
			bool returnValue = false;
			if (!string.IsNullOrEmpty(userName))
			{
				UserNotification foundUser = RetrieveUser(userSwitchIdentifier, userName);
				{
					if (foundUser != null)
					{
						// In an agent group, a plain user is first turned into an agent; it is
						// then fetched again so the checks below see the new object.
						if (AgentHuntGroupStates.IsAgentHuntGroup (agentHuntGroup) == true)
						{
							// now make sure the agent is ....
							if (foundUser.IsAgent == false)
							{
								// Check for the rollover
								IUserNotification trigger = (IUserNotification) foundUser;
								// now trigger either a user up or user down
								if (_deviceHandler.TransitionFromUserToAgent(ref trigger, eventTime, transactionValue) == true)
								{
									// its now an agent, so then it shouldn't fall out of here and go right to the bottom of the HG
									foundUser = RetrieveUser(userSwitchIdentifier, userName);
								}
							}
						}
					}
					HuntGroupNotification foundHuntGroup = RetrieveHuntGroup(huntGroupSwitchIdentifier,huntGroupName);
					if (foundHuntGroup != null)
					{
						// only do the if it is an agent hunt group
						if (foundHuntGroup.IsAgentHuntGroup == true)
						{
							if (foundUser != null)
							{
								if (foundUser.IsAgent == true)
								{
									if (availabilty == true)
									{
										// ok, now attempt to ready the aget based on the number of logons against this agent
										if (foundUser.Logon == LogonState.LOGGED_ON)
										{
											_agentMemberships.UpdateAgentAvailabilty(userName, foundUser.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.AVAILABLE);
											foundUser.ApplyState(UserState.AGENT_READY_RECONCILED, eventTime, foundHuntGroup.GetAgentIdentifier(), foundHuntGroup.GetAgentIdentifier(), Guid.Empty, string.Empty, transactionValue, false, force);
										}
										else if (foundUser.Logon == LogonState.LOGGED_OFF)
										{
											// A logged-off agent gets a not-ready state, but its
											// membership is set back to AVAILABLE straight after,
											// so it is ready in this group once it logs on.
											_agentMemberships.UpdateAgentAvailabilty(userName, foundUser.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.NOT_AVAILABLE);
											foundUser.ApplyState(UserState.AGENT_NOT_READY_RECONCILED, eventTime, foundHuntGroup.GetAgentIdentifier(), foundHuntGroup.GetAgentIdentifier(), Guid.Empty, string.Empty, transactionValue, false, force);
											// now cancel out this setting - this made it temporary
											_agentMemberships.UpdateAgentAvailabilty(userName, foundUser.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.AVAILABLE);
										}
                                        else if (huntGroupSwitchIdentifier == userSwitchIdentifier)
										{
											_agentMemberships.UpdateAgentAvailabilty(userName, foundUser.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.NOT_AVAILABLE);
											foundUser.ApplyState(UserState.AGENT_NOT_READY_RECONCILED, eventTime, foundHuntGroup.GetAgentIdentifier(), foundHuntGroup.GetAgentIdentifier(), Guid.Empty, string.Empty, transactionValue, false, force);
											// now cancel out this setting - this made it temporary
											_agentMemberships.UpdateAgentAvailabilty(userName, foundUser.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.AVAILABLE);
										}
									}
									else
									{
										// An unavailable request is stored as NOT_AVAILABLE and
										// left that way.
										_agentMemberships.UpdateAgentAvailabilty(userName, foundUser.IsAgent, huntGroupName, foundHuntGroup.AGENT, Availability.NOT_AVAILABLE);
										foundUser.ApplyState(UserState.AGENT_NOT_READY_RECONCILED, eventTime, foundHuntGroup.GetAgentIdentifier(), foundHuntGroup.GetAgentIdentifier(), Guid.Empty, string.Empty, transactionValue, false, force);
									}
								}
								else
								{
									TraceLogger.RTCEAgentTrace(string.Format("Toggle user {0} {1} [non agent] failed for {2} {3}",userName,foundUser.AGENT,huntGroupName, foundHuntGroup.AGENT));
								}
							}
						}
						else
						{
							// On this path foundUser can be null if the user was not found.
							TraceLogger.RTCEAgentTrace(string.Format("Toggle user {0} {1} failed for {2} [non agent hunt group] {3}",userName,(foundUser != null ? (object)foundUser.AGENT : null),huntGroupName, foundHuntGroup.AGENT));
						}
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// Return the hunt group membership for this user
		/// </summary>
		public Collection<MembershipData> GetHuntGroupList (string userName)
		{
			if (_agentMemberships != null)
			{
				return _agentMemberships.GetHuntGroupList (userName);
			}
			return null;
		}
		/// <summary>
		/// Return the agent membership list for this hunt group
		/// </summary>
		public Collection<MembershipData> GetAgentList (string huntGroupName)
		{
			if (_agentMemberships != null)
			{
				return _agentMemberships.GetAgentList (huntGroupName);
			}
			return null;
		}
		/// <summary>
		/// Return the agent membership list for this hunt group
		/// </summary>
		public Collection<MembershipData> GetAgentList (int huntGroupIdentifier)
		{
			if (_agentMemberships != null)
			{
				// Group identifier to name, then the membership by name; null if the group is
				// unknown.
				IHuntgroupNotification hgn = GetHuntGroupByIdentifier(huntGroupIdentifier);
				if (hgn != null)
				{
					return _agentMemberships.GetAgentList (hgn.Name);
				}
			}
			return null;
		}

		/// <summary>
		/// True if The users discovered during this cycle should be reset, false if they shouldn't
		/// </summary>
		public bool AllowClearUsersDiscovered
		{
			get
			{
				return _allowClearUsersDiscovered;
			}
			set
			{
				_allowClearUsersDiscovered = value;
			}
		}
		/// <summary>
		/// Reset the users discovered during this cycle to false, the switch needs to be passed in, for now only reset the entries for the switch being processed
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		public bool ClearUsersDiscoveredThisTime(int switchIdentifier)
		{
            // The flag makes this a one-time clear. Later calls return false until
            // AllowClearUsersDiscovered is set back to true, and -1 as a switch does nothing.
            if (switchIdentifier != -1)
            {
                if (_allowClearUsersDiscovered == true)
                {
                    _allowClearUsersDiscovered = false;

                    bool returnValue = false;
                    foreach(UserNotification item in _usersByName.Values)
                    {
                        if (item != null)
                        {
                            if (item.SwitchIdentifier == switchIdentifier)
                            {
                                if (item.DiscoveredThisTime == true)
                                {
                                    // Non-agent-assistance users keep their discovered flag, so
                                    // the default non-agent user is never treated as undiscovered.
                                    if (item.NonAgentAssistance == true)
                                    {
                                    }
                                    else
                                    {
                                        returnValue = true;
                                        item.DiscoveredThisTime = false;
                                    }
                                }
                            }
                        }
                    }
                    return returnValue;
                }
            }
            return (false);
		}
		/// <summary>
		/// True if The hunt groups discovered during this cycle should be reset, false if they shouldn't
		/// </summary>
		public bool AllowClearHuntGroupsDiscovered
		{
			get
			{
				return _allowClearHuntGroupsDiscovered;
			}
			set
			{
				_allowClearHuntGroupsDiscovered = value;
			}
		}
		/// <summary>
		/// Reset the hunt groups discovered during this cycle to false, the switch needs to be passed in, for now only reset the entries for the switch being processed
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		public bool ClearHuntGroupsDiscoveredThisTime(int switchIdentifier)
		{
			if (switchIdentifier != -1)
			{
				if (_allowClearHuntGroupsDiscovered == true)
				{
					// One-time clear in the same way as for users; the membership discovered flags
					// for the switch are cleared too.
					_allowClearHuntGroupsDiscovered = false;

					bool returnValue = false;
					lock (_huntgroupLock)
					{
						foreach(HuntGroupNotification item in _huntgroupsByUniqueName.Values)
						{
							if (item != null)
							{
								if (item.SwitchIdentifier == switchIdentifier)
								{
									if (item.DiscoveredThisTime == true)
									{
										returnValue = true;
										item.DiscoveredThisTime = false;
									}
								}
							}
						}
					}
					_agentMemberships.ClearMembershipDiscoveredThisTime (switchIdentifier);
					return returnValue;
				}
			}
			return (false);
		}
		/// <summary>
		/// Reset
		/// </summary>
		/// <param name="switchIdentifier">Switch identifier for this set of users</param>
		public void Reset (int switchIdentifier)
		{
			// Empties the register for one switch without telling the data pump to remove each
			// item. Groups go first, then users, each with their memberships. -1 does nothing.
			if (switchIdentifier != -1)
			{
                 // The identifiers are copied before removal, so the tables are not changed while
                 // they are being enumerated.
                 Collection<int> hgList = ReturnHuntGroupIdentifiers(switchIdentifier);

                if (hgList != null)
				{
                    lock (_huntgroupLock)
					{
                        foreach(int huntGroupIdentifier in hgList)
                        {
                            HuntGroupNotification hg = RetrieveHuntgroupByIdentifier(huntGroupIdentifier);
                            if (hg != null)
                            {
                                // Remove it
                                RemoveHuntGroupFromInternalDataStructure(hg);
                                if (this._agentMemberships != null)
                                    _agentMemberships.ClearMemberShipForHuntGroup(hg);
                            }
                        }
                    }
                }

                Collection<int> agentList = ReturnUserIdentifiers(switchIdentifier);
                if (agentList != null)
                {
                    lock (userlock)
                    {
                        foreach (int userIdentifier in agentList)
                        {
                            UserNotification un = RetrieveUserByIdentifier(userIdentifier);
                            if (un != null)
                            {
                                // Remove it
                                RemoveUserFromInternalDataStructure(un);
                                if (this._agentMemberships != null)
                                    _agentMemberships.CleanMemberShipForAgent(un);
                            }
                        }
                    }
                }
			}
		}
        /// <summary>
        /// Remove the user from the internal data structure
        /// </summary>
        /// <param name="userItem">The user</param>
        private void RemoveUserFromInternalDataStructure(UserNotification userItem)
        {
            if (userItem != null)
            {
                // Keyed with the user's own switch and name, and with its identifier when that is
                // numeric.
                string uniqueName = string.Format("{0}.{1}", userItem.SwitchIdentifier, userItem.Name);
                if (_usersByName.ContainsKey(uniqueName) == true)
                {
                    _usersByName.Remove(uniqueName);
                }
                int identifier = -1;
                if (int.TryParse(userItem.Identifier, out identifier))
                {
                    if (_usersByIdentifier.ContainsKey(identifier) == true)
                    {
                        _usersByIdentifier.Remove(identifier);
                    }
                }
                // Let the data pump know that this user can no longer be part of the CPC itself
                _datapump.RemoveKnownUser(userItem);
            }
        }
        /// <summary>
        /// Remove the huntgroup from the internal data structure
        /// </summary>
        /// <param name="huntGroupItem">The hunt group</param>
        private void RemoveHuntGroupFromInternalDataStructure(HuntGroupNotification huntGroupItem)
        {
            if (huntGroupItem != null)
            {
                // The bare-name entry is removed even if it belongs to a same-named group on
                // another switch.
                string uniqueName = string.Format("{0}.{1}", huntGroupItem.SwitchIdentifier, huntGroupItem.Name);
                if (_huntgroupsByUniqueName.ContainsKey(uniqueName) == true)
                {
                    _huntgroupsByUniqueName.Remove(uniqueName);
                }
                if (_huntgroupsByName.ContainsKey(huntGroupItem.Name))
                {
                    _huntgroupsByName.Remove(huntGroupItem.Name);
                }
                int identifier = -1;
                if (int.TryParse(huntGroupItem.Identifier, out identifier))
                {
                    if (_huntgroupsByIdentifier.ContainsKey(identifier) == true)
                    {
                        _huntgroupsByIdentifier.Remove(identifier);
                    }
                }
                _datapump.RemoveKnownHuntGroup(huntGroupItem);
            }
        }
	}	
}
