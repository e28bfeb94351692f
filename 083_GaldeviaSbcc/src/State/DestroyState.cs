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
		QueuedForDestruction,
		DoNotDestroy,
		TransferReturn,
		NotToBeDestroyed,
		BeginningDestruction,
		ContinuingDestruction,
		None,
		Answered,
		Failed,
		Transferring,
		DestroyWithStateChange,
		NotDestroying,
		NotDestroyed,
		OwnerDestroyedCall,
	}
}
