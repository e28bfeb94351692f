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
		Denitialised = 17,
		ActiveAnswered = 18,
		Answered = 19,
		MakingDivert = 20,
		ConnectedAnsweringOtherTerminal = 21,
		Ignored = 22,
		ActiveRetrieved = 23,
		Parked = 24,
		TransferCompleted = 25,
		DirectDialled = 26,
		TransferedConnected = 27,
		Refused = 28,
		OriginatedCall = 29,
		AgentRetrievedFromPark = 30,
		AgentReceivedEndAfterTransfer = 31,
		MergedFromConsult = 32,
		LoggedAnsweredOther = 33,
		MarkSilentlyByClearingCall = 34,
		LoggedParkedCall = 35,
		/// <summary>
		/// -1 keeps "no action" apart from Presented, which has the value zero.
		/// </summary>
		None=-1,
	}
}
