/*
 * Defines the notification objects for conference, number, queue and hunt group devices, each a
 * subclass of BaseNotification, plus a MembershipNotification data holder. Constructors pass the
 * device handler and a switch identifier to the base, using -1 when none is given. CopySelf builds
 * a new instance with the same handler and switch and then calls Assign, which copies the base
 * fields followed by the subclass's own. The queue and hunt group classes ask a MembershipManager
 * whether their group is an agent group. They cache the identifier parsed as an integer and fall
 * back to the handler's default non-hunt-group id, or 0. The hunt group class can also summarise
 * its members' availability.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;

// Notification package contains information about 
// Galdevia CSTA device and what monitors should do if 
// notifications are received. These notifications are normally seen
// in the CSTA stream being received into Galdevia CSTA Assistant. 

namespace Galdevia.Sbcc.Notification
{
    public class ConferenceNotification : BaseNotification
    {
        #region Fields

        private string _name = string.Empty;
        private string _extension = string.Empty;

        #endregion


        #region Constructors

        /// <summary>
        /// Without a switch identifier the base receives -1. The other notification classes here
        /// follow the same convention.
        /// </summary>
        public ConferenceNotification(IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        { }

        public ConferenceNotification(IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a new object with the same handler and switch, then lets Assign copy the base
        /// fields and the name and extension.
        /// </summary>
        public override IBaseNotification CopySelf()
        {
            ConferenceNotification result =
                new ConferenceNotification(CurrentDeviceHandler, SwitchIdentifier);
            result.Assign(this);
            return result;
        }

        public override void Assign(object value)
        {
            if (value != null)
            {
                base.Assign(value);

                ConferenceNotification valueNotification =
                    value as ConferenceNotification;

                // If the source is some other notification type, only the fields copied by
                // base.Assign are taken; name and extension keep their current values.
                if (valueNotification != null)
                {
                    _name = valueNotification._name;
                    _extension = valueNotification._extension;
                }
            }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("ConferenceNotification: {0} {1}", _name, _extension);
            return result.ToString();
        }

        #endregion

        #region Properties

        public override string Name
        { get { return _name; } set { _name = value; } }

        public override string Extension
        { get { return _extension; } set { _extension = value; } }

        /// <summary>
        /// Fixed per class, not stored, so Assign never changes it.
        /// </summary>
        public override NotificationType Type
        { get { return NotificationType.conference; } }

        #endregion

    }

    public class NumberNotification : BaseNotification
    {
        #region Fields

        private string _Name = string.Empty;
        private string _extension = string.Empty;

        #endregion

        #region Constructors

        public NumberNotification(IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        { }

        public NumberNotification
            (IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        { }

        #endregion

        #region Methods

        public override IBaseNotification CopySelf()
        {
            NumberNotification result =
                new NumberNotification(CurrentDeviceHandler, SwitchIdentifier);
            result.Assign(this);
            return result;
        }

        /// <summary>
        /// Same copying rule as ConferenceNotification. Name and extension are copied only from
        /// another NumberNotification, and a null value copies nothing.
        /// </summary>
        public override void Assign(object value)
        {
            if (value != null)
            {
                base.Assign(value);

                NumberNotification valueNotification =
                    value as NumberNotification;

                if (valueNotification != null)
                {
                    _Name = valueNotification._Name;
                    _extension = valueNotification._extension;
                }
            }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("NumberNotification: {0} {1}", _Name, _extension);
            return result.ToString();
        }

        #endregion

        #region Properties

        public override string Name
        { get { return _Name; } set { _Name = value; } }

        public override string Extension
        { get { return _extension; } set { _extension = value; } }

        public override NotificationType Type
        { get { return NotificationType.numbers; } }

        #endregion

    }

    public class QueueNotification : BaseNotification, IQueueNotification
    {
        #region Fields

        private string _queueName = string.Empty;
        private string _extension = string.Empty;
        private MembershipManager _agentMemberships = null;
        /// <summary>
        /// Cache of the identifier parsed as an integer. -1 means not yet parsed. The Identifier
        /// setter resets it whenever the identifier actually changes.
        /// </summary>
        private int _localIdentifier = -1;
        #endregion


        #region Constructors

        public QueueNotification
            (IDeviceHandler deviceHandler, MembershipManager membershipManager)
            : base(deviceHandler, -1)
        {
            _agentMemberships = membershipManager;
        }

        public QueueNotification
            (IDeviceHandler deviceHandler, int switchIdentifier,
            MembershipManager membershipManager) : base(deviceHandler, switchIdentifier)
        {
            _agentMemberships = membershipManager;
        }

        public QueueNotification
            (IDeviceHandler deviceHandler, int switchIdentifier,
            MembershipManager membershipManager, string queueName)
            : base(deviceHandler, switchIdentifier)
        {
            _agentMemberships = membershipManager;
            _queueName = queueName;

            // When the handler can resolve the queue name to a hunt group id on this switch, that
            // id in decimal becomes the identifier. For example, a found id of 310 gives
            // Identifier "310". Otherwise the identifier is left as the base set it.
            if (deviceHandler != null)
            {
                int id = 0;
                if (deviceHandler.GetHuntGroupId(SwitchIdentifier, queueName, false, out id))
                {

                    Identifier = id.ToString();
                }
            }


        }

        #endregion

        #region Methods
        public override IBaseNotification CopySelf()
        {
            QueueNotification result =
                new QueueNotification
                (CurrentDeviceHandler, SwitchIdentifier, _agentMemberships);
            // The explicit cast to object picks the Assign(object) overload, which copies the
            // queue name and extension straight from this object.
            result.Assign((object)this);
            return result;
        }

        public override void Assign(object value)
        {
            base.Assign(value);
            // value must be a QueueNotification, because the cast throws InvalidCastException for
            // any other type.
            _queueName = ((QueueNotification)value)._queueName;
            _extension = ((QueueNotification)value)._extension;
        }

        public override void Assign(IBaseNotification value)
        {
            base.Assign(value);
            // Queue name and extension are taken only from a source that implements
            // IHuntgroupNotification. Any other source contributes only the base fields.
            if (value is IHuntgroupNotification)
            {
                _queueName = ((IHuntgroupNotification)value).Name;
                _extension = ((IHuntgroupNotification)value).Extension;
            }
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("QueueNotification: {0} {1}", _queueName, _extension);
            return result.ToString();
        }
        #endregion

        #region Properties

        public string QueueName { get { return _queueName; } set { _queueName = value; } }

        public override string Name { get { return _queueName; } set { _queueName = value; } }

        public override string Extension
        { get { return _extension; } set { _extension = value; } }

        public override NotificationType Type { get { return NotificationType.queue; } }

        #endregion

        /// <summary>
        /// Writing the same value is ignored, so the cached integer survives. A different value
        /// clears the cache so the next read parses again.
        /// </summary>
        public override string Identifier
        {
            get
            {
                return base.Identifier;
            }
            set
            {
                if (base.Identifier != value)
                {
                    base.Identifier = value;
                    _localIdentifier = -1;
                }
            }
        }

        /// <summary>
        /// For an agent group it parses Identifier once and reuses the result. Otherwise, or if
        /// parsing fails, it returns the handler's default non-hunt-group id when the business rule
        /// ProvideDefaultNonAgent is on, and 0 if not.
        /// </summary>
        public override int GetAgentIdentifier()
        {
            if (AgentHuntGroupStates.IsAgentHuntGroup(IsAgentHuntGroup))
            {
                if (_localIdentifier == -1)
                {
                    // TryParse writes straight into the cache field. Identifier "42" caches and
                    // returns 42, and later calls return 42 without parsing.
                    if (int.TryParse(Identifier, out _localIdentifier))
                    {
                        return _localIdentifier;
                    }
                    // A failed parse leaves 0 in the field, so it is set back to -1 to make the
                    // next call try again.
                    _localIdentifier = -1;
                }
                else
                {
                    return _localIdentifier;
                }
            }

            if (CurrentDeviceHandler != null)
            {
                if (CurrentDeviceHandler.CurrentConfiguration.BusinessRules.ProvideDefaultNonAgent)
                {
                    return CurrentDeviceHandler.GetDefaultNonHuntGroupId(SwitchIdentifier);
                }
            }


            return 0;
        }



        public virtual AgentHuntGroupState IsAgentHuntGroup
        {
            get
            {
                // A true NonAgentAssistance takes priority over the membership lookup. Otherwise
                // every read asks the membership manager by Name, since nothing is cached here.
                if (NonAgentAssistance)
                {
                    // Set by a directory lookup (or similar
                    // non csta-derived) method. It must be true, or
                    // the lookup wouldn't have happened. At this point
                    // we're asserting that it must be an agent
                    return AgentHuntGroupState.AgentHuntGroupSetByDirectory;
                }
                else
                {
                    return _agentMemberships.IsAgentHuntGroup(Name);
                }
            }
        }
    }


    public class HuntGroupNotification : BaseNotification, IHuntgroupNotification
    {
        #region Fields

        private string _name = string.Empty;
        private string _extension = string.Empty;
        private MembershipManager _agentMemberships = null;
        /// <summary>
        /// Lazily filled by AGENT, or set directly through SetAgentState.
        /// </summary>
        private AgentHuntGroupState _agent;
        private bool _distributed = false;
        private HuntgroupServiceMode _serviceMode = HuntgroupServiceMode.Unknown;
        private int _localIdentifier = -1;

        #endregion

        #region Constructors

        public HuntGroupNotification
            (IDeviceHandler deviceHandler, MembershipManager membershipManager,
             bool distributed)
            : base(deviceHandler, -1)
        {
            _agentMemberships = membershipManager;
            _distributed = distributed;
        }

        public HuntGroupNotification
            (IDeviceHandler deviceHandler, int switchIdentifier,
            MembershipManager membershipManager, bool distributed)
            : base(deviceHandler, switchIdentifier)
        {
            _agentMemberships = membershipManager;
            _distributed = distributed;

        }

        #endregion

        #region Identifier
        public override string Identifier
        {
            get
            {
                return base.Identifier;
            }
            set
            {
                if (base.Identifier != value)
                {
                    base.Identifier = value;
                    _localIdentifier = -1;
                }
            }
        }

        /// <summary>
        /// Same caching and fallback as QueueNotification.GetAgentIdentifier, but it gates on
        /// IsAgentHuntGroup, which uses the cached AGENT state.
        /// </summary>
        public override int GetAgentIdentifier()
        {
            if (IsAgentHuntGroup)
            {
                if (_localIdentifier == -1)
                {
                    if (int.TryParse(Identifier, out _localIdentifier))
                    {
                        return _localIdentifier;
                    }
                    _localIdentifier = -1;
                }
                else
                {
                    return _localIdentifier;
                }
            }

            if (CurrentDeviceHandler != null)
            {
                if (CurrentDeviceHandler.CurrentConfiguration.BusinessRules.ProvideDefaultNonAgent)
                {
                    return CurrentDeviceHandler.GetDefaultNonHuntGroupId(SwitchIdentifier);
                }
            }


            return 0;
        }
        #endregion

        #region Agent or Not



        /// <summary>
        /// While _agent is Unknown, each read asks the membership manager by Name. Once a lookup or
        /// SetAgentState stores another value, that value is returned without further lookups.
        /// </summary>
        public virtual AgentHuntGroupState AGENT
        {
            get
            {
                if (_agent == AgentHuntGroupState.Unknown)
                {
                    _agent = _agentMemberships.IsAgentHuntGroup(Name);
                }

                return _agent;
            }
        }
        public AgentHuntGroupState SetAgentState(AgentHuntGroupState value)
        {
            _agent = value;
            return _agent;
        }
        public virtual bool IsAgentHuntGroup
        {
            get
            {
                return AgentHuntGroupStates.IsAgentHuntGroup(AGENT);
            }
        }

        #endregion

        #region GetIdentifier
        /// <summary>
        /// Shares _localIdentifier with GetAgentIdentifier but parses GetIdentifierString() instead
        /// of Identifier. Whichever method parses first fills the cache for both.
        /// </summary>
        public override int GetIdentifier()
        {
            if (_localIdentifier == -1)
            {
                if (int.TryParse(GetIdentifierString(), out _localIdentifier))
                {
                    return _localIdentifier;
                }
                _localIdentifier = -1;
            }
            else
            {
                return _localIdentifier;
            }

            return 0;
        }
        #endregion

        #region Methods

        public override IBaseNotification CopySelf()
        {
            HuntGroupNotification result =
                new HuntGroupNotification
                    (CurrentDeviceHandler, SwitchIdentifier, _agentMemberships,
                     _distributed);
            result.Assign(this);
            return result;
        }

        /// <summary>
        /// The cast requires a HuntGroupNotification. _agent is not copied, so a copy made through
        /// CopySelf looks its agent state up again on first use.
        /// </summary>
        public override void Assign(object value)
        {
            if (value != null)
            {
                base.Assign(value);
                _agentMemberships =
                    ((HuntGroupNotification)value)._agentMemberships;
                _name = ((HuntGroupNotification)value)._name;
                _extension = ((HuntGroupNotification)value)._extension;
                _distributed = ((HuntGroupNotification)value)._distributed;
                _serviceMode = ((HuntGroupNotification)value)._serviceMode;
            }
        }

        public override void Assign(IBaseNotification value)
        {
            if (value != null)
            {
                base.Assign(value);
                // The membership manager is taken only from a concrete HuntGroupNotification.
                // Name, extension, distribution and service mode come from any
                // IHuntgroupNotification.
                if (value is HuntGroupNotification)
                    _agentMemberships = ((HuntGroupNotification)value)._agentMemberships;

                if (value is IHuntgroupNotification)
                {
                    _name = ((IHuntgroupNotification)value).Name;
                    _extension = ((IHuntgroupNotification)value).Extension;
                    _distributed = ((IHuntgroupNotification)value).Distributed;
                    _serviceMode = ((IHuntgroupNotification)value).ServiceMode;
                }
            }
        }

        /// <summary>
        /// Returns null when there is no membership manager, so callers must handle a null list.
        /// </summary>
        public Collection<MembershipData> GetAgentList()
        {
            if (_agentMemberships != null)
                return _agentMemberships.GetAgentList(Name);
            return null;
        }

        /// <summary>
        /// Summarises the group's members into one of three results. With no membership manager it
        /// returns AgentsAvailable. With no member list it returns AgentsLoggedOff. Otherwise it
        /// counts logged-off members and members who are available in the group and idle.
        /// </summary>
        public HuntgroupAgentAvailabilty GetAgentAvailability()
        {
            if (_agentMemberships != null)
            {
                Collection<MembershipData> agentMembership =
                    _agentMemberships.GetAgentList(Name);
                if (agentMembership != null)
                {
                    // Counts every entry, including null entries, entries with agent id 0 or -1
                    // and agents with no user object. Such entries can never count as logged off.
                    int members = agentMembership.Count;
                    int loggedOn = 0;
                    int loggedOff = 0;
                    int available = 0;
                    int busy = 0;
                    int availableHuntGroup = 0;
                    int unavailableHuntGroup = 0;

                    foreach (MembershipData datum in agentMembership)
                    {
                        if (datum != null)
                        {
                            if (datum.AgentId != -1 && datum.AgentId != 0)
                            {
                                IUserNotification user =
                                    CurrentDeviceHandler.GetUserObjectByIdentifier(datum.AgentId.ToString());
                                if (user != null)
                                {
                                    if (user.Logon == LogonState.LoggedOff)
                                    {
                                        loggedOff++;
                                    }
                                    else if (user.Logon == LogonState.LoggedOn)
                                    {
                                        loggedOn++;
                                    }

                                    // Availability in the group and the user's state are checked
                                    // apart from logon, so a member who is neither logged on nor
                                    // off is still counted here.
                                    if (datum.Available == Availability.Available)
                                    {
                                        availableHuntGroup++;
                                        if (user.State == UserState.Idle)
                                        {
                                            available++;
                                        }
                                        else
                                        {
                                            busy++;
                                        }
                                    }
                                    else
                                    {
                                        unavailableHuntGroup++;
                                    }
                                }
                            }
                        }
                    }

                    // For example, three members all logged off give AgentsLoggedOff. With one of
                    // three idle and available, the result is AgentsAvailable. With none idle, it
                    // is AgentsBusy. An empty list also gives AgentsLoggedOff, since 0 equals 0.
                    if (members == loggedOff)
                    {
                        return HuntgroupAgentAvailabilty.AgentsLoggedOff;
                    }
                    else if (available > 0)
                    {
                        return HuntgroupAgentAvailabilty.AgentsAvailable;
                    }
                    return HuntgroupAgentAvailabilty.AgentsBusy;
                }
                return HuntgroupAgentAvailabilty.AgentsLoggedOff;
            }
            return HuntgroupAgentAvailabilty.AgentsAvailable;
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();

            if (_distributed)
            {
                result.AppendFormat
                    ("HuntGroupNotification(distributed): {0} {1}", _name, _extension);
            }

            else
            {
                result.AppendFormat
                    ("HuntGroupNotification: {0} {1}", _name, _extension);
            }

            // Each member adds "AgentId-Available," and the trailing comma is then removed. Two
            // members give "[a-b,c-d]", and an empty list gives "[]".
            if (_agentMemberships != null)
            {
                result.Append(" [");

                Collection<MembershipData> agentMembership =
                    _agentMemberships.GetAgentList(_name);

                if (agentMembership != null)
                {
                    foreach (MembershipData datum in agentMembership)
                        result.AppendFormat
                            ("{0}-{1},", datum.AgentId, datum.Available);
                    if (agentMembership.Count > 0)
                        result.Remove(result.Length - 1, 1);
                }

                result.Append("]");
            }

            return result.ToString();
        }
        #endregion

        #region Properties

        public override string Name
        { get { return _name; } set { _name = value; } }

        public override string Extension
        { get { return _extension; } set { _extension = value; } }

        public bool Distributed
        { get { return _distributed; } set { _distributed = value; } }

        /// <summary>
        /// Derived from _distributed on every read, so changing Distributed also changes the
        /// reported type.
        /// </summary>
        public override NotificationType Type
        {
            get
            {
                if (_distributed)
                {
                    return NotificationType.distributedhuntgroup;
                }
                return NotificationType.localhuntgroup;
            }
        }

        public HuntgroupServiceMode ServiceMode
        {
            get
            {
                return _serviceMode;
            }
            set
            {
                _serviceMode = value;
            }
        }

        #endregion

    }
}

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Plain data holder with public fields and no logic beyond IsAgent and a HostIdentifier that
    /// defaults to an empty string.
    /// </summary>
    public class MembershipNotification
    {
        public MembershipNotificationType Type;
        public int HuntGroupSwitchIdentifier;
        public int UserSwitchIdentifier;
        public string UserName;
        public string UserExtension;
        public string HuntgroupName;
        public string HuntgroupExtension;
        public bool Availability;
        public bool Deleting;
        public bool ExplicitlyDeleting;
        public object MemberData;
        public Dictionary<string, bool> Members;

        /// <summary>
        /// True only when Type is MembershipNotificationType.Agent.
        /// </summary>
        public bool IsAgent
        {
            get
            {
                if (Type == MembershipNotificationType.Agent)
                    return true;
                else
                    return false;
            }
        }
        private string _hostIdentifier = string.Empty;
        public string HostIdentifier
        {
            get
            {
                return _hostIdentifier;
            }
            set
            {
                _hostIdentifier = value;
            }
        }
    }
}
