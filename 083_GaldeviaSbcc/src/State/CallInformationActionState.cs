namespace Galdevia.Sbcc.State
{
	/// <summary>
	/// 
	/// </summary>
	public enum CallInformationActionState
	{
		/// <summary>
		/// Indented members are sub-kinds of the unindented value above them, for example the
		/// ClearedDueTo values under Cleared. Values are implicit from zero in declaration order.
		/// </summary>
		Presented,
        Connected,
            ConnectedDueToPickUp,
            ConnectedDueToUnpark,
            ConnectedDueToUnHeld,
			/// <summary>
			/// Needed to tell apart later connections that happen during a transfer.
			/// </summary>
			ConnectedPostTransfer,              // Used to distinguish subsequent connections during a transfer operation
        Held,
			TransferPending,
		Cleared,
			ClearedDueToVoicemail,
			ClearedDueToRefused,
			ClearedDueToPark,
			ClearedDueToPickup,
			ClearedDueToTransferComplete,		// Cleared due to a transfer complete operation
		/// <summary>
		/// Dialled, Overflowing and HeldDueToPark follow the cleared sub-kinds, so inserting before
		/// them would renumber them.
		/// </summary>
		Dialled,
        Overflowing,
		HeldDueToPark,
		/// <summary>
		/// The call information has been taken apart (see BaseCallInformation).
		/// </summary>
		Denitialised,
		/// <summary>
		/// -1 keeps "no action" apart from Presented, which has the value zero.
		/// </summary>
		None=-1,
		ActiveAnswered,
		Answered,
		MakingDivert,
		ConnectedAnsweringOtherTerminal,
		Ignored,
		ActiveRetrieved,
		Parked,
		TransferCompleted,
		DirectDialled,
		TransferedConnected,
		Refused,
		OriginatedCall,
		AgentRetrievedFromPark,
		AgentReceivedEndAfterTransfer,
		MergedFromConsult,
		LoggedAnsweredOther,
		MarkSilentlyByClearingCall,
		LoggedParkedCall,
	}
}
