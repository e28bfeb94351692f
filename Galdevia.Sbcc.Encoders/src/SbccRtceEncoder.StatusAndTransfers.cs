/*
 * Turns tracked call records (a CallList with its list of CallEnd objects) into three views: a
 * verbose diagnostic line, a compact comma-separated line, and a SimpleCallData object. All three
 * resolve agent, hunt group, trunk and voicemail ids to names through CurrentDeviceHandler, and
 * each returns an empty string or null when the item is not a CallList. The transfer helpers link
 * a call to a related call on the same switch, found through _knownCalls, and copy
 * transfer-assistance ids between the two records. When an assisted transfer completes, they mark
 * ends as manually transferred or move the receiving end to another hunt group. The
 * IsTransferSetup and IsBeingTransferred flags on calls and ends stop that linking from being
 * applied twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;

using RTData = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder
    {
        /// <summary>
        /// Builds a single diagnostic line. It starts with "[referenceId] &lt;&lt;", adds lifecycle
        /// markers, direction, call id, optional SCN details and the call's numbers, then one
        /// comma-led segment for each end. Any item that is not a CallList yields string.Empty.
        /// Example: an inbound call 42 with CLI 0123 and no ends gives "[r1] &lt;&lt; Inc 42 CLI
        /// 0123".
        /// </summary>
        public string Status(string referenceId, object item)
        {
            if (item is CallList)
            {
                CallList cl = (CallList)item;
                StringBuilder sb = new StringBuilder("[" + referenceId + "] <<");

                // DateTime.MinValue is the "not set" value for both dates. A missing create date
                // is flagged, but the rest of the line is still built.
                if (cl.CreateDate.Equals(DateTime.MinValue))
                    sb.Append("(Error - no create date)");

                // Any destroy date that has been set marks the whole call as finished, whatever
                // state its ends are in.
                if (!cl.DestroyDate.Equals(DateTime.MinValue))
                    sb.Append("(Complete)");

                // Category 2, 1 and 3 map to Inc, Out and Int. Any other value adds no direction
                // text, so the call id follows "<<" directly.
                switch (cl.CategoryID)
                {
                    case 2:
                        sb.Append(" Inc ");
                        break;
                    case 1:
                        sb.Append(" Out ");
                        break;
                    case 3:
                        sb.Append(" Int ");
                        break;
                }
                sb.Append(cl.CallID);
                // SCN details are added only for SCN calls: first the switch and peer pairs, then
                // the full SCN flag set in a second bracketed group.
                if (cl.SCNInformation.IsSCNCall)
                {
                    sb.AppendFormat(" SCN[Init {0}:{1}, Recv {2}:{3}, Peer {4}] ",
                        cl.SCNInformation.InitiatingSCNSwitchIdentifier,
                        cl.SCNInformation.InitiatingSCNPeer,
                        cl.SCNInformation.ReceivingSCNSwitchIdentifier,
                        cl.SCNInformation.ReceivingSCNPeer,
                        cl.SCNInformation.PeerEndpointId);
                    sb.AppendFormat(
                        "[SCN INFO: IsSCNCall={0}, SCNCall[Id={1}, OrigId={2}, Relinquished={3}, To={4}, Waiting={5}, EndProvided={6}] ",
                        cl.SCNInformation.IsSCNCall,
                        cl.SCNInformation.SCNCallID,
                        cl.SCNInformation.SCNOriginalCallId,
                        cl.SCNInformation.SCNCallRelinquished,
                        cl.SCNInformation.SCNCallRelinquishedTo,
                        cl.SCNInformation.SCNWaiting,
                        cl.SCNInformation.SCNInitiatingEndProvided);
                }


                if (!string.IsNullOrEmpty(cl.CallerName))
                    sb.Append(" " + cl.CallerName);

                if (!string.IsNullOrEmpty(cl.CLI))
                    sb.Append(" CLI " + cl.CLI);

                if (!string.IsNullOrEmpty(cl.DDI))
                    sb.Append(" DDI " + cl.DDI);

                if (!string.IsNullOrEmpty(cl.NumberDialled))
                    sb.Append(" Dialled " + cl.NumberDialled);

                // Both 0 and -1 count as "no hunt group" here. Every id check below keeps the same
                // rule before it does a lookup.
                if (cl.RoutingAssitanceHGID != 0 && cl.RoutingAssitanceHGID != -1)
                {
                    sb.Append(" RoutingAssitanceHGID " + cl.RoutingAssitanceHGID);
                }

                if (cl.TransferAssistanceToHuntGroupId != 0 && cl.TransferAssistanceToHuntGroupId != -1)
                {
                    sb.Append(" TransferAssistanceToHuntGroupId " + cl.TransferAssistanceToHuntGroupId);
                }

                // A null EndList leaves out the whole end section, so the line stops after the
                // call-level fields.
                if (cl.EndList != null)
                {
                    // i is a 1-based position used only in the labels. For example, the second end
                    // reads " R[2]" when its IEndFlag is false and " I[2]" when it is true.
                    int i = 0;
                    foreach (CallEnd ice in cl.EndList)
                    {
                        i++;
                        sb.Append(", ");

                        // The create and destroy markers are worked out per end, so one end can
                        // read "(Destroyed)" while the call itself is still live.
                        if (ice.CreateDate == DateTime.MinValue)
                            sb.Append(" (Error - no create date) ");

                        if (ice.DestroyDate != DateTime.MinValue)
                            sb.Append(" (Destroyed) ");

                        if (ice.IEndFlag)
                            sb.Append(" I[" + i + "]");
                        else
                            sb.Append(" R[" + i + "]");

                        // "(New) : " and " : " separate the end label from the flags that follow.
                        if (ice.IsNew)
                            sb.Append("(New) : ");
                        else
                            sb.Append(" : ");

                        if (!string.IsNullOrEmpty(ice.AccountCode))
                            sb.Append(" " + ice.AccountCode);

                        // FirstAnswered only refines the ANS tag. It is not read unless IsAnswered
                        // is set.
                        if (ice.IsAnswered)
                        {
                            if (ice.FirstAnswered)
                                sb.Append(" ANS(First)");
                            else
                                sb.Append(" ANS");
                        }

                        if (ice.IsLost)
                            sb.Append(" LOST");

                        if (ice.IsRefused)
                            sb.Append(" REF");

                        // Queued ends take one of four tags, chosen by FirstQueued and
                        // QueueDestinationChanged. For example, first queued with a changed
                        // destination gives " QUE(First + New Destination)". QueueCleared is
                        // checked on its own below, so one end can show both a QUE tag and
                        // QUE(Cleared).
                        if (ice.Queued)
                        {
                            if (ice.FirstQueued)
                            {
                                if (ice.QueueDestinationChanged)
                                    sb.Append(" QUE(First + New Destination)");
                                else
                                    sb.Append(" QUE(First !)");
                            }
                            else
                            {
                                if (ice.QueueDestinationChanged)
                                    sb.Append(" QUE(New Destination)");
                                else
                                    sb.Append(" QUE");
                            }
                        }


                        if (ice.QueueCleared)
                            sb.Append(" QUE(Cleared)");

                        // Only the first transfer names the agent and hunt group the call was
                        // transferred from, using the TransferFrom ids set by
                        // UpdateTransferInformation or UpdateCallTransferInformation. Later
                        // transfers show just " Transfer".
                        if (ice.IsManualTransfer)
                        {
                            if (ice.FirstTransfer)
                            {
                                sb.Append(" Transfer(First)");
                                if (ice.TransferFromAgentId != -1 && ice.TransferFromAgentId != 0)
                                {
                                    // The agent id is passed as a string key. When the lookup
                                    // yields null, the name is left out and nothing marks the gap.
                                    IUserNotification user = CurrentDeviceHandler.GetUserObjectByIdentifier(ice.TransferFromAgentId.ToString());
                                    if (user != null)
                                    {
                                        sb.Append(" (Transfer User)" + user.Name);
                                    }
                                }

                                if (ice.TransferFromHuntGroupId != -1 && ice.TransferFromHuntGroupId != 0)
                                {
                                    IHuntgroupNotification huntGroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(ice.TransferFromHuntGroupId.ToString());
                                    if (huntGroup != null)
                                    {
                                        sb.Append(" (Transfer HG)" + huntGroup.Name);
                                    }
                                }
                            }
                            else
                                sb.Append(" Transfer");
                        }


                        if (ice.IsOverflowed)
                        {
                            if (ice.FirstOverflowed)
                                sb.Append(" OVF(First)");
                            else
                                sb.Append(" OVF");
                            // The overflow hunt group is looked up without the 0/-1 filter used
                            // elsewhere. If the lookup yields null, only the OVF tag appears.
                            IHuntgroupNotification overflowGroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(ice.OverflowedFromHGID.ToString());
                            if (overflowGroup != null)
                            {
                                sb.Append(" (" + overflowGroup.Name + ")");
                            }
                        }

                        if (string.IsNullOrEmpty(ice.AccountCode))
                            sb.Append(" " + ice.AccountCode);

                        // The agent, current hunt group, original hunt group, trunk and voicemail
                        // names are added in that fixed order, each only for a nonzero id other
                        // than -1 whose lookup returns an object.
                        if (ice.AgentID != -1 && ice.AgentID != 0)
                        {
                            IUserNotification user = CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());
                                if (user != null)
                                {
                                    sb.Append(" (User)" + user.Name);
                                }
                        }


                        if (ice.HGID != -1 && ice.HGID != 0)
                        {
                            IHuntgroupNotification huntGroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(ice.HGID.ToString());
                            if (huntGroup != null)
                            {
                                sb.Append(" (HG)" + huntGroup.Name);
                            }
                        }


                        if (ice.OriginalHGID != -1 && ice.OriginalHGID != 0)
                        {
                            IHuntgroupNotification huntGroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(ice.OriginalHGID.ToString());
                            if (huntGroup != null)
                            {
                                sb.Append(" (HG Original)" + huntGroup.Name);
                            }
                        }

                        if (ice.TrunkChannelID != -1 && ice.TrunkChannelID != 0)
                        {
                            ITrunkNotification trunk = CurrentDeviceHandler.GetTrunkObjectByIdentifier(ice.TrunkChannelID.ToString());
                            if (trunk != null)
                            {
                                sb.Append(" (Trunk)" + trunk.Name);
                            }
                        }

                        if (ice.VMChannelID != -1 && ice.VMChannelID != 0)
                        {
                            IVoicemailNotification voicemail = CurrentDeviceHandler.GetVoicemailObjectByIdentifier(ice.VMChannelID.ToString());
                            if (voicemail != null)
                            {
                                sb.Append(" (VM)" + voicemail.Name);
                            }
                        }

                        CallStates.StateToName(ice.StateID);
                        // Each end segment closes with its state name and the raw StateID in
                        // braces, so the numeric state can be seen even when the name is generic.
                        sb.Append(" " + CallStates.StateToName(ice.StateID) + "{" + ice.StateID + "}");
                    }
                }

                return sb.ToString();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns a Simple call object for this Callrecord.
        /// </summary>
        public SimpleCallData StatusLiteEx(object item)
        {
            // Fills a SimpleCallData from the call-level fields and the first two ends only. The
            // first end fills the Initiator fields and the second end fills the Receiver fields.
            // Any item that is not a CallList returns null.
            if (item is CallList)
            {
                CallList cl = (CallList)item;

                SimpleCallData scd = new SimpleCallData();

                scd.CallId = cl.CallID;
                scd.NewCallId = cl.NewCallId;
                scd.CreateDate = cl.CreateDate;
                scd.DestroyDate = cl.DestroyDate;

                // An unknown category leaves Direction at its default value.
                switch (cl.CategoryID)
                {
                    case 2:
                        scd.Direction = CallDirection.Inbound;
                        break;
                    case 1:
                        scd.Direction = CallDirection.Outbound;
                        break;
                    case 3:
                        scd.Direction = CallDirection.Internal;
                        break;
                }

                // Empty or null numbers are skipped, so the matching SimpleCallData properties
                // keep their defaults rather than being set to an empty string.
                if (!string.IsNullOrEmpty(cl.CLI))
                {
                    scd.CLI = cl.CLI;
                }

                if (!string.IsNullOrEmpty(cl.DDI))
                {
                    scd.DDI = cl.DDI;
                }

                if (!string.IsNullOrEmpty(cl.NumberDialled))
                {
                    scd.NDBO = cl.NumberDialled;
                }


                if (cl.EndList != null)
                {
                    int i = 0;
                    foreach (CallEnd ice in cl.EndList)
                    {
                        i++;

                        // Ends after the second are ignored. Answered and Lost are only ever set
                        // to true, so either of the first two ends can switch them on.
                        if (i == 1 || i == 2)
                        {
                            if (ice.IsAnswered)
                            {
                                scd.Answered = true;
                            }

                            if (ice.IsLost)
                            {
                                scd.Lost = true;
                            }


                            // The party is chosen by priority: agent first, then trunk, then
                            // voicemail. The first kind with a usable id wins even if its lookup
                            // yields null, in which case neither the name nor the type is set for
                            // that side.
                            if (ice.AgentID != -1 && ice.AgentID != 0)
                            {
                                IUserNotification user = CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());
                                if (user != null)
                                {
                                    if (i == 1)
                                    {
                                        scd.Initiator = user.Name;
                                        scd.InitiatorType = NotificationType.User;
                                    }
                                    else
                                    {
                                        scd.Receiver = user.Name;
                                        scd.ReceiverType = NotificationType.User;
                                    }
                                }
                            }
                            else if (ice.TrunkChannelID != -1 && ice.TrunkChannelID != 0)
                            {
                                ITrunkNotification trunk = CurrentDeviceHandler.GetTrunkObjectByIdentifier(ice.TrunkChannelID.ToString());
                                if (trunk != null)
                                {
                                    if (i == 1)
                                    {
                                        scd.Initiator = trunk.Name;
                                        scd.InitiatorType = NotificationType.Trunk;
                                    }
                                    else
                                    {
                                        scd.Receiver = trunk.Name;
                                        scd.ReceiverType = NotificationType.Trunk;
                                    }
                                }
                            }
                            else if (ice.VMChannelID != -1 && ice.VMChannelID != 0)
                            {
                                IVoicemailNotification voicemail = CurrentDeviceHandler.GetVoicemailObjectByIdentifier(ice.VMChannelID.ToString());
                                if (voicemail != null)
                                {
                                    if (i == 1)
                                    {
                                        scd.Initiator = voicemail.Name;
                                        scd.InitiatorType = NotificationType.Voicemail;
                                    }
                                    else
                                    {
                                        scd.Receiver = voicemail.Name;
                                        scd.ReceiverType = NotificationType.Voicemail;
                                    }
                                }
                            }

                            // HuntGroup is shared by both sides, so a hunt group on the second end
                            // replaces the one taken from the first.
                            if (ice.HGID != -1 && ice.HGID != 0)
                            {
                                IHuntgroupNotification huntGroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(ice.HGID.ToString());
                                if (huntGroup != null)
                                {
                                    scd.HuntGroup = huntGroup.Name;
                                }
                            }

                            // The state comes from CallStates.StateToCallState, unlike the text
                            // views, which use StateToName.
                            if (i == 1)
                            {
                                scd.InitiatorState = CallStates.StateToCallState(ice.StateID);
                            }
                            else
                            {
                                scd.ReceiverState = CallStates.StateToCallState(ice.StateID);
                            }

                            TimeSpan dur = TimeSpan.MinValue;
                            // A live end measures its time in the current state up to now. A
                            // destroyed end measures up to its DestroyDate. Both start at
                            // StateCreateDate.
                            if (ice.DestroyDate.Equals(DateTime.MinValue))
                            {
                                dur = DateTime.Now.Subtract(ice.StateCreateDate);
                            }
                            else
                            {
                                dur = ice.DestroyDate.Subtract(ice.StateCreateDate);
                            }
                            // The rebuilt TimeSpan drops milliseconds and ticks. For example, 1
                            // minute 5.7 seconds becomes 00:01:05.
                            TimeSpan durMs = new TimeSpan(dur.Days, dur.Hours, dur.Minutes, dur.Seconds, 0);
                            if (i == 1)
                            {
                                scd.InitiatorStateCreateDate = ice.StateCreateDate;
                                scd.InitiatorDuration = durMs;
                            }
                            else
                            {
                                scd.ReceiverStateCreateDate = ice.StateCreateDate;
                                scd.ReceiverDuration = durMs;
                            }
                        }
                    }
                }

                return scd;
            }
            return null;
        }



        /// <summary>
        /// Builds a compact comma-separated line: call id, direction, CLI, DDI, number dialled,
        /// then four fields for each of the first two ends. Any item that is not a CallList yields
        /// string.Empty. Example: outbound call 42 with CLI 100, no DDI and 200 dialled starts
        /// "42,Out,100,,200".
        /// </summary>
        public string StatusLite(object item)
        {
            if (item is CallList)
            {
                CallList cl = (CallList)item;

                StringBuilder sb = new StringBuilder();

                sb.Append(cl.CallID);

                switch (cl.CategoryID)
                {
                    case 2:
                        sb.Append(",Inc");
                        break;
                    case 1:
                        sb.Append(",Out");
                        break;
                    case 3:
                        sb.Append(",Int");
                        break;
                }

                // An empty number still appends a bare comma, so the following fields keep their
                // places.
                if (!string.IsNullOrEmpty(cl.CLI))
                {
                    sb.Append("," + cl.CLI);
                }
                else
                {
                    sb.Append(",");
                }
                if (!string.IsNullOrEmpty(cl.DDI))
                {
                    sb.Append("," + cl.DDI);
                }
                else
                {
                    sb.Append(",");
                }
                if (!string.IsNullOrEmpty(cl.NumberDialled))
                {
                    sb.Append("," + cl.NumberDialled);
                }
                else
                {
                    sb.Append(",");
                }

                if (cl.EndList != null)
                {
                    int i = 0;
                    foreach (CallEnd ice in cl.EndList)
                    {
                        i++;


                        // Each of the first two ends adds party name, hunt group name, state name
                        // and duration. A call with one end therefore has four fewer fields, and
                        // ends after the second add nothing.
                        if (i == 1 || i == 2)
                        {
                            // The party field uses the same agent, trunk, voicemail priority as
                            // StatusLiteEx. A failed lookup, or no usable id at all, still writes
                            // an empty field.
                            if (ice.AgentID != -1 && ice.AgentID != 0)
                            {
                                IUserNotification user = CurrentDeviceHandler.GetUserObjectByIdentifier(ice.AgentID.ToString());
                                if (user != null)
                                {
                                    sb.Append("," + user.Name);
                                }
                                else
                                {
                                    sb.Append(",");
                                }
                            }
                            else if (ice.TrunkChannelID != -1 && ice.TrunkChannelID != 0)
                            {
                                ITrunkNotification trunk = CurrentDeviceHandler.GetTrunkObjectByIdentifier(ice.TrunkChannelID.ToString());
                                if (trunk != null)
                                {
                                    sb.Append("," + trunk.Name);
                                }
                                else
                                {
                                    sb.Append(",");
                                }
                            }
                            else if (ice.VMChannelID != -1 && ice.VMChannelID != 0)
                            {
                                IVoicemailNotification voicemail = CurrentDeviceHandler.GetVoicemailObjectByIdentifier(ice.VMChannelID.ToString());
                                if (voicemail != null)
                                {
                                    sb.Append("," + voicemail.Name);
                                }
                                else
                                {
                                    sb.Append(",");
                                }
                            }
                            else
                            {
                                sb.Append(",");
                            }

                            // The hunt group field is always written, and left empty when there is
                            // no usable id or no match.
                            if (ice.HGID != -1 && ice.HGID != 0)
                            {
                                IHuntgroupNotification huntGroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(ice.HGID.ToString());
                                if (huntGroup != null)
                                {
                                    sb.Append("," + huntGroup.Name);
                                }
                                else
                                {
                                    sb.Append(",");
                                }
                            }
                            else
                            {
                                sb.Append(",");
                            }

                            sb.Append("," + CallStates.StateToName(ice.StateID));

                            // The duration rule matches StatusLiteEx: up to now for live ends, up
                            // to DestroyDate for destroyed ones, with sub-second parts removed.
                            TimeSpan dur = TimeSpan.MinValue;
                            if (ice.DestroyDate.Equals(DateTime.MinValue))
                            {
                                dur = DateTime.Now.Subtract(ice.StateCreateDate);
                            }
                            else
                            {
                                dur = ice.DestroyDate.Subtract(ice.StateCreateDate);
                            }
                            TimeSpan durMs = new TimeSpan(dur.Days, dur.Hours, dur.Minutes, dur.Seconds, 0);
                            // The default TimeSpan text is hh:mm:ss, with a "d." day prefix beyond
                            // 24 hours. For example, 1 day 2 hours gives "1.02:00:00".
                            sb.Append("," + durMs.ToString());
                        }
                    }
                }
                return sb.ToString();
            }
            else
                return string.Empty;
        }


        /// <summary>
        /// Finds the call this one is related to and hands it to UpdateCallTransferInformation. The
        /// notification's RelatedCallId is tried first, then cl.RelatedCallID. The lookup tries the
        /// direct key in _knownCalls for the switch, then scans every key for a matching NewCallId.
        /// The end's TransferCount is copied from the routing data whether or not a related call is
        /// found.
        /// </summary>
        private void UpdateInitiatingEndTransferInformation(ICallNotification callSource, int switchId, CSTARoutingIdentifier callRouting, CallList cl, CallEnd ice)
        {
            int linkedCallId = -1;
            string linkedCallIdStr = string.Empty;

            // Both CallNumbers and its RelatedCallId are checked for null before the string is
            // read.
            if (callSource.CallNumbers != null && callSource.CallNumbers.RelatedCallId != null)
            {
                if (!string.IsNullOrEmpty(callSource.CallNumbers.RelatedCallId))
                {
                    // linkedCallIdStr is set only when the notification id parses as an int. On
                    // failure TryParse leaves linkedCallId at 0 and the fallback below applies.
                    if (int.TryParse(callSource.CallNumbers.RelatedCallId, out linkedCallId))
                    {
                        linkedCallIdStr = callSource.CallNumbers.RelatedCallId;
                    }
                }
            }

            if (string.IsNullOrEmpty(linkedCallIdStr))
            {
                // Fallback to the call's own stored related id. If that is 0 as well,
                // linkedCallIdStr stays empty and no linking is tried.
                if (cl.RelatedCallID != 0)
                {
                    linkedCallIdStr = cl.RelatedCallID.ToString();
                    linkedCallId = cl.RelatedCallID;
                }
            }

            if (!string.IsNullOrEmpty(linkedCallIdStr))
            {
                // Linking goes ahead only when cl.RelatedCallID itself is neither -1 nor 0 and is
                // not the call's own id. The value taken from the notification is not tested here.
                if ((cl.RelatedCallID != -1 && cl.RelatedCallID != 0) && cl.RelatedCallID != cl.CallID)
                {

                    bool foundClForTransfer = false;

                    Dictionary<string, List<CallList>> switchKnownCalls = null;

                    // _knownCalls maps a switch id to a map of call-id strings, and each of those
                    // to a list of CallList records. The last record in each list is treated as
                    // the current one.
                    if (_knownCalls.TryGetValue(switchId, out switchKnownCalls))
                    {
                        List<CallList> foundLists = null;

                        if (switchKnownCalls.TryGetValue(linkedCallIdStr, out foundLists))
                        {
                            if (foundLists.Count > 0)
                            {
                                // Only the newest record stored under the related id is
                                // considered.
                                CallList foundList = (CallList)foundLists[foundLists.Count - 1];

                                // The direct match is used only while that record has not been
                                // destroyed. Otherwise the scan below runs.
                                if (foundList.DestroyDate.Equals(DateTime.MinValue))
                                {
                                    // Call not destroyed yet.
                                    // use it immediately...

                                    UpdateCallTransferInformation(switchId, cl, foundList);

                                    foundClForTransfer = true;
                                }
                            }
                        }

                        if (!foundClForTransfer)
                        {
                            // The scan checks the newest record under every key against NewCallId,
                            // so it can find a related call that is now stored under a different
                            // id. It does not stop at the first match: every matching record is
                            // passed on, and destroyed records are not excluded here.
                            foreach (KeyValuePair<string, List<CallList>> kvl in switchKnownCalls)
                            {
                                int last = kvl.Value.Count;
                                if (last > 0)
                                {
                                    CallList foundList = kvl.Value[last - 1];
                                    if (foundList != null)
                                    {
                                        if (foundList.NewCallId == linkedCallId)
                                        {
                                            // ok we found the transfer...

                                            UpdateCallTransferInformation(switchId, cl, foundList);

                                            foundClForTransfer = true;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // Runs on every path, including when no related call exists.
            ice.TransferCount = callRouting.TransferCount;
        }

        /// <summary>
        /// Links the new call cl to an existing call foundList that carries transfer assistance. It
        /// cross-links their CallListUID values, copies the assistance agent and hunt group to cl
        /// and its ends, and records cl's dialled number and second-end destination on foundList.
        /// Nothing happens when foundList is null, already set up for transfer, or has both
        /// assistance ids at -1.
        /// </summary>
        private void UpdateCallTransferInformation(int switchId, CallList cl, CallList foundList)
        {
            if (foundList != null)
            {

                if (foundList.IsTransferSetup)
                {
                    // this call has already been setup for transfer...

                    // do nothing...

                    return;
                }

                // -1 means "no assistance" for both ids. Either one being set is enough to
                // proceed.
                if (foundList.TransferAssistanceAgentId != -1 || foundList.TransferAssistanceHuntGroupId != -1)
                {
                    if (!cl.IsTransferSetup)
                    {
                        // A call already flagged as being transferred is treated as the original
                        // side of another link, so it is not set up again here.
                        if (!cl.IsBeingTransferred)
                        {
                            // The two calls are linked both ways: cl points to foundList through
                            // TransferredCallGuid, and foundList points back through
                            // RelatedCallGuid with IsBeingTransferred set.
                            cl.IsTransferSetup = true;
                            cl.TransferredCallGuid = foundList.CallListUID;
                            cl.TransferAssistanceAgentId = foundList.TransferAssistanceAgentId;
                            cl.TransferAssistanceHuntGroupId = foundList.TransferAssistanceHuntGroupId;

                            foundList.IsBeingTransferred = true;
                            foundList.RelatedCallGuid = cl.CallListUID;


                            // Each end is set up once, guarded by its own IsTransferSetup.
                            // Receiving ends (IEndFlag false) get the assistance ids as their
                            // transfer source. The initiating end instead has its agent recorded
                            // through MarkDialled with MakingDivert call information.
                            if (cl.EndList.Count > 0)
                            {
                                foreach (CallEnd ice in cl.EndList)
                                {
                                    if (!ice.IsTransferSetup)
                                    {
                                        ice.IsTransferSetup = true;

                                        if (!ice.IEndFlag)
                                        {
                                            ice.TransferFromAgentId = foundList.TransferAssistanceAgentId;
                                            ice.TransferFromHuntGroupId = foundList.TransferAssistanceHuntGroupId;
                                        }
                                        else
                                        {
                                            // this will now be a transfer back to originator
                                            CurrentUserCallInformationHandler.MarkDialled
                                                (ice.AgentID,
                                                BaseCallInformation.GetCallInformation(ice, CallInformationActionState.MakingDivert));
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // setup elsewhere
                        }
                    }
                    else
                    {

                        // When cl was already set up, only ends added since then are marked. They
                        // get the transfer-source ids, and no MarkDialled call is made for an
                        // initiating end.
                        if (cl.EndList.Count > 0)
                        {
                            foreach (CallEnd ice in cl.EndList)
                            {
                                if (!ice.IsTransferSetup)
                                {
                                    ice.IsTransferSetup = true;

                                    if (!ice.IEndFlag)
                                    {
                                        ice.TransferFromAgentId = foundList.TransferAssistanceAgentId;
                                        ice.TransferFromHuntGroupId = foundList.TransferAssistanceHuntGroupId;
                                    }
                                }
                            }
                        }
                    }


                    // Overwritten each time this point is reached, so foundList keeps the dialled
                    // number of the most recent linked call.
                    foundList.TransferAssistanceNumberDialled = cl.NumberDialled;

                    // The second end (index 1) is taken as the transfer destination. At least two
                    // ends are needed before any destination is recorded.
                    if (cl.EndList.Count > 1)
                    {
                        if (cl.EndList[1].HGID != -1 && cl.EndList[1].HGID != 0)
                        {
                            // The destination is recorded only while it is still -1, so the first
                            // destination seen stays. The Previous field gets the same value at
                            // that moment.
                            if (foundList.TransferAssistanceToHuntGroupId == -1)
                            {
                                foundList.TransferAssistanceToHuntGroupId = cl.EndList[1].HGID;
                                foundList.PreviousTransferAssistanceToHuntGroupId = cl.EndList[1].HGID;
                            }
                        }
                        if (cl.EndList[1].AgentID != -1 && cl.EndList[1].AgentID != 0)
                        {
                            if (foundList.TransferAssistanceToAgentId == -1)
                            {
                                foundList.TransferAssistanceToAgentId = cl.EndList[1].AgentID;
                                foundList.PreviousTransferAssistanceToAgentId = cl.EndList[1].AgentID;
                            }
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Applies transfer bookkeeping when changingEnd changes state or is answering. Returns
        /// true when the transfer is treated as done for this change, and false when the assistance
        /// agent's leg is not yet connected. changedReason is passed through to the return
        /// handlers, which may replace it.
        /// </summary>
        private bool UpdateTransferSettings
            (DateTime eventTime,
            int switchId,
            CallList changingCall,
            CallEnd changingEnd,
            CallEnd otherEnd,
            bool answering,
            ref ReasonForChange changedReason)
        {
            // The special path is taken only when the changing end belongs to the call's
            // transfer-assistance agent. For any other agent, the end is simply marked as manually
            // transferred from the assistance agent or hunt group.
            if (changingEnd.AgentID == changingCall.TransferAssistanceAgentId)
            {
                // The changing end is taken as the receiving end by default. The roles swap when
                // it carries the initiating flag.
                CallEnd iend = otherEnd;
                CallEnd rend = changingEnd;

                if (changingEnd.IEndFlag)
                {
                    iend = changingEnd;
                    rend = otherEnd;
                }


                // && binds before ||, so this reads as (both ends Connected) or answering.
                // Answering alone is enough.
                if (changingEnd.StateID == (int)CallState.Connected && otherEnd.StateID == (int)CallState.Connected || answering)
                {
                    bool updated = false;


                    // A hunt group id of 0 selects the non-hunt-group return handling. -1 means
                    // there is no assistance hunt group, so neither handler runs and updated stays
                    // false.
                    if (changingCall.TransferAssistanceHuntGroupId == 0)
                    {
                        // transfer return to non hunt group....
                        updated = UpdateTransferReturnToNonHuntGroup
                            (eventTime, switchId, changingCall, iend, rend, ref changedReason);
                    }
                    else if (changingCall.TransferAssistanceHuntGroupId != -1)
                    {
                        // transfer return to hunt group...
                        updated = UpdateTransferReturnToHuntGroup
                            (eventTime, switchId, changingCall, iend, rend, ref changedReason);
                    }

                    // When the handler reported no reason change, or no handler ran, the changing
                    // end is marked as a manual transfer. UpdateTransferReturnToHuntGroup reports
                    // true only on its TransferReturn path.
                    if (!updated)
                    {
                        UpdateTransferInformation(changingCall, changingEnd);
                    }

                    return true;
                }
                else
                {
                    // Before both ends connect, the return handlers still run so the hunt group
                    // and reason are recorded early, but false is returned and the end is not
                    // marked as transferred.
                    if (changingCall.TransferAssistanceHuntGroupId == 0)
                    {
                        // transfer return to non hunt group....
                        UpdateTransferReturnToNonHuntGroup
                            (eventTime, switchId, changingCall, iend, rend, ref changedReason);
                    }
                    else if (changingCall.TransferAssistanceHuntGroupId != -1)
                    {
                        // transfer return to hunt group...
                        UpdateTransferReturnToHuntGroup
                            (eventTime, switchId, changingCall, iend, rend, ref changedReason);
                    }
                    //else do nothing nothing to update...

                    return false;
                }



            }
            else
            {
                UpdateTransferInformation(changingCall, changingEnd);
                return true;
            }
        }

        /// <summary>
        /// Marks the end as the first manual transfer and copies the call's assistance agent and
        /// hunt group as its source, which Status then shows as " Transfer(First)" with names.
        /// FirstTransferSetThisTime is set on the call as well.
        /// </summary>
        private void UpdateTransferInformation(CallList changingCall, CallEnd changingEnd)
        {
            changingEnd.FirstTransfer = true;
            changingEnd.IsManualTransfer = true;
            changingEnd.TransferFromAgentId = changingCall.TransferAssistanceAgentId;
            changingEnd.TransferFromHuntGroupId = changingCall.TransferAssistanceHuntGroupId;
            changingCall.FirstTransferSetThisTime = true;
        }

        /// <summary>
        /// Moves the receiving end to the call's assistance hunt group when it is in a different
        /// one, recording a reroute reason through UpdateEndChangeSimple. Returns true only when
        /// the call is a TransferReturn and a reason was recorded.
        /// </summary>
        private bool UpdateTransferReturnToHuntGroup
            (DateTime eventTime,
            int switchId,
            CallList changingCall,
            CallEnd iend,
            CallEnd rend,
            ref ReasonForChange changedReason)
        {
            bool updatedReason = false;

            // When rend is already in the assistance hunt group, nothing changes and false is
            // returned.
            if (rend.HGID != changingCall.TransferAssistanceHuntGroupId)
            {
                // The old hunt group id is captured before the assignment below replaces it.
                // Example: rend.HGID 12 with assistance hunt group 5 gives nrendHGID 12 and
                // iendHGID 5, and rend ends in hunt group 5.
                int nrendHGID = rend.HGID;
                int iendHGID = changingCall.TransferAssistanceHuntGroupId;

                // With exactly three ends no reason is recorded, but the receiving end is still
                // moved to the assistance hunt group below.
                if (changingCall.EndList.Count == 3)
                {
                    // this is bad...
                    // this means 2 events are arriving after
                    // each other for a transfer.
                }
                else
                {
                    // TransferReturn selects E_ComingFreeReroute. Other calls get
                    // E_ReturnQueuedCalls. Both pass the receiving agent, the new and old hunt
                    // group ids, and the same trailing flags.
                    if (changingCall.TransferReturn)
                    {
                        UpdateEndChangeSimple
                            (eventTime, switchId, changingCall, iend, rend,
                            rend.AgentID, iendHGID,
                            Galdevia.Sbcc.Notification.TransferReturnReason.E_ComingFreeReroute,
                            nrendHGID,
                            false, ref changedReason, true);

                        updatedReason = true;
                    }
                    else
                    {
                        UpdateEndChangeSimple
                            (eventTime, switchId, changingCall, iend, rend,
                            rend.AgentID, iendHGID,
                            Galdevia.Sbcc.Notification.TransferReturnReason.E_ReturnQueuedCalls,
                            nrendHGID,
                            false, ref changedReason, true);

                        // On the queued-return path, the hunt group the end came from is kept on
                        // the end. In the example above, TransferReturnHGID becomes 12.
                        rend.TransferReturnHGID = nrendHGID;
                    }

                }

                // SetIsHuntGroup runs after the assignment, so it sees the new hunt group id.
                rend.HGID = iendHGID;
                SetIsHuntGroup(rend);
            }

            return updatedReason;
        }



    }
}
