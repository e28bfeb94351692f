/*
 * Turns the switch object model (a directory, voicemail mailboxes and group membership lists, read
 * through java.util collections) into hunt group, member, user and voicemail state held by an
 * IDeviceHandler. The main path runs from PopulateHuntGroups to PopulateDirectory, which keeps
 * only hunt-group entries. PopulateDirectoryEntryInfo then creates or refreshes each group, and
 * PopulateMembers reconciles that group's members by adding through UpdateUserHuntGroupMembership
 * and removing through DeleteUserFromHuntGroup. The agent classification of a group comes from the
 * DetermineAgentHuntGroupFromMembers overloads and DetermineAgentHuntGroupType. Separate entry
 * points push voicemail counts, hunt group service modes and single-member updates, and a set of
 * builders return MembershipNotification objects without changing the handler. Switch identifiers
 * come from an entry's SCN owner through LogonView.ObtainSwitchIdentifier, or from the walked
 * switch's own identifier when there is no owner.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using data;
using data.enums;
using data.objects;
using static data.objects.Directory;

using java.util;

using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Stateless helper class: all state it reads or changes (hunt group objects, user objects, the
    /// Discovering flag, the configuration business rules) lives in the IDeviceHandler passed into
    /// each call, so the order in which a caller invokes these methods decides what the handler
    /// already knows.
    /// </summary>
    public static class HuntGroupView
    {
        /// <summary>
        /// Walks the switch's voicemail mailboxes and, for each mailbox whose name matches a hunt
        /// group the handler already knows on this switch, sends that mailbox's new, saved and old
        /// message counts to the data pump. Mailboxes whose name matches no known hunt group are
        /// ignored. Any exception ends the walk at that point, and the empty catch below records
        /// nothing.
        /// </summary>
        public static void PopulateHuntGroupVoicemail(data.objects.Switch currentSwitch, DateTime eventTime, uint transactionValue, IDeviceHandler currentDeviceHandler)
        {
            if (currentSwitch != null)
            {
                if (currentDeviceHandler != null)
                {
                    try
                    {
                        data.objects.Switch ccmsSwitch = currentSwitch;

                        // Stays 0 when the switch has no address, and the hunt group lookups below
                        // then use switch 0.
                        int switchIdentifier = 0;

                        if (currentSwitch.getSwitchAddress() != null)
                        {
                            switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());
                        }

                        if (ccmsSwitch != null)
                        {
                            VoiceMailInfo voicemail = ccmsSwitch.getVoiceMail();

                            if (voicemail != null)
                            {
                                // Obtain hunt group names from the message waiting mailboxes
                                VoiceMailInfo.MailboxesList mailboxes = voicemail.getMailboxes();

                                if (mailboxes != null)
                                {
                                    // toArray copies the map's values into a new array, so the
                                    // loop works on a snapshot rather than on the live Java map.
                                    object[] values = mailboxes.values().toArray();

                                    for (int i = 0; i < values.Length; i++)
                                    {
                                        object theObject = values[i];

                                        // The map values are typed only as object, so anything
                                        // that is not a mailbox info is skipped by this type test
                                        // rather than causing a failed cast.
                                        if (theObject is VoiceMailInfo.VoiceMailBoxInfo)
                                        {
                                            VoiceMailInfo.VoiceMailBoxInfo mailboxInfo = (VoiceMailInfo.VoiceMailBoxInfo)theObject;

                                            if (mailboxInfo != null)
                                            {
                                                VoiceMailInfo.VoiceMailBox voicemailInfo = mailboxInfo.voiceMailBoxInfo;

                                                if (voicemailInfo != null)
                                                {
                                                    if (voicemailInfo.name != null)
                                                    {
                                                        int huntgroupIdentifier = 0;

                                                        // The mailbox name is matched against hunt group
                                                        // names on this switch. Only a successful lookup
                                                        // yields the identifier that keys the message-status
                                                        // update, so mailboxes belonging to users or unknown
                                                        // groups produce no output.
                                                        if (currentDeviceHandler.GetHuntGroupId(switchIdentifier, voicemailInfo.name.ToString(), false, out huntgroupIdentifier))
                                                        {
                                                            // Obtain message counts
                                                            int newMessages = voicemailInfo.numberNewMessages.getIntValue();
                                                            int savedMessages = voicemailInfo.numberSavedMessages.getIntValue();
                                                            // The counts are read in new, saved, old order, but
                                                            // VoiceMailBoxMessageStatus below takes them as new,
                                                            // old, saved, so keep the argument order when
                                                            // editing that call.
                                                            int oldMessages = voicemailInfo.numberOldMessages.getIntValue();

                                                            // Populate hunt group
                                                            currentDeviceHandler.DataPump.VoiceMailBoxMessageStatus(huntgroupIdentifier, newMessages, oldMessages, savedMessages);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads the service mode of every hunt-group directory entry on the switch and, for agent
        /// hunt groups that the handler already holds, encodes an in-service, night-service or
        /// out-of-service message and records the new mode with AddHuntGroupState. Groups not yet
        /// registered are skipped, so PopulateHuntGroups has to run first for this method to have
        /// any effect. Non-agent groups get no message and therefore no recorded state change.
        /// </summary>
        public static void PopulateHuntGroupServiceStatus(data.objects.Switch currentSwitch, DateTime eventTime, uint transactionValue, IDeviceHandler currentDeviceHandler)
        {
            if (currentSwitch != null)
            {
                int switchIdentifier = 0;

                if(currentSwitch.getSwitchAddress() != null)
                {
                    switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());
                }

                if (currentDeviceHandler != null)
                {
                    try
                    {
                        data.objects.Switch ccmsSwitch = currentSwitch;

                        if (ccmsSwitch != null)
                        {
                            data.objects.Directory directory = ccmsSwitch.getDirectory();

                            if (directory != null)
                            {
                                ArrayList directoryEntries = new ArrayList();

                                DirectoryEntriesList entries = directory.directoryEntries;

                                if (entries != null)
                                {
                                    // Values of the directory's entry map. They are copied to an
                                    // array just below so the loop does not iterate the live
                                    // collection.
                                    java.util.Collection directoryList = entries.values();

                                    // add all directory entries to a list to be processed
                                    object[] entriesSnapshot = directoryList.toArray();

                                    for (int i = 0; i < entriesSnapshot.Length; i++)
                                    {
                                        object theObject = entriesSnapshot[i];

                                        if (theObject is DirectoryEntryInfo)
                                        {
                                            DirectoryEntryInfo anEntry = (DirectoryEntryInfo)theObject;

                                            if (anEntry != null)
                                            {
                                                if (anEntry.entryInfo != null)
                                                {
                                                    DirectoryEntry dirEntry = anEntry.getEntryInfo();

                                                    if (dirEntry.entryType != null)
                                                    {
                                                        // Only hunt-group entries carry a service mode of
                                                        // interest here, and every other entry type is
                                                        // passed over.
                                                        if (dirEntry.entryType.equals(SSIEnum.HUNT_GRP))
                                                        {
                                                            string huntgroupName = dirEntry.name.ToString();

                                                            // The group is looked up by the pair of switch
                                                            // identifier and name, so a group with the same name
                                                            // on another switch is a different object.
                                                            IHuntgroupNotification huntgroup = currentDeviceHandler.GetHuntGroupObject(switchIdentifier, huntgroupName);

                                                            if (huntgroup != null)
                                                            {
                                                                HuntgroupAgentAvailabilty availability = huntgroup.GetAgentAvailability();

                                                                // Unknown and a null message are the starting
                                                                // values. A service-mode value outside the three
                                                                // cases below leaves them as they are, and nothing
                                                                // is recorded.
                                                                HuntgroupServiceMode newServiceMode = HuntgroupServiceMode.Unknown;
                                                                object addMessage = null;

                                                                // 2 is the value the switch statement below maps to
                                                                // InService, so an entry with no service mode is
                                                                // handled as in service.
                                                                int serviceMode = 2;

                                                                try
                                                                {
                                                                    if (dirEntry.getServiceMode() != null)
                                                                    {
                                                                        // Reading the mode walks three getters. A failure at
                                                                        // any step is caught below instead of aborting the
                                                                        // whole directory walk.
                                                                        serviceMode = dirEntry.getServiceMode().getValue().getIntValue();
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // After a read failure the group is handled as in
                                                                    // service, the same outcome as when the entry has no
                                                                    // service mode.
                                                                    TraceLogger.LogException(ex);
                                                                    serviceMode = 2;
                                                                    newServiceMode = HuntgroupServiceMode.InService;
                                                                }
                                                                 
                                                                // The mapping is 2 to InService, 3 to NightService
                                                                // and 1 to OutOfService. For example, an agent group
                                                                // reporting 3 gets a night-service message, and
                                                                // AddHuntGroupState then records NightService. Only
                                                                // the in-service message also carries the group's
                                                                // agent availability.
                                                                switch(serviceMode)
                                                                {
                                                                    case 2:
                                                                        if(huntgroup.IsAgentHuntGroup)
                                                                        {
                                                                            addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupInServiceMessage(huntgroup.GetAgentIdentifier(), availability, eventTime);                                                                            
                                                                        }

                                                                        newServiceMode = HuntgroupServiceMode.InService;
                                                                        break;
                                                                    case 3:
                                                                        if(huntgroup.IsAgentHuntGroup)
                                                                        {
                                                                            addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupNightServiceMessage(huntgroup.GetAgentIdentifier(), eventTime);                                                                            
                                                                        }

                                                                        newServiceMode = HuntgroupServiceMode.NightService;                                                                        
                                                                        break;
                                                                    case 1:
                                                                        if(huntgroup.IsAgentHuntGroup)
                                                                        {
                                                                            addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupOutOfServiceMessage(huntgroup.GetAgentIdentifier(), eventTime);                                                                            
                                                                        }

                                                                        newServiceMode = HuntgroupServiceMode.OutOfService;
                                                                        break;
                                                                }

                                                                // addMessage is set only inside the IsAgentHuntGroup
                                                                // branches, so a non-agent group never reaches
                                                                // AddHuntGroupState even when its mode was read
                                                                // successfully.
                                                                if (addMessage != null)
                                                                {
                                                                    currentDeviceHandler.AddHuntGroupState(switchIdentifier, eventTime, huntgroupName, newServiceMode, addMessage, false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // One catch wraps the whole entry loop, so an exception on one entry stops
                        // the processing of every entry after it.
                        TraceLogger.LogException(e);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for discovering and refreshing every hunt group on a switch. It hands the
        /// switch directory to PopulateDirectory as a non-deleting pass, and toggleUserMembership
        /// is passed through unchanged to the member reconciliation.
        /// </summary>
        public static void PopulateHuntGroups(data.objects.Switch currentSwitch, DateTime eventTime, uint transactionValue, IDeviceHandler currentDeviceHandler, bool toggleUserMembership)
        {
            if (currentSwitch != null)
            {
                if (currentDeviceHandler != null)
                {
                    try
                    {
                        data.objects.Switch ccmsSwitch = currentSwitch;

                        if (ccmsSwitch != null)
                        {
                            Directory adirectoryList = ccmsSwitch.getDirectory();

                            // deleting is false here, so PopulateDirectoryEntryInfo takes its
                            // create or refresh paths and never its removal path.
                            PopulateDirectory(currentSwitch, eventTime, transactionValue, currentDeviceHandler, adirectoryList, false, toggleUserMembership);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                    }
                }
            }            
        }

        /// <summary>
        /// Works in two passes. First it collects the hunt-group entries from a snapshot of the
        /// directory map, then it processes each one through PopulateDirectoryEntryInfo with
        /// explicitDelete set to false. A null directory or a null entry map does nothing. Callers
        /// that pass a uint transaction value have it widened to long here.
        /// </summary>
        public static void PopulateDirectory(data.objects.Switch currentSwitch, DateTime eventTime, long transactionValue, IDeviceHandler currentDeviceHandler, Directory adirectoryList, bool deleting, bool toggleUserMembership)
        {
            if (adirectoryList != null)
            {
                ArrayList directoryEntries = new ArrayList();

                DirectoryEntriesList entries = adirectoryList.directoryEntries;

                if (entries != null)
                {
                    java.util.Collection directoryList = entries.values();

                    // add all directory entries to a list to be processed
                    object[] entriesSnapshot = directoryList.toArray();

                    for (int i = 0; i < entriesSnapshot.Length; i++)
                    {
                        object theObject = entriesSnapshot[i];

                        if (theObject is DirectoryEntryInfo)
                        {
                            DirectoryEntryInfo anEntry = (DirectoryEntryInfo)theObject;

                            if (anEntry != null)
                            {
                                // Entries without entry info or without an entry type are dropped
                                // here, so the second pass only sees entries whose type could be
                                // tested.
                                if (anEntry.entryInfo != null && anEntry.entryInfo.entryType != null)
                                {
                                    if (anEntry.entryInfo.entryType.equals(SSIEnum.HUNT_GRP))
                                    {
                                        directoryEntries.Add(anEntry);
                                    }
                                }
                            }
                        }
                    }

                    try
                    {
                        // The foreach casts each element to DirectoryEntryInfo, which holds
                        // because only such entries were added in the first pass.
                        foreach (DirectoryEntryInfo anEntryInfo in directoryEntries)
                        {
                            if (anEntryInfo != null)
                            {
                                PopulateDirectoryEntryInfo(currentSwitch, eventTime, transactionValue, currentDeviceHandler, anEntryInfo, deleting, false, toggleUserMembership);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception escaping one entry ends the pass for the remaining entries.
                        // Member-level failures are caught inside PopulateDirectoryEntryInfo and
                        // do not reach this point.
                        TraceLogger.LogException(e);
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a hunt group has members on a different switch from the group itself.
        /// Each member is resolved to its directory entry, and that entry's switch identifier is
        /// compared with the group entry's identifier. Any mismatch makes the result true. For
        /// example, a group without an SCN owner on switch 5 that has one member whose owner
        /// resolves to 7 returns true. A null entry, a null or empty member list, or members whose
        /// lookup fails all give false.
        /// </summary>
        public static bool DetermineDistribution(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, DirectoryEntryInfo anEntryInfo)
        {
            bool distribution = false;

            if (anEntryInfo != null)
            {
                ArrayList originalEntryList = new ArrayList();

                // Determine switch identifier allocated to switch 1 at the time of discovery
                int switchIdentifier = 0;
                int originalSwitchIdentifier = 0;

                // Without a switch address, both identifiers stay 0, and every comparison below is
                // made against 0-based fallbacks.
                if (currentSwitch.getSwitchAddress() != null)
                {
                    switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());

                    originalSwitchIdentifier = switchIdentifier;
                }

                // New Entry
                DirectoryEntry newEntry = null;
                newEntry = anEntryInfo.getEntryInfo();
                Identifier newSCNOwner = null;
                if (newEntry != null)
                {
                    newSCNOwner = newEntry.getSCNOwner();
                }

                // Determine switch identifier of directory entry
                int entrySwitchIdentifier = 0;
                if (newSCNOwner != null)
                {
                    // The owner is resolved relative to the walked switch, so the group and its
                    // members are compared in the same identifier space.
                    entrySwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, newSCNOwner);
                }
                else
                {
                    entrySwitchIdentifier = originalSwitchIdentifier;
                }

                if (newEntry != null)
                {
                    GroupMembership membership = newEntry.getGroupMembers();

                    if (membership != null)
                    {
                        MembersList mlist = membership.getMembers();

                        if (mlist != null)
                        {
                            // Only if there are other members in this entry
                            if (!mlist.isEmpty())
                            {
                                // Snapshot of the member map values. The foreach below casts each
                                // element to Member, so any other value type would throw out of
                                // this method.
                                object[] children = mlist.values().toArray();

                                foreach (Member aMember in children)
                                {
                                    if (aMember != null)
                                    {
                                        Identifier memberInfo = aMember.getMemberInfo();

                                        if (memberInfo != null)
                                        {
                                            DirectoryEntry originalEntry = null;

                                            try
                                            {
                                                // The lookup and cast are inside a try so that a
                                                // member whose reference cannot be resolved, or
                                                // resolves to a non-directory object, is logged and
                                                // skipped rather than ending the scan.
                                                originalEntry = (DirectoryEntry)currentSwitch.getReferencedObject(memberInfo);
                                            }
                                            catch (Exception e)
                                            {
                                                TraceLogger.LogException(e);
                                            }

                                            if (originalEntry != null)
                                            {
                                                Identifier oSCNOwner = originalEntry.scnOwner;

                                                int originalEntrySwitchIdentifier = 0;
                                                
                                                if (oSCNOwner != null)
                                                {
                                                    originalEntrySwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, oSCNOwner);
                                                }
                                                else
                                                {
                                                    originalEntrySwitchIdentifier = originalSwitchIdentifier;
                                                }

                                                // The loop does not stop at the first mismatch: the
                                                // remaining members are still resolved, but the
                                                // result cannot go back to false.
                                                if (originalEntrySwitchIdentifier != entrySwitchIdentifier)
                                                {
                                                    distribution = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return distribution;
        }

        /// <summary>
        /// Creates or refreshes one hunt group from its directory entry, then reconciles its
        /// members. An unknown group is added with its distribution flag and agent state. A known
        /// group is either handled as a deletion candidate (when deleting) or has its distribution
        /// and agent state refreshed. If a refresh turns an agent group into a non-agent group
        /// outside discovery, its users and the group are removed. anEntryInfo must be non-null,
        /// and the entry's name and number must be set, because they are dereferenced without
        /// checks.
        /// </summary>
        public static void PopulateDirectoryEntryInfo(data.objects.Switch currentSwitch, DateTime eventTime, long transactionValue, IDeviceHandler currentDeviceHandler, DirectoryEntryInfo anEntryInfo, bool deleting, bool explicitDelete, bool toggleUserMembership)
        {
            if (currentSwitch != null)
            {
                int switchIdentifier = 0;
                int originalSwitchIdentifier = 0;
                if (currentSwitch.getSwitchAddress() != null)
                {
                    switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());

                    originalSwitchIdentifier = switchIdentifier;
                }

                DirectoryEntry aDirectoryEntry = anEntryInfo.getEntryInfo();

                if (aDirectoryEntry != null)
                {
                    // Name and extension are used both as lookup keys and as message content for
                    // the group and its members.
                    string huntgroupName = aDirectoryEntry.getName().ToString();
                    string huntgroupExtension = aDirectoryEntry.getNumber().ToString();

                    // Stays Unknown until it is computed from the members in the branches below.
                    AgentHuntGroupState agentState = AgentHuntGroupState.Unknown;

                    Identifier scnOwner = aDirectoryEntry.scnOwner;

                    // Entries without an SCN owner belong to the walked switch and are treated as
                    // being on an active link. The flag later decides whether member deletions can
                    // happen for a remote group.
                    bool linkActive = true;

                    if (scnOwner != null)
                    {
                        // For a group owned by another switch, both the group's switch identifier
                        // and the state of its link come from the owner, and every later handler
                        // call uses this resolved identifier.
                        switchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, scnOwner);

                        linkActive = LogonView.ObtainSwitchActive(currentSwitch, scnOwner);
                        
                    }
                    else
                    {
                        switchIdentifier = originalSwitchIdentifier;
                    }

                    IHuntgroupNotification huntgroup = currentDeviceHandler.GetHuntGroupObject(switchIdentifier, huntgroupName);

                    if (huntgroup == null)
                    {
                        // The add message is encoded at this point, with agentState still at its
                        // initial Unknown value. The state computed on the following lines is what
                        // AddHuntGroup and SetAgentState receive.
                        object addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupMessage(switchIdentifier, huntgroupName, huntgroupExtension, agentState, eventTime);

                        bool distribution = DetermineDistribution(currentSwitch, currentDeviceHandler, anEntryInfo);

                        agentState = DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, aDirectoryEntry);

                        // new huntgroup
                        currentDeviceHandler.AddHuntGroup(switchIdentifier, eventTime, huntgroupName, huntgroupExtension, distribution, agentState, addMessage, false);

                        // The group is fetched again to get the object AddHuntGroup registered. If
                        // the handler did not register one, the marking below is skipped, and
                        // PopulateMembers then receives null and does no reconciliation.
                        huntgroup = currentDeviceHandler.GetHuntGroupObject(switchIdentifier, huntgroupName);

                        if (huntgroup != null)
                        {
                            // Marks the group as seen in this pass. The deleting branch below
                            // relies on this flag to leave alone groups that have already been
                            // confirmed.
                            huntgroup.DiscoveredThisTime = true;

                            huntgroup.SetAgentState(agentState);
                        }
                    }
                    else
                    {
                        // In a deletion pass, a group is acted on only if it was not seen in this
                        // pass and the handler is not discovering. With explicitDelete, its users
                        // and the group are removed. Otherwise it is marked as discovered, which
                        // protects it from the same check later. PopulateDirectory always passes
                        // explicitDelete as false.
                        if (deleting)
                        {
                            if (huntgroup.DiscoveredThisTime == false)
                            {
                                if (currentDeviceHandler.Discovering == false)
                                {
                                    if (explicitDelete)
                                    {
                                        // delete the users from the hunt group                                        
                                        currentDeviceHandler.RemoveUsersFromHuntGroup(huntgroup.SwitchIdentifier, huntgroup.GetAgentIdentifier(), RemoveHuntGroupContext.LogOn);

                                        // Users are removed before the group, both with the LogOn
                                        // context, and both calls use the agent identifier of the
                                        // object being deleted.
                                        currentDeviceHandler.RemoveHuntGroup(switchIdentifier, huntgroup.GetAgentIdentifier(), huntgroup.Name, RemoveHuntGroupType.ExplicitDelete, RemoveHuntGroupContext.LogOn);
                                    }
                                    else
                                    {
                                        huntgroup.DiscoveredThisTime = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In a refresh pass, the group is marked as seen before its
                            // distribution and agent state are recomputed from the current entry.
                            huntgroup.DiscoveredThisTime = true;

                            bool currentDistribution = huntgroup.Distributed;

                            AgentHuntGroupState currentAgentValue = huntgroup.AGENT;

                            bool distribution = DetermineDistribution(currentSwitch, currentDeviceHandler, anEntryInfo);

                            agentState = DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, aDirectoryEntry);

                            // The distribution flag is written only when it changed, so an
                            // unchanged group does not have its property set again.
                            if (currentDistribution != distribution)
                            {
                                huntgroup.Distributed = distribution;
                            }

                            // A change of agent state is applied first and then compared with the
                            // previous IsAgentHuntGroup value. Only the change from agent to
                            // non-agent, outside discovery, removes the group's users and the
                            // group with the LogOff context. All other transitions just store the
                            // new state.
                            if (currentAgentValue != agentState)
                            {
                                bool previousValue = huntgroup.IsAgentHuntGroup;

                                huntgroup.SetAgentState(agentState);

                                if (huntgroup.IsAgentHuntGroup == false)
                                {
                                    if (previousValue == true)
                                    {
                                        if (currentDeviceHandler.Discovering == false)
                                        {
                                            // delete the users from the hunt group                                        
                                            currentDeviceHandler.RemoveUsersFromHuntGroup(huntgroup.SwitchIdentifier, huntgroup.GetAgentIdentifier(), RemoveHuntGroupContext.LogOff);

                                            currentDeviceHandler.RemoveHuntGroup(switchIdentifier, huntgroup.GetAgentIdentifier(), huntgroup.Name, RemoveHuntGroupType.LogOff, RemoveHuntGroupContext.LogOff);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Update members                    
                    GroupMembership aMembership = null;
                    // The member step runs after the group has been created or refreshed,
                    // including in deletion passes. It uses the resolved switch identifier
                    // together with the walked switch's identifier, so members without an owner
                    // stay on the walked switch.
                    try
                    {
                        if(anEntryInfo.entryInfo != null)
                            aMembership = anEntryInfo.entryInfo.getGroupMembers();

                        // Populate Membership information
                        PopulateMembers(currentSwitch, eventTime, transactionValue, currentDeviceHandler, switchIdentifier, huntgroupName, huntgroupExtension, huntgroup, originalSwitchIdentifier, aMembership, deleting, linkActive, toggleUserMembership);
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles the handler's member list for one hunt group with the switch's membership.
        /// Switch members go into a dictionary keyed by user name. Any current member whose name is
        /// absent from it is removed, and switch members are then added. When toggleUserMembership
        /// is false, names already present in the handler are left out of the additions, so only
        /// new members are added. When it is true, every switch member is added again and toggled
        /// to its active flag. All exceptions are logged and end the reconciliation.
        /// </summary>
        public static void PopulateMembers(data.objects.Switch currentSwitch, DateTime eventTime, long transactionValue, IDeviceHandler currentDeviceHandler, int switchIdentifier, string huntgroupName, string huntgroupExtension, IHuntgroupNotification anotificationItem, int originalSwitchIdentifier, GroupMembership aMembership, bool deleting, bool linkActive, bool toggleUserMembership)
        {
            TraceLogger.DataConnectorTrace(string.Format("PopulateMembers - {0} {1}", huntgroupName, huntgroupExtension));

            AgentHuntGroupState agentState = AgentHuntGroupState.Unknown;

            bool agentSwitch = false;
            bool useAgentInformation = false;

            if (currentDeviceHandler != null)
            {
                if (currentDeviceHandler.CurrentConfiguration != null)
                {
                    // With this business rule on, the agent classification comes from the csr
                    // flags of the switch entries instead of from the handler's user objects.
                    if (currentDeviceHandler.CurrentConfiguration.BusinessRules.UseSwitchAgentHuntGroupInformation)
                    {
                        useAgentInformation = true;
                    }
                }
            }

            try
            {
                if (aMembership != null)
                {
                    // The membership's parent is taken to be the hunt group's own directory entry.
                    // A csr flag there, with the rule on, makes the whole group an agent group.
                    DirectoryEntry parent = (DirectoryEntry)aMembership.getParent();

                    if (parent != null)
                    {
                        if (parent.csr == true)
                        {
                            if (useAgentInformation == true)
                            {
                                agentSwitch = true;
                            }
                        }
                    }

                    MembersList aMembersList = aMembership.getMembers();

                    // Created even when the switch member list is null or empty. In that case
                    // every current member with a known user is scheduled for removal below.
                    Dictionary<string, MemberData> memberDictionary = new Dictionary<string, MemberData>();

                    if (aMembersList != null)
                    {
                        if (!aMembersList.isEmpty())
                        {
                            object[] members = aMembersList.values().toArray();
                            bool containsUser = false;
                            bool containsAgent = false;

                            foreach (Member aMember in members)
                            {
                                if (aMember != null)
                                {
                                    MemberData member = new MemberData();

                                    Identifier memberInfo = aMember.getMemberInfo();

                                    if (memberInfo != null)
                                    {
                                        // Obtain the user information for the identifier
                                        DirectoryEntry mDirectoryEntry = null;

                                        try
                                        {
                                            mDirectoryEntry = (DirectoryEntry)currentSwitch.getReferencedObject(memberInfo);
                                        }
                                        catch (Exception e)
                                        {
                                            TraceLogger.LogException(e);
                                        }

                                        if (mDirectoryEntry != null)
                                        {
                                            // A csr member also makes the group an agent group
                                            // under the rule, just as a csr flag on the group
                                            // entry does.
                                            if (mDirectoryEntry.csr == true)
                                            {
                                                if (useAgentInformation == true)
                                                {
                                                    agentSwitch = true;
                                                }
                                            }

                                            if (mDirectoryEntry.getName() != null)
                                            {
                                                member.userName = mDirectoryEntry.getName().ToString();
                                            }

                                            if (mDirectoryEntry.getNumber() != null)
                                            {
                                                member.userExtension = mDirectoryEntry.getNumber().ToString();
                                            }

                                            Identifier scnOwner = mDirectoryEntry.scnOwner;

                                            if (scnOwner != null)
                                            {
                                                // Each member's switch is resolved from its own
                                                // owner relative to the walked switch, so members of
                                                // one group can sit on different switches.
                                                member.switchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, scnOwner);
                                            }
                                            else
                                            {
                                                member.switchIdentifier = originalSwitchIdentifier;
                                            }

                                            member.active = aMember.active;
                                            
                                            // Members without a name are left out of the
                                            // dictionary, so they are neither added nor protected
                                            // from removal, but they still count in the user and
                                            // agent classification just below.
                                            if (string.IsNullOrEmpty(member.userName) == false)
                                            {
                                                // Duplicate names keep the member seen last. For
                                                // example, two entries named the same with active
                                                // false and then true leave one dictionary entry
                                                // whose active value is true.
                                                if (memberDictionary.ContainsKey(member.userName) == true)
                                                {
                                                    memberDictionary.Remove(member.userName);
                                                }

                                                memberDictionary.Add(member.userName, member);
                                            }

                                            // Only members that the handler already knows as users
                                            // count toward containsUser or containsAgent. Unknown
                                            // members affect neither flag.
                                            IUserNotification userNotification = currentDeviceHandler.GetUserObject(member.switchIdentifier, member.userName);

                                            if (userNotification != null)
                                            {
                                                if (userNotification.IsAgent == true)
                                                {
                                                    containsAgent = true;
                                                }
                                                else
                                                {
                                                    containsUser = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                
                            }

                            bool determined = false;
                            // With the rule on, the result depends only on the csr flags:
                            // AGENT_ONLY if any was set, otherwise CSR_ONLY. This block sits
                            // inside the non-empty check, so an empty switch member list leaves
                            // agentState as Unknown.
                            if (useAgentInformation == true)
                            {
                                if (agentSwitch == true)
                                {
                                    agentState = AgentHuntGroupState.AGENT_ONLY;
                                    determined = true;
                                }
                                else
                                {
                                    agentState = AgentHuntGroupState.CSR_ONLY;
                                    determined = true;
                                }                                
                            }

                            // agentSwitch is set only when useAgentInformation is true, so
                            // whenever this branch runs it is false, and the classification comes
                            // from DetermineAgentHuntGroupType.
                            if (determined == false)
                            {
                                if (agentSwitch == true)
                                {
                                    agentState = AgentHuntGroupState.AGENT_ONLY;
                                }
                                else
                                {
                                    agentState = DetermineAgentHuntGroupType(containsUser, containsAgent);
                                }
                            }
                        }
                    }

                    // Determine current user memberships
                    if (anotificationItem != null)
                    {
                        List<string> usersToRemove = new List<string>();
                        List<string> usersToToggle = new List<string>();

                        // The handler's current view of the group's members, which is compared
                        // against the switch's view built above.
                        Collection<MembershipData> currentMembers = anotificationItem.GetAgentList();

                        if (currentMembers != null)
                        {
                            foreach (MembershipData aMember in currentMembers)
                            {
                                if (aMember != null)
                                {
                                    // Entries with an AgentId of -1 are skipped in both passes
                                    // over the current members.
                                    if (aMember.AgentId != -1)
                                    {
                                        // Current members are resolved by identifier, and the
                                        // comparison below is by user name. A member whose user
                                        // object cannot be found is neither removed nor toggled.
                                        IUserNotification aUser = currentDeviceHandler.GetUserObjectByIdentifier(aMember.AgentId.ToString());

                                        if (aUser != null)
                                        {
                                            // The check uses the dictionary's default string
                                            // comparer, which is case-sensitive, so a name that
                                            // differs only in letter case counts as missing and is
                                            // removed.
                                            if (memberDictionary.ContainsKey(aUser.Name) == false)
                                            {
                                                usersToRemove.Add(aUser.Name);
                                            }
                                        }
                                    }
                                }
                            }

                            // Without toggling, every current member's name goes into
                            // usersToToggle. The filter below then adds only switch members that
                            // the handler did not already hold.
                            if (toggleUserMembership == false)
                            {
                                foreach (MembershipData aMember in currentMembers)
                                {
                                    if (aMember != null)
                                    {
                                        if (aMember.AgentId != -1)
                                        {
                                            IUserNotification aUser = currentDeviceHandler.GetUserObjectByIdentifier(aMember.AgentId.ToString());

                                            if (aUser != null)
                                            {
                                                usersToToggle.Add(aUser.Name);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Dictionary keys are already unique, so copying them into usersToAdd
                        // cannot produce a duplicate key.
                        Dictionary<string, MemberData> usersToAdd = new Dictionary<string, MemberData>();

                        foreach (KeyValuePair<string, MemberData> aData in memberDictionary)
                        {
                            if (usersToToggle.Contains(aData.Key) == false)
                            {
                                usersToAdd.Add(aData.Key, aData.Value);
                            }
                        }

                        if (usersToRemove.Count > 0)
                        {
                            foreach (string aUser in usersToRemove)
                            {
                                TraceLogger.DataConnectorTrace(string.Format("PopulateMembers - Calling DeleteUserFromHuntGroup for {0} in {1}", aUser, huntgroupName)); 

                                // A removal is skipped only when the group lives on another switch
                                // and that switch's link is down. For example, with walked switch
                                // 1, group switch 4 and linkActive false, nothing is removed, so
                                // memberships survive until the link returns.
                                if (!(originalSwitchIdentifier != switchIdentifier && !linkActive))
                                {
                                    // Every removal from this reconciliation passes the LinkDown
                                    // context, whatever the reason the member disappeared.
                                    DeleteUserFromHuntGroup(currentDeviceHandler, switchIdentifier, huntgroupName, aUser, RemoveHuntGroupContext.LinkDown);
                                }
                            }
                        }

                        if (usersToAdd.Count > 0)
                        {
                            foreach (KeyValuePair<string, MemberData> aData in usersToAdd)
                            {
                                TraceLogger.DataConnectorTrace(string.Format("PopulateMembers - Calling UpdateUserHuntGroupMembership for {0} in {1}", aData.Key, huntgroupName)); 

                                // Each added member is sent with the group's newly computed agent
                                // state and its own switch identifier, and toggleUserMembership
                                // decides whether the handler also toggles the member's
                                // availability.
                                UpdateUserHuntGroupMembership(currentDeviceHandler, switchIdentifier, huntgroupName, huntgroupExtension, agentState, aData.Value.switchIdentifier, aData.Value.userName, aData.Value.userExtension, eventTime, transactionValue, aData.Value.active, toggleUserMembership);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is written twice: once through the general exception log and once
                // into the data connector trace, together with the group name and extension.
                TraceLogger.LogException(e);

                TraceLogger.DataConnectorTrace(string.Format("PopulateMembers - {0} {1} - Exception {2}\nStack: {3}", huntgroupName, huntgroupExtension, e.Message, e.StackTrace)); 
            }
        }

        /// <summary>
        /// Walks up from a member to its hunt group entry (member, then member list, then group
        /// membership, then directory entry) and classifies that group. A break in the chain gives
        /// Unknown, and a parent of another type makes one of the casts throw.
        /// </summary>
        public static AgentHuntGroupState DetermineAgentHuntGroupFromMembers(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, Member anEntry)
        {
            MembersList mlist = (MembersList)anEntry.getParent();

            if (mlist != null)
            {
                GroupMembership membership = (GroupMembership)mlist.getParent();

                if (membership != null)
                {
                    DirectoryEntry huntGroupEntry = (DirectoryEntry)membership.getParent();

                    return DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, huntGroupEntry);
                }
            }

            return AgentHuntGroupState.Unknown;
        }

        /// <summary>
        /// Classifies a hunt group from its directory entry. With the business rule on, the entry's
        /// csr flag alone decides between AGENT_ONLY and CSR_ONLY. Otherwise the group's switch
        /// identifier is resolved and the member scan is done by the membership overload. A missing
        /// switch or handler, or a null entry under the rule, gives Unknown.
        /// </summary>
        public static AgentHuntGroupState DetermineAgentHuntGroupFromMembers(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, DirectoryEntry anEntry)
        {
            AgentHuntGroupState agentState = AgentHuntGroupState.Unknown;

            if (currentSwitch != null)
            {
                if (currentDeviceHandler != null)
                {
                    // CurrentConfiguration and BusinessRules are dereferenced without null checks
                    // here, so they must be set before this method runs.
                    if (currentDeviceHandler.CurrentConfiguration.BusinessRules.UseSwitchAgentHuntGroupInformation)
                    {
                        if (anEntry != null)
                        {
                            if (anEntry.csr == true)
                            {
                                return AgentHuntGroupState.AGENT_ONLY;
                            }
                            else
                            {
                                return AgentHuntGroupState.CSR_ONLY;
                            }
                        }
                    }
                    else
                    {
                        int switchIdentifier = 0;
                        int originalSwitchIdentifier = 0;
                        if (currentSwitch.getSwitchAddress() != null)
                        {
                            switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(currentSwitch.getSwitchAddress().ToString());

                            originalSwitchIdentifier = switchIdentifier;
                        }

                        // A group entry without a membership is classified as Unknown, because the
                        // scan is never started.
                        if (anEntry.groupMembers != null)
                        {
                            string huntgroupName = anEntry.getName().ToString();
                            string huntgroupExtension = anEntry.getNumber().ToString();
                            GroupMembership aMembership = anEntry.getGroupMembers();

                            Identifier scnOwner = anEntry.scnOwner;

                            if (scnOwner != null)
                            {
                                switchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, scnOwner);
                            }
                            else
                            {
                                switchIdentifier = originalSwitchIdentifier;
                            }

                            // The resolved switch identifier is passed as the group's switch and
                            // the walked switch as the original switch. Members without an SCN
                            // owner are therefore placed on the switch being walked.
                            agentState = DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, switchIdentifier, huntgroupName, huntgroupExtension, originalSwitchIdentifier, anEntry.groupMembers);
                        }
                    }
                }
            }

            return agentState;
        }

        /// <summary>
        /// Classifies a group from its membership. With the business rule on, the csr flag of the
        /// membership's parent entry decides between AGENT_ONLY and CSR_ONLY. Otherwise each member
        /// is resolved, and the handler's user objects say whether it is an agent or a plain user.
        /// A null membership list gives EMPTY, while a present but empty list leaves Unknown.
        /// Exceptions are logged, and the state reached so far is returned.
        /// </summary>
        public static AgentHuntGroupState DetermineAgentHuntGroupFromMembers(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, int switchIdentifier, string huntgroupName, string huntgroupExtension, int originalSwitchIdentifier, GroupMembership aMembership)
        {
            TraceLogger.DataConnectorTrace(string.Format("DetermineAgentHuntGroupFromMembers - {0} {1}", huntgroupName, huntgroupExtension));

            AgentHuntGroupState agentState = AgentHuntGroupState.Unknown;

            bool agentSwitch = false;

            try
            {
                if (aMembership != null)
                {
                    // The rule is read from the configuration on every call, so changing it
                    // between calls changes how the same membership is classified.
                    if (currentDeviceHandler.CurrentConfiguration.BusinessRules.UseSwitchAgentHuntGroupInformation)
                    {
                        DirectoryEntry parent = (DirectoryEntry)aMembership.getParent();

                        if (parent != null)
                        {
                            if (parent.csr == true)
                            {
                                agentSwitch = true;
                                agentState = AgentHuntGroupState.AGENT_ONLY;
                            }
                            else
                            {
                                agentState = AgentHuntGroupState.CSR_ONLY;
                            }
                        }
                    }
                    else
                    {
                        MembersList aMembersList = aMembership.getMembers();

                        Dictionary<string, MemberData> memberDictionary = new Dictionary<string, MemberData>();

                        if (aMembersList != null)
                        {
                            if (!aMembersList.isEmpty())
                            {
                                object[] members = aMembersList.values().toArray();
                                List<string> users = new List<string>();
                                List<string> agents = new List<string>();
                                bool containsUser = false;
                                bool containsAgent = false;

                                foreach (Member aMember in members)
                                {
                                    if (aMember != null)
                                    {
                                        MemberData member = new MemberData();

                                        Identifier memberInfo = aMember.getMemberInfo();

                                        if (memberInfo != null)
                                        {
                                            // Obtain the user information for the identifier
                                            DirectoryEntry mDirectoryEntry = null;

                                            try
                                            {
                                                // A failed lookup or cast is logged, and only that
                                                // member is skipped, so one bad reference does not
                                                // spoil the classification of the others.
                                                mDirectoryEntry = (DirectoryEntry)currentSwitch.getReferencedObject(memberInfo);
                                            }
                                            catch (Exception e)
                                            {
                                                TraceLogger.LogException(e);
                                            }

                                            if (mDirectoryEntry != null)
                                            {
                                                if (mDirectoryEntry.csr == true)
                                                {
                                                    if (currentDeviceHandler.CurrentConfiguration.BusinessRules.UseSwitchAgentHuntGroupInformation)
                                                    {
                                                        agentSwitch = true;
                                                    }
                                                }

                                                if (mDirectoryEntry.getName() != null)
                                                {
                                                    member.userName = mDirectoryEntry.getName().ToString();
                                                }

                                                if (mDirectoryEntry.getNumber() != null)
                                                {
                                                    member.userExtension = mDirectoryEntry.getNumber().ToString();
                                                }

                                                Identifier scnOwner = mDirectoryEntry.scnOwner;

                                                if (scnOwner != null)
                                                {
                                                    // Members are resolved against
                                                    // originalSwitchIdentifier, so members without an
                                                    // owner are counted on the caller's original switch
                                                    // when their user objects are looked up.
                                                    member.switchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, originalSwitchIdentifier, scnOwner);
                                                }
                                                else
                                                {
                                                    member.switchIdentifier = originalSwitchIdentifier;
                                                }

                                                member.active = aMember.active;

                                                // Only members that the handler already knows as
                                                // users affect the result. Members with no user
                                                // object leave both flags unchanged.
                                                IUserNotification userNotification = currentDeviceHandler.GetUserObject(member.switchIdentifier, member.userName);

                                                if (userNotification != null)
                                                {
                                                    if (userNotification.IsAgent == true)
                                                    {
                                                        containsAgent = true;
                                                        agents.Add(member.userName);
                                                    }
                                                    else
                                                    {
                                                        containsUser = true;
                                                        users.Add(member.userName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // In this branch agentSwitch can only be set inside a rule check
                                // that this branch has already ruled out, so the result comes from
                                // DetermineAgentHuntGroupType.
                                if (agentSwitch == true)
                                {
                                    agentState = AgentHuntGroupState.AGENT_ONLY;
                                }
                                else
                                {
                                    agentState = DetermineAgentHuntGroupType(containsUser, containsAgent);
                                }
                            }
                        }
                        else
                        {
                            if (agentSwitch == true)
                            {
                                agentState = AgentHuntGroupState.AGENT_ONLY;
                            }
                            else
                            {
                                agentState = AgentHuntGroupState.EMPTY;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);

                TraceLogger.DataConnectorTrace(string.Format("PopulateMembers - {0} {1} - Exception {2}\nStack: {3}", huntgroupName, huntgroupExtension, e.Message, e.StackTrace));
            }

            return agentState;
        }

        /// <summary>
        /// Maps the two flags to a state: agents only gives MANUAL_IN, agents and non-agents gives
        /// DISABLED, non-agents only gives TABLE_LOADED, and neither gives EMPTY. For example, a
        /// group whose known members are all agents is MANUAL_IN.
        /// </summary>
        private static AgentHuntGroupState DetermineAgentHuntGroupType(bool haveNonAgent, bool haveAgent)
        {
            AgentHuntGroupState AgentState = AgentHuntGroupState.Unknown;

            // Determine HuntGroup Type from users:
            if (haveAgent == true)
            {
                if (haveNonAgent == false)
                {
                    // manual in
                    AgentState = AgentHuntGroupState.MANUAL_IN;
                }
                else
                {
                    // disabled
                    AgentState = AgentHuntGroupState.DISABLED;
                }
            }
            else
            {
                if (haveNonAgent == false)
                {
                    // empty
                    AgentState = AgentHuntGroupState.EMPTY;
                }
                else
                {
                    // table loaded
                    AgentState = AgentHuntGroupState.TABLE_LOADED;
                }
            }

            return AgentState;
        }

        /// <summary>
        /// Chooses the notification builder from the entry's type value: hunt-group entries go to
        /// the hunt group builder and user entries to the user builder. Any other type returns
        /// null. entryType is cast to SSIEnum, so a null or differently typed value throws here.
        /// </summary>
        public static MembershipNotification GetEntryNotification(data.objects.Switch currentSwitch, int switchIdentifier, IDeviceHandler currentDeviceHandler, DirectoryEntry aMember, bool deleting)
        {
            if (((SSIEnum)aMember.entryType).getValue().value == (long)SSIEnum.HUNT_GRP)
            {
                return GetHuntGroupEntryNotification(currentSwitch, switchIdentifier, currentDeviceHandler, aMember, deleting);
            }
            else if (((SSIEnum)aMember.entryType).getValue().value == (long)SSIEnum.USER)
            {
                return GetUserEntryNotification(currentSwitch, switchIdentifier, currentDeviceHandler, aMember, deleting);
            }

            return null;
        }

        /// <summary>
        /// Resolves the member's directory entry and sends its membership. A failed lookup sends
        /// nothing.
        /// </summary>
        public static void GetMembership(data.objects.Switch currentSwitch, DateTime eventTime, uint transactionValue, IDeviceHandler currentDeviceHandler, int switchIdentifier, Member aMember)
        {
            if (aMember != null)
            {
                if (currentSwitch != null)
                {
                    Identifier memberInfo = aMember.memberInfo;

                    DirectoryEntry mDirectoryEntry = null;

                    try
                    {
                        mDirectoryEntry = (DirectoryEntry)currentSwitch.getReferencedObject(memberInfo);
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                    }

                    if (mDirectoryEntry != null)
                    {
                        // GetDirectoryEntry forwards to GetHuntGroupEntry, which updates the
                        // membership with toggling turned on, so the member's active flag is
                        // applied as well as its addition.
                        GetDirectoryEntry(currentSwitch, eventTime, switchIdentifier, transactionValue, currentDeviceHandler, aMember, mDirectoryEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a link notification for one member without changing any handler state. It returns
        /// null when the switch, the member or its identifier is missing. A failed lookup of the
        /// referenced entry passes a null entry onward, so the notification then has no user
        /// switch, name or extension.
        /// </summary>
        public static MembershipNotification GetMembershipNotification(data.objects.Switch currentSwitch, int switchIdentifier, IDeviceHandler currentDeviceHandler, Member aMember, bool deleting)
        {
            if (currentSwitch != null)
            {
                if (aMember != null)
                {
                    Identifier memberInfo = aMember.memberInfo;

                    if (memberInfo != null)
                    {
                        DirectoryEntry mDirectoryEntry = null;

                        try
                        {
                            mDirectoryEntry = (DirectoryEntry)currentSwitch.getReferencedObject(memberInfo);
                        }
                        catch (Exception e)
                        {
                            TraceLogger.LogException(e);
                        }

                        // switchIdentifier is passed as the fallback for both the group and the
                        // user, so entries without an SCN owner are placed on that switch.
                        return GetDirectoryEntryNotification(currentSwitch, switchIdentifier, currentDeviceHandler, aMember, mDirectoryEntry, deleting);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Walks from the member to its group membership and hands both to the link builder. It
        /// returns null when the member or its parent list is missing, and a null membership
        /// further up yields an untyped notification rather than null.
        /// </summary>
        private static MembershipNotification GetDirectoryEntryNotification(data.objects.Switch currentSwitch, int switchIdentifier, IDeviceHandler currentDeviceHandler, Member aMember, DirectoryEntry aDirectoryEntry, bool deleting)
        {
            if (aMember != null)
            {
                MembersList mlist = (MembersList)aMember.getParent();

                if (mlist != null)
                {
                    GroupMembership membership = (GroupMembership)mlist.getParent();

                    return GetHuntGroupEntryNotification(currentSwitch, switchIdentifier, currentDeviceHandler, aMember, aDirectoryEntry, membership, deleting);
                }
            }

            return null;
        }

        /// <summary>
        /// Fills in a LinkMemberToHuntGroup notification from the member's group entry and the
        /// member's own directory entry. The type and all fields are set only when the group entry
        /// can be reached. Otherwise a new, empty notification is returned, so callers cannot treat
        /// a non-null result as complete.
        /// </summary>
        private static MembershipNotification GetHuntGroupEntryNotification(data.objects.Switch currentSwitch, int switchIdentifier, IDeviceHandler currentDeviceHandler, Member aMember, DirectoryEntry aDirectoryEntry, GroupMembership aGroupMembership, bool deleting)
        {
            MembershipNotification membershipNotification = new MembershipNotification();

            if (aGroupMembership != null)
            {
                DirectoryEntry parentHuntGroupEntry = (DirectoryEntry)aGroupMembership.getParent();

                if (parentHuntGroupEntry != null)
                {
                    membershipNotification.Type = MembershipNotificationType.LinkMemberToHuntGroup;

                    // Determine the HuntGroup switch identifier
                    Identifier hgSCNOwner = parentHuntGroupEntry.scnOwner;

                    if (hgSCNOwner != null)
                    {
                        // Group and user identifiers are resolved separately, each from its own
                        // owner, so they can differ when the member sits on another switch.
                        membershipNotification.HuntGroupSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, hgSCNOwner);
                    }
                    else
                    {
                        membershipNotification.HuntGroupSwitchIdentifier = switchIdentifier;
                    }

                    // Determine the User switch identifier
                    if (aDirectoryEntry != null)
                    {
                        Identifier uSCNOwner = aDirectoryEntry.scnOwner;

                        if (uSCNOwner != null)
                        {
                            membershipNotification.UserSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, aDirectoryEntry.scnOwner);
                        }
                        else
                        {
                            membershipNotification.UserSwitchIdentifier = switchIdentifier;
                        }
                    }
                    
                    if (parentHuntGroupEntry.getName() != null)
                    {
                        membershipNotification.HuntgroupName = parentHuntGroupEntry.getName().ToString();
                    }

                    if (parentHuntGroupEntry.getNumber() != null)
                    {
                        membershipNotification.HuntgroupExtension = parentHuntGroupEntry.getNumber().ToString();                    
                    }

                    if (aDirectoryEntry != null)
                    {
                        if (aDirectoryEntry.getName() != null)
                        {
                            membershipNotification.UserName = aDirectoryEntry.getName().ToString();
                        }

                        if (aDirectoryEntry.getNumber() != null)
                        {
                            membershipNotification.UserExtension = aDirectoryEntry.getNumber().ToString();
                        }
                    }

                    if (aMember != null)
                    {
                        // Availability mirrors the member's active flag on the switch at the
                        // moment the notification is built.
                        membershipNotification.Availability = aMember.isActive();
                    }
                }
            }
            
            return membershipNotification;
        }

        /// <summary>
        /// Forwards to GetHuntGroupEntry without changing any argument.
        /// </summary>
        private static void GetDirectoryEntry(data.objects.Switch currentSwitch, DateTime eventTime, int switchIdentifier, uint transactionEvent, IDeviceHandler currentDeviceHandler, Member aMember, DirectoryEntry aDirectoryEntry)
        {
            GetHuntGroupEntry(currentSwitch, eventTime, switchIdentifier, transactionEvent, currentDeviceHandler, aMember, aDirectoryEntry);
        }

        /// <summary>
        /// The group entry is found by walking up from the member, and the user entry is the
        /// member's referenced entry, so each switch identifier comes from its own SCN owner.
        /// </summary>
        private static void GetHuntGroupEntry(data.objects.Switch currentSwitch, DateTime eventTime, int switchIdentifier, uint transactionValue, IDeviceHandler currentDeviceHandler, Member aMember, DirectoryEntry aDirectoryEntry)
        {
            DirectoryEntry aHuntGroupDirectoryEntry = null;

            MembersList mlist = (MembersList)aMember.getParent();

            if (mlist != null)
            {
                GroupMembership membership = (GroupMembership)mlist.getParent();

                if (membership != null)
                {
                    aHuntGroupDirectoryEntry = (DirectoryEntry)membership.getParent();
                }
            }

            // A member that cannot be traced up to a hunt group entry is dropped without logging.
            if (aHuntGroupDirectoryEntry == null)
            {
                return;
            }

            // The -1 start value is always replaced by one of the two branches below.
            int huntGroupSwitchIdentifier = -1;
                        
            // Determine the HuntGroup switch identifier
            Identifier hgSCNOwner = aHuntGroupDirectoryEntry.scnOwner;

            if (hgSCNOwner != null)
            {
                huntGroupSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, aHuntGroupDirectoryEntry.scnOwner);
            }
            else
            {
                huntGroupSwitchIdentifier = switchIdentifier;
            }

            // The group and user names and numbers are dereferenced without null checks, so both
            // entries must have them set.
            string huntgroupName = aHuntGroupDirectoryEntry.getName().ToString();
            string huntgroupExtension = aHuntGroupDirectoryEntry.getNumber().ToString();

            int userSwitchIdentifier = -1;

            // Determine the User switch identifier
            if (aDirectoryEntry.scnOwner != null)
            {
                userSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, aDirectoryEntry.scnOwner);
            }
            else
            {
                userSwitchIdentifier = switchIdentifier;
            }

            string userName = aDirectoryEntry.getName().ToString();
            string userExtension = aDirectoryEntry.getNumber().ToString();

            bool availability = aMember.isActive();

            // The group is classified by a fresh member scan, with the walked switch passed as the
            // original switch. The resulting state goes into the add message, and the membership
            // update below also toggles the member's availability.
            AgentHuntGroupState agentHuntGroup = DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, huntGroupSwitchIdentifier, huntgroupName, huntgroupExtension, switchIdentifier, aHuntGroupDirectoryEntry.groupMembers);

            // Determine User availability
            // Update User membership
            UpdateUserHuntGroupMembership(currentDeviceHandler, huntGroupSwitchIdentifier, huntgroupName, huntgroupExtension, agentHuntGroup, userSwitchIdentifier, userName, userExtension, eventTime, transactionValue, availability, true);
        }

        /// <summary>
        /// Builds a notification for a hunt group entry. A deletion gives Delete. Otherwise the
        /// entry's distribution decides between AddDistributionHG and AddHG. For a deletion of a
        /// group owned by another switch the result is null, so deletions are reported only for
        /// groups on the switch passed in. Additions return the group identifiers, name and
        /// extension whatever switch owns the group.
        /// </summary>
        private static MembershipNotification GetHuntGroupEntryNotification(data.objects.Switch currentSwitch, int switchIdentifier, IDeviceHandler currentDeviceHandler, DirectoryEntry aHuntGroupDirectoryEntry, bool deleting)
        {
            MembershipNotification membershipNotification = new MembershipNotification();

            if (deleting)
            {
                membershipNotification.Type = MembershipNotificationType.Delete;
            }
            else
            {
                // The entry's parent is taken to be its DirectoryEntryInfo wrapper, which
                // DetermineDistribution needs in order to reach the group's membership.
                DirectoryEntryInfo aParent = (DirectoryEntryInfo)aHuntGroupDirectoryEntry.getParent();

                bool distribution = DetermineDistribution(currentSwitch, currentDeviceHandler, aParent);

                if (distribution)
                {
                    membershipNotification.Type = MembershipNotificationType.AddDistributionHG;
                }
                else
                {
                    membershipNotification.Type = MembershipNotificationType.AddHG;
                }
            }

            if (aHuntGroupDirectoryEntry != null)
            {
                if (aHuntGroupDirectoryEntry.scnOwner != null)
                {
                    membershipNotification.HuntGroupSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, aHuntGroupDirectoryEntry.scnOwner);

                    // Example: with switchIdentifier 2 and an owner that resolves to 6, a deletion
                    // returns null, while an addition keeps 6 as the group's switch.
                    if (deleting && membershipNotification.HuntGroupSwitchIdentifier != switchIdentifier)
                    {
                        return null;
                    }
                }
                else
                {
                    membershipNotification.HuntGroupSwitchIdentifier = switchIdentifier;
                }

                if (aHuntGroupDirectoryEntry.getName() != null)
                {
                    membershipNotification.HuntgroupName = aHuntGroupDirectoryEntry.getName().ToString();
                }

                if (aHuntGroupDirectoryEntry.getNumber() != null)
                {
                    membershipNotification.HuntgroupExtension = aHuntGroupDirectoryEntry.getNumber().ToString();
                }
            }
            else
            {
                membershipNotification.HuntGroupSwitchIdentifier = switchIdentifier;
            }

            return membershipNotification;
        }

        /// <summary>
        /// Adds or updates one user from its directory entry. The csr flag selects Csr, and every
        /// other entry is a NonAgentUser, so Unknown is never passed on to UpdateUser.
        /// </summary>
        private static void GetUserEntry(int switchIdentifier, DateTime eventTime, IDeviceHandler currentDeviceHandler, DirectoryEntry aUserDirectoryEntry)
        {
            string userName = aUserDirectoryEntry.getName().ToString();
            string userExtension = aUserDirectoryEntry.getNumber().ToString();

            UserAgentState agent = UserAgentState.Unknown;

            if (aUserDirectoryEntry.csr)
            {
                agent = UserAgentState.Csr;
            }
            else
            {
                agent = UserAgentState.NonAgentUser;
            }

            UpdateUser(currentDeviceHandler, switchIdentifier, userName, userExtension, agent, eventTime);
        }

        /// <summary>
        /// Builds a user notification. The csr flag and deleting pick one of DeleteCsrUser,
        /// AddCsrUser, DeleteUser and AddUser. As with hunt groups, deleting a user owned by
        /// another switch returns null. The host identifier is made by placing the index of the
        /// entry's parent between a fixed prefix and suffix.
        /// </summary>
        private static MembershipNotification GetUserEntryNotification(data.objects.Switch currentSwitch, int switchIdentifier, IDeviceHandler currentDeviceHandler, DirectoryEntry aUserDirectoryEntry, bool deleting)
        {
            MembershipNotification membershipNotification = new MembershipNotification();

            if (aUserDirectoryEntry.csr)
            {
                if (deleting)
                {
                    membershipNotification.Type = MembershipNotificationType.DeleteCsrUser;
                }
                else
                {
                    membershipNotification.Type = MembershipNotificationType.AddCsrUser;
                }
            }
            else
            {
                if (deleting)
                {
                    membershipNotification.Type = MembershipNotificationType.DeleteUser;
                }
                else
                {
                    membershipNotification.Type = MembershipNotificationType.AddUser;
                }
            }

            if (aUserDirectoryEntry.scnOwner != null)
            {
                membershipNotification.UserSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, aUserDirectoryEntry.scnOwner);

                // Example: with switchIdentifier 3 and an owner that resolves to 8, DeleteUser and
                // DeleteCsrUser yield null, while additions carry 8.
                if (deleting && membershipNotification.UserSwitchIdentifier != switchIdentifier)
                {
                    return null;
                }
            }
            else
            {
                membershipNotification.UserSwitchIdentifier = switchIdentifier;
            }
            
            membershipNotification.UserName = aUserDirectoryEntry.getName().ToString();
            membershipNotification.UserExtension = aUserDirectoryEntry.getNumber().ToString();

            DirectoryEntryInfo aHostEntry = (DirectoryEntryInfo)(aUserDirectoryEntry.getParent());

            if (aHostEntry != null)
            {
                int aHostEntryIndex = aHostEntry.getIndex();

                // For a parent whose index is 12, the result is "sw.15.3.12.0".
                membershipNotification.HostIdentifier = "sw.15.3." + aHostEntryIndex + ".0";
            }

            return membershipNotification;
        }

        /// <summary>
        /// Resolves one member's entry and sends its membership with toggling on, then returns the
        /// user name, or an empty string when the member, its identifier or the lookup is missing.
        /// The userSwitchIdentifier argument is kept unless the entry has an SCN owner, in which
        /// case the owner's resolved identifier replaces it.
        /// </summary>
        private static string ToggleUserMembership(data.objects.Switch currentSwitch, DateTime eventTime, uint transactionValue, IDeviceHandler currentDeviceHandler, int switchIdentifier, string huntgroupName, string huntgroupExtension, int userSwitchIdentifier, Member aMember)
        {
            if (aMember != null)
            {
                if (aMember.getMemberInfo() != null)
                {
                    DirectoryEntry huntGroupEntry = (DirectoryEntry)aMember.getParent();

                    Identifier memberInfo = aMember.getMemberInfo();

                    // Obtain the user information for the identifier
                    DirectoryEntry mDirectoryEntry = null;

                    try
                    {
                        mDirectoryEntry = (DirectoryEntry)currentSwitch.getReferencedObject(memberInfo);
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                    }

                    if (mDirectoryEntry != null)
                    {
                        string userName = mDirectoryEntry.getName().ToString();
                        string userExtension = mDirectoryEntry.getNumber().ToString();

                        if (mDirectoryEntry.scnOwner != null)
                        {
                            userSwitchIdentifier = LogonView.ObtainSwitchIdentifier(currentSwitch, currentDeviceHandler, switchIdentifier, mDirectoryEntry.scnOwner);
                        }

                        bool availability = aMember.isActive();

                        // The group's agent state is worked out again for each member handled
                        // here, so the state is current when the add message is encoded.
                        AgentHuntGroupState agentHuntGroup = DetermineAgentHuntGroupFromMembers(currentSwitch, currentDeviceHandler, huntGroupEntry);

                        // Determine User availability
                        // Update User membership
                        UpdateUserHuntGroupMembership(currentDeviceHandler, switchIdentifier, huntgroupName, huntgroupExtension, agentHuntGroup, userSwitchIdentifier, userName, userExtension, eventTime, transactionValue, availability, true);

                        return userName;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Encodes an add-member message and hands it to AddUserToHuntGroup, which reports whether
        /// the message was sent. When toggle is set, ToggleUserInHuntGroup receives that result
        /// along with the availability and agent state, so it knows whether an add message for this
        /// member has already been sent in this call.
        /// </summary>
        private static void UpdateUserHuntGroupMembership(IDeviceHandler currentDeviceHandler, int huntGroupSwitchIdentifier, string huntgroupName, string huntgroupExtension, AgentHuntGroupState agentHuntGroup, int userSwitchIdentifier, string userName, string userExtension, DateTime createDate, long transactionValue, bool availability, bool toggle)
        {
            object addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupMemberMessage(huntGroupSwitchIdentifier, huntgroupName, huntgroupExtension, userSwitchIdentifier, userName, userExtension, agentHuntGroup, createDate);

            bool userMessageSent = false;

            // The final false argument is passed unchanged to the handler, and the boolean result
            // only feeds userMessageSent.
            if (currentDeviceHandler.AddUserToHuntGroup(huntGroupSwitchIdentifier, huntgroupName, userSwitchIdentifier, userName, createDate, addMessage, false) == true)
            {
                userMessageSent = true;
            }

            // toggle: enables/disables membership
            if (toggle == true)
            {
                currentDeviceHandler.ToggleUserInHuntGroup(huntGroupSwitchIdentifier, huntgroupName, userSwitchIdentifier, userName, availability, agentHuntGroup, createDate, transactionValue, userMessageSent);
            }
        }

        /// <summary>
        /// Removes one named user from one named group on the given switch. The context is passed
        /// through so the handler can tell why the removal happened.
        /// </summary>
        private static void DeleteUserFromHuntGroup(IDeviceHandler currentDeviceHandler, int SwitchIdentifier, string huntgroupName, string userName, RemoveHuntGroupContext context)
        {
            currentDeviceHandler.RemoveUserFromHuntGroup(SwitchIdentifier, huntgroupName, userName, context);
        }        

        /// <summary>
        /// Encodes either an agent or a plain user add message, chosen by
        /// UserAgentStates.IsUserAgentState, then registers the user with the handler along with
        /// that message and the agent state. The user name fills both name arguments of the
        /// encoder.
        /// </summary>
        private static void UpdateUser(IDeviceHandler currentDeviceHandler, int switchIdentifier, string userName, string userExtension, UserAgentState agent, DateTime createDate)
        {
            object addMessage = null;

            if (UserAgentStates.IsUserAgentState(agent))
            {
                addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddAgentMessage(switchIdentifier, userName, userName, userExtension, false, "", createDate);
            }
            else
            {
                addMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddUserMessage(switchIdentifier, userName, userName, userExtension, false, "", createDate);
            }

            currentDeviceHandler.AddUser(switchIdentifier, createDate, userName, userExtension, agent, addMessage, false);
        }

        /// <summary>
        /// Per-member snapshot taken during the member scan: the name is the dictionary key, the
        /// switch identifier is resolved from the member's owner, and the active flag is later
        /// passed on as availability.
        /// </summary>
        class MemberData
        {
            public int switchIdentifier;
            public string userName;
            public string userExtension;
            public bool active;
        }
    }
}
