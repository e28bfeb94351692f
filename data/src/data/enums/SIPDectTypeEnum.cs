/*
 * Typed SSIEnum for a SIP DECT base station model with one real value, SIP_DECT_D100 (1), which is
 * also the value getLastValue returns.
 */
namespace data.enums
{
	public class SIPDectTypeEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int SIP_DECT_D100 = 1;
		public SIPDectTypeEnum()
		{
		}

		public SIPDectTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}
		
		public override int getLastValue()
		{
			return SIP_DECT_D100;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		private static string[] stringRepresentation = {"Invalid", "D100 Base Station"};
	}
}
