/*
 * Typed SSIEnum for a DNS resolution state. Its constants run from 0 to 3, getLastValue reports
 * the highest of them, and the name array holds each value's name at the position equal to that
 * value.
 */
namespace data.enums
{
	public class DNSResolutionStatusEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int RESOLVING = 1;
		public const int RESOLVED = 2;
		public const int RESOLUTION_FAILURE = 3;

		public DNSResolutionStatusEnum()
		{
		}

		public DNSResolutionStatusEnum(data.basictypes.Cardinal type) : base(type)
		{
		}

		public override int getLastValue()
		{
			return RESOLUTION_FAILURE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Order must follow the constants: index 2 is "Resolved" because RESOLVED is 2.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "Resolving", "Resolved", "ResolutionFailure"};
	}
}
