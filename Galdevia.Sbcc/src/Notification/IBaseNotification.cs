using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Notification;
using System;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    ///   Enumeration indicating the type of agent hunt group
    /// </summary>
    public enum AgentHuntGroupState
    {
        /// <summary>
        /// Value zero, so a group whose type has not been determined reads as Unknown.
        /// </summary>
        Unknown,
        AgentHuntGroupSetByDirectory,
        AgentHuntGroupSetByMembership,
        /// <summary>
        /// The Partial values mark groups only partly made up of agents, as opposed to full agent
        /// groups and non-agent groups.
        /// </summary>
        PartialAgentHuntGroupSetByMembership,
        PartialAgentHuntGroupSetByDirectory,
        NonAgentGroupSetByMembership,
        NonAgentGroupSetByDirectory,
        /// <summary>
        /// A group with no members has its own value, separate from the agent and non-agent kinds.
        /// </summary>
        EmptyHuntGroup,
        AGENT,
        NON_HUNTGROUP,
        GALDEVIA_X_QUEUE,
        AgentAdded,
        AgentAdddedbyRTCE,
        AGENT_HUNT_GROUP,
        DIRECT_CALL_AGENT,
        None,
        UNKNOWN = Unknown,
        // the switch's own agent flag on the group (directory) and the mix of its members (membership)
        AGENT_ONLY = AgentHuntGroupSetByDirectory,
        CSR_ONLY = NonAgentGroupSetByDirectory,
        MANUAL_IN = AgentHuntGroupSetByMembership,
        DISABLED = PartialAgentHuntGroupSetByMembership,
        TABLE_LOADED = NonAgentGroupSetByMembership,
        EMPTY = EmptyHuntGroup,
        unknown = UNKNOWN,
    }

    /// <summary>
    ///   IBaseNotification is the definition of the class of common methods and
    ///   properties that allow access to the stored information in notifications
    ///   that are used to represent the state of a user, trunk, hunt group etc.
    /// </summary>
    public interface IBaseNotification
    {
        #region Properties
        /// <summary>
        /// The identifier of the switch hosting the device; SCNSwitchIdentifier gives the switch
        /// within the network.
        /// </summary>
        int SwitchIdentifier { get; set; }
        int SCNSwitchIdentifier { get; set; }
        String Name { get; set; }
        String Extension { get; set; }
        /// <summary>
        /// Read only here; the implementing class decides its value.
        /// </summary>
        bool NonAgentAssistance { get; }
        NotificationType Type { get; }
        /// <summary>
        /// PreviousState and StateTime are updated when a state is applied through ApplyState.
        /// </summary>
        UserState State { get; }
        UserState PreviousState { get; }
        DateTime StateTime { get; }
        /// <summary>
        /// Returns whether the state was applied; the caller checks this rather than assuming
        /// success.
        /// </summary>
        bool ApplyState(UserState value);
        string PrivateData { get; set; }
        /// <summary>
        /// Stored as a string; GetIdentifier and GetAgentIdentifier return integer forms.
        /// </summary>
        String Identifier { get; set; }        // Identifier for the object e.g. agent id etc.
        string LastCallEndId { get; set; }
        IDeviceHandler CurrentDeviceHandler { get; }
        // Time of last modification from the switch, time is used
        // to determine whether message is out of order, easier to use an
        // absolute time than lots of sequence numbers.
        DateTime ModificationTime { get; set; }
        /// <summary>
        /// Second modification time, kept alongside ModificationTime for out-of-order checks.
        /// </summary>
        DateTime ModificationTime2 { get; set; }

        #endregion
        // Methods

        object Clone();
        /// <summary>
        /// Returns a typed copy; Clone returns object.
        /// </summary>
        IBaseNotification CopySelf();
        /// <summary>
        /// Copies the state of another notification into this one.
        /// </summary>
        void Assign(IBaseNotification value);
        /// <summary>
        /// Checks whether this device belongs to the given switch.
        /// </summary>
        bool HostedBySwitch(int switchIdentifer);

        /// <summary>
        /// Cleared before a discovery pass and set for each item found again, so items that stay
        /// false were not rediscovered.
        /// </summary>
        bool DiscoveredThisTime { get; set; }                      // For some switches, discovery does correlate across transitions.

        /// <summary>
        /// Integer forms of the identifier; GetIdentifierString gives the string form.
        /// </summary>
        int GetIdentifier();
        int GetAgentIdentifier();
        String GetIdentifierString();
        /// <summary>
        /// Stored as an integer, not a boolean flag.
        /// </summary>
        int HeldCall { get; set; }
        /// <summary>
        /// Handset type flags that callers check for device-specific handling.
        /// </summary>
        bool IsT3 { get; set; }
        bool IsIPDect { get; set; }

        /// <summary>
        /// In case the phone is a D100. D100 phones behave differently therefore additional logic
        /// may occurr.
        /// </summary>
        bool IsD100 { get; set; }

        /// <summary>
        ///   Flag to indicate that this object has been held due to a transfer complete or
        ///   a conference setup operation.
        /// </summary>
        bool IsHeldCallDueToTransferOrConference { get; set; }
    }
}
