using System;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Calls.CallSet;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    ///   IUserNotification is the definition of the class of common methods and 
    ///   properties that allow access to the stored information in notifications.
    /// </summary>
    public interface IUserNotification : IBaseNotification
    {
        #region Properties

        /// <summary>
        /// Read only; changed through SetAgentState, which returns the resulting value.
        /// </summary>
        UserAgentState AGENT { get; }
        UserAgentState SetAgentState(UserAgentState value);
        /// <summary>
        /// Whether the user currently counts as an agent.
        /// </summary>
        bool IsAgent { get; }

        /// <summary>
        /// Checks whether an idle or logged-in state should be applied.
        /// </summary>
        bool ShouldApplyIdleState();

        bool ShouldApplyLoggedInState();

        /// <summary>
        /// The state time and transaction value allow stale updates to be rejected unless force is
        /// set.
        /// </summary>
        bool ApplyState(UserState state, DateTime stateTime, long transactionValue, bool force);
        /// <summary>
        /// The overload also carries the hunt group, original hunt group, call id and dialled
        /// number. bSuspendCallState allows the call state to be held back.
        /// </summary>
        bool ApplyState(UserState state, DateTime stateTime, int huntgroupId,
            int originalHuntgroupId, System.Guid callId, string numberDialled,
            long transactionValue, bool bSuspendCallState, bool force);

        #region Mobile Properties

        /// <summary>
        /// The current mobile call structure
        /// </summary>
        MobileState CurrentMobileState { get; set; }

        /// <summary>
        /// The current mobile call ID. 
        /// </summary>
        string CurrentMobileCallId { get; set; }

        /// <summary>
        /// Is this a real user, or one created for a mobile call.
        /// </summary>
        bool RealUser { get; }
        #endregion

        /// <summary>
        /// The user handler that owns this notification.
        /// </summary>
        IUserHandler UserHandler { get; }
        DoNotDisturbState DoNotDisturb { get; set; }
        /// <summary>
        /// DNDReason is the reason in effect; DNDPendingReason holds a reason that has not yet been
        /// applied.
        /// </summary>
        int DNDReason { get; set; }
        int DNDPendingReason { get; set; }
        ACWState ACW { get; set; }
        WrapupState WrapUp { get; set; }
        LogonState Logon { get; set; }
        ForceLoginState ForceLogin { get; set; }
        /// <summary>
        /// Module, port, IP and MAC address describe the device the user is logged on to.
        /// </summary>
        int Module { get; set; }
        int DefaultExtension { get; set; }
        int Port { get; set; }
        string IPAddress { get; set; }
        string MacAddress { get; set; }
        ForwardingState Forwarding { get; set; }
        string ForwardDestination { get; set; }
        int LastActivityIdentifier { get; set; }
        /// <summary>
        /// Call details held as a single string.
        /// </summary>
        string Calls { get; set; }

        /// <summary>
        /// Checks for the placeholder no-user state.
        /// </summary>
        bool IsNoUser();

        /// <summary>
        /// Details of the last call, recorded when ApplyState is given a call id, dialled number
        /// and hunt group.
        /// </summary>
        System.Guid LastCallId { get; }
        string LastNumberDialled { get; }
        int LastHuntGroupId { get; }
        IUserCallSet CurrentCallSet { get; }
        /// <summary>
        /// Count and identifier of the user's active calls, maintained by the implementing class.
        /// </summary>
        int LastActiveCallIdentifier { get; set; }
        int ActiveCallCount { get; set; }

        #endregion
    }

}
