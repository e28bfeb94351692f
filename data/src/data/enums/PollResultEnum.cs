/*
 * Typed SSIEnum for a poll outcome, either OK (1) or FAILED (2), with names for values 0 to 2
 * filled in by a static constructor before the class is first used.
 */
namespace data.enums
{
	public class PollResultEnum : SSIEnum
	{
		public const int FAILED = 2;
		public const int OK = 1;
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		private static readonly string[] stringRepresentation;

		static PollResultEnum()
		{
			int count = 3;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "OK";
			names[2] = "Failed";
			stringRepresentation = names;
		}

		public PollResultEnum()
		{
		}

		public PollResultEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return FAILED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
