/*
 * Holds the routing state of one call as reported over CSTA and records every change to it. Each
 * property setter, and the Assign copy, goes through an UpdateValue overload that compares the old
 * and new values, writes a text entry to the change list, stores the value and sets Changed to
 * true. Setting Changed to true bumps a counter, and setting it to false clears both the counter
 * and the list. Differences sorts selected changes into flag groups on a CSTAIdentifierDifferences
 * object. Equals compares a fixed subset of the fields, and the HuntgroupId setter can fill in the
 * hunt group name and extension through the device handler.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Devices;

namespace Galdevia.Sbcc.CSTA
{
    /// <summary>
    /// CSTA Routing Identifier that relates to a call instance
    /// i.e. on call basis.
    /// </summary>
    [System.CLSCompliant(false)]
    public class CSTARoutingIdentifier : IRoutingIdentifier
    {
        /// <summary>
        /// Stays null when the empty constructor is used. It is read only by the HuntgroupId
        /// setter, which skips the name and extension lookup while it is null.
        /// </summary>
        private IDeviceHandler _deviceHandler = null;
        /// <summary>
        /// The HuntgroupId setter can overwrite this directly, without going through UpdateValue,
        /// so such a change leaves no entry in the change list.
        /// </summary>
        private string _huntgroupName = string.Empty;
        /// <summary>
        /// Written by the HuntgroupId lookup or the HuntgroupExtension setter. Assign, Equals and
        /// Differences all leave this field out.
        /// </summary>
        private string _huntgroupExtension = string.Empty;
        private int _huntgroupId = 0;
        private string _aaTarget = string.Empty;
        private string _firstGroupTarget = string.Empty;
        /// <summary>
        /// Assign copies this field, but Equals and Differences do not compare it.
        /// </summary>
        private int _firstGroupTargetId = 0;
        private string _lastGroupTarget = string.Empty;
        private bool _newGroupTarget = false;
        private string _firstUserTarget = string.Empty;
        private string _lastUserTarget = string.Empty;
        private string _firstShortCode = string.Empty;
        private string _firstShortCodeSource = string.Empty;
        private string _accountCode = string.Empty;
        private string _voicemailGroupName = string.Empty;
        private string _voicemailTopic = string.Empty;
        private string _voicemailAnnotation = string.Empty;
        /// <summary>
        /// Only the Recording property touches this flag. Assign, Equals and Differences leave it
        /// alone.
        /// </summary>
        private bool _recording = false;
        private bool _voicemailAnswered = false;
        private string _callDirection = string.Empty;
        private bool _overflow = false;
        private string _overflowFrom = string.Empty;
        /// <summary>
        /// Only the PreviousEnd property touches this value. It is not copied by Assign and not
        /// compared by Equals.
        /// </summary>
        private string _previousEnd = string.Empty;
        private bool _transfer = false;
        private string _manualTransfer = string.Empty;
        private string _automaticTransfer = string.Empty;
        /// <summary>
        /// The forward flag and the two forward strings below are copied by Assign, but neither
        /// Equals nor Differences compares them.
        /// </summary>
        private bool _forward = false;
        private string _manualForward = string.Empty;
        private string _automaticForward = string.Empty;
        private bool _callbackRequest = false;
        private string _conferenceId = string.Empty;        
        /// <summary>
        /// The counts start at -1 rather than 0, so the first real value is always logged as a
        /// change. For example, setting TargettingCount to 0 on a new instance adds the entry
        /// "TargettingCount -1-&gt;0".
        /// </summary>
        private int _targettingCount = -1;
        private int _transferCount = -1;
        private int _noAnswerCount = -1;
        /// <summary>
        /// Dirty flag set by every UpdateValue that actually changes a field. It is cleared only by
        /// assigning Changed = false, which also resets the counter and the list.
        /// </summary>
        private bool _changed = false;
        /// <summary>
        /// Counts individual field updates since the last reset, not a yes/no state. Three changed
        /// properties give a value of 3.
        /// </summary>
        private int _changedCount = 0;
        /// <summary>
        /// Created once and never replaced. Changed = false empties it in place, so anyone holding
        /// the list from ChangedList sees it become empty.
        /// </summary>
        private List<String> _changeList = new List<String>();
        private string _callSCNPeerAddress = string.Empty;
        private string _callSCNPeerId = string.Empty;
        /// <summary>
        /// The SCN switch identifiers start at -1, while the SCN strings start empty.
        /// </summary>
        private int _intitiatingSCNSwitchIdentifier = -1;
        private int _receivingSCNSwitchIdentifier = -1;
        private string _intitiatingSCNPeer = string.Empty;
        private string _receivingSCNPeer = string.Empty;
        private string _peerEndpointId = string.Empty;
        
        /// <summary>
        /// Empty Constructor.
        /// </summary>
        public CSTARoutingIdentifier()
        {
        }

        /// <summary>
        /// Constructor that allows a device handler to be set
        /// </summary>
        /// <param name="deviceHandler">device handler</param>
        public CSTARoutingIdentifier(IDeviceHandler deviceHandler)
        {
            // The handler is kept so that later HuntgroupId changes can be resolved to a hunt
            // group name and extension.
            _deviceHandler = deviceHandler;
        }
        
        /// <summary>
        /// Assign another CSTARoutingIdentifier to this one
        /// </summary>
        /// <param name="value"></param>
        public void Assign(CSTARoutingIdentifier value)
        {
            // Resetting first clears the log and the counter, so afterwards the list holds only
            // the fields in which value differed from this instance. If nothing differed, Changed
            // stays false. Value must not be null, because its fields are read directly. Raw
            // fields are copied, so the LastUserTarget and LastGroupTarget fallbacks do not apply
            // here.
            Changed = false;
            // Calls UpdateValue directly instead of the HuntgroupId setter, so no device lookup
            // happens. The hunt group name is copied on the next line instead, and the extension
            // is not copied at all.
            UpdateValue(ref _huntgroupId, "HuntgroupId", value._huntgroupId);
            UpdateValue(ref _huntgroupName, "HuntgroupName", value._huntgroupName);
            UpdateValue(ref _accountCode, "AccountCode", value._accountCode);
            UpdateValue(ref _aaTarget, "AATarget", value._aaTarget);
            UpdateValue(ref _firstGroupTarget, "FirstGroupTarget", value._firstGroupTarget);
            UpdateValue(ref _firstGroupTargetId, "FirstGroupTargetId", value._firstGroupTargetId);
            UpdateValue(ref _lastGroupTarget, "LastGroupTarget", value._lastGroupTarget);
            UpdateValue(ref _firstUserTarget, "FirstUserTarget", value._firstUserTarget);
            UpdateValue(ref _lastUserTarget, "LastUserTarget", value._lastUserTarget);
            UpdateValue(ref _firstShortCode, "FirstShortCode", value._firstShortCode);
            UpdateValue(ref _firstShortCodeSource, "FirstShortCodeSource", value._firstShortCodeSource);
            // Entries from this copy are logged under "VoiceMailGroup", while the
            // VoicemailGroupName setter logs the same field as "VoicemailGroupName".
            UpdateValue(ref _voicemailGroupName, "VoiceMailGroup", value._voicemailGroupName);
            UpdateValue(ref _voicemailTopic, "VoicemailTopic", value._voicemailTopic);
            UpdateValue(ref _voicemailAnnotation, "VoicemailAnnotation", value._voicemailAnnotation);
            UpdateValue(ref _voicemailAnswered, "VoicemailAnswered", value._voicemailAnswered);
            UpdateValue(ref _callDirection, "CallDirection", value._callDirection);
            UpdateValue(ref _overflow, "Overflow", value._overflow);
            UpdateValue(ref _overflowFrom, "OverflowFrom", value._overflowFrom);
            UpdateValue(ref _transfer, "Transfer", value._transfer);
            UpdateValue(ref _manualTransfer, "ManualTransfer", value._manualTransfer);
            UpdateValue(ref _automaticTransfer, "AutomaticTransfer", value._automaticTransfer);
            UpdateValue(ref _forward, "Forward", value._forward);
            UpdateValue(ref _manualForward, "ManualForward", value._manualForward);
            UpdateValue(ref _automaticForward, "AutomaticForward", value._automaticForward);
            UpdateValue(ref _callbackRequest, "CallbackRequest", value._callbackRequest);
            UpdateValue(ref _conferenceId, "ConferenceId", value._conferenceId);
            UpdateValue(ref _targettingCount, "TargettingCount", value._targettingCount);
            UpdateValue(ref _transferCount, "TransferCount", value._transferCount);
            UpdateValue(ref _callSCNPeerAddress, "CallSCNPeerAddress", value._callSCNPeerAddress);
            UpdateValue(ref _callSCNPeerId, "CallSCNPeerId", value._callSCNPeerId);
            UpdateValue(ref _intitiatingSCNSwitchIdentifier, "IntitiatingSCNSwitchIdentifier", value._intitiatingSCNSwitchIdentifier);
            UpdateValue(ref _receivingSCNSwitchIdentifier, "ReceivingSCNSwitchIdentifier", value._receivingSCNSwitchIdentifier);
            UpdateValue(ref _intitiatingSCNPeer, "IntitiatingSCNPeer", value._intitiatingSCNPeer);
            UpdateValue(ref _receivingSCNPeer, "ReceivingSCNPeer", value._receivingSCNPeer);
            UpdateValue(ref _peerEndpointId, "PeerEndpointId", value._peerEndpointId);
            UpdateValue(ref _noAnswerCount, "NoAnswerCount", value._noAnswerCount);
            UpdateValue(ref _newGroupTarget, "NewGroupTarget", value._newGroupTarget);
        }

        /// <summary>
        /// String overload, compared with the ordinal, case-sensitive instance Equals. A null value
        /// counts as a change from any non-null string, but null to null does nothing. For example,
        /// changing "" to "12" for AccountCode logs "AccountCode -&gt;12".
        /// </summary>
        private void UpdateValue(ref string property, string propertyName, string value)
        {
            // The null test is needed because calling Equals on a null field would throw. The else
            // branch handles a null field instead.
            if (property != null)
            {
                if (!property.Equals(value))
                {
                    // The entry is written before the assignment so that it still holds the old
                    // value.
                    _changeList.Add(propertyName + " " + property + "->" + value);
                    property = value;
                    // Each time this runs, the Changed setter adds one to ChangedCount, even when
                    // Changed was already true.
                    Changed = true;
                }
            }
            else if (value != null)
            {
                // The field is null here, and string concatenation renders it as empty. Changing
                // null to "A" for ConferenceId logs "ConferenceId ->A".
                _changeList.Add(propertyName + " " + property + "->" + value);
                property = value;
                Changed = true;
            }
        }

        /// <summary>
        /// Integer overload with the same compare, log, store and flag steps. Changing
        /// TransferCount from -1 to 2 logs "TransferCount -1-&gt;2".
        /// </summary>
        private void UpdateValue(ref int property, string propertyName, int value)
        {
            if (!property.Equals(value))
            {
                _changeList.Add(propertyName + " " + property + "->" + value);
                property = value;
                Changed = true;
            }
        }

        /// <summary>
        /// Boolean overload. Its entry has a different shape, giving only the name and the new
        /// value, for example "Overflow True" with no old value or arrow.
        /// </summary>
        private void UpdateValue(ref bool property, string propertyName, bool value)
        {
            if (!property.Equals(value))
            {
                property = value;
                Changed = true;
                _changeList.Add(propertyName + " " + value.ToString());
            }
        }

        /// <summary>
        /// Joins the change entries in order with " ," between them. For example, "HuntgroupId
        /// 0-&gt;5" and "Overflow True" become "HuntgroupId 0-&gt;5 ,Overflow True". An empty list
        /// gives an empty string.
        /// </summary>
        public string ChangeListToString()
        {
            if (_changeList != null)
            {
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                foreach (string value in _changeList)
                {
                    // The first entry is written without a separator, so the result never starts
                    // with " ,".
                    if (result.Length == 0)
                    {
                        result.Append(value);
                    }
                    else
                    {
                        result.Append(" ," + value);
                    }
                }
                return result.ToString();
            }
            else
                return string.Empty;
        }
        
        /// <summary>
        /// Equals test between value and current instance.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="differenceResult"></param>
        /// <returns></returns>
        public bool Differences(CSTARoutingIdentifier value, ref CSTAIdentifierDifferences differenceResult)
        {
            // When the caller passes null, a new flags object is created and handed back through
            // the ref parameter. An object that is passed in only ever has flags set to true,
            // never cleared, so reusing it across calls builds up the flags.
            if (differenceResult == null)
            {
                differenceResult = new CSTAIdentifierDifferences();
            }
            bool result = false;
            // A null value returns false, and the flags object is left as it was.
            if (value != null)
            {
                // Only the fields checked below affect the result. Names, voicemail data, targets
                // and the transfer and forward strings never make Differences return true.
                if (!string.Equals(_accountCode, value.AccountCode))
                {
                    differenceResult.AccountCodeChanged = true;
                    result = true;
                }
                
                // A hunt group change sets two flags, the general TargetChanged and the more
                // specific HuntgroupTargetChanged.
                if (!HuntgroupId.Equals(value.HuntgroupId))
                {
                    differenceResult.TargetChanged = true;
                    differenceResult.HuntgroupTargetChanged = true;
                    result = true;
                }
                if (!Overflow.Equals(value.Overflow))
                {
                    differenceResult.OverflowChanged = true;
                    result = true;
                }
                // OverflowChanged is set by a change in either the overflow flag or its source, so
                // it cannot tell which of the two changed.
                if (!string.Equals(OverflowFrom, value.OverflowFrom))
                {
                    differenceResult.OverflowChanged = true;
                    result = true;
                }
                if (!Transfer.Equals(value.Transfer))
                {
                    differenceResult.TransferChanged = true;
                    result = true;
                }
                if (!TransferCount.Equals(value.TransferCount))
                {
                    differenceResult.TransferChanged = true;
                    result = true;
                }
                // A targeting count change sets TargetChanged but not HuntgroupTargetChanged.
                if (!TargettingCount.Equals(value.TargettingCount))
                {
                    differenceResult.TargetChanged = true;
                    result = true;
                }
                // The seven SCN comparisons that follow all set the same SCNChanged flag.
                if (!string.Equals(_callSCNPeerAddress, value._callSCNPeerAddress))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                if (!string.Equals(_callSCNPeerId, value._callSCNPeerId))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                if (!_intitiatingSCNSwitchIdentifier.Equals(value._intitiatingSCNSwitchIdentifier))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                if (!_receivingSCNSwitchIdentifier.Equals(value._receivingSCNSwitchIdentifier))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                if (!string.Equals(_intitiatingSCNPeer, value._intitiatingSCNPeer))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                if (!string.Equals(_receivingSCNPeer, value._receivingSCNPeer))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                if (!string.Equals(_peerEndpointId, value._peerEndpointId))
                {
                    differenceResult.SCNChanged = true;
                    result = true;
                }
                // A NewGroupTarget difference sets no flag, so the method can return true while
                // every flag on the result object is false.
                if (_newGroupTarget != value._newGroupTarget)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Equals test between value and current instance.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Equals(CSTARoutingIdentifier value)
        {
            // Compares raw fields and returns false at the first mismatch. Value must not be null.
            // The hunt group extension, the first group target id, recording, previous end, the
            // forward fields, the three counts and the change tracking state are not compared. So
            // two instances can be equal here while Differences still reports transfer or
            // targeting count changes.
            if (!_huntgroupId.Equals(value._huntgroupId))
            {
                return false;
            }

            if (!string.Equals(_huntgroupName, value._huntgroupName))
            {
                return false;
            }

            if (!string.Equals(_accountCode, value._accountCode))
            {
                return false;
            }

            if (!string.Equals(_aaTarget, value._aaTarget))
            {
                return false;
            }

            if (!string.Equals(_firstGroupTarget, value._firstGroupTarget))
            {
                return false;
            }

            if (!string.Equals(_lastGroupTarget, value._lastGroupTarget))
            {
                return false;
            }

            // The raw user target fields are compared here, not the getters. An empty last target
            // and a last target equal to the first one therefore count as different, even though
            // LastUserTarget returns the same value for both.
            if (!string.Equals(_firstUserTarget, value._firstUserTarget))
            {
                return false;
            }

            if (!string.Equals(_lastUserTarget, value._lastUserTarget))
            {
                return false;
            }

            if (!string.Equals(_firstShortCode, value._firstShortCode))
            {
                return false;
            }

            if (!string.Equals(_firstShortCodeSource, value._firstShortCodeSource))
            {
                return false;
            }

            if (!string.Equals(_voicemailGroupName, value._voicemailGroupName))
            {
                return false;
            }

            if (!string.Equals(_voicemailTopic, value._voicemailTopic))
            {
                return false;
            }

            if (!string.Equals(_voicemailAnnotation, value._voicemailAnnotation))
            {
                return false;
            }

            if (!_voicemailAnswered.Equals(value._voicemailAnswered))
            {
                return false;
            }

            if (!string.Equals(_callDirection, value._callDirection))
            {
                return false;
            }

            if (!_overflow.Equals(value._overflow))
            {
                return false;
            }

            if (!string.Equals(_overflowFrom, value._overflowFrom))
            {
                return false;
            }

            if (!_transfer.Equals(value._transfer))
            {
                return false;
            }


            if (!string.Equals(_manualTransfer, value._manualTransfer))
            {
                return false;
            }

            if (!string.Equals(_automaticTransfer, value._automaticTransfer))
            {
                return false;
            }

            if (!_callbackRequest.Equals(value._callbackRequest))
            {
                return false;
            }

            if (!string.Equals(_conferenceId, value._conferenceId))
            {
                return false;
            }

            if (!string.Equals(_callSCNPeerAddress, value._callSCNPeerAddress))
            {
                return false;
            }

            if (!string.Equals(_callSCNPeerId, value._callSCNPeerId))
            {
                return false;
            }

            if (!_intitiatingSCNSwitchIdentifier.Equals(value._intitiatingSCNSwitchIdentifier))
            {
                return false;
            }

            if (!_receivingSCNSwitchIdentifier.Equals(value._receivingSCNSwitchIdentifier))
            {
                return false;
            }

            if (!string.Equals(_intitiatingSCNPeer, value._intitiatingSCNPeer))
            {
                return false;
            }

            if (!string.Equals(_receivingSCNPeer, value._receivingSCNPeer))
            {
                return false;
            }

            if (!string.Equals(_peerEndpointId, value._peerEndpointId))
            {
                return false;
            }

            if (_newGroupTarget != value._newGroupTarget)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Equals test between value and current instance.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Any CSTARoutingIdentifier goes to the field-by-field comparison. A null obj fails
            // the type test, and other types fall back to reference equality, so both return
            // false.
            if (obj is CSTARoutingIdentifier)
            {
                return Equals((CSTARoutingIdentifier)obj);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Hash code - constant for all instances.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A constant hash keeps equal instances hashing alike even though their fields are
            // mutable. The cost is that hash-based collections put every instance in one bucket
            // and fall back to Equals for every lookup.
            return 0;
        }

        /// <summary>
        /// Current value of the HuntgroupName - returned by CSTA as CSTARoutingInformationType->HuntGroup
        /// </summary>
        public string HuntgroupName
        {
            set
            {
                UpdateValue(ref _huntgroupName, "HuntgroupName", value);
            }
            get
            {
                return _huntgroupName;
            }
        }

        /// <summary>
        /// Current value of the AATarget - returned by CSTA as CSTARoutingInformationType->AATarget
        /// </summary>
        public string AATarget
        {
            set
            {
                UpdateValue(ref _aaTarget, "AATarget", value);
            }
            get
            {
                return _aaTarget;
            }
        }

        /// <summary>
        /// Current value of the AccountCode - returned by CSTA as CSTARoutingInformationType->CallAccountCode
        /// </summary>
        public string AccountCode
        {
            set
            {
                UpdateValue(ref _accountCode, "AccountCode", value);
            }
            get
            {
                return _accountCode;
            }
        }

        /// <summary>
        /// Current value of the Recording - returned by CSTA as CSTARoutingInformationType->Recording
        /// </summary>
        public bool Recording
        {
            set
            {
                // Recording changes are logged and counted, but they show up in neither Equals nor
                // Differences.
                UpdateValue(ref _recording, "Recording", value);
            }
            get
            {
                return _recording;
            }
        }

        /// <summary>
        /// Current value of the CallbackRequest - returned by CSTA as CSTARoutingInformationType->CallbackRequest
        /// </summary>
        public bool CallbackRequest
        {
            set
            {
                UpdateValue(ref _callbackRequest, "CallbackRequest", value);
            }
            get
            {
                return _callbackRequest;
            }
        }

        /// <summary>
        /// Current value of the ConferenceId - returned by CSTA as CSTARoutingInformationType->ConferenceId
        /// </summary>
        public string ConferenceId
        {
            set
            {
                UpdateValue(ref _conferenceId, "ConferenceId", value);
            }
            get
            {
                return _conferenceId;
            }
        }

        /// <summary>
        /// Previous User Target
        /// </summary>
        public string LastUserTarget
        {
            set
            {
                UpdateValue(ref _lastUserTarget, "LastUserTarget", value);
            }
            get
            {
                // An empty or null last user target falls back to the first one. With last "" and
                // first "201", this returns "201", and it returns "" only when both are empty.
                if (string.IsNullOrEmpty(_lastUserTarget))
                {
                    return _firstUserTarget;
                }
                return _lastUserTarget;
            }
        }

        /// <summary>
        /// First user Target
        /// </summary>
        public string FirstUserTarget
        {
            set
            {
                UpdateValue(ref _firstUserTarget, "FirstUserTarget", value);
            }
            get
            {
                return _firstUserTarget;
            }
        }

        /// <summary>
        /// Previous Group Target
        /// </summary>
        public string LastGroupTarget
        {
            set
            {
                UpdateValue(ref _lastGroupTarget, "LastGroupTarget", value);
            }
            get
            {
                // Same fallback as LastUserTarget. With no later group target recorded, the first
                // group target is returned.
                if (string.IsNullOrEmpty(_lastGroupTarget))
                {
                    return _firstGroupTarget;
                }
                return _lastGroupTarget;
            }
        }

        /// <summary>
        /// Identification that the call has been to a new group since last update
        /// </summary>
        public bool NewGroupTarget
        {
            set
            {
                // Equals compares this flag, and Differences returns true when it differs, but no
                // flag is set for it.
                UpdateValue(ref _newGroupTarget, "NewGroupTarget", value);
            }
            get
            {
                return _newGroupTarget;
            }
        }

        /// <summary>
        /// First agent extension encountered.
        /// </summary>
        public string FirstGroupTarget
        {
            set
            {
                UpdateValue(ref _firstGroupTarget, "FirstGroupTarget", value);
            }
            get
            {
                return _firstGroupTarget;
            }
        }

        /// <summary>
        /// First agent device Id encountered
        /// </summary>
        public int FirstGroupTargetId
        {
            set
            {
                UpdateValue(ref _firstGroupTargetId, "FirstGroupTargetId", value);
            }
            get
            {
                return _firstGroupTargetId;
            }
        }

        /// <summary>
        /// First shortcode code encountered
        /// </summary>
        public string FirstShortCode
        {
            set
            {
                UpdateValue(ref _firstShortCode, "FirstShortCode", value);
            }
            get
            {
                return _firstShortCode;
            }
        }

        /// <summary>
        /// Source of the First Shortcode. 
        /// Usually the ANI.
        /// </summary>
        public string FirstShortCodeSource
        {
            set
            {
                UpdateValue(ref _firstShortCodeSource, "FirstShortCodeSource", value);
            }
            get
            {
                return _firstShortCodeSource;
            }
        }

        /// <summary>
        /// VoiceMail annotation
        /// </summary>
        public string VoicemailAnnotation
        {
            set
            {
                UpdateValue(ref _voicemailAnnotation, "VoicemailAnnotation", value);
            }
            get
            {
                return _voicemailAnnotation;
            }
        }

        /// <summary>
        /// VoiceMail Group
        /// </summary>
        public string VoicemailGroupName
        {
            set
            {
                // Logs under "VoicemailGroupName", a different entry name from the
                // "VoiceMailGroup" that Assign uses for this field.
                UpdateValue(ref _voicemailGroupName, "VoicemailGroupName", value);
            }
            get
            {
                return _voicemailGroupName;
            }
        }

        /// <summary>
        /// VoiceMail Topic
        /// </summary>
        public string VoicemailTopic
        {
            set
            {
                UpdateValue(ref _voicemailTopic, "VoicemailTopic", value);
            }
            get
            {
                return _voicemailTopic;
            }
        }

        /// <summary>
        /// Voicemail answered
        /// </summary>
        public bool VoicemailAnswered
        {
            set
            {
                UpdateValue(ref _voicemailAnswered, "VoicemailAnswered", value);
            }
            get
            {
                return _voicemailAnswered;
            }
        }

        /// <summary>
        /// CallDirection In/Out
        /// </summary>
        public string CallDirection
        {
            set
            {
                UpdateValue(ref _callDirection, "CallDirection", value);
            }
            get
            {
                return _callDirection;
            }
        }

        /// <summary>
        /// Current value of the HuntgroupId - returned by CSTA as CSTARoutingInformationType->HuntGroupId
        /// </summary>
        public int HuntgroupId
        {
            set
            {
                // The lookup must run before UpdateValue below. After the update the field already
                // equals value, so this test would fail. The lookup runs only when the id really
                // changes and a handler is present.
                if ((_huntgroupId.Equals(value) == false) &&
                    (_deviceHandler != null))
                {
                    var huntNotification = _deviceHandler.GetHuntgroupObjectByIdentifier(value);
                    // When the handler returns null, the old name and extension stay in place
                    // while the id still changes.
                    if (huntNotification != null)
                    {
                        // The name and extension are written straight to their fields, bypassing
                        // UpdateValue. Only the id change gets logged. For example, going from 0
                        // to 5 with a result named "Sales" at extension "300" logs just
                        // "HuntgroupId 0->5".
                        _huntgroupExtension = huntNotification.Extension;
                        _huntgroupName = huntNotification.Name;
                    }

                }
                // This runs on every set, with or without a handler, so the id change is always
                // logged when the value differs.
                UpdateValue(ref _huntgroupId, "HuntgroupId", value);
            }
            get
            {
                return _huntgroupId;
            }
        }

        /// <summary>
        /// Current value of the HuntgroupExtension - returned by CSTA as CSTARoutingInformationType->HuntGroupExt
        /// </summary>
        public string HuntgroupExtension
        {
            set
            {
                UpdateValue(ref _huntgroupExtension, "HuntgroupExtension", value);
            }
            get
            {
                return _huntgroupExtension;
            }
        }

        /// <summary>
        /// Current value of the Overflow - returned by CSTA as CSTARoutingInformationType->Overflow
        /// </summary>
        public bool Overflow
        {
            set
            {
                UpdateValue(ref _overflow, "Overflow", value);
            }
            get
            {
                return _overflow;
            }
        }

        /// <summary>
        /// Current value of the string OverflowFrom - returned by CSTA as CSTARoutingInformationType->OverflowFrom
        /// </summary>
        public string OverflowFrom
        {
            set
            {
                UpdateValue(ref _overflowFrom, "OverflowFrom", value);
            }
            get
            {
                return _overflowFrom;
            }
        }

        /// <summary>
        /// Previous party disconnected normal/unexpected
        /// </summary>
        public string PreviousEnd
        {
            set
            {
                // Changes are logged and counted, but Assign does not copy this value and Equals
                // does not compare it.
                UpdateValue(ref _previousEnd, "PreviousEnd", value);
            }
            get
            {
                return _previousEnd;
            }
        }

        /// <summary>
        /// Current value of the Transfer - returned by CSTA as CSTARoutingInformationType->Transfer
        /// </summary>
        public bool Transfer
        {
            set
            {
                UpdateValue(ref _transfer, "Transfer", value);
            }
            get
            {
                return _transfer;
            }
        }

        /// <summary>
        /// Current value of the Manual Transfer - returned by CSTA as CSTARoutingInformationType->ManualTransfer
        /// </summary>
        public string ManualTransfer
        {
            set
            {
                UpdateValue(ref _manualTransfer, "ManualTransfer", value);
            }
            get
            {
                return _manualTransfer;
            }
        }

        /// <summary>
        /// Current value of the Automatic Transfer - returned by CSTA as CSTARoutingInformationType->AutomaticTransfer
        /// </summary>
        public string AutomaticTransfer
        {
            set
            {
                UpdateValue(ref _automaticTransfer, "AutomaticTransfer", value);
            }
            get
            {
                return _automaticTransfer;
            }
        }

        /// <summary>
        /// Current value of the Forward - returned by CSTA as CSTARoutingInformationType->Forward
        /// </summary>
        public bool Forward
        {
            set
            {
                // Logged when set, but left out of both Equals and Differences, so a change in
                // forwarding alone does not make two instances unequal.
                UpdateValue(ref _forward, "Forward", value);
            }
            get
            {
                return _forward;
            }
        }

        /// <summary>
        /// Current value of the Manual Forward - returned by CSTA as CSTARoutingInformationType->ManualForward
        /// </summary>
        public string ManualForward
        {
            set
            {
                UpdateValue(ref _manualForward, "ManualForward", value);
            }
            get
            {
                return _manualForward;
            }
        }

        /// <summary>
        /// Current value of the Automatic Forward - returned by CSTA as CSTARoutingInformationType->AutomaticForward
        /// </summary>
        public string AutomaticForward
        {
            set
            {
                UpdateValue(ref _automaticForward, "AutomaticForward", value);
            }
            get
            {
                return _automaticForward;
            }
        }

        /// <summary>
        /// Current value of the CallSCNPeerAddress - returned by CSTA as CSTARoutingInformationType->CallSCNPeerAddress
        /// </summary>
        public string CallSCNPeerAddress
        {
            set
            {
                UpdateValue(ref _callSCNPeerAddress, "CallSCNPeerAddress", value);
            }
            get
            {
                return _callSCNPeerAddress;
            }
        }

        /// <summary>
        /// Current value of the CallSCNPeerId - returned by CSTA as CSTARoutingInformationType->CallSCNPeerId
        /// </summary>
        public string CallSCNPeerId
        {
            set
            {
                UpdateValue(ref _callSCNPeerId, "CallSCNPeerId", value);
            }
            get
            {
                return _callSCNPeerId;
            }
        }

        /// <summary>
        /// Current value of the IntitiatingSCNSwitchIdentifier - returned by CSTA as CSTARoutingInformationType->IntitiatingSCNSwitchIdentifier
        /// </summary>
        public int IntitiatingSCNSwitchIdentifier
        {
            set
            {
                UpdateValue(ref _intitiatingSCNSwitchIdentifier, "IntitiatingSCNSwitchIdentifier", value);
            }
            get
            {
                return _intitiatingSCNSwitchIdentifier;
            }
        }

        /// <summary>
        /// Current value of the ReceivingSCNSwitchIdentifier - returned by CSTA as CSTARoutingInformationType->ReceivingSCNSwitchIdentifier
        /// </summary>
        public int ReceivingSCNSwitchIdentifier
        {
            set
            {
                UpdateValue(ref _receivingSCNSwitchIdentifier, "ReceivingSCNSwitchIdentifier", value);
            }
            get
            {
                return _receivingSCNSwitchIdentifier;
            }
        }

        /// <summary>
        /// Current value of the IntitiatingSCNPeer - returned by CSTA as CSTARoutingInformationType->IntitiatingSCNPeer
        /// </summary>
        public string IntitiatingSCNPeer
        {
            set
            {
                UpdateValue(ref _intitiatingSCNPeer, "IntitiatingSCNPeer", value);
            }
            get
            {
                return _intitiatingSCNPeer;
            }
        }

        /// <summary>
        /// Current value of the ReceivingSCNPeer - returned by CSTA as CSTARoutingInformationType->ReceivingSCNPeer
        /// </summary>
        public string ReceivingSCNPeer
        {
            set
            {
                UpdateValue(ref _receivingSCNPeer, "ReceivingSCNPeer", value);
            }
            get
            {
                return _receivingSCNPeer;
            }
        }

        /// <summary>
        /// Current value of the PeerEndpointId - returned by CSTA as CSTARoutingInformationType->PeerEndpointId
        /// </summary>
        public string PeerEndpointId
        {
            set
            {
                UpdateValue(ref _peerEndpointId, "PeerEndpointId", value);
            }
            get
            {
                return _peerEndpointId;
            }
        }

        /// <summary>
        /// Current value of the TargettingCount - Returned by CSTA as the number of occurances of a huntgroup event in a call
        /// </summary>
        public int TargettingCount
        {
            set
            {
                // Differences reports a change here as TargetChanged. The -1 starting value means
                // the first real count is always logged.
                UpdateValue(ref _targettingCount, "TargettingCount", value);
            }
            get
            {
                return _targettingCount;
            }
        }

        /// <summary>
        /// Property representing the number of times a Transfer has occurred during the life of a call
        /// </summary>
        public int TransferCount
        {
            set
            {
                // Differences reports a change here as TransferChanged, as it does for the
                // Transfer flag.
                UpdateValue(ref _transferCount, "TransferCount", value);
            }
            get
            {
                return _transferCount;
            }
        }

        /// <summary>
        /// Property representing the number of times a No Answer has occurred during the life of a call        
        /// </summary>
        public int NoAnswerCount
        {
            set
            {
                // Only Assign and this setter touch the count. Equals and Differences ignore it.
                UpdateValue(ref _noAnswerCount, "NoAnswerCount", value);
            }
            get
            {
                return _noAnswerCount;
            }
        }

        /// <summary>
        /// Property representing the list of changed properties.
        /// </summary>
        public List<String> ChangedList
        {
            get
            {
                // Returns the live list rather than a copy. Edits made by the caller show up in
                // ChangeListToString, and Changed = false empties what the caller holds.
                return _changeList;
            }
        }

        /// <summary>
        /// Flag for Call that contains parameters that have changed since the last update to processor
        /// </summary>
        public bool Changed
        {
            set
            {
                // A reset clears the flag, the counter and the log together, so all three always
                // start from zero as a unit.
                if (value == false)
                {
                    _changed = value;
                    _changedCount = 0;
                    _changeList.Clear();
                }
                else
                {
                    // Setting true from outside also bumps the counter, but no list entry is
                    // added. ChangedCount can then be larger than the number of entries in
                    // ChangedList.
                    _changed = value;
                    ++_changedCount;
                }
            }
            get
            {
                return _changed;
            }
        }

        /// <summary>
        /// Flag for Call that contains the number of times a parameter has changed since the last update to processor
        /// </summary>
        public int ChangedCount
        {
            get
            {
                // Goes back to 0 only through Changed = false, which Assign also triggers at its
                // start.
                return _changedCount;
            }
        }
    }
}
