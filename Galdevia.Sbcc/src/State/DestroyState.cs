namespace Galdevia.Sbcc.State
{
	/// <summary>
	/// Indicator as to whether device is still not ready and should not be accessed.
	/// </summary>
	public enum DestroyState
	{
		/// <summary>
		/// Active is zero, the default. Only Active devices may be accessed; Destroying and
		/// Destroyed mark devices being removed or already removed.
		/// </summary>
		Active,
		Destroyed,
		Destroying,
		TransferReturn,
		Answered,
		Failed,
		Transferring,
		DestroyWithStateChange,
		OwnerDestroyedCall,
		// The call encoder's (075) names: a call no event clears is Active, one this event clears is
		// Destroying, one cleared before is Destroyed.
		None = Active,
		DoNotDestroy = Active,
		NotDestroying = Active,
		NotDestroyed = Active,
		NotToBeDestroyed = Active,
		QueuedForDestruction = Destroying,
		BeginningDestruction = Destroying,
		ContinuingDestruction = Destroyed,
	}
}
