using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.State;
using System.Collections.ObjectModel;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    ///   Enumeration indicating the availability of agents belonging
    ///   to the hunt group.
    /// </summary>
    public enum HuntgroupAgentAvailabilty
    {
        /// <summary>
        /// Whether agents in the group are available, busy or logged off.
        /// </summary>
        AgentsAvailable,
        AgentsBusy,
        AgentsLoggedOff,
        AgentsMakeBusy,
        NoAgentsAvailable,
    }

    /// <summary>
    ///   Enumeration indicating the state of the hunt group on the
    ///   switch
    /// </summary>
    public enum HuntgroupServiceMode
    {
        /// <summary>
        /// Value zero, so a service mode that has not been reported reads as Unknown.
        /// </summary>
        Unknown,
        InService,
        OutOfService,
        NightService,
        NIGHT,
        INVALID,
        IN_SERVICE = InService,
        NIGHT_SERVICE = NightService,
        OUT_OF_SERVICE = OutOfService,
        AfterService = NightService,
        unknown = Unknown,
        INSERVICE = InService,
        OUTOFSERVICE = OUT_OF_SERVICE,
    }

    /// <summary>
    ///   IHuntgroupNotification is the definition of the class of common methods and 
    ///   properties that allow access to the stored information regarding hunt groups.
    /// </summary>
    public interface IHuntgroupNotification : IBaseNotification
    {
        // Methods
        Collection<MembershipData> GetAgentList();
        /// <summary>
        /// Derived from the states of the group's agents.
        /// </summary>
        HuntgroupAgentAvailabilty GetAgentAvailability();

        // Properties
        bool Distributed { get; set; }
        /// <summary>
        /// Updated by AddHuntGroupState and by SetHuntGroupsOutOfService.
        /// </summary>
        HuntgroupServiceMode ServiceMode { get; set; }
        /// <summary>
        /// Read only; changed through SetAgentState, which returns the resulting value.
        /// </summary>
        AgentHuntGroupState AGENT { get; }
        /// <summary>
        /// Returns the value held after the set, so callers can see the result.
        /// </summary>
        AgentHuntGroupState SetAgentState(AgentHuntGroupState value);
        /// <summary>
        /// Whether the group counts as an agent hunt group.
        /// </summary>
        bool IsAgentHuntGroup { get; }
    }
}
