/*
 * Typed SSIEnum for a directory entry's user presence, with values 0 to 4, each paired with a
 * display name at the same array index.
 */
namespace data.enums
{
	public class DirectoryEntryUserPresenceEnum : SSIEnum
	{
		public const int BUSY = 3;
		public const int BUSY_NA = 4;
		public const int IDLE = 2;
		public const int LOGGED_OFF = 1;
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		private static readonly string[] stringRepresentation;

		/// <summary>
		/// Fills five name slots so that BUSY_NA (4), the value getLastValue returns, still has a
		/// name; a new value past 4 would need a larger count here or its index would fall outside
		/// the array.
		/// </summary>
		static DirectoryEntryUserPresenceEnum()
		{
			int count = 5;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "LoggedOff";
			names[2] = "Idle";
			names[3] = "Busy";
			names[4] = "BusyNA";
			stringRepresentation = names;
		}

		public DirectoryEntryUserPresenceEnum()
		{
		}

		public DirectoryEntryUserPresenceEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return BUSY_NA;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
