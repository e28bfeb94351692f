/*
 * Plain serializable record types for a switch and the agents, extensions, HG records, trunk
 * groups and VM groups configured on it. There are also records for agent activity, HG state,
 * membership links and VM selections. Records refer to each other by id values such as SwitchID,
 * HGID, AgentID or ExtensionID, not by object references. AgentHG and ExtensionHG rows, for
 * example, pair an HGID with an AgentID or ExtensionID. The types hold no behaviour: constructors
 * at most set DestroyDate, one flag and counters to starting values, and list fields stay null
 * until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Rtce.Objects;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Rtce.Objects
{
    /// <summary>
    /// [Serializable] lets runtime formatters write every field, internal ones included. The MAC
    /// address is split across MacAddressUpper and MacAddressLower, and nothing here joins or
    /// checks the two halves.
    /// </summary>
    [Serializable]
    public class Switch
    {
        #region Members
        public int SwitchID;
        public string FirmwareVersion;
        public string IP;
        public string Name;
        public DateTime LastConfigMerge;
        public DateTime CreateDate;
        public DateTime DestroyDate;
        public long MacAddressUpper;
        public long MacAddressLower;
        public string DAIP;
        public string SSIUserName;
        public string SSIPassword;
        public string DomainName;
        public bool IsSCNPeer;
        #endregion

        #region Constructor
        public Switch()
        {
            // DateTime.MinValue is also the default for a DateTime field, so this only makes the
            // starting value explicit: an object whose DestroyDate was never set reports MinValue.
            DestroyDate = DateTime.MinValue;

            IsSCNPeer = false;
        }
        #endregion
    }


    /// <summary>
    /// Agent record keyed by AgentID and tied to its switch only through the SwitchID value;
    /// Extension here is a plain string, not an Extension object or ExtensionID.
    /// </summary>
    [Serializable]
    public class Agent
    {
        #region Members
        public int AgentID;
        public int SwitchID;
        public string ShortName;
        public string FullName;
        public string EmailID;
        public string Extension;
        public DateTime CreateDate;
        public DateTime DestroyDate;

        /// <summary>
        /// Per-agent call counters, internal so only code in this assembly can change them; because
        /// of [Serializable] they still travel with the object when it is serialized.
        /// </summary>
        internal int Answered;
        internal int Missed;
        internal int Broken;
        internal int Refused;
        internal int Outgoing;
        internal int RefusedLost;
        internal int Incoming;
        internal int InternalMade;
        internal int InternalRecvd;
        internal int InternalAnswered;
        internal int Lost;
        internal int InternalLost;
        internal int InternalRefused;
        #endregion

        #region Constructor
        public Agent()
        {
            // All thirteen counters start at zero, the same value an int field gets by default, so
            // a new Agent reports no calls until code in this assembly counts them.
            DestroyDate = DateTime.MinValue;
            Answered = 0;
            Missed = 0;
            Lost = 0;
            Broken = 0;
            Refused = 0;
            RefusedLost = 0;
            Incoming = 0;
            Outgoing = 0;
            InternalMade = 0;
            InternalRecvd = 0;
            InternalAnswered = 0;
            InternalLost = 0;
            InternalRefused = 0;
        }
        #endregion
    }


    /// <summary>
    /// One entry of an AgentActivity's TargetHuntGroups list, keyed by HGID; the constructor sets
    /// nothing, so the three flags all start false.
    /// </summary>
    [Serializable]
    public class HuntGroupAssistance
    {
        #region Members
        public int HGID;
        public bool Member;
        public bool Active;
        public bool IsLoggedOnSystem;
        #endregion

        #region Constructor
        public HuntGroupAssistance()
        {
        }
        #endregion
    }

    /// <summary>
    /// Ties one agent activity to a call by both CallListUID (Guid) and CallListID (long), and to
    /// HG records through HGID and OriginalHGID.
    /// </summary>
    [Serializable]
    public class AgentActivity
    {
        #region Members
        public Guid CallListUID;
        public Int16 CallCategoryId;

        public DateTime TrunkSiezureTime;
        public Int16 CallTargetIndex;
        public Int16 CallInformationAction;
        public bool IsTransferSetupCall;
        public Guid TransferredCallGuid;

        public int AgentID;

        public int HGID;
        public int OriginalHGID;

        public string ReasonCode;
        public string ReasonDescription;


        public Int16 ActivityID;

        private DateTime _stateDate;
        /// <summary>
        /// StartDate is a property over _stateDate while EndDate is a plain field; they store
        /// values the same way, and nothing here orders StartDate before EndDate.
        /// </summary>
        public DateTime StartDate
        {
            get { return _stateDate; }
            set { _stateDate = value; }
        }
        public DateTime EndDate;

        public long CallListID;

        public bool IsForced;

        /// <summary>
        /// Null until assigned, since the empty constructor does not create the list.
        /// </summary>
        public List<HuntGroupAssistance> TargetHuntGroups;

        public string NumberDialled;

        #endregion

        #region Constructor
        public AgentActivity()
        {
        }
        #endregion
    }


    /// <summary>
    /// Same shape as Agent but keyed by ExtensionID, with the same thirteen internal counters reset
    /// by the constructor.
    /// </summary>
    [Serializable]
    public class Extension
    {
        #region Members
        public int ExtensionID;
        public int SwitchID;
        public string UserNumber;
        public string UserName;
        public DateTime CreateDate;
        public DateTime DestroyDate;

        /// <summary>
        /// Internal counters, changeable only from this assembly and serialized with the object.
        /// </summary>
        internal int Answered;
        internal int Missed;
        internal int Lost;
        internal int Broken;
        internal int Refused;
        internal int RefusedLost;
        internal int Incoming;
        internal int Outgoing;
        internal int InternalMade;
        internal int InternalRecvd;
        internal int InternalAnswered;
        internal int InternalLost;
        internal int InternalRefused;
        #endregion

        #region Constructor
        public Extension()
        {
            DestroyDate = DateTime.MinValue;
            Answered = 0;
            Missed = 0;
            Lost = 0;
            Broken = 0;
            Refused = 0;
            RefusedLost = 0;
            Incoming = 0;
            Outgoing = 0;
            InternalMade = 0;
            InternalRecvd = 0;
            InternalAnswered = 0;
            InternalLost = 0;
            InternalRefused = 0;
        }
        #endregion
    }

    /// <summary>
    /// Group record with a SwitchID, an Extension string and the AgentHuntGroup flag, plus internal
    /// call counters, three float statistics and CSR-prefixed counters.
    /// </summary>
    [Serializable]
    public class HG
    {
        #region Members
        public int HGID;
        public int SwitchID;
        public string Name;
        public string Extension;
        public DateTime CreateDate;
        public DateTime DestroyDate;
        public bool AgentHuntGroup;

        internal int Answered;
        internal int Refused;
        internal int Lost;
        internal int Broken;
        internal int Overflowed;
        internal int RefusedLost;
        internal int Incoming;
        internal int InternalAnswered;
        internal int InternalLost;
        internal int InternalRefused;
        internal int InternalRecvd;
        internal int InternalCallsWaiting;
        internal int CallsWaiting;
        /// <summary>
        /// ASATime, ASAPercentage and GOS are only stored here; nothing in this class computes
        /// them.
        /// </summary>
        internal float ASATime;
        internal float ASAPercentage;
        internal float GOS;
        internal int CSRReady;
        internal int CSRAlerting;
        internal int CSRIncoming;
        internal int CSRPause;
        internal int CSRHold;
        internal int CSRAcw;
        internal int CSRLoggedOff;
        internal int CSRLoggedIn;
        internal int CSRUnavailable;
        internal int CSROutgoing;
        internal int CSRInternalMade;
        internal int CSRInternalRecvd;
        internal int CSRAvailable;
        #endregion

        #region Constructor
        public HG()
        {
            // Every counter and statistic is reset to zero, matching the field defaults, so a new
            // HG starts with no counts.
            DestroyDate = DateTime.MinValue;
            Answered = 0;
            Refused = 0;
            Lost = 0;
            Broken = 0;
            RefusedLost = 0;
            Overflowed = 0;
            Incoming = 0;
            InternalAnswered = 0;
            InternalLost = 0;
            InternalRefused = 0;
            InternalRecvd = 0;
            CallsWaiting = 0;
            InternalCallsWaiting = 0;
            ASATime = 0;
            ASAPercentage = 0;
            GOS = 0;
            CSRReady = 0;
            CSRAlerting = 0;
            CSRIncoming = 0;
            CSRPause = 0;
            CSRHold = 0;
            CSRAcw = 0;
            CSRLoggedOff = 0;
            CSRLoggedIn = 0;
            CSRUnavailable = 0;
            CSROutgoing = 0;
            CSRInternalMade = 0;
            CSRInternalRecvd = 0;
            CSRAvailable = 0;
        }
        #endregion

    }

    /// <summary>
    /// Pairs an HGID with an HGStatesEnum value and the StartDate recorded with it.
    /// </summary>
    [Serializable]
    public class HGState
    {
        #region Members
        public int HGID;
        public HGStatesEnum state;
        public DateTime StartDate;
        #endregion

        #region Constructor
        public HGState()
        {
        }
        #endregion
    }

    /// <summary>
    /// One membership link between an HG record and an agent, by id only; nothing here prevents the
    /// same pair from appearing twice.
    /// </summary>
    [Serializable]
    public class AgentHG
    {
        #region Members
        public int HGID;
        public int AgentID;
        public DateTime CreateDate;
        #endregion

        #region Constructor
        public AgentHG()
        {
        }
        #endregion
    }

    /// <summary>
    /// Wraps a list of AgentHG links, which together form a many-to-many map between agents and HG
    /// records; AgentHGList stays null until assigned.
    /// </summary>
    [Serializable]
    public class AgentToHG
    {
        #region Members
        public List<AgentHG> AgentHGList;
        #endregion

        #region Constructor
        public AgentToHG()
        {
        }
        #endregion
    }

    /// <summary>
    /// One membership link between an HG record and an extension, by id only, with no check for
    /// duplicates.
    /// </summary>
    [Serializable]
    public class ExtensionHG
    {
        #region Members
        public int HGID;
        public int ExtensionID;
        public DateTime CreateDate;
        #endregion

        #region Constructor
        public ExtensionHG()
        {
        }
        #endregion
    }

    /// <summary>
    /// Extension counterpart of AgentToHG; ExtHGList stays null until assigned.
    /// </summary>
    [Serializable]
    public class ExtensionToHG
    {
        #region Members
        public List<ExtensionHG> ExtHGList;
        #endregion

        #region Constructor
        public ExtensionToHG()
        {
        }
        #endregion
    }

    [Serializable]
    public class TrunkChannel
    {
        #region Members
        public string Name;
        #endregion

        #region Constructor
        public TrunkChannel()
        {
        }
        #endregion
    }

    /// <summary>
    /// TrunkGroupID is an Int16, so ids above 32767 do not fit; ChannelList is null until assigned.
    /// </summary>
    [Serializable]
    public class TrunkGroup
    {
        #region Members
        public Int16 TrunkGroupID;
        public string Name;
        public int SwitchID;
        public DateTime CreateDate;
        public DateTime DestroyDate;
        public List<TrunkChannel> ChannelList;
        #endregion

        #region Constructor
        public TrunkGroup()
        {
        }
        #endregion
    }

    /// <summary>
    /// Channel entry of a VMGroup, described by three strings.
    /// </summary>
    [Serializable]
    public class VMChannel
    {
        #region Members
        public string AAName;
        public string VMEntrypoint;
        public string Name;
        #endregion

        #region Constructor
        public VMChannel()
        {
        }
        #endregion
    }

    /// <summary>
    /// Same layout as TrunkGroup: Int16 id, SwitchID, create and destroy dates, and a ChannelList
    /// that is null until assigned.
    /// </summary>
    [Serializable]
    public class VMGroup
    {
        #region Members
        public Int16 VoicemailGroupID;
        public string Name;
        public int SwitchID;
        public DateTime CreateDate;
        public DateTime DestroyDate;
        public List<VMChannel> ChannelList;
        #endregion

        #region Constructor
        public VMGroup()
        {
        }
        #endregion
    }

    /// <summary>
    /// Identifies a selection by both the call list and the call end, each as a Guid and an Int64
    /// id, with text fields, a Completed flag and an EventDate.
    /// </summary>
    [Serializable]
    public class VMSelection
    {
        #region Members
        public Guid CallListUID;
        public Guid CallEndUID;
        public Int64 CallListID;
        public Int64 CallEndID;
        public string Annotation;
        public string Topic;
        public string GroupName;
        public bool Completed;
        public DateTime EventDate;
        #endregion

        #region Constructor
        public VMSelection()
        {
        }
        #endregion
    }

    /// <summary>
    /// One interval for a trunk group, bounded by CreateDate and DestroyDate and keyed by the Int16
    /// TrunkGroupID.
    /// </summary>
    [Serializable]
    public class TrunkGroupBusyTime
    {
        #region Members
        public Int16 TrunkGroupID;
        public DateTime CreateDate;
        public DateTime DestroyDate;
        #endregion

        #region Constructor
        public TrunkGroupBusyTime()
        {
        }
        #endregion
    }


}
