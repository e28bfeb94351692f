/*
 * Represents a trunk notification that may also act as a group of channel notifications, each
 * itself a TrunkNotification stored by name in a lazily created dictionary. The reported type
 * depends on the unknown and VoIP flags and on the SCN switch identifier. The list constructor
 * walks CSTA identifiers and asks the device handler for the trunk id whenever a master entry
 * appears. It stamps that id as this object's identifier and extension. Both Assign overloads copy
 * the scalar fields and rebuild the channels as new objects, so a copy shares no channel instances
 * with its source.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.CSTA;

namespace Galdevia.Sbcc.Notification
{
    public class TrunkNotification : BaseNotification, ITrunkNotification
    {
        #region Variables
        private string _name = String.Empty;

        private string _extension = String.Empty;

        private string _hostIdentifier = String.Empty;

        /// <summary>
        /// Cached parsed identifier, where -1 means not parsed yet. A failed parse leaves 0,
        /// because TryParse writes 0 on failure.
        /// </summary>
        private int _localIdentifier = -1;

        string appearanceId = "";
        string callPeer = "";

        private bool _isVoip = false;
        private bool _isUnknown = false;

        /// <summary>
        /// Stays null until Channels is first read. Count checks for null, so reading it never
        /// allocates.
        /// </summary>
        private Dictionary<string, TrunkNotification> _channels = null;
        #endregion

        #region Properties
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public override string Extension
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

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

        /// <summary>
        /// Parses the identifier string once and then returns the cache. For "17" the first call
        /// stores and returns 17. For an unparsable string, 0 is stored and returned on every later
        /// call.
        /// </summary>
        public override int GetAgentIdentifier()
        {
            if (_localIdentifier == -1)
            {
                if (Int32.TryParse(GetIdentifierString(), out _localIdentifier))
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

        public override int GetIdentifier()
        {
            if (_localIdentifier == -1)
            {
                if (Int32.TryParse(GetIdentifierString(), out _localIdentifier))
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

        public override NotificationType Type
        {
            get
            {
                // Unknown takes priority over VoIP. A VoIP trunk counts as voipTrunk only with a
                // real SCN switch id: SCNSwitchIdentifier 5 gives voipTrunk, while -1 or 0 falls
                // back to trunk.
                if (_isUnknown)
                    return NotificationType.unknownTrunk;
                else if (_isVoip)
                {
                    if (SCNSwitchIdentifier != -1 && SCNSwitchIdentifier != 0) 
                        return NotificationType.voipTrunk;
                    else 
                        return NotificationType.trunk;
                }
                else
                    return NotificationType.trunk;
            }
        }
    


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("TrunkNotification: {0} {1} {2}, {3}", _name, appearanceId, callPeer, Type);
            return sb.ToString();
        }
        #endregion

        #region Overloads
        public bool IsVoip
        {
            get
            {
                return _isVoip;
            }
        }

        public void SetIsVoip(bool value)
        {
            _isVoip = value;
        }

        public bool IsUnknown
        {
            get
            {
                return _isUnknown;
            }
        }

        public void SetIsUnknown(bool value)
        {
            _isUnknown = value;
        }

        public int Count
        {
            get
            {
                if (_channels != null)
                    return _channels.Count;
                else return 0;
            }
        }

        /// <summary>
        /// Walks the dictionary values in enumeration order, so the index is positional and each
        /// lookup costs up to Count steps. An index below 0, or at least Count, returns null.
        /// </summary>
        public ITrunkNotification GetChannel(int index)
        {
            int i = 0;
            foreach (TrunkNotification notif in _channels.Values)
            {
                if (index == i)
                {
                    return notif;
                }
                i++;
            }
            return null;
        }

        public Dictionary<string, TrunkNotification> Channels
        {
            get
            {
                if (_channels == null)
                {
                    _channels = new Dictionary<string, TrunkNotification>();
                }
                return _channels;
            }
        }

        /// <summary>
        /// Returns the new channel count, or -1 when the item is null and nothing is added.
        /// Dictionary.Add throws if channelName is null or already present.
        /// </summary>
        public int AddChannel(string channelName, TrunkNotification notificationItem)
        {
            if (notificationItem != null)
            {
                Channels.Add(channelName, notificationItem);
                return Channels.Count;
            }
            else return -1;
        }

        /// <summary>
        /// Returns null when no channel has that name. Reading Channels creates the dictionary if
        /// needed.
        /// </summary>
        public TrunkNotification RetrieveChannel(string channelName)
        {
            TrunkNotification result = null;
            Channels.TryGetValue(channelName, out result);
            return result;
        }
        #endregion

        #region Constructor and methods
        public TrunkNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        { }

        public TrunkNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        { }

        /// <summary>
        /// Builds one channel notification per identifier, carrying its name, VoIP flag and SCN id.
        /// trunkGroup holds the id from the most recent master entry. For [A master, B, C], all
        /// three get the id for A, while entries before any master get an empty string.
        /// </summary>
        public TrunkNotification(Galdevia.Sbcc.Devices.IDeviceHandler deviceHandler, int switchIdentifier, List<CSTASimpleIdentifier> list)
            : base(deviceHandler, switchIdentifier)
        {
            string trunkGroup = String.Empty;
            TrunkNotification notif;
            foreach (CSTASimpleIdentifier simple in list)
            {
                notif = new TrunkNotification(deviceHandler);
                notif.SwitchIdentifier = switchIdentifier;
                notif.Name = simple.Name;
                notif._isVoip = simple.IsVoip;
                notif.SCNSwitchIdentifier = simple.SCNIdentifier;
                if (simple.IsMaster)
                {
                    trunkGroup = deviceHandler.GetTrunkId(switchIdentifier, simple.Name);

                }
                notif.Identifier = trunkGroup;
                // Reassigned on every pass, so this object ends with the trunk id that is current
                // at the last list entry.
                Identifier = trunkGroup;
                Extension = trunkGroup;
                
                // Keeps the first non-empty name from the list.
                if (String.IsNullOrEmpty(Name))
                {
                    Name = simple.Name;
                }
            }
        }

        public override IBaseNotification CopySelf()
        {
            var newTrunk = new TrunkNotification(CurrentDeviceHandler, SwitchIdentifier);
            // The cast selects the Assign(IBaseNotification) overload, which copies through the
            // interface and rebuilds the channels.
            newTrunk.Assign(this as IBaseNotification);

            return newTrunk;
        }

        /// <summary>
        /// value must be a TrunkNotification, or the cast throws. Channels are duplicated with each
        /// item's CopySelf under the same keys. Add throws if this object already holds one of
        /// those keys.
        /// </summary>
        public override void Assign(object value)
        {
            base.Assign(value);
            _name = ((TrunkNotification)value)._name;

            _extension = ((TrunkNotification)value)._extension;

            _hostIdentifier = ((TrunkNotification)value)._hostIdentifier;

            _isVoip = ((TrunkNotification)value)._isVoip;

            _isUnknown = ((TrunkNotification)value)._isUnknown;

            if (((TrunkNotification)value)._channels != null)
            {
                TrunkNotification item, newItem;
                foreach (string key in ((TrunkNotification)value)._channels.Keys)
                {
                    item = null;
                    ((TrunkNotification)value)._channels.TryGetValue(key, out item);
                    newItem = (TrunkNotification)item.CopySelf();
                    Channels.Add(key, newItem);
                }
            }
        }

        public override void Assign(IBaseNotification value)
        {
            base.Assign(value);
            if (value is ITrunkNotification)
            {
                _name = ((ITrunkNotification)value).Name;
                _extension = ((ITrunkNotification)value).Extension;
                _hostIdentifier = ((ITrunkNotification)value).HostIdentifier;
                _isVoip = ((ITrunkNotification)value).IsVoip;
                _isUnknown = ((ITrunkNotification)value).IsUnknown;
                // Channels are rebuilt recursively through this overload and keyed by each
                // channel's Name rather than by its original dictionary key. Two channels with the
                // same name therefore make Add throw.
                if (((ITrunkNotification)value).Count != 0)
                {
                    for (int i = 0; i < ((ITrunkNotification)value).Count; i++)
                    {
                        var trunk = ((ITrunkNotification)value).GetChannel(i);
                        var newTrunk = new TrunkNotification(this.CurrentDeviceHandler, SwitchIdentifier);
                        newTrunk.Assign(trunk);
                        Channels.Add(trunk.Name, newTrunk);
                    }
                }
            }
        }
        #endregion
    }
}
