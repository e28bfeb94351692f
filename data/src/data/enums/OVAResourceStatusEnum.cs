/*
 * Typed SSIEnum for how close a resource is to capacity: okay (1), near capacity (2) or exhausted
 * (3), with 0 as invalid and a name for each at its value's index.
 */
namespace data.enums
{
	public class OVAResourceStatusEnum : SSIEnum
	{
		public const int RESOURCE_EXHAUSTED = 3;
		public const int RESOURCE_NEAR_CAPACITY = 2;
		public const int RESOURCE_OKAY = 1;
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;

		public OVAResourceStatusEnum()
		{
		}

		public OVAResourceStatusEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return RESOURCE_EXHAUSTED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		private static readonly string[] stringRepresentation = {"Invalid", "ResourceOkay", "ResourceNearCapacity", "ResourceExhausted"};
	}
}
