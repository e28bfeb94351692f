using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;

using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Connectors;

using Switch = Galdevia.Sbcc.Rtce.Objects.Switch;
using AgentActivity = Galdevia.Sbcc.Rtce.Objects.AgentActivity;
using Agent = Galdevia.Sbcc.Rtce.Objects.Agent;
using AgentHG = Galdevia.Sbcc.Rtce.Objects.AgentHG;
using AgentToHG = Galdevia.Sbcc.Rtce.Objects.AgentToHG;
using Extension = Galdevia.Sbcc.Rtce.Objects.Extension;
using HG = Galdevia.Sbcc.Rtce.Objects.HG;
using HGState = Galdevia.Sbcc.Rtce.Objects.HGState;
using HGStatesEnum = Galdevia.Sbcc.Rtce.Objects.HGStatesEnum;
using HuntGroupAssistance = Galdevia.Sbcc.Rtce.Objects.HuntGroupAssistance;
using TrunkChannel = Galdevia.Sbcc.Rtce.Objects.TrunkChannel;
using TrunkGroup = Galdevia.Sbcc.Rtce.Objects.TrunkGroup;
using VMChannel = Galdevia.Sbcc.Rtce.Objects.VMChannel;
using VMGroup = Galdevia.Sbcc.Rtce.Objects.VMGroup;
using VMSelection = Galdevia.Sbcc.Rtce.Objects.VMSelection;
using SwitchMaintenanceHandler = Galdevia.Sbcc.SwitchMaintenance.SwitchMaintenanceHandler;
using Galdevia.IPOffice.WhoIs2.Model;

namespace Galdevia.Sbcc.Encoders
{
    /// <summary>
    /// The RealTime Encoder class implements both the Database Encoder and the Call Encoder abstract classes. Its function it thats of
    /// encoding the various objects that get passed from the Data Store, into a format that the Real Time Data Service can understand.
    /// </summary>
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        /// <summary>
        /// This method builds the Agent Huntgroup membership list based on 
        /// the hg membership information passed to it and stores it as the
        /// agent's previous membership. It does not check for duplicates.
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="hgl"></param>
        private void GenerateLocalList(int agentId, Collection<MembershipData> hgl)
        {
            // Every entry is marked as a member, and it is active only when its availability is
            // Available. Duplicate hunt group IDs are copied as they come.
            List<HuntGroupAssistance> temp = new List<HuntGroupAssistance>();
            foreach (MembershipData temphg in hgl)
            {
                HuntGroupAssistance activeList = new HuntGroupAssistance();
                activeList.Active = temphg.Available == Availability.Available;

                int tmpHunt = temphg.HuntGroupId;
                activeList.HGID = tmpHunt;
                activeList.Member = true;
                temp.Add(activeList);
            }

            // This part preserves the Previous Hunt Group Membership so
            // that we always have a fall-back state we can work off.
            if (previousMembership != null)
            {
                // Remove followed by Add replaces any earlier list, so the newest membership
                // always wins. If previousMembership is null, nothing is recorded.
                if (previousMembership.ContainsKey(agentId))
                {
                    previousMembership.Remove(agentId);
                }

                try
                {
                    // Add can throw only if another thread inserted the same key after the Remove.
                    // The exception is logged and the list is dropped.
                    previousMembership.Add(agentId, temp);
                }
                catch (Exception exc)
                {
                    TraceLogger.LogException(exc);
                }
            }
        }


        /// <summary>
        /// This method resets the Previous Hunt Group Membership of the agent
        /// to an empty state.
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="ag"></param>
        /// <returns></returns>
        private bool UpdateEmptyList(int agentId, AgentActivity ag)
        {
            // Check the Previous Membership State.
            if (previousMembership != null)
            {
                // An agent already present with a non-null list is reset to null and the method
                // returns true. One already present with null returns false, so it is reset only
                // once.
                if (previousMembership.ContainsKey(agentId))
                {
                    List<HuntGroupAssistance> temp = null;

                    temp = (List<HuntGroupAssistance>)previousMembership[agentId];


                    if (temp != null)
                    {
                        previousMembership.Remove(agentId);
                        previousMembership.Add(agentId, null);
                        return true;
                    }

                    return false;
                }
                else
                {
                    // A first-seen agent is recorded with an empty state, and its TargetHuntGroups
                    // are cleared as well. The branch above does not clear them.
                    previousMembership.Add(agentId, null);

                    EmptyHuntGroupList(ag);

                    return true;
                }
            }
            // Returns false when there is no previousMembership table to track against.
            return false;
        }


        /// <summary>
        /// This method Empties the HuntGroup List if one exists, checks for null.
        /// </summary>
        /// <param name="ag"></param>
        /// <returns></returns>
        private static bool EmptyHuntGroupList(AgentActivity ag)
        {
            // Returns false when the list is null, and true once an existing list has been
            // cleared, even if it was already empty.
            if (ag.TargetHuntGroups != null)
            {
                ag.TargetHuntGroups.Clear();
                return true;
            }
            return false;
        }


        #region Static Data Encoding

        #region Explicit IDatabaseEncoder Members


        /// <summary>
        /// This method generates the switch object
        /// </summary>
        /// <param name="switchIPAddress">IP address of the switch</param>
        /// <param name="switchName">Switch Name</param>
        /// <param name="Mac">MAC Address(lower) of the switch</param>
        /// <param name="DataAnalyserIP">The IP of the switch's Data Analyzer</param>
        /// <param name="SSIName">The SSI (Switch Status Interface) user name</param>
        /// <param name="SSIPassword">SSI Password</param>
        /// <param name="Domain">Switch's domain</param>
        /// <param name="createTime">Time the switch was created</param>
        /// <param name="mergeTime">Time the switch last performed a configuration merge</param>
        /// <param name="switchIndentifier">The ID of the switch assigned by SCCRT</param>
        /// <returns></returns>
        public object GenerateAddSwitchMessage(string switchIPAddress, string switchName, string Mac, string DataAnalyserIP,
                                                string SSIName, string SSIPassword, string Domain, DateTime createTime,
                                                DateTime mergeTime, string firmwareVersion, bool allowWhoIs2, int switchIndentifier, bool isSCNPeer)
        {
            TraceLogger.CallsTrace(
                string.Format("###### GenerateAddSwitchMessage called for {0} - {1} ##########", switchIPAddress, switchName));
            
            // The lookup and the insert take the lock separately, so the WhoIs2 query further down
            // runs without holding pbxLock.
            Switch aswitch = null;
            // Check to see if this switch is already represented.
            lock (pbxLock)
            {
                try
                {
                    if (pbxList.ContainsKey(switchIPAddress))
                    {
                        aswitch = pbxList[switchIPAddress] as Switch;
                        if (aswitch != null)
                        {
                            if (!(string.IsNullOrEmpty(switchName)))
                            {
                                aswitch.Name = switchName;
                            }

                            if (!(string.IsNullOrEmpty(firmwareVersion)))
                            {
                                aswitch.FirmwareVersion = firmwareVersion;
                            }

                            // SWitch is already there.. Is the MAC address null? If so, let's see if we have one.
                            string macAddress = string.Empty;
                            // A lower half of 0 means no MAC has been recorded. A MAC that is
                            // already known is never replaced here, even when a different one is
                            // passed in.
                            if (aswitch.MacAddressLower == 0)
                            {
                                if (!string.IsNullOrEmpty(Mac))
                                {
                                    // Removing the dashes turns "00-11-22-AA-BB-CC" into the 12
                                    // hex digits that SetMacAddress expects.
                                    string[] macArray = Mac.Split('-');
                                    foreach (string s1 in macArray)
                                    {
                                        macAddress += s1;
                                    }

                                    SetMacAddress(aswitch, macAddress);
                                }
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLogger.LogException(exc);
                }
            }

            if (aswitch == null)
            {
                aswitch = new Switch();
                aswitch.FirmwareVersion = firmwareVersion;

                // Lets ask WhoIs2 for the required information to be set.
                IPAddress switchIP = IPAddress.Parse(switchIPAddress);
                LocatedIPOffice ipo = SwitchMaintenanceHandler.GetLocatedIPOffice(switchIP, allowWhoIs2);

                string macAddress = string.Empty;
                // When WhoIs2 answers, its MAC and firmware version take precedence over the Mac
                // and firmwareVersion arguments. The Mac argument is used only when no WhoIs2
                // answer comes back.
                if (ipo != null)
                {
                    string theRaw = ipo.Raw;
                    macAddress = ObtainMacAddress(macAddress, theRaw);

                    // Yes We have WhoIs2 info.
                    aswitch.FirmwareVersion = ipo.Version;

                }
                else
                {
                    if (!string.IsNullOrEmpty(Mac))
                    {
                        string[] macArray = Mac.Split('-');
                        foreach (string s1 in macArray)
                        {
                            macAddress += s1;
                        }
                    }                   
                }

                // Set the MAC Address.
                SetMacAddress(aswitch, macAddress);

                aswitch.CreateDate = createTime;
                aswitch.LastConfigMerge = mergeTime;
                aswitch.DAIP = DataAnalyserIP;
                aswitch.DomainName = Domain;
                aswitch.IP = switchIPAddress;
                aswitch.Name = switchName;
                aswitch.SSIPassword = SSIPassword;
                aswitch.SSIUserName = SSIName;
                aswitch.SwitchID = switchIndentifier;

                lock (pbxLock)
                {
                    try
                    {
                        // Another thread may have registered the same IP while the lock was
                        // released. In that case the list keeps its existing entry, and the new
                        // object is still returned to this caller.
                        if (!pbxList.ContainsKey(switchIPAddress))
                        {
                            pbxList.Add(switchIPAddress, aswitch);
                        }
                    }
                    catch (Exception exc)
                    {
                        TraceLogger.LogException(exc);
                    }
                }
            }

            // Runs for both new and existing switches, so the caller's isSCNPeer value always
            // replaces the stored one.
            aswitch.IsSCNPeer = isSCNPeer;

            return aswitch;
        }


        /// <summary>
        /// Places all PBxs in a list to be used to filter out media events.
        /// </summary>
        /// <param name="switchIPAddress">IP Address of the switch</param>
        /// <returns></returns>
        public object GenerateAddSwitchMessage(string switchIPAddress, bool isSCNPeer)
        {
            TraceLogger.CallsTrace(
                string.Format("###### GenerateAddSwitchMessage called for {0} ##########", switchIPAddress));

            Switch aswitch = null;
            lock (pbxLock)
            {
                try
                {
                    if (pbxList.ContainsKey(switchIPAddress))
                    {
                        aswitch = pbxList[switchIPAddress] as Switch;
                    }
                }
                catch (Exception exc)
                {
                    TraceLogger.LogException(exc);
                }
            }

            if (aswitch == null)
            {
                // This overload has only the IP address to go on, so the remaining fields are
                // filled with defaults: the current time, this machine's IP as the Data Analyser
                // address, a fixed domain, and empty SSI credentials.
                aswitch = new Switch();
                aswitch.CreateDate = CurrentConfiguration.CurrentTime;
                aswitch.DAIP = DNSHelper.ReturnIPAddress(null, false, true);
                aswitch.DomainName = "Domain";
                aswitch.IP = switchIPAddress;


                // Lets ask WhoIs2 for the required information to be set.
                IPAddress switchIP = IPAddress.Parse(switchIPAddress);
                // Always allows the WhoIs2 query. If there is no answer, the name, firmware
                // version and MAC are left unset.
                LocatedIPOffice ipo = SwitchMaintenanceHandler.GetLocatedIPOffice(switchIP, true);

                if (ipo != null)
                {
                    string macAddress = string.Empty;

                    string theRaw = ipo.Raw;
                    macAddress = ObtainMacAddress(macAddress, theRaw);

                    // Yes We have WhoIs2 info.
                    aswitch.FirmwareVersion = ipo.Version;

                    // Set the MAC Address.
                    SetMacAddress(aswitch, macAddress);

                    // Set the System Name.
                    aswitch.Name = ipo.Name;
                }
                aswitch.SSIPassword = string.Empty;
                aswitch.SSIUserName = string.Empty;

                lock (pbxLock)
                {
                    try
                    {
                        if (!pbxList.ContainsKey(switchIPAddress))
                        {
                            pbxList.Add(switchIPAddress, aswitch);
                        }
                    }
                    catch (Exception exc)
                    {
                        TraceLogger.LogException(exc);
                    }
                }
            }

            aswitch.IsSCNPeer = isSCNPeer;

            return aswitch;
        }


        /// <summary>
        /// Returns the given macAddress unchanged when the raw text is null, empty or has no mac
        /// token.
        /// </summary>
        private static string ObtainMacAddress(string macAddress, string ipoRaw)
        {
            if (!string.IsNullOrEmpty(ipoRaw))
            {
                // Extract the MAC Address.
                string[] tokens = ipoRaw.Split(' ');

                foreach (string token in tokens)
                {
                    string[] keyValue = token.Split('=');

                    if (keyValue.Length == 2)
                    {
                        if (keyValue[0].Equals("mac", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A non-empty value passed in by the caller is never overwritten, so
                            // the first match wins.
                            if (string.IsNullOrEmpty(macAddress))
                            {
                                macAddress = keyValue[1];
                                macAddress = macAddress.Replace("\"", "");
                            }
                        }
                    }
                }
            }
            return macAddress;
        }


        /// <summary>
        /// This methods sets the switches MAC Address
        /// </summary>
        /// <param name="aswitch">Switch</param>
        /// <param name="macAddress">Mac Address</param>
        private static void SetMacAddress(Switch aswitch, string macAddress)
        {
            if (string.IsNullOrEmpty(macAddress))
            {
                aswitch.MacAddressLower = 0;
                aswitch.MacAddressUpper = 0;
            }
            else
            {
                // Splits the 12 hex digits into two 24-bit halves, so each always fits an int.
                // Example: "001122AABBCC" gives upper 0x001122 = 4386 and lower 0xAABBCC =
                // 11189196. A string shorter than 12 characters throws from Substring, and a
                // non-hex digit throws from int.Parse.
                string upperMac = macAddress.Substring(0, 6);
                upperMac = upperMac ?? "";
                aswitch.MacAddressUpper = int.Parse(upperMac, System.Globalization.NumberStyles.HexNumber);

                string lowerMac = macAddress.Substring(6, 6);
                lowerMac = lowerMac ?? "";
                aswitch.MacAddressLower = int.Parse(lowerMac, System.Globalization.NumberStyles.HexNumber);
            }
        }


        /// <summary>
        /// This method generates the add agent message
        /// </summary>
        /// <param name="switchIdentifer"></param>
        /// <param name="shortName"></param>
        /// <param name="fullName"></param>
        /// <param name="extension"></param>
        /// <param name="loggedIn"></param>
        /// <param name="createTime"></param>
        /// <returns></returns>
        public object GenerateAddAgentMessage(int switchIdentifer, string shortName, string fullName, string extension, bool loggedIn, string password, DateTime createTime)
        {
            // The loggedIn and password arguments are not carried into the message.
            Agent agent = new Agent();
            agent.CreateDate = createTime;
            agent.Extension = extension;
            agent.FullName = fullName;
            agent.ShortName = shortName;
            agent.SwitchID = switchIdentifer;
            return agent;
        }

        /// <summary>
        /// This method generates the add user message
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="shortName"></param>
        /// <param name="fullName"></param>
        /// <param name="extension"></param>
        /// <param name="loggedIn"></param>
        /// <param name="createTime"></param>
        /// <returns></returns>
        public object GenerateAddUserMessage(int switchIdentifier, string shortName, string fullName, string extension, bool loggedIn, string password, DateTime createTime)
        {
            // The fullName, loggedIn and password arguments are not carried into the message.
            Extension user = new Extension();
            user.CreateDate = createTime;
            user.UserNumber = extension;
            user.UserName = shortName;
            user.SwitchID = switchIdentifier;
            return user;
        }


        /// <summary>
        /// This method generates the add huntgroup message
        /// </summary>
        /// <param name="switchIdentifier">Switch ID</param>
        /// <param name="groupName">Group Name</param>
        /// <param name="groupExtension">Group Extension</param>
        /// <param name="agentHuntGroup"></param>
        /// <param name="createDate">Date the Hunt group was created</param>
        /// <returns></returns>
        public object GenerateAddHuntGroupMessage(int switchIdentifier, string groupName, string groupExtension, AgentHuntGroupState agentHuntGroup, DateTime createDate)
        {
            HG group = new HG();
            group.CreateDate = createDate;
            group.Extension = groupExtension;

            group.Name = groupName;
            group.SwitchID = switchIdentifier;
            // The hunt group state is reduced to a single flag that says whether it counts as an
            // agent hunt group.
            group.AgentHuntGroup = AgentHuntGroupStates.IsAgentHuntGroup(agentHuntGroup);
            return group;
        }




        /// <summary>
        /// Generates the NightServiceMessage for the Whole SCC System
        /// passing 0 to the calback will cause the SCC to set all huntgroups to Night Service
        /// </summary>
        /// <param name="hgId">Hunt Group Id or 0</param>
        /// <returns></returns>
        public object GenerateAddHuntGroupNightServiceMessage(int hgId, DateTime startDate)
        {
            // An hgId of 0 yields null and no message. Per the summary, 0 stands for all hunt
            // groups and is left to the caller.
            if (hgId != 0)
            {
                HGState aState = new HGState();
                aState.StartDate = startDate;
                aState.HGID = hgId;
                aState.state = HGStatesEnum.NightService;
                return aState;
            }
            return null;
        }

        /// <summary>
        /// Generates the OutOfServiceMessage
        /// passing 0 to the calback will cause the SCC to set all huntgroups to Out of Service
        /// </summary>
        /// <param name="hgId">Hunt Group Id or 0</param>
        /// <returns></returns>
        public object GenerateAddHuntGroupOutOfServiceMessage(int hgId, DateTime startDate)
        {
            // As with night service, an hgId of 0 returns null.
            if (hgId != 0)
            {
                HGState aState = new HGState();
                aState.StartDate = startDate;
                aState.HGID = hgId;
                aState.state = HGStatesEnum.OutOfService;
                return aState;
            }
            return null;
        }

        /// <summary>
        /// Generates the InServiceMessage to the Real Time Statistics Data Service
        /// passing 0 to the calback will cause the SCC to set all huntgroups to In Service
        /// </summary>
        /// <param name="hgId">Hunt Group Id or 0</param>
        /// <returns></returns>
        public object GenerateAddHuntGroupInServiceMessage(int hgId, HuntgroupAgentAvailabilty anAvailabilty, DateTime startDate)
        {
            // As with night service, an hgId of 0 returns null.
            if (hgId != 0)
            {
                HGState aState = new HGState();
                aState.StartDate = startDate;
                aState.HGID = hgId;
                // All three availability values map to AgentAvailable. Any other value leaves
                // state at its default.
                switch (anAvailabilty)
                {
                    case HuntgroupAgentAvailabilty.AgentsAvailable:
                        aState.state = HGStatesEnum.AgentAvailable;
                        break;

                    case HuntgroupAgentAvailabilty.AgentsMakeBusy:
                        aState.state = HGStatesEnum.AgentAvailable;
                        break;

                    case HuntgroupAgentAvailabilty.NoAgentsAvailable:
                        aState.state = HGStatesEnum.AgentAvailable;
                        break;
                }
                return aState;
            }
            return null;
        }


        /// <summary>
        /// This method generates the add voicemail group message
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="voicemailName"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddVoicemailGroupMessage(int switchIdentifier, string voicemailName, DateTime createDate)
        {
            VMGroup group = new VMGroup();
            group.CreateDate = createDate;
            group.Name = voicemailName;
            group.SwitchID = switchIdentifier;
            return group;
        }

        /// <summary>
        /// This method generates the add voicemail channel message
        /// </summary>
        /// <param name="switchIdentifer"></param>
        /// <param name="voicemailName"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddVoicemailChannelMessage(int switchIdentifer, string voicemailName, DateTime createDate)
        {
            // Only the name is set. The switch ID and date are not carried over.
            VMChannel channel = new VMChannel();
            channel.Name = voicemailName;
            return channel;
        }

        /// <summary>
        /// This method generates the add voicemail selection message
        /// </summary>
        /// <param name="callId"></param>
        /// <param name="callEndId"></param>
        /// <param name="voicemailGroupName"></param>
        /// <param name="voicemailTopic"></param>
        /// <param name="voicemailAnnotation"></param>
        /// <param name="voicemailAnswered"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddVoicemailSelectionMessage(Guid callId, Guid callEndId, string voicemailGroupName, string voicemailTopic, string voicemailAnnotation, bool voicemailAnswered, DateTime createDate)
        {
            VMSelection vms = new VMSelection();
            vms.Annotation = voicemailAnnotation;
            vms.CallListUID = callId;
            vms.CallEndUID = callEndId;
            vms.Completed = voicemailAnswered;
            vms.EventDate = createDate;
            vms.GroupName = voicemailGroupName;
            vms.Topic = voicemailTopic;
            return vms;
        }

        /// <summary>
        /// This method generates the add agent to group message
        /// </summary>
        /// <param name="agentList"></param>
        /// <param name="huntGroupIdentifier"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddAgentToGroupMessage(ArrayList agentList, string huntGroupIdentifier, DateTime createDate)
        {
            AgentToHG agentToHG = new AgentToHG();
            // Every entry in agentList must be a string, or the cast throws. Null or empty entries
            // leave AgentID at its default, and a non-numeric entry throws from int.Parse.
            foreach (string agent in agentList)
            {
                AgentHG newAgent = new AgentHG();
                if (!(string.IsNullOrEmpty(agent)))
                {
                    newAgent.AgentID = int.Parse(agent);
                }
                newAgent.CreateDate = createDate;
                if (!(string.IsNullOrEmpty(huntGroupIdentifier)))
                {
                    newAgent.HGID = int.Parse(huntGroupIdentifier);
                }

                // The list is created only once there is at least one agent, so an empty agentList
                // returns an AgentToHG whose AgentHGList is unset.
                if (agentToHG.AgentHGList == null)
                {
                    agentToHG.AgentHGList = new List<AgentHG>();
                }

                agentToHG.AgentHGList.Add(newAgent);
            }
            return agentToHG;
        }

        /// <summary>
        /// This method generates the remove agent from group message
        /// </summary>
        /// <param name="agentList"></param>
        /// <param name="huntGroupIdentifier"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateRemoveAgentFromGroupMessage(ArrayList agentList, string huntGroupIdentifier, DateTime createDate)
        {
            AgentToHG agentToHG = new AgentToHG();
            // Builds the same shape as the add message: one AgentHG for each agent, all with the
            // same hunt group ID.
            foreach (string agent in agentList)
            {
                AgentHG newAgent = new AgentHG();
                if (!(string.IsNullOrEmpty(agent)))
                {
                    newAgent.AgentID = int.Parse(agent);
                }
                newAgent.CreateDate = createDate;
                if (!(string.IsNullOrEmpty(huntGroupIdentifier)))
                {
                    newAgent.HGID = int.Parse(huntGroupIdentifier);
                }

                // As in the add message, an empty agentList leaves AgentHGList unset.
                if (agentToHG.AgentHGList == null)
                {
                    agentToHG.AgentHGList = new List<AgentHG>();
                }

                agentToHG.AgentHGList.Add(newAgent);
            }
            return agentToHG;
        }

        /// <summary>
        /// This method generates the add trunk group message
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="trunkName"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddTrunkGroupMessage(int switchIdentifier, string trunkName, DateTime createDate)
        {
            TrunkGroup trunkGroup = new TrunkGroup();
            trunkGroup.Name = trunkName;
            trunkGroup.CreateDate = createDate;
            trunkGroup.SwitchID = switchIdentifier;
            return trunkGroup;
        }

        /// <summary>
        /// This method generates the add trunk group membership message
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="name"></param>
        /// <param name="channelList"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddTrunkGroupMembershipMessage(int switchIdentifier, string name, Dictionary<string, string> channelList, DateTime createDate)
        {
            TrunkChannel trunkChannel = new TrunkChannel();
            // Each key overwrites Name, so only the last key remains, and the method always
            // returns null.
            foreach (string channel in channelList.Keys)
            {
                trunkChannel.Name = channel;
            }
            return null;
        }

        /// <summary>
        /// Only the channel name is carried over. The switch, name and date arguments go unused.
        /// </summary>
        public object GenerateAddTrunkGroupMembershipMessage(int switchIdentifier, string name, string channelName, DateTime createDate)
        {
            TrunkChannel trunkChannel = new TrunkChannel();
                trunkChannel.Name = channelName;
            return trunkChannel;
        }


        /// <summary>
        /// This method generates the add hunt group member message
        /// </summary>
        /// <param name="huntGroupSwitchIdentifier"></param>
        /// <param name="huntGroup"></param>
        /// <param name="groupExtension"></param>
        /// <param name="userSwitchIdentifier"></param>
        /// <param name="memberName"></param>
        /// <param name="memberExtension"></param>
        /// <param name="agentHuntGroup"></param>
        /// <param name="createDate"></param>
        /// <returns></returns>
        public object GenerateAddHuntGroupMemberMessage(int huntGroupSwitchIdentifier, string huntGroup, string groupExtension, int userSwitchIdentifier, string memberName, string memberExtension, AgentHuntGroupState agentHuntGroup, DateTime createDate)
        {
            // Populate the HuntGroups with agents.
            AgentToHG theList = new AgentToHG();
            // The message always holds exactly one AgentHG, which the two lookups below fill in.
            theList.AgentHGList = new List<AgentHG>();
            AgentHG ahg = new AgentHG();
            theList.AgentHGList.Add(ahg);

            // Both "added" states look up the agent as logged on, and every other state as logged
            // off.
            if ((agentHuntGroup == AgentHuntGroupState.AgentAdded) || 
                (agentHuntGroup == AgentHuntGroupState.AgentAdddedbyRTCE))
            {
                RetrieveAgentId(userSwitchIdentifier, memberName, memberExtension,
                                UserAgentState.LoggedOn, createDate, ahg);
            }
            else
            {
                RetrieveAgentId(userSwitchIdentifier, memberName, memberExtension,
                                UserAgentState.LoggedOut, createDate, ahg);
            }
            RetrieveHuntgroupId(huntGroupSwitchIdentifier, huntGroup, groupExtension, agentHuntGroup, createDate, ahg);
            ahg.CreateDate = createDate;
            return theList;
        }

        /// <summary>
        /// This method generates the remove switch message given
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="destroyDate"></param>
        /// <returns></returns>
        public object GenerateRemoveSwitchMessage(string ipAddress, int switchIdentifier, DateTime destroyDate)
        {
            TraceLogger.CallsTrace(
                string.Format("###### GenerateRemoveSwitchMessage called for {0} ##########", ipAddress));

            Switch aswitch = null;
            lock (pbxLock)
            {
                try
                {
                    if (pbxList.ContainsKey(ipAddress))
                    {
                        aswitch = pbxList[ipAddress] as Switch;
                        // The entry is removed only when both the IP and the switch ID match. If
                        // the ID differs, the stored switch is still returned, but without a
                        // destroy date and still registered.
                        if ((aswitch != null) && (aswitch.SwitchID == switchIdentifier))
                        {
                            aswitch.DestroyDate = destroyDate;
                            pbxList.Remove(ipAddress);
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLogger.LogException(exc);
                }
            }
            return aswitch;
        }

        /// <summary>
        /// This method generates the update switch message
        /// </summary>
        /// <param name="switchName"></param>
        /// <param name="ipAddress"></param>
        /// <param name="firmWareVersion"></param>
        /// <param name="macAddressUpper"></param>
        /// <param name="macAddressLower"></param>
        /// <param name="domain"></param>
        /// <param name="lastConfigMerge"></param>
        /// <returns></returns>
        public object GenerateUpdateSwitchMessage(int switchID, string switchName, string ipAddress, string firmWareVersion, long macAddressUpper, long macAddressLower, string domain, DateTime lastConfigMerge, SwitchStatus status)
        {
            // A switch ID of -1 produces no message, and the caller receives null.
            if (switchID == -1) return null;

            SwitchInformationUpdate switchUpdate = new SwitchInformationUpdate();

            switchUpdate.switchID = switchID;
            switchUpdate.daRegistration = CurrentDataConnectorManager.CurrentRegistrationId;
            switchUpdate.daIPAddress = DNSHelper.ReturnCurrentIPAddress();
            switchUpdate.domain = domain;
            switchUpdate.firmWareVersion = firmWareVersion;
            switchUpdate.ipAddress = ipAddress;
            switchUpdate.lastConfigMerge = lastConfigMerge;
            switchUpdate.macAddressLower = macAddressLower;
            switchUpdate.macAddressUpper = macAddressUpper;
            switchUpdate.switchName = switchName;
            switchUpdate.status = GetSwitchConfigurationStatus(status);
            
            return switchUpdate;
        }

        /// <summary>
        /// Maps a SwitchStatus to the configuration status used by the service. Any value without a
        /// case maps to Unknown.
        /// </summary>
        private SwitchConfigurationStatus GetSwitchConfigurationStatus(SwitchStatus status)
        {
            SwitchConfigurationStatus csStatus = SwitchConfigurationStatus.Unknown;
            switch (status)
            {
                case SwitchStatus.New:
                    csStatus = SwitchConfigurationStatus.New;
                    break;
                case SwitchStatus.Merged:
                    csStatus = SwitchConfigurationStatus.Merged;
                    break;
                case SwitchStatus.Deleted:
                    csStatus = SwitchConfigurationStatus.Deleted;
                    break;
                case SwitchStatus.Unmerged:
                    csStatus = SwitchConfigurationStatus.Unmerged;
                    break;
                default:
                    csStatus = SwitchConfigurationStatus.Unknown;
                    break;
            }
            return csStatus;
        }

        #endregion

        #endregion

        #region PbxList object and lock object
        static object rtceListLock = new object();

        /// <summary>
        ///  A list of switch object(s) that registered with this SBCC encoder.
        /// </summary>
        private static Hashtable pbxList = new Hashtable();
        private static readonly object pbxLock = new object();

        #endregion

        /// <summary>
        /// Flag values are powers of two so that several changes can be combined in one value. For
        /// example, CTO | CLI gives 5.
        /// </summary>
        [Flags]
        private enum NumbersChanges
        {
            /// <summary>
            /// Empty
            /// </summary>
            None = 0,
            /// <summary>
            /// the Connection Originators number changed
            /// </summary>
            CTO = 1,
            /// <summary>
            /// The Connetion Destinations DDI number changed
            /// </summary>
            DDI = 2,
            /// <summary>
            /// The Connection Originators CLI changed
            /// </summary>
            CLI = 4,
            /// <summary>
            /// The connection Originator ID changed
            /// </summary>
            OID = 8,
            /// <summary>
            /// The connection destination ID changed
            /// </summary>
            NDB = 16,
            /// <summary>
            /// THe release reason changed
            /// </summary>
            REL = 32
        }

    }



    /// <summary>
    /// This object is used to hold on to the previous value of a call event.
    /// </summary>
    public class previousValues
    {
        /// <summary>
        /// This variable holds the Connection ID
        /// </summary>
        public int ID;

        /// <summary>
        /// This variable holds the Activity type
        /// </summary>
        public short Activity;

        /// <summary>
        /// This variable pertains to the time the connection changed.
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// The Call ID
        /// </summary>
        public Guid CallId = Guid.Empty;


        /// <summary>
        /// When an agent logged on to the switch.
        /// </summary>
        public DateTime LoggedOnTime;

        /// <summary>
        /// When the agent logged off of the switch..
        /// </summary>
        public DateTime LoggedOffTime;

        /// <summary>
        /// Whether or not the agent was logged on..
        /// </summary>
        public bool LoggedOn;


        private Hashtable _previousMembership = new Hashtable();
        public bool cleared;

        /// <summary>
        /// This constructor passes in a value of the activity and the time.
        /// </summary>
        /// <param name="activity">Activity of connection..</param>
        /// <param name="time">Time when the activity changed.</param>
        /// <param name="loggedOnTime">Agent's Logged On time</param>
        /// <param name="loggedOffTime">Agent's Logged Off time</param>
        public previousValues(short activity, DateTime time, DateTime loggedOnTime, DateTime loggedOffTime, Guid callId)
        {
            cleared = false;
            Activity = activity;
            Time = time;
            SetLoggedOnTime(loggedOnTime);
            SetLoggedOffTime(loggedOffTime);
            CallId = callId;
        }

        /// <summary>
        /// Leaves the logged-on and logged-off times unset, and LoggedOn stays false.
        /// </summary>
        public previousValues(short activity, DateTime time, Guid callId)
        {

            cleared = false;
            Activity = activity;
            Time = time;
            CallId = callId;
        }

        /// <summary>
        /// The logged-on state is left as it is. Setting values also undoes an earlier Clear.
        /// </summary>
        public void SetValues(short activity, DateTime time, Guid callId)
        {
            cleared = false;
            Activity = activity;
            Time = time;
            CallId = callId;
        }

        /// <summary>
        /// This method sets the Activity and Time for this connection object.
        /// </summary>
        /// <param name="activity">Connection Activity</param>
        /// <param name="time">Time the connection activity occurred</param>
        /// <param name="loggedOnTime">When the connection logged on to the switch.</param>
        /// <param name="loggedOffTime">When the connection logged off from the switch.</param>
        public void SetValues(short activity, DateTime time, DateTime loggedOnTime, DateTime loggedOffTime)
        {

            cleared = false;
            Activity = activity;
            Time = time;
            SetLoggedOnTime(loggedOnTime);
            SetLoggedOffTime(loggedOffTime);
        }

        /// <summary>
        /// Set the logged on time of the agent on the switch.
        /// </summary>
        /// <param name="loggedOnTime">When the agent logged onto the switch.</param>
        public void SetLoggedOnTime(DateTime loggedOnTime)
        {

            // The logged-on and logged-off setters alternate through the LoggedOn flag. A second
            // log-on without a log-off in between is ignored, and MinValue counts as "no time
            // given".
            if ((loggedOnTime != DateTime.MinValue) && (LoggedOn == false))
            {
                LoggedOnTime = loggedOnTime;
                LoggedOn = true;
            }
        }

        /// <summary>
        /// Set the Logged off time
        /// </summary>
        /// <param name="loggedOffTime">When the agent logged off of the switch.</param>
        public void SetLoggedOffTime(DateTime loggedOffTime)
        {

            // Only applies while the agent is logged on, so a log-off without a prior log-on is
            // ignored.
            if ((loggedOffTime != DateTime.MinValue) && (LoggedOn == true))
            {
                LoggedOffTime = loggedOffTime;
                LoggedOn = false;
            }
        }

        public void SetHuntGroupMembership(int huntGroupId, bool active, DateTime eventTime)
        {
            PreviousMembership membership = null;
            // Stores the first state seen for each hunt group. Afterwards the entry is updated
            // only when Active flips, so EventTime records the last change rather than the last
            // event.
            if (_previousMembership.ContainsKey(huntGroupId))
            {
                membership = (PreviousMembership)_previousMembership[huntGroupId];
                if (membership != null)
                {
                    if (membership.Active != active)
                    {
                        membership.Active = active;
                        membership.EventTime = eventTime;
                    }
                }
            }
            else
            {
                membership = new PreviousMembership();
                membership.Active = active;
                membership.EventTime = eventTime;
                _previousMembership.Add(huntGroupId, membership);
            }
        }

        /// <summary>
        /// Returns null for a hunt group that has not been seen before.
        /// </summary>
        public PreviousMembership GetHuntGroupMembership(int huntGroupId)
        {
            PreviousMembership membership = null;

            if (_previousMembership.ContainsKey(huntGroupId))
            {
                membership = (PreviousMembership)_previousMembership[huntGroupId];
            }
            return membership;
        }

        /// <summary>
        /// This method clears all the Previous Values
        /// </summary>
        public void Clear()
        {
            // Clear keeps the logged-on state, the log-on and log-off times and the hunt group
            // membership. Only the connection fields are reset, with -1 and MinValue marking them
            // as empty.
            cleared = true;
            ID = -1;
            Activity = -1;
            Time = DateTime.MinValue;
            CallId = Guid.Empty;
        }

    }


}
