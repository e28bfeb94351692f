/*
 * Keeps an in-memory registry of trunk groups and their channels for one device handler, and gets
 * numeric identifiers for them from the data pump, or from a local counter when there is no data
 * pump. Trunks are keyed as "switch.name" in _trunks and each trunk holds its channels. Side
 * indexes map "switch.hostIdentifier" to trunks and channels, and map "switch.channelName" to the
 * parent trunk name. Entries arrive through AddTrunks, AddTrunk, AddTrunkGroup and
 * AddChannelToTrunkGroup, which call DataPumpTrunkGroup or DataPumpTrunkGroupMembership, and Reset
 * drops a whole switch. The positional accessors walk the dictionaries in enumeration order under
 * _trunkLock, while UpdateLineGroupCongestion tracks per-group capacity and reports congestion
 * changes to the data pump.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading;


using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Call handler specifically for Trunks and trunk chanels
    /// </summary>
    [CLSCompliant(false)]
    public class TrunkHandler : BaseHandler, ITrunkHandler
    {
        /// <summary>
        /// Trunks keyed by name
        /// </summary>
        private SerializableDictionary<string, TrunkNotification> _trunks = new SerializableDictionary<string, TrunkNotification>();
        /// <summary>
        /// Parent notifcations for channels keyed by channel name
        /// </summary>
        private Dictionary<string, string> _channelParents = new Dictionary<string, string>();
        /// <summary>
        /// Lock for the trunks adn trunk chanels
        /// </summary>
        private object _trunkLock = new object();
        /// <summary>
        /// Trunk aggregates keyed by host identifier for slave removale
        /// </summary>
        private Hashtable _trunksByHostIdentifier = new Hashtable();
        /// <summary>
        /// Trunk chanels keyed by host identifier for slave removale
        /// </summary>
        private Hashtable _channelsByHostIdentifier = new Hashtable();
        /// <summary>
        /// Reference to to the user handler owner
        /// </summary>
        private IDeviceHandler _deviceHandler = null;
        /// <summary>
        /// Reference to the datapump to notify
        /// </summary>
        private IBaseDataPump _datapump = null;
        /// <summary>
        /// An incrementall trunk group identifier used for master slave replication
        /// I.E. we shouldnt pump a datapump message for trunk X when we already know about it
        /// </summary>
        private int _trunkGroupIdentifier = -1;

        /// <summary>
        /// Retrieve the current data pump
        /// </summary>
        public IBaseDataPump CurrentDataPump { get { return _datapump; } }

        /// <summary>
        /// Retrieve the current trunk handler
        /// </summary>
        public ITrunkHandler CurrentTrunkHandler { get { return _deviceHandler.TrunkHandler; } }

        /// <summary>
        /// Holds the identifier AddTrunks got for the last item in its list, which can be -1; it
        /// stays -1 until AddTrunks runs.
        /// </summary>
        public int TrunkGroupIdentifier { get { return _trunkGroupIdentifier; } }
        
        /// <summary>
        /// Contains the enabled trunk capacity objects
        /// </summary>
        private Dictionary<string, CapacityInfo> capacityList = new Dictionary<string, CapacityInfo>();

        /// <summary>
        /// Information maintained for an administered trunk group
        /// </summary>
        private class CapacityInfo
        {
            /// <summary>
            /// trunkId is set only when the entry is created; later updates change only the counts
            /// and the congested flag.
            /// </summary>
            public int trunkId;
            /// <summary>
            /// The congestion state last reported for the group, compared on each update to decide
            /// whether a new report is sent.
            /// </summary>
            public bool congested;
            public int total;
            public int administered;
            public int used;
            public CapacityInfo(){}
        }
        /// <summary>
        /// A configuration level placeholder object in case the source switch fails to provide
        /// one when an invitation to conference is issued
        /// </summary>
        private TrunkNotification unknownTrunk = null;

        /// <summary>
        /// Create a call handler for Trunks(Lines)
        /// </summary>
        /// <param name="deviceHandler">Parent device(switch) handler being monitored</param>
        public TrunkHandler(IDeviceHandler deviceHandler) {
            // Sets _deviceHandler, _datapump and the placeholder trunk, which every other method
            // relies on.
            InitialiseHandler(deviceHandler);
        }

        /// <summary>
        /// Create a call handler for Trunks(Lines), and perform an initial population before returning
        /// </summary>
        /// <param name="deviceHandler">Parent device(switch) handler being monitored</param>
        public TrunkHandler(IDeviceHandler deviceHandler, int switchIdentifier, Collection<CSTASimpleIdentifier> trunkList) {
            // Initialisation must come first, because AddTrunks reads _deviceHandler and _datapump
            // through DataPumpTrunkGroup.
            InitialiseHandler(deviceHandler);
            AddTrunks(switchIdentifier, trunkList);
        }

        /// <summary>
        /// Populate the trunks and pump them tothe data pump
        /// </summary>
        /// <param name="trunklist">List of trunks to populate</param>
        /// <returns>empty string</returns>
        public string AddTrunks(int switchIdentifier, Collection<CSTASimpleIdentifier> trunklist) {

            // returnVal is never assigned again, so both return branches at the end give an empty
            // string.
            string returnVal = string.Empty;
            bool pumpedinfo = false;

            foreach (CSTASimpleIdentifier item in trunklist) {
                TrunkNotification trunkNotificationItem = new TrunkNotification(_deviceHandler);
                // use this for now for line groups because the line group
                // handler get the line group names from the device handler rather 
                // than building dynamically
                trunkNotificationItem.SwitchIdentifier = switchIdentifier;
                trunkNotificationItem.SCNSwitchIdentifier = item.SCNIdentifier;
                trunkNotificationItem.Name = item.Name;
                trunkNotificationItem.SetIsVoip(item.IsVoip);


                // A name already recorded as a channel is pumped under its parent trunk's name;
                // any other name is pumped as a trunk group of its own.
                int tgIdentifier = -1;

                // Uses the same "switch.name" form as the keys written at the end of
                // DataPumpTrunkGroupMembership; for example, switch 3 and item "T1" give "3.T1".
                string channelLookup = string.Format(@"{0}.{1}", switchIdentifier, item.Name);

                if (_channelParents.ContainsKey(channelLookup)) {
                    string parentTrunk = string.Empty;
                    _channelParents.TryGetValue(channelLookup, out parentTrunk);
                    tgIdentifier = DataPumpTrunkGroup(switchIdentifier, item.SCNIdentifier, parentTrunk, item.HostIdentifer, item.IsVoip, null);
                } else
                    // for groups of 1 (and snapshotdeivce just pump the name)
                    tgIdentifier = DataPumpTrunkGroup(switchIdentifier, item.SCNIdentifier, item.Name, item.HostIdentifer, item.IsVoip, null);

                // Reflects only the current item, so after the loop it says whether the last item
                // got an identifier.
                pumpedinfo = (tgIdentifier != -1);

                trunkNotificationItem.Identifier = tgIdentifier.ToString();
                // Overwritten on every pass; after a list of three items it holds the third item's
                // identifier.
                _trunkGroupIdentifier = tgIdentifier;
                trunkNotificationItem.HostIdentifier = item.HostIdentifer;

                // DataPumpTrunkGroup already stores an entry under this key when TrunkExists was
                // false for the name. In that case ContainsKey is true here and the notification
                // built above is not stored.
                string trunkKey = string.Format(@"{0}.{1}", switchIdentifier, item.Name);
                lock (_trunkLock) {
                    // Stores the item only if it got an identifier, is not a known channel and is
                    // not already held under its key.
                    if (tgIdentifier != -1 && !_channelParents.ContainsKey(channelLookup) && !_trunks.ContainsKey(trunkKey))
                        _trunks.Add(trunkKey, trunkNotificationItem);
                }
                
            } // end foreach

            if (pumpedinfo == true)
                return returnVal;
            else
                return string.Empty;
        }

        /// <summary>
        /// With a null device handler, _datapump stays null, and the add methods then take their
        /// identifiers from nodatapumpiterator.
        /// </summary>
        private void InitialiseHandler(IDeviceHandler deviceHandler) {
            _deviceHandler = deviceHandler;

            if (_deviceHandler != null) {
                _datapump = _deviceHandler.DataPump;
            }

            // Each handler gets one placeholder trunk with identifier "-2" that is marked unknown,
            // and RetrieveUnknownTrunk hands it out for any switch.
            unknownTrunk = new TrunkNotification(deviceHandler);
            unknownTrunk.Identifier = "-2";
            unknownTrunk.SetIsUnknown(true);
        }
        /// <summary>
        /// Joins the trunk keys with commas in enumeration order; for example, two trunks on switch
        /// 3 give "3.TG1,3.TG2", and an empty registry gives an empty string.
        /// </summary>
        public override string ToString() {
            string strReturn = string.Empty;

            lock (_trunkLock) {
                foreach (string key in _trunks.Keys) {
                    if (strReturn.Length > 0) {
                        strReturn += "," + key;
                    } else
                        strReturn = key;
                }
            }

            return strReturn;
        }

        /// <summary>
        /// Counts top-level trunks only, not their channels; TrunkGroupCount returns the same
        /// number.
        /// </summary>
        public int Count {
            get { lock (_trunkLock) { return _trunks.Count; } }
        }

        /// <summary>
        /// Walks the keys in enumeration order up to position i, so each call is linear, and a
        /// position past the end returns an empty string.
        /// </summary>
        public string Trunk(int i) {
            int j = 0;

            lock (_trunkLock) {
                foreach (string key in _trunks.Keys) {
                    if (i == j)
                        return key;
                    j++;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// A trunk counts as existing only if it is held under "switch.name" and has a non-empty
        /// Identifier.
        /// </summary>
        public bool TrunkExists(int switchIdentifier, string name) {
            TrunkNotification deviceItem;

            lock (_trunkLock) {
                if (_trunks.ContainsKey(switchIdentifier + "." + name)) {
                    deviceItem = null;
                    if (_trunks.TryGetValue(switchIdentifier + "." + name, out deviceItem)) {
                        if (!string.IsNullOrEmpty(deviceItem.Identifier))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The switchIdentifier argument plays no part; every call returns the same placeholder
        /// instance.
        /// </summary>
        public TrunkNotification RetrieveUnknownTrunk(int switchIdentifier) {
            return unknownTrunk;
        }

        /// <summary>
        /// Returns null when the trunk is absent or has an empty identifier, because TrunkExists is
        /// checked before the lookup.
        /// </summary>
        public TrunkNotification RetrieveTrunk(int switchIdentifier, string name) {
            if (TrunkExists(switchIdentifier, name)) {
                TrunkNotification deviceItem = null;
                lock (_trunkLock) {
                    _trunks.TryGetValue(switchIdentifier + "." + name, out deviceItem);
                }
                return deviceItem;
            } else
                return null;
        }

        /// <summary>
        /// Synchronised method to retrieve a trunk aggregate by identifier
        /// Used for presence string parsing
        /// A trunk aggregate can have a name which is the trunk type and be the 'container'
        /// for k= 1 channel trunk groups
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public TrunkNotification RetrieveTrunkByIdentifier(string identifier) {
            // Linear search: each trunk is compared first, then its channels, and the first match
            // in enumeration order is returned.
            lock (_trunkLock) {
                foreach (TrunkNotification trunkNotificationItem in _trunks.Values) {
                    if (trunkNotificationItem.Identifier.Equals(identifier))
                        return trunkNotificationItem;
                    if (trunkNotificationItem.Channels != null) {
                        foreach (TrunkNotification trunkNotificationChannelItem in trunkNotificationItem.Channels.Values) {
                            if (trunkNotificationChannelItem.Identifier.Equals(identifier))
                                return trunkNotificationChannelItem;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The trunk index is checked before the channel index. DataPumpTrunkGroupMembership writes
        /// the channel's host key into both, so for that key the parent trunk is returned.
        /// </summary>
        public TrunkNotification RetrieveTrunkByHostIdentifier(int switchIdentifier, string hostIdentifier) {
            lock (_trunkLock) {
                string toCheck = string.Format(@"{0}.{1}", switchIdentifier, hostIdentifier);
                if (_trunksByHostIdentifier.ContainsKey(toCheck))
                    return (TrunkNotification)_trunksByHostIdentifier[toCheck];
                else if (_channelsByHostIdentifier.ContainsKey(toCheck))
                    return (TrunkNotification)_channelsByHostIdentifier[toCheck];
            }
            return null;
        }

        /// <summary>
        /// Positional access to the trunk notifications in enumeration order; an index past the end
        /// returns null.
        /// </summary>
        public ITrunkNotification TrunkNotifications(int index) {
            int j = 0;

            lock (_trunkLock) {
                foreach (TrunkNotification tn in _trunks.Values) {
                    if (index == j)
                        return tn;
                    j++;
                }
            }
            return null;
        }

        /// <summary>
        /// DataPumpTrunkGroup has stored the trunk under "switch.name" if it was not there, so
        /// RetrieveTrunk finds it here, and its identifier and host are then overwritten with the
        /// values from this call.
        /// </summary>
        public string AddTrunk(int switchIdentifier, int scnSwitchIdentifier, string name, string hostIdentifier, bool voip) {
            int id = DataPumpTrunkGroup(switchIdentifier, scnSwitchIdentifier, name, hostIdentifier, voip, null);
            // DataPumpTrunkGroup has added the trunk locally if it was not held under this name.
            TrunkNotification n = RetrieveTrunk(switchIdentifier, name);
            n.Identifier = id.ToString();
            n.HostIdentifier = hostIdentifier;
            return n.Identifier;

        }

        /// <summary>
        /// Adds a trunk group to the native data structure and pumps to the datapump
        /// as necessary
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="trunkName"></param>
        /// <param name="hostIdentifier">Use this for trunk/group names</param>
        /// <returns></returns>
        private int DataPumpTrunkGroup(int switchIdentifier, int scnSwitchIdentifier, string trunkName, string hostIdentifier, bool voip, object trunkData) {

            // -1 marks "no identifier yet". For an existing trunk the id is still fetched or
            // requested, but the stored notification is not changed here.
            int newId = -1;

            // The data store is asked first, by switch, name and host identifier, so a trunk it
            // already knows keeps its identifier.
            if (_datapump != null) {
                newId = _datapump.RetrieveTrunkIdentifier(switchIdentifier, trunkName, hostIdentifier);
            }
            
            // -1 from the data store means it has no identifier for this trunk yet, so one is
            // requested; a trunk not held here is then added locally, known to the store or not.
            if (newId == -1) {
                // Without a data pump, identifiers come from the running counter; for example,
                // with the counter at 5 this trunk gets 5 and the next one 6.
                if (_datapump != null) {
                    if (trunkData == null)
                        trunkData = _datapump.Encoder.GenerateAddTrunkGroupMessage(switchIdentifier, trunkName, _deviceHandler.CurrentConfiguration.CurrentTime);
                    _datapump.AddTrunk(trunkData, ref newId);

                } else
                    newId = nodatapumpiterator++;
            }
            // The local entry is created only for a name not held with an identifier, so repeated
            // adds of one trunk keep the first notification.
            if (!TrunkExists(switchIdentifier, trunkName)) {
                TrunkNotification newDevice = new TrunkNotification(_deviceHandler, switchIdentifier);

                newDevice.SCNSwitchIdentifier = scnSwitchIdentifier;
                newDevice.Identifier = newId.ToString();
                newDevice.Name = trunkName;
                newDevice.HostIdentifier = hostIdentifier;
                newDevice.SetIsVoip(voip);

                lock (_trunkLock) {
                    // Dictionary.Add throws if the switch and name key already exists; a trunk
                    // held here with an identifier does not reach this point.
                    _trunks.Add(string.Format(@"{0}.{1}", switchIdentifier, trunkName), newDevice);

                    // The host index keeps the first trunk seen for a "switch.host" key; later
                    // trunks with the same host are not indexed.
                    string hostKey = string.Format(@"{0}.{1}", switchIdentifier, hostIdentifier);

                    if (!_trunksByHostIdentifier.ContainsKey(hostKey)) {
                        _trunksByHostIdentifier.Add(hostKey, newDevice);
                    }
                }
                
                TraceLogger.DataConnectorTrace(string.Format(@"DataPumpTrunkGroup[{0}] - Added trunk {1}",
                    switchIdentifier,
                    newDevice.ToString()));

            }
            return newId;
        }
        
        /// <summary>
        /// Used on bulk triggered events attained from the ISP
        /// </summary>
        /// <param name="switchIdentifier">The switch id</param>
        /// <param name="trunkName">The trunk name</param>
        /// <param name="channelName">The channel name</param>
        /// <param name="hostIdentifier">The host identifier</param>
        /// <param name="channelData">The dictionary or collection of information needed to pipe into the datapump</param>
        /// <returns></returns>
        private int DataPumpTrunkGroupMembership(int switchIdentifier, int scnSwitchIdentifier, string trunkName, string channelName, string hostIdentifier, bool voip, object channelData) {

            // Finds or builds the parent trunk, finds or builds the channel under it, and indexes
            // both. It then resolves the trunk identifier and the channel identifier, and finally
            // records which trunk the channel belongs to.
            TrunkNotification trunkNotificationItem = null;

            #region  Trunk Handling
            // A new parent is only built here; it is stored under _trunkLock further down, after
            // its channel has been attached.
            bool newTrunk = false;
            if (TrunkExists(switchIdentifier, trunkName) == false) {
                trunkNotificationItem = new TrunkNotification(_deviceHandler);

                trunkNotificationItem.Name = trunkName;
                trunkNotificationItem.SwitchIdentifier = switchIdentifier;
                trunkNotificationItem.SetIsVoip(voip);

                trunkNotificationItem.SCNSwitchIdentifier = scnSwitchIdentifier;
                newTrunk = true;

            } else
                trunkNotificationItem = RetrieveTrunk(switchIdentifier, trunkName);
            #endregion

            #region Trunk Chanel Handling

            // An existing channel of this name is reused and refreshed with the values below, not
            // replaced.
            TrunkNotification trunkNotificationChannelItem = null;
            if (_deviceHandler != null) {
                TrunkNotification exists = trunkNotificationItem.RetrieveChannel(channelName);
                if (exists == null)
                    trunkNotificationChannelItem = new TrunkNotification(_deviceHandler);
                else
                    trunkNotificationChannelItem = exists;
            }

            trunkNotificationChannelItem.SwitchIdentifier = switchIdentifier;
            trunkNotificationChannelItem.SCNSwitchIdentifier = scnSwitchIdentifier;
            trunkNotificationChannelItem.Name = channelName;
            trunkNotificationChannelItem.HostIdentifier = hostIdentifier;
            trunkNotificationChannelItem.SetIsVoip(voip);

            // This host key is used both for the channel index and, for a new parent trunk, for
            // the trunk index.
            string hid = string.Format(@"{0}.{1}", switchIdentifier, hostIdentifier);

            // Only a channel not yet under this trunk is added and indexed, so the host index
            // keeps the first channel registered for a host key.
            if (!trunkNotificationItem.Channels.ContainsKey(channelName)) {
                trunkNotificationItem.AddChannel(channelName, trunkNotificationChannelItem);
                if (!_channelsByHostIdentifier.ContainsKey(hid))
                    _channelsByHostIdentifier.Add(hid, trunkNotificationChannelItem);
            }

            #endregion

            // for SYS
            if (newTrunk) {
                // A failure while storing the new trunk is logged and the method carries on with
                // identifier resolution.
                try {

                    lock (_trunkLock) {
                        if (!_trunks.ContainsKey(switchIdentifier + "." + trunkName))
                            _trunks.Add(switchIdentifier + "." + trunkName, trunkNotificationItem);

                        // The trunk is indexed under the host key of the channel that created it.
                        if (!_trunksByHostIdentifier.ContainsKey(hid)) {
                            _trunksByHostIdentifier.Add(hid, trunkNotificationItem);
                        }
                    }
                    TraceLogger.DataConnectorTrace(string.Format(@"DataPumpTrunkGroupMembership[{0}] - Added trunk {1}",
                        switchIdentifier,
                        trunkNotificationItem.ToString()));
                } catch (Exception exc) {
                    TraceLogger.LogException(exc);
                }

            }

            // The trunk identifier is resolved on every call, not just for new trunks, and it is
            // written back onto the trunk when a data pump exists.
            int tgIdentifier = -1;
            if (_datapump != null) {
                tgIdentifier = _datapump.RetrieveTrunkIdentifier(switchIdentifier, trunkName, hostIdentifier);

                if (tgIdentifier == -1) {
                    object newTrunkData = _datapump.Encoder.GenerateAddTrunkGroupMessage(switchIdentifier, trunkName, _deviceHandler.CurrentConfiguration.CurrentTime);
                    _datapump.AddTrunk(newTrunkData, ref tgIdentifier);
                }
                trunkNotificationItem.Identifier = tgIdentifier.ToString();
            } else {
                // added for master/slave AML docking through websockets - conference calling and api
                // version < 4.2
                int myMasterID = -1;
                // Without a data pump, the trunk's stored identifier is reused if it parses as an
                // integer; otherwise the result stays -1 and AddChannelToTrunkGroup reports false.
                bool res = int.TryParse(trunkNotificationItem.Identifier, out myMasterID);
                if (res)
                    tgIdentifier = myMasterID;
            }


            // This finds the channel attached above, which then gets its own identifier from the
            // data pump, or from the same counter as the trunks.
            TrunkNotification chan = null;
            trunkNotificationItem.Channels.TryGetValue(channelName, out chan);

            if (chan != null) {
                int newId = -1;
                if (_datapump != null) {
                    newId = _datapump.RetrieveChannelIdentifier(switchIdentifier, trunkName, channelName, hostIdentifier);
                    if (newId == -1) {
                        if (channelData == null)
                            channelData = _datapump.Encoder.GenerateAddTrunkGroupMembershipMessage(switchIdentifier, trunkName, channelName, _deviceHandler.CurrentConfiguration.CurrentTime);
                        _datapump.AddTrunkChannel(switchIdentifier, trunkName, hostIdentifier, channelData, ref newId);
                    }
                } else
                    newId = nodatapumpiterator++;

                chan.SCNSwitchIdentifier = scnSwitchIdentifier;
                chan.Identifier = newId.ToString();
                chan.HostIdentifier = hostIdentifier;
                chan.SetIsVoip(voip);
                
                TraceLogger.DataConnectorTrace(string.Format(@"DataPumpTrunkGroupMembership[{0}] - Set trunk {1}", switchIdentifier, chan.ToString()));

            }

            // hid is reused for the "switch.channelName" key that maps a channel to its parent
            // trunk name; AddTrunks and CleanupChannelsfor use the same form.
            hid = string.Format(@"{0}.{1}", switchIdentifier, channelName);
            if (!_channelParents.ContainsKey(hid))
                _channelParents.Add(hid, trunkName);

            return tgIdentifier;
        }

        /// <summary>
        /// An empty or null name returns false without touching the registry; otherwise true means
        /// the trunk has an identifier other than -1.
        /// </summary>
        public bool AddTrunkGroup(int switchIdentifier, int scnSwitchIdentifier, string trunkName, string trunkType, string hostIdentifer, bool voip, object trunkData) {
            int trunkId = -1;
            if (!string.IsNullOrEmpty(trunkName)) {
                trunkId = DataPumpTrunkGroup(switchIdentifier, scnSwitchIdentifier, trunkName, hostIdentifer, voip, trunkData);
            }
            return trunkId != -1;
        }

        /// <summary>
        /// The result reflects the parent trunk's identifier, not the channel's, and an empty
        /// channel name returns false with no changes.
        /// </summary>
        public bool AddChannelToTrunkGroup(int switchIdentifier, int scnSwitchIdentifier, string trunkName, string channelName, string hostIdentifier, bool voip, object channelData) {
            int trunkId = -1;
            if (!string.IsNullOrEmpty(channelName)) {
                trunkId = DataPumpTrunkGroupMembership(switchIdentifier, scnSwitchIdentifier, trunkName, channelName, hostIdentifier, voip, channelData);
            }
            return trunkId != -1;
        }

        public int TrunkGroupCount {
            get { lock (_trunkLock) { return _trunks.Count; } }
        }

        /// <summary>
        /// Adds each trunk's Count, the same per-trunk figure the channel index methods use as the
        /// width of each trunk's slot.
        /// </summary>
        public int TrunkChannelCount {
            get {
                int retVal = 0;

                lock (_trunkLock) {

                    foreach (string agent in _trunks.Keys) {

                        TrunkNotification trunkItem = null;
                        _trunks.TryGetValue(agent, out trunkItem);
                        if (trunkItem != null) {
                            retVal = retVal + trunkItem.Count;
                        }
                    }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Returns the name of the trunk at position i in enumeration order, or an empty string
        /// past the end.
        /// </summary>
        public string TrunkGroup(int i) {
            int j = 0;
            lock (_trunkLock) {

                foreach (string key in _trunks.Keys) {
                    if (j == i) {
                        TrunkNotification trunkItem = null;
                        _trunks.TryGetValue(key, out trunkItem);

                        return trunkItem.Name;
                    }
                    j++;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Same walk as TrunkGroup; a position past the end gives 0, whereas the channel version
        /// gives -1.
        /// </summary>
        public int TrunkGroupSwitchIdentifier(int i) {
            int j = 0;
            lock (_trunkLock) {

                foreach (string key in _trunks.Keys) {
                    if (j == i) {
                        TrunkNotification trunkItem = null;
                        _trunks.TryGetValue(key, out trunkItem);

                        return trunkItem.SwitchIdentifier;
                    }
                    j++;
                }

            }

            return 0;
        }


        /// <summary>
        /// Maps a flat channel index onto trunks in enumeration order. With trunk A holding 2
        /// channels and trunk B holding 3, i = 3 skips A (3 &lt;= 2 is false), sets j to 2, then
        /// counts B's channels from 2, so the result is B's second channel.
        /// </summary>
        public string TrunkChannel(int i) {
            int currentIndexCount = 0;
            int nextIndexCount = 0;

            int j = 0;

            lock (_trunkLock) {
                foreach (string key in _trunks.Keys) {
                    TrunkNotification trunkItem = null;
                    _trunks.TryGetValue(key, out trunkItem);

                    // nextIndexCount is the running total of Count up to and including this trunk,
                    // used to decide whether i can fall inside it.
                    nextIndexCount = currentIndexCount + trunkItem.Count;

                    if (i <= nextIndexCount) {
                        foreach (string chan in trunkItem.Channels.Keys) {
                            if (j == i) {

                                TrunkNotification trunkChannelItem = null;
                                if (trunkItem.Channels.TryGetValue(chan, out trunkChannelItem)) {
                                    return trunkChannelItem.Name;
                                } else
                                    return string.Empty;
                            }
                            j++;
                        }
                    }
                    currentIndexCount = nextIndexCount;
                    // j jumps to the running total, so counting in the next trunk starts from
                    // there rather than from the channels actually visited.
                    j = nextIndexCount;

                }

            }

            return string.Empty;
        }

        /// <summary>
        /// Same index mapping as TrunkChannel, returning the channel notification, or null when
        /// nothing matches.
        /// </summary>
        public ITrunkNotification TrunkChannelNotification(int i) {
            int currentIndexCount = 0;
            int nextIndexCount = 0;

            int j = 0;

            lock (_trunkLock) {
                foreach (string key in _trunks.Keys) {
                    TrunkNotification trunkItem = null;
                    _trunks.TryGetValue(key, out trunkItem);

                    nextIndexCount = currentIndexCount + trunkItem.Count;

                    if (i <= nextIndexCount) {
                        foreach (string chan in trunkItem.Channels.Keys) {
                            if (j == i) {
                                TrunkNotification trunkChannelItem = null;
                                if (trunkItem.Channels.TryGetValue(chan, out trunkChannelItem)) {
                                    return trunkChannelItem;
                                } else
                                    return null;
                            }
                            j++;
                        }
                    }
                    currentIndexCount = nextIndexCount;

                    j = nextIndexCount;

                }

            }

            return null;
        }

        /// <summary>
        /// Same index mapping as TrunkChannel, returning the channel's switch identifier, or -1
        /// when nothing matches.
        /// </summary>
        public int TrunkChannelSwitchIdentifier(int i) {
            int currentIndexCount = 0;
            int nextIndexCount = 0;

            int j = 0;

            lock (_trunkLock) {
                foreach (string key in _trunks.Keys) {
                    TrunkNotification trunkItem = null;
                    _trunks.TryGetValue(key, out trunkItem);

                    nextIndexCount = currentIndexCount + trunkItem.Count;

                    if (i <= nextIndexCount) {
                        foreach (string chan in trunkItem.Channels.Keys) {
                            if (j == i) {
                                TrunkNotification trunkChannelItem = null;
                                if (trunkItem.Channels.TryGetValue(chan, out trunkChannelItem)) {
                                    return trunkChannelItem.SwitchIdentifier;
                                } else
                                    return -1;
                            }
                            j++;
                        }
                    }
                    currentIndexCount = nextIndexCount;

                    j = nextIndexCount;

                }

            }

            return -1;
        }


        /// <summary>
        /// Fills the out values from the trunk at "switch.name", or leaves them as empty, Unknown
        /// and -1. id is always -1.
        /// </summary>
        public bool GetTrunkGroupState(int switchIdentifier, string name, out string identifier, out UserState state, out int id) {
            TrunkNotification trunkItem = null;

            lock (_trunkLock) {
                _trunks.TryGetValue(switchIdentifier + "." + name, out trunkItem);
            }
            identifier = string.Empty;
            state = UserState.Unknown;
            id = -1;
            if (trunkItem != null) {
                identifier = trunkItem.Identifier;
                state = trunkItem.State;
                id = -1; // not needed
            }

            // Every path returns false, so callers must read the out values rather than the return
            // value.
            return false;

        }

        /// <summary>
        /// Iterates all groups and all channel groups looking for a name
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="channelName"></param>
        /// <param name="identifier"></param>
        /// <param name="state"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool GetTrunkChannelState(int switchIdentifier, string channelName, out string identifier, out UserState state, out int id) {
            // Defaults stay in place when no trunk has a channel of this name.
            identifier = string.Empty;
            state = UserState.Unknown;
            id = -1;


            lock (_trunkLock) {

                foreach (string agent in _trunks.Keys) {

                    TrunkNotification trunkItem = null;
                    _trunks.TryGetValue(agent, out trunkItem);
                    if (trunkItem != null) {

                        TrunkNotification channelItem = null;
                        trunkItem.Channels.TryGetValue(channelName, out channelItem);

                        // The scan does not stop at a match, so if several trunks hold this
                        // channel name, the last one in enumeration order sets the outputs.
                        if (channelItem != null) {
                            identifier = channelItem.Identifier;
                            state = channelItem.State;
                            id = -1;
                        }

                    }
                }
            }
            // Always false, as in GetTrunkGroupState.
            return false;
        }

        /// <summary>
        /// Get a trunk device id from its name
        /// </summary>
        /// <param name="deviceName"></param>
        /// <returns></returns>
        public string GetTrunkId(int switchIdentifier, string Name) {
            // Returns an empty string for an unknown trunk or one with an empty identifier.
            if (TrunkExists(switchIdentifier, Name)) {
                TrunkNotification deviceItem = null;
                lock (_trunkLock) {
                    _trunks.TryGetValue(switchIdentifier + "." + Name, out deviceItem);
                }
                if (deviceItem != null && !string.IsNullOrEmpty(deviceItem.Identifier)) {
                    return deviceItem.Identifier;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Updates the line group congestion
        /// </summary>
        /// <param name="trunkId"></param>
        /// <param name="totalTrunks"></param>
        /// <param name="administeredTrunks"></param>
        /// <param name="usedTrunks"></param>
        public bool UpdateLineGroupCongestion(string trunkGroupName, string trunkIdstr, int totalTrunks, int administeredTrunks, int usedTrunks) {

            // Reports only when the id parses and administeredTrunks is at least 2. For a known
            // group it reports only when the congested flag changes. Example: administered 10 and
            // used 10 on first sight sends congested and returns true; the same figures again
            // return false; used 9 then sends a clear and returns true.
            if (!string.IsNullOrEmpty(trunkIdstr)) {
                int trunkId = 0;
                if (int.TryParse(trunkIdstr, out trunkId)) {

                    // only make capacity calculation for administered trunks
                    if (administeredTrunks > 1) {

                        // Stays true for a new group and for a flipped flag; that decides whether
                        // the data pump is told.
                        bool newEntry = true;
                        if (capacityList != null) {
                            CapacityInfo ci = null;
                            if (capacityList.ContainsKey(trunkGroupName)) {

                                if (capacityList.TryGetValue(trunkGroupName, out ci)) {
                                    ci.administered = administeredTrunks;
                                    ci.total = totalTrunks;
                                    ci.used = usedTrunks;

                                    // The group is congested exactly when used equals
                                    // administered; used above administered counts as not
                                    // congested.
                                    if ((usedTrunks == administeredTrunks) != ci.congested) {
                                        ci.congested = (usedTrunks == administeredTrunks);
                                    } else
                                        newEntry = false;

                                }

                            } else {

                                // A group seen for the first time is always reported, whether
                                // congested or not.
                                ci = new CapacityInfo();
                                ci.trunkId = trunkId;
                                ci.administered = administeredTrunks;
                                ci.congested = (usedTrunks == administeredTrunks);
                                ci.total = totalTrunks;
                                ci.used = usedTrunks;
                                capacityList.Add(trunkGroupName, ci);
                            }
                        }
                        // Returns true once a report is due, even when there is no data pump to
                        // receive it.
                        if (newEntry) {


                            if ((usedTrunks == administeredTrunks)) {
                                    if (CurrentDataPump != null)
                                        CurrentDataPump.LineCongestionStatus(trunkGroupName, trunkId, true, totalTrunks, administeredTrunks, usedTrunks);
                                    return true;

                            } else {
                                    // now send the clear
                                    if (CurrentDataPump != null)
                                        CurrentDataPump.LineCongestionStatus(trunkGroupName, trunkId, false, totalTrunks, administeredTrunks, usedTrunks);
                                    return true;
                            }
                        }

                    }


                }
            }
            return false;
        }


        /// <summary>
        /// Reset the concurrent dictionary as we have lost the link
        /// </summary>
        public void Reset(int switchIdentifier) {

            // -1 is treated as "no switch" and nothing is removed.
            if (switchIdentifier != -1) {
                // The keys are collected first, under their own lock, so the loop below can remove
                // entries from _trunks without changing the collection it enumerates.
                Collection<string> controllerTrunks = ReturnAllTrunkIdentifiers(switchIdentifier);
                if (controllerTrunks != null) {

                    lock (_trunkLock) {

                        foreach (string trunk in controllerTrunks) {
                            if (_trunks.ContainsKey(trunk)) {
                                TrunkNotification tnItem = _trunks[trunk];
                                // The host index entry is found from the trunk's own
                                // HostIdentifier; an entry stored under a channel's host key is
                                // also removed if the two keys are equal.
                                string indexLookup = string.Format(@"{0}.{1}", switchIdentifier, tnItem.HostIdentifier);
                                if (_trunksByHostIdentifier != null && _trunksByHostIdentifier.ContainsKey(indexLookup))
                                    _trunksByHostIdentifier.Remove(indexLookup);

                                _trunks.Remove(trunk);

                                // Channel indexes are cleared while the lock is still held, so no
                                // reader sees a trunk gone but its channels still indexed.
                                CleanupChannelsfor(tnItem);

                                // The data pump is told about each removed trunk so it can forget
                                // it as well.
                                if (_datapump != null)
                                    _datapump.RemoveKnownTrunk(tnItem);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Removes each channel's "switch.channelName" parent entry and its "switch.host" index
        /// entry, then empties the trunk's channel collection. Called from Reset under _trunkLock.
        /// </summary>
        private void CleanupChannelsfor(TrunkNotification trunkNotificationItem) {

            if (trunkNotificationItem != null) {

                if (trunkNotificationItem.Channels != null) {

                    foreach (TrunkNotification channel in trunkNotificationItem.Channels.Values) {

                        // The parent key uses the trunk's switch identifier, matching how
                        // DataPumpTrunkGroupMembership wrote it.
                        string parentChildLookup = string.Format(@"{0}.{1}", trunkNotificationItem.SwitchIdentifier, channel.Name);
                        string resourceChildLookup = string.Format(@"{0}.{1}", channel.SwitchIdentifier, channel.HostIdentifier);

                        if (_channelParents != null && _channelParents.ContainsKey(parentChildLookup))
                            _channelParents.Remove(parentChildLookup);

                        if (_channelsByHostIdentifier != null && _channelsByHostIdentifier.ContainsKey(resourceChildLookup))
                            _channelsByHostIdentifier.Remove(resourceChildLookup);

                    }
                    // Cleared after the loop, because removing inside the foreach would change the
                    // collection being enumerated.
                    trunkNotificationItem.Channels.Clear();
                }
            }
        }



        /// <summary>
        /// Returns the "switch.name" keys that belong to one switch; the result is empty, never
        /// null, when none match.
        /// </summary>
        private Collection<string> ReturnAllTrunkIdentifiers(int switchIdentifier) {

            // The trailing dot keeps switch 3 from matching switch 31: "31.X" does not start with
            // "3.".
            string lookupstr = string.Format(@"{0}.", switchIdentifier);
            Collection<string> retval = new Collection<string>();
            if (_trunks != null) {

                // we do not have to worry as we are operating on one switch here, just remove the tigs and channels

                lock (_trunkLock) {

                    foreach (string controllerTigKey in _trunks.Keys) {
                        // Ordinal comparison matches the prefix exactly, independent of culture.
                        if (controllerTigKey.StartsWith(lookupstr, StringComparison.Ordinal)) {

                            retval.Add(controllerTigKey);
                        }
                    }
                }
            }
            return retval;

        }

    }
}
