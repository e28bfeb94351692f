/*
 * Holds the state of one call segment reported by a switch: the two call ends and their
 * identifiers, the digit strings, the routing data, a call id, a call list id and a per-end call
 * state. Most setters compare the new value with the stored one and, only on a difference, set
 * Changed and append a label to _changeList, which ChangeListToString joins for output. Setting
 * Changed to false clears that list, the counter and the routing and digits flags, so callers read
 * the changes first and then reset. CopySelf and Assign copy one segment into another, and the
 * second constructor seeds a new segment from identifiers, digits, routing and a previous segment.
 * DirectionId and DirectionText derive incoming, outgoing or internal from the end types and cache
 * the last answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
namespace Galdevia.Sbcc.Calls
{
    public class CallNotification : Galdevia.Sbcc.Notification.BaseNotification, ICallNotification
    {
        #region Private Data Items
        /// <summary>
        /// Taken from the device handler in initalise when one is given; Assign copies the
        /// reference from the source, so a copy shares the same data pump object.
        /// </summary>
        private Galdevia.Sbcc.Database.IBaseDataPump CurrentDataPump;

        private DeletionIndicationEnumeration _deleting;
        private bool _huntGroupChange;
        private string _initiatingEndAssistance;
        private string _receivingEndAssistance;

        #region Protected Data Items
        /// <summary>
        /// Call id of this segment; Name, Extension, CallId and CallIdPair all read or write this
        /// one field.
        /// </summary>
        private string _callId             = string.Empty;
		private string _newCallId          = string.Empty;
        private System.DateTime _eventTime;
		private bool _changed              = false;
		/// <summary>
		/// Counts how many times Changed has been set to true since the last reset; a single edit
		/// can raise it more than once because several setters set Changed on each change.
		/// </summary>
		private int  _changedCount         = 0;
		/// <summary>
		/// Ordered labels of the changes since the last reset; some entries carry old and new
		/// values, e.g. "CallId 7 -&gt; 9". It is not copied by Assign, so a copy starts with its
		/// own empty list.
		/// </summary>
		List<string> _changeList           = new List<string>();
		string _category                   = string.Empty;
        /// <summary>
        /// Declared with new, so this field hides a member of the same name in the base class;
        /// Epoch reads and writes only this field.
        /// </summary>
        new int _epoch                     = 0;
        #endregion
        #endregion
 
        #region Private Data Items
        string _callListId = string.Empty;
        /// <summary>
        /// Digit strings of the call (CLI, DDI, dialled number, digits to the central office,
        /// related and original ids); many properties below are thin wrappers over this object.
        /// </summary>
        Galdevia.Sbcc.CSTA.CSTADigitsIdentifier _callNumbers = new Galdevia.Sbcc.CSTA.CSTADigitsIdentifier();
        Galdevia.Sbcc.CSTA.NotificationSet _identifiers = new Galdevia.Sbcc.CSTA.NotificationSet();
        /// <summary>
        /// Call end states keyed by the end's integer identifier; written by both SetCallEndState
        /// overloads that take an identifier or an item, read only by GetCallEndState(int).
        /// </summary>
        Hashtable _callEndStates = new Hashtable();
        /// <summary>
        /// Call end states keyed by the string "type-identifier", for example "trunk-42"; all
        /// item-based readers use this table, and only writes to it are recorded as changes.
        /// </summary>
        Hashtable _callEndStatesByType = new Hashtable();
        Galdevia.Sbcc.CSTA.CSTARoutingIdentifier _callRouting = new Galdevia.Sbcc.CSTA.CSTARoutingIdentifier();
        string _segmentEvent = string.Empty;
        /// <summary>
        /// Only set through MarkForDeletion and copied by Assign; nothing in this class clears it
        /// again.
        /// </summary>
        bool _markForDeletion = false;
        string _referencedId = "";
        /// <summary>
        /// Cached results of the last DirectionId and DirectionText reads, reused when an end's
        /// type is unknown so a segment keeps its previous direction.
        /// </summary>
        string _lastDirectionId = string.Empty;
        string _lastDirectionText = string.Empty;
        #endregion
 
        #region Public Methods
        /// <summary>
        /// Empty constructor is private.
        /// </summary>
        private CallNotification() : base(null, -1)
        {
        }
        /// <summary>
        /// Primary construcor.
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifer"></param>
        public CallNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler, int switchIdentifer) : base(deviceHandler, switchIdentifer)
        {
           // initalise replaces _identifiers and _callRouting with instances built around the
           // device handler and stores the switch identifier.
           initalise(deviceHandler, switchIdentifer);
        }

        /// <summary>
        /// This constructor is used when a new segment is beging built from a specific OR MULTIPLE SETS OF identifiers.
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="callId"></param>
        /// <param name="switchIdentifer"></param>
        /// <param name="previoussegment">If supplied the call notification object provides the call list identifier.</param>
        /// <param name="identifiers"></param>
        /// <param name="numbers"></param>
        /// <param name="routing"></param>
        /// <param name="eventType"></param>
        public CallNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler, string callId, int switchIdentifer,
                   CallNotification previoussegment,
                   Galdevia.Sbcc.CSTA.NotificationSet identifiers, Galdevia.Sbcc.CSTA.CSTADigitsIdentifier numbers,
                   Galdevia.Sbcc.CSTA.CSTARoutingIdentifier routing, string eventType) : base(deviceHandler, switchIdentifer)
        {
            // Runs before the Assign calls below, so the identifiers and routing are copied into
            // the device-handler-aware objects initalise created, not into the field initializer
            // instances.
            initalise(deviceHandler, switchIdentifer);

            // Assign copies the content of each argument into this segment's own objects, so later
            // edits here do not change the caller's objects through these fields.
            _identifiers.Assign(identifiers);
            _callNumbers.Assign(numbers);
            _callRouting.Assign(routing);
            _callId = callId;
            string initiatingEnd = string.Empty;
            string receivingEnd = string.Empty;

            // With no previous segment the call list id stays empty; with one, the new segment
            // takes the same call list id so both segments carry one key.
            if (previoussegment != null)
            {
                // Still the empty field initializer value at this point, since nothing earlier in
                // this constructor sets _callListId.
                if (string.IsNullOrEmpty(_callListId))
                {
                    _callListId = previoussegment._callListId;
                }
            }
            
            _segmentEvent = eventType;
        }
        /// <summary>
        /// Shared by both public constructors; _callNumbers is not rebuilt here and keeps the
        /// instance from its field initializer.
        /// </summary>
        private void initalise(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler, int switchIdentifer)
        {
            if (deviceHandler != null)
            {
                CurrentDataPump = deviceHandler.DataPump;
            }
            // Both objects receive the device handler, which may be null when the private
            // constructor chain passes null.
            _identifiers = new Galdevia.Sbcc.CSTA.NotificationSet(deviceHandler);
            _callRouting = new Galdevia.Sbcc.CSTA.CSTARoutingIdentifier(deviceHandler);
            SwitchIdentifier = switchIdentifer;
        }
        /// <summary>
        /// Get the call direction for this call.
        /// </summary>
	    public string DirectionId
	    {
		    // The initiating end is tested first and the receiving end second, so a receiving-end
		    // result overwrites an initiating-end one. Example: calling end trunk and called end
		    // an extension gives incoming; both ends trunks gives outgoing; neither end a trunk
		    // nor unknown gives internal.
		    get
		    {
			    string direction = string.Empty;

			    // Any of the three trunk types at the initiating end marks the call as arriving
			    // from outside the switch.
			    if (CallingNameType == Notification.NotificationType.trunk)
			    {
				    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.IncomingCall);
			    }
                else if (CallingNameType == Notification.NotificationType.unknownTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.IncomingCall);
                }
                else if (CallingNameType == Notification.NotificationType.voipTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.IncomingCall);
                }
                else if (CallingNameType == Notification.NotificationType.unknown)
                {
                    // For an unknown initiating end the previously returned direction is reused,
                    // if one has been cached.
                    if (!string.IsNullOrEmpty(_lastDirectionId))
                    {
                        direction = _lastDirectionId;
                    }
                }

			    // A trunk at the receiving end means the call leaves the switch, and this replaces
			    // any incoming result set above.
			    if (CalledNameType == Notification.NotificationType.trunk)
			    {
				    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.OutgoingCall);
			    }
                else if (CalledNameType == Notification.NotificationType.unknownTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.OutgoingCall);
                }
                else if (CalledNameType == Notification.NotificationType.voipTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.OutgoingCall);
                }
                else if (CalledNameType == Notification.NotificationType.unknown)
                {
                    // An unknown receiving end also falls back to the cached direction, which can
                    // replace a direction set from the initiating end.
                    if (!string.IsNullOrEmpty(_lastDirectionId))
                    {
                        direction = _lastDirectionId;
                    }
                }
			    // Reached when neither end gave a direction and nothing was cached, e.g. the first
			    // read of a call between two extensions.
			    if (string.IsNullOrEmpty(direction))
			    {
				    direction = CallDirectionHelper.CallDirectionToDatabaseId(CallDirection.InternalCall);
			    }
			    // The getter has a side effect: each read updates the cache that later reads use
			    // for unknown ends.
			    _lastDirectionId = direction;
			    return direction;
		    }
	    }
        
        /// <summary>
        /// Get the direction of the call.
        /// </summary>
	    public string DirectionText
	    {
		    // Same decision order as DirectionId but returns the display text and keeps its own
		    // cache, so the two caches are only in step if both getters are read.
		    get
		    {
			    string direction = string.Empty;

			    if (CallingNameType == Notification.NotificationType.trunk)
			    {
                    direction = CallDirectionHelper.CallDirectionToText(CallDirection.IncomingCall);
			    }
                else if (CallingNameType == Notification.NotificationType.unknownTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToText(CallDirection.IncomingCall);
                }
                else if (CallingNameType == Notification.NotificationType.voipTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToText(CallDirection.IncomingCall);
                }
                else if (CallingNameType == Notification.NotificationType.unknown)
                {
                    if (!string.IsNullOrEmpty(_lastDirectionText))
                    {
                        direction = _lastDirectionText;
                    }
                }

			    if (CalledNameType == Notification.NotificationType.trunk)
			    {
				    direction = CallDirectionHelper.CallDirectionToText(CallDirection.OutgoingCall);
			    }
                else if (CalledNameType == Notification.NotificationType.unknownTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToText(CallDirection.OutgoingCall);
                }
                else if (CalledNameType == Notification.NotificationType.voipTrunk)
                {
                    direction = CallDirectionHelper.CallDirectionToText(CallDirection.OutgoingCall);
                }
                else if (CalledNameType == Notification.NotificationType.unknown)
                {
                    if (!string.IsNullOrEmpty(_lastDirectionText))
                    {
                        direction = _lastDirectionText;
                    }
                }
			    if (string.IsNullOrEmpty(direction))
			    {
				    direction = CallDirectionHelper.CallDirectionToText(CallDirection.InternalCall);
			    }
			    _lastDirectionText = direction;
			    return direction;
		    }
	    }

        /// <summary>
        /// Compares the event name stored by the segment constructor, ignoring case; a segment
        /// built by the other constructor holds an empty event name.
        /// </summary>
        public bool SegmentsNamesEqual(string eventName) { return _segmentEvent.Equals(eventName, StringComparison.InvariantCultureIgnoreCase); }

        public string RetrieveCategory() { return _category; }

        public string GetSpecificCallEnd(string identifer)
        {
            string end = string.Empty;
            return end;
        }

        public string GetCallEnd(bool initiator)
        {
            string end = string.Empty;
            return end;
        }
        /// <summary>
        /// Indication that this segment of call notification can be removed from cache.
        /// </summary>
        public bool MarkedForDeletion { get { return _markForDeletion; } }
        /// <summary>
        /// The call notification is should be removed when the cached segment has been processed.
        /// </summary>
        public void MarkForDeletion() { _markForDeletion = true; }
        #endregion


        #region Public Methods
        /// <summary>
        /// The copy is built with this segment's device handler and switch identifier and then
        /// filled by Assign, so fields Assign does not copy keep the new object's defaults.
        /// </summary>
        public override Notification.IBaseNotification CopySelf()
        {
            CallNotification copy = new CallNotification(CurrentDeviceHandler, SwitchIdentifier);
            copy.Assign(this);
            return copy;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Copies the call data from another CallNotification; a null value leaves this object
        /// unchanged, and a value of any other type makes the cast below throw
        /// InvalidCastException.
        /// </summary>
        public override void Assign(object value)
        {
            if (value != null)
            {
                // The base part is copied first, then the fields this class adds.
                base.Assign(value);

                CallNotification b = (CallNotification)value;

                // A reference copy, so both segments use the same data pump object.
                CurrentDataPump = b.CurrentDataPump;

                _callId = b._callId;

                _category = b._category;

                _callListId = b._callListId;

                // These three copy content into this object's existing child objects rather than
                // taking the source's instances.
                _callNumbers.Assign(b._callNumbers);
                _identifiers.Assign(b._identifiers);
                _callRouting.Assign(b._callRouting);

                _segmentEvent = b._segmentEvent;

                _eventTime = b._eventTime;

                // The change list, changed flag and count, epoch, new call id, referenced id,
                // direction caches and the deletion, hunt group and assistance fields are not
                // copied and keep this object's values.
                _markForDeletion = b._markForDeletion;
                // Hashtable.Clone is shallow, but the keys are ints or strings and the values are boxed
                // CallState enums, so the copy's tables do not share entries with the source's.
                _callEndStates = (Hashtable)b._callEndStates.Clone();
                _callEndStatesByType = (Hashtable)b._callEndStatesByType.Clone();
            }
        }
        #endregion

#region ICallNotification Members

        /// <summary>
        /// Switch and call identifier pair for this call.
        /// </summary>
        public Galdevia.Sbcc.Encoders.SwitchCallIdentifierPair CallIdPair
        {
            get
            {
                // A real pair needs both a switch identifier other than -1 and a non-empty call
                // id; otherwise the null pair is returned, e.g. for a segment built by the private
                // constructor.
                if (SwitchIdentifier != -1 && !string.IsNullOrEmpty(_callId))
                {
                    return Galdevia.Sbcc.Encoders.SwitchCallIdentifierPair.RetrievePair(SwitchIdentifier, _callId);
                }
                return Galdevia.Sbcc.Encoders.SwitchCallIdentifierPair.RetrieveNullPair();
            }
        }

        /// <summary>
        /// Name of the notification (the call identifier).
        /// </summary>
        public override string Name
        {
            // Name and Extension both map onto the call id; their setters write the field directly
            // and record no change, unlike the CallId setter.
            get
            {
                return _callId;
            }

            set
            {
                _callId = value;
            }
        }

        /// <summary>
        /// Extension of the notification (the call identifier).
        /// </summary>
        public override string Extension
        {
            get
            {
                return _callId;
            }

            set
            {
                _callId = value;
            }
        }

        /// <summary>
        /// Type of the notification.
        /// </summary>
        public override Notification.NotificationType Type
        {
            get
            {
                // Always the call type, whatever the ends of the call are.
                return Notification.NotificationType.call;
            }
        }

        /// <summary>
        /// Key identifier for Call History and Extenstion Call Activity.
        /// </summary>
	    public string CallListId
	    {
		    get
            {
                return _callListId;
		    }

            set
            {
                // String.Equals on the current value, which starts empty, so setting the same id
                // again records nothing.
                if (!_callListId.Equals(value))
                {
                    _callListId = value;
                    Changed = true;
                    _changeList.Add("CallListId");
                }
            }
	    }

        /// <summary>
        /// Epoch of the call.
        /// </summary>
        public int Epoch
        {
            get
            {
                return _epoch;
            }

            // Written without any change tracking.
            set
            {
                _epoch = value;
            }
        }
        
        /// <summary>
        /// Time the event occurred.
        /// </summary>
	    public System.DateTime EventTime
	    {
		    get
            {
                return _eventTime;
		    }

            set
            {
                // DateTime equality compares ticks, so any difference in time marks a change.
                if (!_eventTime.Equals(value))
                {
                    _eventTime = value;
                    Changed = true;
                    _changeList.Add("EventTime");
                }
            }
	    }

        /// <summary>
        /// Get/Set the identifiers associated with the call.
        /// </summary>
	    public Galdevia.Sbcc.CSTA.NotificationSet CurrentIdentifiers
	    {
		    get
		    {
    			return _identifiers;
		    }

            // The child's flag is cleared first so that the check after Assign sees only whether
            // this assignment altered it; _identifiers.Changed itself is not part of the Changed
            // getter, so it is forwarded as a label here.
            set
            {
                _identifiers.Changed = false;
                _identifiers.Assign(value);

                if (_identifiers.Changed)
                {
                    Changed = true;
                    _changeList.Add("CurrentIdentifiers");
                }
            }
	    }

        /// <summary>
        /// Get the identifiers associated with the call.
        /// </summary>
        public Notification.IIdentifierSet Identifiers
        {
            get
            {
                return _identifiers;
            }
        }

        /// <summary>
        /// Indicates it is a mobile user extension for the initiating end.
        /// </summary>
        public bool InitiatingEndIsMobile
        {
            // The six end flags below live on the identifiers object; each setter only writes and
            // records a change when the boolean actually differs.
            get { return _identifiers.InitiatingEndIsMobile; }

            set
            {
                if (!_identifiers.InitiatingEndIsMobile.Equals(value))
                {
                    _identifiers.InitiatingEndIsMobile = value;
                    Changed = true;
                    _changeList.Add("InitiatingEndIsMobile");
                }
            }
        }

        /// <summary>
        /// Indicates it is a mobile user extension for the receiving end.
        /// </summary>
        public bool ReceivingEndIsMobile
        {
            get { return _identifiers.ReceivingEndIsMobile; }

            set
            {
                if (!_identifiers.ReceivingEndIsMobile.Equals(value))
                {
                    _identifiers.ReceivingEndIsMobile = value;
                    Changed = true;
                    _changeList.Add("ReceivingEndIsMobile");
                }
            }

        }

        /// <summary>
        /// Indicates it is a Telecommuter user extension for the initiating end.
        /// </summary>
        public bool InitiatingEndIsTelecommuter
        {
            get { return _identifiers.InitiatingEndIsTelecommuter; }

            set
            {
                if (!_identifiers.InitiatingEndIsTelecommuter.Equals(value))
                {
                    _identifiers.InitiatingEndIsTelecommuter = value;
                    Changed = true;
                    _changeList.Add("InitiatingEndIsTelecommuter");
                }
            }
        }

        /// <summary>
        /// Indicates it is a Telecommuter user extension for the Receiving end.
        /// </summary>
        public bool ReceivingEndIsTelecommuter
        {
            get { return _identifiers.ReceivingEndIsTelecommuter; }

            set
            {
                if (!_identifiers.ReceivingEndIsTelecommuter.Equals(value))
                {
                    _identifiers.ReceivingEndIsTelecommuter = value;
                    Changed = true;
                    _changeList.Add("ReceivingEndIsTelecommuter");
                }
            }

        }

        /// <summary>
        /// Indicates it is a extension is an active call at the initiating end.
        /// </summary>
        public bool InitiatingEndIsActiveCall
        {
            get { return _identifiers.InitiatingEndIsActiveCall; }

            set
            {
                if (!_identifiers.InitiatingEndIsActiveCall.Equals(value))
                {
                    _identifiers.InitiatingEndIsActiveCall = value;
                    Changed = true;
                    _changeList.Add("InitiatingEndIsActiveCall");
                }
            }
        }
        /// <summary>
        /// Indicates it is a extension is an active call at the receiving end.
        /// </summary>
        public bool ReceivingEndIsActiveCall
        {
            get { return _identifiers.ReceivingEndIsActiveCall; }

            set
            {
                if (!_identifiers.ReceivingEndIsActiveCall.Equals(value))
                {
                    _identifiers.ReceivingEndIsActiveCall = value;
                    Changed = true;
                    _changeList.Add("ReceivingEndIsActiveCall");
                }
            }

        }

        /// <summary>
        /// Get/Set the routing slies identifiers associated with the call.
        /// </summary>
	    public Galdevia.Sbcc.CSTA.CSTARoutingIdentifier CurrentCallRouting
	    {
		    get
		    {
			    return _callRouting;
		    }

            // CurrentCallRouting and CallTargetting write the same routing object; this one
            // records only a plain label, CallTargetting also embeds the routing change list.
            set
            {
                // Clearing the routing flag before Assign drops any routing change flagged
                // earlier, so the test after it reflects only this assignment.
                _callRouting.Changed = false;
                _callRouting.Assign(value);

                if (_callRouting.Changed)
                {
                    Changed = true;
                    _changeList.Add("CurrentCallRouting");
                }
            }
	    }

        /// <summary>
        /// Get the routing identifiers associated with the call.
        /// </summary>
        public IRoutingIdentifier CallRouting
        {
            get
            {
                return _callRouting;
            }
        }

        /// <summary>
        /// Get/Set the digits identifiers associated with the call.
        /// </summary>
	    public Galdevia.Sbcc.CSTA.CSTADigitsIdentifier CurrentCallNumbers
	    {
		    get
		    {
			    return _callNumbers;
		    }

            set
            {
                // Same reset-then-assign pattern as the routing setter, applied to the digits
                // object.
                _callNumbers.Changed = false;
                _callNumbers.Assign(value);

                if (_callNumbers.Changed)
                {
                    Changed = true;
                    _changeList.Add("CurrentCallNumbers");
                }
            }
	    }

        /// <summary>
        /// Get the digits identifiers associated with the call.
        /// </summary>
        public IDigitsIdentifier CallNumbers
        {
            get
            {
                return _callNumbers;
            }
        }
        
        /// <summary>
        /// String identifying tha call (aggregate of calling line, device/connection and call identifiers).
        /// </summary>
	    public string CallId
	    {
		    get
            {
                return _callId;
		    }

            set
            {
                // The label is built before the field is overwritten so it can show both ids, e.g.
                // "CallId 12 -> 15".
                if (!_callId.Equals(value))
                {
                    _changeList.Add("CallId " + _callId + " -> " + value);
                    _callId = value;
                    Changed = true;
                }
            }
	    }

        /// <summary>
        /// String identifying tha call (aggregate of calling line, device/connection and call identifiers) to be replaced.
        /// </summary>
	    public string NewCallId
	    {
		    get
            {
                return _newCallId;
		    }

            set
            {
                // Same pattern as CallId; _newCallId starts empty and is not copied by Assign.
                if (!_newCallId.Equals(value))
                {
                    _changeList.Add("NewCallId " + _newCallId + " -> " + value);
                    _newCallId = value;
                    Changed = true;
                }
            }
	    }
        
        /// <summary>
        /// Call Line Identification the received end of the call.
        /// </summary>
	    public Notification.IBaseNotification CalledDevice
	    {
		    get
            {
                return _identifiers.CurrentReceivingDevice;
		    }

            // Covers three cases: a new device when one is stored is compared with Equals, a
            // device when none is stored is always recorded, and null clears a stored device; null
            // over null does nothing.
            set
            {
                if (value != null)
                {
                    if (_identifiers.CurrentReceivingDevice != null)
                    {
                        if (!_identifiers.CurrentReceivingDevice.Equals(value))
                        {
                            _identifiers.CurrentReceivingDevice = value;
                            Changed = true;
                            _changeList.Add("CalledDevice");
                        }
                    }
                    else
                    {
                        _identifiers.CurrentReceivingDevice = value;
                        Changed = true;
                        _changeList.Add("CalledDevice");
                    }
                }
                else
                {
                    if (_identifiers.CurrentReceivingDevice != null)
                    {
                        _identifiers.CurrentReceivingDevice = null;
                        Changed = true;
                        _changeList.Add("CalledDevice");
                    }
                }
            }
	    }
        
        /// <summary>
        /// Original Call Line Identification the received end of the call.
        /// </summary>
	    public Notification.IBaseNotification OriginalCalledDevice
	    {
		    get
            {
                return _identifiers.OriginalCalledDevice;
		    }

            // Unlike CalledDevice, these comparisons use != on interface types, which is reference
            // equality, so an equal but different object still counts as a change.
            set
            {
                if (value != null)
                {
                    if (_identifiers.OriginalCalledDevice != value)
                    {
                        _identifiers.OriginalCalledDevice = value;
                        Changed = true;
                        _changeList.Add("OriginalCalledDevice");
                    }
                }
                else
                {
                    if (_identifiers.OriginalCalledDevice != null)
                    {
                        _identifiers.OriginalCalledDevice = null;
                        Changed = true;
                        _changeList.Add("OriginalCalledDevice");
                    }
                }
            }
	    }

        /// <summary>
        /// Call Line Identification of the received end of the call.
        /// </summary>
        public string CalledName
        {
            get
            {
                if (_identifiers != null)
                {
                    if (_identifiers.CurrentReceivingDevice != null)
                    {
                        return _identifiers.CurrentReceivingDevice.Name;
                    }
                }
                return string.Empty;
            }

            // When there is no receiving device the name is silently dropped, since there is
            // nowhere to store it.
            set
            {
                if (_identifiers.CurrentReceivingDevice != null)
                {
                    if (!_identifiers.CurrentReceivingDevice.Name.Equals(value))
                    {
                        _identifiers.CurrentReceivingDevice.Name = value;
                        Changed = true;
                        _changeList.Add("CalledName");
                    }
                }
            }
        }

        /// <summary>
        /// Call End state of the received end of the call.
        /// </summary>
        public State.CallState CalledNameState 
        { 
            // Reads the type-keyed table for the receiving device; with no receiving device the
            // state is Unknown.
            get 
            {
                if (_identifiers.CurrentReceivingDevice != null)
                {
                    return GetCallEndState((Notification.IBaseNotification)_identifiers.CurrentReceivingDevice);
                }
                return Sbcc.State.CallState.Unknown;
            }

            // Goes through SetCallEndState(item), so both state tables are written and a change
            // may be recorded.
            set
            {
                if (_identifiers.CurrentReceivingDevice != null)
                {
                    this.SetCallEndState((Notification.IBaseNotification)_identifiers.CurrentReceivingDevice, value);
                }
            }
        }

        /// <summary>
        /// Call Line Name Identification .
        /// </summary>
        public Notification.NotificationType CalledNameType { get { if (_identifiers != null) {if (_identifiers.CurrentReceivingDevice != null) {return _identifiers.CurrentReceivingDevice.Type;}} return Notification.NotificationType.unknown; } }

        /// <summary>
        /// Call Line Identification the initiating end of the call.
        /// </summary>
        public Notification.IBaseNotification CallingDevice 
        {
		    get
            {            
                return _identifiers.CurrentInitiatingDevice;
            }

            set
            {
                if (value != null)
                {
                    // Reference comparison, as in OriginalCalledDevice.
                    if (_identifiers.CurrentInitiatingDevice != value)
                    {
                        _identifiers.CurrentInitiatingDevice = value;
                        Changed = true;
                        _changeList.Add("CallingDevice");
                    }
                }
                else if (_identifiers.CurrentInitiatingDevice != null)
                {
                    _identifiers.CurrentInitiatingDevice = null;
                    Changed = true;
                    _changeList.Add("CallingDevice");
                }
                else
                {
                    // Null over null: the field is written again but no change is recorded.
                    _identifiers.CurrentInitiatingDevice = null;
                }
            }
	    }
        
        /// <summary>
        /// Call Line Identification of the initiating end of the call.
        /// </summary>
        public string CallingName
        {
            get
            {
                if (_identifiers != null)
                {
                    if (_identifiers.CurrentInitiatingDevice != null)
                    {
                        return _identifiers.CurrentInitiatingDevice.Name;
                    }
                }
                return string.Empty;
            }

            set
            {
                if (_identifiers.CurrentInitiatingDevice != null)
                {
                    if (!_identifiers.CurrentInitiatingDevice.Name.Equals(value))
                    {
                        _identifiers.CurrentInitiatingDevice.Name = value;
                        Changed = true;
                        _changeList.Add("CallingName");
                    }
                }
            }
        }

        /// <summary>
        /// Call End state of the initiating end of the call.
        /// </summary>
        public State.CallState CallingNameState
        {
            // Same lookup as CalledNameState, for the initiating end.
            get
            {
                if (_identifiers != null)
                {
                    if (_identifiers.CurrentInitiatingDevice != null)
                    {
                        return GetCallEndState((Notification.IBaseNotification)_identifiers.CurrentInitiatingDevice);
                    }
                }
                return Sbcc.State.CallState.Unknown;
            }

            set
            {
                if (_identifiers.CurrentInitiatingDevice != null)
                {
                    this.SetCallEndState((Notification.IBaseNotification)_identifiers.CurrentInitiatingDevice, value);
                }
            }
        }

        /// <summary>
        /// Convert the change list into a string.
        /// </summary>
        /// <returns>String representation of the change list.</returns>
        public string ChangeListToString()
        {
            // Empty when nothing changed and routing is unflagged.
            string list = String.Empty;

            if (_changeList != null)
            {
                StringBuilder summary = new StringBuilder();

                foreach (string text in _changeList)
                {
                    // Entries are joined with " ," (space before the comma), so ["CLI", "DDI"]
                    // gives "CLI ,DDI".
                    if (summary.Length == 0)
                    {
                        summary.Append(text);
                    }
                    else
                    {
                        summary.Append(" ," + text);
                    }
                }
                list = summary.ToString();
            }
            // Routing changes are appended even when _changeList is empty, e.g. " routing[...]";
            // after CallTargetting the routing changes can appear both in its list entry and here.
            if (_callRouting != null)
            {
                if (_callRouting.Changed)
                {
                    list += " routing[" + _callRouting.ChangeListToString() + "]";
                }
            }
            return list;
        }

        /// <summary>
        /// Indication the notification has changed since being found.
        /// </summary>
        public bool Changed
        {
            // True if this object or its digits or routing child has been flagged; the identifiers
            // object's own flag is not read here.
            get
            {
                bool changeState = false;
                if (_callNumbers != null)
                {
                    changeState |= _callNumbers.Changed;
                }
                if (_callRouting != null)
                {
                    changeState |= _callRouting.Changed;
                }
                // A change flagged only on a child makes Changed true even though _changed and
                // _changeList may be untouched.
                changeState |= _changed;
                return changeState;
            }
            set
            {
                // Resetting clears the list, the counter and both child flags together, so the
                // next ChangeListToString starts from nothing.
                if (!value)
                {
                    _changed = value;
                    _changedCount = 0;
                    _changeList.Clear();
                    _callRouting.Changed = value;
                    _callNumbers.Changed = value;
                }
                else
                {
                    // Each true assignment adds one to the counter, even when Changed was already
                    // true.
                    _changed = value;
                    _changedCount++;
                }
            }
        }

        /// <summary>
        /// This is incremented each time the call is set to be changed,
        /// it is reset when the changes are cleared.
        /// </summary>
        public int ChangedCount
        {
            get
            {
                return _changedCount;
            }
        }

        /// <summary>
        /// Indicates that the segment is being deleted due to segment differences or idled tracking.
        /// </summary>
        public DeletionIndicationEnumeration Deleting { get { return _deleting; } set { _deleting = value; } }

        /// <summary>
        /// Indicates a hunt group change for the call.
        /// </summary>
        public bool HuntGroupChange { get { return _huntGroupChange; } set { _huntGroupChange = value; } }

        /// <summary>
        /// String identifying the application used at the initiator end.
        /// </summary>
        public string InitiatingEndAssistance { get { return _initiatingEndAssistance; } set { _initiatingEndAssistance = value; } }

        /// <summary>
        /// String identifying the application used at the received end.
        /// </summary>
        public string ReceivingEndAssistance { get { return _receivingEndAssistance; } set { _receivingEndAssistance = value; } }
#endregion

#region Private Methods
        /// <summary>
        /// Save the call end state for a device.
        /// </summary>
        /// <param name="item">Notification item, normally Initiating / Received device.</param>
        /// <param name="endState">Call status for the item.</param>
        public void SetCallEndState(Notification.IBaseNotification item, State.CallState endState)
        {
            // A null item is ignored; otherwise the state is written to both tables, the
            // integer-keyed one first.
            if (item != null)
            {
                this.SetCallEndState(item.GetIdentifier(), endState);
                this.SetCallEndState(item.Type.ToString(), item.GetIdentifier(), endState);
            }
        }

        /// <summary>
        /// Stores a state by integer identifier with no change tracking. Assigned only replaces
        /// Unknown, so an end already in any other state keeps it; every other state always
        /// overwrites; a new identifier is added with whatever state is given.
        /// </summary>
        public void SetCallEndState(int identifier, State.CallState endState)
        {
            if (_callEndStates.ContainsKey(identifier))
            {
                // Example: stored Unknown and new Assigned gives Assigned; stored any other state
                // and new Assigned leaves the stored state.
                if (endState == Sbcc.State.CallState.Assigned)
                {
                    if ((State.CallState)_callEndStates[identifier] == Sbcc.State.CallState.Unknown)
                    {
                        _callEndStates[identifier] = endState;
                    }
                }
                else
                {
                    _callEndStates[identifier] = endState;
                }
            }
            else
            {
                _callEndStates.Add(identifier, endState);
            }
        }
        /// <summary>
        /// Get the call end state for a device.
        /// </summary>
        /// <param name="item">Notification item, normally Initiating / Received device.</param>
        /// <returns></returns>
        public State.CallState GetCallEndState(Notification.IBaseNotification item)
        {
            // Reads the type-keyed table, not the integer-keyed one, and gives Unknown for a null
            // item.
            if (item != null)
            {
                // Argument order here is identifier then type, matching the private reader below.
                return GetCallEndState(item.GetIdentifier(), item.Type.ToString());
            }
            return Sbcc.State.CallState.Unknown;
        }

        /// <summary>
        /// The only reader of the integer-keyed table; a missing identifier gives Unknown.
        /// </summary>
        public State.CallState GetCallEndState(int identifier)
        {
            if (_callEndStates.ContainsKey(identifier))
            {
                return (State.CallState)_callEndStates[identifier];
            }
            return Sbcc.State.CallState.Unknown;
        }

        /// <summary>
        /// True once the item has any state other than Unknown in the type-keyed table; a null item
        /// gives false.
        /// </summary>
        public bool CallEndAssigned(Notification.IBaseNotification item)
        {
            return GetCallEndState(item) != Sbcc.State.CallState.Unknown;
        }

        /// <summary>
        /// Same rules as the integer overload, but the key combines the item type name with its
        /// identifier and every real change is recorded. Example: type trunk, identifier 42, stored
        /// Unknown, new Assigned gives key "trunk-42" and the entry "EndState42
        /// Unknown-&gt;Assigned".
        /// </summary>
        private void SetCallEndState(string identifierType, int identifier, State.CallState endState)
        {
            string key = identifierType + "-" + identifier;
            if (_callEndStatesByType.ContainsKey(key))
            {
                // Assigned only upgrades an Unknown entry, so an end that reached another state is
                // not moved back to Assigned.
                if (endState == Sbcc.State.CallState.Assigned)
                {
                    if ((State.CallState)_callEndStatesByType[key] == Sbcc.State.CallState.Unknown)
                    {
                        if (!((State.CallState)_callEndStatesByType[key]).Equals(endState))
                        {
                            _changeList.Add("EndState" + identifier + " " + (State.CallState)_callEndStatesByType[key] + "->" + endState);
                            _callEndStatesByType[key] = endState;
                            Changed = true;
                        }
                    }
                }
                else
                {
                    // Any state other than Assigned replaces the stored one when it differs, and
                    // the old and new values go into the change list.
                    if (!((State.CallState)_callEndStatesByType[key]).Equals(endState))
                    {
                        _changeList.Add("EndState" + identifier + " " + (State.CallState)_callEndStatesByType[key] + "->" + endState);
                        _callEndStatesByType[key] = endState;
                        Changed = true;
                    }
                }
            }
            else
            {
                // The first state for a key counts as a change even if it is Unknown, logged as
                // e.g. "EndState42(New) Assigned".
                _callEndStatesByType.Add(key, endState);
                Changed = true;
                _changeList.Add("EndState" + identifier + "(New) " + endState);
            }
        }
        /// <summary>
        /// Get the call end state for a device.
        /// </summary>
        /// <param name="item">Notification item, normally Initiating / Received device.</param>
        /// <returns></returns>
        public State.CallState GetCallEndStateFromType(Notification.IBaseNotification item)
        {
            // Same result as GetCallEndState(item); both read the type-keyed table.
            if (item != null)
            {
                return GetCallEndState(item.GetIdentifier(), item.Type.ToString());
            }
            return Sbcc.State.CallState.Unknown;
        }
        private State.CallState GetCallEndState(int identifier, string identifierType)
        {
            // The key must be built exactly as in the private setter, "type-identifier", or
            // lookups miss and return Unknown.
            string key = identifierType + "-" + identifier;
            if (_callEndStatesByType.ContainsKey(key))
            {
                return (State.CallState)_callEndStatesByType[key];
            }
            return Sbcc.State.CallState.Unknown;
        }
#endregion


        /// <summary>
        /// Call Line Name Identification .
        /// </summary>
        public Notification.NotificationType CallingNameType
        { 
            // Unknown when there is no initiating device, which DirectionId and DirectionText
            // treat as a reason to reuse their cached direction.
            get 
            {
                if (_identifiers.CurrentInitiatingDevice != null)
                {
                    return _identifiers.CurrentInitiatingDevice.Type;
                }
                return Notification.NotificationType.unknown;
            }
        }
        
        /// <summary>
        /// String containing the number to which the calll was sent to the central telephony office (CTO).
        /// </summary>
	    public string DigitsToCTO
	    {
		    get
            {
                return _callNumbers.DigitsToCTO;
		    }

            set
            {
                // When a value is already stored, any different value including null replaces it;
                // when none is stored, only a non-null value is written.
                if (_callNumbers.DigitsToCTO != null)
                {
                    if (!_callNumbers.DigitsToCTO.Equals(value))
                    {
                        _callNumbers.DigitsToCTO = value;
                        Changed = true;
                        _changeList.Add("DigitsToCTO");
                    }
                }
                else
                {
                    if (value != null)
                    {
                        _callNumbers.DigitsToCTO = value;
                        Changed = true;
                        _changeList.Add("DigitsToCTO");
                    }
                }
            }
	    }

        /// <summary>
        /// String containing the number dialled by the phone user (as opposed to a digit target from hunting or redirection).
        /// </summary>
        public string NumberDialled
        {
            get
            {
                return _callNumbers.NumberDialled;
            }

            // Null or empty values are ignored in both branches, so this setter never clears a
            // stored dialled number.
            set
            {
                if (_callNumbers.NumberDialled != null)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!_callNumbers.NumberDialled.Equals(value))
                        {
                            // Logged before the write so the entry holds the old and new numbers,
                            // e.g. "NumberDialled 100 -> 200".
                            _changeList.Add("NumberDialled " + _callNumbers.NumberDialled + " -> " +  value);
                            _callNumbers.NumberDialled = value;
                            Changed = true;

                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        _callNumbers.NumberDialled = value;
                        Changed = true;
                        _changeList.Add("NumberDialled(new) " + value);
                    }
                }
            }
        }

        /// <summary>
        /// String containing the Calling Line Identifier (this may have SCN Peer Info appended).
        /// </summary>
	    public string CLI
	    {
		    get
            {
                return _callNumbers.CLI;
		    }

            // The business rule on the current configuration decides whether a SIP-style value
            // keeps its address part; the configuration is read only on the paths where a new
            // value is about to be stored.
            set
            {
                if (_callNumbers.CLI != null)
                {
                    // The equality test runs on the incoming value before any address part is
                    // removed.
                    if (!_callNumbers.CLI.Equals(value))
                    {
                        if (!CurrentDeviceHandler.CurrentConfiguration.BusinessRules.SIPAddresswithIP)
                        {
                            if (value != null && value.Contains("@"))
                            {
                                int index = value.LastIndexOf("@");
                                value = value.Remove(index);
                            }
                        }
                        // Uses the already trimmed value, so the log shows what is stored, e.g.
                        // "CLI 1234->5678".
                        _changeList.Add("CLI " + _callNumbers.CLI + "->" + value);
                        _callNumbers.CLI = value;
                        Changed = true;
                    }
                }
                else
                {
                    if (value != null)
                    {
                        if (!CurrentDeviceHandler.CurrentConfiguration.BusinessRules.SIPAddresswithIP)
                        {
                            if (value.Contains("@"))
                            {
                                int index = value.LastIndexOf("@");
                                value = value.Remove(index);
                            }
                        }
                        _callNumbers.CLI = value;
                        Changed = true;
                        _changeList.Add("CLI");
                    }
                }
            }
	    }

        /// <summary>
        /// String containing the Dialled Directory Number or Digits.
        /// </summary>
	    public string DDI
	    {
		    get
            {
                return _callNumbers.DDI;
		    }

            // Same trimming rule and order as CLI, but the change entry is only the label "DDI"
            // without values.
            set
            {
                if (_callNumbers.DDI != null)
                {
                    if (!_callNumbers.DDI.Equals(value))
                    {
                        if (!CurrentDeviceHandler.CurrentConfiguration.BusinessRules.SIPAddresswithIP)
                        {
                            if (value != null && value.Contains("@"))
                            {
                                int index = value.LastIndexOf("@");
                                value = value.Remove(index);
                            }
                        }
                        _callNumbers.DDI = value;
                        Changed = true;
                        _changeList.Add("DDI");
                    }
                }
                else
                {
                    if (value != null)
                    {
                        if (!CurrentDeviceHandler.CurrentConfiguration.BusinessRules.SIPAddresswithIP)
                        {
                            if (value.Contains("@"))
                            {
                                int index = value.LastIndexOf("@");
                                value = value.Remove(index);
                            }
                        }
                        _callNumbers.DDI = value;
                        Changed = true;
                        _changeList.Add("DDI");
                    }
                }
            }
	    }
	
	    /// <summary>
	    /// The account code associated with the call.
	    /// </summary>
        string AccountCode
        {
		    get
            {
                return _callRouting.AccountCode;
		    }

            // No access modifier, so this property is private; it follows the same null-aware
            // compare and write pattern as DigitsToCTO, on the routing object.
            set
            {
                if (_callRouting.AccountCode != null)
                {
                    if (!_callRouting.AccountCode.Equals(value))
                    {
                        _callRouting.AccountCode = value;
                        Changed = true;
                        _changeList.Add("AccountCode");
                    }
                }
                else
                {
                    if (value != null)
                    {
                        _callRouting.AccountCode = value;
                        Changed = true;
                        _changeList.Add("AccountCode");
                    }
                }
            }
	    }

        /// <summary>
	    /// Huntgroup number (where applicable).
	    /// </summary>
	    public int HuntgroupId
	    {
		    get
            {
                return _callRouting.HuntgroupId;
		    }

            set
            {
                // Integer comparison, so only a different hunt group number marks a change.
                if (!_callRouting.HuntgroupId.Equals(value))
                {
                    _callRouting.HuntgroupId = value;
                    Changed = true;
                    _changeList.Add("HuntgroupId");
                }
            }
	    }
        
        /// <summary>
        /// String containing a non-switch specific identifier used by the associated switch (primarily for debug).
        /// </summary>
	    public string OriginalId
	    {
		    get
            {
                return _callNumbers.OriginalId;
		    }

            set
            {
                // Same null-aware pattern as DigitsToCTO, on the digits object.
                if (_callNumbers.OriginalId != null)
                {
                    if (!_callNumbers.OriginalId.Equals(value))
                    {
                        _callNumbers.OriginalId = value;
                        Changed = true;
                        _changeList.Add("OriginalId");
                    }
                }
                else
                {
                    if (value != null)
                    {
                        _callNumbers.OriginalId = value;
                        Changed = true;
                        _changeList.Add("OriginalId");
                    }
                }
            }
	    }
        
        /// <summary>
        /// String containing the RelatedCallId from the switch.
        /// </summary>
	    public string RelatedCallId
	    {
		    get
            {
                return _callNumbers.RelatedCallId;
		    }

            set
            {
                // Same null-aware pattern, so setting null over a stored id clears it and records
                // a change.
                if (_callNumbers.RelatedCallId != null)
                {
                    if (!_callNumbers.RelatedCallId.Equals(value))
                    {
                        _callNumbers.RelatedCallId = value;
                        Changed = true;
                        _changeList.Add("RelatedCallId");
                    }
                }
                else
                {
                    if (value != null)
                    {
                        _callNumbers.RelatedCallId = value;
                        Changed = true;
                        _changeList.Add("RelatedCallId");
                    }
                }
            }
	    }
        
        /// <summary>
        /// String containing the ReferencedId from either a Transfer or Conference event.
        /// </summary>
	    public string ReferencedId
	    {
		    get
            {
                return _referencedId;
		    }

            set
            {
                // Starts as an empty string and is not copied by Assign.
                if (!_referencedId.Equals(value))
                {
                    _referencedId = value;
                    Changed = true;
                    _changeList.Add("ReferencedId");
                }
            }
	    }

        /// <summary>
        /// Call Targetting for the call.
        /// </summary>
	    public Galdevia.Sbcc.CSTA.CSTARoutingIdentifier CallTargetting
	    {
		    get
		    {
    			return _callRouting;
		    }

            // Routing is assigned as in CurrentCallRouting, but when it changes the list entry
            // embeds the routing child's own change list, e.g. "CallTargetting [...]".
            set
            {
                _callRouting.Changed = false;
                _callRouting.Assign(value);

                if (_callRouting.Changed)
                {
                    _changeList.Add("CallTargetting [" + _callRouting.ChangeListToString() + "]");
                    Changed = true;
                }
            }
	    }

        /// <summary>
        /// Current GROUP TARGET (valid for DCS sync, queues and hausntgroups).
        /// </summary>
	    public string CurrentTarget
	    {
		    get
		    {
                // Empty string when there is no routing object or no last group target.
                if (_callRouting != null)
                {
                    if (!string.IsNullOrEmpty(_callRouting.LastGroupTarget))
                    {
                        return _callRouting.LastGroupTarget;
                    }
                }
                return string.Empty;
		    }
	    }

        /// <summary>
        /// The SCN Peer Identifier (from an incoming call).
        /// </summary>
        public string PeerEndpointId
        {
            // The SCN peer properties below are passthroughs to the routing object with no change
            // tracking; strings read as empty and switch identifiers as -1 when there is no
            // routing object.
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.PeerEndpointId;
                }
                return string.Empty;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.PeerEndpointId = value;
                }
            }
        }

        /// <summary>
        /// The SCN Peer Name Address.
        /// </summary>
        public string CallSCNPeerAddress
        {
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.CallSCNPeerAddress;
                }
                return string.Empty;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.CallSCNPeerAddress = value;
                }
            }
        }

        /// <summary>
        /// The SCN Peer Identifier.
        /// </summary>
        public string CallSCNPeerId
        {
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.CallSCNPeerId;
                }
                return string.Empty;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.CallSCNPeerId = value;
                }
            }
        }


        /// <summary>
        /// The SCN Peer Identifier (from an incoming call) if on a different CS than SBBC.
        /// </summary>
        public int IntitiatingSCNSwitchIdentifier
        {
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.IntitiatingSCNSwitchIdentifier;
                }
                return -1;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.IntitiatingSCNSwitchIdentifier = value;
                }
            }
        }
        /// <summary>
        /// The SCN Peer Identifier (from an outgoing call) if on a different CS than SBBC.
        /// </summary>
        public int ReceivingSCNSwitchIdentifier
        {
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.ReceivingSCNSwitchIdentifier;
                }
                return -1;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.ReceivingSCNSwitchIdentifier = value;
                }
            }
        }


        /// <summary>
        /// The SCN Peer Address (from an incoming call).
        /// </summary>
        public string IntitiatingSCNPeer
        {
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.IntitiatingSCNPeer;
                }
                return string.Empty;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.IntitiatingSCNPeer = value;
                }
            }
        }
        /// <summary>
        /// The SCN Peer Address (from an outgoing call).
        /// </summary>
        public string ReceivingSCNPeer
        {
            get
            {
                if (_callRouting != null)
                {
                    return _callRouting.ReceivingSCNPeer;
                }
                return string.Empty;
            }
            set
            {
                if (_callRouting != null)
                {
                    _callRouting.ReceivingSCNPeer = value;
                }
            }
        }
    
        /// <summary>
        /// Relatively simple output string on changes in call.
        /// </summary>
        /// <returns>String contains call id, two ends and identifier text.</returns>
        public override string ToString()
        {
            // The header has the call id and both end names; device details follow only when an
            // initiating device exists.
            StringBuilder output = new StringBuilder();
            output.AppendFormat("CallNotification: {0} {1} {2}", this.CallId.ToString(), this.CallingName, this.CalledName);
            if (this.CallingDevice != null)
            {
                output.Append(" [initiating end]");
                output.Append(this.CallingDevice.ToString());
                // Nested under the initiating end check, so a segment with only a receiving device
                // prints no device details.
                if (this.CalledDevice != null)
                {
                    output.Append(" [receiving end]");
                    output.Append(this.CalledDevice.ToString());
                }
            }
		    return output.ToString();
        }
   }
}
