/*
 * Typed SSIEnum for the outcome of a directory source update, with values 0 to 9; getLastValue
 * returns PENDING and the names are stored in value order.
 */
namespace data.enums
{
	public class DirectorySourceUpdateStatusEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int FAILURE = 1;
		public const int SUCCESS_WITH_OVERFLOW = 2;
		public const int SUCCESS = 3;
		public const int NOT_CONFIGURED = 4;
		public const int INVALID_CONFIGURATION = 5;
		public const int INVALID_RESPONSE = 6;
		public const int MEMORY_LOW = 7;
		public const int IN_PROGRESS = 8;
		public const int PENDING = 9;

		public DirectorySourceUpdateStatusEnum()
		{
		}

		public DirectorySourceUpdateStatusEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return PENDING;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Ten names for values 0 through 9; for example, index 2 is "SuccessWithOverflow" for
		/// SUCCESS_WITH_OVERFLOW, so inserting a name would shift the text of every later value.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "Failure", "SuccessWithOverflow", "Success", "NotConfigured", "InvalidConfiguration", "InvalidResponse", "MemoryLow", "InProgress", "Pending"};
	}
}
