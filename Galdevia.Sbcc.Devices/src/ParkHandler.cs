/*
 * Keeps a table of park slots keyed by "switch.name", each holding a ParkNotification built from
 * the current device handler, and gives every added slot a numeric identifier. AddPark and
 * AddParkSlot create and register a slot. ParkExists, RetrieveParkIdentifier and RetrievePark look
 * a slot up by switch and name, ParkNotifications walks the table by position, and Reset drops all
 * slots of one switch. Adding and resetting share one lock object, and the device handler and its
 * data pump are captured once at construction.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Timers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Devices
{
    public class ParkHandler : BaseHandler, IParkHandler
    {


        /// <summary>
        /// Maps "switchIdentifier.name" to the slot's notification, so switch 12 with name "Bay"
        /// gives the key "12.Bay"; the dot lets Reset find a switch's slots by prefix.
        /// </summary>
        private SerializableDictionary<string, ParkNotification> _ParkSlots = new SerializableDictionary<string, ParkNotification>();
        private IDeviceHandler _deviceHandler = null;
        private IBaseDataPump _datapump = null;


        public IBaseDataPump CurrentDataPump { get { return _datapump; } }
        public IDeviceHandler CurrentDeviceHandler { get { return _deviceHandler; } }

        public ParkHandler(IDeviceHandler deviceHandler)
        {
            InitialiseHandler(deviceHandler);
        }

        private void InitialiseHandler(IDeviceHandler deviceHandler)
        {
            // A null handler is accepted; the data pump then stays null and CurrentDataPump
            // returns null.
            _deviceHandler = deviceHandler;
            if (_deviceHandler != null)
            {
                _datapump = _deviceHandler.DataPump;
            }
        }

        #region Park slots functions

        public string AddParkSlot(int switchIdentifier, string name)
        {
            ParkNotification notification = new ParkNotification(this.CurrentDeviceHandler, switchIdentifier, name);
            // Uses the same key format as the lookups and the prefix in GetParkSlotKeys; if these
            // drift apart, slots become unreachable or survive Reset.
            string key = string.Format("{0}.{1}", switchIdentifier, name);
            lock (_parkSlotLock)
            {
                // The slot is registered before its identifier is set, and both steps happen
                // inside the lock, so concurrent adds each receive a distinct number.
                _ParkSlots.Add(key, notification);
                // The identifier comes from a counter that only grows, so the first slot gets
                // "1", the second "2", and a reset that removes slots never causes an
                // identifier to be given out twice.
                _parkIdentifierCounter++;
                notification.Identifier = _parkIdentifierCounter.ToString();
            } // lock (_parkSlotLock)
            return notification.Identifier;
        }

        private object _parkSlotLock = new object();

        private int _parkIdentifierCounter = 0;

        /// <summary>
        /// Counts only the slots held now, so it drops after Reset while the identifier counter
        /// does not.
        /// </summary>
        public int Count { get { return _ParkSlots.Count; } }

        public bool ParkExists(int switchIdentifier, string name)
        {
            string key = string.Format("{0}.{1}", switchIdentifier, name);
            if (_ParkSlots.ContainsKey(key))
            {
                ParkNotification notification = null;
                if (_ParkSlots.TryGetValue(key, out notification))
                {
                    // A slot counts as existing only once it has a non-empty identifier, so an
                    // entry whose identifier is still unset is reported as missing.
                    if (!string.IsNullOrEmpty(notification.Identifier)) return true;
                } // if (_ParkSlots.TryGetValue(key, out notification))
            } // if (_ParkSlots.ContainsKey(key))
            return false;
        }

        public string RetrieveParkIdentifier(int switchIdentifier, string name)
        {
            if (ParkExists(switchIdentifier, name))
            {
                ParkNotification notification = null;
                string key = string.Format("{0}.{1}", switchIdentifier, name);
                if (_ParkSlots.TryGetValue(key, out notification) && notification != null && !string.IsNullOrEmpty(notification.Identifier))
                {
                    return notification.Identifier;
                }
            }
            // An empty string, not null, signals that there is no usable slot for this switch and
            // name.
            return string.Empty;
        }

        public IParkNotification ParkNotifications(int index)
        {
            int cnt = 0;
            // Positions follow the dictionary's own enumeration order, so index 0 is whichever
            // slot enumerates first; any index below zero or at least Count returns null.
            foreach (ParkNotification slot in _ParkSlots.Values)
            {
                if (index == cnt)
                {
                    return slot;
                } // if (index == cnt)
                cnt++;
            } // foreach (ParkNotification slot...
            return null;
        }

        public ParkNotification RetrievePark(int switchIdentifier, string name)
        {
            if (ParkExists(switchIdentifier, name))
            {
                ParkNotification notification = null;
                string key = string.Format("{0}.{1}", switchIdentifier, name);
                // Because existence was checked first, the method returns null both for an unknown
                // key and for a slot without an identifier.
                _ParkSlots.TryGetValue(key, out notification);
                return notification;
            }
            return null;
        }



        #endregion

        #region Park Interface implementation

        public string AddPark(int switchIdentifier, string parkName)
        {
            return AddParkSlot(switchIdentifier, parkName);
        }

        public void Reset(int switchIdentifier)
        {
            // -1 is treated as no switch, and nothing is removed.
            if (switchIdentifier == -1) return;
            if (_ParkSlots != null)
            {
                lock (_parkSlotLock)
                {
                    // Matching keys are gathered into a separate collection before removal, so the
                    // dictionary is not changed while its Keys are being enumerated.
                    Collection<string> parkslotKeys = GetParkSlotKeys(switchIdentifier);
                    if (parkslotKeys != null)
                    {
                        foreach (string key in parkslotKeys)
                        {
                            if (_ParkSlots.ContainsKey(key))
                            {
                                _ParkSlots.Remove(key);
                            } // if
                        } // foreach
                    } // if 
                } // lock (_parkSlotLock)
            } // if (_ParkSlots != null)
        }

        private Collection<string> GetParkSlotKeys(int switchIdentifier)
        {
            Collection<string> rKeys = new Collection<string>();
            if (switchIdentifier != -1)
            {
                // The prefix includes the dot, so switch 12 matches "12.Bay" but not "123.Bay".
                string parkKey = string.Format("{0}.", switchIdentifier);
                if (_ParkSlots != null)
                {
                    foreach (string key in _ParkSlots.Keys)
                    {
                        if (key.StartsWith(parkKey, StringComparison.Ordinal))
                        {
                            rKeys.Add(key);
                        }
                    }
                }
            }
            return rKeys;
        }

        #endregion

    }

}
