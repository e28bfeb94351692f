/*
 * Keeps an in-memory map of voicemail groups and channels, keyed "switch.name", where each entry
 * is a VoicemailNotification carrying an identifier from the data pump. The add methods first ask
 * the data pump for a stored identifier. When that lookup gives -1, they encode and store a new
 * record. They then keep the notification unless its key is already mapped. Lookups go by key, by
 * position in enumeration order or by identifier, and Reset drops every entry of one switch and
 * has the data pump forget each one. _vmGroupLock is taken for adds and removals only, while the
 * read paths look up and enumerate without it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Notification;
using System.Collections.ObjectModel;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Tracks voicemail notifications for the device handler given at construction and uses that
    /// handler's data pump for persistence.
    /// </summary>
    public class VoicemailHandler : BaseHandler, IVoicemailHandler
    {
        #region Public Properties


        public Galdevia.Sbcc.Database.IBaseDataPump CurrentDataPump
        {
            get { return _datapump; }
        }

        public Galdevia.Sbcc.Devices.IVoicemailHandler CurrentVoicemailHandler
        {
            get { return this; }
        }

        public Galdevia.Sbcc.Devices.IDeviceHandler CurrentDeviceHandler
        {
            get { return _deviceHandler; }
        }

        public string VoicemailGroupIdentifier
        {
            get { return _voicemailGroupIdentifier; }
        }

        #endregion

        #region Private Attributes
        /// <summary>
        /// Groups and channels share this dictionary and its key format. A group and a channel with
        /// the same switch and name therefore map to one key, and the entry added first stays.
        /// </summary>
        private SerializableDictionary<String, Galdevia.Sbcc.Notification.VoicemailNotification> _VMGroups = new SerializableDictionary<string, Notification.VoicemailNotification>();
        private IDeviceHandler _deviceHandler = null;
        private IBaseDataPump _datapump = null;
        /// <summary>
        /// Taken by AddVoicemail, by AddVoicemailChannel around its Add, and by Reset.
        /// </summary>
        private object _vmGroupLock = new object();
        /// <summary>
        /// Identifier of the last notification touched by an add call. AddVoicemail sets it on
        /// every call, AddVoicemailChannel only when it stores a new entry.
        /// </summary>
        private string _voicemailGroupIdentifier = "";
        #endregion Private Attributes

        #region Constructor

        /// <summary>
        /// A null deviceHandler leaves both the handler and the data pump unset.
        /// </summary>
        public VoicemailHandler(IDeviceHandler deviceHandler)
        {
            InitialiseHandler(deviceHandler);
        }

        #endregion Constructor

        #region Private Methods

        private void InitialiseHandler(IDeviceHandler deviceHandler)
        {
            _deviceHandler = deviceHandler;
            if (_deviceHandler != null)
            {
                _datapump = _deviceHandler.DataPump;
            }
        }

        /// <summary>
        /// add a voicemail group
        /// </summary>
        /// <param name="switchIdentifier">switch identifier the group belongs to</param>
        /// <param name="name">name of the voicemailgroup</param>
        /// <returns>identifier for the newly added group </returns>
        public string AddVoicemail(int switchIdentifier, string name)
        {
            // The data pump is asked first, so a group stored earlier keeps its identifier rather
            // than getting a new record.
            int groupIdentifier = DataPumpVoicemailGroup(switchIdentifier, name, null);

            VoicemailNotification vm = new VoicemailNotification(CurrentDeviceHandler, switchIdentifier, name);
            vm.Identifier = groupIdentifier.ToString();

            // Set before the key check, so it changes even when the map already holds this key.
            _voicemailGroupIdentifier = vm.Identifier;

            // Keys take the form "switch.name", so switch 3 with group "Sales" becomes "3.Sales".
            // An existing key is left as it is, and the identifier from the data store is still
            // returned.
            String key = String.Format("{0}.{1}", switchIdentifier, name);
            lock (_vmGroupLock)
            {
                if (!_VMGroups.ContainsKey(key))
                    _VMGroups.Add(key, vm);
            }

            return vm.Identifier;
        }

        /// <summary>
        /// A lookup result of -1 means nothing is stored yet. In that case the encoder builds the
        /// add message, stamped with the configuration's current time unless the caller passes
        /// data. AddVoicemailGroup then receives id by ref, still holding -1, and whatever it holds
        /// afterwards is returned.
        /// </summary>
        private int DataPumpVoicemailGroup(int switchIdentifier, string voicemailName, object voicemailData)
        {
            int id = _datapump.RetrieveVoicemailIdentifier(switchIdentifier, voicemailName);

            if (id == -1)
            {
                if (voicemailData == null)
                {
                    voicemailData = _datapump.Encoder.GenerateAddVoicemailGroupMessage(switchIdentifier, voicemailName, _deviceHandler.CurrentConfiguration.CurrentTime);
                }

                _datapump.AddVoicemailGroup(switchIdentifier, voicemailData, ref id);
            }

            return id;
        }

        /// <summary>
        /// Same lookup-then-add sequence as DataPumpVoicemailGroup, but against the data pump's
        /// channel calls.
        /// </summary>
        private int DataPumpVoicemailChannel(int switchIdentifier, string voicemailName, object voicemailData)
        {
            int id = _datapump.RetrieveVoicemailChannelIdentifier(switchIdentifier, voicemailName);

            if (id == -1)
            {
                if (voicemailData == null)
                {
                    voicemailData = _datapump.Encoder.GenerateAddVoicemailChannelMessage(switchIdentifier, voicemailName, _deviceHandler.CurrentConfiguration.CurrentTime);
                }

                _datapump.AddVoicemailChannel(switchIdentifier, voicemailData, ref id);
            }

            return id;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Counts groups and channels together, since both live in _VMGroups.
        /// </summary>
        public int Count
        {
            get { return _VMGroups.Count; }
        }

        /// <summary>
        /// check if a voicemail exists within the configuration
        /// </summary>
        /// <param name="switchIdentifier">switch identifier the voicemail is associated with</param>
        /// <param name="name">voicemail name</param>
        /// <returns>true if in configuration; false otherwise</returns>
        public bool VoicemailExists(int switchIdentifier, string name)
        {
            // Switch 7 with name "Main" gives key "7.Main". The result is true only when that key
            // is mapped and its notification has a non-empty identifier.
            string key = String.Format("{0}.{1}", switchIdentifier, name);
            VoicemailNotification vm;
            if (_VMGroups.ContainsKey(key))
            {
                vm = null;
                if (_VMGroups.TryGetValue(key, out vm))
                {
                    if (!String.IsNullOrEmpty(vm.Identifier))
                        return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Returns the stored identifier, or an empty string when VoicemailExists is false.
        /// </summary>
        public String RetrieveChannelIdentifier(int switchIdentifier, String name)
        {
            if (VoicemailExists(switchIdentifier, name))
            {
                VoicemailNotification vm = null;
                String key = String.Format("{0}.{1}", switchIdentifier, name);
                _VMGroups.TryGetValue(key, out vm);
                if (!String.IsNullOrEmpty(vm.Identifier))
                    return vm.Identifier;
            }
            return string.Empty;
        }

        /// <summary>
        /// Walks the values in dictionary enumeration order until the counter reaches index, so the
        /// cost grows with index. A negative index or one at or past Count returns null.
        /// </summary>
        public IVoicemailNotification VoicemailNotifications(int index)
        {
            int i = 0;

            foreach (VoicemailNotification value in _VMGroups.Values)
            {
                if (index == i) return value;

                i += 1;
            }

            return null;
        }

        /// <summary>
        /// Returns null for an absent key and also for an entry whose identifier is empty.
        /// </summary>
        public VoicemailNotification RetrieveVoicemail(int switchIdentifier, string name)
        {
            if (VoicemailExists(switchIdentifier, name))
            {
                VoicemailNotification vm = null;
                String key = String.Format("{0}.{1}", switchIdentifier, name);
                _VMGroups.TryGetValue(key, out vm);
                return vm;
            }

            return null;
        }

        /// <summary>
        /// add a voicemail channel
        /// </summary>
        /// <param name="switchIdentifier">switch identifier this belongs to</param>
        /// <param name="voicemailChannel">voicemail channel name to be added</param>
        public string AddVoicemailChannel(int switchIdentifier, string voicemailChannel)
        {
            // The channel record is looked up or created in the data pump before the map is
            // consulted.
            int contentIdentifier = DataPumpVoicemailChannel(switchIdentifier, voicemailChannel, null);
            String key = String.Format("{0}.{1}", switchIdentifier, voicemailChannel);

            // This check runs outside the lock, which covers only the Add.
            if (!_VMGroups.ContainsKey(key))
            {
                VoicemailNotification vm = new VoicemailNotification(CurrentDeviceHandler, switchIdentifier, voicemailChannel);

                vm.Identifier = contentIdentifier.ToString();
                _voicemailGroupIdentifier = vm.Identifier;

                lock (_vmGroupLock)
                {
                    _VMGroups.Add(key, vm);
                }
            }

            // Returns the data pump's identifier even when an existing entry under this key is
            // kept unchanged.
            return contentIdentifier.ToString();
        }

        /// <summary>
        /// Returns the first notification in enumeration order whose identifier equals the
        /// argument, or null if there is none.
        /// </summary>
        public VoicemailNotification RetrieveVoicemailByIdentifier(string identifier)
        {
            foreach (VoicemailNotification vm in _VMGroups.Values)
            {
                if (vm.Identifier.Equals(identifier)) return vm;
            }

            return null;
        }

        /// <summary>
        /// reset configuration of voicemail identifiers
        /// </summary>
        /// <param name="switchIdentifier">id of switch; -1 indicates all</param>
        public void Reset(int switchIdentifier)
        {
            // A switchIdentifier of -1 makes the call return without removing anything.
            if (switchIdentifier != -1 && _VMGroups != null)
            {

                lock (_vmGroupLock)
                {
                    // The matching keys are collected before any removal, so the dictionary is
                    // never changed while its keys are being enumerated.
                    Collection<String> groups = GetVoicemailGroupKeys(switchIdentifier);

                    if (groups != null)
                    {
                        foreach (String key in groups)
                        {
                            if (_VMGroups.ContainsKey(key))
                            {
                                VoicemailNotification vm = (VoicemailNotification)_VMGroups[key];
                                _VMGroups.Remove(key);

                                // The entry leaves the map first, and then the data pump is told
                                // to drop the same notification.
                                _datapump.RemoveKnownVoicemailGroup(vm);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The prefix ends with the dot, so switch 1 uses "1." and does not match "12.Sales". The
        /// result is an empty collection, never null, for -1 or for no matches.
        /// </summary>
        private Collection<string> GetVoicemailGroupKeys(int switchIdentifier)
        {
            Collection<string> vmKeys = new Collection<string>();
            if (switchIdentifier != -1)
            {
                String prefix = String.Format("{0}.", switchIdentifier);

                if (_VMGroups != null)
                {
                    foreach (string key in _VMGroups.Keys)
                    {
                        if (key.StartsWith(prefix, StringComparison.Ordinal))
                        {
                            vmKeys.Add(key);
                        }
                    }
                }
            }

            return vmKeys;
        }
        #endregion Public Methods
    }
}
