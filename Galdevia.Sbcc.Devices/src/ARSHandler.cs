/*
 * Keeps a table of ARS notification slots keyed by the text "switchIdentifier.name" and hands each
 * new slot a running identifier. AddArsSlot (and AddARS, which forwards to it) builds a slot bound
 * to the current device handler, stores it and numbers it. The lookups ARSExists,
 * RetrieveARSIdentifier and RetrieveARS rebuild the same key from the switch number and name.
 * ARSNotifications walks the stored slots by position, and Reset drops every slot of one switch by
 * matching the key prefix.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Database;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// AddArsSlot, Reset and RetrieveARSIdentifier take the lock; the other lookups read the dictionary without it.
    /// </summary>
    public class ARSHandler : BaseHandler, IARSHandler
    {
        public IBaseDataPump CurrentDataPump { get { return _datapump; } }
        public IDeviceHandler CurrentDeviceHandler { get { return _deviceHandler; } }

        private SerializableDictionary<string, ARSNotification> _ArsSlots = new SerializableDictionary<string, ARSNotification>();
        private IDeviceHandler _deviceHandler = null;
        private IBaseDataPump _datapump = null;

        public ARSHandler(IDeviceHandler deviceHandler)
        {
            InitialiseHandler(deviceHandler);
        }

        private object _arsSlotLock = new object();
        private int _lastArsIdentifier = 0;

        /// <summary>
        /// A null device handler leaves both the handler and the data pump null, so CurrentDataPump
        /// then returns null. The pump is read once here, not on each access.
        /// </summary>
        private void InitialiseHandler(IDeviceHandler deviceHandler)
        {
            _deviceHandler = deviceHandler;

            if (_deviceHandler != null)
            {
                _datapump = _deviceHandler.DataPump;
            }
        }

        public string AddArsSlot(int switchIdentifier, string name)
        {
            ARSNotification slot = new ARSNotification(CurrentDeviceHandler, switchIdentifier, name);
            // Switch 3 with name "Alarm" gives the key "3.Alarm". The lookups below must build the
            // key in exactly this format.
            string dictionaryKey = string.Format("{0}.{1}", switchIdentifier, name);
            lock (_arsSlotLock)
            {
                // The identifier is set only after Add returns, so if Add throws, the counter is
                // not advanced.
                _ArsSlots.Add(dictionaryKey, slot);
                // The identifier is a running number, so the first slot gets "1", the second "2".
                // Numbers are never reused, even after Reset removes slots.
                slot.Identifier = (++_lastArsIdentifier).ToString();
            }
            return slot.Identifier;
        }

        public int Count
        {
            get { return _ArsSlots.Count; }
        }

        /// <summary>
        /// A slot counts only if its key is present and its identifier is non-empty. Without the
        /// lock, a slot that AddArsSlot has stored but not yet numbered reads as absent.
        /// </summary>
        public bool ARSExists(int switchIdentifier, string name)
        {
            string dictionaryKey = string.Format("{0}.{1}", switchIdentifier, name);
            if (_ArsSlots.ContainsKey(dictionaryKey))
            {
                ARSNotification slot = null;
                if (_ArsSlots.TryGetValue(dictionaryKey, out slot))
                {
                    if (!string.IsNullOrEmpty(slot.Identifier))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public string RetrieveARSIdentifier(int switchIdentifier, string name)
        {
            lock (_arsSlotLock)
            {
                if (ARSExists(switchIdentifier, name))
                {
                    ARSNotification slot = null;
                    string dictionaryKey = string.Format("{0}.{1}", switchIdentifier, name);
                    _ArsSlots.TryGetValue(dictionaryKey, out slot);
                    // ARSExists has already confirmed the key, and the lock keeps other threads
                    // from removing it in between.
                    if (slot != null && !string.IsNullOrEmpty(slot.Identifier))
                    {
                        return slot.Identifier;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the slot at a zero-based position in the dictionary's enumeration order. A
        /// negative index or one at or past Count yields null.
        /// </summary>
        public IARSNotification ARSNotifications(int index)
        {
            int count = 0;
            foreach (ARSNotification aSlot in _ArsSlots.Values)
            {
                if (index == count)
                {
                    return aSlot;
                }
                count++;
            }
            return null;
        }

        /// <summary>
        /// Unlike RetrieveARSIdentifier, this takes no lock, so the slot can vanish between the
        /// check and the fetch and leave the result null.
        /// </summary>
        public ARSNotification RetrieveARS(int switchIdentifier, string name)
        {
            if (ARSExists(switchIdentifier, name))
            {
                ARSNotification arsSlot = null;
                string identifier = string.Format("{0}.{1}", switchIdentifier, name);
                _ArsSlots.TryGetValue(identifier, out arsSlot);
                return arsSlot;
            }
            return null;
        }

        public string AddARS(int switchIdentifier, string arsName)
        {
            return AddArsSlot(switchIdentifier, arsName);
        }

        public void Reset(int switchIdentifier)
        {
            // Passing -1 as the switch number, or having no table, makes this a no-op.
            if (switchIdentifier != -1 && _ArsSlots != null)
            {
                lock (_arsSlotLock)
                {
                    // The matching keys are first copied into their own collection, so the
                    // dictionary is not changed while its keys are being enumerated.
                    Collection<string> anArsSlotKeys = GetArsSlotKeys(switchIdentifier);
                    if (anArsSlotKeys != null)
                    {
                        foreach (string key in anArsSlotKeys)
                        {
                            if (_ArsSlots.ContainsKey(key))
                            {
                                _ArsSlots.Remove(key);
                            }
                        }
                    }
                }
            }
        }

        private Collection<string> GetArsSlotKeys(int switchIdentifier)
        {
            Collection<string> anArsSlotList = new Collection<string>();
            if (switchIdentifier != -1)
            {
                // The trailing dot keeps switch 1 from matching keys of switch 12. The pattern
                // "1." matches "1.Alarm" but not "12.Alarm".
                string applicationPattern = string.Format("{0}.", switchIdentifier);
                if (_ArsSlots != null)
                {
                    foreach (string key in _ArsSlots.Keys)
                    {
                        if (key.StartsWith(applicationPattern, StringComparison.Ordinal))
                        {
                            anArsSlotList.Add(key);
                        }
                    }
                }
            }
            // An empty collection, never null, is returned for -1 or when nothing matches.
            return anArsSlotList;
        }
    }
}
