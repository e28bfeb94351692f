namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    ///   Enumeration defining possible states for a transfer return state.
    /// </summary>
    public enum TransferReturnReason
    {
        /// <summary>
        ///   Its notknown whether this is a transfer return
        /// </summary>
        Unknown,

        /// <summary>
        ///   User is not a transfer return.
        /// </summary>
        NotTransferReturn,

        /// <summary>
        ///   User is a transfer return due to a specific flag being
        ///   set by the switch.
        /// </summary>
        TransferReturnSetBySwitch,

        /// <summary>
        ///   User is presumed to be a transfer return by another user has called it
        ///   and it has a TL.
        /// </summary>
        TransferReturnIdentifier,
        E_ComingFreeReroute,
        E_ReturnQueuedCalls,
        Loop,
        TransferReturn,
        XFERRETURN_TranferReturn,
        TransferAssistance,
        Transfer,
    }
}
