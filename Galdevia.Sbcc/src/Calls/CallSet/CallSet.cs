using System;
using System.Collections;
using System.Collections.Generic;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Devices;

namespace Galdevia.Sbcc.Calls.CallSet
{
    /// <summary>
    /// Professional calls cache
    /// </summary>
    public class CallSet : IUserCallSet
    {
        #region Constants
        /// <summary>
        /// Prefix that starts every trace message this class writes.
        /// </summary>
        private const string callSetIdentifier = "Extension Callset : ";
        #endregion

        #region data types

        /// <summary>
        /// Calls collection dictionary. Used to hold the following information:
        ///   - Key: The call ID received from Galdevia CS1k via SESM
        ///   - Value: The extension status object that incapsulates the call state
        ///            and its processing logic.
        /// </summary>
        private Dictionary<Guid, IUserCallInformation> calls;

        /// <summary>
        /// Last call per state information to indicate important and also the
        /// last call states, if any.
        /// </summary>
        private Dictionary<int, ICallInformation> lastCallFields;

        /// <summary>
        /// Number of the fields that will hold the last call information 
        /// accordingly to the call state.
        /// </summary>
        private const int NumberOfLastCallFields = 7;
        #region Last Call Index Constants

        /// <summary>
        /// These are dictionary keys, not array offsets, so they start at 1. A new state needs its
        /// own distinct value here and its own entry in InitializeLastCallFields.
        /// </summary>
        private const int PresentedCall = 1;
        private const int ConnectedCall = 2;
        private const int HeldCall = 3;
        private const int ClearedCall = 4;
        private const int DialledCall = 5;
        private const int ACWCall = 6;
        private const int BusyWrapUpCall = 7;
        #endregion
        #region Last Call helper properties

        /// <summary>
        /// Gets or sets the last presented call.
        /// </summary>
        /// <value>The last presented call.</value>
        private ICallInformation LastPresentedCall
        {
            // The indexer throws KeyNotFoundException for a key that InitializeLastCallFields did
            // not add. The setters below replace the value.
            get { return lastCallFields[PresentedCall]; }
            set { lastCallFields[PresentedCall] = value; }
        }

        /// <summary>
        /// Gets or sets the last connected call.
        /// </summary>
        /// <value>The last connected call.</value>
        private ICallInformation LastConnectedCall
        {
            get { return lastCallFields[ConnectedCall]; }
            set { lastCallFields[ConnectedCall] = value; }
        }

        /// <summary>
        /// Gets or sets the last held call.
        /// </summary>
        /// <value>The last held call.</value>
        private ICallInformation LastHeldCall
        {
            get { return lastCallFields[HeldCall]; }
            set { lastCallFields[HeldCall] = value; }
        }

        /// <summary>
        /// Gets or sets the last cleared call.
        /// </summary>
        /// <value>The last cleared call.</value>
        private ICallInformation LastClearedCall
        {
            get { return lastCallFields[ClearedCall]; }
            set { lastCallFields[ClearedCall] = value; }
        }
        
        /// <summary>
        /// Gets or sets the last dialled call.
        /// </summary>
        /// <value>The last dialled call.</value>
        private ICallInformation LastDialledCall
        {
            get { return lastCallFields[DialledCall]; }
            set { lastCallFields[DialledCall] = value; }
        }

        /// <summary>
        /// Gets or sets the last after call work call.
        /// </summary>
        /// <value>The last ACW call.</value>
        private ICallInformation LastACWCall
        {
            get { return lastCallFields[ACWCall]; }
            set { lastCallFields[ACWCall] = value; }
        }

        /// <summary>
        /// Gets or sets the last busy wrap up call.
        /// </summary>
        /// <value>The last busy wrap up call.</value>
        private ICallInformation LastBusyWrapUpCall
        {
            get { return lastCallFields[BusyWrapUpCall]; }
            set { lastCallFields[BusyWrapUpCall] = value; }
        }
        #endregion

        /// <summary>
        /// Extensfion status instance
        /// </summary>
        private IUserNotification currentUser = null;
        /// <summary>
        /// Synch Object for call add/update/clear etc.
        /// </summary>
        private Object callsSyncObject = new Object();
        #endregion

		/// <summary>
		/// Initializes a new instance of the CallSet class
		/// </summary>
		/// <param name="userNotification">The current watched user.</param>
		public CallSet(IUserNotification userNotification)
        {
            // ClearPendingWrapups reads WrapUp from this object without a null check, so a null
            // argument fails there and not here.
            currentUser = userNotification;
            calls = new Dictionary<Guid, IUserCallInformation>();
            // Must run before any Last* property is read, because every getter uses the dictionary
            // indexer.
            InitializeLastCallFields();
        }

        /// <summary>
        /// Adds or updates the specified call in the call set.
        /// </summary>
        public void Update(IUserCallInformation userCallInformation)
        {
            // A null argument is logged and ignored. CallInformation on a non-null argument is
            // read without a check and must not be null.
            if (userCallInformation == null)
            {
                TraceLogger.RTCEVerboseAgentTrace(string.Format("{0} {1}", callSetIdentifier, "Null userCallInformation"));
                return; // We need a valid userCallInformation to proceed
            }

            // Acquire the caller guid from the received call information
            Guid callUIdentity = userCallInformation.CallInformation.CallGuid;

            // See if the call is already cached in the calls collection.
            IUserCallInformation existingCallInformation = GetExistingCallInformation(callUIdentity);

            // See if we have an existing call to decide
            // whether to add or update an existing one
            if (existingCallInformation == null)
            {
                // The lookup above and this add take the lock separately. AddUserCallInformation
                // checks the key again under the lock, so Dictionary.Add never sees a duplicate
                // key.
                AddUserCallInformation(callUIdentity, userCallInformation);
            }
            else
            {
                // The existing cached entry is updated in place, so callers holding that entry see
                // the new values.
                UpdateUserCallInformation(existingCallInformation, userCallInformation);
            }
        }

        /// <summary>
        /// Clears all the calls from the call set.
        /// </summary>
        public void Clear()
        {
            // Only the active calls are removed. The last-call fields keep their values, so
            // wrap-up and cleared lookups still work afterwards.
            if (calls != null)
            {
                lock (callsSyncObject)
                {
                    calls.Clear();
                }
            }
        }

        /// <summary>
        /// Removes the specified call from the call set.
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        public void Remove(IUserCallInformation userCallInformation)
        {
            if ((calls != null) && (userCallInformation != null))
            {
                // An id that is not cached is a no-op.
                Guid userCallId = userCallInformation.CallInformation.CallGuid;
                lock (callsSyncObject)
                {
                    if (calls.ContainsKey(userCallId))
                    {
                        calls.Remove(userCallId);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the specified call from the call set.
        /// </summary>
        /// <param name="callListUId">The call list U id.</param>
        public void Remove(Guid callListUId)
        {
            if (calls != null)
            {
                lock (callsSyncObject)
                {
                    // An id that is not cached is a no-op.
                    Guid id = callListUId;
                    if (calls.ContainsKey(id))
                    {
                        calls.Remove(id);
                    }
                }
            }
        }

        /// <summary>
        /// Clears one field per call. When the user is exiting busy wrap-up, the busy wrap-up field
        /// is cleared; in every other wrap-up state, the ACW field is cleared.
        /// </summary>
        public void ClearPendingWrapups()
        {
            if (currentUser.WrapUp == Devices.WrapupState.AgentExitingBusyWrapup)
            {
                LastBusyWrapUpCall = null;
            }
            else
            {
                LastACWCall = null;
            }
        }

        /// <summary>
        /// Sets the extension status back to the default
        /// state. Used internally only if the call set becomes aware of some
        /// configuration change and thus the extension status object becomes
        /// unknown.
        /// </summary>
        public void SetIdle()
        {
            // Same as Clear: the last-call fields are not reset.
            Clear();
        }

        #region GetCall methods
        /// <summary>
        /// Gets a call by its call UI Id
        /// </summary>
        /// <param name="callListUId"></param>
        /// <returns></returns>
        public ICallInformation GetCall(Guid callListUId)
        {
            ICallInformation requiredCallInformation = null;

            // Guid.Empty returns null without touching the cache or the cleared-call fallback.
            if (callListUId == Guid.Empty)
                return requiredCallInformation;

            if (calls != null)
            {
                lock (callsSyncObject)
                {
                    Guid id = callListUId;
                    if (calls.ContainsKey(id))
                    {
                        requiredCallInformation = calls[id].CallInformation;
                    }
                    else
                    {
                        // A cleared call has already left the cache. It can still be found here by
                        // id through the last ACW, busy wrap-up or cleared fields. The bool result
                        // is not used; the out value stays null on a miss.
                        TryGetJustClearedCall(id, out requiredCallInformation);
                    }
                }
            }
            return requiredCallInformation;
        }

        /// <summary>
        /// Gets the model object of the last call that is wrapping up
        /// </summary>
        public ICallInformation GetLastWrapUpCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            // A non-null ignoreRules always gives null, and the predicate is never invoked. This
            // holds for every GetLast* method below.
            if(ignoreRules == null)
            {
                requiredCall = LastBusyWrapUpCall;
                // Read-and-clear: the next call returns null until another event sets this field
                // again.
                LastBusyWrapUpCall = null;
                return requiredCall;
            }
            return requiredCall;
        }

        /// <summary>
        /// Gets the model object of the last call that is ACW call state
        /// </summary>
        public ICallInformation GetLastACWCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            if (ignoreRules == null)
            {                              
                requiredCall = LastACWCall;
                // Read-and-clear, like GetLastWrapUpCall. The dialled, presented, connected,
                // cleared and held getters below leave their fields as they are.
                LastACWCall = null;
                return requiredCall;
            }

            return requiredCall;
        }
        /// <summary>
        /// Gets the model object of the last call that is dialled state
        /// </summary>
        public ICallInformation GetLastDialledCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            if (ignoreRules == null)
            {
                requiredCall = LastDialledCall;
                return requiredCall;
            }

            return requiredCall;
        }

        /// <summary>
        /// Gets the model object of the last call that is presented state
        /// </summary>
        public ICallInformation GetLastPresentedCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            if (ignoreRules == null)
            {
                requiredCall = LastPresentedCall;
                return requiredCall;
            }

            return requiredCall;
        }

        /// <summary>
        /// Gets the model object of the last call that is connected state
        /// </summary>
        public ICallInformation GetLastConnectedCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            if (ignoreRules == null)
            {
                requiredCall = LastConnectedCall;
                return requiredCall;
            }

            return requiredCall;

        }

        /// <summary>
        /// Gets the model object of the last call that is cleared state
        /// </summary>
        public ICallInformation GetLastClearedCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            if (ignoreRules == null)
            {
                requiredCall = LastClearedCall;
                
                return requiredCall;
            }

            return requiredCall;
        }

        /// <summary>
        /// Gets the model object of the last call that is held state
        /// </summary>
        public ICallInformation GetLastHeldCall(Predicate<ICallInformation> ignoreRules)
        {
            ICallInformation requiredCall = null;

            if (ignoreRules == null)
            {
                requiredCall = LastHeldCall;
                
                return requiredCall;
            }

            return requiredCall;
        }
        #endregion

        /// <summary>
        /// Initializes the last call fields.
        /// </summary>
        private void InitializeLastCallFields()
        {
            // Capacity matches the seven keys added below. Add throws on a duplicate key, so each
            // index constant must be distinct.
            lastCallFields = new Dictionary<int, ICallInformation>(NumberOfLastCallFields);
            lastCallFields.Add(PresentedCall, null);
            lastCallFields.Add(ConnectedCall, null);
            lastCallFields.Add(ClearedCall, null);
            lastCallFields.Add(HeldCall, null);
            lastCallFields.Add(DialledCall, null);
            lastCallFields.Add(ACWCall, null);
            lastCallFields.Add(BusyWrapUpCall, null);
        }

        /// <summary>
        /// Checks ACW first, then busy wrap-up, then cleared, and returns the first field whose
        /// CallGuid matches. The out value is null whenever the result is false.
        /// </summary>
        private bool TryGetJustClearedCall(Guid callListUId, out ICallInformation requiredCallInformation)
        {
            bool retValue = false;
            requiredCallInformation = null;
            //QDesign: Upon reception of release from PIE we can lose the call id, thus
            //         lets try to find the call by ID on the fly when such scenario happens.
            if ((LastACWCall != null) && (LastACWCall.CallGuid == callListUId))
            {
                retValue = true;
                requiredCallInformation = LastACWCall;
            }
            else if ((LastBusyWrapUpCall != null) && (LastBusyWrapUpCall.CallGuid == callListUId))
            {
                retValue = true;
                requiredCallInformation = LastBusyWrapUpCall;
            }
            else if ((LastClearedCall != null) && (LastClearedCall.CallGuid == callListUId))
            {
                retValue = true;
                requiredCallInformation = LastClearedCall;
            }
            return retValue;
        }

        /// <summary>
        ///  This updates the call cache's link to CallInformation
        ///  objects, but does not add any new call states
        ///  to the call cache.
        /// </summary>
        /// <param name="callInformation">The call information.</param>
        private void UpdateLastCallsCallInformation(ICallInformation callInformation)
        {
            // The last-call fields receive the result of GenerateClone, not the cached entry. That
            // is why same-state updates are pushed into them here by CallGuid. One object can sit
            // in several fields (for example OnConnected sets Connected, ACW and BusyWrapUp
            // together), so Update can be applied to it more than once.
            if (lastCallFields != null)
            {
                foreach (ICallInformation value in lastCallFields.Values)
                {
                    if ((value != null))
                    {
                        if (value.CallGuid == callInformation.CallGuid)
                        {
                            value.Update(callInformation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the last call's field against a specified call
        /// accordingly to its state. Also establishes the last call
        /// set links, if any.
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void UpdateLastCallFields(IUserCallInformation userCallInformation)
        {
            if (userCallInformation == null)
                return;

            // ToString of the argument is part of the trace text.
            TraceLogger.RTCEVerboseAgentTrace(string.Format("{0}.{1} - {2}", callSetIdentifier, "UpdatingLastCallFields", userCallInformation.ToString()));

            // Only five states are routed. Any other state throws, and by then the caller has
            // already changed the cache, so the cache and the last-call fields no longer agree.
            switch (userCallInformation.CurrentUserStateDueToThisCall)
            {
                case UserCallState.Presented:
                    OnPresented(userCallInformation);
                    break;
                case UserCallState.Connected:
                    OnConnected(userCallInformation);
                    break;
                case UserCallState.Holding:
                    OnHeld(userCallInformation);
                    break;
                case UserCallState.Clearing:
                    OnClearing(userCallInformation);
                    break;
                case UserCallState.Dialled:
                    OnDialling(userCallInformation);
                    break;
                default:
                    //this should never happen
                    throw new Exception("Unknown UserCall State");
            }
        }

        /// <summary>
        /// Decides whether the specified call can be found from
        /// call cache and return it.
        /// </summary>
        /// <param name="identifierKey">The identifier key.</param>
        /// <returns></returns>
        private IUserCallInformation GetExistingCallInformation(Guid identifierKey)
        {
            // Null means "not cached", which Update reads as "add".
            IUserCallInformation existingCallInformation = null;
            if (calls != null)
            {
                lock (callsSyncObject)
                {
                    if (calls.ContainsKey(identifierKey))
                    {
                        existingCallInformation = calls[identifierKey];
                    }
                }
            }

            return existingCallInformation;
        }

        /// <summary>
        /// See if call information object's state is someting that is acceptable to be added in callset 
        /// </summary>
        /// <param name="userCallInformation"></param>
        /// <returns></returns>
        private bool CanbeAdded(IUserCallInformation userCallInformation)
        {
            bool addable = false;
            if (userCallInformation != null)
            {
                // A call first seen while clearing is never cached. Because nothing is added, the
                // last-call fields are not touched for it either.
                if (userCallInformation.CurrentUserStateDueToThisCall != UserCallState.Clearing)
                {
                    addable = true;
                }
            }
            return addable;
        }
        /// <summary>
        /// Adds a new user call into the call cache
        /// </summary>
        /// <param name="identifierKey">The identifier key.</param>
        /// <param name="userCallInformation">The user call information.</param>
        private void AddUserCallInformation(Guid identifierKey, IUserCallInformation userCallInformation)
        {
            if (calls != null)
            {
                bool added = false;
                TraceLogger.RTCEVerboseAgentTrace(string.Format("{0}.{1} - {2}", callSetIdentifier, "AddUserCallInformation", identifierKey));
                lock (callsSyncObject)
                {
                    if (!calls.ContainsKey(identifierKey))
                    {
                        if (CanbeAdded(userCallInformation))
                        {
                            // The state check and the add are under one lock, so a call is added
                            // at most once per Guid.
                            calls.Add(identifierKey, userCallInformation);
                            added = true;
                        }
                    }
                }

                //As this is a newly added call, there's no need to make a call to UpdateLastCallsCallInformation(userCallInformation.CallInformation);
                //as there will be no case where the call to be updated is referred to by any of the fields

                //QDesign: Cache the last call's information in these fields
                if (added)
                {
                    // Only a call that was actually added reaches the per-state handlers. A
                    // skipped duplicate or a clearing call changes no last-call field.
                    UpdateLastCallFields(userCallInformation.GenerateClone());
                }
            }
        }

        /// <summary>
        /// Updates the user call.
        /// </summary>
        /// <param name="existingUserCallInformation">The existing user call information.</param>
        /// <param name="userCallInformation">The user call information.</param>
        private void UpdateUserCallInformation(IUserCallInformation existingUserCallInformation, IUserCallInformation userCallInformation)
        {
            // Validate that we have an existing user call information available
            // and a valid userCallInformation to update with
            if ((existingUserCallInformation != null) && (userCallInformation != null))
            {
                // With no state change, the handlers do not run, so no last-call field is
                // re-pointed. Only fields that already hold this Guid are refreshed.
                if (existingUserCallInformation.CurrentUserStateDueToThisCall == userCallInformation.CurrentUserStateDueToThisCall)
                {
                    // No state change, update previous assumptions
                    lock (callsSyncObject)
                    {
                        existingUserCallInformation.Update(userCallInformation);
                    }

                    // This updates the related CallInformation references
                    // in the last call's fields, if any
                    UpdateLastCallsCallInformation(existingUserCallInformation.CallInformation);
                }
                else
                {
                    // Save our updates!
                    lock (callsSyncObject)
                    {
                        // The update must happen before GenerateClone. The switch in
                        // UpdateLastCallFields reads the state of the updated entry, so the new
                        // state picks the handler.
                        existingUserCallInformation.Update(userCallInformation);
                    }
                    
                    //QDesign: Cache the last call's information in these fields
                    UpdateLastCallFields(existingUserCallInformation.GenerateClone());
                }
            }
        }

        #region Call Model Last Call Handlers

        /// <summary>
        /// Does the call model uses to describe a call that
        ///     will dial out. This is currently used by
        ///     Officecentral(AKA Phoneserver) Server
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void OnDialling(IUserCallInformation userCallInformation)
        {
            // A dialled call becomes both the last dialled call and the busy wrap-up candidate.
            ICallInformation callInformation = userCallInformation.CallInformation;

            LastDialledCall = callInformation;
            LastBusyWrapUpCall = callInformation;
        }

        /// <summary>
        /// Called when [transfer completing].
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void OnTransferCompleting(IUserCallInformation userCallInformation)
        {
            // Removes the other leg of the transfer by its related Guid. This is a no-op if that
            // leg is not cached.
            ICallInformation callInformation = userCallInformation.CallInformation;

            //clear the clearing call
            Remove(callInformation.RelatedCallGuid);
        }

        /// <summary>
        /// Does the call model class uses to describe a call that will be cleared
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void OnClearing(IUserCallInformation userCallInformation)
        {
            ICallInformation callInformation = userCallInformation.CallInformation;

            // Runs before this call's own removal, so the count check at the end sees both
            // removals. Example: calls A and B are cached, and B clears by transfer completion
            // with related A. Both are removed, the count is 0, and BusyWrapUp stays B.
            if (callInformation.Action == CallInformationActionState.ClearedDueToTransferComplete)
                OnTransferCompleting(userCallInformation);

            LastClearedCall = callInformation;
            
            // Only answered HG calls become the ACW call on clearing. Other calls leave the ACW
            // field as it was.
            if (callInformation.IsHGCall &&
                callInformation.IsAnswered)
            {
                LastACWCall = callInformation;
            }

            LastBusyWrapUpCall = callInformation;

            // Removes by the CallGuid of the object passed in. This is the same Guid as the cached
            // entry, because Update looked the entry up by that Guid.
            Remove(userCallInformation);

            //QDesign: Even though the code sets busy wrap up call as the just
            //         cleared call, if there is exactly one other call left,
            //         then let's set the last busy call to that call.
            lock (callsSyncObject)
            {
                if (calls.Count == 1)
                {
                    // The loop runs exactly once. Example: A and B are active and B clears, leaving
                    // only A. BusyWrapUp then points at A's CallInformation from the cache, not a
                    // clone. With 0, or with 2 or more, calls left, it stays on B.
                    foreach (IUserCallInformation call in calls.Values)
                    {
                        LastBusyWrapUpCall = call.CallInformation;
                    }
                }
            }
        }

        /// <summary>
        /// Does the call model class uses to describe a User call that is put on hold.
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void OnHeld(IUserCallInformation userCallInformation)
        {
            ICallInformation callInformation = userCallInformation.CallInformation;

            // Holding touches only the held field; the busy wrap-up candidate is unchanged.
            LastHeldCall = callInformation;
        }

        /// <summary>
        /// Does the call model class uses to describe a user call that is connected.
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void OnConnected(IUserCallInformation userCallInformation)
        {
            ICallInformation callInformation = userCallInformation.CallInformation;

            LastConnectedCall = callInformation;
            // An HG call becomes the ACW call as soon as it connects. A non-HG call leaves the ACW
            // field unchanged.
            if (callInformation.IsHGCall)
                LastACWCall = callInformation;
            LastBusyWrapUpCall = callInformation;
        }

        /// <summary>
        /// Does the call model class uses to describe a call offered to a user.
        /// </summary>
        /// <param name="userCallInformation">The user call information.</param>
        private void OnPresented(IUserCallInformation userCallInformation)
        {
            ICallInformation callInformation = userCallInformation.CallInformation;

            // Every presented call also becomes the busy wrap-up candidate, replacing any earlier
            // one.
            LastPresentedCall = callInformation;
            LastBusyWrapUpCall = callInformation;
        }
        #endregion // /Call Model Last Call Handlers

        #region IEnumerable<IUserCallInformation> Members

        /// <summary>
        /// The values are copied under the lock and the enumerator runs over that copy, so later
        /// changes to the dictionary do not affect it.
        /// </summary>
        public IEnumerator<IUserCallInformation> GetEnumerator()
        {
            IEnumerator<IUserCallInformation> retValue = null;

            if (calls != null)
            {
                lock (callsSyncObject)
                {
                    retValue = new List<IUserCallInformation>(calls.Values).GetEnumerator();
                }
            }

            return retValue;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
