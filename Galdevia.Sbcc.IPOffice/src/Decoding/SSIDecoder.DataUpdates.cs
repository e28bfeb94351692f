/*
 * Handles notifications that a switch data object was deleted or updated. It sorts each object by
 * its type category and passes it to decode methods elsewhere in this partial class.
 * UpdateDeleteData first refreshes the switch times, then decodes deleted calls, extension entries
 * and directory objects. UpdateStandardData drops updates that carry nothing of interest, such as
 * free memory, idle time or end markers, and decodes the rest: calls, extensions, groups,
 * directory entries, licences and reasons. Each address has state in messageReceiveTimes and
 * _supervisorLicenceInstances, which UpdateMessageTimes, LastMessageTime and
 * CheckLicenceCountChange read and write. A directory rename removes the user or hunt group that
 * still has the old name.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;

#pragma warning disable 3005

using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.IPOffice.Sessions;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Devices;

namespace Galdevia.Sbcc.IPOffice.Decoding
{
    // Class that wraps DataObject Notifıcation callback
    public partial class SSIDecoder : global::data.DataObjectListener, global::comm.ConnectionListener
    {
        /// <summary>
        /// Handles a deleted object. GetSwitchTimes may fill in the start and current times. If it
        /// returns true, the current switch time is copied into the device configuration and the
        /// session's six timestamps are traced. Many cases set the ref doneUpdate flag. Cases that
        /// only break leave it as the caller passed it in, so those deletes do not change the
        /// caller's result.
        /// </summary>
        private void UpdateDeleteData(
            global::data.DataObjectUpdates updates,
            global::data.DataObject updated,
            uint thisTransaction,
            ref bool calculatedTimes,
            ref DateTime SwitchStartTime,
            ref DateTime SwitchCurrentTime,
            ref bool doneUpdate,
            String ipAddress,
            global::data.objects.Switch obtainedSwitch)
        {
            Type updateType = updated.GetType();
            if (GetSwitchTimes(ref calculatedTimes, ref SwitchStartTime, ref SwitchCurrentTime, ipAddress, obtainedSwitch))
            {
                CurrentDeviceHandler.CurrentConfiguration.CurrentTime = SwitchCurrentTime;
                TraceLogger.DeletesTrace(string.Format("{0} {1} - Times '{2}', '{3}', '{4}', '{5}', '{6}', '{7}'",
                    ipAddress, thisTransaction, CurrentSession.SourceTime.ToString("o"), CurrentSession.StartSourceTime.ToString("o"), CurrentSession.LocalTime.ToString("o"), CurrentSession.StartLocalTime.ToString("o"), CurrentSession.SwitchTime.ToString("o"), CurrentSession.StartSwitchTime.ToString("o")));
            }

            // SwitchStartTime is always overwritten with the session's start time, whatever
            // GetSwitchTimes did. Both UpdateDeleteCalls below and the caller's ref variable
            // therefore see the session value and not a value computed locally.
            SwitchStartTime = CurrentSession.StartSwitchTime;

            // TypeToEnumeration maps the object's runtime type to a category. A category with no
            // case below reaches the default branch, where it is only traced.
            SSIDecoderEnum cat = SSIDecoderLookup.TypeToEnumeration(updateType);
            switch (cat)
            {
                case SSIDecoderEnum.UniqueCallList:
                    break;
                case SSIDecoderEnum.UniqueCallList_CallInfo:
                    break;
                case SSIDecoderEnum.CallRoutingInfo:
                    break;
                // Deleted calls and call-list entries take the same path. The current doneUpdate
                // is passed into UpdateDeleteCalls, and its return value replaces the flag, so the
                // call decoder decides whether this delete counts.
                case SSIDecoderEnum.Call:
                case SSIDecoderEnum.CallList_CallInfo:
                    TraceLogger.SSIDirTrace(string.Format("{0} {1} - Calls(Delete) - {2}", HostIpAddress, ipAddress, thisTransaction, updated.GetType().ToString()));
                    doneUpdate = UpdateDeleteCalls(SwitchStartTime, SwitchCurrentTime, updates, updated, doneUpdate, ipAddress, thisTransaction);
                    break;
                case SSIDecoderEnum.CallEnd:
                    break;

                case SSIDecoderEnum.ExtensionGroup_ExtensionEntry:
                    // Each decode call in this delete path passes true as its last argument.
                    // UpdateStandardData passes false to DecodeDirectoryEntry, DecodeMember and
                    // DecodeVoiceMailBox, so this flag is what tells a decoder it is handling a
                    // delete. The cast relies on the lookup category matching the runtime type; a
                    // mismatch throws InvalidCastException, and this method does not catch it.
                    DecodeExtensionEntry(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.ExtensionGroup.ExtensionEntry)updated, thisTransaction, true);
                    doneUpdate = false;
                    TraceLogger.SSIDirTrace("[" + HostIpAddress + ", " + ipAddress + "] - " + thisTransaction + " - ExtensionGroup_ExtensionEntry(Delete) - " + updated.GetType().ToString());
                    break;

                // Deletes of extension groups and port groups are not decoded, but they explicitly
                // clear doneUpdate instead of leaving the caller's value.
                case SSIDecoderEnum.ExtensionGroup:
                    //not needed at the moment
                    doneUpdate = false;

                    break;
                case SSIDecoderEnum.PortGroup:
                    //not needed at the moment
                    doneUpdate = false;
                    break;
                case SSIDecoderEnum.ConferenceTable_ConferenceInfo:
                    break;
                case SSIDecoderEnum.SSIStats:
                    break;
                case SSIDecoderEnum.CallList:
                    break;
                // A directory delete is only traced. doneUpdate is cleared, as in the other
                // directory branches.
                case SSIDecoderEnum.Directory:
                    // not decoded not yet implemented
                    doneUpdate = false;
                    TraceLogger.SSIDirTrace(string.Format("[{0}, {1}] - {2} - Directory(Delete) - {3}",HostIpAddress, ipAddress, thisTransaction, updated.GetType().ToString()));
                    break;
                case SSIDecoderEnum.Directory_DirectoryEntryInfo:
                    // A deleted directory entry info is decoded with the delete flag set, and the
                    // trace labels it Directory_EntryInfo.
                    DecodeDirectoryEntryInfo(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.Directory.DirectoryEntryInfo)updated, thisTransaction, true);
                    doneUpdate = false;
                    TraceLogger.SSIDirTrace("[" + HostIpAddress + ", " + ipAddress + "] - " + thisTransaction+" - Directory_EntryInfo(Delete) - " + updated.GetType().ToString());
                    break;
                case SSIDecoderEnum.Directory_DirectoryEntry:
                    // deletes of huntgroups will fall into this
                    DecodeDirectoryEntry(SwitchIdentifier,SwitchCurrentTime, (global::data.objects.Directory.DirectoryEntry)updated, thisTransaction, true);
                    doneUpdate = false;
                    TraceLogger.SSIDirTrace("[" + HostIpAddress + ", " + ipAddress + "] - " + thisTransaction + " - Directory_DirectoryEntry(Delete) - " + updated.GetType().ToString());
                    break;
                case SSIDecoderEnum.Directory_GroupMembership:
                    // deletes of users who are now unassociated will fall into this
                    DecodeGroupMembership(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.Directory.GroupMembership)updated, thisTransaction, true);
                    doneUpdate = false;
                    TraceLogger.SSIDirTrace("[" + HostIpAddress + ", " + ipAddress + "] - " + thisTransaction + " - Directory_GroupMembership(Delete) - " + updated.GetType().ToString());
                    break;
                // Voice mail info, switch and manager access deletes are ignored. doneUpdate keeps
                // the caller's value.
                case SSIDecoderEnum.VoiceMailInfo:
                    break;
                case SSIDecoderEnum.Switch:
                    break;
                case SSIDecoderEnum.ManagerAccess:
                    break;
                default:
                    // Categories with no case of their own are traced with their runtime type, so
                    // unhandled deletes can still be seen in the log.
                    TraceLogger.SSIDirTrace("[" + HostIpAddress + ", " + ipAddress + "] - " +thisTransaction+" - (Delete) - " + updated.GetType().ToString());
                    break;
            }
        }

        /// <summary>
        /// Collects field names from the update list into a PresentedSet bit set. Only the
        /// SystemInfo bit, set by ID_SWITCH_UP_TIME, decides the result. Example: fields
        /// ID_SWITCH_NAME and ID_SWITCH_UP_TIME give SystemName|SystemInfo, which returns true.
        /// ID_TOTAL_TRUNKS alone gives TotalTrunks, which returns false.
        /// </summary>
        private bool SendReceivedMessageIndication(bool monitoring, global::data.DataObjectUpdates updates, global::data.DataObject updated)
        {
            // Starts as the empty set, so a null object, a null update list or an empty update
            // list returns false.
            PresentedSet set = 0;
                if (updated != null)
                {
                    if (updates != null)
                    {
                        if (updates.Count() > 0)
                        {
                            for (int j = 0; j < updates.Count(); j++)
                            {
                                // Field names are compared with the ordinal, case-sensitive
                                // String.Equals. A field spelled in a different case sets no bit.
                                String updateField = updates.getUpdate(j).field;
                                if (updateField.Equals("ID_SWITCH_UP_TIME"))
                                    set = set | PresentedSet.SystemInfo;
                                else if (updateField.Equals("ID_SWITCH_NAME"))
                                    set = set | PresentedSet.SystemName;
                                else if (updateField.Equals("ID_TOTAL_TRUNKS"))
                                    set = set | PresentedSet.TotalTrunks;
                                else if (updateField.Equals("ID_TOTAL_EXTENSIONS"))
                                    set = set | PresentedSet.ExtensionsAndDevices;
                            }
                        }
                    }
                }
            return ((set & PresentedSet.SystemInfo) == PresentedSet.SystemInfo);
        }

        /// <summary>
        /// Keeps receive times for each switch address. The first message for an address fills the
        /// first local and switch times. Later messages fill the last times. Both paths clear the
        /// reconnecting flag. The local time comes from the device configuration, which
        /// UpdateDeleteData sets to the switch current time whenever GetSwitchTimes succeeds.
        /// </summary>
        private void UpdateMessageTimes(DateTime SwitchCurrentTime, String ipAddress)
        {
            SwitchTimeHolder sth;

            if (messageReceiveTimes.ContainsKey(ipAddress))
            {
                // The collection holds untyped values, so each entry is cast back to
                // SwitchTimeHolder before its fields are updated.
                sth = (SwitchTimeHolder)messageReceiveTimes[ipAddress];
                sth.reconnecting = false;
                sth.lastLocalTime = CurrentDeviceHandler.CurrentConfiguration.CurrentTime;
                sth.lastSwitchTime = SwitchCurrentTime;
                TraceLogger.TimerTrace(string.Format("UpdateMessageTimes(existing) - {0} Monitoring : {1} local: {2} switch: {3}", ipAddress, _dataMonitoring, sth.lastLocalTime.ToString(), sth.lastSwitchTime.ToString()));                
            }
            else
            {
                // The first sighting of an address fills only the first times. lastSwitchTime,
                // which LastMessageTime returns, is not set on this path.
                sth = new SwitchTimeHolder();
                sth.reconnecting = false;
                sth.firstLocalTime = CurrentDeviceHandler.CurrentConfiguration.CurrentTime;
                sth.firstSwitchTime = SwitchCurrentTime;
                messageReceiveTimes.Add(ipAddress, sth);
                TraceLogger.TimerTrace(string.Format("UpdateMessageTimes(new) - {0} Monitoring : {1} local: {2} switch: {3}", ipAddress, _dataMonitoring, sth.firstLocalTime.ToString(), sth.firstSwitchTime.ToString()));                
            }
        }
        
        /// <summary>
        /// Returns the last switch time recorded for the address. An address that has never been
        /// recorded returns DateTime.MinValue, which callers can test as "no message yet".
        /// </summary>
        public DateTime LastMessageTime(String ipAddress)
        {
            //return the last message time
            if (messageReceiveTimes.ContainsKey(ipAddress))
            {
                SwitchTimeHolder sth = (SwitchTimeHolder)messageReceiveTimes[ipAddress];
                return sth.lastSwitchTime;
            }
            else
                return DateTime.MinValue;
        }

        /// <summary>
        /// Handles an added or changed object by category. Most cases set doneUpdate to true when
        /// the object counts as handled and false when it is ignored. The whole body is wrapped in
        /// a catch that only logs, so a failed cast or decode does not reach the caller. In that
        /// case doneUpdate keeps whatever value it had when the exception was thrown.
        /// </summary>
        private void UpdateStandardData(
            global::data.DataObjectUpdates updates,
            global::data.DataObject updated,
            DateTime SwitchStartTime,
            DateTime SwitchCurrentTime,
            ref bool doneUpdate,
            String ipAddress,
            Type updateType,
            uint transactionNumber)
        {
            try
            {
                // An update whose only field is ID_MEMORY_FREE also goes to the verbose trace. The
                // general trace below logs every update, including these.
                if (SSIDecoderLookup.TypeToEnumeration(updateType) == SSIDecoderEnum.SystemInfo)
                {
                    if (updates.Count() == 1)
                    {
                        if (updates.getUpdate(0).field.Equals("ID_MEMORY_FREE"))
                        {
                            TraceLogger.UpdatesVerboseTrace(String.Format("UpdateStandardData{0} - {1} - updates are {2}", ipAddress, updateType, updates));
                        }
                    }
                }
                TraceLogger.UpdatesTrace(String.Format("UpdateStandardData{0} - {1} - updates are {2}", ipAddress, updateType, updates));

                // The category is looked up a second time here. The switch uses the same mapping
                // as the check above.
                switch (SSIDecoderLookup.TypeToEnumeration(updateType))
                {
                    // SystemInfo never counts as done. With one update, ID_MEMORY_FREE is ignored
                    // and ID_DELTA_SERVER_INFO is decoded. With any other number of updates,
                    // DecodeDeltaServerInfo runs once for each ID_DELTA_SERVER_INFO field found,
                    // and each time it receives the full list. Example: ID_DELTA_SERVER_INFO plus
                    // ID_SWITCH_NAME gives one call. An empty list gives none.
                    case SSIDecoderEnum.SystemInfo:
                        if (updates.Count() == 1)
                        {
                            if (updates.getUpdate(0).field.Equals("ID_MEMORY_FREE"))
                            {
                                // ignore free memory updates
                                doneUpdate = false;
                            }
                            else
                            {
                                doneUpdate = false;
                                if (updates.getUpdate(0).field.Equals("ID_DELTA_SERVER_INFO"))
                                {
                                    DecodeDeltaServerInfo(SwitchIdentifier, SwitchCurrentTime, updates, (global::data.objects.SystemInfo)updated, transactionNumber);
                                }
                            }
                        }
                        else
                        {
                            doneUpdate = false;
                            for (int i=0; i<updates.Count();i++)
                            {
                                if (updates.getUpdate(i).field.Equals("ID_DELTA_SERVER_INFO"))
                                {
                                    DecodeDeltaServerInfo(SwitchIdentifier, SwitchCurrentTime, updates, (global::data.objects.SystemInfo)updated, transactionNumber);
                                }
                            }
                        }
                        // The null check runs after any delta decode. perfomedDSCheck is set
                        // straight after the check event is raised, so only the first SystemInfo
                        // update with no link info raises it while the flag stays set.
                        global::data.objects.SystemInfo sinfo = (global::data.objects.SystemInfo)updated;
                        // if delta server info is null then we are not doing delta server monitoring so check manually to see.
                        if (sinfo.deltaServerLinkInfo==null)
                        {
                            if (!perfomedDSCheck)
                            {
                                PerformDeltaServerCheckEvent();
                                perfomedDSCheck = true;
                            }
                        }
                        break;
                    case SSIDecoderEnum.UniqueCallList:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.UniqueCallList_CallInfo:
                        doneUpdate = false;
                        break;
                    // A routing change is decoded only when some field, compared ignoring case, is
                    // the first or last group target change, and the parent is a Call. DecodeCall
                    // then receives the parent call together with the routing object's update
                    // list. If either condition fails, doneUpdate is left unchanged.
                    case SSIDecoderEnum.CallRoutingInfo:
                        // only decode call routing info which is for ICD - anything else we can decode from the call.
                        bool doit = false;
                        if (updates.Count()>=1)
                        {
                            for (int i=0; i<updates.Count();i++)
                            {
                                if (updates.getUpdate(i).field.Equals("ID_LAST_GROUP_TARGET_CHANGE", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    doit = true;
                                }
                                else if (updates.getUpdate(i).field.Equals("ID_FIRST_GROUP_TARGET_CHANGE", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    doit = true;
                                }
                            }
                        }
                        // find parent
                        global::data.objects.Call routingCall = null;
                        // The is test is false for a null parent, so a routing object without a
                        // call parent leaves routingCall null and is skipped.
                        if (updated.getParent() is global::data.objects.Call)
                        {
                            routingCall = (global::data.objects.Call)updated.getParent();
                        }
                        if (doit && routingCall != null)
                        {
                            doneUpdate = true;
                            DecodeCall(SwitchIdentifier, SwitchCurrentTime, updates, routingCall, transactionNumber);
                        }
                        break;
                    // Only a list whose single field is ID_R_END or ID_I_END (compared ignoring
                    // case) is skipped, and then doneUpdate keeps its previous value. A list of
                    // two or more fields is decoded even if it contains an end field, and so is an
                    // empty list. Example: ID_I_END alone is skipped; ID_I_END plus another field
                    // is decoded.
                    case SSIDecoderEnum.Call:
                        // only concerned about added or updated calls not deleted calls
                        bool processCall = true;
                        if (updates.Count() == 1)
                        {
                            if (updates.getUpdate(0).field.Equals("ID_R_END", StringComparison.InvariantCultureIgnoreCase))
                            {
                                processCall = false;
                            }
                            else if (updates.getUpdate(0).field.Equals("ID_I_END", StringComparison.InvariantCultureIgnoreCase))
                            {
                                processCall = false;
                            }
                        }
                        if (processCall)
                        {
                            // call has been affected send event
                            doneUpdate = true;
                            DecodeCall(SwitchIdentifier, SwitchCurrentTime, updates, (global::data.objects.Call)updated, transactionNumber);
                        }


                        break;
                    case SSIDecoderEnum.CallList_CallInfo:
                        // this is the call list call info which includes the original set of calls
                        doneUpdate = true;
                        break;
                    // sendCallEnd is always true, so every CallEnd sets doneUpdate to true.
                    // Decoding is skipped for three lists: ID_END_MODIFCATION_TIME alone, two
                    // ID_USER_LIST fields, or ID_END_TYPE followed by ID_END_MODIFCATION_TIME.
                    // Order and case matter here. ID_END_MODIFCATION_TIME then ID_END_TYPE is
                    // still decoded.
                    case SSIDecoderEnum.CallEnd:
                        bool sendCallEnd = true;
                        if (sendCallEnd)
                        {
                            doneUpdate = true;
                            bool processCallEnd = true;
                            if (updates.Count() == 1)
                            {
                                if (updates.getUpdate(0).field.Equals("ID_END_MODIFCATION_TIME"))
                                {
                                    processCallEnd = false;
                                }
                            }
                            else if (updates.Count() == 2)
                            {
                                if (updates.getUpdate(0).field.Equals("ID_USER_LIST") && updates.getUpdate(1).field.Equals("ID_USER_LIST"))
                                {
                                    processCallEnd = false;
                                }
                                if (updates.getUpdate(0).field.Equals("ID_END_TYPE") && updates.getUpdate(1).field.Equals("ID_END_MODIFCATION_TIME"))
                                {
                                    processCallEnd = false;
                                }
                            }

                            // call has been affected send event
                            if (processCallEnd)
                            {
                                DecodeCallEnd(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.CallEnd)updated, transactionNumber);
                            }
                        }
                        break;
                    // CallEnd user and trunk entries are always counted as done and always
                    // decoded, whatever fields changed.
                    case SSIDecoderEnum.CallEnd_UserEntry:
                        // call has been affected send event
                        doneUpdate = true;
                        DecodeCallEndUserEntry(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.CallEnd.UserEntry)updated, transactionNumber);
                        break;
                    case SSIDecoderEnum.CallEnd_TrunkEntry:
                        // call has been affected send event
                        doneUpdate = true;
                        DecodeCallEndTrunkEntry(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.CallEnd.TrunkEntry)updated, transactionNumber);
                        break;
                    // doneUpdate is set before the inner try. An exception from DecodeExtension is
                    // logged there and the flag stays true; the outer catch is not reached.
                    case SSIDecoderEnum.Extension:
                        doneUpdate = true;
                        try
                        {
                            bool processExtn = true;
                            // Only a single-field list can skip decoding, and only for
                            // ID_IDLE_ENTRY_TIME. A single appearance or call list change, and any
                            // list of several fields, is decoded.
                            if (updates.Count() == 1)
                            {
                                if (updates.getUpdate(0).field.Equals("ID_APPEARANCE_AND_OR_CALL_LIST"))
                                {
                                    // appearance changes are still processed
                                }
                                else if (updates.getUpdate(0).field.Equals("ID_IDLE_ENTRY_TIME"))
                                {
                                    // we don't care about this update.
                                    processExtn = false;
                                }
                            }
                            if (processExtn)
                            {
                                DecodeExtension(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.Extension)updated, transactionNumber);

                            }
                        }
                        catch (Exception e)
                        {
                            TraceLogger.LogException(e);
                        }
                        break;
                    // These categories are acknowledged as done without any decoding.
                    case SSIDecoderEnum.SystemResource:
                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.Extension_AppearanceAndOrCall:
                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.Extension_ForwardSetting:
                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.ExtensionGroup_ExtensionEntry:
                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.Module:
                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.VoIpGroup:
                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.ExtensionGroup:
                        // An extension group update counts as done and is decoded. A delete of the
                        // same category is ignored in UpdateDeleteData.
                        doneUpdate = true;
                        DecodeExtensionGroup(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.ExtensionGroup)updated, transactionNumber);

                        break;
                    // Trunk groups always count as done, but they are decoded only while
                    // _monitorCongestion is set. This decoder takes no time or transaction number.
                    case SSIDecoderEnum.TrunkGroup:
                        doneUpdate = true;
                        if (_monitorCongestion)
                        {
                            DecodeTrunkGroup(SwitchIdentifier, (global::data.objects.TrunkGroup)updated);
                        }
                        break;
                    case SSIDecoderEnum.TrunkGroup_AlarmInfo:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.TrunkChannel:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.TrunkChannelList_TrunkChannelEntry:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.LoadableModule:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.GenericAlarmInfo:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.PortGroup:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.ConferenceTable_ConferenceInfo:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.SSIStats:
                        // not needed at the moment
                        doneUpdate = true;

                        break;
                    case SSIDecoderEnum.CallList:
                        //not needed at the moment
                        doneUpdate = true;

                        break;
                    // Directory and entry info updates are traced and counted as done but not
                    // decoded.
                    case SSIDecoderEnum.Directory:
                        // still monitoring a directory so can ignore
                        doneUpdate = true;
                        TraceLogger.SSIDirTrace(ipAddress + " " + transactionNumber + " Directory - " + updated.GetType().ToString());

                        break;
                    case SSIDecoderEnum.Directory_DirectoryEntryInfo:
                        // not decoded not yet implemented
                        doneUpdate = true;
                        TraceLogger.SSIDirTrace(string.Format("{0} {1} Directory.DirectoryEntryInfo  - {2}", ipAddress, transactionNumber, updated.GetType().ToString()));

                        break;
                    // CheckDirectoryRename runs before DecodeDirectoryEntry. The user or hunt
                    // group stored under the old name is therefore removed before the entry is
                    // decoded with its current data.
                    case SSIDecoderEnum.Directory_DirectoryEntry:
                        // still monitoring a directory so can ignore
                        doneUpdate = true;
                        TraceLogger.SSIDirTrace(string.Format("{0} {1} data.objects.Directory.DirectoryEntry  - {2}",ipAddress, transactionNumber, updated.GetType().ToString()));

                        // we need to check for instance ID changes - a rename will only come through as one change event - instance id will remain the same.
                        CheckDirectoryRename(updates, (global::data.objects.Directory.DirectoryEntry)updated);
                        DecodeDirectoryEntry(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.Directory.DirectoryEntry)updated, transactionNumber, false);
                        break;
                    // Every installed licence in the map is checked. The foreach casts each array
                    // element to InstalledLicence, and a different element type throws, which the
                    // outer catch logs.
                    case SSIDecoderEnum.LicenceInfo:
                        global::data.objects.LicenceInfo licence = (global::data.objects.LicenceInfo)updated;
                        Object[] things = licence.getInstalledLicences().values().toArray();
                        foreach (global::data.objects.LicenceInfo.InstalledLicence item in things)
                        {
                            CheckLicenceCountChange(SwitchCurrentTime, ipAddress, transactionNumber, item);

                        }
                        doneUpdate = true;
                        break;
                    // A change to one installed licence is checked directly, through the same
                    // count logic as the full licence list.
                    case SSIDecoderEnum.LicenceInfo_InstalledLicence:
                        global::data.objects.LicenceInfo.InstalledLicence instance = (global::data.objects.LicenceInfo.InstalledLicence)(updated);
                        CheckLicenceCountChange(SwitchCurrentTime, ipAddress, transactionNumber, instance);
                        doneUpdate = true;
                        break;
                    // The cast throws if the runtime type does not match the category. Otherwise
                    // the instance is only acknowledged as done.
                    case SSIDecoderEnum.LicenceInfo_Instance:
                        global::data.objects.LicenceInfo.Instance inst = (global::data.objects.LicenceInfo.Instance)(updated);

                        doneUpdate = true;
                        break;
                    case SSIDecoderEnum.VoiceMailInfo:
                        doneUpdate = false;
                        break;
                    // Voice mail boxes are decoded as a non-delete but do not count as done.
                    case SSIDecoderEnum.VoiceMailInfo_VoiceMailBox:
                        doneUpdate = false;
                        DecodeVoiceMailBox(SwitchIdentifier, SwitchCurrentTime, (global::data.objects.VoiceMailInfo.VoiceMailBox)updated, transactionNumber, false);
                        break;
                    case SSIDecoderEnum.ManagerAccess_AccessRecord:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.ManagerAccess_ChangeEntry:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.InterfaceTable_Interface:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.ICRTable_ICREntry:
                        doneUpdate = false;
                        break;
                    // Membership updates are not decoded here. Membership is decoded only on the
                    // delete path.
                    case SSIDecoderEnum.Directory_GroupMembership:
                        // still monitoring a directory so can ignore
                        doneUpdate = false;

                        break;

                    // Directory members are counted, traced and decoded with the delete flag
                    // false.
                    case SSIDecoderEnum.Directory_Member:
                        // still monitoring a directory so can ignore
                        doneUpdate = true;
                        TraceLogger.SSIDirTrace(string.Format("{0} {1} data.objects.Directory_Member - {2}",ipAddress, transactionNumber, updated.GetType().ToString()));
                        DecodeMember(SwitchIdentifier,SwitchCurrentTime, (global::data.objects.Directory.Member)updated, transactionNumber,false);
                        break;

                    case SSIDecoderEnum.Directory_DiscoveredSCNPeer:
                        doneUpdate = true;
                        break;
                    // Reason codes are decoded with no time argument. Only the switch identifier,
                    // the object and the transaction number are passed.
                    case SSIDecoderEnum.SystemInfo_ReasonCode:
                        doneUpdate = true;
                        DecodeReason(SwitchIdentifier, (global::data.objects.SystemInfo.ReasonCode)updated, transactionNumber);
                        break;
                    // From here down, every listed category is neither decoded nor counted. Each
                    // behaves the same as the default branch.
                    case SSIDecoderEnum.SystemInfo_MusicSource:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.TrunkGroupList_TrunkGroupEntry:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.AlarmList_AlarmEntry:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.LicenceInfo_GenLicenceAlarm:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.ManagerAccess:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.SystemInfo_OEMCardSlot:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.CallsByCategory:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.CallsByCategory_CallCountsInCategory:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_AuthenticationAlarm:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_NoLicenceAlarm:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_TrunkGroupAlarm:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_TrunkChannelAlarm:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_DuplicateEntries_DuplicateEntry:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_DuplicateEntries_DuplicateSource:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.RoutingTable:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.RoutingTable_Route:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.TrunkStatsTable:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.VPNInfo_Tunnel:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.TraceEvent_TraceInfo:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.BaseGroup:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Alarm_Clock_Source_Alarm:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.VoiceMailInfo_ActiveVoiceMailPort:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.ErrorRow:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.InterfaceTable:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.ConferenceTable:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Conference:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.RTPQOS:
                        doneUpdate = false;
                        break;
                    case SSIDecoderEnum.Directory_DirectorySource:
                        doneUpdate = false;
                        break;
                    default:
                        doneUpdate = false;
                        break;
                }
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
            }
        }

        /// <summary>
        /// Tracks installed instances of two licence types (ONE_X_PORTAL and IP_DECT_CORDLESS) per
        /// switch address and queues an event when the count falls. The event fires for a first
        /// count of 0, for a drop to 0 from a nonzero count, or for any drop. Example: 3 is stored
        /// with no event, then 2 fires, 0 fires, and 0 again does not. One count is kept per
        /// address, not per type, so both types compare against the same stored value.
        /// </summary>
        private void CheckLicenceCountChange(DateTime SwitchCurrentTime, string ipAddress, uint transactionNumber, global::data.objects.LicenceInfo.InstalledLicence anInstalledLicence)
        {
            if (anInstalledLicence != null)
            {
                // The licence type is cast and checked for null before any comparison, so a
                // licence with no type is skipped.
                global::data.enums.LicenceTypeEnum type = (global::data.enums.LicenceTypeEnum)anInstalledLicence.getType();
                if (type != null)
                {
                    if ((type.equals(global::data.enums.LicenceTypeEnum.ONE_X_PORTAL)) || (type.equals(global::data.enums.LicenceTypeEnum.IP_DECT_CORDLESS)))
                    {
                        int count = 0;
                        // A null instances collection counts as zero installed instances.
                        if (anInstalledLicence.instances != null)
                        {
                            count = anInstalledLicence.instances.size();
                        }
                        bool performLicenceEvent = false;


                        if (count == 0)
                        {
                            // there is no entry in the dictionary we want the event to happen so set this to true
                            if (_supervisorLicenceInstances.ContainsKey(ipAddress))
                            {
                                int lastcount = _supervisorLicenceInstances[ipAddress];
                                if (lastcount!=0)
                                {
                                    performLicenceEvent = true;
                                }
                            }
                            else
                            {
                                performLicenceEvent = true;
                            }
                        }

                        // add in entries to the licence count dictionary or update
                        if (!_supervisorLicenceInstances.ContainsKey(ipAddress))
                        {
                            // The first count for an address is stored without comparison, so only
                            // the zero rule above can fire on a first sighting.
                            _supervisorLicenceInstances.Add(ipAddress, count);
                        }
                        else
                        {
                            int lastcount = _supervisorLicenceInstances[ipAddress];
                            if (count < lastcount)
                            {
                                performLicenceEvent = true;
                            }
                            // The stored count always becomes the latest count, whether it went
                            // up, went down or stayed the same.
                            _supervisorLicenceInstances[ipAddress] = count;
                        }

                        // if we have determined that a licence count event should be fired then set that.
                        if (performLicenceEvent)
                        {
                            TraceLogger.SSITrace(string.Format("PerformLicenceEvent - Supervisor Reset"));
                            // The event is queued with the switch identifier, the current time and
                            // the transaction number, and is not handled inline.
                            ASyncCallStateManagement a = new ASyncCallStateManagement(SwitchIdentifier, SwitchCurrentTime, transactionNumber);
                            EnqueueEventItem(a);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Scans every update for ID_NAME_CHANGE. If there are several, the last one's old value is
        /// used. Only USER and HUNTGROUP entries act on a rename, by removing the object stored
        /// under the old name. A null entry, another entry type or a list without the field does
        /// nothing.
        /// </summary>
        private void CheckDirectoryRename(global::data.DataObjectUpdates updates, global::data.objects.Directory.DirectoryEntry anEntry)
        {
            bool wasRenamed = false;
            String oldName = String.Empty;
            if (updates.Count() >= 1)
            {
                for (int i = 0; i < updates.Count(); i++)
                {
                    if (updates.getUpdate(i).field.Equals("ID_NAME_CHANGE"))
                    {
                        wasRenamed = true;
                        oldName = updates.getUpdate(i).oldValue;
                    }
                }
            }
            if (wasRenamed)
            {
                if (anEntry != null)
                {
                    if (anEntry.entryType.equals(global::data.enums.DirectoryEntryTypeEnum.USER))
                    {
                        ProcessUserRename(oldName);
                    }
                    else if (anEntry.entryType.equals(global::data.enums.DirectoryEntryTypeEnum.HUNTGROUP))
                    {
                        ProcessHuntgroupRename(oldName);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the hunt group by its old name. If nothing is found, nothing is removed. Users
        /// are removed from the group before the group itself, both with the directory name change
        /// context. Agent groups use the AgentRename removal type and other groups use
        /// ExtensionRename.
        /// </summary>
        private void ProcessHuntgroupRename(String oldName)
        {
            IHuntgroupNotification huntGroupObject = CurrentDeviceHandler.GetHuntGroupObject(SwitchIdentifier, oldName);
            if (huntGroupObject != null)
            {
                // agent hunt groups are removed by their agent identifier, the rest by their own identifier
                if (AgentHuntGroupStates.IsAgentHuntGroup(huntGroupObject.AGENT))
                {
                    CurrentDeviceHandler.RemoveUsersFromHuntGroup(huntGroupObject.SwitchIdentifier, huntGroupObject.GetAgentIdentifier(), RemoveHuntGroupContext.DirectoryNameChange);
                    CurrentDeviceHandler.RemoveHuntGroup(huntGroupObject.SwitchIdentifier, huntGroupObject.GetAgentIdentifier(), oldName, RemoveHuntGroupType.AgentRename, RemoveHuntGroupContext.DirectoryNameChange);
                }
                else
                {
                    CurrentDeviceHandler.RemoveUsersFromHuntGroup(huntGroupObject.SwitchIdentifier, huntGroupObject.GetIdentifier(), RemoveHuntGroupContext.DirectoryNameChange);
                    CurrentDeviceHandler.RemoveHuntGroup(huntGroupObject.SwitchIdentifier, huntGroupObject.GetIdentifier(), oldName, RemoveHuntGroupType.ExtensionRename, RemoveHuntGroupContext.DirectoryNameChange);
                }
            }
        }

        /// <summary>
        /// Looks up the user by the old name and does nothing if there is no match. RemoveUser gets
        /// false and a rename type chosen the same way as the identifier: AgentRename with the
        /// agent identifier, ExtensionRename with the plain identifier.
        /// </summary>
        private void ProcessUserRename(String oldName)
        {
            IUserNotification userObject = CurrentDeviceHandler.GetUserObject(SwitchIdentifier, oldName);
            if (userObject != null)
            {
                // the user leaves all hunt groups before the user itself is removed
                if (UserAgentStates.IsUserAgentState(userObject.AGENT))
                {
                    CurrentDeviceHandler.RemoveUserFromAllHuntGroups(userObject.SwitchIdentifier, userObject.GetAgentIdentifier(), RemoveHuntGroupContext.UserDirectoryNameChange);
                    CurrentDeviceHandler.RemoveUser(userObject.SwitchIdentifier, userObject.GetAgentIdentifier(), oldName, false, RemoveAgentType.AgentRename, RemoveAgentContext.DirectoryNameChange);
                }
                else
                {
                    CurrentDeviceHandler.RemoveUserFromAllHuntGroups(userObject.SwitchIdentifier, userObject.GetIdentifier(), RemoveHuntGroupContext.UserDirectoryNameChange);
                    CurrentDeviceHandler.RemoveUser(userObject.SwitchIdentifier, userObject.GetIdentifier(), oldName, false, RemoveAgentType.ExtensionRename, RemoveAgentContext.DirectoryNameChange);
                }
            }
        }
    }
}
