/*
 * Keeps a registry of known calls under knownCallsLock, keyed first by switch id and then by call
 * id, where each entry is a list of CallList snapshots. Add and Update register a call the first
 * time it is seen and pass it to CurrentDataPump, while Differs and ValidateEvent sort an incoming
 * item into a ValidationEnumeration result. SCN calls are held back from the data pump until they
 * have a second end that is not new and the call has not been relinquished. The remaining helpers
 * rework call ends when a call is transferred back, routed to voicemail or has its voicemail call
 * flow data changed. They also record and read transfer-pending state and build agent activity
 * messages.
 */
namespace Galdevia.Sbcc.Encoders
{
    public partial class SbccRtceEncoder
    {
        /// <summary>
        /// Returns true when the call was already flagged TransferReturn, so a second return is
        /// reported with the Loop reason instead of TransferReturn. When the end list holds exactly
        /// three ends no end change is made here. In every case the call is still passed to
        /// ClearHuntGroupCall and the queued flag is reset.
        /// </summary>
        private bool UpdateTransferReturnToNonHuntGroup(System.DateTime eventTime, int switchId, Rtce.Objects.CallList changingCall, Rtce.Objects.CallEnd iend, Rtce.Objects.CallEnd rend, ref State.ReasonForChange changedReason)
        {
            System.Boolean isLoop = false;
            // The hunt group id is read from rend before ClearHuntGroupCall runs on it further
            // down.
            System.Int32 huntgroupId = rend.HGID;
            if (changingCall.EndList.Count == 3)
            {
                // code for two party's already done.
            }
            else
            {
                if (changingCall.TransferReturn)
                {
                    this.UpdateEndChangeSimple(eventTime, switchId, changingCall, iend, rend, rend.AgentID, 0, Notification.TransferReturnReason.Loop, huntgroupId, false, ref changedReason, true);
                    isLoop = true;
                }
                else
                {
                    // A first return records rend's hunt group in TransferReturnHGID. The loop
                    // branch above leaves that field as it was.
                    this.UpdateEndChangeSimple(eventTime, switchId, changingCall, iend, rend, rend.AgentID, 0, Notification.TransferReturnReason.TransferReturn, huntgroupId, false, ref changedReason, true);
                    rend.TransferReturnHGID = huntgroupId;
                }
            }
            ClearHuntGroupCall(rend);

            // The end is no longer waiting in a queue once it has returned, so the flag is dropped
            // whatever branch ran above.
            if (rend.Queued)
            {
                rend.Queued = false;
            }

            return isLoop;
        }

        /// <summary>
        /// Only sets flags and never clears them, so a flag set by an earlier event survives a
        /// later routing that lacks it. A non-empty ManualTransfer string or Transfer == true both
        /// set IsManualTransfer. A null callRouting leaves rce unchanged.
        /// </summary>
        private static void UpdateTransferFlags(Rtce.Objects.CallList cl, CSTA.CSTARoutingIdentifier callRouting, Rtce.Objects.CallEnd rce)
        {
            if (callRouting != null)
            {
                if (!string.IsNullOrEmpty(callRouting.ManualTransfer))
                {
                    rce.IsManualTransfer = true;
                }

                if (!string.IsNullOrEmpty(callRouting.AutomaticTransfer))
                {
                    rce.IsAutoTransfer = true;
                }

                if (callRouting.Transfer == true)
                {
                    rce.IsManualTransfer = true;
                }

                if (callRouting.Forward == true)
                {
                    rce.IsManualForward = true;
                }
            }
        }

        /// <summary>
        /// The index is reset to -1, the same value RetrieveTransferIndex returns when there is no
        /// source or routing.
        /// </summary>
        private static void ClearTransferPending(Rtce.Objects.CallList changingCall)
        {
            changingCall.TransferPending = false;
            changingCall.TransferPendingIndex = -1;
            changingCall.TransferPendingInformation.Clear();
        }

        /// <summary>
        /// Takes a snapshot of the routing state at the moment the transfer starts.
        /// callSource.CallRouting is dereferenced, so it must not be null here.
        /// </summary>
        private static void SetTransferPending(Calls.ICallNotification callSource, Rtce.Objects.CallList changingCall, int pendingIndex)
        {
            changingCall.TransferPending = true;
            changingCall.TransferPendingIndex = pendingIndex;
            changingCall.TransferPendingInformation.TransferCount = callSource.CallRouting.TransferCount;

            // The agent is taken from the second end only when that end exists. With a single end
            // the earlier AgentId stays as it was.
            if (changingCall.EndList.Count >= 2)
            {
                changingCall.TransferPendingInformation.AgentId = changingCall.EndList[1].AgentID;
            }

            changingCall.TransferPendingInformation.LastUserTarget = callSource.CallRouting.LastUserTarget;
            changingCall.TransferPendingInformation.LastGroupTarget = callSource.CallRouting.LastGroupTarget;
        }

        /// <summary>
        /// Returns -1 when there is no source or no routing. Otherwise it uses the transfer count,
        /// one lower when a voicemail group is named. For example, TransferCount 3 with a voicemail
        /// group gives 2, and without one gives 3.
        /// </summary>
        private static int RetrieveTransferIndex(Calls.ICallNotification callSource)
        {
            System.Int32 transferIndex = -1;

            if (callSource != null)
            {
                if (callSource.CallRouting != null)
                {
                    if (string.IsNullOrEmpty(callSource.CallRouting.VoicemailGroupName))
                    {
                        transferIndex = callSource.CallRouting.TransferCount;
                    }
                    else
                    {
                        // decrease the transfer count to retrieve the appropiate index
                        transferIndex = callSource.CallRouting.TransferCount - 1;
                    }
                }
            }

            return transferIndex;
        }

        /// <summary>
        /// Adding and updating share one path: Update decides whether the call is new to the
        /// registry.
        /// </summary>
        public bool Add(int switchId, string id, object item)
        {
            return this.Update(switchId, id, item);
        }

        /// <summary>
        /// Returns false when the switch is unknown, when the call id is unknown or when the lookup
        /// throws. The exception is logged and not rethrown.
        /// </summary>
        public bool ContainsCallId(int switchId, string Id)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Rtce.Objects.CallList>> knownCall = null;

                lock (knownCallsLock)
                {
                    if (_knownCalls.TryGetValue(switchId, out knownCall))
                    {
                        return knownCall.ContainsKey(Id);
                    }
                }
            }
            catch (System.Exception f)
            {
                EventLogging.TraceLogger.LogException(f);
            }

            return false;
        }

        public string GetCallIdList()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns true only when the call id is registered and its stored list does not already
        /// hold this item by List.Contains equality. item must be a CallList or null, because any
        /// other type fails the cast uncaught.
        /// </summary>
        public bool Contains(int switchId, string Id, object item)
        {
            if (ContainsCallId(switchId, Id) == true)
            {
                System.Collections.Generic.List<Rtce.Objects.CallList> items = null;

                if (RetrieveCallList(switchId, Id, out items) == true)
                {
                    if (items.Contains((Rtce.Objects.CallList)item) == false)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// An unregistered call id gives NewCallsResult, or an SCN result when the item is an SCN
        /// call. A registered id is compared only against its most recent snapshot. An item equal
        /// to that snapshot, an empty list or a thrown exception all end in MetaFailedResult.
        /// </summary>
        public Connectors.ValidationEnumeration Differs(int switchId, string Id, object item)
        {
            try
            {
                Rtce.Objects.CallList cl = null;

                if (item is Rtce.Objects.CallList)
                {
                    cl = (Rtce.Objects.CallList)item;
                }

                if (ContainsCallId(switchId, Id) == false)
                {
                    if (cl != null)
                    {
                        // Check for SCN first.
                        if (cl.SCNInformation.IsSCNCall == true)
                        {
                            if (cl.SCNInformation.SCNWaiting == true)
                            {
                                return Galdevia.Sbcc.Connectors.ValidationEnumeration.MetaSCNWaitingPartyAddLegResult;
                            }
                            else
                            {
                                // An SCN call that is not yet registered and not waiting is
                                // reported as a duplicate-calls add leg, not a screen pop.
                                return Galdevia.Sbcc.Connectors.ValidationEnumeration.MetaSCNDuplicateCallsAddLeg;
                            }
                        }
                    }

                    return Galdevia.Sbcc.Connectors.ValidationEnumeration.NewCallsResult;
                }

                // Note: All DIFFER** functions are called in stepped BEFORE GetState.
                //       That means we have only the CURRENT set of calls up to
                //       and NOT including the current event.  That is wht we
                //       check only the LAST call.
                System.Collections.Generic.List<Rtce.Objects.CallList> calls = null;

                if (RetrieveCallList(switchId, Id, out calls) == true)
                {
                    if (calls.Count > 0)
                    {
                        // Only the latest snapshot counts, for the reason given in the note above.
                        System.Object callNow = calls[calls.Count - 1];

                        // Comparison goes through item.Equals, so item must be non-null here or
                        // the NullReferenceException is caught and logged as MetaFailedResult.
                        if (item.Equals(callNow) == false)
                        {
                            if (cl != null)
                            {
                                // Check for SCN first.
                                if (cl.SCNInformation.IsSCNCall == true)
                                {
                                    if (cl.SCNInformation.SCNWaiting == true)
                                    {
                                        return Galdevia.Sbcc.Connectors.ValidationEnumeration.MetaSCNWaitingPartyAddLegResult;
                                    }
                                    else
                                    {
                                        return Galdevia.Sbcc.Connectors.ValidationEnumeration.MetaSCNScreenPopAddLegResult;
                                    }
                                }
                            }

                            // A non-SCN item, or one that is not a CallList, that differs from the
                            // last snapshot is reported as an update.
                            return Galdevia.Sbcc.Connectors.ValidationEnumeration.UpdateCallsResult;
                        }
                    }
                }
            }
            catch (System.Exception f)
            {
                EventLogging.TraceLogger.LogException(f);
            }

            return Connectors.ValidationEnumeration.MetaFailedResult;
        }

        /// <summary>
        /// item must be a CallList or null; any other type throws on the cast before the null
        /// check is reached.
        /// </summary>
        public bool Update(int switchId, string Id, object item)
        {
            Rtce.Objects.CallList cl = (Rtce.Objects.CallList)item;

            if (cl != null)
            {
                System.Collections.Generic.List<Rtce.Objects.CallList> items = null;

                // First check if it is an SCN Screen Pop Send event for an inactive call.
                // If so, this is the first notification we get for the call on this gateway.
                if (ContainsCallId(switchId, Id) == false)
                {
                    // A new one-element list is created for the first sighting of this call id on
                    // this switch.
                    items = new System.Collections.Generic.List<Rtce.Objects.CallList>();

                    items.Add((Rtce.Objects.CallList)item);

                    try
                    {
                        System.Boolean screenPop = true;

                        // The call is registered before the screen-pop decision. This means an SCN
                        // call that is held back is still known on the next event.
                        AddCallList(switchId, Id, items);

                        // An SCN call reaches the data pump only when it has at least two ends, is
                        // not relinquished and its second end is no longer new. For example, an
                        // SCN call with one end is registered and true is returned, but no pump
                        // call is made.
                        if (cl.SCNInformation.IsSCNCall == true)
                        {
                            screenPop = false;

                            if (cl.EndList.Count > 1)
                            {
                                if (cl.SCNInformation.SCNCallRelinquished == false)
                                {
                                    if (cl.EndList[1].IsNew == false)
                                    {
                                        screenPop = true;
                                    }
                                }
                            }
                        }

                        if (screenPop == true)
                        {
                            System.Collections.Generic.List<System.Object> returnItems = null;

                            // A first-seen SCN call is sent as an update, while any other
                            // first-seen call is sent as an add.
                            if (cl.SCNInformation.IsSCNCall == true)
                            {
                                this.CurrentDataPump.UpdateCall(item, ref returnItems);
                            }
                            else
                            {
                                this.CurrentDataPump.AddCall(item, ref returnItems);
                            }
                        }

                        return true;
                    }
                    catch (System.Exception f)
                    {
                        // After a failure the method falls through to the lookup below. If
                        // AddCallList had already stored the list, the call is then handled as a
                        // known call.
                        EventLogging.TraceLogger.LogException(f);

                        items = null;
                    }
                }
                else
                {
                    // Otherwise, modify the item list.
                }

                items = null;

                // For an already registered call, the same SCN screen-pop rule is applied. The
                // stored list is compared against but not changed here.
                if (RetrieveCallList(switchId, Id, out items) == true)
                {
                    System.Boolean screenPop = true;

                    if (cl.SCNInformation.IsSCNCall == true)
                    {
                        screenPop = false;

                        if (cl.EndList.Count > 1)
                        {
                            if (cl.SCNInformation.SCNCallRelinquished == false)
                            {
                                if (cl.EndList[1].IsNew == false)
                                {
                                    screenPop = true;
                                }
                            }
                        }
                    }

                    // The data pump gets an update either way when screenPop holds. The result is
                    // true only when the item was not already in the stored list, and false
                    // otherwise, as it is for a null item.
                    if (items.Contains((Rtce.Objects.CallList)item) == false)
                    {
                        // Update is definitivley rule TWO.
                        if (screenPop == true)
                        {
                            System.Collections.Generic.List<System.Object> returnItems = null;

                            this.CurrentDataPump.UpdateCall(item, ref returnItems);
                        }

                        return true;
                    }
                    else
                    {
                        if (screenPop == true)
                        {
                            System.Collections.Generic.List<System.Object> returnItems = null;

                            this.CurrentDataPump.UpdateCall(item, ref returnItems);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The per-switch dictionary is created on the first call for that switch. Dictionary.Add
        /// throws ArgumentException for an id already present, and Update's catch logs it.
        /// </summary>
        private void AddCallList(int switchId, string Id, System.Collections.Generic.List<Rtce.Objects.CallList> items)
        {
            EventLogging.TraceLogger.CallsTrace(string.Format(" AddCallList {0} {1}", switchId, Id));

            lock (knownCallsLock)
            {
                if (_knownCalls.ContainsKey(switchId) == false)
                {
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Rtce.Objects.CallList>> temp = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Rtce.Objects.CallList>>();

                    _knownCalls.Add(switchId, temp);
                    temp.Add(Id, items);
                }
                else
                {
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Rtce.Objects.CallList>> knownCall = null;

                    if (_knownCalls.TryGetValue(switchId, out knownCall) == true)
                    {
                        knownCall.Add(Id, items);
                    }
                }
            }
        }

        /// <summary>
        /// Hands back the stored list instance itself, so changes made by the caller affect the
        /// registry. When false is returned, items is null.
        /// </summary>
        private bool RetrieveCallList(int switchId, string Id, out System.Collections.Generic.List<Rtce.Objects.CallList> items)
        {
            lock (knownCallsLock)
            {
                System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Rtce.Objects.CallList>> knownCall = null;

                if (_knownCalls.TryGetValue(switchId, out knownCall) == true)
                {
                    System.Collections.Generic.List<Rtce.Objects.CallList> temp = null;

                    if (knownCall.TryGetValue(Id, out temp) == true)
                    {
                        items = temp;
                        return true;
                    }
                }
            }

            items = null;

            return false;
        }

        /// <summary>
        /// Copies Guids from returnItems by position: index 0 goes to CallListUID, and indexes 1 to
        /// 3 go to the CallEndUID of ends 0 to 2. Each is set only when both the item and the end
        /// exist. For example, three return items and one end set the list UID and end 0, and the
        /// third Guid is ignored.
        /// </summary>
        private static void UpdateGuids(object item, System.Collections.Generic.List<object> returnItems)
        {
            if (item is Rtce.Objects.CallList)
            {
                Rtce.Objects.CallList cl = (Rtce.Objects.CallList)item;

                if (returnItems != null)
                {
                    if (returnItems.Count >= 1)
                    {
                        // Each element must be a boxed Guid, or the cast throws.
                        cl.CallListUID = (System.Guid)returnItems[0];
                    }

                    if (returnItems.Count >= 2)
                    {
                        if (cl.EndList.Count >= 1)
                        {
                            cl.EndList[0].CallEndUID = (System.Guid)returnItems[1];
                        }
                    }

                    if (returnItems.Count >= 3)
                    {
                        if (cl.EndList.Count >= 2)
                        {
                            cl.EndList[1].CallEndUID = (System.Guid)returnItems[2];
                        }
                    }

                    if (returnItems.Count >= 4)
                    {
                        if (cl.EndList.Count >= 3)
                        {
                            cl.EndList[2].CallEndUID = (System.Guid)returnItems[3];
                        }
                    }
                }
            }

            return;
        }

        private Rtce.Objects.CallList CopyItem(Rtce.Objects.CallList item)
        {
            if (item != null)
            {
                // Returns Clone's result cast to CallList. A null input gives null.
                return (Rtce.Objects.CallList)item.Clone();
            }

            return null;
        }

        /// <summary>
        /// A null item gives MetaFailedResult, and a non-null item that is not a CallList gives
        /// UpdateCallsResult. For SCN calls, relinquished takes precedence over waiting, and any
        /// other SCN call is treated as a screen-pop add leg.
        /// </summary>
        public Connectors.ValidationEnumeration ValidateEvent(object item)
        {
            if (item != null)
            {
                if (item is Rtce.Objects.CallList)
                {
                    Rtce.Objects.CallList cl = (Rtce.Objects.CallList)item;

                    //Check for SCN and assign appropriate VALID return. 
                    if (cl.SCNInformation.IsSCNCall == true)
                    {
                        if (cl.SCNInformation.SCNCallRelinquished == true)
                        {
                            return Connectors.ValidationEnumeration.MetaSCNRelinquishedPartyAttachSource;
                        }
                        else if (cl.SCNInformation.SCNWaiting == true)
                        {
                            return Connectors.ValidationEnumeration.MetaSCNWaitingPartyAddLegResult;
                        }

                        return Connectors.ValidationEnumeration.MetaSCNScreenPopAddLegResult;
                    }
                }

                return Connectors.ValidationEnumeration.UpdateCallsResult;
            }

            return Connectors.ValidationEnumeration.MetaFailedResult;
        }

        public Connectors.CommonConnectorEnumeration EncoderType
        {
            get
            {
                // Fixed value identifying this encoder as the real-time object encoder.
                return Connectors.CommonConnectorEnumeration.ConnectorRealTimeObjectEncoder;
            }
        }

        /// <summary>
        /// Nothing changes when the voicemail channel is -1 or 0, or when the end is being
        /// destroyed in any state other than Answered. Only an answered end with a real channel
        /// loses its voicemail fields.
        /// </summary>
        private static void CleanUpReceivingEndVoicemailFields(State.DestroyState destroying, Rtce.Objects.CallEnd rce)
        {
            if (rce.VMChannelID == -1 || rce.VMChannelID == 0)
            {
                return;
            }

            if (destroying != State.DestroyState.Answered)
            {
                return;
            }

            rce.VMChannelID = 0;
            rce.IsVoicemail = false;
            rce.IsVMAnswered = false;
        }

        /// <summary>
        /// For an existing end (IsNew false), a clone ice becomes the closed historical end and is
        /// appended to cl.EndList. rce is then reset to stand for the new voicemail leg owned by
        /// newAgentId. For an end that is already new, only AgentID changes. The method returns
        /// true on every path.
        /// </summary>
        private bool UpdateEndChangeToVoicemail(CSTA.CSTARoutingIdentifier callRouting, State.DestroyState destroying, System.DateTime eventTime, Rtce.Objects.CallList cl, Rtce.Objects.CallEnd rce, int newAgentId, int previousAgentId)
        {
            if (rce.IsNew == false)
            {
                Rtce.Objects.CallEnd ice = (Rtce.Objects.CallEnd)rce.Clone();

                // A queued clone is closed as a failed queue first, then the live end drops its
                // queue flags so the voicemail leg does not start out queued.
                if (ice.Queued == true)
                {
                    ApplyQueueClearedFields(eventTime, State.DestroyState.Failed, cl, ice);

                    rce.Queued = false;
                    rce.QueueCleared = false;
                }

                // Need to get a new Guid for this to be a "new" end....
                rce.CallEndUID = System.Guid.Empty;

                ice.IsRoutingToVoicemail = true;

                if (cl.TransferSetupLost == true && rce.AgentID != previousAgentId && cl.IsSetToBlindTransfer == true)
                {
                    // if the transfer is blind, then there is at least one voicemail end that 
                    // is causing duplicate events, we need to eliminate them.
                }
                else
                {
                    // The clone is credited to the previous agent when one is known (-1 means
                    // none) and the transfer setup was not answered.
                    if (previousAgentId != (-1) && cl.TransferSetupAnswered == false)
                    {
                        ice.AgentID = previousAgentId;
                    }
                }

                rce.IsVMAnswered = true;
                rce.IsAnswered = false;

                ClearIsOverflowed(cl, rce);

                rce.OverflowedFromHGID = 0;

                // The routing counters are carried onto the live end. A null callRouting keeps the
                // old counts.
                if (callRouting != null)
                {
                    rce.TargettingCount = callRouting.TargettingCount;
                    rce.TransferCount = callRouting.TransferCount;

                    rce.NoAnswerCount = callRouting.NoAnswerCount;
                }

                // A clone that never received a create date gets the event time, so its create and
                // destroy dates are both set.
                if (ice.CreateDate == System.DateTime.MinValue)
                {
                    ice.CreateDate = eventTime;
                }
                
                // The destruction state is applied before DestroyDate and the call's last destroy
                // date are stamped with the same event time.
                this.UpdateClearingEndStateOnDestruction(eventTime, destroying, cl, ice);
                ice.DestroyDate = eventTime;

                cl.SetLastDestroyDate(eventTime);

                // An unanswered clone belonging to an agent other than the new one is marked lost
                // or refused and missed, depending on the AgentUnansweredToVoicemailIsLost
                // business rule.
                if (ice.IsAnswered == false)
                {
                    if (ice.AgentID != newAgentId)
                    {
                        if (this.CurrentConfiguration.BusinessRules.AgentUnansweredToVoicemailIsLost == true)
                        {
                            ApplyIsLostFields(ice);
                        }
                        else
                        {
                            ApplyRefusedAndMissed(cl, rce, ice);
                        }
                    }
                }
                else
                {
                    if (destroying == State.DestroyState.Answered)
                    {
                        ClearIsOverflowed(cl, rce);

                        rce.OverflowedFromHGID = 0;
                    }
                }

                rce.Parent = cl;
                // The end list grows by one: the closed clone is added while rce stays in its
                // current position.
                cl.EndList.Add(ice);
            }

            rce.AgentID = newAgentId;

            // Both branches mark the live end as new. With GenerateGuids on, the end gets a fresh
            // Guid because its UID was emptied above. With it off, the UID stays Guid.Empty. The
            // create date and state are then restarted for the new leg.
            if (rce.IsNew == false)
            {
                if (this.CurrentConfiguration.BusinessRules.GenerateGuids == true)
                {
                    rce.IsNew = true;

                    if (rce.CallEndUID == System.Guid.Empty)
                    {
                        if (this.CurrentConfiguration.BusinessRules.GenerateGuids == true)
                        {
                            rce.CallEndUID = System.Guid.NewGuid();
                        }
                    }
                }
                else
                {
                    rce.IsNew = true;
                    rce.CallEndUID = System.Guid.Empty;
                }

                rce.CreateDate = eventTime;
                rce.StateID = 0;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the routing names a voicemail group that differs from the one stored
        /// on the call, including the first time one appears. For example, stored "" with routing
        /// "A" is an arrival that only stores the fields. Stored "A" with routing "B" first reworks
        /// the second end and then stores "B". An empty routing group name changes nothing.
        /// </summary>
        private bool UpdateVoicemailCallFlowData(CSTA.CSTARoutingIdentifier callRouting, System.DateTime eventTime, Rtce.Objects.CallList cl, System.Guid voicemmailEndId)
        {
            System.Boolean changed = false;
            System.Boolean isArriving = false;
            System.Boolean isUpdate = false;

            if (callRouting != null)
            {
                // First check for the voicemail arriving, and what state we are in. If we have
                // not set the fields before then we are arriving.  If we have set it before
                // and the group name differs then we are updating.
                if (string.IsNullOrEmpty(callRouting.VoicemailGroupName) == false)
                {
                    if (string.IsNullOrEmpty(cl.VMGroupName) == false)
                    {
                        // If we are updating the local name matches the one from the switch, but then 
                        // if different, the fields have been updated, and we must reset.  
                        if (cl.VMGroupName.Equals(callRouting.VoicemailGroupName) == false)
                        {
                            changed = true;
                            isUpdate = true;
                        }
                    }
                    else
                    {
                        // If we are arriving, we need to set and notify on the first time...
                        isArriving = true;
                        changed = true;
                    }
                }

                if (changed == true)
                {
                    if (isArriving == true)
                    {
                    }
                    else
                    {
                        if (isUpdate == true)
                        {
                            // This path indexes EndList[1], so the call needs at least two ends.
                            this.UpdateEndChangeForVoicemailCallFlow(eventTime, cl, (Rtce.Objects.CallEnd)cl.EndList[1], cl.EndList);
                        }
                    }

                    // Set and save for now..
                    cl.VMGroupName = callRouting.VoicemailGroupName;
                    // Topic and annotation are overwritten together with the group name, even if
                    // only the name changed.
                    cl.VMTopic = callRouting.VoicemailTopic;
                    cl.VMAnnotation = callRouting.VoicemailAnnotation;
                }
            }

            return changed;
        }

        /// <summary>
        /// Returns null when agentId is 0 or when CreateActivity yields nothing. A non-empty
        /// reasonCode selects the reason-based activity, and otherwise the call-based one is built.
        /// eventTime is passed by ref, so CreateActivity may adjust it.
        /// </summary>
        public object GenerateCSTAStateMessage(int switchId, int agentId, State.UserState userState, int huntgroupId, int originalHuntgroupId, string reasonCode, string reasonDescription, System.Guid callId, Calls.CallInformation.ICallInformation callInformation, string numberDialled, System.DateTime eventTime, long transactionValue, bool force, bool firstTime)
        {
            if (agentId != 0)
            {
                Rtce.Objects.AgentActivity agentActivity = null;

                if (string.IsNullOrEmpty(reasonCode) == false)
                {
                    agentActivity = CreateActivity(switchId, agentId, userState, reasonCode, reasonDescription, ref eventTime, force);
                    
                }
                else
                {
                    agentActivity = CreateActivity(switchId, agentId, userState, huntgroupId, originalHuntgroupId, callId, callInformation, numberDialled, ref eventTime, force);
                }

                if (agentActivity != null)
                {
                    System.Boolean forced = force;

                    // A first-time message is forced both on the activity and in the flag passed
                    // to UpdateAgentActivity, whatever force was.
                    if (firstTime == true)
                    {
                        agentActivity.IsForced = true;
                        forced = true;
                    }

                    this.UpdateAgentActivity(agentActivity, transactionValue, forced);

                    return agentActivity;
                }
            }

            return null;
        }

        /// <summary>
        /// Guid.Empty becomes an empty string. Any other Guid uses the default ToString format,
        /// hyphenated with 36 characters.
        /// </summary>
        private static string EncodeGuid(System.Guid guidValue)
        {
            if (guidValue.Equals(System.Guid.Empty) == true)
            {
                return string.Empty;
            }
            else
            {
                return guidValue.ToString();
            }
        }
    }
}
