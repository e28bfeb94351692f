/*
 * Builds the logon picture for one switch by walking its directory and port groups, registering
 * hunt groups and users with the device handler and driving each user's logon and agent state.
 * PopulateLogon is the entry point. It first calls CheckExtensionDifference to see whether the
 * logged-on count changed, then CheckGroup registers hunt groups and collects extension entries,
 * and PopulateLogonUsers registers those users and logs out the ones not found on any port.
 * GetLoggedOnExtensionList runs in two modes: a read-only count and a pass that updates each
 * user's location and state. Two shared static caches are each guarded by their own lock: the
 * last-seen users per switch, and the resolved switch identifiers of peers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using data.enums;
using data.objects;
using Galdevia.Sbcc.Notification;
using data;
using data.basictypes;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.State;
using System.Collections.ObjectModel;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This class produces the logon related messages.
    /// </summary>
    public static class LogonView
    {
        /// <summary>
        /// Integer service-mode values read from a directory entry in CheckGroup; any other value
        /// produces no service-state message.
        /// </summary>
        private const int DataServiceModeOutOfService = 1;
        private const int DataServiceModeInService = 2;
        private const int DataServiceModeNight = 3;
        /// <summary>
        /// Passed to SendInitialExtensionData as the transaction value for the states applied
        /// during logon discovery.
        /// </summary>
        private const int SpecialTransactionType = 1;

        /// <summary>
        /// Guards lastusers, which CheckExtensionDifference reads and rewrites for any switch that
        /// calls in.
        /// </summary>
        private static readonly object _lastUsersLock = new object();
        /// <summary>
        /// Per switch identifier, the supplementary names (user name plus bracketed tags) seen
        /// logged on at the last count change; it is rebuilt only when the count differs from the
        /// caller's last count.
        /// </summary>
        private static Dictionary<int, Collection<string>> lastusers = new Dictionary<int,Collection<string>>();

        /// <summary>
        /// PopulateLogon - main method to populate logon.
        /// </summary>
        public static void PopulateLogon(Switch currentSwitch, DateTime eventTime, IDeviceHandler currentDeviceHandler, ref int extensionChecked, bool force)
        {
            // The difference check comes first, so it runs even when force is true, and
            // extensionChecked and lastusers are refreshed either way; force only bypasses its
            // result.
            if (CheckExtensionDifference(currentSwitch, ref eventTime, currentDeviceHandler, ref extensionChecked) || force)
            {
                if (null != currentDeviceHandler)
                {
                    // Collects the directory entries that CheckGroup identifies as extensions, for
                    // PopulateLogonUsers to register after all hunt groups are done.
                    ArrayList extList = new ArrayList();
                    if (null != currentSwitch)
                    {
                        Directory myDirectory = currentSwitch.getDirectory();
                        if (null != myDirectory)
                        {
                            Directory.DirectoryEntriesList list = myDirectory.directoryEntries;
                            if (null != list)
                            {
                                // The directory entries are copied to an array so the loop works
                                // on a snapshot of the directory's values.
                                java.util.Collection keys = list.values();
                                object[] keyarray = keys.toArray();
                                // An exception from any entry ends the loop silently, but the
                                // extensions collected so far are still passed on to
                                // PopulateLogonUsers below.
                                try
                                {
                                    for (int index = 0; index < keyarray.Length; index++)
                                    {
                                        object o = keyarray[index];
                                        if (o is Directory.DirectoryEntryInfo)
                                        {
                                            Directory.DirectoryEntryInfo anEntryInfo = (Directory.DirectoryEntryInfo)o;
                                            CheckGroup(currentSwitch, eventTime, currentDeviceHandler, extList, anEntryInfo);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                finally
                                {
                                    if (null != keyarray)
                                    {
                                        keyarray = null;
                                    }
                                }
                            }
                        }

                        // Users are populated only when the switch has an address, because the
                        // switch identifier is looked up from that address's text.
                        if (null != currentSwitch.getSwitchAddress())
                        {
                            int switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());
                            PopulateLogonUsers(currentSwitch, eventTime, currentDeviceHandler, extList, switchIdentifier);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Counts the currently logged-on users in read-only mode and compares the count with the
        /// caller's stored count, storing the new count back through extensionChecked. It returns
        /// true only when the count changed. For example, with extensionChecked at 5 and 6 users
        /// now found, extensionChecked becomes 6 and the result is true. A swap of one user for
        /// another at the same count returns false.
        /// </summary>
        private static bool CheckExtensionDifference(Switch currentSwitch, ref DateTime eventTime, IDeviceHandler currentDeviceHandler, ref int extensionChecked)
        {
            bool check = false;

            if (null != currentSwitch)
            {
                if (null != currentSwitch.getSwitchAddress())
                {
                    int switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());

                    Dictionary<string, string> loggedOnUsers = new Dictionary<string, string>();
                    // checking is true, so no user objects are touched, and
                    // includeSupplimentaryServices is false, so extensions whose device setting is
                    // 1, 4 or 5 are not counted here.
                    GetLoggedOnExtensionList(currentSwitch, eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, true, false);

                    int count = extensionChecked;
                    extensionChecked = loggedOnUsers.Count;
                    if (count != extensionChecked)
                    {
                        lock(_lastUsersLock)
                        {
                            // An existing set is brought up to date in place: new supplementary
                            // names are added, then names no longer logged on are removed. The
                            // removal loop runs backwards so that removing an item does not skip
                            // the next one.
                            if (lastusers.ContainsKey(switchIdentifier))
                            {
                                Collection<string> users = lastusers[switchIdentifier];
                                if (null != users)
                                {
                                    foreach (string strUser in loggedOnUsers.Values)
                                    {
                                        if (!users.Contains(strUser))
                                        {
                                            users.Add(strUser);
                                        }
                                    }
                                    for (int index = users.Count - 1; index >= 0; index--)
                                    {
                                        string strUser = users[index];
                                        if (!(loggedOnUsers.ContainsValue(strUser)))
                                        {
                                            users.Remove(strUser);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The first change seen for this switch seeds the set with every
                                // supplementary name currently logged on.
                                Collection<string> users = new Collection<string>();
                                foreach (string strUser in loggedOnUsers.Values)
                                {
                                    users.Add(strUser);
                                }
                                lastusers.Add(switchIdentifier, users);
                            }
                        }
                        check = true;
                    }
                }
            }

            return check;
        }


        /// <summary>
        /// Handles one directory entry. Entry type 1 is queued in extList as an extension. Entry
        /// type 2 is registered as a hunt group, together with its distribution, its member-derived
        /// agent state and, for agent hunt groups, a service-state message. Nothing happens when
        /// the switch identifier cannot be obtained or the entry is null.
        /// </summary>
        private static void CheckGroup(Switch currentSwitch, DateTime eventTime, IDeviceHandler currentDeviceHandler, ArrayList extList, Directory.DirectoryEntryInfo anEntryInfo)
        {
            int switchIdentifier = -1;
            if (null != currentSwitch && null != currentSwitch.getSwitchAddress())
            {
                switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());
            }

            if (switchIdentifier != -1 && null != anEntryInfo)
            {
                // The local identifier is kept because the group's own identifier may be replaced
                // by a peer's identifier, while member state is still resolved against the local
                // switch.
                int originalSwitchIdentifier = switchIdentifier;

                Directory.DirectoryEntry anEntry = anEntryInfo.getEntryInfo();
                if (null != anEntry)
                {
                    if (null != anEntry.getEntryType())
                    {
                        if (anEntry.getEntryType().equals(1))
                        {
                            extList.Add(anEntryInfo);
                        }
                        else if (anEntry.getEntryType().equals(2))
                        {
                            // Name and number default to empty strings when the entry lacks them,
                            // so the group is still registered.
                            string name = string.Empty;
                            string number = string.Empty;
                            AgentHuntGroupState state = AgentHuntGroupState.unknown;
                            if (null != anEntry.getName())
                            {
                                name = anEntry.getName().ToString();
                            }
                            if (null != anEntry.getNumber())
                            {
                                number = anEntry.getNumber().ToString();
                            }
                            Identifier scnOwner = anEntry.scnOwner;
                            if (null != scnOwner)
                            {
                                // A group owned by another switch is registered under that peer's
                                // identifier. While the peer lookup is pending,
                                // ObtainSwitchIdentifier returns the local identifier instead.
                                switchIdentifier = ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, scnOwner);
                            }
                            // An already known group is marked as discovered in this pass before
                            // AddHuntGroup runs, and a group that is new is looked up again and
                            // marked after AddHuntGroup runs.
                            IHuntgroupNotification hg = currentDeviceHandler.GetHuntGroupObject(switchIdentifier, name);
                            if (null != hg)
                            {
                                ((IBaseNotification) hg).DiscoveredThisTime = true;
                            }
                            Object message = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupMessage(switchIdentifier, name, number, state, eventTime);
                            bool distribution = HuntGroupView.DetermineDistribution(currentSwitch, currentDeviceHandler, anEntryInfo);
                            // The agent state is derived from the group's members and passed to
                            // AddHuntGroup together with the distribution flag.
                            state = HuntGroupView.DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, switchIdentifier, name, number, originalSwitchIdentifier, anEntry.groupMembers);
                            currentDeviceHandler.AddHuntGroup(switchIdentifier, eventTime, name, number, distribution, state, message, false);
                            if (null == hg)
                            {
                                hg = currentDeviceHandler.GetHuntGroupObject(switchIdentifier, name);
                                if (null != hg)
                                {
                                    ((IBaseNotification) hg).DiscoveredThisTime = true;
                                }
                            }
                            if (null != hg)
                            {
                                HuntgroupAgentAvailabilty presence = hg.GetAgentAvailability();
                                // The service mode defaults to in service when the entry has no
                                // service mode or when reading it throws.
                                int serviceMode = DataServiceModeInService;
                                HuntgroupServiceMode servicemode = HuntgroupServiceMode.unknown;
                                Object msg = null;
                                try
                                {
                                    if (null != anEntry.getServiceMode())
                                    {
                                        serviceMode = anEntry.getServiceMode().getValue().getIntValue();
                                    }
                                }
                                catch (Exception e1)
                                {
                                    TraceLogger.LogException(e1);
                                    serviceMode = DataServiceModeInService;
                                    servicemode = HuntgroupServiceMode.INSERVICE;
                                }

                                // Each recognised mode sets the service mode, but a message is
                                // built only for agent hunt groups. A plain hunt group therefore
                                // leaves msg null and gets no AddHuntGroupState call.
                                switch (serviceMode)
                                {
                                    case DataServiceModeInService:
                                        if (hg.IsAgentHuntGroup)
                                        {
                                            msg = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupInServiceMessage(hg.GetAgentIdentifier(), presence, eventTime);
                                        }
                                        servicemode = HuntgroupServiceMode.INSERVICE;
                                        break;

                                    case DataServiceModeNight:
                                        if (hg.IsAgentHuntGroup)
                                        {
                                            msg = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupNightServiceMessage(hg.GetAgentIdentifier(), eventTime);
                                        }
                                        servicemode = HuntgroupServiceMode.NIGHT;
                                        break;

                                    case DataServiceModeOutOfService:
                                        if (hg.IsAgentHuntGroup)
                                        {
                                            msg = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupOutOfServiceMessage(hg.GetAgentIdentifier(), eventTime);
                                        }
                                        servicemode = HuntgroupServiceMode.OUTOFSERVICE;
                                        break;
                                }

                                if (null != msg)
                                {
                                    currentDeviceHandler.AddHuntGroupState(switchIdentifier, eventTime, name, servicemode, msg, false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers every extension collected by CheckGroup as a user or agent and marks it as
        /// discovered. Each user not found logged on at a port of the local switch is then logged
        /// out. The logged-on list is built first, with checking false, so users found at a port
        /// have already had their location and state updated before this loop.
        /// </summary>
        private static void PopulateLogonUsers(Switch currentSwitch, DateTime eventTime, IDeviceHandler currentDeviceHandler, ArrayList extList, int switchIdentifier)
        {
            Dictionary<string, string> loggedOnUsers = new Dictionary<string, string>();

            if (null != (currentSwitch.getPortGroups()))
            {
                // Supplementary extensions (device setting 1, 4 or 5) are included here, unlike in
                // CheckExtensionDifference, so these users count as logged on and are not logged
                // out below.
                GetLoggedOnExtensionList(currentSwitch, eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, false, true);

                int originalSwitchIdentifier = switchIdentifier;
                foreach (Directory.DirectoryEntryInfo extension in extList)
                {
                    if (null != extension)
                    {
                        Directory.DirectoryEntry ent = extension.getEntryInfo();
                        string name = ent.getName().ToString();
                        string number = ent.getNumber().ToString();

                        // The identifier is reset for every entry, so one peer-owned extension
                        // does not carry its peer identifier over to the next local one.
                        Identifier scnOwner = ent.scnOwner;
                        if( null != scnOwner )
                        {
                            switchIdentifier = ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, scnOwner);
                        }
                        else
                        {
                            switchIdentifier = originalSwitchIdentifier;
                        }
                        IUserNotification un = currentDeviceHandler.GetUserObject(switchIdentifier, name);
                        bool multiple = false;
                        UserAgentState state = UserAgentState.unknown;
                        // The directory's CSR flag picks the default state, but an existing user
                        // already marked as an agent keeps its own AGENT value.
                        if (ent.csr)
                        {
                            state = UserAgentState.CSR;
                        }
                        else
                        {
                            state = UserAgentState.AGENT;
                        }
                        if (null != un)
                        {
                            if (un.IsAgent)
                            {
                                state = un.AGENT;
                            }
                            un.DiscoveredThisTime = true;

                            // multiple is set when a user already logged in also appears in this
                            // pass's logged-on list; the flag is passed into the add message.
                            if (un.Logon == LogonState.LOGGEDIN)
                            {
                                if (loggedOnUsers.ContainsKey(name))  
                                {
                                     multiple = true;
                                }
                            }
                        }

                        Object message = null;
                        // The state decides whether an agent message or a plain user message is
                        // generated. Both carry the same fields apart from the message type.
                        if (UserAgentStates.IsUserAgentState(state))
                        {
                            message = currentDeviceHandler.DataPump.Encoder.GenerateAddAgentMessage(switchIdentifier, name, string.Empty, number, multiple, string.Empty, eventTime);
                        }
                        else
                        {
                            message = currentDeviceHandler.DataPump.Encoder.GenerateAddUserMessage(switchIdentifier, name, string.Empty, number, multiple, string.Empty, eventTime);
                        }

                        currentDeviceHandler.AddUser(switchIdentifier, eventTime, name, number, state, message, false);
                        // The user is fetched again because AddUser may have just created it.
                        un = currentDeviceHandler.GetUserObject(switchIdentifier, name);
                        if (null != un)
                        {
                            // Logout applies only to users that are not multiple, were not found
                            // at any port, and belong to the local switch. A peer-owned user whose
                            // lookup is still pending resolves to the local identifier and is
                            // therefore treated as local.
                            if ((!multiple) && (!loggedOnUsers.ContainsKey(name)) && (originalSwitchIdentifier == switchIdentifier))
                            {
                                if (((!un.Name.Equals("RemoteManager")) && (!un.Name.Equals("NoUser"))))
                                {
                                    // With force login set, an agent that is logged off is kept as
                                    // an unavailable agent rather than dropped as an agent. Users
                                    // named RemoteManager or NoUser skip this step but are still
                                    // logged out.
                                    if (ent.forceLogin)
                                    {
                                        if (state == UserAgentState.AGENT)
                                        {
                                            TraceLogger.RTCEAgentTrace(un.Name + " set to honary agent (logged off, directory states force login)");
                                            un.SetAgentState(UserAgentState.AGENT_UNAVAILABLE);
                                        }
                                    }
                                    else
                                    {
                                        TraceLogger.RTCEAgentTrace(un.Name + " not set to honary agent (logged off, directory states not force login)");
                                    }
                                }
                                un.ApplyState(UserState.LOGGEDOUT, eventTime, 0, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills loggedOnUsers from the switch's main port groups, then from the VoIP extension
        /// groups of types 1, 3 and 2, in that order. A user is only added the first time it is
        /// seen, so the first list that holds a user fixes that user's supplementary name. An
        /// extension in several lists is processed once per list.
        /// </summary>
        private static void GetLoggedOnExtensionList(Switch currentSwitch, DateTime eventTime, IDeviceHandler currentDeviceHandler, int switchIdentifier, Dictionary<string, string> loggedOnUsers, bool checking, bool includeSupplimentaryServices)
        {
            PortGroupList portGroups = currentSwitch.getPortGroups();

            PortGroup[] pgList = null;

            if (null != portGroups)
            {
                PopulateLogonList(eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, portGroups, checking, includeSupplimentaryServices);

                // The port groups are fetched again from the switch for each group type rather
                // than reusing portGroups.
                pgList = currentSwitch.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new Cardinal(1L)));
                PopulateLogonList(eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, pgList, checking, includeSupplimentaryServices);

                pgList = currentSwitch.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new Cardinal(3L)));
                PopulateLogonList(eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, pgList, checking, includeSupplimentaryServices);

                pgList = currentSwitch.getPortGroups().getVoipExtGroups(new IpGroupTypeEnum(new Cardinal(2L)));
                PopulateLogonList(eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, pgList, checking, includeSupplimentaryServices);
            }
        }


        /// <summary>
        /// Array overload: entries that are not PortGroup, or that have no extension group, are
        /// skipped. An exception is logged and abandons the rest of this array only;
        /// GetLoggedOnExtensionList still goes on to its next list.
        /// </summary>
        private static void PopulateLogonList(DateTime eventTime, IDeviceHandler currentDeviceHandler, int switchIdentifier, Dictionary<string, string> loggedOnUsers, PortGroup[] list, bool checking, bool includeSupplimentaryServices)
        {
            if (null != list)
            {
                try
                {
                    for (int index = 0; index < list.Length; index++)
                    {
                        object o = list[index];
                        if (o is PortGroup)
                        {
                            PortGroup pg = (PortGroup)o;
                            if ((null != pg) && (null != (pg.getExtensionsGroup())))
                            {
                                ExtensionGroup eg = pg.getExtensionsGroup();
                                PopulateLogonExtensionGroup(eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, eg, checking, includeSupplimentaryServices);
                            }
                        }
                    }
                }
                catch (Exception exc1)
                {
                    TraceLogger.LogException(exc1);
                }
            }
        }

        /// <summary>
        /// PortGroupList overload: it snapshots the list's values into an array before walking
        /// them. As with the array overload, an exception is logged and abandons only this list.
        /// </summary>
        private static void PopulateLogonList(DateTime eventTime, IDeviceHandler currentDeviceHandler, int switchIdentifier, Dictionary<string, string> loggedOnUsers, PortGroupList list, bool checking, bool includeSupplimentaryServices)
        {
            if (null != list)
            {
                try
                {
                    Object[] objectArray = list.values().toArray();
                        foreach (PortGroup pg in objectArray)
                        {
                            if ((null != pg) && (null != (pg.getExtensionsGroup())))
                            {
                                ExtensionGroup eg = pg.getExtensionsGroup();
                                PopulateLogonExtensionGroup(eventTime, currentDeviceHandler, switchIdentifier, loggedOnUsers, eg, checking, includeSupplimentaryServices);
                            }
                        }
                }
                catch (Exception exc1)
                {
                    TraceLogger.LogException(exc1);
                }
            }
        }

        /// <summary>
        /// Handles each extension in the group that has a user number and a user name other than
        /// NoUser (compared ignoring case). Such a user is recorded in loggedOnUsers, keyed by user
        /// name, with its supplementary name as the value. Outside checking mode, the matching user
        /// object also takes the extension's location, an available agent state and its logon and
        /// initial call state.
        /// </summary>
        private static void PopulateLogonExtensionGroup(DateTime eventTime, IDeviceHandler currentDeviceHandler, int switchIdentifier, Dictionary<string, string> loggedOnUsers, ExtensionGroup eg, bool checking, bool includeSupplimentaryServices)
        {
            if (null != eg && null != eg.getExtensions())
            {
                Object[] objectArray = eg.getExtensions().values().toArray();
                foreach (ExtensionGroup.ExtensionEntry entry in objectArray)
                {
                    if ((null != entry) && (null != entry.extensionInfo))
                    {
                        Extension ex = entry.extensionInfo;

                        if (null != ex.getUserNumber())
                        {
                            string username = ex.getUserName().ToString();
                            string supplimentaryname = username;
                            if (!username.Equals("NoUser", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // supplimentaryname is built up from the user name. For example,
                                // user u100 with CSR set and a twinning type of X becomes
                                // u100[CSR][X].
                                bool addUser = GetSupplimentaryInformation(includeSupplimentaryServices, ex, ref supplimentaryname);
                                if (addUser)
                                {
                                    // A duplicate user name keeps the entry from the first
                                    // extension seen.
                                    if (!(loggedOnUsers.ContainsKey(username)))
                                    {
                                        loggedOnUsers.Add(username, supplimentaryname);
                                    }
                                }

                                // The update runs even when GetSupplimentaryInformation excluded
                                // the user from the list, so excluded supplementary extensions
                                // still refresh their users.
                                if (!checking)
                                {
                                    IUserNotification un = currentDeviceHandler.GetUserObject(switchIdentifier, username);
                                    if (null != un)
                                    {
                                        int defaultext = 0;
                                        int module = 0;
                                        int port = 0;
                                        string ip = string.Empty;
                                        string mac = string.Empty;
                                        bool isT3 = false;
                                        bool isIPDect = false;
                                        bool isD100 = false;
                                        // Extension number, module, port, IP, MAC and the three
                                        // device-type flags are read from the extension and copied
                                        // onto the user for display and tracing.
                                        ExtensionView.extractModuleandPortFromExtension(entry.getExtensionInfo(), out defaultext, out module, out port, out ip, out mac, out isT3, out isIPDect, out isD100);

                                        un.DefaultExtension = defaultext;
                                        un.Module = module;
                                        un.Port = port;
                                        un.IPAddress = ip;
                                        un.MacAddress = mac;
                                        un.IsT3 = isT3;
                                        un.IsIPDect = isIPDect;
                                        un.IsD100 = isD100;

                                        // The agent state is set to available before any logon or
                                        // call state is applied; SendInitialExtensionData may then
                                        // replace it with interacting, busy or off hook.
                                        if (ex.csr)
                                        {
                                            un.SetAgentState(UserAgentState.CSR_AVAILABLE);
                                        }
                                        else
                                        {
                                            un.SetAgentState(UserAgentState.AGENT_AVAILABLE);
                                        }

                                        // A logged-out user is logged in with the final flag true,
                                        // then gets its call or idle state. A user already logged
                                        // in is only moved when its own checks allow it.
                                        if (un.Logon == LogonState.LOGGEDOUT)
                                        {
                                            un.ApplyState(UserState.LOGGEDIN, eventTime, 0, true);
                                            SendInitialExtensionData(switchIdentifier, currentDeviceHandler, un, entry.getExtensionInfo(), eventTime, SpecialTransactionType);
                                        }
                                        else
                                        {
                                            if (un.ShouldApplyLoggedInState())
                                            {
                                                un.ApplyState(UserState.LOGGEDIN, eventTime, 0, false);
                                            }

                                            if (un.ShouldApplyIdleState())
                                            {
                                                SendInitialExtensionData(switchIdentifier, currentDeviceHandler, un, entry.getExtensionInfo(), eventTime, SpecialTransactionType);
                                            }

                                        }

                                        TraceLogger.RTCEAgentTrace(username + " Extn: " + defaultext + " " + module + " " + port + " IP: " + ip + " MAC: " + mac);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends bracketed tags for CSR, twinning type and device setting to the name passed in,
        /// using each value's ToString text. It returns false only when the device setting is 1, 4
        /// or 5 and supplementary services are not included. With no device setting the user is
        /// always added.
        /// </summary>
        private static bool GetSupplimentaryInformation(bool includeSupplimentaryServices, Extension ex, ref string supplimentName)
        {
            bool addUser = true;

            if (ex.csr)
            {
                supplimentName = supplimentName + "[CSR]";
            }

            if (null != ex.twinningType)
            {
                supplimentName = supplimentName + "[" + ex.twinningType + "]";
            }

            if (null != ex.deviceSetting)
            {
                supplimentName = supplimentName + "[" + ex.deviceSetting + "]";

                switch (ex.deviceSetting.getValue().getIntValue())
                {
                    case 1:
                    case 4:
                    case 5:
                        if (!includeSupplimentaryServices)
                        {
                            addUser = false;
                        }
                        break;
                }
            }

            return addUser;
        }

        /// <summary>
        /// Works out the initial state of a user from its extension. The first appearance that
        /// carries a call makes the user interacting and may pick the queue that the call came
        /// through. Without a call, the idle setting and do-not-disturb decide the state. It
        /// returns true only when a state was applied.
        /// </summary>
        private static bool SendInitialExtensionData(int switchIdentifier, IDeviceHandler currentDeviceHandler, IUserNotification un, Extension anextension, DateTime eventTime, int transactionValue)
        {
            // Off hook is the starting state and stays in place when there is no call, the idle
            // state is not one of the listed values, and do not disturb is not set.
            UserState state = UserState.AGENT_OFFHOOK;
            IBaseNotification queue = null;

            // Only the first appearance with a call is used; the loop breaks after it.
            if (null != anextension.appearanceAndOrCallList && !(anextension.appearanceAndOrCallList.isEmpty()))
            {
                Object[] callarray = anextension.appearanceAndOrCallList.values().toArray();
                foreach (Extension.AppearanceAndOrCall ac in callarray)
                {
                    if (null != ac.call)
                    {
                        state = UserState.AGENT_INTERACTING;

                        Call call = null;
                        // The user is interacting even when the call object cannot be resolved; in
                        // that case no queue is found.
                        try
                        {
                            call = (Call)ac.getSw().getReferencedObject(ac.getCall());
                        }
                        catch (Exception e1)
                        {
                            TraceLogger.LogException(e1);
                        }

                        if (null != call)
                        {
                            if (null != call.getCallRoutingInfo())
                            {
                                // When the call has a first group target, its last group target is
                                // used if present, otherwise the first. Without a first target,
                                // the source group target is used.
                                if (null != (call.getCallRoutingInfo().getFirstGroupTarget()))
                                {
                                    if (null != (call.getCallRoutingInfo().getLastGroupTarget()))
                                    {
                                        queue = currentDeviceHandler.GetQueueObject(switchIdentifier, eventTime, call.getCallRoutingInfo().getLastGroupTarget().ToString());
                                    }
                                    else
                                    {
                                        queue = currentDeviceHandler.GetQueueObject(switchIdentifier, eventTime, call.getCallRoutingInfo().getFirstGroupTarget().ToString());
                                    }
                                }
                                else
                                {
                                    if (null != (call.getCallRoutingInfo().getSourceGroupTarget()))
                                    {
                                        queue = currentDeviceHandler.GetQueueObject(switchIdentifier, eventTime, call.getCallRoutingInfo().getSourceGroupTarget().ToString());
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }

            // A call takes precedence over the idle and do-not-disturb settings.
            if (state != UserState.AGENT_INTERACTING)
            {
                if (null != anextension.getIdleExtensionState())
                {
                    // Idle states 2 to 13 and 15 mean available; any other value leaves the user
                    // off hook.
                    switch (anextension.idleExtensionState.getValue().getIntValue())
                    {
                        case 2: // make Available
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 13:
                        case 15:
                            state = UserState.AGENT_AVAILABLE;
                            break;
                    }
                }

                // A missing reason code is stored as -1 on the user.
                int reasonCode = -1;
                if (null != anextension.getBNAReasonCode())
                {
                    reasonCode = anextension.getBNAReasonCode().getIntValue();
                }

                // A do-not-disturb status of 2 overrides any available idle state and sets the
                // user busy with the flag and reason recorded.
                if (null != anextension.getDNDStatus() && anextension.getDNDStatus().equals(2))
                {
                    state = UserState.AGENT_BUSY;
                    un.DoNotDisturb = DoNotDisturbState.ON;
                    un.DNDReason = reasonCode;
                }
            }

            // A logged-out user is logged in first so that the state applied below follows a
            // login.
            if (un.Logon == LogonState.LOGGEDOUT)
            {
                if (un.ShouldApplyLoggedInState())
                {
                    un.ApplyState(UserState.LOGGEDIN, eventTime, transactionValue, false);
                }
            }

            // With a queue found, the longer ApplyState overload is used with zero values, an
            // empty Guid and an empty string.
            if (null != queue)
            {
                un.ApplyState(state, eventTime, 0, 0, System.Guid.Empty, string.Empty, transactionValue, false, false);
                return true;
            }
            else
            {
                // An off-hook state is applied only when the user's own idle check allows it; all
                // other states are always applied.
                if (state == UserState.AGENT_OFFHOOK)
                {
                    if (un.ShouldApplyIdleState())
                    {
                        un.ApplyState(state, eventTime, transactionValue, false);
                        return true;
                    }
                }
                else
                {
                    un.ApplyState(state, eventTime, transactionValue, false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps the owning switch of a directory entry to that switch's identifier, creating the
        /// switch through the data pump if it is unknown. Results are cached in _knownPeerIds,
        /// keyed by the owner's text. A success is cached as the identifier with the peer IP, and a
        /// failure as -1 with the time of the failure. Whenever no identifier can be resolved, the
        /// switchIdentifier passed in is returned, except that the DiscardSCNLookupData rule
        /// returns -1.
        /// </summary>
        public static int ObtainSwitchIdentifier(Switch currentSwitch, IDeviceHandler currentDeviceHandler, int switchIdentifier, Identifier switchOwner)
        {
            if (null != switchOwner)
            {
                string lookUp = switchOwner.ToString();
                // The lock is held for the whole lookup, including the calls that add switches, so
                // concurrent lookups run one at a time.
                lock (knownPeerLock)
                {
                    if (_knownPeerIds.ContainsKey(lookUp))
                    {
                        KeyValuePair<int, object> value = _knownPeerIds[lookUp];
                        // A cached success is returned straight away without checking the peer
                        // again.
                        if (value.Key != -1)
                        {
                            return value.Key;
                        }

                        bool tryAgain = false;
                        // A cached failure is retried only after two minutes. For a failure
                        // stamped at time T, calls before T plus 2 minutes return the caller's
                        // identifier, and later calls repeat the lookup.
                        if (value.Value is DateTime)
                        {
                            DateTime time = (DateTime)value.Value;
                            if (DateTime.Now > time.AddMinutes(2))
                            {
                                tryAgain = true;
                            }
                        }

                        if (!tryAgain)
                        {
                            return switchIdentifier;
                        }
                    }

                    // The discard rule is checked only on a first or retried lookup, so
                    // identifiers already cached are still returned while it is set.
                    if (null != currentDeviceHandler && null != currentDeviceHandler.CurrentConfiguration)
                    {
                        bool discard = currentDeviceHandler.CurrentConfiguration.BusinessRules.DiscardSCNLookupData;
                        if (discard) return -1;
                    }

                    Directory.DiscoveredSCNPeer peer = null;
                    if (null != currentSwitch)
                    {
                        try
                        {
                            // A referenced object that is not a peer throws on the cast; the
                            // exception is logged and the lookup is then cached as a failure.
                            peer = (Directory.DiscoveredSCNPeer)currentSwitch.getReferencedObject(switchOwner);
                        }
                        catch (Exception e1)
                        {
                            TraceLogger.LogException(e1);
                        }
                        if (null != peer)
                        {
                            if (null != peer.iPAddress)
                            {
                                string peerIP = peer.iPAddress.ToString();
                                if (null != currentDeviceHandler)
                                {
                                    int peerSwitchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(peerIP);
                                    // An identifier of 0 or -1 means the peer's IP is not yet
                                    // known, so a switch is added for it and the new identifier is
                                    // cached. Without a data pump nothing is cached and the
                                    // caller's identifier is returned.
                                    if ((peerSwitchIdentifier == 0) || (peerSwitchIdentifier == -1))
                                    {
                                        if (null != currentDeviceHandler.DataPump)
                                        {
                                            Object msg = currentDeviceHandler.DataPump.Encoder.GenerateAddSwitchMessage(peerIP, true);
                                            int newSwitchIdentifier = -1;
                                            currentDeviceHandler.DataPump.AddSwitch(msg, ref newSwitchIdentifier);
                                            switchIdentifier = newSwitchIdentifier;
                                            if (_knownPeerIds.ContainsKey(lookUp))
                                            {
                                                _knownPeerIds.Remove(lookUp);
                                            }
                                            // Any older entry is removed first because
                                            // Dictionary.Add throws on a duplicate key.
                                            _knownPeerIds.Add(lookUp, new KeyValuePair<int, object>(switchIdentifier, peerIP));
                                        }
                                    }
                                    else
                                    {
                                        switchIdentifier = peerSwitchIdentifier;
                                        if (_knownPeerIds.ContainsKey(lookUp))
                                        {
                                            _knownPeerIds.Remove(lookUp);
                                        }
                                        _knownPeerIds.Add(lookUp, new KeyValuePair<int, object>(switchIdentifier, peerIP));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An unresolved peer is cached as -1 with the current time, which
                            // starts the two-minute wait before the next try.
                            if (_knownPeerIds.ContainsKey(lookUp))
                            {
                                _knownPeerIds.Remove(lookUp);
                            }
                            DateTime time = DateTime.Now;
                            _knownPeerIds.Add(lookUp, new KeyValuePair<int, object>(-1, time));
                        }
                    }
                }
            }
            // This point is also reached when the peer has no IP address or the handler is null;
            // nothing is cached in those cases.
            return switchIdentifier;
        }

        /// <summary>
        /// Reports whether the owner of an entry is reachable. Returns true when there is no owner,
        /// and false when the owner cannot be resolved to a peer or the peer is not accessible. A
        /// null switch throws inside the try block, so it is logged and reported as inactive.
        /// </summary>
        public static bool ObtainSwitchActive(Switch currentSwitch, Identifier switchOwner)
        {
            bool active = true;
            if (null != switchOwner)
            {
                Directory.DiscoveredSCNPeer peer = null;
                try
                {
                    peer = (Directory.DiscoveredSCNPeer)currentSwitch.getReferencedObject(switchOwner);
                }
                catch (Exception e1)
                {
                    TraceLogger.LogException(e1);
                }

                // A lookup that fails or returns null counts as inactive.
                if (null != peer)
                {
                    bool accessible = peer.accessible;
                    if (!accessible)
                    {
                        active = false;
                    }
                }
                else
                {
                    active = false;
                }
            }
            return active;
        }
        
        /// <summary>
        /// Searches the cached peer entries for this identifier. Failure entries carry -1, so
        /// passing -1 matches whenever any failed lookup is cached.
        /// </summary>
        public static bool CheckIfSwitchIsSCNPeer(int switchIdentifier)
        {
            lock (knownPeerLock)
            {
                foreach (KeyValuePair<string, KeyValuePair<int, object>> pair in _knownPeerIds)
                {
                    KeyValuePair<int, object> value = pair.Value;
                    if (value.Key == switchIdentifier) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches the text of each cached value against the given address. Success entries hold
        /// the peer IP string; failure entries hold a DateTime and are compared through its
        /// ToString text.
        /// </summary>
        public static bool CheckIfSwitchIsSCNPeer(string peerIPAddress)
        {
            lock (knownPeerLock)
            {
                foreach (KeyValuePair<string, KeyValuePair<int, object>> pair in _knownPeerIds)
                {
                    KeyValuePair<int, object> value = pair.Value;
                    if (value.Value.ToString() == peerIPAddress) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps an owner's text to its resolved switch identifier and peer IP, or to -1 and the
        /// time of a failed lookup.
        /// </summary>
        private static Dictionary<string, KeyValuePair<int, object>> _knownPeerIds = new Dictionary<string, KeyValuePair<int, object>>();
        /// <summary>
        /// Guards _knownPeerIds in ObtainSwitchIdentifier and CheckIfSwitchIsSCNPeer.
        /// </summary>
        private static object knownPeerLock = new object();
    }
}
