namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Defines a set of VALID validation entries.
    /// </summary>
    public enum ValidationEnumeration
    {
        /// <summary>
        /// This entry is used when the user has selected a CANCEL operation.
        /// </summary>
        Cancelled = 0,

        /// <summary>
        /// This entry is used when the entry is regarded as invalid in some way.
        /// </summary>
        Invalid = 1,

        /// <summary>
        /// This entry is used when the entry is held without SCN suppression and is independently configured by SBCC.
        /// </summary>
        New = 2,

        /// <summary>
        /// This entry is used when the entry is waiting on a response from the controlling enterprise server.
        /// </summary>
        SCNAccepted = 3,

        /// <summary>
        /// This entry is used when the entry is held with SCN suppression and is NOT independently configured by SBCC.
        /// </summary>
        NewSCN = 4,

        /// <summary>
        /// This entry is used when the entry is being suppressed from display.
        /// </summary>
        SCNSuppressed = 5,

        /// <summary>
        /// This entry is used waiting on a response from the SBCC viewer operation.
        /// </summary>
        SCNWaiting = 6,


        /// <summary>
        /// This entry is used when an item has been subject to the 'Remove' operation, but not yet committed.
        /// </summary>
        Suppressed = 7,

        /// <summary>
        /// This entry is unknown.
        /// </summary>
        Unknown = 8,

        /// <summary>
        /// This entry is valid.
        /// </summary>
        Valid = 9,
        MetaSCNWaitingPartyAddLegResult,
        MetaSCNDuplicateCallsAddLeg,
        MetaSCNScreenPopAddLegResult,
        MetaSCNRelinquishedPartyAttachSource,
        Finished,
        GoodScnCall,
        GoodScnCallLost,
        CountDownScnCallLost,
        SuppressCallUpdate,
        // The call encoder's (075) results for a call that is not networked (SCN): a new call, an update,
        // and no call data.
        NewCallsResult = New,
        UpdateCallsResult = Valid,
        MetaFailedResult = Invalid,
    }
}
