namespace Galdevia.Sbcc.State
{
	/// <summary>
	/// Summary description for CallState.
	/// </summary>
	public enum CallState
	{
		/// <summary>
		/// Values are implicit from zero up to CoachingIntrusion; inserting a member would renumber
		/// every value after it.
		/// </summary>
		Unknown,
		Holding,
		Connected,
		Held,
		HeldForTransfer,
		HeldForConference,
		HeldAtCO,
		HoldReminder,
		Alerting,
		Seized,
		Dialling,
		ParkReminder,
		TransferReturn,
		ConnectedBlind,
		Recording,
		/// <summary>
		/// Keeps the number for RingBack and the later values in place.
		/// </summary>
		Reserved15,
		RingBack,
		Parked,		//Connection state is ParkWait
		Queueing,
		Clearing,
		ExternalRerouting,
		CallListen,
		VoicemailRingback,
		FreeRingback,
		AlertingAnnouncement,
		QueueingAnnouncement,
		ConnectedAnnouncement,
		WaitingAnnouncement,
		QueueingAlerting,
		WaitingForLine,
		WhisperPage,
		CoachingIntrusion,
		/// <summary>
		/// Explicit high values, far from the implicit range, for internal states.
		/// </summary>
		UnknownTrunkDestroying = 97,
		ForwardingIndication = 98,
		QueueingDestroying = 99,
		Assigned = 100,
	}
}
