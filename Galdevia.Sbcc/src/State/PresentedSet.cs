using System;

namespace Galdevia.Sbcc.State
{
	/// <summary>
	/// The indication of each of the different fields that could be set by a connector.
	/// </summary>
	[Flags]
	public enum PresentedSet
	{
		/// <summary>
		/// Flags, so several fields combine, for example name | ipaddress = 6.
		/// </summary>
		none=0,
		time=1,
		name=2,
		ipaddress=4,
		trunkNumber=8,
		/// <summary>
		/// Each value is a single bit, so a field is tested with a bitwise AND.
		/// </summary>
		extensionNumber=16,
		SystemInfo = 32,
		SystemName = 64,
		TotalTrunks = 128,
		ExtensionsAndDevices = 256,
	}
}
