/*
 * Holds the data shared by every notification type: identifier, current and previous UserState,
 * state time, switch identifiers, private data, a device handler and a few flags. Each constructor
 * registers the runtime type in a static usage table that UsageStats turns into a one-line
 * summary. Copying goes through CopySelf, which derived types implement by building a new instance
 * and calling Assign. Assign has two overloads that copy different sets of fields. ARSNotification
 * adds a name, an extension and a numeric identifier that is parsed from the string identifier and
 * cached.
 */
using System;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;

using System.Collections.Generic;
using System.Text;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// Base class for all notification types.
    /// Notification objects are ephemeral and existence is
    /// not relied upon at anytime. 
    /// </summary>
    public abstract class BaseNotification : IBaseNotification
    {

        #region IBaseNotification Members
        public abstract string Name { get;set;}
        public abstract string Extension { get;set; }
        public abstract NotificationType Type { get; }
        /// <summary>
        /// ModificationTime and ModificationTime2 start at DateTime.MinValue and are plain storage;
        /// no code in this class sets them, and neither Assign overload copies them.
        /// </summary>
        public DateTime ModificationTime
        {
            get { return _modificationTime; }
            set { _modificationTime = value; }
        }

        public DateTime ModificationTime2
        {
            get { return _modificationTime2; }
            set { _modificationTime2 = value; }
        }

        public bool DiscoveredThisTime
        {
            get { return _discoveredThisTime; }
            set { _discoveredThisTime = value; }
        }

        public bool NonAgentAssistance
        {
            get { return _nonAgentAssistance; }
            set { _nonAgentAssistance = value; }
        }

        /// <summary>
        /// One UsageItem per concrete notification type, shared by all instances, keyed by the
        /// runtime type rather than BaseNotification. SetupUsage writes to it under usageLock.
        /// </summary>
        static private Dictionary<Type, UsageItem> usage = new Dictionary<Type, UsageItem>();
        static private object usageLock = new object();
        /// <summary>
        /// Builds text such as "User : a[b], Hunt : c[d]" from each UsageItem's Current and Max
        /// values. The six known type names are shortened; any other type appears under its full
        /// class name.
        /// </summary>
        public static string UsageStats()
        {
            StringBuilder rs = new StringBuilder();
            int index = 0;

            foreach (Type type in usage.Keys)
            {
                UsageItem u = null;

                usage.TryGetValue(type, out u);

                if (u != null)
                {
                    // The separator depends on the key position, not on how many entries were
                    // written, so a key whose item is null is skipped but still counts toward the
                    // comma decision.
                    if (index > 0)
                    {
                        rs.Append(", ");
                    }
                    string tt = type.Name.ToString();

                    switch (tt)
                    {
                        case "UserNotification": tt = "User"; break;
                        case "HuntGroupNotification": tt = "Hunt"; break;
                        case "VoicemailNotification": tt = "Voice"; break;
                        case "QueueNotification": tt = "Queue"; break;
                        case "TrunkNotification": tt = "Trunk"; break;
                        case "CallNotification": tt = "Call"; break;
                    }

                    rs.Append(tt + " : " + u.Current + "[" + u.Max + "]");
                }

                index++;
            }

            return rs.ToString();
        }

        public abstract IBaseNotification CopySelf();

        /// <summary>
        /// LastStateChange is never set in this class; only Assign(object) copies it from another
        /// instance.
        /// </summary>
        DateTime LastStateChange;
        UserState _previousState;
        IDeviceHandler _deviceHandler;
        bool _discoveredThisTime = false;
        bool _nonAgentAssistance = false;
        int _heldCall = 0;
        long _transactionEvent = 0;

        public Galdevia.Sbcc.Devices.IDeviceHandler CurrentDeviceHandler
        {
            get { return _deviceHandler; }
        }

        public virtual string Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        public virtual string GetIdentifierString()
        {
            return _identifier;
        }

        /// <summary>
        /// The base returns -1 to mean there is no numeric identifier; ARSNotification overrides
        /// this to parse Identifier.
        /// </summary>
        public virtual int GetIdentifier()
        {
            return -1;
        }

        public virtual int GetAgentIdentifier()
        {
            return -1;
        }

        public virtual UserState PreviousState
        {
            get { return _previousState; }
            set { _previousState = value; }
        }

        

        /// <summary>
        /// Defaults to -1 (see the attributes region) until a constructor or Assign supplies a
        /// value.
        /// </summary>
        public virtual int SwitchIdentifier
        {
            get { return _switchIdentifier; }
            set { _switchIdentifier = value; }
        }

        public virtual int SCNSwitchIdentifier
        {
            get { return _scnSwitchIdentifier; }
            set { _scnSwitchIdentifier = value; }
        }

        public virtual Galdevia.Sbcc.State.UserState State
        {
            get { return _state; }
        }

        public virtual System.DateTime StateTime
        {
            get { return _stateTime; }
        }

        /// <summary>
        /// Returns true only when the state actually changes. The old value is moved into
        /// _previousState first, so a repeated identical state leaves PreviousState untouched.
        /// </summary>
        protected virtual bool SetState(UserState value)
        {
            if (!value.Equals(_state))
            {
                _previousState = _state;
                _state = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// StateTime has no public setter; this protected method is the only writer, and it reports
        /// whether the value changed.
        /// </summary>
        protected virtual bool SetStateTime(DateTime value)
        {
            if (!value.Equals(_stateTime))
            {
                _stateTime = value;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Goes through the virtual SetState, so a subclass that overrides SetState also changes
        /// what ApplyState does.
        /// </summary>
        public virtual bool ApplyState(UserState value)
        {
            return SetState(value);
        }

        public virtual string PrivateData
        {
            get { return _privateData; }
            set { _privateData = value; }
        }

        public virtual string LastCallEndId
        {
            get { return _endId; }
            set { _endId = value; }
        }

        public virtual long TransactionEvent
        {
            get { return _transactionEvent; }
            set { _transactionEvent = value; }
        }

        #endregion

        #region attributes
        string _identifier = string.Empty;
        DateTime _modificationTime = DateTime.MinValue;
        DateTime _modificationTime2 = DateTime.MinValue;
        string _privateData = string.Empty;
        int _switchIdentifier = -1;
        int _scnSwitchIdentifier = -1;

        StateCondition _stateCondition = StateCondition.Unknown;
        UserState _state = UserState.Unknown;
        DateTime _stateTime = DateTime.MinValue;
        string _endId = string.Empty;
        #endregion

        #region Constructor & Destructor
        /// <summary>
        /// Both constructors end in SetupUsage, so every instance counts toward UsageStats. This
        /// overload stores the handler that HostedBySwitch and CopySelf rely on.
        /// </summary>
        public BaseNotification(IDeviceHandler deviceHandler, int switchIdentifier)
        {
            _deviceHandler = deviceHandler;
            _switchIdentifier = switchIdentifier;
            SetupUsage();
        }
        /// <summary>
        /// Leaves the device handler null and the switch identifier at -1.
        /// </summary>
        public BaseNotification()
        {
            SetupUsage();
        }
        #endregion

        /// <summary>
        /// Per-instance flag that starts at 0 and is set to 1 after the first AddValue, so one
        /// instance adds at most one count.
        /// </summary>
        int toggleValue = 0;

        /// <summary>
        /// On the first instance of a type, it creates a UsageItem, counts once and inserts it.
        /// Later instances find the entry and count on it. Everything runs inside usageLock.
        /// </summary>
        private void SetupUsage()
        {
            lock (usageLock)
            {
                if (!usage.ContainsKey(this.GetType()))
                {
                    UsageItem u = new UsageItem();
                    if (toggleValue == 0)
                    {
                        u.AddValue();
                        toggleValue = 1;
                    }
                    try
                    {
                        usage.Add(this.GetType(), u);
                    }
                    catch
                    {
                        UsageItem u1 = null;
                        usage.TryGetValue(this.GetType(), out u1);
                        if (u1 != null)
                        {
                            if (toggleValue == 0)
                            {
                                u1.AddValue();
                                toggleValue = 1;
                            }
                        }
                    }
                }
                else
                {
                    UsageItem u = null;
                    usage.TryGetValue(this.GetType(), out u);
                    if (u != null)
                    {
                        if (toggleValue == 0)
                        {
                            u.AddValue();
                            toggleValue = 1;
                        }
                    }
                }
            }
        }

        #region IBaseNotification
        /// <summary>
        /// Creates a clone of the current instance.
        /// </summary>
        /// <returns>A new instance of BaseNotification</returns>
        public virtual object Clone()
        {
            // The copy is produced by the derived type's CopySelf, so its runtime type matches the
            // original.
            return CopySelf();
        }

        /// <summary>
        /// Assigns the contents of a notification object.
        /// </summary>
        /// <param name="value">The notification to assign to this instance.</param>
        public virtual void Assign(object value)
        {
            // Applies only when value is a BaseNotification; other objects and null leave this
            // instance unchanged. It copies the private fields directly, including
            // LastStateChange, _stateCondition and _discoveredThisTime.
            if (value is BaseNotification)
            {
                BaseNotification o = (BaseNotification)value;
                
                _privateData = o.PrivateData;
                _identifier = o.Identifier;
                _switchIdentifier = o.SwitchIdentifier;
                _scnSwitchIdentifier = o.SCNSwitchIdentifier;
                _state = o.State;
                _endId = o.LastCallEndId;
                _privateData = o.PrivateData;
                LastStateChange = o.LastStateChange;
                _stateCondition = o._stateCondition;
                _deviceHandler = o._deviceHandler;
                _discoveredThisTime = o._discoveredThisTime;
                _nonAgentAssistance = o._nonAgentAssistance;
                _heldCall = o._heldCall;
            }
        }

        /// <summary>
        /// Assigns self to a value.
        /// </summary>
        /// <param name="value"></param>
        public virtual void Assign(IBaseNotification value)
        {
            // Copies through the interface, so LastStateChange, _stateCondition and
            // DiscoveredThisTime are not taken over here. PreviousState, StateTime,
            // TransactionEvent and the modification times are not copied by either overload.
            if (value != null)
            {
                _privateData = value.PrivateData;
                _identifier = value.Identifier;
                _switchIdentifier = value.SwitchIdentifier;
                _scnSwitchIdentifier = value.SCNSwitchIdentifier;
                _state = value.State;
                _endId = value.LastCallEndId;
                _privateData = value.PrivateData;
                _deviceHandler = value.CurrentDeviceHandler;
                _nonAgentAssistance = value.NonAgentAssistance;
                _heldCall = value.HeldCall;
            }
        }        
        /// <summary>
        /// Determines whether switch is associated with device or not.
        /// </summary>
        /// <param name="switchIdentifer">Identifies switch</param>
        /// <returns></returns>
        public virtual bool HostedBySwitch(int switchIdentifer)
        {
            // Returns true when the identifiers match. Example: stored 2, asked 2 gives true.
            if (_switchIdentifier.Equals(switchIdentifer))
            {
                return true;
            }

            // With different identifiers, the device handler is asked about this notification's
            // own switch; if that host is unavailable the result is still true.
            // CurrentDeviceHandler must be non-null on this path.
            if (!CurrentDeviceHandler.HostAvailable(SwitchIdentifier))
                return true;


            return false;
        }

        public virtual int HeldCall
        {
            get { return _heldCall; }
            set { _heldCall = value;}
        }

        /// <summary>
        /// These four flags always read false in the base and ignore writes; only an override can
        /// make them meaningful.
        /// </summary>
        public virtual bool IsT3
        {
            get
            {
                return false;  
            }
            set { }
        }
        public virtual bool IsIPDect
        {
            get
            {
                return false;
            }
            set { }
        }
        public virtual bool IsD100
        {
            get
            {
                return false;
            }
            set { }
        }
        public virtual bool IsHeldCallDueToTransferOrConference
        {
            get
            {
                return false;
            }
            set { }
        }
        #endregion
    }

    /// <summary>
    /// Notification of type ars with a free-form name and extension. Its numeric identifier is
    /// derived lazily from the string Identifier.
    /// </summary>
    public class ARSNotification : BaseNotification, IARSNotification
    {
        #region IUserNotification Members

        public override string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public override string Extension
        {
            get { return _extension; }
            set { _extension = value; }
        }

        public override NotificationType Type
        {
            get { return NotificationType.ars; }
        }

        private string _name = string.Empty;
        private string _extension = string.Empty;
        /// <summary>
        /// -1 means the identifier has not been parsed yet; GetIdentifier and GetAgentIdentifier
        /// share this cache.
        /// </summary>
        private int _localIdentifier = -1;
        #endregion


        #region Constructors
        /// <summary>
        /// Passes a null device handler, so HostedBySwitch works only when the identifiers match.
        /// </summary>
        public ARSNotification() : base(null, -1)
        {
        }
        /// <summary>
        /// Creates an ARSNotification with the given device handler.
        /// </summary>
        public ARSNotification(IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        {
        }

        /// <summary>
        /// Creates an ARSNotification with the given device handler and switch identifier.
        /// </summary>
        public ARSNotification(IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        {
        }

        /// <summary>
        /// Creates an ARSNotification with the given device handler, switch identifier and name.
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        public ARSNotification(IDeviceHandler deviceHandler, int switchIdentifier, string arsName)
            : base(deviceHandler, switchIdentifier)
        {
            _name = arsName;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns an exact copy of the ARSNotification.
        /// </summary>
        /// <returns></returns>
        public override IBaseNotification CopySelf()
        {
            // Assign(this) binds to the IBaseNotification overload, the more specific match, so
            // the copy gets the interface-level fields plus name and extension.
            ARSNotification u = new ARSNotification(CurrentDeviceHandler, SwitchIdentifier);
            u.Assign(this);
            
            return u;
        }
        #endregion

        #region IUserNotification Members
        /// <summary>
        /// Assigns the contents of a notification object from an ARSNotification object.
        /// </summary>
        /// <param name="value">The ARSNotification object to assign to this instance.</param>
        public override void Assign(object value)
        {
            // value must be a non-null ARSNotification. The base call ignores other types, but the
            // casts here then throw.
            base.Assign(value);
            _name = ((ARSNotification)value)._name;
            _extension = ((ARSNotification)value)._extension;
        }
        /// <summary>
        /// Assigns the contents of a notification object from an ARSNotification object.
        /// </summary>
        /// <param name="value">The ARSNotification object to assign to this instance.</param>
        public override void Assign(IBaseNotification value)
        {
            base.Assign(value);
            // Non-ARS notifications update only the base fields; the name and extension are kept.
            if (value is ARSNotification)
            {
                _name = ((IARSNotification)value).Name;
                _extension = ((IARSNotification)value).Extension;
            }
        }

        /// <summary>
        /// Parses Identifier once and caches the result. Example: "1234" returns 1234, and later
        /// calls return 1234 even if Identifier changes. When "abc" fails to parse, TryParse stores
        /// 0, so this call and all later ones return 0 without parsing again.
        /// </summary>
        public override int GetAgentIdentifier()
        {
            if (_localIdentifier == -1)
            {
                if (int.TryParse(GetIdentifierString(), out _localIdentifier))
                {
                    return _localIdentifier;
                }

            }

            else
            {
                return _localIdentifier;
            }

            return 0;
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <returns></returns>
        public override int GetIdentifier()
        {
            // Same logic and the same cache as GetAgentIdentifier, so the two always return the
            // same value after the first successful or failed parse. An identifier of "-1" is
            // parsed again on every call.
            if (_localIdentifier == -1)
            {
                if (int.TryParse(GetIdentifierString(), out _localIdentifier))
                {
                    return _localIdentifier;
                }

            }

            else
            {
                return _localIdentifier;
            }

            return 0;
        }
        #endregion

        #region ToString()
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            // Prints name and extension only, with empty strings when they were never set.
            result.AppendFormat("ARSNotification: {0}, {1}", _name, _extension);

            return result.ToString();
        }
        #endregion
    }
}
