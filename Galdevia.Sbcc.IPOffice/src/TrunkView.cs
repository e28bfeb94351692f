using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Every method is static and takes the switch and the handler as arguments, so the class holds
    /// no state between calls.
    /// </summary>
    public static class TrunkView
    {
        /// <summary>
        /// Tries isPartOfIEnd first, which looks for the end of the call that uses this trunk
        /// channel on this switch. When that gives null, the call's R end is returned instead. A
        /// null call always yields null.
        /// </summary>
        private static data.objects.CallEnd getCallEndWithTrunk(data.objects.Call activeCall, data.objects.TrunkChannel tc, data.objects.Switch sw)
        {
            data.objects.CallEnd cEnd = null;
            if (activeCall != null)
            {
                cEnd = activeCall.isPartOfIEnd(tc, sw);
                if (cEnd == null)
                {
                    cEnd = activeCall.getREnd();
                }
            }
            return cEnd;
        }
        /// <summary>
        /// Walks up the parent chain from the channel to its list entry, then to the channel list,
        /// then to the owning trunk group, and passes all of them with the port group to the fuller
        /// overload. The casts assume exactly that chain of parent types. A null channel, or a
        /// channel without a parent port group, returns an empty string.
        /// </summary>
        public static string GetChannelName(int switchIdentifier, IDeviceHandler currentDeviceHandler, data.objects.TrunkChannel tk, string hostIdentifier)
        {
            if (tk != null)
            {
                data.objects.PortGroup pg = tk.getParentPortGroup();
                data.objects.TrunkChannelList.TrunkChannelEntry tcEntry = (data.objects.TrunkChannelList.TrunkChannelEntry)tk.getParent();
                data.objects.TrunkChannelList trunkChannelList = (data.objects.TrunkChannelList)tcEntry.getParent();
                data.objects.TrunkGroup tg = (data.objects.TrunkGroup)trunkChannelList.getParent();

                if (pg != null)
                {
                    return TrunkView.GetChannelName(switchIdentifier, currentDeviceHandler, pg, tg, tk, hostIdentifier);
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// The result depends on the port group kind. A digital group gives its channel name and
        /// also registers the channel with the handler. An analogue, VoIP or SIP-family group only
        /// gives the name. Any other kind, or a null handler or port group, returns an empty
        /// string.
        /// </summary>
        public static string GetChannelName(int switchIdentifier, IDeviceHandler currentDeviceHandler, data.objects.PortGroup pg, data.objects.TrunkGroup tg, data.objects.TrunkChannel tk, string hostIdentifier)
        {
            if (currentDeviceHandler != null)
            {
                // The switch name is looked up once and is used to build every line name below.
                string switchName = currentDeviceHandler.RetrieveSwitchName(switchIdentifier);

                if (pg != null)
                {
                    string lineName = string.Empty;
                    // The line number starts at 0. The analogue bounds start at -1, which marks
                    // that no numbered channel has been found yet.
                    int lineNumber = 0;
                    int firstLineNumber = -1;
                    int lastLineNumber = -1;
                    string channelName = string.Empty;

                    if (pg.isDigitalTrunkGroup())
                    {
                        if (tg != null)
                        {
                            lineName = pg.getLineName(tg.getIndex());
                            // As in GetLineGroupName, a group without a number is named as line 0.
                            if (tg.getNumber() != null)
                            {
                                lineNumber = tg.getNumber().getIntValue();
                            }
                            // A trunk group numbered 3 on a switch named "Main" gives "3 D Main",
                            // and this name is the one sent to the handler.
                            lineName = GetDigitalName(switchName, lineNumber);

                            if (tk != null)
                            {
                                if (tk.number != null)
                                {
                                    channelName = GetChannelName(switchName, lineNumber, tk.number.getIntValue());
                                }
                                else
                                {
                                    channelName = GetChannelName(switchName, lineNumber, tk.getIndex());
                                }
                            }

                            // The membership message is stamped with the configuration's current
                            // time. The channel is then added with -1 as the SCN switch
                            // identifier, false for VoIP, and the caller's host identifier as its
                            // address identifier.
                            object addTrunkMeberMessage = currentDeviceHandler.DataPump.Encoder.GenerateAddTrunkGroupMembershipMessage(switchIdentifier, lineName, channelName, currentDeviceHandler.CurrentConfiguration.CurrentTime);
                            string addressIdentifier = hostIdentifier;
                            currentDeviceHandler.AddTrunkChannel(switchIdentifier, -1, lineName, channelName, addressIdentifier, false, addTrunkMeberMessage);
                        }
                        // A digital group with a null channel still registers a membership under
                        // an empty channel name. A null trunk group skips registration and returns
                        // an empty string.
                        return channelName;
                    }
                    else if (pg.isAnalogTrunkGroup() || pg.isVoipTrunkGroup() || pg.isSIPFamilyTrunkGroup())
                    {
                        bool isVoip = false;
                        int scnSwitchIdentifier = -1;
                        if (pg.isAnalogTrunkGroup())
                        {
                            // For analogue trunks, the line number becomes the lowest channel
                            // number in the group, or -1 when no channel has a number.
                            GetAnalogueLineNumbers(tg, ref lineNumber, ref firstLineNumber, ref lastLineNumber);
                        }
                        else
                        {
                            if (tg != null)
                            {
                                // For VoIP and SIP-family trunks, the line number is parsed from
                                // the group's line-number string. If parsing fails, TryParse
                                // leaves it at 0.
                                Int32.TryParse(tg.getLineNumber(), out lineNumber);
                            }
                        }

                        if (pg.isAnalogTrunkGroup())
                        {
                            lineName = AnalogueTrunkNameFromPort(switchName, pg, firstLineNumber, lastLineNumber);
                        }
                        else if (pg.isVoipTrunkGroup())
                        {
                            lineName = VoipTrunkNameFromPort(currentDeviceHandler, switchName, pg, lineNumber, ref isVoip, ref scnSwitchIdentifier);
                        }
                        else if (tg != null)
                        {
                            lineName = pg.getLineName(tg.getIndex());
                        }
                        if (tk.number != null)
                        {
                            channelName = GetChannelName(switchName, lineNumber, tk.number.getIntValue());
                        }
                        else
                        {
                            channelName = GetChannelName(switchName, lineNumber, tk.getIndex());
                        }
                        return channelName;
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Scans every non-null entry of the trunk group's channel list for the smallest and
        /// largest value of getNumberOrTrunkGroupNumber. For example, the numbers 9, 4 and 7 give a
        /// first of 4 and a last of 9. If no value is found, both bounds keep the values the caller
        /// passed in.
        /// </summary>
        private static void GetAnalogueLineNumbers(data.objects.TrunkGroup tg, ref int lineNumber, ref int firstLineNumber, ref int lastLineNumber)
        {
            if (tg != null)
            {
                // From Trunk Group - get list of Trunk Channels for this Trunk Group
                data.objects.TrunkChannelList trunkChannelList = tg.getChannelInfos();
                if (trunkChannelList != null)
                {
                    // Iterate Trunk Channels to find number range
                    object[] tcItr = trunkChannelList.values().toArray();
                    int tmpNumber = 0;
                    // The first number found seeds both bounds, so the -1 starting values never
                    // take part in a comparison.
                    bool findFirst = true;
                    foreach (data.objects.TrunkChannelList.TrunkChannelEntry tcEntry in tcItr)
                    {
                        if (tcEntry != null)
                        {
                            if (tcEntry.trunkChannel != null)
                            {
                                if (tcEntry.trunkChannel.getNumberOrTrunkGroupNumber() != null)
                                {
                                    // Assign current number
                                    tmpNumber = tcEntry.trunkChannel.getNumberOrTrunkGroupNumber().getIntValue();
                                    if (findFirst)
                                    {
                                        firstLineNumber = tmpNumber;
                                        lastLineNumber = tmpNumber;
                                        findFirst = false;
                                    }
                                    else
                                    {
                                        if (tmpNumber < firstLineNumber)
                                        {
                                            firstLineNumber = tmpNumber;
                                        }
                                        if (tmpNumber > lastLineNumber)
                                        {
                                            lastLineNumber = tmpNumber;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This assignment runs even when the trunk group is null. With the callers' defaults,
            // lineNumber then becomes -1.
            lineNumber = firstLineNumber;
        }

        /// <summary>
        /// Chooses the line letter for a VoIP port group. An ipGroupType value of 5 gives "S" and
        /// sets isVoip to false. Any other value, or a missing voipGroup, gives "I" and sets isVoip
        /// to true. scnSwitchIdentifier is only written on the "I" path, and only when the lookup
        /// described below runs.
        /// </summary>
        private static string VoipTrunkNameFromPort(IDeviceHandler currentDeviceHandler, string switchName, data.objects.PortGroup pg, int lineNumber, ref bool isVoip, ref int scnSwitchIdentifier)
        {
            if (pg.voipGroup != null)
            {
                if (pg.voipGroup.ipGroupType.getValue().getIntValue() == 5)
                {
                    isVoip = false;
                    return GenerateLineName(switchName, "S", lineNumber);
                }
                else
                {
                    isVoip = true;

                    bool sbcLogicalLinkEnabled = false;
                    // RetrieveSwitchIdentifier further down is reached only when this flag has
                    // been set, and setting it requires both the handler and its configuration to
                    // be non-null.
                    if ((currentDeviceHandler != null) && (currentDeviceHandler.CurrentConfiguration != null))
                    {
                        if (currentDeviceHandler.CurrentConfiguration.BusinessRules.AllowSmallCommunityNetworking == true)
                        {
                            sbcLogicalLinkEnabled = true;
                        }
                    }

                    if (sbcLogicalLinkEnabled)
                    {
                        // If small community networking is allowed and the group's scnStatus value
                        // is not 1, the gateway address is resolved to a switch identifier and
                        // returned through scnSwitchIdentifier.
                        if (pg.analogueVoipTrunkGroup.scnStatus.getValue().getIntValue() != 1)
                        {
                            string trunkGatewayAddress = pg.voipGroup.trunkGatewayAddress.ToString();
                            scnSwitchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(trunkGatewayAddress);
                        }
                    }
                    return GenerateLineName(switchName, "I", lineNumber);
                }
            }
            else
            {
                isVoip = true;
                return GenerateLineName(switchName, "I", lineNumber);
            }
        }
        /// <summary>
        /// Formats a single line name. For example, 2, "I" and "Main" give "2 I Main".
        /// </summary>
        private static string GenerateLineName(string switchName, string lineCharacter, int lineNumber)
        {
            StringBuilder lineName = new StringBuilder();
            lineName.AppendFormat("{0} {1} {2}", lineNumber, lineCharacter, switchName);
            return lineName.ToString();
        }
        /// <summary>
        /// Formats a range name. For example, 1, 4, "A" and "Main" give "(1 - 4) A Main".
        /// </summary>
        private static string GenerateLineName(string switchName, string lineCharacter, int lineNumber, int secondLineNumber)
        {
            StringBuilder lineName = new StringBuilder();
            lineName.AppendFormat("({0} - {1}) {2} {3}", lineNumber, secondLineNumber, lineCharacter, switchName);
            return lineName.ToString();
        }
        /// <summary>
        /// Uses the channel-number range when one was found. A last bound of -1 collapses to the
        /// single first number. Without any channel numbers, it falls back to the module's internal
        /// slot number, so slot 2 gives "2 A Main". It uses 0 when there is no module or no slot
        /// number.
        /// </summary>
        private static string AnalogueTrunkNameFromPort(string switchName, data.objects.PortGroup pg, int firstLineNumber, int lastLineNumber)
        {
            if (firstLineNumber != -1)
            {
                if (lastLineNumber != -1)
                {
                    return GetAnalogueName(switchName, firstLineNumber, lastLineNumber);
                }
                else
                {
                    return GetAnalogueName(switchName, firstLineNumber, firstLineNumber);
                }
            }
            else
            {
                if (pg.module != null)
                {
                    if (pg.module.internalSlotNumber != null)
                    {
                        return GetAnalogueName(switchName, pg.module.internalSlotNumber.getIntValue(), pg.module.internalSlotNumber.getIntValue());
                    }
                    else
                    {
                        return GetAnalogueName(switchName, 0, 0);
                    }
                }
                else
                {
                    return GetAnalogueName(switchName, 0, 0);
                }
            }
        }
        /// <summary>
        /// Equal bounds produce the single form. For example, 3 and 3 give "3 A Main", while 1 and
        /// 4 give "(1 - 4) A Main".
        /// </summary>
        private static string GetAnalogueName(string switchName, int firstLineNumber, int lastLineNumber)
        {
            if (firstLineNumber == lastLineNumber)
            {
                return GenerateLineName(switchName, "A", firstLineNumber);
            }
            return GenerateLineName(switchName, "A", firstLineNumber, lastLineNumber);
        }
        private static string GetDigitalName(string switchName, int lineNumber)
        {
            return GenerateLineName(switchName, "D", lineNumber);
        }
        /// <summary>
        /// Follows the same kind-based branching as GetChannelName but returns the line or group
        /// name and registers nothing. A digital port group with a null trunk group falls through
        /// to an empty string. The analogue range scan here matches GetAnalogueLineNumbers.
        /// </summary>
        public static string GetLineGroupName(int switchIdentifier, IDeviceHandler currentDeviceHandler, data.objects.PortGroup pg, data.objects.TrunkGroup tg, data.objects.TrunkChannel tk)
        {
            if (pg != null)
            {
                if (currentDeviceHandler != null)
                {
                    string switchName = currentDeviceHandler.RetrieveSwitchName(switchIdentifier);
                    string lineName = string.Empty;
                    int lineNumber = 0;
                    int firstLineNumber = -1;
                    int lastLineNumber = -1;

                    if (pg.isDigitalTrunkGroup())
                    {
                        if (tg != null)
                        {
                            lineName = pg.getLineName(tg.getIndex());

                            if (tg.getNumber() != null)
                            {
                                lineNumber = tg.getNumber().getIntValue();
                            }
                            lineName = GetDigitalName(switchName, lineNumber);
                            return lineName;
                        }
                    }
                    else if (pg.isAnalogTrunkGroup() || pg.isVoipTrunkGroup() || pg.isSIPFamilyTrunkGroup())
                    {
                        bool isVoip = false;
                        int scnSwitchIdentifier = -1;
                        if (pg.isAnalogTrunkGroup())
                        {
                            if (tg != null)
                            {
                                // From Trunk Group - get list of Trunk Channels for this Trunk Group
                                data.objects.TrunkChannelList trunkChannelList = tg.getChannelInfos();
                                if (trunkChannelList != null)
                                {
                                    // Iterate Trunk Channels to find number range
                                    object[] tcItr = trunkChannelList.values().toArray();
                                    int tmpNumber = 0;
                                    bool findFirst = true;
                                    foreach (data.objects.TrunkChannelList.TrunkChannelEntry tcEntry in tcItr)
                                    {
                                        if (tcEntry != null)
                                        {
                                            if (tcEntry.trunkChannel != null)
                                            {
                                                if (tcEntry.trunkChannel.getNumberOrTrunkGroupNumber() != null)
                                                {
                                                    // Assign current number
                                                    tmpNumber = tcEntry.trunkChannel.getNumberOrTrunkGroupNumber().getIntValue();
                                                    if (findFirst)
                                                    {
                                                        firstLineNumber = tmpNumber;
                                                        lastLineNumber = tmpNumber;
                                                        findFirst = false;
                                                    }
                                                    else
                                                    {
                                                        if (tmpNumber < firstLineNumber)
                                                        {
                                                            firstLineNumber = tmpNumber;
                                                        }
                                                        if (tmpNumber > lastLineNumber)
                                                        {
                                                            lastLineNumber = tmpNumber;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Line number is the first in the range
                            lineNumber = firstLineNumber;
                        }
                        else
                        {
                            if (tg != null)
                            {
                                Int32.TryParse(tg.getLineNumber(), out lineNumber);
                            }
                        }
                        // Only analogue and VoIP groups get a generated name here. SIP-family
                        // groups use the port group's own name at the trunk group's index.
                        if (pg.isAnalogTrunkGroup())
                        {
                            lineName = AnalogueTrunkNameFromPort(switchName, pg, firstLineNumber, lastLineNumber);
                        }
                        else if (pg.isVoipTrunkGroup())
                        {
                            isVoip = true;
                            lineName = VoipTrunkNameFromPort(currentDeviceHandler, switchName, pg, lineNumber, ref isVoip, ref scnSwitchIdentifier);
                        }
                        else if (tg != null)
                        {
                            lineName = pg.getLineName(tg.getIndex());
                        }

                        return lineName;
                    }
                }
            }
            return string.Empty;
        }
        private static string GetChannelName(string switchName, int lineNumber, int channelNumber)
        {
            return "Channel " + lineNumber.ToString(CultureInfo.InvariantCulture) + "." + channelNumber.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Does nothing unless the handler, the switch and the switch address are all present. The
        /// switch identifier is resolved from the address text. Because the try block wraps the
        /// whole loop, an exception in any port group is logged and the remaining port groups are
        /// skipped.
        /// </summary>
        public static void PopulateTrunks(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler)
        {
            if (currentDeviceHandler != null)
            {
                data.objects.Switch sw = currentSwitch;
                if (sw != null)
                {
                    if (sw.getSwitchAddress() != null)
                    {
                        int switchIdentifier = currentDeviceHandler.RetrieveSwitchIdentifier(sw.getSwitchAddress().ToString());
                        // This one list is shared by every non-digital port group in the loop.
                        // PopulateNonDigitalTrunks clears it before it fills it again.
                        ArrayList trunkChannelList = new ArrayList();

                        try
                        {
                            data.objects.PortGroupList pgl = sw.getPortGroups();
                            object[] pgItr = pgl.values().toArray();
                            foreach (data.objects.PortGroup pg in pgItr)
                            {
                                string lineName = string.Empty;
                                // These values are reset for each port group and passed by
                                // reference, so the non-digital path can fill them in.
                                int lineNumber = (int)0;
                                int firstLineNumber = -1;
                                int lastLineNumber = -1;

                                if (pg.isDigitalTrunkGroup())
                                {
                                    int portGroupIndex = pg.getIndex();

                                    lineName = pg.getLineName(pg.getIndex());
                                    data.objects.TrunkGroupList digitalTrunkList = pg.getDigitalTrunkGroups();
                                    // Digital port groups can hold several trunk groups, and each
                                    // one is registered separately.
                                    PopulateDigitalTrunks(currentSwitch, currentDeviceHandler, switchIdentifier, portGroupIndex, digitalTrunkList);
                                }
                                else
                                {
                                    PopulateNonDigitalTrunks(currentSwitch, currentDeviceHandler, switchIdentifier, trunkChannelList, pg.getIndex(), pg, ref lineName, ref lineNumber, ref firstLineNumber, ref lastLineNumber);
                                }
                            }
                        }
                        catch (Exception curExp)
                        {
                            EventLogging.TraceLogger.LogException(curExp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles only analogue, VoIP and SIP-family port groups, and always works from the port
        /// group's getAnalogueVoipTrunkGroup. Analogue groups get a name from their channel-number
        /// range. The other two kinds parse the trunk group's line-number string. The channels are
        /// then collected into the shared list and registered. The parameter i is used only as the
        /// index for a SIP-family group's line name.
        /// </summary>
        private static void PopulateNonDigitalTrunks(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, int switchIdentifier, ArrayList trunkList, int i, data.objects.PortGroup pg, ref string lineName, ref int lineNumber, ref int firstLineNumber, ref int lastLineNumber)
        {
            if (pg != null)
            {
                string switchName = currentDeviceHandler.RetrieveSwitchName(switchIdentifier);

                bool isVoip = false;
                int scnSwitchIdentifier = -1;
                int portGroupIndex = pg.getIndex();
                // portType decides which identifier path UpdateCurrentHandlerWithTrunkData builds.
                // This method sets 5 for analogue and 6 for VoIP or SIP, and the digital path uses
                // 7.
                int portType = 5;

                if (pg.isAnalogTrunkGroup() || pg.isVoipTrunkGroup() || pg.isSIPFamilyTrunkGroup())
                {
                    data.objects.TrunkGroup tg = pg.getAnalogueVoipTrunkGroup();
                    if (pg.isAnalogTrunkGroup())
                    {
                        portType = 5;
                        // From Trunk Group - get list of Trunk Channels for this Trunk Group
                        data.objects.TrunkChannelList trunkChannelList = tg.getChannelInfos();
                        if (trunkChannelList != null)
                        {
                            // Iterate Trunk Channels to find number range
                            object[] tcItr = trunkChannelList.values().toArray();
                            int tmpNumber = 0;
                            bool findFirst = true;
                            foreach (data.objects.TrunkChannelList.TrunkChannelEntry tcEntry in tcItr)
                            {
                                if (tcEntry != null)
                                {
                                    if (tcEntry.trunkChannel != null)
                                    {
                                        if (tcEntry.trunkChannel.getNumberOrTrunkGroupNumber() != null)
                                        {
                                            // Assign current number
                                            tmpNumber = tcEntry.trunkChannel.getNumberOrTrunkGroupNumber().getIntValue();
                                            if (findFirst)
                                            {
                                                firstLineNumber = tmpNumber;
                                                lastLineNumber = tmpNumber;
                                                findFirst = false;
                                            }
                                            else
                                            {
                                                if (tmpNumber < firstLineNumber)
                                                {
                                                    firstLineNumber = tmpNumber;
                                                }
                                                if (tmpNumber > lastLineNumber)
                                                {
                                                    lastLineNumber = tmpNumber;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // As in GetAnalogueLineNumbers, the line number is the lowest channel
                        // number, or -1 when none was found.
                        lineNumber = firstLineNumber;
                        lineName = AnalogueTrunkNameFromPort(switchName, pg, firstLineNumber, lastLineNumber);
                    }
                    else
                    {
                        Int32.TryParse(tg.getLineNumber(), out lineNumber);
                        if (pg.isVoipTrunkGroup())
                        {
                            portType = 6;
                            isVoip = true;
                            lineName = VoipTrunkNameFromPort(currentDeviceHandler, switchName, pg, lineNumber, ref isVoip, ref scnSwitchIdentifier);
                        }
                        else
                        {
                            portType = 6;
                            lineName = pg.getLineName(i);
                        }
                    }

                    // The list is cleared here because PopulateTrunks reuses it across port
                    // groups. Without the clear, channels from earlier groups would be registered
                    // again under this line.
                    trunkList.Clear();
                    PopulateOtherTrunks(trunkList, tg);
                    UpdateCurrentHandlerWithTrunkData(currentSwitch, currentDeviceHandler, switchIdentifier, scnSwitchIdentifier, portGroupIndex, portType, isVoip, trunkList, lineName, lineNumber);
                }
            }
        }
        /// <summary>
        /// First adds the trunk group with an encoder message, an empty second name and an empty
        /// group id. Every message for this group uses the same current time. Unless
        /// IgnoreTrunkChannels is set, each channel entry is then given a name, a membership
        /// message and a path identifier before it is added. An exception on one channel is logged,
        /// and the loop moves on to the next channel.
        /// </summary>
        private static void UpdateCurrentHandlerWithTrunkData(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, int switchIdentifier, int scnSwitchIdentifier, int portGroupIndex, int portType, bool isVoip, ArrayList trunkList, string lineName, int lineNumber)
        {
            DateTime currentTime = currentDeviceHandler.CurrentConfiguration.CurrentTime;
            object atgm = currentDeviceHandler.DataPump.Encoder.GenerateAddTrunkGroupMessage(switchIdentifier, lineName, currentTime);
            string tcId = string.Empty;
            string tgId = string.Empty;
            currentDeviceHandler.AddTrunkGroup(switchIdentifier, scnSwitchIdentifier, lineName, "", tgId, isVoip, atgm);
            string switchName = currentDeviceHandler.RetrieveSwitchName(switchIdentifier);

            if (!currentDeviceHandler.CurrentConfiguration.BusinessRules.IgnoreTrunkChannels)
            {
                foreach (data.objects.TrunkChannelList.TrunkChannelEntry trunkChannel in trunkList)
                {
                    try
                    {
                        String channelName = string.Empty;
                        // An entry without a trunk channel is still registered, but under an empty
                        // channel name.
                        if (trunkChannel.trunkChannel != null)
                        {
                            if (trunkChannel.trunkChannel.number != null)
                            {
                                channelName = GetChannelName(switchName, lineNumber, trunkChannel.trunkChannel.number.getIntValue());
                            }
                            else
                            {
                                channelName = GetChannelName(switchName, lineNumber, trunkChannel.trunkChannel.getIndex());
                            }
                        }
                        object atgms = currentDeviceHandler.DataPump.Encoder.GenerateAddTrunkGroupMembershipMessage(switchIdentifier, lineName, channelName, currentTime);
                        tcId = string.Empty;
                        string dataStr = string.Empty;
                        string linkstr = string.Empty;

                        // Builds the channel path from portType. With port group index 2 and
                        // channel index 3, type 7 gives "sw.0.2.7.1.0.14.3.0". Types 5 and 6 both
                        // give "sw.0.2.6.14.3.0", because the analogue case writes 6 into the
                        // path. Any other type leaves both strings empty.
                        switch (portType)
                        {
                            case 7:
                                dataStr = "sw." + "0." + portGroupIndex.ToString() + "." + portType.ToString() + "." + "1.0.14." + trunkChannel.getIndex().ToString() + ".0";
                                linkstr = "sw." + "0." + portGroupIndex.ToString() + "." + portType.ToString() + "." + "1.0.14";
                                break;
                            case 5:
                                dataStr = "sw." + "0." + portGroupIndex.ToString() + "." + 6 + "." + "14." + trunkChannel.getIndex().ToString() + ".0";
                                linkstr = "sw." + "0." + portGroupIndex.ToString() + "." + 6 + "." + "14";
                                break;
                            case 6:
                                dataStr = "sw." + "0." + portGroupIndex.ToString() + "." + portType.ToString() + "." + "14." + trunkChannel.getIndex().ToString() + ".0";
                                linkstr = "sw." + "0." + portGroupIndex.ToString() + "." + portType.ToString() + "." + "14";
                                break;
                        }

                        // Each lookup has its own try block, so a failed resolution is logged
                        // without stopping this channel's registration.
                        data.Identifier switchId = new data.Identifier("sw.0." + portGroupIndex.ToString());
                        data.Identifier linkId = new data.Identifier(linkstr);
                        object objPortGroup = null;
                        try
                        {
                            objPortGroup = currentSwitch.getReferencedObject(switchId);
                        }
                        catch (Exception curExp)
                        {
                            EventLogging.TraceLogger.LogException(curExp);
                        }
                        object objLink = null;
                        try
                        {
                            objLink = currentSwitch.getReferencedObject(linkId);
                        }
                        catch (Exception curExp)
                        {
                            EventLogging.TraceLogger.LogException(curExp);
                        }

                        data.Identifier dataId = new data.Identifier(dataStr);
                        try
                        {
                            object objData = currentSwitch.getReferencedObject(dataId);
                            // A resolved TrunkChannel is replaced by its parent entry, so that the
                            // index comparison below is always made between list entries.
                            if (objData is data.objects.TrunkChannel)
                            {
                                objData = ((data.objects.TrunkChannel)objData).getParent();
                            }
                            if (objData is data.objects.TrunkChannelList.TrunkChannelEntry)
                            {
                                // The path is kept as the channel id only when it resolves to an
                                // entry with this channel's own index. A mismatch, a different
                                // object type or a failed lookup leaves tcId empty.
                                if (trunkChannel.getIndex() == ((data.objects.TrunkChannelList.TrunkChannelEntry)objData).getIndex())
                                {
                                    tcId = dataStr;
                                }
                                else
                                {
                                    tcId = string.Empty;
                                }
                            }
                            else
                            {
                                tcId = string.Empty;
                            }
                        }
                        catch (Exception curExp)
                        {
                            EventLogging.TraceLogger.LogException(curExp);
                        }
                        // The channel is added in every case, with tcId empty whenever the path
                        // could not be confirmed.
                        currentDeviceHandler.AddTrunkChannel(switchIdentifier, scnSwitchIdentifier, lineName, channelName, tcId, isVoip, atgms);
                    }
                    catch (Exception curExp)
                    {
                        EventLogging.TraceLogger.LogException(curExp);
                    }
                }
            }
        }
        /// <summary>
        /// Appends the non-null channel entries of the given trunk group to the list. It does not
        /// clear the list first. A null group or a null channel list adds nothing.
        /// </summary>
        private static void PopulateOtherTrunks(ArrayList trunkList, data.objects.TrunkGroup trunkGroupList)
        {
            if (trunkGroupList != null)
            {
                data.objects.TrunkChannelList trunkChannelList = trunkGroupList.getChannelInfos();
                if (trunkChannelList != null)
                {
                    object[] tcItr = trunkChannelList.values().toArray();
                    foreach (data.objects.TrunkChannelList.TrunkChannelEntry tcEntry in tcItr)
                    {
                        if (tcEntry != null)
                        {
                            trunkList.Add(tcEntry);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Accepts each value either as a TrunkGroup or as an entry that wraps one, and skips
        /// anything else. A numbered group gets the name "N D &lt;switch name&gt;" and has its
        /// channels collected. Every non-null group is registered as port type 7 with -1 as the SCN
        /// identifier.
        /// </summary>
        private static void PopulateDigitalTrunks(data.objects.Switch currentSwitch, IDeviceHandler currentDeviceHandler, int switchIdentifier, int portGroupIndex, data.objects.TrunkGroupList trunkGroup)
        {
            // These two variables live outside the loop. A trunk group without a number is
            // registered with the previous group's name and number, or with an empty name and -1
            // if it is the first, and with no channels.
            int tgIndex = -1;
            string lineName = string.Empty;
            if (trunkGroup != null)
            {
                string switchName = currentDeviceHandler.RetrieveSwitchName(switchIdentifier);

                object[] tgItr = trunkGroup.values().toArray();
                foreach (object value in tgItr)
                {
                    data.objects.TrunkGroup digitalTg = null;

                    if (value is data.objects.TrunkGroup)
                    {
                        digitalTg = (data.objects.TrunkGroup)value;
                    }
                    else if (value is data.objects.TrunkGroupList.TrunkGroupEntry)
                    {
                        digitalTg = ((data.objects.TrunkGroupList.TrunkGroupEntry)value).trunkGroup;
                    }

                    if (digitalTg != null)
                    {
                        // Each digital trunk group gets a fresh list, unlike the non-digital path,
                        // which reuses a shared list.
                        ArrayList trunkList = new ArrayList();

                        if (digitalTg.getNumber() != null)
                        {
                            tgIndex = digitalTg.getNumber().getIntValue();
                            lineName = GetDigitalName(switchName, tgIndex);
                            data.objects.TrunkChannelList trunkChannelList = digitalTg.getChannelInfos();
                            if (trunkChannelList != null)
                            {
                                object[] tcItr = trunkChannelList.values().toArray();
                                foreach (data.objects.TrunkChannelList.TrunkChannelEntry tcEntry in tcItr)
                                {
                                    if (tcEntry != null)
                                    {
                                        trunkList.Add(tcEntry);
                                    }
                                }
                            }
                        }

                        int portType = 7;
                        bool isVoip = false;
                        UpdateCurrentHandlerWithTrunkData(currentSwitch, currentDeviceHandler, switchIdentifier, -1, portGroupIndex, portType, isVoip, trunkList, lineName, tgIndex);
                    }
                }
            }
        }
    }
}
